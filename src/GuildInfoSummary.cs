/*
 * Shows one guild as a selectable row of a list. InitCtrl runs from Awake and looks up the child
 * labels, sprites and buttons by path. setInfo clears the row, then writes the guild's name,
 * member count, popularity, VIP experience, level, leader title and icon into those widgets.
 * Selection is single across all rows through the static lastSelectSummary: selecting one row
 * clears the row selected before it and records its guild id in LastSelectGuildId. The stat that
 * is shown follows the list's current sort type, the apply and cancel buttons appear only on the
 * selected row, and a click selects the row and reports it through onClickCallBack.
 */
using System;
using UnityEngine;
using ZenmeTec;



/// <summary>
/// Receives the clicked row's guild data and whether that row is now selected; OnClick always
/// passes true.
/// </summary>
public delegate void OnGuildCtrlClickCallBack(GuildBaseInfo info, bool Selected);
public class GuildInfoSummary : MonoBehaviour
{
    public GuildBaseInfo guildInfo;
    private bool bSelected = false;
    /// <summary>
    /// Row holding the selection, shared by every instance; the Selected setter uses it to deselect
    /// the previous row.
    /// </summary>
    public static GuildInfoSummary lastSelectSummary = null;
    /// <summary>
    /// Guild id of the most recently selected row, 0 when none; deselecting a row does not clear
    /// it, only assignment through LastSelectGuildId does.
    /// </summary>
    private static long lastSelectGuildId = 0;
    public static long LastSelectGuildId
    {
        get { return lastSelectGuildId; }
        set { lastSelectGuildId = value; }
    }
    
    
    public long GuildId
    {
        // 0 stands for no guild here, so a row without info reports 0.
        get { return guildInfo == null ? 0 : guildInfo.GuildId; }
    }
    public bool Selected
    {
        get { return bSelected; }
        set 
        { 
            bSelected = value;
            // Deselecting the previous row recurses only one level, because that call passes false
            // and the false branch never touches lastSelectSummary. Re-selecting the same row
            // skips this block.
            if (bSelected && lastSelectSummary != this)
            {
                if(null != lastSelectSummary)
                {
                    lastSelectSummary.Selected = false;
                }
                lastSelectSummary = this;
                lastSelectGuildId = GuildId;
            }
            // Buttons are refreshed on deselection too, so a row that loses the selection hides
            // its apply buttons.
            RefreshBtnVisible();
            // The sprite swap happens only while the row is active in the hierarchy; an inactive
            // row keeps its old sprites until Selected is set again while active.
            if (null != btnContainer && gameObject.activeInHierarchy) 
            { 
                // Both the normal and the hover sprite get the pressed look while selected, so
                // hovering does not revert it, and the background sprite is copied from them to
                // match.
                btnContainer.normalSprite = bSelected ? szPressedSprite : szNormalSprite;
                btnContainer.hoverSprite = bSelected ? szPressedSprite : szNormalSprite;
                if (null != imgBackGrd) 
                {
                    imgBackGrd.spriteName = btnContainer.normalSprite;
                }
            }
        }
    }
    /// <summary>
    /// Sprite names captured from the button in InitCtrl, used to switch between the unselected and
    /// selected look.
    /// </summary>
    string szNormalSprite = null;
    string szPressedSprite = null;
    
    UISprite imgBackGrd = null;
    UILabel groupName = null;
    UILabel lblLevel = null;
    UILabel lblMemberCount = null;
    UILabel lblVipEx = null;
    UILabel lblPop = null;
    GameObject objGroupName = null;
    GameObject objLevel = null;
    GameObject objMemberCount = null;
    GameObject objVipEx = null;
    GameObject objPop = null;

    UITexture photoTexture = null;
    UserHeadIconWidget headIconWidget = null;

    UIImageButton btnContainer = null;
    UIPlayerTitle PlayerTitle = null;

    GameObject objApplyBtn = null;
    GameObject objNotApplyBtn = null;
    
    public void SetLevel(short level)
    {
        if (lblLevel != null)
        {
            // For example level 35 shows "Lv 35".
            lblLevel.text = "Lv " + level;
        }
    }
    public void SetMemberCount(int nCount,int nMax)
    {
        if (lblMemberCount != null)
        {
            // For example 12 members of 30 shows "12/30".
            lblMemberCount.text = nCount + "/" + nMax;
        }
    }

    public void SetVipEx(int nCount)
    {
        if (lblVipEx != null)
        {
            lblVipEx.text = nCount.ToString() ;
        }
    }
    public void SetPop(long nCount)
    {
        if (lblPop != null)
        {
            lblPop.text = nCount.ToString();
        }
    }
    public void SetGuildName(string name)
    {
        if (groupName != null)
        {
            groupName.text = name;
        }
    }
    /// <summary>
    /// ClearInfo runs first, so a null info leaves a blank row; the stat labels are written before
    /// UpdateShowState decides which of them are visible.
    /// </summary>
    public void setInfo(GuildBaseInfo info)
    {
        ClearInfo();

        guildInfo = info;
        if (guildInfo == null)
        {
            return;
        }

        SetGuildName(guildInfo.GuildName);
        SetMemberCount(guildInfo.MemberCount, info.LimitCount);
        SetPop(guildInfo.PopularityCount);
        SetVipEx(guildInfo.VipExpCount);
        SetLevel(guildInfo.AverageLevel);

        UpdateShowState();

        if (PlayerTitle != null && guildInfo.LeaderInfo != null && guildInfo.LeaderInfo.PlayBaseInfo != null)
        {
            PlayerTitle.ResetInfo(guildInfo.LeaderInfo.PlayBaseInfo);
        }
      
        // With an icon, the existing widget is handed to ChangeUserHeadIconWidget and replaced by
        // its return value; without one, the widget is released and the texture emptied so the
        // previous guild's icon does not remain on a reused row.
        if (info.GuildIcon != null && photoTexture != null)
        {
            headIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(headIconWidget, info.GuildIcon, photoTexture);
        }
        else if (photoTexture != null)
        {
            UserHeadIconWidget.ReleaseUserHeadIconWidget(headIconWidget);
            headIconWidget = null;
            photoTexture.mainTexture = null;
        }


        RefreshBtnVisible();
        
    }
    /// <summary>
    /// Resets the name, member count, level and leader title to empty values and hides the apply
    /// button.
    /// </summary>
    public void ClearInfo()
    {
        SetGuildName(String.Empty);
        SetMemberCount(0, 0);
        SetLevel(0);

        if (PlayerTitle != null)
        {
            PlayerTitle.ResetInfo(String.Empty, 0, 0, 0, String.Empty);
        }

        if (objApplyBtn != null)
        {
            objApplyBtn.SetActive(false);
        }
    }

    public OnGuildCtrlClickCallBack onClickCallBack = null;
    /// <summary>
    /// 初始化脚本UI引用
    /// </summary>
    public void InitCtrl()
    {
        // The row itself carries the button; its normal and pressed sprite names are saved here
        // before the Selected setter overwrites normalSprite.
        btnContainer = gameObject.GetComponent<UIImageButton>();
        if (null != btnContainer)
        {
            szNormalSprite = btnContainer.normalSprite;
            szPressedSprite = btnContainer.pressedSprite;
        }

        imgBackGrd = NGUITools.FindChildComponent<UISprite>(gameObject, "Background");

        PlayerTitle = NGUITools.FindChildComponent<UIPlayerTitle>(gameObject, "Player");
        
        // Each stat has a container object, toggled by UpdateShowState, and a label under it named
        // Number that receives the value.
        objGroupName = NGUITools.FindChild(gameObject, "GroupName");
        groupName = NGUITools.FindChildComponent<UILabel>(gameObject, "GroupName");
        
        objLevel = NGUITools.FindChild(gameObject, "PlayerLevel");
        lblLevel = NGUITools.FindChildComponent<UILabel>(gameObject, "PlayerLevel/Number");

        objMemberCount = NGUITools.FindChild(gameObject, "Number");
        lblMemberCount = NGUITools.FindChildComponent<UILabel>(gameObject, "Number/Number");

        objVipEx = NGUITools.FindChild(gameObject, "VIPEx");
        lblVipEx = NGUITools.FindChildComponent<UILabel>(gameObject, "VIPEx/Number");

        objPop = NGUITools.FindChild(gameObject, "Pop");
        lblPop = NGUITools.FindChildComponent<UILabel>(gameObject, "Pop/Number");

        objApplyBtn = NGUITools.FindChild(gameObject, "InOutBtnGroup/InRoomBtn");
        objNotApplyBtn = NGUITools.FindChild(gameObject, "InOutBtnGroup/OutRoomBtn");
        
        photoTexture = NGUITools.FindChildComponent<UITexture>(gameObject, "TeamPhotoS/Photo/PhotoTex");

    }

    /// <summary>
    /// Shows at most one of level, VIP experience and popularity, chosen by the list's sort type:
    /// level for MemberLevel, popularity for MemberPopularity, VIP experience for VipExp, and none
    /// for the other listed types. A sort type not matched here leaves the containers as they were.
    /// </summary>
    void UpdateShowState()
    {
        if (GuildLogicMain.Instance.GuildListQueryType == GuildSortType.MemberCount)
        {
            if (objLevel != null)
            {
                objLevel.SetActive(false);
            }
            if (objVipEx != null)
            {
                objVipEx.SetActive(false);
            }
            if (objPop != null)
            {
                objPop.SetActive(false);
            }
        }
        else if (GuildLogicMain.Instance.GuildListQueryType == GuildSortType.MemberLevel)
        {
            if (objLevel != null)
            {
                objLevel.SetActive(true);
            }
            if (objVipEx != null)
            {
                objVipEx.SetActive(false);
            }
            if (objPop != null)
            {
                objPop.SetActive(false);
            }
        }
        else if (GuildLogicMain.Instance.GuildListQueryType == GuildSortType.MemberPopularity)
        {
            if (objLevel != null)
            {
                objLevel.SetActive(false);
            }
            if (objVipEx != null)
            {
                objVipEx.SetActive(false);
            }
            if (objPop != null)
            {
                objPop.SetActive(true);
            }
        }
        else if (GuildLogicMain.Instance.GuildListQueryType == GuildSortType.GuildId)
        {
            if (objLevel != null)
            {
                objLevel.SetActive(false);
            }
            if (objVipEx != null)
            {
                objVipEx.SetActive(false);
            }
            if (objPop != null)
            {
                objPop.SetActive(false);
            }
        }
        else if (GuildLogicMain.Instance.GuildListQueryType == GuildSortType.VipExp)
        {
            if (objLevel != null)
            {
                objLevel.SetActive(false);
            }
            if (objVipEx != null)
            {
                objVipEx.SetActive(true);
            }
            if (objPop != null)
            {
                objPop.SetActive(false);
            }
        }
        else if (GuildLogicMain.Instance.GuildListQueryType == GuildSortType.Honor)
        {
            if (objLevel != null)
            {
                objLevel.SetActive(false);
            }
            if (objVipEx != null)
            {
                objVipEx.SetActive(false);
            }
            if (objPop != null)
            {
                objPop.SetActive(false);
            }
        }
        else if (GuildLogicMain.Instance.GuildListQueryType == GuildSortType.Search)
        {
            if (objLevel != null)
            {
                objLevel.SetActive(false);
            }
            if (objVipEx != null)
            {
                objVipEx.SetActive(false);
            }
            if (objPop != null)
            {
                objPop.SetActive(false);
            }
        }
    }

    // Use this for initialization
    void Awake()
    {
        // Lookups run in Awake so the widget references are ready before setInfo or Selected use
        // them.
        InitCtrl();
    }

    void Start()
    {
       
    }
    void OnDestroy()
    {
        // Releases the head icon widget this row obtained in setInfo.
        UserHeadIconWidget.ReleaseUserHeadIconWidget(headIconWidget);
    }
	
	public virtual void OnClick()
    {
        // Selection is set first, so the callback sees true and any previously selected row has
        // already been cleared.
        Selected = true;

        if (onClickCallBack != null)
        {
            onClickCallBack(guildInfo, Selected);
        }
	}

    /// <summary>
    /// The apply action and the cancel action each pass this row's guild data to GuildLogicMain.
    /// </summary>
    public void OnApplyJoinClick()
    {
        GuildLogicMain.Instance.OnApplyJoinClick(guildInfo);

    }
    public void OnNotApplyJoinClick()
    {
        GuildLogicMain.Instance.OnNotApplyJoinClick(guildInfo);
    }
    /// <summary>
    /// Only the selected row shows a button, and only when the player has no guild (MyGuildInfo is
    /// null): ApplyFlag 0 shows the apply button and any other value shows the cancel button. A
    /// player who already has a guild, or any unselected row, shows neither.
    /// </summary>
    void RefreshBtnVisible()
    {
       if (Selected)
       {
           //没有队伍
           if (GuildLogicMain.Instance.MyGuildInfo == null)
           {
               //没有申请过
               if (guildInfo.ApplyFlag == 0)
               {
                   if (objApplyBtn != null)
                   {
                       objApplyBtn.SetActive(true);
                   }
                   if (objNotApplyBtn != null)
                   {
                       objNotApplyBtn.SetActive(false);
                   }
               }
               //已申请
               else
               {
                   if (objApplyBtn != null)
                   {
                       objApplyBtn.SetActive(false);
                   }
                   if (objNotApplyBtn != null)
                   {
                       objNotApplyBtn.SetActive(true);
                   }
               }
           }
           else
           {
               if (objApplyBtn != null)
               {
                   objApplyBtn.SetActive(false);
               }
               if (objNotApplyBtn != null)
               {
                   objNotApplyBtn.SetActive(false);
               }
           }
       }
       else
       {
           if (objApplyBtn != null)
           {
               objApplyBtn.SetActive(false);
           }
           if (objNotApplyBtn != null)
           {
               objNotApplyBtn.SetActive(false);
           }
       }
    }
}
