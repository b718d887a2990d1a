/*
 * Drives the guild window: it finds its widgets by scene path once, switches between the guild
 * list, member list, own-guild detail, create, donate and course boards, and forwards user actions
 * to GuildLogicMain as send calls. m_GuildUIShowType records which board is open, and most Show
 * methods return early when asked for that same board. UpdateLeaderBtns decides between the list
 * and detail boards from whether the player has a guild, and sets the leader-only buttons from
 * IsGuildLeader. Donation amounts are read back from the input labels and rounded to the
 * configured step and cap before they are sent. The photo-picker and rename events are registered
 * on init and removed on destroy.
 */
using UnityEngine;
using System.Collections.Generic;
using ZenmeTec;

public class GUIGuildMain : GUIBase
{
    /// <summary>
    /// Component on the GuildInfo object that renders the guild list; it stays null if that path is
    /// not found.
    /// </summary>
    private GuildListCtrl cboGuildListCtrl;

    private GuildMemberListCtrl cboGuildMemberListCtrl;

    private GuildInfoBoard m_GuildLeftBoard;

    private GuildInfoBoard m_GuildMiddleBoard;

    private FriendInfoDetail cboFriendInfoDetails;

    private GameObject m_GuildDetailObj;

    private GameObject m_GuildListObj;

    private GameObject m_GuildMemListObj;

    private GameObject m_GuildCreateObj;

    private GameObject m_GuildSelectionAreaObj;

    private GameObject m_GuildDonateGroupObj;

    private GameObject m_GuildNoticeEditObj;

    private GameObject m_GuildNoticeShowObj;

    private GameObject m_MyGuildObj;

    private GameObject m_MyApplyObj;

    private GameObject m_CreateGuildObj;

    private GameObject m_TranButtonObj;

    private GameObject m_KickBtn;

    private GameObject m_ApplyListObj;

    private GameObject m_SignInBtnObj;

    private GameObject m_Hightlight_My;

    private GameObject m_Hightlight_Mem;

    private GameObject m_Hightlight_Course;

    private GameObject m_Hightlight_Apply;

    private GameObject m_Hightlight_Sort1;

    private GameObject m_Hightlight_Sort2;

    private GameObject m_Hightlight_Sort3;

    private GameObject m_Hightlight_Sort4;

    private GameObject m_Hightlight_Sort5;

    private GameObject m_Hightlight_Sort6;

    /// <summary>
    /// Button that currently shows the "PinkBack" highlight; HightLightObj resets it before it
    /// highlights another, so only one tab or sort button looks selected.
    /// </summary>
    private GameObject m_HightLightObj;


    private GameObject m_ExitGuildBtn;

    private GameObject m_DissolveGuildBtn;

    private GameObject m_InviteAllBtn;

    private GameObject m_PhotoEditBtn;

    private GameObject objPrePhotoPicker;

    private UILabel m_DonateGoldLabel;

    private UILabel m_DonateDiamondLabel;

    private UILabel m_CreateGuildNameLbl;

    private UILabel m_CreateGuildNoticeLbl;

    private UILabel m_LeftDonateTimes;

    private UILabel m_SearchNameLabel;

    private UIGrid m_SelectionAreaGrid;

    private GameObject m_SelectionAreaContain;

    private UITexture photoTexture;

    /// <summary>
    /// Handle returned by UserHeadIconWidget.ChangeUserHeadIconWidget; the guildIcon setter
    /// replaces it on each assignment and OnDestroyUI releases it.
    /// </summary>
    private UserHeadIconWidget headIconWidget;

    /// <summary>
    /// Last card passed to ShowBusinessCard, including null, exposed through CurrentBusinessInfo.
    /// </summary>
    private BusinessCardInfo m_BusinessInfo = null;

    public BusinessCardInfo CurrentBusinessInfo
    {
        get { return m_BusinessInfo; }
    }

    public GuildUIShowType ShowType
    {
        get { return m_GuildUIShowType; }
    }

    /// <summary>
    /// Starts as Max, a value that no Show method assigns, so the first Show call always gets past
    /// its same-board guard.
    /// </summary>
    private GuildUIShowType m_GuildUIShowType = GuildUIShowType.Max;

    /// <summary>
    /// Resolves every widget by its path under m_strUIRoot, where a missing path leaves that field
    /// null, and then applies the initial state. InitUIData runs before LoadUIFinish, so
    /// GuildLogicMain is notified only once the fields are set and the leader buttons and boards
    /// are chosen.
    /// </summary>
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        // The three handlers registered here have to match the three UnRegisterEvent calls in
        // OnDestroyUI, or the handlers stay subscribed after this UI is gone.
        EventMgr.Instance.RegisterEvent(EEventType.PhotoPick_ShowPrePickerCtrl, ShowPrePickerCtrl);
        EventMgr.Instance.RegisterEvent(EEventType.PhotoPick_GuildIconClipOK, OnGuildIconClipOK);
        EventMgr.Instance.RegisterEvent(EEventType.Guild_ReName, OnGuildRename);

        // Reset on every init so the board switch in UpdateLeaderBtns is not skipped by a value
        // left over from an earlier open.
        m_GuildUIShowType = GuildUIShowType.Max;

        GameObject guildListBoardObj = GameObject.Find(m_strUIRoot + "/MainUI/GroupInfoPanel/GuildInfo");
        if (guildListBoardObj != null)
        {
            cboGuildListCtrl = guildListBoardObj.GetComponent<GuildListCtrl>();
        }

        GameObject guildMemberBoardObj = GameObject.Find(m_strUIRoot + "/MainUI/GuildMemberPanel/GuildMembersInfo");
        if (guildMemberBoardObj != null)
        {
            cboGuildMemberListCtrl = guildMemberBoardObj.GetComponent<GuildMemberListCtrl>();
        }

        m_GuildDetailObj = GameObject.Find(m_strUIRoot + "/MainUI/GroupDetailInfo");
        m_GuildListObj = GameObject.Find(m_strUIRoot + "/MainUI/GroupInfoPanel");
        m_GuildMemListObj = GameObject.Find(m_strUIRoot + "/MainUI/GuildMemberPanel");

        m_GuildNoticeEditObj = GameObject.Find(m_strUIRoot + "/MainUI/GroupDetailInfo/Info/TeamNoticeGroup/Input");
        if (m_GuildNoticeEditObj != null)
        {
            UIInput noticeInput = m_GuildNoticeEditObj.GetComponent<UIInput>();
            // The notice input's character limit comes from GuildCfg.NoticeWordCount, and each
            // link of the config chain is checked; if any is missing, the input keeps its prefab
            // limit.
            if (noticeInput != null && GlobalScriptInstanceMgr.Instance._DataLoader != null && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg() != null
                && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().GuildCfg != null)
            {
                noticeInput.maxChars = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().GuildCfg.NoticeWordCount;
            }
        }

        m_GuildSelectionAreaObj = GameObject.Find(m_strUIRoot + "/MainUI/SelectionArea");
        m_GuildDonateGroupObj = GameObject.Find(m_strUIRoot + "/MainUI/DonateGroup");
        m_GuildCreateObj = GameObject.Find(m_strUIRoot + "/MainUI/CreateGroup");
        m_GuildNoticeShowObj = GameObject.Find(m_strUIRoot + "/MainUI/GroupDetailInfo/Info/TeamNoticeGroup/Notice");

        m_TranButtonObj = GameObject.Find(m_strUIRoot + "/MainUI/GroupDetailInfo/Info/TranButton");
        m_SignInBtnObj = GameObject.Find(m_strUIRoot + "/MainUI/GroupDetailInfo/Info/SignButton");
        m_MyGuildObj = GameObject.Find(m_strUIRoot + "/MainUI/GroupInfoPanel/SelectionArea/BtnPanel/Button6");
        // Same path as m_Hightlight_Sort1, so ShowMyGuildBtn's visibility toggle and the sort
        // highlight act on one object.
        m_MyApplyObj = GameObject.Find(m_strUIRoot + "/MainUI/GroupInfoPanel/SelectionArea/BtnPanel/Grid/Button01");
        m_CreateGuildObj = GameObject.Find(m_strUIRoot + "/MainUI/GroupInfoPanel/CreateButton");

        m_KickBtn = GameObject.Find(m_strUIRoot + "/MainUI/GuildMemberPanel/Detail/CtrlInfo/KickButton");
        GameObject labelObj;

        labelObj = GameObject.Find(m_strUIRoot + "/MainUI/DonateGroup/Donate1/Input/Label");
        if (labelObj != null)
        {
            m_DonateGoldLabel = labelObj.GetComponent<UILabel>();
        }

        labelObj = GameObject.Find(m_strUIRoot + "/MainUI/DonateGroup/Donate2/Input/Label");
        if (labelObj != null)
        {
            m_DonateDiamondLabel = labelObj.GetComponent<UILabel>();
        }

        // Same path as m_Hightlight_Apply; UpdateLeaderBtns shows it and moves it between the grid
        // and the Contains holder.
        m_ApplyListObj = GameObject.Find(m_strUIRoot + "/MainUI/SelectionArea/BtnPanel/Grid/Button5");

        labelObj = GameObject.Find(m_strUIRoot + "/MainUI/CreateGroup/InputName/Input/Label");
        if (labelObj != null)
        {
            m_CreateGuildNameLbl = labelObj.GetComponent<UILabel>();
        }

        labelObj = GameObject.Find(m_strUIRoot + "/MainUI/CreateGroup/Notice/Notice/Label");
        if (labelObj != null)
        {
            m_CreateGuildNoticeLbl = labelObj.GetComponent<UILabel>();
        }

        GameObject friendDetailObj = GameObject.Find(m_strUIRoot + "/MainUI/GuildMemberPanel/Detail");
        if (friendDetailObj != null)
        {
            cboFriendInfoDetails = friendDetailObj.GetComponent<FriendInfoDetail>();
        }

        m_SelectionAreaContain = GameObject.Find(m_strUIRoot + "/MainUI/SelectionArea/BtnPanel/Contains");

        GameObject gridObj = GameObject.Find(m_strUIRoot + "/MainUI/SelectionArea/BtnPanel/Grid");
        if (gridObj != null)
        {
            m_SelectionAreaGrid = gridObj.GetComponent<UIGrid>();
        }

        GameObject summaryObj = GameObject.Find(m_strUIRoot + "/MainUI/GroupInfoPanel/Info/Info");
        // Both boards start blank through SetInfo(null) until guild data is pushed in with
        // SetGuildLeftBoard or SetGuildMiddleBoard.
        m_GuildLeftBoard = new GuildInfoBoard(summaryObj);
        if (m_GuildLeftBoard != null)
        {
            m_GuildLeftBoard.SetInfo(null);
        }

        GameObject TextureObj = GameObject.Find(m_strUIRoot + "/MainUI/GroupDetailInfo/Info/TeamPhotoS/Photo/PhotoTex");
        if (TextureObj != null)
        {
            photoTexture = TextureObj.GetComponent<UITexture>();
        }

        labelObj = GameObject.Find(m_strUIRoot + "/MainUI/DonateGroup/LeftTimesGroup/Times");
        if (labelObj != null)
        {
            m_LeftDonateTimes = labelObj.GetComponent<UILabel>();
        }

        labelObj = GameObject.Find(m_strUIRoot + "/MainUI/GroupInfoPanel/SearchGroup/NameInput/Label");
        if (labelObj != null)
        {
            m_SearchNameLabel = labelObj.GetComponent<UILabel>();
        }

        m_Hightlight_Sort1 = GameObject.Find(m_strUIRoot + "/MainUI/GroupInfoPanel/SelectionArea/BtnPanel/Grid/Button01");
        m_Hightlight_Sort2 = GameObject.Find(m_strUIRoot + "/MainUI/GroupInfoPanel/SelectionArea/BtnPanel/Grid/Button02");
        m_Hightlight_Sort3 = GameObject.Find(m_strUIRoot + "/MainUI/GroupInfoPanel/SelectionArea/BtnPanel/Grid/Button03");
        m_Hightlight_Sort4 = GameObject.Find(m_strUIRoot + "/MainUI/GroupInfoPanel/SelectionArea/BtnPanel/Grid/Button04");
        m_Hightlight_Sort5 = GameObject.Find(m_strUIRoot + "/MainUI/GroupInfoPanel/SelectionArea/BtnPanel/Grid/Button05");
        m_Hightlight_Sort6 = GameObject.Find(m_strUIRoot + "/MainUI/GroupInfoPanel/SelectionArea/BtnPanel/Grid/Button06");

        m_Hightlight_My = GameObject.Find(m_strUIRoot + "/MainUI/SelectionArea/BtnPanel/Grid/Button1");
        m_Hightlight_Mem = GameObject.Find(m_strUIRoot + "/MainUI/SelectionArea/BtnPanel/Grid/Button2");
        m_Hightlight_Course = GameObject.Find(m_strUIRoot + "/MainUI/SelectionArea/BtnPanel/Grid/Button4");
        m_Hightlight_Apply = GameObject.Find(m_strUIRoot + "/MainUI/SelectionArea/BtnPanel/Grid/Button5");
        m_ExitGuildBtn = GameObject.Find(m_strUIRoot + "/MainUI/GroupDetailInfo/Info/QuitTeamButton");
        m_DissolveGuildBtn = GameObject.Find(m_strUIRoot + "/MainUI/GroupDetailInfo/Info/DissolveButton");
        m_InviteAllBtn = GameObject.Find(m_strUIRoot + "/MainUI/GroupDetailInfo/Info/InviteButton");
        m_PhotoEditBtn = GameObject.Find(m_strUIRoot + "/MainUI/GroupDetailInfo/Info/TeamPhotoS/Button");

        // The photo picker starts hidden; UploadGuildIconClick and the PhotoPick_ShowPrePickerCtrl
        // event are what show it.
        objPrePhotoPicker = GameObject.Find(m_strUIRoot + "/MainUI/GroupDetailInfo/Info/PrePhotoPickerCtrl");
        if (objPrePhotoPicker != null)
        {
            objPrePhotoPicker.SetActive(false);
        }

        GameObject summaryObj1 = GameObject.Find(m_strUIRoot + "/MainUI/GroupDetailInfo/Info");
        m_GuildMiddleBoard = new GuildInfoBoard(summaryObj1);
        if (m_GuildMiddleBoard != null)
        {
            m_GuildMiddleBoard.SetInfo(null);
        }

        InitUIData();
        GuildLogicMain.Instance.LoadUIFinish();
    }

    #region 公会头像相关
    /// <summary>
    /// Write-only: each assignment swaps the head-icon widget for the given icon value and draws it
    /// into photoTexture.
    /// </summary>
    public string guildIcon
    {
        set
        {
            headIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(headIconWidget, value, photoTexture);
        }
    }
    #endregion

    /// <summary>
    /// Tells GuildLogicMain first, then removes the handlers added in OnInitMainUI and releases the
    /// head-icon widget.
    /// </summary>
    public override void OnDestroyUI()
    {
        GuildLogicMain.Instance.DestroyUIFinish();

        EventMgr.Instance.UnRegisterEvent(EEventType.PhotoPick_ShowPrePickerCtrl, ShowPrePickerCtrl);
        EventMgr.Instance.UnRegisterEvent(EEventType.PhotoPick_GuildIconClipOK, OnGuildIconClipOK);
        EventMgr.Instance.UnRegisterEvent(EEventType.Guild_ReName, OnGuildRename);

        UserHeadIconWidget.ReleaseUserHeadIconWidget(headIconWidget);
    }

    public override void OnFocus(object obj)
    {
    }

    public override EBackgroundState showBackgroundState
    {
        get { return EBackgroundState.Show; }
    }

    public override Vector3 showBackgroundPos
    {
        // The shared background sits at z = 2000 behind this window.
        get { return new Vector3(0, 0, 2000); }
    }


    /// <summary>
    /// Called once from OnInitMainUI: sign-in button, donate counter, then the leader-dependent
    /// buttons and board.
    /// </summary>
    public void InitUIData()
    {
        RefreshSigninBtn();
        SetDonateTimes();
        UpdateLeaderBtns();
    }

    /// <summary>
    /// With no guild info or GuildId 0, the list board opens and the own-guild button hides;
    /// otherwise the detail board opens. The leader branch then chooses the buttons: with more than
    /// one member only Transfer shows, and with one member only Dissolve shows; Quit shows only for
    /// non-leaders. Invite, photo edit and the apply-list tab are leader-only.
    /// </summary>
    public void UpdateLeaderBtns()
    {
        if (GuildLogicMain.Instance.MyGuildInfo == null || 0 == GuildLogicMain.Instance.MyGuildInfo.GuildId)
        {
            ShowMyGuildBtn(false);
            ShowGuildListBoard();
        }
        else
        {
            ShowMyGuildBtn(true);            
            ShowGuildDetailBoard();
        }

        if (GuildLogicMain.Instance.IsGuildLeader())
        {
            EditNoticeInput(true);
            if (GuildLogicMain.Instance.MyGuildInfo != null && GuildLogicMain.Instance.MyGuildInfo.MemberCount > 1)
            {
                if (m_TranButtonObj != null)
                {
                    m_TranButtonObj.SetActive(true);
                }
                if (m_ExitGuildBtn != null)
                {
                    m_ExitGuildBtn.SetActive(false);
                }
                if (m_DissolveGuildBtn != null)
                {
                    m_DissolveGuildBtn.SetActive(false);
                }
            }
            else
            {
                if (m_TranButtonObj != null)
                {
                    m_TranButtonObj.SetActive(false);
                }
                if (m_ExitGuildBtn != null)
                {
                    m_ExitGuildBtn.SetActive(false);
                }
                if (m_DissolveGuildBtn != null)
                {
                    m_DissolveGuildBtn.SetActive(true);
                }
            }
            if (m_InviteAllBtn != null)
            {
                m_InviteAllBtn.SetActive(true);
            }
            if (m_PhotoEditBtn != null)
            {
                m_PhotoEditBtn.SetActive(true);
            }
            if (m_ApplyListObj != null)
            {
                m_ApplyListObj.SetActive(true);
                if (m_SelectionAreaGrid != null)
                {
                    // Moving the apply button into the grid lets the grid lay it out with the
                    // other tabs; for non-leaders it is parked under Contains so the grid leaves
                    // no gap for it.
                    m_ApplyListObj.transform.parent = m_SelectionAreaGrid.transform;
                }
            }
        }
        else
        {
            EditNoticeInput(false);
            if (m_TranButtonObj != null)
            {
                m_TranButtonObj.SetActive(false);
            }
            if (m_ExitGuildBtn != null)
            {
                m_ExitGuildBtn.SetActive(true);
            }
            if (m_DissolveGuildBtn != null)
            {
                m_DissolveGuildBtn.SetActive(false);
            }
            if (m_PhotoEditBtn != null)
            {
                m_PhotoEditBtn.SetActive(false);
            }
            if (m_InviteAllBtn != null)
            {
                m_InviteAllBtn.SetActive(false);
            }
            if (m_ApplyListObj != null)
            {
                m_ApplyListObj.SetActive(false);
                if (m_SelectionAreaContain != null)
                {
                    m_ApplyListObj.transform.parent = m_SelectionAreaContain.transform;
                }
            }
        }

        // Requests a grid relayout because UpdateLeaderBtns may have added the apply button to the
        // grid or taken it out.
        if (m_SelectionAreaGrid != null)
        {
            m_SelectionAreaGrid.repositionNow = true;
        }
    }

    #region 公会列表相关
    /// <summary>
    /// An empty or null list sets the default selection to 0, and a single guild becomes the
    /// default selection. With two or more guilds, defSelId keeps whatever it held before. Clicks
    /// on items go to GuildLogicMain.OnGuildItemClick.
    /// </summary>
    public void RefreshGuildList(List<GuildBaseInfo> listGuild)
    {
        bool isEmpty = (null == listGuild || 0 == listGuild.Count);

        if (isEmpty)
        {
            cboGuildListCtrl.defSelId = 0;
        }
        else if (1 == listGuild.Count)
        {
            cboGuildListCtrl.defSelId = listGuild[0].GuildId;
        }

        if (null != cboGuildListCtrl)
            cboGuildListCtrl.UpdateGuildList(listGuild, GuildLogicMain.Instance.OnGuildItemClick);
    }

    /// <summary>
    /// Same default-selection rule as RefreshGuildList, keyed by the member's CharId; clicks go to
    /// GuildLogicMain.OnGuildMemberItemClick.
    /// </summary>
    public void RefreshGuildMemList(List<GuildMemInfo> listGuildMem)
    {
        bool isEmpty = (null == listGuildMem || 0 == listGuildMem.Count);

        if (isEmpty)
        {
            cboGuildMemberListCtrl.defSelId = 0;
        }
        else if (1 == listGuildMem.Count)
        {
            cboGuildMemberListCtrl.defSelId = listGuildMem[0].PlayBaseInfo.CharId;
        }

        if (null != cboGuildMemberListCtrl)
            cboGuildMemberListCtrl.UpdateGuildMemberList(listGuildMem, GuildLogicMain.Instance.OnGuildMemberItemClick);
    }

    public void SetGuildLeftBoard(GuildBaseInfo info)
    {
        if (m_GuildLeftBoard != null)
        {
            m_GuildLeftBoard.SetInfo(info);
        }
    }

    /// <summary>
    /// Clearing the detail board while it is on screen, for example after the player leaves or the
    /// guild is gone, switches back to the guild list, since a detail view with no guild has
    /// nothing to show.
    /// </summary>
    public void SetGuildMiddleBoard(GuildBaseInfo info)
    {
        if (m_GuildMiddleBoard != null)
        {
            m_GuildMiddleBoard.SetInfo(info);
        }

        if (info == null && m_GuildDetailObj.activeInHierarchy)
        {
            ShowGuildListBoard();
        }
    }

    void SetGuildListBoardVisible(bool bShow)
    {
        if (m_GuildListObj != null)
        {
            m_GuildListObj.SetActive(bShow);
        }
    }

    /// <summary>
    /// should call after show
    /// </summary>
    /// <param name="bShow"></param>
    void SetGuildMemListBoardVisible(bool bShow)
    {
        if (m_GuildMemListObj != null)
        {
            m_GuildMemListObj.SetActive(bShow);
            if (bShow)
            {
                // Each time the member board opens, the remembered selected member is reset to 0
                // so no earlier pick carries over.
                GuildMemberInfoSummary.LastSelectCharId = 0;
            }
        }
    }

    void SetGuildDetailBoardVisible(bool bShow)
    {
        if (m_GuildDetailObj != null)
        {
            m_GuildDetailObj.SetActive(bShow);
        }
    }

    void SetGuildCreateBoardVisible(bool bShow)
    {
        if (m_GuildCreateObj != null)
        {
            m_GuildCreateObj.SetActive(bShow);
        }
    }

    void SetGuildSelectionAreaVisible(bool bShow)
    {
        if (m_GuildSelectionAreaObj != null)
        {
            m_GuildSelectionAreaObj.SetActive(bShow);
        }
    }

    void SetGuildDonateAreaVisible(bool bShow)
    {
        if (m_GuildDonateGroupObj != null)
        {
            m_GuildDonateGroupObj.SetActive(bShow);
        }
    }

    /// <summary>
    /// Unlike the other boards, the course view is opened and closed through GuildCourseMgr rather
    /// than by toggling a local object.
    /// </summary>
    void SetGuildCourseAreaVisible(bool bShow)
    {
        if (bShow)
            GuildCourseMgr.Instance.OpenUI();
        else
            GuildCourseMgr.Instance.CloseUI();
    }

    /// <summary>
    /// Opening the list also queries the first 20 guilds sorted by VipExp and highlights Sort2, the
    /// button HightLightSortObj maps to VipExp, so the highlight matches the request.
    /// </summary>
    public void ShowGuildListBoard()
    {
        if (GuildUIShowType.GuildList == m_GuildUIShowType)
        {
            return;
        }
        SetGuildDetailBoardVisible(false);
        SetGuildListBoardVisible(true);
        SetGuildMemListBoardVisible(false);
        SetGuildCreateBoardVisible(false);
        SetGuildSelectionAreaVisible(false);
        SetGuildDonateAreaVisible(false);
        SetGuildCourseAreaVisible(false);

        GuildLogicMain.Instance.Send_CSQueryGuildListMsg(0, 20, GuildSortType.VipExp);

        HightLightObj(m_Hightlight_Sort2);
        m_GuildUIShowType = GuildUIShowType.GuildList;
    }

    /// <summary>
    /// Has no same-board guard: each call clears the member list and resets the selection, even
    /// when the member board is already open.
    /// </summary>
    public void ShowGuildMemListBoard()
    {
        SetGuildDetailBoardVisible(false);
        SetGuildListBoardVisible(false);
        SetGuildMemListBoardVisible(true);
        SetGuildCreateBoardVisible(false);
        SetGuildSelectionAreaVisible(true);
        SetGuildDonateAreaVisible(false);
        SetGuildCourseAreaVisible(false);

        HightLightObj(m_Hightlight_Mem);
        cboGuildMemberListCtrl.ClearGuildMemberList();
        m_GuildUIShowType = GuildUIShowType.GuildMemList;
    }

    /// <summary>
    /// Pushes MyGuildInfo into the detail board on each real switch; a null MyGuildInfo there sends
    /// SetGuildMiddleBoard back to the list board only if the detail object is already active.
    /// </summary>
    public void ShowGuildDetailBoard()
    {
        if (GuildUIShowType.GuildDetail == m_GuildUIShowType)
        {
            return;
        }
        SetGuildDetailBoardVisible(true);
        SetGuildListBoardVisible(false);
        SetGuildMemListBoardVisible(false);
        SetGuildCreateBoardVisible(false);
        SetGuildSelectionAreaVisible(true);
        SetGuildDonateAreaVisible(false);
        SetGuildCourseAreaVisible(false);

        HightLightObj(m_Hightlight_My);
        SetGuildMiddleBoard(GuildLogicMain.Instance.MyGuildInfo);
        m_GuildUIShowType = GuildUIShowType.GuildDetail;
    }

    public void ShowGuildCreateBpard()
    {
        if (GuildUIShowType.GuildCreate == m_GuildUIShowType)
        {
            return;
        }
        SetGuildDetailBoardVisible(false);
        SetGuildListBoardVisible(false);
        SetGuildMemListBoardVisible(false);
        SetGuildCreateBoardVisible(true);
        SetGuildSelectionAreaVisible(false);
        SetGuildDonateAreaVisible(false);
        SetGuildCourseAreaVisible(false);
        m_GuildUIShowType = GuildUIShowType.GuildCreate;
    }

    public void ShowGuildDonateBoard()
    {
        if (GuildUIShowType.GuildDonate == m_GuildUIShowType)
        {
            return;
        }
        SetGuildDetailBoardVisible(false);
        SetGuildListBoardVisible(false);
        SetGuildMemListBoardVisible(false);
        SetGuildCreateBoardVisible(false);
        SetGuildSelectionAreaVisible(false);
        SetGuildDonateAreaVisible(true);
        SetGuildCourseAreaVisible(false);
        m_GuildUIShowType = GuildUIShowType.GuildDonate;
    }

    /// <summary>
    /// Leaves the selection area as it was, so the tab row stays visible when the course board is
    /// reached from the detail or member views.
    /// </summary>
    public void ShowGuildCourseBoard()
    {
        if (GuildUIShowType.GuildCourse == m_GuildUIShowType)
        {
            return;
        }
        SetGuildDetailBoardVisible(false);
        SetGuildListBoardVisible(false);
        SetGuildMemListBoardVisible(false);
        SetGuildCreateBoardVisible(false);
        SetGuildDonateAreaVisible(false);
        SetGuildCourseAreaVisible(true);

        HightLightObj(m_Hightlight_Course);
        m_GuildUIShowType = GuildUIShowType.GuildCourse;
    }

    public void ClearGuildList()
    {
        if (null != cboGuildListCtrl)
            cboGuildListCtrl.ClearGuildList();
    }

    public void ClearGuildMemList()
    {
        if(null != cboGuildMemberListCtrl)
            cboGuildMemberListCtrl.ClearGuildMemberList();
    }

    public void InitGuildListSummary()
    {
        if (null != cboGuildListCtrl)
            cboGuildListCtrl.InitSummary();
    }

    public void InitGuildMemListSummary()
    {
        if (null != cboGuildMemberListCtrl)
            cboGuildMemberListCtrl.InitSummary();
    }

    /// <summary>
    /// bShow toggles only the edit input; the notice display label is refreshed from
    /// MyGuildInfo.NoticeBoard in both cases, and is left as is when there is no notice.
    /// </summary>
    public void EditNoticeInput(bool bShow)
    {
        if (null != m_GuildNoticeEditObj)
        {
            m_GuildNoticeEditObj.SetActive(bShow);
        }
        if (null != m_GuildNoticeShowObj)
        {
            UILabel label = NGUITools.FindChildComponent<UILabel>(m_GuildNoticeShowObj, "Label");
            if (label != null && GuildLogicMain.Instance.MyGuildInfo != null && GuildLogicMain.Instance.MyGuildInfo.NoticeBoard != null)
                label.text = GuildLogicMain.Instance.MyGuildInfo.NoticeBoard;
        }
    }

    /// <summary>
    /// Sends the text of the "Label" child under the notice display object as the new notice;
    /// nothing is sent when either notice object or that label is missing.
    /// </summary>
    public void OnNoticeEditOkClick()
    {
        if (m_GuildNoticeEditObj == null || m_GuildNoticeShowObj == null)
        {
            return;
        }
        UILabel label = NGUITools.FindChildComponent<UILabel>(m_GuildNoticeShowObj, "Label");
        if (label != null)
        {
            GuildLogicMain.Instance.Send_CSModifyGuildNoticeMsg(label.text);
        }
    }

    public void OnNoticeEditCancelClick()
    {
        if (m_GuildNoticeEditObj == null)
        {
            return;
        }
    }

    public void ResetGuildListInfo(GuildBaseInfo info)
    {
        if (cboGuildListCtrl != null)
        {
            cboGuildListCtrl.ResetInfo(info);
        }
    }

    public void ResetGuildMemListInfo(GuildMemInfo info)
    {
        if (cboGuildListCtrl != null)
        {
            cboGuildMemberListCtrl.ResetInfo(info);
        }
    }

    /// <summary>
    /// Stores the card, shows the detail panel only for a non-null card, and shows the kick button
    /// only when the card belongs to someone other than the controlled player and the viewer is
    /// guild leader.
    /// </summary>
    public void ShowBusinessCard(BusinessCardInfo info)
    {
        m_BusinessInfo = info;

        if (null != cboFriendInfoDetails)
        {
            cboFriendInfoDetails.Visible = !(null == info);
            cboFriendInfoDetails.ShowFriendDetail(info);
        }

        if (info != null && info.CharId != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId 
            && GuildLogicMain.Instance.IsGuildLeader())
        {
            if (m_KickBtn != null)
            {
                m_KickBtn.SetActive(true);
            }
        }
        else if (m_KickBtn != null)
        {
            m_KickBtn.SetActive(false);
        }
    }
    #endregion

    /// <summary>
    /// The own-guild button and the apply and create buttons are mutually exclusive: a player in a
    /// guild sees only the first, and a player without one sees the other two.
    /// </summary>
    public void ShowMyGuildBtn(bool bShow)
    {
        if (m_MyGuildObj != null)
        {
            m_MyGuildObj.SetActive(bShow);
        }

        if (m_MyApplyObj != null)
        {
            m_MyApplyObj.SetActive(!bShow);
        }

        if (m_CreateGuildObj != null)
        {
            m_CreateGuildObj.SetActive(!bShow);
        }
    }

    /// <summary>
    /// Sends the create request only when the name label holds text; the notice may be empty. An
    /// empty name shows the GUILDNAME_EMPTY tip for 2.
    /// </summary>
    public void OnSureCreateGuildClick()
    {
        if (m_CreateGuildNameLbl != null && m_CreateGuildNoticeLbl != null && !string.IsNullOrEmpty(m_CreateGuildNameLbl.text))
        {
            GuildLogicMain.Instance.Send_CSGuildCreateMsg(m_CreateGuildNameLbl.text, m_CreateGuildNoticeLbl.text);
        }
        else if (string.IsNullOrEmpty(m_CreateGuildNameLbl.text))
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.Guild_GUILDNAME_EMPTY, 2);
        }
    }

    public void HightLightApplyMemList()
    {
        HightLightObj(m_Hightlight_Apply);
    }

    /// <summary>
    /// Resets the previous button to "VioletBack" and gives the new one "PinkBack". Turning each
    /// button off and on again makes UIImageButton apply the changed sprite at once. With a null
    /// Obj, the previous button is reset but stays recorded in m_HightLightObj.
    /// </summary>
    public void HightLightObj(GameObject Obj)
    {
        if (m_HightLightObj != null)
        {
            UIImageButton button = m_HightLightObj.GetComponent<UIImageButton>();
            if (button != null)
            {
                button.normalSprite = "VioletBack";
                button.enabled = false;
                button.enabled = true;
            }
        }
        if (Obj != null)
        {
            UIImageButton button = Obj.GetComponent<UIImageButton>();
            if (button != null)
            {
                button.normalSprite = "PinkBack";
                button.enabled = false;
                button.enabled = true;
            }
            m_HightLightObj = Obj;
        }
    }
    /// <summary>
    /// Maps each sort type to one of the six sort buttons: Normal to 1, VipExp to 2, Honor to 3,
    /// MemberPopularity to 4, MemberCount to 5 and MemberLevel to 6. Any other type only clears the
    /// current highlight.
    /// </summary>
    public void HightLightSortObj(GuildSortType type)
    {
        if (type == GuildSortType.Normal)
        {
            HightLightObj(m_Hightlight_Sort1);
        }
        else if (type == GuildSortType.VipExp)
        {
            HightLightObj(m_Hightlight_Sort2);
        }
        else if (type == GuildSortType.Honor)
        {
            HightLightObj(m_Hightlight_Sort3);
        }
        else if (type == GuildSortType.MemberPopularity)
        {
            HightLightObj(m_Hightlight_Sort4);
        }
        else if (type == GuildSortType.MemberCount)
        {
            HightLightObj(m_Hightlight_Sort5);
        }
        else if (type == GuildSortType.MemberLevel)
        {
            HightLightObj(m_Hightlight_Sort6);
        }
        else
        {
            HightLightObj(null);
        }
    }

    /// <summary>
    /// 更换工会头像
    /// </summary>
    public void UploadGuildIconClick()
    {
        // Acts only when the picker is hidden. It is activated before GetComponentsInChildren
        // because that call skips inactive children by default, so each PrePhotoPickerEvent under
        // it is found and given the upload callback.
        if (null != objPrePhotoPicker && false == objPrePhotoPicker.activeSelf)
        {
            objPrePhotoPicker.SetActive(true);
            PrePhotoPickerEvent[] arrPREs = objPrePhotoPicker.GetComponentsInChildren<PrePhotoPickerEvent>();
            if (null != arrPREs)
            {
                foreach (var item in arrPREs)
                {
                    item.callBack = GuildLogicMain.OnUploadGuildIconCallBack;
                }
            }
        }
    }

    /// <summary>
    /// 切换头像图片上传方式输入框的显示
    /// </summary>
    /// <param name="param"></param>
    private void ShowPrePickerCtrl(object param)
    {
        // The event payload must be a boxed bool; it directly sets the picker's visibility.
        bool showPrePickerCtrl = (bool)param;
        if (null != objPrePhotoPicker)
        {
            objPrePhotoPicker.SetActive(showPrePickerCtrl);
        }
    }

    /// <summary>
    /// 修改工会头像完毕之后的事件响应
    /// </summary>
    /// <param name="param"></param>
    public void OnGuildIconClipOK(object param)
    {
        // Ignores any payload whose exact type is not HeadIconClipResult.
        if (param.GetType() != typeof(HeadIconClipResult))
        {
            return;
        }

        HeadIconClipResult headIconClipResult = (HeadIconClipResult)param;
        if (null != photoTexture)
        {
            photoTexture.mainTexture = headIconClipResult.texTempHeadIcon;
            // Deactivating and reactivating the texture object makes the new clipped icon appear
            // at once, before the upload is started by the event below.
            photoTexture.gameObject.SetActive(false);
            photoTexture.gameObject.SetActive(true);
        }

        //通知去上传图片
        EventMgr.Instance.FireEvent(EEventType.PhotoPick_DoUploadGuildIcon, true);
        PhotoPickerMgr.Instance.HideUI();
    }

    /// <summary>
    /// Raises the diamond amount by one DiamondDonateRate step only while the result stays within
    /// MaxDonateDiamond. For example, with step 10 and max 100, a value of 90 becomes 100, and at
    /// 100 the click does nothing.
    /// </summary>
    public void OnDonateAddDiamondClick()
    {
        if (m_DonateDiamondLabel == null || GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg() == null || GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().GuildCfg == null)
        {
            return;
        }

        GuildCfg guildCfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().GuildCfg;
        if (guildCfg == null)
        {
            return;
        }

        int donateDiamond = GetCurrentDiamondDonate();
        if (donateDiamond <= guildCfg.MaxDonateDiamond - guildCfg.DiamondDonateRate)
        {
            donateDiamond += guildCfg.DiamondDonateRate;
            m_DonateDiamondLabel.text = donateDiamond.ToString();
        }
    }

    /// <summary>
    /// Same step logic for gold. With GoldDonateRate 100 and MaxDonateGold 1000, a value of 900
    /// goes to 1000, and 950 reads back as 900 and also goes to 1000.
    /// </summary>
    public void OnDonateAddGoldClick()
    {
        if (m_DonateGoldLabel == null || GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg() == null || GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().GuildCfg == null)
        {
            return;
        }

        GuildCfg guildCfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().GuildCfg;
        if (guildCfg == null)
        {
            return;
        }

        int donateGold = GetCurrentGoldDonate();
        if (donateGold <= guildCfg.MaxDonateGold - guildCfg.GoldDonateRate)
        {
            donateGold += guildCfg.GoldDonateRate;
            m_DonateGoldLabel.text = donateGold.ToString();
        }
    }

    /// <summary>
    /// Sends the rounded and capped gold and diamond amounts, not the raw label text, then returns
    /// to the own-guild detail board.
    /// </summary>
    public void OnSureDonateClick()
    {
        if (GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg() == null || GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().GuildCfg == null)
        {
            return;
        }

        GuildCfg guildCfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().GuildCfg;
        if (guildCfg == null)
        {
            return;
        }

        GuildLogicMain.Instance.Send_CSGuildDonateMsg(GetCurrentGoldDonate(), GetCurrentDiamondDonate());
        ShowGuildDetailBoard();
    }

    /// <summary>
    /// Parses the gold label, where unparsable text counts as 0, rounds it down to a multiple of
    /// GoldDonateRate and caps it at MaxDonateGold. For example, with rate 100 and max 1000, "250"
    /// gives 200 and "1234" gives 1000. A missing label, missing config or a rate of 0 or less
    /// returns 0, which also avoids dividing by zero.
    /// </summary>
    int GetCurrentGoldDonate()
    {
        if (m_DonateGoldLabel == null || GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg() == null || GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().GuildCfg == null)
        {
            return 0;
        }

        int gold = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().GuildCfg.GoldDonateRate;
        if (gold <= 0)
        {
            return 0;
        }
        int donateGold = 0;
        int.TryParse(m_DonateGoldLabel.text, out donateGold);

        int times = donateGold / gold;
        int result = times * gold;
        if (result >= GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().GuildCfg.MaxDonateGold)
        {
            result = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().GuildCfg.MaxDonateGold;
        }
        return result;
    }

    /// <summary>
    /// Diamond counterpart of GetCurrentGoldDonate, using DiamondDonateRate and MaxDonateDiamond.
    /// For example, with rate 10 and max 100, "37" gives 30.
    /// </summary>
    int GetCurrentDiamondDonate()
    {
        if (m_DonateDiamondLabel == null || GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg() == null || GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().GuildCfg == null)
        {
            return 0;
        }
        int diamond = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().GuildCfg.DiamondDonateRate;
        if (diamond <= 0)
        {
            return 0;
        }

        int donateDiamond = 0;
        int.TryParse(m_DonateDiamondLabel.text, out donateDiamond);

        int times = donateDiamond / diamond;
        int result = times * diamond;
        if (result >= GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().GuildCfg.MaxDonateDiamond)
        {
            result = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().GuildCfg.MaxDonateDiamond;
        }
        return result;
    }

    /// <summary>
    /// Shows the player's day counter for GuildCfg.LoopDonate over DonateTimesEveryDay, for example
    /// "2/5"; the label is left unchanged when the label, the guild property or the config is
    /// missing.
    /// </summary>
    public void SetDonateTimes()
    {
        if (m_LeftDonateTimes == null || GuildLogicMain.Instance.MyGuildProperty == null || GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg() == null || GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().GuildCfg == null)
        {
            return;
        }

        int leftTimes = ControlPlayer.GetDayLoop8Counter(GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().GuildCfg.LoopDonate);

        m_LeftDonateTimes.text = leftTimes.ToString() + "/" + GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().GuildCfg.DonateTimesEveryDay.ToString();
    }

    /// <summary>
    /// Hides the sign-in button once the day counter for GuildCfg.LoopGuildSignIn is above 0, and
    /// shows it while the counter is 0 or less.
    /// </summary>
    public void RefreshSigninBtn()
    {
        if (m_SignInBtnObj == null)
        {
            return;
        }

        if (ControlPlayer.GetDayLoop8Counter(GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().GuildCfg.LoopGuildSignIn) > 0)
        {
            m_SignInBtnObj.SetActive(false);
        }
        else
        {
            m_SignInBtnObj.SetActive(true);
        }
    }

    /// <summary>
    /// Sends whatever the search label holds, empty text included, as the guild name search.
    /// </summary>
    public void OnSearchByName()
    {
        if (m_SearchNameLabel == null)
        {
            return;
        }

        GuildLogicMain.Instance.Send_CSSearchGuildListMsg(m_SearchNameLabel.text);
    }

    /// <summary>
    /// On a rename event the detail board is refilled from MyGuildInfo so the new name shows; a
    /// null MyGuildInfo while the detail board is visible switches back to the guild list.
    /// </summary>
    void OnGuildRename(object param)
    {
        SetGuildMiddleBoard(GuildLogicMain.Instance.MyGuildInfo);
    }
}
