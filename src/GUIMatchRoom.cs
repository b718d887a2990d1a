/*
 * Runs the match room screen. OnInitMainUI finds the NGUI widgets under m_strUIRoot, builds four
 * RoomPlayer3DInfo slots and subscribes EventMgr handlers. It then fires those same events once,
 * so each panel is filled from MatchRoom.Instance. Later room changes arrive as events; their
 * handlers read MatchRoom, the data loader and player objects, and write text, sprites and
 * visibility into the cached widgets. Update ticks every player slot and a one-second countdown.
 * OnDestroyUI unsubscribes the handlers and resets the shared chat, music and player visibility
 * state.
 */
using System;
using UnityEngine;
using GUIDefines;

//房间UI(UIID: 33)
public class GUIMatchRoom : GUIBase
{
    //体力点
    private UILabel m_lblPhysicalPoint = null;

    //还原剩余时间
    private UILabel m_lblPhysicalupTime = null;

    //房间状态Lock
    private UISlicedSprite m_RoomLockSprite = null;

    //房间ID
    private UILabel m_RoomIDLabel = null;

    //歌曲模式
    private UISprite m_ModeSprite = null;

    //歌曲模式
    private UILabel m_ModeLabel = null;

    //歌曲名称
    private UILabel m_MusicNameLabel = null;

    //歌曲封面
    private UITexture m_MusicCDTex = null;

    //房间密码错误
    private UILabel m_LockTipLabel = null;

    //歌曲难度级别
    private UISprite m_LevSprite = null;

    //歌曲难度级别
    private UILabel m_LevLabel = null;

    //倒计时
    private GameObject m_objCountDownGroup = null;

    //倒计时
    private UISprite m_CountDownSprite = null;

    //倒计时辅助时间
    private float m_fStartCountDownTime = 0f;

    //倒计时
    private int m_CountDownCount = -1;

    //房间频道Label
    private UILabel m_RoomChannelLabel = null;

    //房间频道
    private UISprite m_RoomChannelSprite = null;

    /// <summary>
    /// Difficulty text for the current song; written only through the DiffLabel setter, which
    /// ignores a missing label.
    /// </summary>
    private UILabel m_DiffLabel = null;

    //特效遮挡
    private UISlicedSprite m_sprHideType = null;

    //开始游戏按钮
    private GameObject m_objBackStart = null;

    //开始游戏按钮
    private GameObject m_objStart = null;

    //邀请好友进入游戏
    private GameObject m_objInvite = null;

    //设置界面
    private GameObject m_objSetting = null;

    //选择歌曲按钮
    private BoxCollider m_objSelectCollider = null;

    //选择歌曲模式按钮
    private BoxCollider m_objModeCollider = null;

    //随机歌曲按钮
    private GameObject m_objRandMusic = null;

    //取消/随机按钮组
    private GameObject m_objActionGroup = null;
    /// <summary>
    /// Local position of the action group read once at init; ExpandAni tweens between this point
    /// and a point 280 units to its right, so it must be captured before any tween runs.
    /// </summary>
    private Vector3 m_vActionGroupDefaultPos = Vector3.zero;
    /// <summary>
    /// True while the action group is expanded (or tweening toward expanded). ExpandAni flips it as
    /// soon as a tween starts, and OnFinished reads the new value to show or hide the panel and
    /// mark.
    /// </summary>
    private bool m_bExpandAni = false;

    //取消随机选择面板
    private GameObject m_objActPanel = null;

    //取消随机选择面板Mark
    private GameObject m_objActMark = null;

    //成员3D信息
    private RoomPlayer3DInfo[] m_RoomPlayer = new RoomPlayer3DInfo[4];

    //房间密码
    private GameObject m_objPwdGroup = null;
    /// <summary>
    /// Label inside m_objPwdGroup that shows the room password text.
    /// </summary>
    private UILabel m_PwdLabel = null;

    //舞台
    private UILabel m_StageNameLabel = null;
    /// <summary>
    /// Template object for the stage icon; it is never drawn into directly. UpdateLockInfo clones
    /// it into m_objCloneStageTex and loads the icon into the clone.
    /// </summary>
    private GameObject m_objStageTex = null;
    /// <summary>
    /// Icon-loading handle for the stage texture. It is passed back into ChangeUserHeadIconWidget
    /// on each refresh and released in ReleaseStageTex.
    /// </summary>
    private UserHeadIconWidget m_StageWidget = null;
    /// <summary>
    /// Sprite showing the stage's VIP level, named "VIP" plus the level number.
    /// </summary>
    private UISprite m_StageVIPSprite = null;

    //天使数量
    private UILabel m_ObserverCount = null;

    //信息
    private GameObject m_objSongInfo = null;

    //选项菜单
    private GameObject m_objActArea = null;

    //开始按钮
    private UISprite m_spStartBtn = null;

    //新郎新娘邀请按钮
    private GameObject m_objWeddinger = null;

    //结婚感谢观礼宾客
    private GameObject m_objThanksBtn = null;

    //新郎新娘送祝福
    private GameObject m_objBlessingBtn = null;

    //3d主体 
    private GameObject m_obj3DMain = null;

    //祝福次数
    private UILabel m_lblWeddingCount = null;

    //祝福次数标题icon
    private GameObject m_objWeddingCountTitle = null;

    //婚礼特效槽
    private GameObject m_objWeddingEffect = null;

    //婚礼特效字体title
    private UISprite m_spEffectTitle = null;

    //婚礼特效鲜花隐藏显示
    private GameObject m_objEffectFlower = null;

    //模拟爱恋舞房间号码
    private GameObject m_objLoversModeGameTest = null;

    //模拟爱恋舞房间号码
    private UILabel m_objLoversModeGameIdLabel = null;

    //婚礼房间 邀请见证者 按钮背景
    private GameObject m_objWeddingBtnBack = null;

    /// <summary>
    /// Download progress text shown when the local player is an observer; set through
    /// SelfDownloadInObserver.
    /// </summary>
    private UILabel m_objSelfDownloadLabel = null;

    /// <summary>
    /// Pass-mode widgets. In OnInitMainUI, mission info is shown in pass-mode rooms, the refresh
    /// button and countdown only to the leader there, and the reminder only to non-leaders who have
    /// already danced.
    /// </summary>
    private GameObject m_objMissionInfo = null;
    private UILabel m_MissionDetailLabel = null;
    private UILabel m_MissionDiff = null;
    private GameObject m_RoomLeaderOptint = null;
    /// <summary>
    /// Scaled to zero at init and tweened open or closed by ShowChapterDetail.
    /// </summary>
    private GameObject m_objMissionDetail = null;
    private GameObject m_objPassmodeRefreshBtn = null;
    /// <summary>
    /// Hidden again by UpdateCountDown as soon as a room countdown starts.
    /// </summary>
    private GameObject m_objPassmodeCountDown = null;

    public GUIMatchRoom()
    {
    }

    /// <summary>
    /// Clone of m_objStageTex currently holding the stage icon. It is destroyed and rebuilt on
    /// every lock-info update, so only one clone exists at a time.
    /// </summary>
    private GameObject m_objCloneStageTex = null;

    /// <summary>
    /// Stamina/props area helper; it is initialised at the start of OnInitMainUI and destroyed
    /// first in OnDestroyUI.
    /// </summary>
    private GUIAthleticsItem m_UIAthletics = new GUIAthleticsItem();

    /// <summary>
    /// Name of a music cover asset to delete on destroy. Deletion only happens when the string is
    /// non-empty.
    /// </summary>
    private string strLastAssetName = string.Empty;

    /// <summary>
    /// Builds the room UI. Handlers are registered before any FireEvent call, because the later
    /// FireEvent calls rely on this instance's handlers to fill the widgets.
    /// </summary>
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        // Each registration here is paired with an UnRegisterEvent in OnDestroyUI; add or remove
        // both together, or a destroyed screen keeps receiving events.
        EventMgr.Instance.RegisterEvent(EEventType.MatchRoom_UpdateRoomID, UpdateRoomID);
        EventMgr.Instance.RegisterEvent(EEventType.MatchRoom_UpdateMode, UpdateMode);
        EventMgr.Instance.RegisterEvent(EEventType.MatchRoom_UpdateMusicInfo, UpdateMusicInfo);
        EventMgr.Instance.RegisterEvent(EEventType.MatchRoom_UpdateLockInfo, UpdateLockInfo);
        EventMgr.Instance.RegisterEvent(EEventType.MatchRoom_UpdateCountDown, UpdateCountDown);
        EventMgr.Instance.RegisterEvent(EEventType.MatchRoom_Expand, ExpandDetail);
        EventMgr.Instance.RegisterEvent(EEventType.MatchRoom_UpdateLeaderRight, UpdateLeaderRight);
        EventMgr.Instance.RegisterEvent(EEventType.MatchRoom_UpdateFriendBtn, UpdateFriendBtn);
        EventMgr.Instance.RegisterEvent(EEventType.MatchRoom_ResetExpand, ResetExpand);
        EventMgr.Instance.RegisterEvent(EEventType.MatchRoom_ExpandOne, ExpandOne);
        EventMgr.Instance.RegisterEvent(EEventType.MatchRoom_ShowTeamIcon, ShowTeamIcon);
        EventMgr.Instance.RegisterEvent(EEventType.MatchRoom_UpdatePlayerStatus, UpdatePlayerStatus);
        EventMgr.Instance.RegisterEvent(EEventType.MatchRoom_SetPlayer, SetPlayerInfo);
        EventMgr.Instance.RegisterEvent(EEventType.MatchRoom_UpdateDownloadInfo, UpdateDownloadInfo);
        EventMgr.Instance.RegisterEvent(EEventType.MatchRoom_ClearPlayerInfo, ClearPlayerInfo);
        EventMgr.Instance.RegisterEvent(EEventType.Recv_Chat_Msg, RecvRoomChatMsg);
        EventMgr.Instance.RegisterEvent(EEventType.BecomeFrien, OnBecomeFriend);
        EventMgr.Instance.RegisterEvent(EEventType.MatchRoom_ExpandAni, ExpandAni);
        EventMgr.Instance.RegisterEvent(EEventType.MatchRoom_VisiableLoading, VisiableLoading);
        EventMgr.Instance.RegisterEvent(EEventType.MatchRoom_UpdateObserverCount, UpdateObserverCount);
        EventMgr.Instance.RegisterEvent(EEventType.MatchRoom_ShowChapterDetail, ShowChapterDetail);
        EventMgr.Instance.RegisterEvent(EEventType.PassMode_ShowMatchRoomLeaderProcessing, OnShowMatchRoomLeaderProcessing);

        //初始化音乐播放器
        MusicPlayerMgr.Instance.Destory();

        //体力
        m_UIAthletics.Init(m_strUIRoot + "/Main/PropsArea");

        //初始化Object
        m_objCountDownGroup = GameObject.Find(m_strUIRoot + "/Main/CountDown");
        // Root-level buttons and groups are cached once; every later use null-checks them, so a
        // missing path hides that feature and does not throw.
        m_objRandMusic = GameObject.Find(m_strUIRoot + "/Main/Top/Button");
        m_objBackStart = GameObject.Find(m_strUIRoot + "/Main/Button/BottonBack");
        m_objStart = GameObject.Find(m_strUIRoot + "/Main/Button/StartButton");
        m_objInvite = GameObject.Find(m_strUIRoot + "/Main/Button/InviteButton");
        m_objSetting = GameObject.Find(m_strUIRoot + "/Main/Top/SetButton");
        m_objActionGroup = GameObject.Find(m_strUIRoot + "/Main/ActArea");
        m_objActPanel = GameObject.Find(m_strUIRoot + "/Main/ActArea/Panel");
        m_objActMark = GameObject.Find(m_strUIRoot + "/Main/ActArea/Mark");
        m_objPwdGroup = GameObject.Find(m_strUIRoot + "/Main/Top/Pwd");
        m_objSongInfo = GameObject.Find(m_strUIRoot + "/Main/Top");
        m_objActArea = GameObject.Find(m_strUIRoot + "/Main/ActArea");
        m_objWeddinger = GameObject.Find(m_strUIRoot + "/Main/Button/InviteWitnessButton");
        m_objThanksBtn = GameObject.Find(m_strUIRoot + "/Main/Button/WeddingThankButton");
        m_objBlessingBtn = GameObject.Find(m_strUIRoot + "/Main/Button/WeddingWishButton");
        m_obj3DMain = GameObject.Find(m_strUIRoot3D + "/Main");
        m_objMissionInfo = GameObject.Find(m_strUIRoot + "/Main/Top/PassmodeInfoGroup");
        m_objMissionDetail = GameObject.Find(m_strUIRoot + "/Main/Top/PassmodeInfoGroup/DetailInfo");
        m_RoomLeaderOptint = GameObject.Find(m_strUIRoot + "/Main/MissionRemind");
        m_objPassmodeRefreshBtn = GameObject.Find(m_strUIRoot + "/Main/Top/PassmodeInfoGroup/MusicRandombtn");
        m_objPassmodeCountDown = GameObject.Find(m_strUIRoot + "/Main/PassModeCountDown");

        // The local obj is reused for each lookup, and a component is read only when its
        // GameObject exists.
        GameObject obj = GameObject.Find(m_strUIRoot + "/Main/Top/PassmodeInfoGroup/DetailInfo/DifficultLabel");
        if (null != obj)
        {
            m_MissionDiff = obj.GetComponent<UILabel>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Top/PassmodeInfoGroup/DetailInfo/LimitLabel");
        if (null != obj)
        {
            m_MissionDetailLabel = obj.GetComponent<UILabel>();
        }

        if (null != m_objActionGroup)
        {
            // Must run before any ExpandAni call, since both tween targets are derived from this
            // position.
            m_vActionGroupDefaultPos = m_objActionGroup.transform.localPosition;
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Top/Pwd/Label");
        if (null != obj)
        {
            m_PwdLabel = obj.GetComponent<UILabel>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Top/Scenes/Label");
        if (null != obj)
        {
            m_StageNameLabel = obj.GetComponent<UILabel>();
        }

        m_objStageTex = GameObject.Find(m_strUIRoot + "/Main/Top/RoomSetButton/ItemImage");
        m_StageVIPSprite = GUIBase.GetComponent<UISprite>(m_strUIRoot + "/Main/Top/RoomSetButton/VIPMark");

        obj = GameObject.Find(m_strUIRoot + "/Main/Top/Observer/Label");
        if (null != obj)
        {
            m_ObserverCount = obj.GetComponent<UILabel>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Top/SongInfo/InfoButton/LevLabel");
        if (null != obj)
        {
            m_LevLabel = obj.GetComponent<UILabel>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Top/SongInfo/Lev");
        if (null != obj)
        {
            m_LevSprite = obj.GetComponent<UISprite>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/CountDown/CountNumber");
        if (null != obj)
        {
            m_CountDownSprite = obj.GetComponent<UISprite>();
        }

        if (null != m_objCountDownGroup)
        {
            // The countdown group starts hidden; UpdateCountDown shows it when a positive count
            // arrives.
            m_objCountDownGroup.SetActive(false);
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Top/Lock");
        if (null != obj)
        {
            m_RoomLockSprite = obj.GetComponent<UISlicedSprite>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Top/Propety");
        if (null != obj)
        {
            // The same Propety object carries both a label (channel text) and a sprite (channel
            // icon).
            m_RoomChannelLabel = obj.GetComponent<UILabel>();
            m_RoomChannelSprite = obj.GetComponent<UISprite>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Top/RoomID/ID");
        if (null != obj)
        {
            m_RoomIDLabel = obj.GetComponent<UILabel>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Top/SongInfo/Mode/ModeIcon");
        if (null != obj)
        {
            m_ModeSprite = obj.GetComponent<UISprite>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Top/SongInfo/Mode/Button/Mode");
        if (null != obj)
        {
            m_ModeLabel = obj.GetComponent<UILabel>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Top/SongInfo/Cover");
        if (null != obj)
        {
            m_MusicCDTex = obj.GetComponent<UITexture>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Top/SongInfo/Difficulty");
        if (null != obj)
        {
            m_DiffLabel = obj.GetComponent<UILabel>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Top/SongInfo/InfoButton/Song");
        if (null != obj)
        {
            m_MusicNameLabel = obj.GetComponent<UILabel>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Top/LockLabel");
        if (null != obj)
        {
            m_LockTipLabel = obj.GetComponent<UILabel>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Top/SongInfo/InfoButton");
        if (null != obj)
        {
            m_objSelectCollider = obj.GetComponent<BoxCollider>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Top/SongInfo/Mode/Button");
        if (null != obj)
        {
            m_objModeCollider = obj.GetComponent<BoxCollider>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Top/SongInfo/InfoButton/Download/DownloadPer");
        if (null != obj)
        {
            m_objSelfDownloadLabel = obj.GetComponent<UILabel>();
        }

        //祝福见证的标题
        m_objWeddingBtnBack = GameObject.Find(m_strUIRoot + "/Main/Button/BottonBack1");
        // The wedding button backdrop is shown only to the room leader in a wedding room, and
        // hidden in every other room.
        if (MatchRoom.Instance.bWeddingRoom == true)
        {
            if (null != m_objWeddingBtnBack)
                m_objWeddingBtnBack.SetActive(MatchRoom.Instance.IsLeader());
        }
        else
        {
            if (null != m_objWeddingBtnBack)
                m_objWeddingBtnBack.SetActive(false);
        }


        obj = GameObject.Find(m_strUIRoot + "/Main/Button/StartButton/Start");
        if (null != obj)
        {
            m_spStartBtn = obj.GetComponent<UISprite>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/WishCountGroup/Number");
        if (null != obj)
        {
            m_lblWeddingCount = obj.GetComponent<UILabel>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/EffectWeddingGroup/EffectFont");
        if (null != obj)
        {
            m_spEffectTitle = obj.GetComponent<UISprite>();
        }

        //体力
        obj = GameObject.Find(m_strUIRoot + "/Main/Top/HPGroup/Label");
        if (null != obj)
        {
            m_lblPhysicalPoint = obj.GetComponent<UILabel>();
        }

        //剩余时间
        obj = GameObject.Find(m_strUIRoot + "/Main/Top/HPGroup/Tips/Label");
        if (null != obj)
        {
            m_lblPhysicalupTime = obj.GetComponent<UILabel>();
        }

        // The wedding title, flower effect and wish counter start hidden; the wedding-state
        // handlers and setWeddingWishCount show them later.
        if (null != m_spEffectTitle)
            m_spEffectTitle.transform.gameObject.SetActive(false);

        m_objEffectFlower = GameObject.Find(m_strUIRoot + "/Main/FlowerGroup");
        if (null != m_objEffectFlower)
        {
            m_objEffectFlower.SetActive(false);
        }

        m_objWeddingCountTitle = GameObject.Find(m_strUIRoot + "/Main/WishCountGroup/WishTimesIcon");
        if ((null != m_lblWeddingCount) && (null != m_objWeddingCountTitle))
        {
            m_lblWeddingCount.transform.gameObject.SetActive(false);
            m_objWeddingCountTitle.SetActive(false);
        }

        //模拟爱恋舞房间号码
        m_objLoversModeGameTest = GameObject.Find(m_strUIRoot + "/LoversModeGameTest");
        if (null != m_objLoversModeGameTest)
        {
            // The hidden LoversModeGameTest label supplies the number read by the
            // LoversModeGameTest property on destroy.
            m_objLoversModeGameIdLabel = NGUITools.FindChildComponent<UILabel>(m_objLoversModeGameTest, "Label");
            m_objLoversModeGameTest.SetActive(false);
        }

        //初始化成员UI
        for (int i = 0; i < 4; ++i)
        {
            // Four slots are created before the MatchRoom_SetPlayer events below, because
            // SetPlayerInfo indexes m_RoomPlayer without creating entries. Each slot pairs a 3D
            // object path with a 2D list entry path that share the index.
            m_RoomPlayer[i] = new RoomPlayer3DInfo();
            m_RoomPlayer[i].Init(m_strUIRoot3D + "/Main/Player" + i.ToString(), m_strUIRoot + "/Main/PlayerList/Player" + i.ToString());
            m_RoomPlayer[i].Clear();
        }

        //特效遮挡
        m_sprHideType = NGUITools.FindChildComponent<UISlicedSprite>(m_UIObject, "Main/EffectType/Button/Background");
        // Sets the hide-type button sprite from the room's stored mode; RefreshHide on the next
        // line then applies that mode to the room.
        SetHideType(MatchRoom.Instance.HideType);

        //Default Hide
        MatchRoom.Instance.RefreshHide(MatchRoom.Instance.HideType);

        for (int i = 0; i < 4; ++i)
        {
            // Boxed int index 0..3; SetPlayerInfo unboxes it and binds the MatchRoom player at
            // that slot.
            EventMgr.Instance.FireEvent(EEventType.MatchRoom_SetPlayer, i);

        }
        
        EventMgr.Instance.FireEvent(EEventType.MatchRoom_UpdateMode, null);
        EventMgr.Instance.FireEvent(EEventType.MatchRoom_UpdateMusicInfo, null);

        // Must run before the password block below: UpdateLockInfo shows the password to anyone in
        // a locked room, and that block then hides it again for non-leaders.
        EventMgr.Instance.FireEvent(EEventType.MatchRoom_UpdateLockInfo, null);

        // Passes a boxed bool, which UpdateLeaderRight unboxes directly.
        EventMgr.Instance.FireEvent(EEventType.MatchRoom_UpdateLeaderRight, MatchRoom.Instance.IsLeader());
        // Expands the first occupied slot and collapses the rest; the tutorial check below can
        // fire it a second time.
        EventMgr.Instance.FireEvent(EEventType.MatchRoom_ExpandOne, null);
        EventMgr.Instance.FireEvent(EEventType.MatchRoom_ShowTeamIcon, null);

        // Called directly, not fired, because the handler ignores its argument.
        UpdateRoomID(null);

        //初始化新手UI
        if (TutorialLogicMain.GetInstance().CheckUiOpen(40, 1) <= 0)
        {
            //展开第一个人
            EventMgr.Instance.FireEvent(EEventType.MatchRoom_ExpandOne, null);
        }

        for (int i = 0; i < 4; ++i)
        {
            // The argument is ignored by UpdatePlayerStatus; each call refreshes all four slots
            // again.
            UpdatePlayerStatus(MatchRoom.Instance.GetRoomPlayer(i));
        }

        // 播放音乐
        MatchRoom.Instance.UpdateMusicInfo(true, true);

        //上下线聊天
        PublicUIMgr.Instance.SetPublicUIParam(PublicUIMgr.Instance.FunReturn, null, PublicUIMgr.Instance.ShowChatWidget);

        //房间使用迷你聊天
        PublicUIMgr.Instance.ShowMiniChat = true;

        // Matches m_bExpandAni starting false: the cancel/random panel and its mark start hidden.
        VisialbeActPanel = false;
        VisialbeActMark = false;

        bool visiablePwd = MatchRoom.Instance.IsLock == 1;
        // Only the leader sees the password group on entry, and only when IsLock is 1.
        if (MatchRoom.Instance.IsLeader() && visiablePwd)
        {
            VisiablePwd = true;
            RoomPasswordLabel = MatchRoom.Instance.RoomPassword;
        }
        else
        {
            VisiablePwd = false;
        }

        //关闭舞台名称显示
        MatchRoom.Instance.VisiableName(false);

        UpdateObserverCount(null);
        // Clears any observer download text left in the label.
        SelfDownloadInObserver = string.Empty;

        if (null != m_objThanksBtn)
            m_objThanksBtn.SetActive(false);
        if (null != m_objBlessingBtn)
            m_objBlessingBtn.SetActive(false);

        // Handles a guest entering a wedding that is already running, then syncs the title and
        // start-button sprites with the current wedding state.
        WeddingProcessLogic.Instance.Deal_EnterRoomGuestWhenWeddingStart();
        ChangeWeddingStateBtn(WeddingProcessLogic.Instance.eWeddingProcessState);

        // Asks listeners to refresh the action point display.
        EventMgr.Instance.FireEvent(EEventType.ActionPower_UpdatePoint, null);

        //站起来
        PhysicalSystemLogic.Instance.StandUp();

        //刷新陪跳界面
        WeddingProcessLogic.Instance.DealCanPlayLoversEffect();


        // Both flags are read once here; later leader changes do not reapply these pass-mode
        // visibilities.
        bool isPassModeRoom = MatchRoom.Instance.IsPassModeRoom;
        bool isLeader = MatchRoom.Instance.IsLeader();

        if (null != m_objMissionInfo)
        {
            m_objMissionInfo.SetActive(isPassModeRoom);
        }

        if (null != m_objPassmodeRefreshBtn)
        {
            m_objPassmodeRefreshBtn.SetActive(isPassModeRoom && isLeader);
        }

        if (null != m_objPassmodeCountDown)
        {
            m_objPassmodeCountDown.SetActive(isPassModeRoom && isLeader);
        }

        if (null != m_RoomLeaderOptint)
        {
            // The reminder is for non-leaders in a pass-mode room who have already played a dance.
            m_RoomLeaderOptint.SetActive(isPassModeRoom && !isLeader && PassModeMgr.Instance.IsPlayedDance);
        }

        if (null != m_MissionDetailLabel)
        {
            m_MissionDetailLabel.text = PassModeMgr.Instance.CurrMusicLimitDesc;
        }

        if (null != m_MissionDiff)
        {
            // Starts at MESSAGE_ID.MAX, so a level outside the four cases looks up MAX.
            MESSAGE_ID diffMessageId = MESSAGE_ID.MAX;

            switch ((EMusicLevel)MatchRoom.Instance.MusicLev)
            {
                case EMusicLevel.EMusicLevel_Easy:
                    diffMessageId = MESSAGE_ID.DIFF_LEVEL_EASY;
                    break;
                case EMusicLevel.EMusicLevel_Normal:
                    diffMessageId = MESSAGE_ID.DIFF_LEVEL_NORMAL;
                    break;
                case EMusicLevel.EMusicLevel_Hard:
                    diffMessageId = MESSAGE_ID.DIFF_LEVEL_HARD;
                    break;
                case EMusicLevel.EMusicLevel_Crazy:
                    diffMessageId = MESSAGE_ID.DIFF_LEVEL_CRAZY;
                    break;
            }

            string szDiff = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(diffMessageId); 

            m_MissionDiff.text = szDiff;
        }

        if (null != m_objMissionDetail)
        {
            // Collapses the detail panel so ShowChapterDetail(true) can tween it open from zero
            // scale.
            m_objMissionDetail.transform.localScale = Vector3.zero;
        }
    }

    /// <summary>
    /// Tears the screen down, undoing the shared state that OnInitMainUI changed.
    /// </summary>
    public override void OnDestroyUI()
    {
        // Stops the athletics helper first, then resets the expand flag so a reopened screen
        // starts collapsed.
        m_UIAthletics.Destory();

        m_bExpandAni = false;

        EventMgr.Instance.UnRegisterEvent(EEventType.MatchRoom_UpdateRoomID, UpdateRoomID);
        EventMgr.Instance.UnRegisterEvent(EEventType.MatchRoom_UpdateMode, UpdateMode);
        EventMgr.Instance.UnRegisterEvent(EEventType.MatchRoom_UpdateMusicInfo, UpdateMusicInfo);
        EventMgr.Instance.UnRegisterEvent(EEventType.MatchRoom_UpdateLockInfo, UpdateLockInfo);
        EventMgr.Instance.UnRegisterEvent(EEventType.MatchRoom_UpdateCountDown, UpdateCountDown);
        EventMgr.Instance.UnRegisterEvent(EEventType.MatchRoom_Expand, ExpandDetail);
        EventMgr.Instance.UnRegisterEvent(EEventType.MatchRoom_UpdateLeaderRight, UpdateLeaderRight);
        EventMgr.Instance.UnRegisterEvent(EEventType.MatchRoom_UpdateFriendBtn, UpdateFriendBtn);
        EventMgr.Instance.UnRegisterEvent(EEventType.MatchRoom_ResetExpand, ResetExpand);
        EventMgr.Instance.UnRegisterEvent(EEventType.MatchRoom_ExpandOne, ExpandOne);
        EventMgr.Instance.UnRegisterEvent(EEventType.MatchRoom_ShowTeamIcon, ShowTeamIcon);
        EventMgr.Instance.UnRegisterEvent(EEventType.MatchRoom_UpdatePlayerStatus, UpdatePlayerStatus);
        EventMgr.Instance.UnRegisterEvent(EEventType.MatchRoom_SetPlayer, SetPlayerInfo);
        EventMgr.Instance.UnRegisterEvent(EEventType.MatchRoom_UpdateDownloadInfo, UpdateDownloadInfo);
        EventMgr.Instance.UnRegisterEvent(EEventType.MatchRoom_ClearPlayerInfo, ClearPlayerInfo);
        EventMgr.Instance.UnRegisterEvent(EEventType.Recv_Chat_Msg, RecvRoomChatMsg);
        EventMgr.Instance.UnRegisterEvent(EEventType.BecomeFrien, OnBecomeFriend);
        EventMgr.Instance.UnRegisterEvent(EEventType.MatchRoom_ExpandAni, ExpandAni);
        EventMgr.Instance.UnRegisterEvent(EEventType.MatchRoom_VisiableLoading, VisiableLoading);
        EventMgr.Instance.UnRegisterEvent(EEventType.MatchRoom_UpdateObserverCount, UpdateObserverCount);
        EventMgr.Instance.UnRegisterEvent(EEventType.MatchRoom_ShowChapterDetail, ShowChapterDetail);
        EventMgr.Instance.UnRegisterEvent(EEventType.PassMode_ShowMatchRoomLeaderProcessing, OnShowMatchRoomLeaderProcessing);

        //房间禁止使用迷你聊天
        PublicUIMgr.Instance.ShowMiniChat = false;

        // Frees the cached cover only when a name was recorded.
        if (string.IsNullOrEmpty(strLastAssetName) == false)
        {
            MusicCoverLoader.Instance.DeleteCover(strLastAssetName);
        }

        MatchRoom.Instance.ResetSelectPlayer();

        // The local player model is shown again only when not leaving into an invite room.
        if (MatchRoom.Instance.InInviteRoom == false)
        {
            //显示自己
            GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.Visiable(true);
        }

        //停止播放
        SoundTools.StopMusic();

        //爱恋房间未开始前 进入房间会导致乱码
        CommonHeader.LOVERSMODE_TEST_GAME_ID = LoversModeGameTest;

        //清空流程
        WeddingProcessLogic.Instance.ExitWeddingRoom();
    }

    /// <summary>
    /// Keeps the shared chat widget and the full chat UI from both being visible: the widget is
    /// hidden while UI_ASSET_ID.CHAT is open and shown otherwise.
    /// </summary>
    public override void OnFocus(object obj)
    {
        if (m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT) == true)
        {
            PublicUIMgr.Instance.ShowChatWidget = false;
        }
        else
        {
            PublicUIMgr.Instance.ShowChatWidget = true;
        }
    }

    //Load贴图/Ani完毕后，获取贴图/Ani后创建UI之前可能需要先进行运行时的设置，譬如GetComponet
    public override int OnPreLoadUI(string strAsset)
    {
        //更新场景
        MatchRoom.Instance.EnterInvitStage(strAsset);

        // Returns 0 after passing the loaded asset name to MatchRoom to switch the stage.
        return 0;
    }

    /// <summary>
    /// Called every frame. It always ticks the player slots, then advances the countdown one step
    /// for each real-time second that passes.
    /// </summary>
    public override void Update()
    {
        if (null != m_RoomPlayer)
        {
            foreach (RoomPlayer3DInfo info in m_RoomPlayer)
            {
                if (null == info)
                    continue;

                info.Update();
            }
        }

        // A count of 0 or below means no countdown is running, so the timer code is skipped.
        if (m_CountDownCount <= 0)
            return;

        // Uses realtimeSinceStartup, so the countdown ignores Time.timeScale. Example:
        // UpdateCountDown(5) keeps the digit hidden for ticks 4, then shows Count_3, Count_2,
        // Count_1, and at 0 calls UpdateCountDown(0).
        if (Time.realtimeSinceStartup - m_fStartCountDownTime > 1.0f)
        {
            m_CountDownCount--;
            // Only the last three numbers are drawn; higher counts run with the digit sprite
            // hidden.
            if (m_CountDownCount <= 3)
            {
                VisiableCountDown(true);
                m_CountDownSprite.spriteName = "Count_" + m_CountDownCount.ToString();
            }
            else
            {
                VisiableCountDown(false);
            }

            if (m_CountDownCount < 1)
            {
                // A boxed 0 reaches UpdateCountDown, which hides the whole group and stores 0 so
                // later frames stop ticking.
                UpdateCountDown(0);
            }

            // Resets the one-second window from now, so a late frame delays the next tick rather
            // than catching up.
            m_fStartCountDownTime = Time.realtimeSinceStartup;
        }
    }

    #region Public Fun

    /// <summary>
    /// Write-only text for the observer's own download line; a null label makes the write a no-op.
    /// </summary>
    public string SelfDownloadInObserver
    {
        set
        {
            if (null == m_objSelfDownloadLabel)
                return;

            m_objSelfDownloadLabel.text = value;
        }
    }

    #endregion

    #region Private Fun

    /// <summary>
    /// The write-only setters below all ignore writes when their widget was not found at init.
    /// </summary>
    private string RoomChannel
    {
        set
        {
            if (null == m_RoomChannelLabel)
                return;

            m_RoomChannelLabel.text = value;
        }
    }

    private string CountDownSprite
    {
        set
        {
            if (null == m_CountDownSprite)
                return;

            m_CountDownSprite.spriteName = value;
        }
    }

    /// <summary>
    /// Toggles only the digit sprite; IsShowCountDown toggles the whole group.
    /// </summary>
    private void VisiableCountDown(bool bVisiable)
    {
        if (null == m_CountDownSprite)
            return;

        m_CountDownSprite.gameObject.SetActive(bVisiable);
    }

    private string LockTipLabel
    {
        set
        {
            if (null == m_LockTipLabel)
                return;

            m_LockTipLabel.text = value;
        }
    }

    private string DiffLabel
    {
        set
        {
            if (null == m_DiffLabel)
                return;

            m_DiffLabel.text = value;
        }
    }

    private string MusicNameLabel
    {
        set
        {
            if (null == m_MusicNameLabel)
                return;

            m_MusicNameLabel.text = value;
        }
    }

    private string ModeLabel
    {
        set
        {
            if (null == m_ModeLabel)
                return;

            m_ModeLabel.text = value;
        }
    }

    private bool VisiablePwd
    {
        set
        {
            if (null == m_objPwdGroup)
                return;

            m_objPwdGroup.SetActive(value);
        }
    }

    //房间密码
    private string RoomPasswordLabel
    {
        set
        {
            if (null == m_PwdLabel)
                return;

            m_PwdLabel.text = value;
        }
    }

    //舞台名称
    private string StageNameLabel
    {
        set
        {
            if (null == m_StageNameLabel)
                return;

            m_StageNameLabel.text = value;
        }
    }

    /// <summary>
    /// Sets the sprite, then sizes the object to the sprite's inner rectangle, because this NGUI
    /// sprite is sized by its transform scale.
    /// </summary>
    private string ModeSprite
    {
        set
        {
            if (null == m_ModeSprite)
                return;

            m_ModeSprite.spriteName = value;
            m_ModeSprite.gameObject.transform.localScale = new Vector3(m_ModeSprite.sprite.inner.width, m_ModeSprite.sprite.inner.height, 1);
        }
    }

    private string RoomLockSprite
    {
        set
        {
            if (null == m_RoomLockSprite)
                return;

            m_RoomLockSprite.spriteName = value;
        }
    }

    private string RoomIDLabel
    {
        set
        {
            if (null == m_RoomIDLabel)
                return;

            m_RoomIDLabel.text = value;
        }
    }

    private bool IsShowCountDown
    {
        set
        {
            if (null == m_objCountDownGroup)
                return;

            m_objCountDownGroup.SetActive(value);
        }
    }

    /// <summary>
    /// Public toggle for the start button, separate from the leader-driven visibility set in
    /// UpdateLeaderRight.
    /// </summary>
    public void bShowStartBtn(bool bshow)
    {
        if (null == m_objStart)
            return;

        m_objStart.SetActive(bshow);
    }

    /// <summary>
    /// Shows or hides the invite-witness button together with the shared wedding button backdrop.
    /// </summary>
    public void bShowWinessBtn(bool bshow)
    {
        if (null == m_objWeddinger)
            return;
        m_objWeddinger.SetActive(bshow);
        m_objWeddingBtnBack.SetActive(bshow);
    }
    
    //结婚感谢观礼宾客
    public void bShowWeddingThanksBtn(bool bShow)
    {
        // The thanks button also drives the shared backdrop, so the last of these calls decides
        // whether the backdrop is visible.
        if (null == m_objThanksBtn)
            return;

        m_objThanksBtn.SetActive(bShow);
        m_objWeddingBtnBack.SetActive(bShow);
    }

    //新郎新娘送祝福
    public void bShowWeddingBlessing(bool bShow)
    {
        if (null == m_objBlessingBtn)
            return;

        m_objBlessingBtn.SetActive(bShow);
    }

    //设置婚房界面
    public void setWeddingRoomUI(bool bVisable)
    {
        // Has no effect outside wedding rooms, and does nothing unless both the song info and
        // action area exist. The 3D main object is toggled only after those two.
        if (MatchRoom.Instance.bWeddingRoom == false)
            return;
        if (null == m_objSongInfo || null == m_objActArea)
            return;

        m_objSongInfo.SetActive(bVisable);
        m_objActArea.SetActive(bVisable);

        if (null == m_obj3DMain)
            return;
        m_obj3DMain.SetActive(bVisable);
    }

    //祝福次数
    public void setWeddingWishCount(int iCount)
    {
        // Any call shows the counter and its icon, as long as both exist, before writing the
        // number.
        if ((null != m_lblWeddingCount) && (null != m_objWeddingCountTitle))
        {
            m_lblWeddingCount.transform.gameObject.SetActive(true);
            m_objWeddingCountTitle.SetActive(true);
        }
        
        if (null == m_lblWeddingCount)
            return;

        m_lblWeddingCount.text = iCount.ToString();
    }

    //隐藏和平鸽 
    void HideWeddingWishCount()
    {
        // Hides the counter and icon together; called when the wedding reaches the thank-guest
        // step.
        if ((null != m_lblWeddingCount) && (null != m_objWeddingCountTitle))
        {
            m_lblWeddingCount.transform.gameObject.SetActive(false);
            m_objWeddingCountTitle.SetActive(false);
        }

    }

    //改变婚礼进程背景文字
    public void ChangeWeddingStateBtn(WeddingProcessState eWeddingState)
    {
        // Runs only in wedding rooms and needs both the title sprite and the start button sprite.
        if (MatchRoom.Instance.bWeddingRoom == false)
            return;

        if (null == m_spEffectTitle)
            return;

        if (null == m_spStartBtn)
            return;

        // Every viewer gets the title update; the button sprite switch below is for the leader
        // only.
        ChangeWeddingEffectText(eWeddingState);

        if (MatchRoom.Instance.IsLeader() == false)
            return;

        // The leader's start button shows the label for the next step. Example: in WPS_DECLARATION
        // the title is EffectFontManifesto and the button is ButtonYFontRing.
        switch (eWeddingState)
        {
            case WeddingProcessState.WPS_NONE:
                {
                     m_spStartBtn.spriteName = "ButtonYFontStart";
                } break;
            case WeddingProcessState.WPS_STARTWEDDING:
                {
                    setWeddingEffectTitleVisble(true);
                    setWeddingEffectTitleText("EffectFontStart");
                     m_spStartBtn.spriteName = "ButtonYFontIn";
                } break;
            case WeddingProcessState.WPS_LEADSADMISSION:
                {
                    setWeddingEffectTitleVisble(true);
                    setWeddingEffectTitleText("EffectFontIn");
                     m_spStartBtn.spriteName = "ButtonYFontManifesto";
                } break;
            case WeddingProcessState.WPS_DECLARATION:
                {
                    setWeddingEffectTitleVisble(true);
                    setWeddingEffectTitleText("EffectFontManifesto");
                     m_spStartBtn.spriteName = "ButtonYFontRing";
                } break;
            case WeddingProcessState.WPS_EXCHANGEWEDDINGRING:
                {
                    setWeddingEffectTitleVisble(true);
                    setWeddingEffectTitleText("EffectFontRing");
                     m_spStartBtn.spriteName = "ButtonYFontWish";
                } break;
            case WeddingProcessState.WPS_BLESSING:
                {
                    setWeddingEffectTitleVisble(true);
                    setWeddingEffectTitleText("EffectFontWish");
                     m_spStartBtn.spriteName = "ButtonYFontThank";
                } break;
            case WeddingProcessState.WPS_THANKGUEST:
                {
                    HideWeddingWishCount();
                    setWeddingEffectTitleVisble(true);
                    setWeddingEffectTitleText("EffectFontThank");
                    m_spStartBtn.spriteName = "ButtonYFontFinish";
                } break;
            case WeddingProcessState.WPS_FINISHWEDDING:
                {
                    setWeddingEffectTitleVisble(true);
                    setWeddingEffectTitleText("EffectFontFinish");
                     // After the wedding finishes, the button goes back to the plain Start sprite.
                     m_spStartBtn.spriteName = "Start";
                } break;
            // Unlisted states fall back to the start-wedding button sprite.
            default:
                 m_spStartBtn.spriteName = "ButtonYFontStart";
                break;
        }
    }


    //改变婚礼进程背景文字
    public void ChangeWeddingEffectText(WeddingProcessState eWeddingState)
    {
        if (MatchRoom.Instance.bWeddingRoom == false)
            return;

        // bDoBless acts as a one-shot skip: a pending bless clears the flag and leaves the title
        // unchanged for this one call.
        if (WeddingProcessLogic.Instance.bDoBless == true)
        {
            WeddingProcessLogic.Instance.bDoBless = false;
            return;
        }

        if (null == m_spEffectTitle)
            return;

        if (null == m_spStartBtn)
            return;

        switch (eWeddingState)
        {
            // WPS_NONE leaves the title as it is.
            case WeddingProcessState.WPS_NONE:
                {
                } break;
            case WeddingProcessState.WPS_STARTWEDDING:
                {
                    setWeddingEffectTitleVisble(true);
                    setWeddingEffectTitleText("EffectFontStart");
                } break;
            case WeddingProcessState.WPS_LEADSADMISSION:
                {
                    setWeddingEffectTitleVisble(true);
                    setWeddingEffectTitleText("EffectFontIn");
                } break;
            case WeddingProcessState.WPS_DECLARATION:
                {
                    setWeddingEffectTitleVisble(true);
                    setWeddingEffectTitleText("EffectFontManifesto");
                } break;
            case WeddingProcessState.WPS_EXCHANGEWEDDINGRING:
                {
                    setWeddingEffectTitleVisble(true);
                    setWeddingEffectTitleText("EffectFontRing");
                } break;
            case WeddingProcessState.WPS_BLESSING:
                {
                    setWeddingEffectTitleVisble(true);
                    setWeddingEffectTitleText("EffectFontWish");
                } break;
            case WeddingProcessState.WPS_THANKGUEST:
                {
                    HideWeddingWishCount();
                    setWeddingEffectTitleVisble(true);
                    setWeddingEffectTitleText("EffectFontThank");
                } break;
            case WeddingProcessState.WPS_FINISHWEDDING:
                {
                    setWeddingEffectTitleVisble(true);
                    setWeddingEffectTitleText("EffectFontFinish");
                } break;
            default:
                break;
        }     
    }

    /// <summary>
    /// obj must be a boxed bool; it shows or hides the room-leader reminder.
    /// </summary>
    private void OnShowMatchRoomLeaderProcessing(object obj)
    {
        bool isShow = (bool)obj;

        if (null != m_RoomLeaderOptint)
        {
            m_RoomLeaderOptint.SetActive(isShow);
        }
    }

    /// <summary>
    /// obj must be a boxed bool; the detail panel scales to one or zero over 0.5 seconds.
    /// </summary>
    private void ShowChapterDetail(object obj)
    {
        bool isShow = (bool)obj;

        if (null != m_objMissionDetail)
        {
            TweenScale.Begin(m_objMissionDetail, 0.5f, isShow ? Vector3.one : Vector3.zero);
        }
    }

    private void UpdateObserverCount(object obj)
    {
        if (null == m_ObserverCount)
            return;

        // Formats observer count over room capacity. Example: 2 observers in an 8-member room
        // gives "2/8".
        m_ObserverCount.text = MatchRoom.Instance.GetObserverCount().ToString() + "/" + MatchRoom.Instance.MaxMemberCount.ToString();
    }

    /// <summary>
    /// obj is a boxed long char id; the first slot whose player has that id shows its loading
    /// indicator. A null argument is ignored.
    /// </summary>
    private void VisiableLoading(object obj)
    {
        if (null == obj)
            return;

        long nCharId = (long)obj;
        for (int i = 0; i < 4; ++i)
        {
            if (null == m_RoomPlayer[i])
                continue;

            if (null == m_RoomPlayer[i].Player)
                continue;

            if (nCharId == m_RoomPlayer[i].Player.CharId)
            {
                m_RoomPlayer[i].VisiableLoading = true;
                break;
            }
        }
    }

    private void ClearPlayerInfo(object obj)
    {
        if (null == obj)
            return;

        // obj is the slot index; values outside 0..3 are ignored.
        int charType = (int)obj;
        if (charType < 0 || charType >= 4)
            return;

        if (null == m_RoomPlayer[charType])
            return;

        m_RoomPlayer[charType].Clear();
    }

    private void UpdateDownloadInfo(object obj)
    {
        // obj must be a PlayerDownloadInfo; anything else is ignored.
        MatchRoom.PlayerDownloadInfo info = obj as MatchRoom.PlayerDownloadInfo;
        if (null == info)
            return;

        string szLab = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.INVITE_MATCH_DOWNLOAD);
        ClientLog.Instance.LogErrorEx("======= " + info.Process.ToString());

        foreach (RoomPlayer3DInfo roomPlayerInfo in m_RoomPlayer)
        {
            if (null == roomPlayerInfo)
                continue;

            if (true == roomPlayerInfo.IsPlayer(info.Player))
            {
                // The progress is cut to a whole number. Example: Process 42.7 shows the download
                // text followed by "42%". Only the first matching slot is updated.
                roomPlayerInfo.ReadyInfoLabel = szLab + ((int)info.Process).ToString() + "%";
                break;
            }
        }

        // A local observer has no player slot, so their own progress goes to the separate observer
        // label; it is cleared once progress reaches 100.
        if ((true == GUIBase.m_PlayerControl.IsObserver(GUIBase.m_PlayerControl.ControlPlayer.CharId)) && null != info.Player && info.Player.CharId == GUIBase.m_PlayerControl.ControlPlayer.CharId)
        {
            SelfDownloadInObserver = szLab + ((int)info.Process).ToString() + "%";

            if (info.Process >= 100f)
                SelfDownloadInObserver = string.Empty;
        }
    }

    private void SetPlayerInfo(object obj)
    {
        if (null == obj || null == m_RoomPlayer)
            return;

        // obj is the slot index 0..3. The slot is cleared before binding, and the player from
        // MatchRoom may be null, which leaves the slot empty.
        int nRoomPlayerIndex = (int)obj;
        if (nRoomPlayerIndex < 0 || nRoomPlayerIndex >= 4)
            return;

        DancePlayer player = null;
        player = MatchRoom.Instance.GetRoomPlayer(nRoomPlayerIndex);

        m_RoomPlayer[nRoomPlayerIndex].Clear();
        m_RoomPlayer[nRoomPlayerIndex].SetPlayerInfo(player);
    }

    /// <summary>
    /// obj is ignored. Each occupied slot gets a waiting, dancing or ready label from its room
    /// status; other statuses, and entries without MemInfo, keep their old label.
    /// </summary>
    private void UpdatePlayerStatus(object obj)
    {
        string szStatus = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.INVITE_MATCH_READY);
        string szWaite = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.INVITE_MATCH_WAITTING);
        string szDancing = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.DANCEING);

        for (int i = 0; i < 4; ++i)
        {
            if (null == m_RoomPlayer[i])
                continue;

            if (null == m_RoomPlayer[i].Player)
                continue;

            RoomPlayerInfo playerInfo = MatchRoom.Instance.GetRoomPlayerInfo(m_RoomPlayer[i].Player.CharId);
            if (null != playerInfo)
            {
                if (null != playerInfo.MemInfo)
                {
                    switch (playerInfo.Status)
                    {
                        case RoomPlayerInfo.ERoomPlayerStatus.None:
                            m_RoomPlayer[i].ReadyInfoLabel = szWaite;
                            break;
                        case RoomPlayerInfo.ERoomPlayerStatus.Dancing:
                            m_RoomPlayer[i].ReadyInfoLabel = szDancing;
                            break;
                        case RoomPlayerInfo.ERoomPlayerStatus.ReadyOK:
                            m_RoomPlayer[i].ReadyInfoLabel = szStatus;
                            break;
                    }
                }
            }
        }
    }

    //显示队伍ID
    private void ShowTeamIcon(object obj)
    {
        // close all icon
        foreach (RoomPlayer3DInfo roomPlayer in this.m_RoomPlayer)
        {
            if (null == roomPlayer)
                continue;

            // The first pass hides every team icon, so slots that lose a team or a team mode end
            // up with none.
            roomPlayer.IsShowTeam = false;
        }

        // check music mode
        if (MatchRoom.Instance.MusicMode == (ushort)EDanceMode.DANCE_MODE_BATTLE
            || MatchRoom.Instance.MusicMode == (ushort)EDanceMode.DANCE_MODE_LOVERS_DYNAMIC
            || MatchRoom.Instance.MusicMode == (ushort)EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
        {
            // show team icon in team modes
            foreach (RoomPlayer3DInfo roomPlayer in this.m_RoomPlayer)
            {
                if (null == roomPlayer)
                    continue;

                if (null == roomPlayer.Player)
                    continue;

                // Only players with a team entry get an icon; the rest stay hidden from the first
                // pass.
                ZenmeTec.TeamInfo info = TeamMgr.Instace.GetTeamByCharId(roomPlayer.Player.CharId);
                if (null == info)
                    continue;

                roomPlayer.IsShowTeam = true;
                roomPlayer.SetTeamIcon(info.TeamId);
            }
        }
    }

    /// <summary>
    /// Finds the lowest occupied slot and expands it. With no occupied slot, nIndex stays -1 and
    /// ResetExpand collapses every slot.
    /// </summary>
    private void ExpandOne(object obj)
    {
        int nIndex = -1;
        for (int i = 0; i < 4; ++i)
        {
            if (null == m_RoomPlayer[i])
                continue;

            if (null == m_RoomPlayer[i].Player)
                continue;

            nIndex = i;
            break;
        }

        ResetExpand(nIndex);
        if (nIndex >= 0)
            m_RoomPlayer[nIndex].IsExpand = true;
    }

    //重置展开按钮
    private void ResetExpand(object obj)
    {
        if (null == m_RoomPlayer)
            return;

        // obj must be a boxed int; every slot except that index is collapsed. -1 collapses all.
        int iIndex = (int)obj;
        for (int i = 0; i < 4; ++i)
        {
            if (null == m_RoomPlayer[i])
                continue;

            if (i == iIndex)
                continue;

            m_RoomPlayer[i].IsExpand = false;
        }
    }

    /// <summary>
    /// obj must be a DancePlayer. The add-friend button shows on that player's slot only when they
    /// are not already a friend.
    /// </summary>
    private void UpdateFriendBtn(object obj)
    {
        if (null == m_RoomPlayer)
            return;

        if (null == obj)
            return;

        DancePlayer player = obj as DancePlayer;
        if (null == player)
            return;

        for (int i = 0; i < 4; ++i)
        {
            if (null == m_RoomPlayer[i])
                continue;

            if (true == m_RoomPlayer[i].IsPlayer(player))
            {
                m_RoomPlayer[i].IsShowFriendBtn = !player.IsMyFriend;
                break;
            }
        }
    }

    //房间聊天
    private void RecvRoomChatMsg(object obj)
    {
        if (null == obj)
            return;

        PlayerChat.ChatMsgParam param = (PlayerChat.ChatMsgParam)obj;
        if (null == param)
            return;

        // Only room-channel messages are shown over player slots.
        if (param.channel != ECHAT_CHANNEL.CHAT_CHANNEL_ROOM)
            return;

        if (null == param.msg)
            return;

        //由于现在是显示所有玩家发送的聊天信息所以直接根据CharID获取玩家
        for (int i = 0; i < 4; ++i)
        {
            if (null == m_RoomPlayer[i])
                continue;

            // Resolves the sender by char id; the first slot holding that player shows the message
            // bubble.
            DancePlayer player = GlobalScriptInstanceMgr.Instance._PlayerControl.GetPlayerByCharId(param.msg.fromCharId);
            if (true == m_RoomPlayer[i].IsPlayer(player))
            {
                 m_RoomPlayer[i].ShowChatMsg(param.msg);
                break;
            }
        }
    }

    //更新倒计时
    private void UpdateCountDown(object obj)
    {
        // obj is the count in seconds. It restarts the one-second timer and seeds the digit, so
        // Update's first tick comes one second later.
        if (null == obj)
            return;

        int nCount = (int)obj;
        // The group is visible only for positive counts, so a 0 hides it.
        IsShowCountDown = (nCount > 0);
        m_fStartCountDownTime = Time.realtimeSinceStartup;

        // Above 3 the digit is hidden but preset to Count_3, ready for when Update shows it.
        // Example: 5 hides the digit; 2 shows Count_2 at once.
        if (nCount > 3)
        {
            VisiableCountDown(false);
            CountDownSprite = "Count_3";
        }
        else
        {
            VisiableCountDown(true);
            CountDownSprite = "Count_" + nCount.ToString();
        }

        //启动倒计时
        m_CountDownCount = nCount;

        if (null != m_objPassmodeCountDown)
        {
            // The pass-mode countdown is hidden once the room countdown has started.
            m_objPassmodeCountDown.SetActive(false);
        }
    }

    //更新房间ID
    private void UpdateRoomID(object obj)
    {
        RoomIDLabel = MatchRoom.Instance.RoomID.ToString();
    }

    //更新歌曲模式
    private void UpdateMode(object obj)
    {
        // Maps the dance mode to an icon and a text id. An unmatched mode looks up MESSAGE_ID.NONE
        // and keeps the previous icon, because an empty icon name is skipped.
        MESSAGE_ID nMessageID = MESSAGE_ID.NONE;
        string szIcon = string.Empty;
        switch ((EDanceMode)MatchRoom.Instance.MusicMode)
        {
            case EDanceMode.DANCE_MODE_DYNAMIC:
                szIcon = "DynIcon";
                nMessageID = MESSAGE_ID.MODE_DY;
                break;
            case EDanceMode.DANCE_MODE_TRADITIONAL:
                szIcon = "TrdIcon";
                nMessageID = MESSAGE_ID.MODE_TRAD;
                break;
            case EDanceMode.DANCE_MODE_BATTLE:
                szIcon = "LoverIcon";
                nMessageID = MESSAGE_ID.MODE_BATTLE;
                break;
            case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                szIcon = "DynLoversIcon";
                nMessageID = MESSAGE_ID.MODE_DYNLOVERS;
                break;
            case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                szIcon = "TrdLoversIcon";
                nMessageID = MESSAGE_ID.MODE_TRADLOVERS;
                break;
        }
        string szMode = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(nMessageID);
        ModeLabel = szMode;
        if (false == string.IsNullOrEmpty(szIcon))
            ModeSprite = szIcon;
    }

    // 更新房间锁状态
    private void UpdateLockInfo(object obj)
    {
        // The lock is treated as on only when IsLock equals 1.
        bool visiablePwd = MatchRoom.Instance.IsLock == 1;

        // szLocktip stays empty here, so the tip label is cleared and its color is faded from
        // opaque to transparent over 2 seconds.
        string szLocktip = string.Empty;

        if (null != m_RoomLockSprite)
        {
            m_RoomLockSprite.gameObject.SetActive(visiablePwd);
        }

        // db里没房间是否锁定的字段 先用密码验证数据临时这么做 一旦有设置需要也要设置 不然界面会有部分时间异常
        //服务端转发玩家请求加入房间时，如果房间有密码，则没有将密码告知客户端
        if (visiablePwd)
        {
            VisiablePwd = true;
            RoomPasswordLabel = MatchRoom.Instance.RoomPassword;
        }
        else
        {
            VisiablePwd = false;
        }

        LockTipLabel = szLocktip;
        if (null != m_LockTipLabel)
        {
            m_LockTipLabel.color = new Color(1, 1, 1, 1);
            TweenColor.Begin(m_LockTipLabel.gameObject, 2, new Color(1, 1, 1, 0));
        }

        // Destroys the previous stage icon clone before making a new one, so repeated updates
        // leave no stale clones behind.
        ReleaseStageTex();

        StageCfg stageInfo = GlobalScriptInstanceMgr.Instance._DataLoader.GetStageCfg(MatchRoom.Instance.AthliceStageID);
        if (stageInfo != null)
        {
            StageNameLabel = stageInfo.StageName;
            if (null != m_objStageTex)
            {
                // The clone copies the template's parent, position and scale, then receives the
                // stage icon through the reused widget handle.
                m_objCloneStageTex = UnityEngine.Object.Instantiate(m_objStageTex) as GameObject;
                if (null != m_objCloneStageTex)
                {
                    m_objCloneStageTex.transform.parent = m_objStageTex.transform.parent;
                    m_objCloneStageTex.transform.localPosition = m_objStageTex.transform.localPosition;
                    m_objCloneStageTex.transform.localScale = m_objStageTex.transform.localScale;

                    UITexture texture = m_objCloneStageTex.GetComponent<UITexture>();
                    m_StageWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(m_StageWidget, stageInfo.Icon, texture);
                }
                if (null != m_StageVIPSprite)
                {
                    // Example: a stage with VIP 3 uses sprite "VIP3". This runs only when the
                    // stage template exists.
                    m_StageVIPSprite.spriteName = "VIP" + stageInfo.VIP.ToString();
                }
            }
        }
    }

    /// <summary>
    /// Destroys the clone immediately and releases its icon loader. Unity's overloaded null check
    /// then treats the destroyed field as null, so a second call does nothing.
    /// </summary>
    private void ReleaseStageTex()
    {
        if (null != m_objCloneStageTex)
        {
            UnityEngine.Object.DestroyImmediate(m_objCloneStageTex);
            UserHeadIconWidget.ReleaseUserHeadIconWidget(m_StageWidget);
        }
    }
    

    // 更新音乐信息
    private void UpdateMusicInfo(object obj)
    {
        // Refreshes the song name, channel, difficulty and level display. It returns before
        // touching any widget when the music id has no table entry.
        int nMusicID = MatchRoom.Instance.MusicID;

        //获得歌曲信息
        MusicListTabLine musicInfo = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicData(nMusicID);
        if (null == musicInfo)
            return;

        // 更新音乐名称
        MusicNameLabel = musicInfo.M_szName;
        
        // 房间频道
        string szChannel = string.Empty;
        string szIcon = string.Empty;
        switch (MatchRoom.Instance.RoomChannel)
        {
            case ZenmeTec.RoomChannel.FREE:
                szChannel = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.ROOM_LIST_FREE);
                szIcon = "FreeRoom";
                break;
            case ZenmeTec.RoomChannel.NOVICE:
                szChannel = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.ROOM_LIST_NEW);
                szIcon = "NewRoom";
                break;
            // Wedding rooms reuse the free-room text and icon. An unlisted channel leaves the icon
            // name and text empty.
            case ZenmeTec.RoomChannel.WEDDING:
                szChannel = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.ROOM_LIST_FREE);
                szIcon = "FreeRoom";
                break;
        }

        if (null != m_RoomChannelSprite)
        {
            m_RoomChannelSprite.spriteName = szIcon;
        }

        RoomChannel = szChannel;

        // Defaults to MESSAGE_ID.MAX for a level outside the four cases; an empty lookup result
        // clears the label.
        MESSAGE_ID diffMessageId = MESSAGE_ID.MAX;
        switch ((EMusicLevel)MatchRoom.Instance.MusicLev)
        {
            case EMusicLevel.EMusicLevel_Easy:
                diffMessageId = MESSAGE_ID.DIFF_LEVEL_EASY;
                break;
            case EMusicLevel.EMusicLevel_Normal:
                diffMessageId = MESSAGE_ID.DIFF_LEVEL_NORMAL;
                break;
            case EMusicLevel.EMusicLevel_Hard:
                diffMessageId = MESSAGE_ID.DIFF_LEVEL_HARD;
                break;
            case EMusicLevel.EMusicLevel_Crazy:
                diffMessageId = MESSAGE_ID.DIFF_LEVEL_CRAZY;
                break;
        }
        string szDiff = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(diffMessageId);

        if (false == string.IsNullOrEmpty(szDiff))
            DiffLabel = szDiff;
        else
            DiffLabel = string.Empty;

        EMusicLevel nEmusicLev = (EMusicLevel)MatchRoom.Instance.MusicLev;
        int iStarLev = musicInfo.GetStarLev((EDanceMode)MatchRoom.Instance.MusicMode, nEmusicLev);
        // The sprite name uses the level's enum value plus one. Example: a level whose enum value
        // is 2 selects "LvLabel_3". The label shows the star level, which depends on both dance
        // mode and level.
        string szLev = "LvLabel_" + ((int)(nEmusicLev + 1)).ToString();
        if (null != m_LevSprite)
        {
            m_LevSprite.spriteName = szLev;
        }

        if (null != m_LevLabel)
        {
            m_LevLabel.text = "Lv" + iStarLev.ToString();
        }

        //成员右方的成员图标状态更新
        for (int i = 0; i < 4; ++i)
        {
            if (null == m_RoomPlayer[i])
                continue;

            // The song and mode affect each slot's right-side icons, so every slot is refreshed.
            m_RoomPlayer[i].UpdataRight();
        }
    }

    // 展开详细
    private void ExpandDetail(object obj)
    {
        // obj is the slot index 0..3. Other slots collapse first, then this slot toggles, so
        // pressing an expanded slot again collapses it.
        if (null == obj || null == m_RoomPlayer)
            return;

        int nIndex = (int)obj;
        if (nIndex < 0 || nIndex >= 4)
            return;

        if (null == m_RoomPlayer[nIndex])
            return;

        ResetExpand(nIndex);
        m_RoomPlayer[nIndex].IsExpand = !m_RoomPlayer[nIndex].IsExpand;
    }

    /// <summary>
    /// obj must be a boxed bool saying whether the local player leads. Leader icons are refreshed
    /// first, then the controls are gated on that flag.
    /// </summary>
    private void UpdateLeaderRight(object obj)
    {
        UpdateLeaderIcon(obj);

        bool isLeader = (bool)obj;

        // 更新随机选歌按钮
        if (null != m_objRandMusic)
        {
            // Random song selection needs both the feature switch and leadership.
            m_objRandMusic.SetActive(RandSelectMusic.Instance.IsUseRandMusic && isLeader);
        }

        // 更新开始游戏按钮的可见性
        if (null != m_objStart)
        {
            m_objStart.SetActive(isLeader);
        }
        // 婚礼房间
        if (m_objWeddinger != null)
        {
            bool VisibleWeddingerBtn = isLeader && MatchRoom.Instance.bWeddingRoom;
            m_objWeddinger.SetActive(VisibleWeddingerBtn);
        }
        
        if (null != m_objInvite && null != m_objBackStart)
        {
            //邀请好友进入游戏
            if (MatchRoom.Instance.bWeddingRoom == true)
            {
                if (isLeader == true)
                {
                    m_objInvite.SetActive(isLeader);
                    m_objBackStart.SetActive(isLeader);
                }
                else
                {
                    //新郎新娘看到邀请好友按钮
                    bool bVisable = WeddingProcessLogic.Instance.bLoversPlayer();
                    m_objInvite.SetActive(bVisable);
                    m_objBackStart.SetActive(bVisable);
                }
            }
            else
            {
                m_objInvite.SetActive(isLeader);
                m_objBackStart.SetActive(isLeader);
            }
        }

        if (null != m_objModeCollider)
        {
            // Non-leaders can see the mode and song buttons, but their colliders are disabled so
            // clicks do nothing.
            m_objModeCollider.enabled = isLeader;
        }

        if (null != m_objSelectCollider)
        {
            m_objSelectCollider.enabled = isLeader;
        }

        //更新取消/随机按钮
        if (null != m_objActionGroup)
        {
            // Observers never see the cancel/random group, whether or not they lead.
            m_objActionGroup.SetActive(!MatchRoom.Instance.IsObserver());
        }

    }

    /// <summary>
    /// Marks as leader the slot whose player char id equals LeaderID; empty slots lose the mark.
    /// </summary>
    private void UpdateLeaderIcon(object obj)
    {
        if (null == m_RoomPlayer)
            return;

        for (int i = 0; i < 4; ++i)
        {
            if (null == m_RoomPlayer[i])
                continue;

            if (null == m_RoomPlayer[i].Player)
            {
                m_RoomPlayer[i].IsShowLeader = false;
                continue;
            }

            m_RoomPlayer[i].IsShowLeader = (m_RoomPlayer[i].Player.CharId == MatchRoom.Instance.LeaderID);
            m_RoomPlayer[i].UpdataRight();
        }
    }

    private void OnBecomeFriend(object obj)
    {
        ZenmeTec.BusinessCardInfo param = obj as ZenmeTec.BusinessCardInfo;
        if (null == param)
            return;

        // The char id is mapped to a slot index, and indexes outside 0..3 are ignored. The friend
        // button is shown when the friend list does not yet hold that id.
        int nIndex = MatchRoom.Instance.GetRoomPlayerIndex(param.CharId);
        if (nIndex < 0 || nIndex >= 4)
            return;

        m_RoomPlayer[nIndex].IsShowFriendBtn = (FriendLogicMain.Instance.HaveThisFriend(param.CharId) == false);
    }

    /// <summary>
    /// Toggles the action group between its default position and 280 units to the right over 0.3
    /// seconds. The flag flips right after the tween starts, so OnFinished sees the target state.
    /// </summary>
    private void ExpandAni(object obj)
    {
        if (false == m_bExpandAni)
        {
            TweenPosition.Begin(m_objActionGroup, 0.3f, new Vector3(m_vActionGroupDefaultPos.x + 280f, m_vActionGroupDefaultPos.y, m_vActionGroupDefaultPos.z), OnFinished);
        }
        else
        {
            TweenPosition.Begin(m_objActionGroup, 0.3f, m_vActionGroupDefaultPos, OnFinished);
        }

        m_bExpandAni = !m_bExpandAni;
    }

    /// <summary>
    /// Tween completion callback. The panel and mark are shown only after an expand finishes, and
    /// hidden after a collapse.
    /// </summary>
    public void OnFinished(UITweener tween)
    {
        if (m_bExpandAni)
        {
            VisialbeActPanel = true;
            VisialbeActMark = true;
        }
        else
        {
            VisialbeActPanel = false;
            VisialbeActMark = false;
        }
    }

    private bool VisialbeActPanel
    {
        set
        {
            if (null != m_objActPanel)
            {
                m_objActPanel.SetActive(value);
            }
        }
    }

    private bool VisialbeActMark
    {
        set
        {
            if (null != m_objActMark)
            {
                m_objActMark.SetActive(value);
            }
        }
    }
    #endregion

    #region Hide Click

    //设置遮挡类型
    public void SetHideType(EHideType eType)
    {
        // Maps the hide mode to a sprite: None uses EffectType0, HideStage EffectType1 and
        // HideWing EffectType2. Any other value returns without changing the button.
        if (null == m_sprHideType)
            return;

        string szSprSpecialHide = "EffectType0";
        switch (eType)
        {
            case EHideType.None:
                break;
            case EHideType.HideStage:
                szSprSpecialHide = "EffectType1";
                break;
            case EHideType.HideWing:
                szSprSpecialHide = "EffectType2";
                break;
            default:
                return;
        }

        m_sprHideType.spriteName = szSprSpecialHide;
        // The sprite is sized by its transform scale, here the outer rectangle of the new sprite.
        m_sprHideType.transform.localScale = new Vector3(m_sprHideType.sprite.outer.width, m_sprHideType.sprite.outer.height, 1);
    }

    #endregion

    #region Wedding Effect

    //获得挂载婚礼特效父节点
    public GameObject getWeddingEffectObj()
    {
        // Looks the anchor up again on every call, and returns null when it is missing.
        m_objWeddingEffect = GameObject.Find(m_strUIRoot + "/Main/EffectWeddingGroup/EffectPosition");
        if (null == m_objWeddingEffect)
            return null;

        return m_objWeddingEffect;
    }

    // 显示/隐藏婚礼title特效
    public void setWeddingEffectTitleVisble(bool bShow)
    {
        // Shows or hides the wedding title sprite together with the flower group.
        if (null == m_spEffectTitle && null == m_objEffectFlower)
            return;

        m_spEffectTitle.transform.gameObject.SetActive(bShow);

        // On hide, the flower tween is reset to run from transparent to opaque, ready for the next
        // show.
        if (true != bShow)
        {
            TweenColor tc = m_objEffectFlower.GetComponent<TweenColor>();
            if (null != tc)
            {
                tc.from = new Color(1, 1, 1, 0);
                tc.to = new Color(1, 1, 1, 1);
            }
        }
        else
        {
            // On show, the flowers fade to opaque over the entrance step's effect time, but only
            // when wedding data is loaded.
            if( null != WeddingProcessLogic.Instance.m_WeddingData)
                TweenColor.Begin(m_objEffectFlower, (float)WeddingProcessLogic.Instance.m_WeddingData.EntranceStep.EffectTime, new Color(1, 1, 1, 1));

        }

        m_objEffectFlower.SetActive(bShow);
    }

    // 显示婚礼title特效字体
    void setWeddingEffectTitleText(string sztext)
    {
        // Sets the title's sprite name; visibility is handled separately by
        // setWeddingEffectTitleVisble.
        if (null == m_spEffectTitle)
            return;

        m_spEffectTitle.spriteName = sztext;

    }


    #endregion

    #region Love Mode Game Test

    //模拟爱恋舞房间ID
    public int LoversModeGameTest
    {
        get
        {
            int nRet = 0;
            if (null != m_objLoversModeGameIdLabel)
            {
                // TryParse sets nRet to 0 when the label text is not a valid integer, so the
                // property returns 0 in that case.
                int.TryParse(m_objLoversModeGameIdLabel.text, out nRet);
            }

            return nRet;
        }
    }

    #endregion

}
