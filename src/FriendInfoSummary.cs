/*
 * Binds one friend row of an NGUI list to a FriendInfo record and shows that friend's card,
 * intimacy, online and in-room state. Awake runs InitCtrl, which finds the child widgets by name
 * and saves the button's sprites; Start then overwrites the pressed and hover sprites, so Awake
 * must come first. setInfo stores the record and pushes each field through the property setters,
 * most of which do nothing while the row is inactive in the hierarchy. Selection is shared by all
 * rows through static fields, so selecting one row deselects the row selected before it.
 */
using System;
using UnityEngine;
[AddComponentMenu("welroro/Friend/FriendInfoSummary")]
public class FriendInfoSummary : MonoBehaviour
{
    /// <summary>
    /// Record this row currently shows; null until setInfo. CharId, Mood and Sex return 0 or empty
    /// while it or its BusinessCardInfo is null.
    /// </summary>
    public FriendInfo friendInfo;
 
    [HideInInspector]
    public OnCtrlClickCallBack onClickCallBack;
 
    private static int MAX_MOOD_LEN = 20;
 
    private UserHeadIconWidget headIconWidget;
    private UILabel txtTag;
    private UILabel txtName;
    private UILabel txtDistance;
    private UILabel txtMoodNote;
    private UILabel txtCloseVal;
    private UISprite imgSex;
    private UISprite imgBackGrd;
    private UISprite imgForeGrd;
    private UITexture imgPhotoIcon;
    private UIImageButton btnContainer;
    private CountTip countTip;
    private VipHeadIcon vipHead;
    private VipName vipName;
    private UIPlayerTitle PlayerTitle;
    private GameObject inroomBtn;
 
    private bool bShowTag;
    private bool bSelected;
    private string szNormalSprite;
    private string szPressedSprite;
    private string szOfflineSprite;
 
    /// <summary>
    /// Char id of the row selected most recently. It is kept after that row is rebound to another
    /// friend, so FriendListCtrl can reselect whichever row later shows this id.
    /// </summary>
    private static long lastSelectCharId;
 
    public static long LastSelectCharId
    {
        get { return FriendInfoSummary.lastSelectCharId; }
    }
 
    /// <summary>
    /// Overrides the remembered id without touching any row's Selected state or lastSelectSummary.
    /// </summary>
    public static void ForceSetLastSelectCharId(long charId)
    {
        lastSelectCharId = charId;
    }
 
    /// <summary>
    /// The row currently holding the selection; the Selected setter clears it on the previous
    /// holder when another row becomes selected.
    /// </summary>
    public static FriendInfoSummary lastSelectSummary;
 
    /// <summary>
    /// (是否可见)
    /// </summary>
    public bool isActive
    {
        get
        {
            return gameObject.activeInHierarchy;
        }
    }
 
    public long CharId
    {
        get { return friendInfo == null || friendInfo.BusinessCardInfo == null ? 0 : friendInfo.BusinessCardInfo.CharId; }
    }
 
    /// <summary>
    /// (名字控件)
    /// </summary>
    public UILabel nameLabel
    {
        get
        {
            return txtName;
        }
    }
 
    public string Name
    {
        get { return friendInfo == null ? string.Empty : friendInfo.BusinessCardInfo.Name; }
        set
        {
            // Like most setters here, this returns early while the row is inactive in the
            // hierarchy, so a value set then is not shown.
            if (null == txtName || !isActive) return;
            txtName.text = value;
 
            if (friendInfo != null)
            {
                txtName.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(friendInfo.BusinessCardInfo.Sex);
                txtName.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(friendInfo.BusinessCardInfo.Sex);
            }
        }
    }
 
    public int Tag
    {
        set
        {
            if (null == txtTag || !isActive) return;
            // An unknown tag id gives a null PlayerTag, which clears the label.
            PlayerTag tag = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerTag(value);
            txtTag.text = (tag == null ? string.Empty : tag.Word);
        }
    }
 
    public string Distance
    {
        set
        {
            if (null == txtDistance || !isActive) return;
            txtDistance.text = value;
 
            if (friendInfo != null)
            {
                txtDistance.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(friendInfo.BusinessCardInfo.Sex);
                txtDistance.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(friendInfo.BusinessCardInfo.Sex);
            }
        }
 
    }
 
    public string Mood
    {
        get { return friendInfo == null || friendInfo.BusinessCardInfo == null ? string.Empty : friendInfo.BusinessCardInfo.MoodMessage; }
        set
        {
            if (null == txtMoodNote || !isActive) return;
            // A null or empty mood falls back to the configured default mood message.
            string szMood = string.IsNullOrEmpty(value) ? GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.DEFAULT_MOOD_MESSAGE) : value;
            txtMoodNote.text = szMood;
 
        }
    }
 
    public bool CloseValVisible
    {
        set { if (null != txtCloseVal) txtCloseVal.gameObject.SetActive(value); }
    }
 
    public int CloseVal
    {
        set
        {
            // Unlike the other text setters, this has no active check, so intimacy text is written
            // even on a hidden row; the number is formatted into a message template.
            if (null == txtCloseVal) return;
            string szTip = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.FRIEND_VAL_TIP_CLOSE);
            szTip = StringFormat.Format(szTip, value);
            txtCloseVal.text = szTip;
        }
    }
 
    public byte Sex
    {
        get { return friendInfo == null || friendInfo.BusinessCardInfo == null ? (byte)0 : friendInfo.BusinessCardInfo.Sex; }
        set
        {
            if (null == imgSex || !isActive) return;
            // 0 picks the male sprite; any other value picks the female one.
            imgSex.spriteName = value == 0 ? "Male" : "Female";
        }
    }
 
    public string Photo
    {
        set
        {
            if (null == imgPhotoIcon || !isActive) return;
            // Hands the previous widget to ChangeUserHeadIconWidget and keeps the one it returns,
            // which OnDestroy later releases.
            headIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(headIconWidget, value, imgPhotoIcon);
        }
    }
 
    public bool Online
    {
        get { return friendInfo != null && friendInfo.Online; }
        // The value is not stored: reassigning Selected to itself redraws the background from
        // friendInfo.Online, which is what the getter reads.
        set { Selected = Selected; }
    }
 
    public bool InRoom
    {
        get { return friendInfo != null && friendInfo.inRoom; }
        set
        {
            if (friendInfo != null)
            {
                // Writes InRoom back into the record even while the row is inactive; only the
                // button visibility needs the row active.
                friendInfo.InRoom = value;
            }
 
            if (inroomBtn != null && isActive)
            {
                inroomBtn.SetActive(value);
            }
        }
    }
 
    public bool Selected
    {
        get
        {
            return bSelected;
        }
        set
        {
            bSelected = value;
 
            // Only a change to selected on a different row swaps the holder. The old holder is set
            // false first, which skips this branch for it, and then this row and its CharId are
            // remembered. Setting false leaves lastSelectSummary and lastSelectCharId unchanged.
            if (bSelected && lastSelectSummary != this)
            {
                if (null != lastSelectSummary)
                {
                    lastSelectSummary.Selected = false;
                }
 
                lastSelectSummary = this;
                lastSelectCharId = CharId;
            }
 
            // Selected uses the pressed sprite. Otherwise, online uses the normal sprite and
            // offline uses the sprite saved from the button's hover slot. The foreground overlay
            // shows only for an unselected offline row.
            string sprite = Online ? szNormalSprite : szOfflineSprite;
            if (null != btnContainer && isActive)
            {
                btnContainer.normalSprite = this.bSelected ? szPressedSprite : sprite;
                if (null != imgBackGrd) imgBackGrd.spriteName = btnContainer.normalSprite;
                if(null != imgForeGrd)
                  imgForeGrd.gameObject.SetActive(!bSelected && !Online);
            }
        }
    }
 
    public int CountNum
    {
        set
        {
            if (null == countTip || !isActive) return;
 
            countTip.Count = value;
            // The tip shows only for a non-zero count, read back from countTip after assignment.
            countTip.Visible = ((0 == countTip.Count)?(false):(true));
        }
    }
 
    /// <summary>
    /// The record is stored even when null, but fields are pushed only when it has a
    /// BusinessCardInfo. OnSetFriendInfo runs last, so subclasses see every field already applied.
    /// </summary>
    public void setInfo(FriendInfo friendInfo)
    {
        this.friendInfo = friendInfo;
        if (friendInfo == null || friendInfo.BusinessCardInfo == null) return;
 
        Tag = friendInfo.BusinessCardInfo.TagId;
        Name = friendInfo.BusinessCardInfo.Name;
        Distance = MathUtility.CalculateDistanceString(friendInfo.BusinessCardInfo);
        Sex = friendInfo.BusinessCardInfo.Sex;
        Mood = friendInfo.BusinessCardInfo.MoodMessage;
        CloseVal = friendInfo.intimacy;
        CloseValVisible = friendInfo.twoWay;
        Photo = friendInfo.BusinessCardInfo.HeadIconId;
        // Runs after friendInfo is stored because this setter reads friendInfo.Online rather than
        // the value passed.
        Online = friendInfo.Online;
        InRoom = friendInfo.InRoom;
        ResetVip(friendInfo);
        OnSetFriendInfo();
    }
 
    /// <summary>
    /// Refreshes the VIP head and name decals from the card. It then resets the title and records
    /// whether its tag group ended up active, so ResetTagVisible can restore that state later.
    /// </summary>
    public void ResetVip(FriendInfo friendInfo)
    {
        if (friendInfo == null || friendInfo.BusinessCardInfo == null) return;
 
        if (null != vipHead && isActive)
        {
            vipHead.Reset(DiamondMemberMgr.Instance.GetVipDecalId(friendInfo.BusinessCardInfo, EVipResStyle.Head));
        }
        if (null != vipName && isActive)
        {
            vipName.Reset(DiamondMemberMgr.Instance.GetVipDecalId(friendInfo.BusinessCardInfo, EVipResStyle.Name));
        }
 
        if (null != PlayerTitle && isActive)
        {
            PlayerTitle.ResetInfo(friendInfo.BusinessCardInfo);
            if (null != PlayerTitle.TagGroup)
            {
                bShowTag = PlayerTitle.TagGroup.activeSelf;
            }
        }
    }
 
    /// <summary>
    /// Restores the tag group's visibility to what ResetVip last recorded; bShowTag stays false if
    /// ResetVip never found a tag group.
    /// </summary>
    public void ResetTagVisible()
    {
        if (null != PlayerTitle && isActive)
        {
            if (null != PlayerTitle.TagGroup)
            {
                PlayerTitle.TagGroup.SetActive(bShowTag);
            }
        }
    }
 
    /// <summary>
    /// Hook for subclasses, called at the end of setInfo only when the record has a card.
    /// </summary>
    protected virtual void OnSetFriendInfo()
    {
    }
 
    void OnEnable()
    {
        VisibleWidget(true);
    }
 
    void OnDisable()
    {
        VisibleWidget(false);
    }
 
    /// <summary>
    /// The photo and both VIP widgets follow this component's enable state; the VIP objects are
    /// toggled together with their children.
    /// </summary>
    void VisibleWidget(bool visible)
    { 
        if (null != imgPhotoIcon) imgPhotoIcon.gameObject.SetActive(visible);
        if (null != vipHead) vipHead.gameObject.SetActiveRecursively(visible);
        if (null != vipName) vipName.gameObject.SetActiveRecursively(visible);
    }
 
    /// <summary>
    /// Children are looked up by fixed names such as Tag, Name and Photo. Any that are missing stay
    /// null, and the setters that use them do nothing. The button's normal, pressed and hover
    /// sprites are saved before Start replaces the latter two; the hover sprite serves as the
    /// offline background.
    /// </summary>
    public void InitCtrl()
    { 
        txtTag = NGUITools.FindChildComponent<UILabel>(gameObject, "Tag");
        txtName = NGUITools.FindChildComponent<UILabel>(gameObject, "Name");
        txtDistance = NGUITools.FindChildComponent<UILabel>(gameObject, "Distance");
        txtMoodNote = NGUITools.FindChildComponent<UILabel>(gameObject, "Mood");
        txtCloseVal = NGUITools.FindChildComponent<UILabel>(gameObject, "LoverValue");
        imgSex = NGUITools.FindChildComponent<UISprite>(gameObject, "Sex");
        imgBackGrd = NGUITools.FindChildComponent<UISprite>(gameObject, "Background");
        imgForeGrd = NGUITools.FindChildComponent<UISprite>(gameObject, "Foreground");
        imgPhotoIcon = NGUITools.FindChildComponent<UITexture>(gameObject, "Photo");
        btnContainer = gameObject.GetComponent<UIImageButton>();
        countTip = NGUITools.FindChildComponent<CountTip>(gameObject, "CountTip");
        vipHead = NGUITools.FindChildComponent<VipHeadIcon>(gameObject, "VipHead");
        vipName = NGUITools.FindChildComponent<VipName>(gameObject, "VipName");
        PlayerTitle = NGUITools.FindChildComponent<UIPlayerTitle>(gameObject, "Player");
        inroomBtn = NGUITools.FindChild(gameObject, "InRoomBtn");
 
        if( null != btnContainer)
        {
            szNormalSprite = btnContainer.normalSprite;
            szPressedSprite = btnContainer.pressedSprite;
            szOfflineSprite = btnContainer.hoverSprite;
        }
 
        //数据
        Name = string.Empty;
        // With the Name line above, this resets the row to empty while friendInfo is still null.
        // The colour steps are skipped, Mood shows the default message, and InRoom false hides the
        // in-room button.
        Distance = string.Empty;
        Sex = 0;
        Mood = string.Empty;
        InRoom = false;
    }
 
    void Awake()
    {
        //数据控件
        InitCtrl();
    }
 
    void Start()
    {              
        //ui事件
        if (btnContainer)
        {
            // Pressed and hover both become the saved pressed sprite. InitCtrl already saved the
            // original hover sprite as the offline background, which is why this must run after
            // Awake.
            btnContainer.pressedSprite = btnContainer.hoverSprite = szPressedSprite;
        }
    }
 
    void OnDestroy()
    {
        // Gives back the head icon widget obtained in the Photo setter.
        UserHeadIconWidget.ReleaseUserHeadIconWidget(headIconWidget);
    }
 
    public virtual void OnClick()
    {
        // Selects this row, deselecting the previous holder, then reports the id with Selected,
        // which is true after this assignment.
        Selected = true;
        if (null != onClickCallBack)
        {
            onClickCallBack(CharId, Selected);
        }
    }
 
    //==========================下面各个函数都是ui控件绑定事件===================
 
    void OnCtrlClick()
    {
        OnClick();
    }
 
    void OnClickFollowFriendRoom()
    {
        FriendLogicMain.Instance.FollowFriendRoom(CharId);
    }
 
    void OnDelFriend()
    {
        long charId = CharId;
        FriendInfo friendInfo = FriendLogicMain.Instance.GetFriendInfo(charId, false, EFriendType.Friend);
        // Refuses when the id is not in the friend list or is the local player's own id, showing
        // an error tip for 2 seconds.
        if (null == friendInfo || charId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.DEL_FRIEND_ERROR, 2f);
            return;
        }
 
        string szTip = StringFormat.Format(GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.DEL_FRIEND_CONFIRM),
            friendInfo.BusinessCardInfo.Name);
        // The char id rides along as the message box payload and comes back as obj in
        // OnDelFriedCallback.
        MessageBox.Instance.CreateMsgBox(szTip, OnDelFriedCallback, charId);
    }
 
    void OnDelFriedCallback(bool ok, object obj)
    {
        if (ok)
        {
            // Unboxes the id passed to CreateMsgBox; deletion happens only when the box reports
            // ok.
            long charId = (long)obj;
            FriendLogicMain.Instance.DelFriend(charId);
        }
    }
}
