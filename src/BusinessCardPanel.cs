/*
 * Fills a card panel with one player's profile data and shows or hides parts of it depending on
 * whether the card belongs to the local player. setBusinessCardInfo caches the card and then
 * drives a chain of write-only properties, each of which formats one value into a label found by
 * child path in Awake. The cached card is the shared state: isSelf, CharId, the drag refresh and
 * both event handlers read it. So setBusinessCardInfo must run before any of those has anything to
 * show. Start registers for praise and card-update events, and OnDestroy unregisters them and
 * releases the head icon widget.
 */
using System;

using UnityEngine;
using ZenmeTec;

[AddComponentMenu("rrmusic/BusinessCard/BusinessCardPanel")]
public class BusinessCardPanel : MonoBehaviour
{
    //for cache
    BusinessCardInfo businessCardInfo;

    /// <summary>
    /// Shortcut to the global player controller, which holds the local player used to tell one's
    /// own card from another's.
    /// </summary>
    PlayerControl ControlPlayer
    {
        get { return GlobalScriptInstanceMgr.Instance._PlayerControl; }
    }

    /// <summary>
    /// False when no card is cached or no local player exists; otherwise compares the cached card's
    /// CharId with the local player's.
    /// </summary>
    bool isSelf
    {
        get
        {
            // Each link is checked because this runs from setters and events that may fire before
            // login data or a card exists.
            if(null==businessCardInfo||null==GlobalScriptInstanceMgr.Instance._PlayerControl|| null == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
            {
                return false;
            }
            return (this.businessCardInfo.CharId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId);
        }
    }

    // ===============================================================name
    private UILabel txtName;
    /// <summary>
    /// Child widgets resolved once in Awake; any that are missing stay null, and the setters that
    /// use them skip their work.
    /// </summary>
    private UILabel txtLevel;
    private UILabel txtPercent;
    private UISlider expSlider;
    private UITexture photoTexture;
    private UserHeadIconWidget headIconWidget;

    private UIButton btnVip;
    private UISprite spVip;

    private GameObject objEditButton;

    private UILabel txtCity;
    private UILabel txtDistance;
    private UILabel txtInLove;
    private UILabel txtConstellation;
    private UILabel txtBirthday;
    private UILabel txtAge;
    private UILabel txtHeight;
    private UILabel txtWeight;
    private UILabel txtTitle;
    private UILabel txtCupTotal;
    private BoxCollider btnTitle;


    private UILabel txtTextMood;
    private UIVoiceCtrl cboVoiceMood;

    private UILabel txtReturnPoint;
    private UILabel txtCharm;
    private UILabel txtGiftPoint;

    private VipHeadIcon vipHead;
    private UIPlayerTitle PlayerTitleScript;

    /// <summary>
    /// Returns 0 when no card is cached, so event handlers comparing ids never match a real player
    /// before a card is set.
    /// </summary>
    public long CharId
    {
        get
        {
            return this.businessCardInfo==null?0:this.businessCardInfo.CharId;
        }        
    }

    /// <summary>
    /// Write-only: colours the name by the cached card's sex, so it needs businessCardInfo set
    /// first and does nothing without it.
    /// </summary>
    string playerName
    {
        set
        {
            if (null != txtName && null != businessCardInfo)
            {
                txtName.text = value;

                txtName.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(businessCardInfo.Sex);
                txtName.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(businessCardInfo.Sex);
            }
        }
    }

    /// <summary>
    /// Write-only: writes "LV" plus the level, and for one's own card also shows experience against
    /// the level's threshold.
    /// </summary>
    int level
    {
        set
        {
            if (null != txtLevel)
            {
                txtLevel.text = "LV" + value.ToString();
            }

            // Experience comes from the local player, not from the card; the progress widgets
            // below are shown only when isSelf holds.
            int curExp = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.Exp;
            // The threshold is taken from the next level's row; when that row does not exist, for
            // example at the top level, it falls back to the current level.
            Level curLevel = GlobalScriptInstanceMgr.Instance._DataLoader.GetLevel(value + 1);
            if (curLevel == null)
            {
                curLevel = GlobalScriptInstanceMgr.Instance._DataLoader.GetLevel(value);
            }

            // Example: Exp 450 with NExp 1000 gives 0.45 on the slider and "450/1000" in the
            // percent label.
            float percent = (float)(curExp) / (float)curLevel.NExp;

            if (null != txtPercent)
            {
                txtPercent.gameObject.SetActive(isSelf);

                if (isSelf)
                {
                    txtPercent.text = StringFormat.Format("{0}/{1}", curExp, curLevel.NExp);
                }
            }

            if (null != expSlider)
            {
                expSlider.gameObject.SetActive(isSelf);

                if (isSelf)
                {
                    expSlider.sliderValue = percent;
                }
            }
        }
    }

    /// <summary>
    /// Swaps in a widget for the new icon id and keeps the returned one, because OnDestroy releases
    /// whatever is held here.
    /// </summary>
    public string headIcon
    {
        set
        {
            headIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(
                headIconWidget, value, photoTexture);
        }
    }

    class PlayerPhotoSummary
    {
        public UITexture texWidget;
        public GameObject objReward;
        public UserHeadIconWidget headIconWidget;
    }

    /// <summary>
    /// Needs the cached card, because visibility depends on its Open flag and on isSelf.
    /// </summary>
    string city
    {
        set
        {
            if (null == txtCity || null == businessCardInfo)
            {
                return;
            }
            // An empty location shows a set-location tip on one's own card and a keep-secret tip
            // on anyone else's.
            if(string.IsNullOrEmpty(value))
            {
                txtCity.text = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(isSelf?MESSAGE_ID.LOCATION_LAHSA_TIP:MESSAGE_ID.LOCATION_KEEP_SECRET_TIP)
                    ;
            }
            else
            {
                // A set location is shown only if the owner opened the card or it is one's own;
                // otherwise the keep-secret text replaces it.
                bool isOpen = (businessCardInfo.Open) || isSelf;
                txtCity.text = isOpen ? value
                                           : GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.KEEP_SECRET);
            }
        }
    }

    int VipDiamond
    {
        set
        {
        }
    }

    /// <summary>
    /// Write-only: an empty distance stays blank on one's own card and becomes keep-secret text on
    /// others.
    /// </summary>
    string distance
    {
        set
        {
            if (null == txtDistance)
            {
                return;
            }
            if(string.IsNullOrEmpty(value))
            {
                txtDistance.text = isSelf?string.Empty:GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.KEEP_SECRET);
            }
            else
            {
                txtDistance.text = value;
            }
        }
    }

    /// <summary>
    /// Write-only: turns a constellation id into its display text by offsetting from the "none"
    /// message id.
    /// </summary>
    byte constellation
    {
        set
        {
            if (null == txtConstellation)
            {
                return;
            }
            string conStr = null;

            int conId = value;
            // Relies on the constellation message ids being consecutive after
            // TXT_CONSTELLATION_NONE: id 0 yields NONE itself, id 3 the third entry after it.
            MESSAGE_ID messageId = MESSAGE_ID.TXT_CONSTELLATION_NONE + conId;
            conStr = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(messageId);

            txtConstellation.text = conStr;

        }
    }

    /// <summary>
    /// Write-only: fills both the birthday and the age label from one date string, and writes
    /// neither unless both labels exist.
    /// </summary>
    string birthday
    {
        set
        {
            if (null == txtBirthday || null == txtAge)
            {
                return;
            }
            string ageStr = null;
            string birthDayStr = null;

            var tempDateTime = new DateTime(0);
            // Null, empty or unparsable text makes TryParse return false, and then both labels get
            // the same not-set or keep-secret tip.
            var ret = DateTime.TryParse(value, out tempDateTime);

            if (!ret)
            {
                birthDayStr = ageStr = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(isSelf
                                                                                                      ? MESSAGE_ID.NOTSET_BIRTHDAY_SELF_TIP
                                                                                                      : MESSAGE_ID.LOCATION_KEEP_SECRET_TIP);
            }
            else
            {
                birthDayStr = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.BUSINESSCARD_BIRTH);
                birthDayStr = StringFormat.Format(birthDayStr, tempDateTime.Month, tempDateTime.Day);

                // Age is measured against the server's clock rather than the device's.
                var nowDateTiem = GlobalValue.ServerSysDateTime;
                var age = nowDateTiem.Year - tempDateTime.Year;
                // Subtracts one while this year's birthday is still ahead: years differing by 24
                // with the birth month and day later than the server's give 23.
                if (nowDateTiem.Month < tempDateTime.Month || (nowDateTiem.Month == tempDateTime.Month && nowDateTiem.Day < tempDateTime.Day))
                {
                    age--;
                }

                ageStr = StringFormat.Format(GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.BUSINESSCARD_AGE), age);
            }

            txtBirthday.text = birthDayStr;
            txtAge.text = ageStr;

        }
    }

    /// <summary>
    /// Write-only: 0 means not set and shows a tip; any other value goes through the height format
    /// text.
    /// </summary>
    int height
    {
        set
        {
            if (null == txtHeight)
            {
                return;
            }

            string heightStr = null;
            // Unlike weight and city, a set height is shown without checking the card's Open flag.
            if (value == 0)
            {
                heightStr = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(isSelf
                                                                                           ? MESSAGE_ID.NOTSET_HEIGHT_SELF_TIP
                                                                                           : MESSAGE_ID.LOCATION_KEEP_SECRET_TIP);
            }
            else
            {
                heightStr = StringFormat.Format(GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.BUSINESSCARD_HEIGHT), value);
            }
            txtHeight.text = heightStr;
        }
    }

    /// <summary>
    /// Write-only weight: 0 means not set; a set weight is shown only if the card is open or is
    /// one's own.
    /// </summary>
    int weiht
    {
        set
        {
            if (null == txtWeight || null == businessCardInfo)
            {
                return;
            }
            string weightStr = null;
            if (value == 0)
            {
                weightStr = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(isSelf
                                                                                           ? MESSAGE_ID.NOTSET_WEIGHT_SELF_TIP
                                                                                           : MESSAGE_ID.LOCATION_KEEP_SECRET_TIP);
            }
            else
            {
                bool isOpen = ( businessCardInfo.Open) || isSelf;
                weightStr = isOpen ? StringFormat.Format(GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt( MESSAGE_ID.BUSINESSCARD_WEIGHT), value)
                                   : GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.KEEP_SECRET);
            }

            txtWeight.text = weightStr;
        }
    }

    string title
    {
        set
        {
            if (null != txtTitle)
            {
                txtTitle.text = value.ToString();
            }
        }
    }

    int cupTotal
    {
        set
        {
            if (null != txtCupTotal)
            {
                txtCupTotal.text = value.ToString();
            }
        }
    }

    Int64 charm
    {
        set
        {
            if (null != txtCharm)
            {
                txtCharm.text = value.ToString();
            }
        }
    }

    int giftPoint
    {
        set
        {
            if (null != txtGiftPoint)
            {
                txtGiftPoint.text = value.ToString();
            }
        }
    }

    int returnPoint
    {
        set
        {
            if (null != txtReturnPoint)
            {
                txtReturnPoint.text = value.ToString();
            }
        }
    }

    bool inLove
    {
        set
        {
            if (null != txtInLove && null != businessCardInfo)
            {
                txtInLove.text = (businessCardInfo.Open)
                                     ? string.Empty
                                     : string.Empty;
            }
        }
    }

    /// <summary>
    /// Write-only: an empty mood message falls back to the default mood text.
    /// </summary>
    string textMood
    {
        set
        {
            if (null == txtTextMood)
            {
                return;
            }
            string moodStr = value;
            if (string.IsNullOrEmpty(moodStr))
            {
                moodStr = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.DEFAULT_MOOD_MESSAGE);
            }
            txtTextMood.text = moodStr;
        }
    }

    /// <summary>
    /// Write-only: loads the voice clip reference into the voice control as another speaker's clip,
    /// marks it played and calls SetCtrlLenMin.
    /// </summary>
    string voiceMood
    {
        set
        {
            if(null == cboVoiceMood)
            {
                return;
            }

            cboVoiceMood.speakerData = new SpeakerData(value, ESpeakerType.Other);
            cboVoiceMood.played = true;
            cboVoiceMood.SetCtrlLenMin();
        }
    }

    // ---------------------------------------------------------------photo
    GroupPhotoWidget photoGroup;

    // ---------------------------------------------------------------present
    GroupPresentWidget presentGroup;

    // ---------------------------------------------------------------send present
    GroupSendPresentWidget sendPresentGroup;

    // ---------------------------------------------------------------close friend & lover
    GroupCloseFriendLoverWidget closeFriendloverGroup;

    // ---------------------------------------------------------------competion
    GroupCompetionWidget competionGroup;

    /// <summary>
    /// Read-only access to the cached card; null until setBusinessCardInfo has received a non-null
    /// card.
    /// </summary>
    public ZenmeTec.BusinessCardInfo BusinessCardInfo
    {
        get { return businessCardInfo; }
    }

    // ---------------------------------------------------------------------------
    public void setBusinessCardInfo(ZenmeTec.BusinessCardInfo info)
    {

        // A null card is ignored, so the panel keeps showing the previous card rather than
        // clearing.
        if (null == info)
        {
            return;
        }
        // Cached before the fill because isSelf, playerName, city, weight and OnPanelDragFinished
        // all read this field, not the argument.
        businessCardInfo = info;

        setBusinessCardInfoImpl(businessCardInfo);
    }

    /// <summary>
    /// Writes each value through its setter and shows or hides parts by isSelf; the setters are
    /// independent except that they share the cached card.
    /// </summary>
    void setBusinessCardInfoImpl(ZenmeTec.BusinessCardInfo info)
    {
        // Nothing is written until a local player exists, because isSelf and the popularity lookup
        // below need it.
        if (null == ControlPlayer || null == ControlPlayer.ControlPlayer || null == info)
        {
            return;
        }

        playerName = info.Name;
        level = info.Level;
        headIcon = info.HeadIconId;

        VipDiamond = info.VipDiamond;

        // Also refreshes the photo, present, send-present and relation groups right away, not only
        // after a drag.
        OnPanelDragFinished();

        if (null != competionGroup)
        {
            competionGroup.SetCompetion(
                info.DynamicCount
                , info.DynamicWinCount
                , info.TraditionalCount
                , info.TraditionalWinCount);
        }

        // The edit button and the title collider are enabled only on one's own card.
        if (null != objEditButton)
        {
            objEditButton.SetActive(isSelf);
        }

        city = info.Location;
        // Distance is not computed for one's own card; the empty string then leaves the label
        // blank.
        distance = isSelf ? string.Empty : MathUtility.CalculateDistanceString(info);
        birthday = info.Birthday;
        height = info.Height;
        weiht = info.Weight;
        constellation = info.ConstellationId;
        textMood = info.MoodMessage;
        voiceMood = info.MoodMessageByVoice;

        if (null != this.btnTitle)
        {
            this.btnTitle.enabled = isSelf;
        }

        string titleStr = string.Empty;
        
        // On one's own card the popularity level is read from the local player, so the title
        // follows local changes instead of the card's copy.
        var popularityLev = info.CharId == this.ControlPlayer.ControlPlayer.CharId ? this.ControlPlayer.ControlPlayer.ChatPopularityLev : info.PopularityLevel;
        PopularityLevel popularity = GlobalScriptInstanceMgr.Instance._DataLoader.GetPopularityLevel(popularityLev);

        if (null != popularity)
        {
            // Picks the female title only for the woman sex value; every other value gets the male
            // title, and an unknown level leaves the title empty.
            titleStr = (info.Sex == _PlayerSex.e_Sex_Woman)
                           ? popularity.TitleFemale
                           : popularity.TitleMale;
        }
        title = titleStr;

        cupTotal = info.CupTotal;

        // ------------------------------------------photo

        if (null != photoGroup)
        {
            photoGroup.praise = info.PraiseTotal;
        }

        //------------------------------------charm

        charm = info.Charm;

        //------------------------------------giftPoint

        giftPoint = info.Largesse;

        //-----------------------------------returnPoint
        returnPoint = info.Point;

 
        // The VIP decal id is derived from the card for the head style.
        if (null != vipHead)
        {
            vipHead.Reset(DiamondMemberMgr.Instance.GetVipDecalId(info, EVipResStyle.Head));
        }

        if (null != PlayerTitleScript)
            PlayerTitleScript.ResetInfo(info);

        // True only when both the close-friend and the lover system switches are on.
        bool bCloseFriendOrLoverSwitch =
            ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.CloseFriend)
            && ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.Lover);
        
        //-------------------------------买礼物部分
        if (null != sendPresentGroup)
        {
            // With both switches on, sending presents is offered only on one's own card; with
            // either off, it is always shown.
            if (bCloseFriendOrLoverSwitch)
            {
                sendPresentGroup.Show = isSelf;
            }
            else
            {
                sendPresentGroup.Show = true;
            }
        }

        //---------------------------好友 & 情侣

        if (null != closeFriendloverGroup)
        {
            // The relation group appears only on other players' cards and only when both switches
            // are on.
            if (bCloseFriendOrLoverSwitch)
            {
                closeFriendloverGroup.Show = !isSelf;
            }
            else
            {
                closeFriendloverGroup.Show = false;
            }
        }
    }

    /// <summary>
    /// Resolves every child widget by fixed hierarchy path once; a renamed or moved child leaves
    /// its field null and its setter silent.
    /// </summary>
    void Awake()
    {
        //=========================================Base_Info
        txtName = NGUITools.FindChildComponent<UILabel>(gameObject, "1BaseInfo/Name/Name");
        txtLevel = NGUITools.FindChildComponent<UILabel>(gameObject, "1BaseInfo/LV/Level");
        txtPercent = NGUITools.FindChildComponent<UILabel>(gameObject, "1BaseInfo/LV/Percent");
        expSlider = NGUITools.FindChildComponent<UISlider>(gameObject, "1BaseInfo/LV/Progress Bar");
        photoTexture = NGUITools.FindChildComponent<UITexture>(gameObject, "1BaseInfo/Photo/PhotoTex");
        btnVip = NGUITools.FindChildComponent<UIButton>(gameObject, "1BaseInfo/VIPBack");
        spVip = NGUITools.FindChildComponent<UISprite>(gameObject,"1BaseInfo/VIPBack/VIP");

        // Gives the photo texture a transparent unlit shader, looked up by name at runtime.
        if (null != photoTexture)
        {
            photoTexture.shader = Shader.Find("Unlit/Transparent Colored");
        }

        objEditButton = NGUITools.FindChild(gameObject, "1BaseInfo/EditButton");

        txtAge = NGUITools.FindChildComponent<UILabel>(gameObject, "1BaseInfo/01Age/Age");
        txtConstellation = NGUITools.FindChildComponent<UILabel>(gameObject, "1BaseInfo/02Xingzuo/Xingzuo");
        txtBirthday = NGUITools.FindChildComponent<UILabel>(gameObject, "1BaseInfo/03Birth/Age");
        txtInLove = NGUITools.FindChildComponent<UILabel>(gameObject, "1BaseInfo/04InLove/InLove");

        txtHeight = NGUITools.FindChildComponent<UILabel>(gameObject, "1BaseInfo/11Height/Height");
        txtWeight = NGUITools.FindChildComponent<UILabel>(gameObject, "1BaseInfo/12Weight/Weight");
        txtDistance = NGUITools.FindChildComponent<UILabel>(gameObject, "1BaseInfo/13Distance/Distance");
        txtCity = NGUITools.FindChildComponent<UILabel>(gameObject, "1BaseInfo/14City/City");
        
        btnTitle = NGUITools.FindChildComponent<BoxCollider>(gameObject, "1BaseInfo/Chenghao");


        txtTitle = NGUITools.FindChildComponent<UILabel>(gameObject, "1BaseInfo/Chenghao/Label");
        txtCupTotal = NGUITools.FindChildComponent<UILabel>(gameObject, "1BaseInfo/Award/Label");

        //=========================================Edit_Mood
        txtTextMood = NGUITools.FindChildComponent<UILabel>(gameObject, "2EditMood/SignName/SignName");
        cboVoiceMood = NGUITools.FindChildComponent<UIVoiceCtrl>(gameObject, "2EditMood/VoiceCtrl");

        //=========================================photo
        photoGroup = NGUITools.FindChildComponent<GroupPhotoWidget>(gameObject, "4PhotoAlbum");

        //=========================================Present
        presentGroup = NGUITools.FindChildComponent<GroupPresentWidget>(gameObject, "5Present");

        //=========================================sendpresent
        sendPresentGroup = NGUITools.FindChildComponent<GroupSendPresentWidget>(gameObject,"7Give");

        //=========================================close friend & lover
        closeFriendloverGroup = NGUITools.FindChildComponent<GroupCloseFriendLoverWidget>(gameObject,"9Relation");

        //=========================================competion
        competionGroup = NGUITools.FindChildComponent<GroupCompetionWidget>(gameObject, "8Compete");

        //=========================================vipHeadicon
        vipHead = NGUITools.FindChildComponent<VipHeadIcon>(gameObject, "1BaseInfo/Photo/VipHead");

        //=========================================Title
        PlayerTitleScript = NGUITools.FindChildComponent<UIPlayerTitle>(gameObject, "1BaseInfo/Player");
        
        txtGiftPoint = NGUITools.FindChildComponent<UILabel>(gameObject, "7Give/TopLabel/Point");
        txtCharm = NGUITools.FindChildComponent<UILabel>(gameObject, "5Present/TopLabel/Charm/Point");
        txtReturnPoint = NGUITools.FindChildComponent<UILabel>(gameObject, "5Present/TopLabel/Jifen/Point");

        // Hooks the enclosing scroll view so the sub-groups reload whenever a drag ends.
        var ScrollView = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
        if (null!=ScrollView)
        {
            ScrollView.onDragFinished = OnPanelDragFinished;
        }
    }

    // Use this for initialization
    void Start()
    {
        // Registered in Start and removed in OnDestroy, so the handlers live as long as the
        // component.
        EventMgr.Instance.RegisterEvent(EEventType.PhotoAlbum_PhotoActionPraise, OnPhotoActionPraise);
        EventMgr.Instance.RegisterEvent(EEventType.BusinessCardInfo_UpdateBusinessCardInfo, OnUpdateBusinessCard);
    }

    void OnDestroy()
    {
        // Releases the widget last returned by the headIcon setter.
        UserHeadIconWidget.ReleaseUserHeadIconWidget(headIconWidget);

        EventMgr.Instance.UnRegisterEvent(EEventType.PhotoAlbum_PhotoActionPraise, OnPhotoActionPraise);
        EventMgr.Instance.UnRegisterEvent(EEventType.BusinessCardInfo_UpdateBusinessCardInfo, OnUpdateBusinessCard);

    }

    /// <summary>
    /// Asks each sub-group to load its details for the cached card's player.
    /// </summary>
    void OnPanelDragFinished()
    {
        // Skipped with no card or while the panel is inactive, so hidden panels do not reload
        // after a drag.
        if (null == businessCardInfo || !this.gameObject.activeInHierarchy)
        {
            return;
        }

        if (null != photoGroup)
        {
            // The self-photo tip flag is set before ShowDetail so the group can use it while
            // loading.
            photoGroup.showSelfPhotoTip = isSelf;
            photoGroup.ShowDetail(businessCardInfo.CharId);
        }

        if (null != presentGroup)
        {
            presentGroup.ShowDetail(businessCardInfo.CharId);
        }

        if (null != sendPresentGroup)
        {
            sendPresentGroup.ShowDetail(businessCardInfo.CharId);
        }

        if (null != closeFriendloverGroup)
        {
            closeFriendloverGroup.ShowDetail(businessCardInfo.CharId);
        }
    }

    /// <summary>
    /// Raises the shown praise count by one when someone else's card that is on display receives a
    /// praise.
    /// </summary>
    void OnPhotoActionPraise(System.Object param)
    {
        // The unbox throws if the event payload is anything but a boxed Int64.
        Int64 charId = (Int64)param;
        // One's own card is left out, so praising oneself does not change the local count.
        if(charId==CharId && !isSelf && null!=photoGroup && null!=businessCardInfo)
        {
            businessCardInfo.PraiseTotal++;
            photoGroup.praise = businessCardInfo.PraiseTotal;
        }
    }

    /// <summary>
    /// Re-fills the panel when an updated card arrives for the player already shown.
    /// </summary>
    void OnUpdateBusinessCard(System.Object param)
    {
        ZenmeTec.BusinessCardInfo info = (ZenmeTec.BusinessCardInfo)param;
        // Ignores the update while inactive, before any card is shown, or for a different player.
        if (!this.gameObject.activeInHierarchy || null == businessCardInfo || null == info || info.CharId != CharId)
            return;

        // Goes through setBusinessCardInfo so the new card replaces the cached one before the
        // fill.
        setBusinessCardInfo(info);

    }
}
