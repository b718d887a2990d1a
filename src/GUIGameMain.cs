/*
 * Builds and runs the game's main menu screen. OnInitMainUI caches NGUI widgets found by hierarchy
 * path and fills in the player's name, level, head icon and title. It hides or shows buttons by
 * server system switches, offline play and the build's distribution channel, and moves the
 * player's character model under the UI avatar slot. While the screen is open, Update drives the
 * loading indicator, GameMainTick (registered with MainLoopScript) drives the course badge, and
 * event handlers refresh the title, name and settings button. Several button groups slide between
 * two cached tween positions, each with its own bool flipped on every call. OnInitMainUI must run
 * before the other members because they read its cached fields, and OnDestroyUI undoes its
 * registrations and returns the character to its saved scene transform.
 */
using System;
using System.IO;
using UnityEngine;

public class GUIGameMain : GUIBase
{
    /// <summary>
    /// Shown or hidden only through bShowActionPowerRewardBtn. If the path lookup in OnInitMainUI
    /// finds nothing it stays null, and that method then does nothing.
    /// </summary>
    private GameObject m_ObjActionPowerRewardBtn;
    private GameObject m_ObjPhysicalPoint;
    private UILabel m_lblPhysicalPoint;
    private UILabel m_lblPhysicalupTime;

    /// <summary>
    /// Loading indicator on the avatar. OnInitMainUI and every Update make it visible while the
    /// controlled player's LoadAspectProgress is at most 1, for example 0.4 or exactly 1.0, and
    /// hidden once it goes above 1.
    /// </summary>
    private LoadingWaitEvent m_LoadingEvent;
    private GameMainUILogic m_GameUIMainLogic;
    private GameObject m_objMain;
    /// <summary>
    /// Local position, rotation and player scale the character had in the scene before OnInitMainUI
    /// moved it under the avatar slot; OnDestroyUI writes these three values back.
    /// </summary>
    private Vector3 m_PlayerOldPos;
    private Quaternion m_PlayerOldRot;
    private Vector3 m_PlayerOldScale;
    /// <summary>
    /// Static, so every instance of this screen shares it: the one-time query in OnInitMainUI runs
    /// only for the first main screen opened in the process, not once per screen.
    /// </summary>
    private static bool m_bLoadFirst = true;
    private UITexture m_PlayerIcon;
    private GameObject m_PlayerAvatar;
    private GameObject m_objSetting;
    private GameObject m_objVipLivenessInfo;
    private UISlicedSprite m_sprVipLiveness;
    private GameObject m_objVipSetting;
    private GameObject m_objRechargeAward;
    /// <summary>
    /// Upper button row that slides together with the bottom group in TweenButtonGroup. Its tween
    /// endpoints are copied at init, so later tweens always use that original pair even though
    /// TweenPosition.Begin changes the component's own from/to.
    /// </summary>
    private GameObject m_objBtnUp;
    private TweenPosition m_TpButtonUp;
    private Vector3 m_vTpUpFrom;
    private Vector3 m_vTpUpTo;
    private GameObject m_objButtonGroup;
    private UIGrid m_gridButtonGroup;
    private TweenPosition m_TpButtonGroup;
    private Vector3 m_vTpButtonFrom;
    private Vector3 m_vTpButtonTo;
    /// <summary>
    /// Collapse state of the bottom group. It is false at init, which places the group at its
    /// tween's 'to' position. Each TweenButtonGroup call flips it, and RotaShowBtn reads it to pick
    /// the show button's rotation.
    /// </summary>
    private bool m_bButtonFlag;
    /// <summary>
    /// The same five-field pattern repeats for four more button areas, with the prefixes 91, Tb, fl
    /// and mmy. Their flags start true, so each area is placed at its tween's 'from' position.
    /// </summary>
    private GameObject m_91objButtonGroup;
    private UIGrid m_91gridButtonGroup;
    private TweenPosition m_91TpButtonGroup;
    private Vector3 m_91vTpButtonFrom;
    private Vector3 m_91vTpButtonTo;
    private bool m_91bButtonFlag;
    private GameObject m_TbobjButtonGroup;
    private UIGrid m_TbgridButtonGroup;
    private TweenPosition m_TbTpButtonGroup;
    private Vector3 m_TbvTpButtonFrom;
    private Vector3 m_TbvTpButtonTo;
    private bool m_TbbButtonFlag;
    private GameObject m_GuildButtonObj;
    private GameObject m_flobjButtonGroup;
    private UIGrid m_flgridButtonGroup;
    private TweenPosition m_flTpButtonGroup;
    private Vector3 m_flvTpButtonFrom;
    private Vector3 m_flvTpButtonTo;
    private bool m_flbButtonFlag;
    private GameObject m_mmyobjButtonGroup;
    private UIGrid m_mmygridButtonGroup;
    private TweenPosition m_mmyTpButtonGroup;
    private Vector3 m_mmyvTpButtonFrom;
    private Vector3 m_mmyvTpButtonTo;
    private bool m_mmybButtonFlag;
    /// <summary>
    /// True while the avatar slot sits at the main-screen anchor. ScalePlayer uses it to choose the
    /// tween direction and flips it after every call.
    /// </summary>
    private bool m_bScaleMain = true;
    private UserHeadIconWidget headIconWidget;
    private GameObject m_ActiveBoard;
    private GameObject m_ActiveArea;
    /// <summary>
    /// Slide targets for m_ActiveArea computed in InitActive. Back is the area's local position at
    /// init; Pop is the same position moved right along x by the width of the board's frame.
    /// </summary>
    private Vector3 m_ActiveBoardPop;
    private Vector3 m_ActiveBoardBack;
    private GameObject m_objActiveBtn;
    private UILabel m_LabTip;

    private UIPlayerTitle m_PlayerTitle;
    private GameObject m_CourseInfoNum;
    private UILabel m_NameLabel;
    private UILabel m_LevLabel;
    private GameObject m_TimingLotteryObj;
    private UILabel m_TimingLotteryLabel;
    private GameObject m_TimingFruitObj;
    private UILabel m_TimingFruitLabel;         

    /// <summary>
    /// Instance flag that limits the mobile-data warning in CheckNonWifiDownload to one check per
    /// instance of this screen.
    /// </summary>
    private bool m_bCheckNonWifiDownload; 
    private GameObject m_objActiveGroup;
    private UILabel m_AciveCountLabel;
    private GameObject m_objGMActiveIconGroup;
    private UILabel m_objGMAwardCount;
    private UILabel m_objGMAwardInfo;
    private GameObject m_objShowBtn;
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        // Each toolbar show call here has a matching hide call in OnDestroyUI, so these toolbars
        // are shown only while this screen exists.
        NOChannelLogic.Instance.NO_ShowToolBar();
        UcChannelLogic.Instance.UC_ShowToolsBar();

		if (CommonDefines.IsSouGouAndroidVersion())
		{
			SouGouChannelLogic.Instance.SouGou_SetIsMainUI(true);
		}
        else if (CommonDefines.IsKuGouAndroidVersion())
        {
            KuGouChannelLogic.Instance.KuGou_ShowTools();
        }
        //!!!see 仅在游戏主界面执行一次
        //360码元防沉迷
        if (m_bLoadFirst)
        {
            //SDK登陆完成后游戏立即向360服务器发起上线信息
            if (CommonDefines.IsQiHoo360AndroidVersion())
            {
                QiHoo360ChannelLogic.Instance.QiHooAntiAddictionQuery();
            }
            m_bLoadFirst = false;
        }
		//!!!see 包裹诞生了...
        Wardrobe.Instance.CheckOverdue();

        // Every handler registered in this method is unregistered in OnDestroyUI. A new
        // registration needs its removal added there, or it stays attached after the screen
        // closes.
        EventMgr.Instance.RegisterEvent(EEventType.MainUI_UpdateSysSetting, UpdateSysSettingBtn);
        // Advances the music player only when nothing is playing, so reopening the screen does not
        // skip a track that is already playing.
        if (MusicPlayerMgr.Instance.IsPlay == false)
        {
            MusicPlayerMgr.Instance.Next();
        }
        MusicPlayerMgr.Instance.Create();
        NoticeLogic.Instance.ShowNotice();
        Performance.Instance.BeginFPSCheck(); 
        ClientLogin.FirstLogin = false;

        // CanShowSignInUI is cleared before the menu opens. Reopening this screen therefore does
        // not open the sign-in menu again until that flag is set true once more and sign-in is
        // still possible today.
        if(ActiveSingIn.Instance.CanShowSignInUI &&
            ActiveSingIn.Instance.canSignInToday())
        {
            ActiveSingIn.Instance.CanShowSignInUI = false;
            ActiveMgr.Instance.OpenActiveMenuUI(ActiveTitle.EActiveTitle_Signin);       
        }	

        // RotaShowBtn turns this object when the bottom group is toggled, and it returns early
        // when this lookup found nothing.
        m_objShowBtn = GameObject.Find(m_strUIRoot + "/GameMainUI/FuncGroup/ShowButton/ShowButton/Show_6");
	
        // The logic component is read from the root of this UI's own object. It stays null if that
        // root is not found, and the later uses of m_GameUIMainLogic in this method check for null
        // first.
        GameObject uiRoot = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + this.m_UIObject.name);
        if (uiRoot != null)
        {
            this.m_GameUIMainLogic = uiRoot.GetComponent<GameMainUILogic>();
        }
        m_objMain = GameObject.Find(m_strUIRoot + "/GameMainUI");

        // objPlayerIconObj is reused as a scratch variable for each of the following path lookups,
        // so its value always refers to the most recent lookup.
        GameObject objPlayerIconObj = GameObject.Find(m_strUIRoot + "/GameMainUI/PlayerInfo/PlayerIcon");
        if( null != objPlayerIconObj )
        {           
            m_PlayerIcon = objPlayerIconObj.GetComponent<UITexture>();
            if( null != m_PlayerIcon )
            {
                // The previous widget, which is null on a first open, is passed in, and the
                // returned widget is kept so OnDestroyUI can release it.
                string strIconID = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.HeadIconId;
                headIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(headIconWidget, strIconID, m_PlayerIcon);
            }			
        }

        objPlayerIconObj = GameObject.Find(m_strUIRoot + "/GameMainUI/PlayerInfo/Name");
        if (null != objPlayerIconObj)
        {
            m_NameLabel = objPlayerIconObj.GetComponent<UILabel>();
            if (null != m_NameLabel && null != m_PlayerControl.ControlPlayer)
            {
                m_NameLabel.text = m_PlayerControl.ControlPlayer.PlayerName;
                // Name colour and outline colour both depend on the player's sex, and both come
                // from the data loader rather than the label's prefab settings.
                m_NameLabel.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(m_PlayerControl.ControlPlayer.PlayerSex);
                m_NameLabel.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(m_PlayerControl.ControlPlayer.PlayerSex);
            }
        }

        objPlayerIconObj = GameObject.Find(m_strUIRoot + "/GameMainUI/PlayerLoading/Loading");
        if (null != objPlayerIconObj)
        {
            m_LoadingEvent = objPlayerIconObj.GetComponent<LoadingWaitEvent>();
        }

        objPlayerIconObj = GameObject.Find(m_strUIRoot + "/GameMainUI/PlayerInfo/LV");
        if (null != objPlayerIconObj)
        {
            m_LevLabel = objPlayerIconObj.GetComponent<UILabel>();
            // The level is written as soon as the label is cached. RefreshControlPlayerLv is also
            // public, so it can refresh this label again later.
            RefreshControlPlayerLv();
        }

        //VipHead
        VipHeadIcon headIcon = NGUITools.FindChildComponent<VipHeadIcon>(m_objMain, "PlayerInfo/VipHead");
        if (null != headIcon)
        {
            headIcon.ResId = DiamondMemberMgr.Instance.GetVipDecalId(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer as DancePlayer, EVipResStyle.Head);
        }

        //Player
        m_PlayerTitle = NGUITools.FindChildComponent<UIPlayerTitle>(m_objMain, "PlayerInfo/Player");
        if (null != m_PlayerTitle)
        {
            m_PlayerTitle.ResetInfo(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerName,
                                    GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex,
                                    GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.VipLvl,
                                    (int)GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.TagID,
                                    GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GuildName);
        }

        // Registration must come before the FireEvent below. Otherwise RefreshSelVipLvl would miss
        // that event and would not re-apply the title through the event path.
        EventMgr.Instance.RegisterEvent(EEventType.Refresh_VIPLEVEL, RefreshSelVipLvl);
        EventMgr.Instance.RegisterEvent(EEventType.Player_ReName, OnNameChange);

		/////////////////////////////////钻石会员 损坏已优化
		EventMgr.Instance.FireEvent(EEventType.Refresh_VIPLEVEL, null);

        m_objSetting = GameObject.Find(m_strUIRoot + "/GameMainUI/ButtonGroupUp/Button/SysButton");

		m_GuildButtonObj = GameObject.Find(m_strUIRoot + "/GameMainUI/ButtonGroup/Button/TeamButton");
		// The guild button is hidden whenever the Guild switch is off. Unlike most switch checks
		// in this class, offline play does not keep it visible.
		if( m_GuildButtonObj != null && !ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.Guild))
		{
			m_GuildButtonObj.SetActive( false );
		}

		//老虎机
		GameObject objTigerButton = GameObject.Find(m_strUIRoot + "/GameMainUI/TopButtonGroup/TigerButton");
		// Same rule as the guild button: only the FruitSlot switch decides, with no offline
		// exception.
		if( objTigerButton != null && !ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.FruitSlot))
		{
			objTigerButton.SetActive(false);
		}
		//管理定时活动
		m_TimingFruitObj = GameObject.Find( m_strUIRoot + "/GameMainUI/TopButtonGroup/TigerButton/Tips");
		GameObject objTimingFruit = GameObject.Find( m_strUIRoot +"/GameMainUI/TopButtonGroup/TigerButton/Tips/Time");
		if( null != objTimingFruit )
		{
			m_TimingFruitLabel = objTimingFruit.GetComponent<UILabel>();
		}
		if( null != m_TimingFruitObj )
		{
			m_TimingFruitObj.SetActive( false );
		}
		m_TimingLotteryObj = GameObject.Find( m_strUIRoot + "/GameMainUI/TopButtonGroup/EggButton/Tips");
		GameObject objTimingLottery = GameObject.Find( m_strUIRoot +"/GameMainUI/TopButtonGroup/EggButton/Tips/Time");
		if( null != objTimingLottery )
		{
			m_TimingLotteryLabel = objTimingLottery.GetComponent<UILabel>();
		}
		if( null != m_TimingLotteryObj )
		{
			m_TimingLotteryObj.SetActive( false );
		}

		//限时抢购
		GameObject  objLimitBuyButton = GameObject.Find(m_strUIRoot + "/GameMainUI/TopButtonGroup/LimitBuyButton");
		// The limit-buy button also depends only on its switch, with no offline exception.
		if( objLimitBuyButton != null && !ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.LimitBuy))
		{
			objLimitBuyButton.SetActive( false );
		}
        //体力奖励领取
        m_lblPhysicalPoint = NGUITools.FindChildComponent<UILabel>(m_objMain, "HPGroup/Label");
        m_lblPhysicalupTime = NGUITools.FindChildComponent<UILabel>(m_objMain, "HPGroup/Tips/Label");
        m_ObjPhysicalPoint = GameObject.Find(m_strUIRoot + "/GameMainUI/PhysicalPoint");
        m_ObjActionPowerRewardBtn = GameObject.Find(m_strUIRoot + "/GameMainUI/TopButtonGroup/ActionPowerButton");
		// This is the rule used by most switch checks here: a button is hidden only when playing
		// online with its switch off. In offline play it stays visible.
		if( !OfflinePlay.Offline && !ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.SystemSettings) && m_objSetting != null )
		{
			m_objSetting.SetActive( false );
		}

		GameObject objQuestion = GameObject.Find( m_strUIRoot + "/GameMainUI/ButtonGroupUp/Button/QueButton");

		// SDK builds always hide the question button. Other builds hide it only when playing
		// online with the Ask switch off.
		if (CommonDefines.IsSDKVersion() == true)
		{
			if (null != objQuestion)
			{
				objQuestion.SetActive(false);
			}
		}
		else if( !OfflinePlay.Offline && !ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.Ask) && null != objQuestion )
		{
			objQuestion.SetActive( false );
		}

        m_objRechargeAward = GameObject.Find(m_strUIRoot + "/GameMainUI/TopButtonGroup/RechargeAwardButton");

		m_objVipSetting = GameObject.Find(m_strUIRoot + "/GameMainUI/TopButtonGroup/VipLivenessButton");
		m_objVipLivenessInfo = GameObject.Find(m_strUIRoot + "/GameMainUI/TopButtonGroup/VipLivenessButton/Info");
        m_sprVipLiveness = NGUITools.FindChildComponent<UISlicedSprite>(m_UIObject, "GameMainUI/TopButtonGroup/VipLivenessButton/Button/Background");

		UIButton uibtnRank = NGUITools.FindChildComponent<UIButton>(m_UIObject, "GameMainUI/FuncGroup/RankButton");

        m_bScaleMain = true;

        m_PlayerAvatar = GameObject.Find(m_strUIRoot + "/GameMainUI/AvatarGroup/AvatarObject");
        // The avatar slot copies world position and local scale from a per-sex main-screen anchor.
        // ScalePlayer later tweens between this anchor and the per-sex other anchor.
        GameObject mainAvatarObj = GlobalScriptInstanceMgr.Instance.GetMainUIPlayerTrans(GUIBase.m_PlayerControl.ControlPlayer.PlayerSex);

        if (null != m_PlayerAvatar && null != mainAvatarObj)
        {
            m_PlayerAvatar.transform.position = mainAvatarObj.transform.position;
            m_PlayerAvatar.transform.localScale = mainAvatarObj.transform.localScale;
        }

        // The scene transform is saved before reparenting so OnDestroyUI can restore it. The order
        // matters because once the parent changes, localPosition and localRotation are measured
        // against the avatar slot.
        if (null != m_PlayerControl && null != m_PlayerControl.ControlPlayer && null != m_PlayerControl.ControlPlayer.gameObject)
        {
            // 保存玩家在场景中旧的旋转和位置信息
            this.m_PlayerOldPos = m_PlayerControl.ControlPlayer.gameObject.transform.localPosition;
            this.m_PlayerOldRot = m_PlayerControl.ControlPlayer.gameObject.transform.localRotation;
            this.m_PlayerOldScale = m_PlayerControl.ControlPlayer.PlayerScale;

            // Dynamic light and the collider stay off while the character is shown in the menu.
            // OnDestroyUI turns both back on.
            GUIBase.m_PlayerControl.ControlPlayer.SetUseDynamicLight(false);
            GUIBase.m_PlayerControl.ControlPlayer.SetColliderActive(false);
            // 设置玩家正确的父对象
            if (null != m_PlayerAvatar)
            {
                GUIBase.m_PlayerControl.ControlPlayer.gameObject.transform.parent = m_PlayerAvatar.transform;
            }
            // 设置玩家到UI上的正确旋转和位置
            GUIBase.m_PlayerControl.ControlPlayer.gameObject.transform.localPosition = Vector3.zero;
            GUIBase.m_PlayerControl.ControlPlayer.gameObject.transform.localRotation = Quaternion.identity;
            GUIBase.m_PlayerControl.ControlPlayer.PlayerScale = Vector3.one;
            // 设置玩家层和layer
            GUIBase.m_PlayerControl.ControlPlayer.PlayerLayer = ELayer.UI2D;
            GUIBase.m_PlayerControl.ControlPlayer.gameObject.layer = LayerMask.NameToLayer("UI2DLayer");
            GUIBase.m_PlayerControl.ControlPlayer.Visiable(true);
            GUIBase.m_PlayerControl.ControlPlayer.ResetPlayerAnimations();
            GUIBase.m_PlayerControl.ResetAvatar();

            // Goes through the GameUIMainLogic property, which returns the component found under
            // the UI root earlier in this method.
            GameUIMainLogic.PlayRest();
        }

        // The flag is false, so the bottom group and upper row snap to their tween 'to' positions
        // here without animation.
        m_bButtonFlag = false;
        m_objButtonGroup = this.GetChildObject(m_UIObject.transform, "GameMainUI/ButtonGroup/Button");
        if (null != m_objButtonGroup)
        {
            m_TpButtonGroup = m_objButtonGroup.GetComponent<TweenPosition>();
            if (null != m_TpButtonGroup)
            {
                Vector3 vPos = m_bButtonFlag ? m_TpButtonGroup.from : m_TpButtonGroup.to;
                m_objButtonGroup.transform.localPosition = vPos;
                m_vTpButtonFrom = m_TpButtonGroup.from;
                m_vTpButtonTo = m_TpButtonGroup.to;
            }
            m_gridButtonGroup = m_objButtonGroup.GetComponent<UIGrid>();
        }

        m_objBtnUp = this.GetChildObject(m_UIObject.transform, "GameMainUI/ButtonGroupUp/Button");
        if (null != m_objBtnUp)
        {
            m_TpButtonUp = m_objBtnUp.GetComponent<TweenPosition>();
            if (null != m_TpButtonUp)
            {
                Vector3 vPos = m_bButtonFlag ? m_TpButtonUp.from : m_TpButtonUp.to;
                m_objBtnUp.transform.localPosition = vPos;
                m_vTpUpFrom = m_TpButtonUp.from;
                m_vTpUpTo = m_TpButtonUp.to;
            }
        }

        // Badge under the course button whose visibility GameMainTick sets on every tick.
        m_CourseInfoNum = this.GetChildObject(m_UIObject.transform, "GameMainUI/ButtonGroup/Button/CourseButton/InfoNumBack");

        // Called once right away so the badge is correct before the first update. The same handler
        // is removed in OnDestroyUI.
        GameMainTick(0f);
        MainLoopScript.AddUpdateHandler(EUpdatePriority.High, GameMainTick);

        #region 百度渲染
        m_91objButtonGroup = this.GetChildObject(m_UIObject.transform, "GameMainUI/91Area/ButtonArea");
        if (null != m_91objButtonGroup)
        {
            m_91TpButtonGroup = m_91objButtonGroup.GetComponent<TweenPosition>();
            // Setting the flag true before positioning places the area at 'from'. The first
            // Tween91ButtonGroup call flips it to false and slides the area to 'to'.
            m_91bButtonFlag = true;
            if (null != m_91TpButtonGroup)
            {
                Vector3 vPos = m_91bButtonFlag ? m_91TpButtonGroup.from : m_91TpButtonGroup.to;
                m_91objButtonGroup.transform.localPosition = vPos;
                m_91vTpButtonFrom = m_91TpButtonGroup.from;
                m_91vTpButtonTo = m_91TpButtonGroup.to;
            }
            m_91gridButtonGroup = m_91objButtonGroup.GetComponent<UIGrid>();
        }
        #endregion

        #region 淘宝渲染
        m_TbobjButtonGroup = this.GetChildObject(m_UIObject.transform, "GameMainUI/TBTArea/ButtonArea");
        if (null != m_TbobjButtonGroup)
        {
            m_TbTpButtonGroup = m_TbobjButtonGroup.GetComponent<TweenPosition>();
            // Same setup as the 91 area. InitAllChannelBtn later deactivates the whole TBT area on
            // builds that are not the matching channel build.
            m_TbbButtonFlag = true;
            if (null != m_TbTpButtonGroup)
            {
                Vector3 vPos = m_TbbButtonFlag ? m_TbTpButtonGroup.from : m_TbTpButtonGroup.to;
                m_TbobjButtonGroup.transform.localPosition = vPos;
                m_TbvTpButtonFrom = m_TbTpButtonGroup.from;
                m_TbvTpButtonTo = m_TbTpButtonGroup.to;
            }
            m_TbgridButtonGroup = m_TbobjButtonGroup.GetComponent<UIGrid>();
        }
        #endregion

        #region 飞流渲染
        // This window and its button area are scaled to one and given tween endpoints only on the
        // matching channel build; on other builds these fields stay null and
        // TweenFeiLiuButtonGroup returns early.
        if (CommonDefines.IsFeiLiuAndroidversion())
        {
            GameObject window = GetChildObject(m_UIObject.transform, "GameMainUI/FLArea");
            if (window != null)
            {
                window.transform.localScale = Vector3.one;
            }
            m_flobjButtonGroup = this.GetChildObject(m_UIObject.transform, "GameMainUI/FLArea/ButtonArea");
            if (null != m_flobjButtonGroup)
            {
                m_flobjButtonGroup.transform.localScale = Vector3.one;
                m_flTpButtonGroup = m_flobjButtonGroup.GetComponent<TweenPosition>();
                m_flbButtonFlag = true;
                if (null != m_flTpButtonGroup)
                {
                    Vector3 vPos = m_flbButtonFlag ? m_flTpButtonGroup.from : m_flTpButtonGroup.to;
                    m_flobjButtonGroup.transform.localPosition = vPos;
                    m_flvTpButtonFrom = m_flTpButtonGroup.from;
                    m_flvTpButtonTo = m_flTpButtonGroup.to;
                }
                m_flgridButtonGroup = m_flobjButtonGroup.GetComponent<UIGrid>();
            }
        }

        #endregion

        #region 木蚂蚁窗体
        // Same setup as the block above for the ant area. Other builds leave the mmy fields null,
        // so TweenZalteNoButtonGroup does nothing.
        if (CommonDefines.IsZalteNoAndroidversion())
        {
            GameObject window = GetChildObject(m_UIObject.transform, "GameMainUI/AntArea");
            if (window != null)
            {
                window.transform.localScale = Vector3.one;
            }
            m_mmyobjButtonGroup = this.GetChildObject(m_UIObject.transform, "GameMainUI/AntArea/ButtonArea");
            if (null != m_mmyobjButtonGroup)
            {
                m_mmyobjButtonGroup.transform.localScale = Vector3.one;
                m_mmyTpButtonGroup = m_mmyobjButtonGroup.GetComponent<TweenPosition>();
                m_mmybButtonFlag = true;
                if (null != m_mmyTpButtonGroup)
                {
                    Vector3 vPos = m_mmybButtonFlag ? m_mmyTpButtonGroup.from : m_mmyTpButtonGroup.to;
                    m_mmyobjButtonGroup.transform.localPosition = vPos;
                    m_mmyvTpButtonFrom = m_mmyTpButtonGroup.from;
                    m_mmyvTpButtonTo = m_mmyTpButtonGroup.to;
                }
                m_mmygridButtonGroup = m_mmyobjButtonGroup.GetComponent<UIGrid>();
            }
        }

        #endregion

        // The tip shows the update message only in non-dev builds that need a version update. In
        // every other case its object is deactivated.
        GameObject objTip = this.GetChildObject(m_UIObject.transform, "TIP");

        if (null != objTip)
        {
            m_LabTip = objTip.GetComponent<UILabel>();
            if (null != m_LabTip)
            {
                if (!CommonDefines.IsDevVersion() && CommonHeader.NEED_UPDATE_VERSION)
                {
                    m_LabTip.text = m_ClientLoader.GetMessageTxt(MESSAGE_ID.A_NEW_VERSION_TO_UPDATE);
                }
                else
                {
                    m_LabTip.gameObject.SetActive(false);
                }
            }
        }

        // Runs after the channel areas above were set up. On non-matching builds it deactivates
        // the 91 and TBT areas whose tween data was just cached.
        InitAllChannelBtn();

        PublicUIMgr.Instance.SetPublicUIParam(null, null, true);
        //主界面活动开放图标
        InitActive();
        InitGMActiveAward();

        RefreshGiftEffect();
        if (null != m_GameUIMainLogic)
        {
            m_GameUIMainLogic.ShowActiveMsg();
        }

        // The non-Wi-Fi prompt is checked last, after the rest of the screen is built, and at most
        // once for this instance.
        CheckNonWifiDownload();

        PublicUIMgr.Instance.ShowMiniChat = false;

        // With no controlled player the indicator is hidden here. Update changes it again only
        // once a player exists.
        if (null != m_LoadingEvent)
        {
            if (null != m_PlayerControl.ControlPlayer)
            {
                m_LoadingEvent.Visiable = m_PlayerControl.ControlPlayer.LoadAspectProgress <= 1f;
            }
            else
            {
                m_LoadingEvent.Visiable = false;
            }
        }

        // Applies the current action power reward state once at open; later changes come through
        // calls to bShowActionPowerRewardBtn.
        bShowActionPowerRewardBtn(PhysicalSystemLogic.Instance.bShowActionPowerReward);
    }
    // 玩家缩放
    public void ScalePlayer()
    {
        // Tweens the avatar slot over 0.5 s between the two per-sex anchors. The first call goes
        // from the main anchor to the other one, and the next call goes back, because m_bScaleMain
        // flips after each call.
        if (null == m_PlayerAvatar ||
            null == m_PlayerControl ||
            null == m_PlayerControl.ControlPlayer)
        {
            return;
        }

        GameObject oldObj, newObj;
        oldObj = newObj = null;
        // Both anchors are looked up on every call, so the pair always matches the player's
        // current sex.
        newObj = GlobalScriptInstanceMgr.Instance.GetOtherUIPlayerTrans(GUIBase.m_PlayerControl.ControlPlayer.PlayerSex);
        oldObj = GlobalScriptInstanceMgr.Instance.GetMainUIPlayerTrans(GUIBase.m_PlayerControl.ControlPlayer.PlayerSex);

        if (m_bScaleMain)
        {
            TweenTransform.Begin(m_PlayerAvatar, 0.5f, oldObj.transform, newObj.transform);
        }
        else
        {
            TweenTransform.Begin(m_PlayerAvatar, 0.5f, newObj.transform, oldObj.transform);
        }
        m_bScaleMain = !m_bScaleMain;
    }

    /// <summary>
    /// Reverses OnInitMainUI. It removes the tick handler and event handlers, hides the toolbars,
    /// releases the head icon widget and returns the character to the scene transform saved at
    /// init.
    /// </summary>
    public override void OnDestroyUI()
    {
        MainLoopScript.DelUpdateHandler(GameMainTick);
        EventMgr.Instance.FireEvent(EEventType.CancelGameMainUIInvoke);
        NOChannelLogic.Instance.NO_HideTooBar();
        UcChannelLogic.Instance.UC_HideToolsBar();

		if ( CommonDefines.IsSouGouAndroidVersion() ) 
		{
			SouGouChannelLogic.Instance.SouGou_SetIsMainUI( false );
		}
        else if (CommonDefines.IsKuGouAndroidVersion())
        {
            KuGouChannelLogic.Instance.KuGou_HideTools();
        }

        // Unparenting comes first, so the saved local values are applied with no parent. The
        // collider, dynamic light, scale and PlayerLayer are also restored here.
        if (null != m_DynamicUI && null != m_PlayerControl && null != m_PlayerControl.ControlPlayer)
        {
            GUIBase.m_PlayerControl.ControlPlayer.gameObject.transform.parent = null;
            GUIBase.m_PlayerControl.ControlPlayer.SetColliderActive(true);
            GUIBase.m_PlayerControl.ControlPlayer.SetUseDynamicLight(true);
            GUIBase.m_PlayerControl.ControlPlayer.gameObject.transform.localPosition = this.m_PlayerOldPos;
            GUIBase.m_PlayerControl.ControlPlayer.gameObject.transform.localRotation = this.m_PlayerOldRot;
            GUIBase.m_PlayerControl.ControlPlayer.PlayerScale = this.m_PlayerOldScale;
            GUIBase.m_PlayerControl.ControlPlayer.PlayerLayer = ELayer.Default;
        }

        // Releases the widget kept from ChangeUserHeadIconWidget in OnInitMainUI.
        UserHeadIconWidget.ReleaseUserHeadIconWidget(headIconWidget);

        EventMgr.Instance.UnRegisterEvent(EEventType.MainUI_UpdateSysSetting, UpdateSysSettingBtn);
        EventMgr.Instance.UnRegisterEvent(EEventType.Refresh_VIPLEVEL, RefreshSelVipLvl);
        EventMgr.Instance.UnRegisterEvent(EEventType.Player_ReName, OnNameChange);
        // Also closes the active board switch and stops the FPS check started in OnInitMainUI.
        ActiveMgr.Instance.ActiveBoardOpenSwitch = false;
        Performance.Instance.FPSCheckBreak();
        IntegralBannerController.Instance.CloseBanner();
    }

    public override void Update()
    {
        // Unlike OnInitMainUI, a null player leaves the indicator in its current state instead of
        // hiding it.
        if (null != m_LoadingEvent && null != m_PlayerControl.ControlPlayer)
        {
            m_LoadingEvent.Visiable = m_PlayerControl.ControlPlayer.LoadAspectProgress <= 1f;
        }

        // The banner controller is updated through this screen's Update, and OnDestroyUI closes
        // the banner.
        IntegralBannerController.Instance.Update();
    }

    public override void OnFocus(object obj)
    {
        // Shows the shared chat widget only when the chat screen itself is not open.
        if (m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT))
        {
            PublicUIMgr.Instance.ShowChatWidget = false;
        }
        else
        {
            PublicUIMgr.Instance.ShowChatWidget = true;
        }
    }

    public override EBackgroundState showBackgroundState
    {
        get { return EBackgroundState.Hide; }
    }

	/// <summary>
	/// Each region looks up one channel button and sets it from a build check, skipping null
	/// lookups. Most regions use SetActive. The last three instead scale the button to one or to
	/// zero, which leaves the object active but invisible.
	/// </summary>
	private void InitAllChannelBtn ()
	{
        #region uc侧边栏
        GameObject objUcSdkBtn = GameObject.Find(m_strUIRoot + "/GameMainUI/FuncGroup/SDK01/UCButton");
        if (CommonDefines.IsUCIOSVersion() || CommonDefines.IsUCAndroidVersion())
        {
            if (null != objUcSdkBtn)
            {
                objUcSdkBtn.SetActive(false);
            }
        }
        else
        {
            if (null != objUcSdkBtn)
            {
                objUcSdkBtn.SetActive(false);
            }
        }
        #endregion

        #region 91助手
        GameObject obj91Button = GameObject.Find(m_strUIRoot + "/GameMainUI/FuncGroup/SDK01/91Button");
        GameObject obj91MenuArea = GameObject.Find(m_strUIRoot + "/GameMainUI/91Area");
        if (CommonDefines.Is91IOSVersion() || CommonDefines.Is91AndroidVersion())
        {
            if (obj91Button != null)
                obj91Button.SetActive(false);
        }
        else
        {
            if (obj91Button != null)
                obj91Button.SetActive(false);
            if (obj91MenuArea)
                obj91MenuArea.SetActive(false);
        }
        #endregion 

        #region PP助手
        GameObject objPPButton = GameObject.Find( m_strUIRoot + "/GameMainUI/FuncGroup/PPButton");
        if( CommonDefines.IsPPIOSVersion() )
		{
			if( null != objPPButton )
			{
				objPPButton.SetActive( true );
			}
		}
		else
		{
			if( null != objPPButton )
			{
				objPPButton.SetActive( false );
			}
		}
        #endregion

        #region 淘宝
        GameObject objTBTButton = GameObject.Find(m_strUIRoot + "/GameMainUI/FuncGroup/TBTButton");
        GameObject objTBTMenuArea = GameObject.Find(m_strUIRoot + "/GameMainUI/TBTArea");
        if (CommonDefines.IsTBIOSVersion())
        {
            if (objTBTButton != null)
                objTBTButton.SetActive(true);
        }
        else
        {
            if (objTBTButton != null)
                objTBTButton.SetActive(false);
            if (objTBTMenuArea != null)
                objTBTMenuArea.SetActive(false);
        }
        #endregion

        #region 快玩
        GameObject kwButton = GameObject.Find(m_strUIRoot + "/GameMainUI/FuncGroup/SDK01/KWButton");
        if (CommonDefines.IsKWIOSVersion() || CommonDefines.IsKWAndroidVersion())
        {
            if (kwButton != null)
                kwButton.SetActive(true);
        }
        else
        {
            if (kwButton != null)
                kwButton.SetActive(false);
        }
        #endregion
        #region PP手助
        GameObject objPPSButton = GameObject.Find(m_strUIRoot + "/GameMainUI/FuncGroup/PPSButton");
        if (CommonDefines.IsPPSIOSVersion())
        {
            if (null != objPPSButton)
            {
                objPPSButton.SetActive(true);
            }
        }
        else
        {
            if (null != objPPSButton)
            {
                objPPSButton.SetActive(false);
            }
        }
        #endregion

        #region 91当乐
        GameObject obj91DJButton = GameObject.Find(m_strUIRoot + "/GameMainUI/FuncGroup/91DJButton");
        if (CommonDefines.Is91DJIOSVersion())
        {
            if (null != obj91DJButton)
            {
                obj91DJButton.SetActive(true);
            }
        }
        else
        {
            if (null != obj91DJButton)
            {
                obj91DJButton.SetActive(false);
            }
        }
        #endregion

		#region 当乐
		GameObject dlButton = GameObject.Find(m_strUIRoot + "/GameMainUI/FuncGroup/SDK01/DLButton");
		if (CommonDefines.IsDownjoyAndroidVersion()) 
		{
			if (null != dlButton) 
			{
				dlButton.SetActive(true);
			}
		}
		else
		{
			if (null != dlButton) 
			{
				dlButton.SetActive(false);
			}
		}
		#endregion

        #region 酷果果按钮
        GameObject m_KgButtonObj = GameObject.Find(m_strUIRoot + "/GameMainUI/FuncGroup/SDK01/KGButton");
        {
            if (null != m_KgButtonObj)
            {
                m_KgButtonObj.SetActive(false);
            }
        }
        #endregion

		#region 360按钮
		GameObject m360ButtonObj = GameObject.Find(m_strUIRoot + "/GameMainUI/FuncGroup/SDK01/360Button");
		if (CommonDefines.IsQiHoo360AndroidVersion()) 
		{
			if (null != m360ButtonObj) 
			{
				m360ButtonObj.SetActive(true);
			}
		}
		else
		{
			if (null != m360ButtonObj) 
			{
				m360ButtonObj.SetActive(false);
			}
		}
		#endregion

        #region 3KWan

        GameObject m3KwanObj = GameObject.Find(m_strUIRoot + "/GameMainUI/FuncGroup/SDK01/3kwanButton");
        if (CommonDefines.IsKKKWanAndroidVersion())
        {
            if (null != m3KwanObj)
            {
                m3KwanObj.SetActive(true);
            }
        }
        else
        {
            if (null != m3KwanObj)
            {
                m3KwanObj.SetActive(false);
            }
        }
        #endregion

		#region 3gm海

		GameObject m3GmhObj = GameObject.Find(m_strUIRoot + "/GameMainUI/FuncGroup/SDK01/3GmhButton");
		if ( m3GmhObj != null )
		{
			// The active state follows the build check directly in both directions, in a single
			// call.
			m3GmhObj.SetActive ( CommonDefines.Is3GAndroidVersion () );
		}
		#endregion

		#region oppo
		
		GameObject oppoButton = GameObject.Find(m_strUIRoot + "/GameMainUI/FuncGroup/OppoButton");
		if (oppoButton != null) 
		{
			if( CommonDefines.IsOppoAndroidVersion () )
			{
				oppoButton.transform.localScale = Vector3.one;
			}
			else
			{
				oppoButton.transform.localScale = Vector3.zero;
			}
		}
		#endregion

        #region 飞流
        GameObject feiliuButton = GameObject.Find(m_strUIRoot + "/GameMainUI/FuncGroup/SDK01/FLButton");
        if (feiliuButton != null)
        {
            if (CommonDefines.IsFeiLiuAndroidversion())
            {
                feiliuButton.transform.localScale = Vector3.one;
            }
            else
            {
                feiliuButton.transform.localScale = Vector3.zero;
            }
        }

        #endregion

        #region 木蚂蚁
        GameObject antButton = GameObject.Find(m_strUIRoot + "/GameMainUI/FuncGroup/SDK01/AntButton");
        if (antButton != null)
        {
            if (CommonDefines.IsZalteNoAndroidversion())
            {
                antButton.transform.localScale = Vector3.one;
            }
            else
            {
                antButton.transform.localScale = Vector3.zero;
            }
        }

        #endregion
	}

    #region   屏蔽设置按钮临时修改
    /// <summary>
    /// 开启or关闭设置按钮
    /// </summary>
    private void UpdateSysSettingBtn(object obj)
    {
        // A null payload is ignored. Any other payload is unboxed as bool, so a payload that is
        // not a bool throws InvalidCastException.
        if (obj == null)
        {
            return;
        }
        else
        {
            bool bShow = (bool)obj;
            if (null != m_objSetting)
            {
                m_objSetting.SetActive(bShow);
            }
        }
    }

    public GameMainUILogic GameUIMainLogic
    {
        get { return m_GameUIMainLogic; }
    }
    #endregion
  

    #region 主界面活动开放图标

    //暂时把活动和没收到的奖励邮件放在离线分 
    void InitActive()
    {
        // The offline icon shows earned points over the daily maximum. For example, 30 stored
        // points with a maximum of 100 gives '30/100'. Zero or negative stored points add no icon.
        if (!OfflinePlay.Offline && OfflineScoreLogic.Instance.CheckCanGetOfflineCoupon())
        {
            int iCanGetPoint = ConfigDB.ReadDataInt(RRM_SAVEDATA.RRM_SAVEDATA_OFFLINE_SCORE);
            if (iCanGetPoint > 0)
            {
                ActiveMgr.Instance.SetShowActiveIcon(ActiveTitle.EActiveTitle_Athletics, EActiveID.Offline, true,
					iCanGetPoint.ToString() + "/" + m_ClientLoader.GetOfflinePerDayMaxPoint().ToString());
            }
        }

        m_ActiveArea = GameObject.Find(m_strUIRoot + "/GameMainUI/ActiveArea");   
        m_ActiveBoard = GameObject.Find(m_strUIRoot + "/GameMainUI/ActiveArea/Activity");
        m_objActiveBtn = GameObject.Find(m_strUIRoot + "/GameMainUI/TopButtonGroup/ActivityButton");
        if (m_ActiveArea != null && m_ActiveBoard != null)
        {
            GameObject objFrame = GetChildObject(m_ActiveBoard.transform, "FrameSliceBack");
            if (objFrame != null)
            {
                // Example: an area at x = 100 with a frame x scale of 300 gives Back x = 100 and
                // Pop x = 400, with y and z unchanged. If the frame or board is missing, both stay
                // at Vector3.zero.
                float fWidth = objFrame.transform.localScale.x;
                m_ActiveBoardBack = m_ActiveArea.transform.localPosition;
                m_ActiveBoardPop = m_ActiveBoardBack;
                m_ActiveBoardPop.x += fWidth;
            }
        }

        // Runs after the board fields are cached, once the offline icon state above has been set.
        ActiveMgr.Instance.UpdateActiveStateIcon();

    }
    public void UpdateActiveIcon(bool bShow, int nCount, string strInfo)
    {
         

    }


    #endregion

    #region GM活动开放图标

    void InitGMActiveAward()
    {
        // The GM award icon is found once here; UpdateGMActiveAward is public, so it can refresh
        // the icon again later.
        m_objGMActiveIconGroup = GameObject.Find(m_strUIRoot + "/GameMainUI/FuncGroup/OnLineActivity/NoticeButton");
        UpdateGMActiveAward();
    }

    public void UpdateGMActiveAward()
    {
        // The icon is hidden offline and when the award count is exactly 0. Any other count,
        // including a negative one, shows it.
        if (null == m_objGMActiveIconGroup)
            return;

        if (OfflinePlay.Offline)
        {
            m_objGMActiveIconGroup.SetActive(false);
            return;
        }

        int nAwardCount = GMActiveAward.Instance.GetGMAwardCount();
        if (nAwardCount == 0)
        {
            m_objGMActiveIconGroup.SetActive(false);
            return;
        }
        m_objGMActiveIconGroup.SetActive(true);

    }
    #endregion




    #region 动画

    private void RotaShowBtn()
    {
        if (null == m_objShowBtn || null == m_TpButtonGroup)
            return;

        // Reads the flag after TweenButtonGroup has flipped it. True targets a z component of 0
        // and false targets -180, over the same duration as the group's slide.
        float f = m_bButtonFlag ? 0f : -180f;
        TweenRotation.Begin(m_objShowBtn, m_TpButtonGroup.duration, new Quaternion(0f, 0f, f, 1f));
    }

    public void TweenButtonGroup()
    {
        if (null == m_objButtonGroup || null == m_TpButtonGroup)
        {
            return;
        }
        // The flag flips first, and then the direction is chosen. True slides from 'to' back to
        // 'from', and false slides from 'from' to 'to'. Snapping to the start first makes every
        // call animate the full distance, even when the previous tween is still running.
        m_bButtonFlag = !m_bButtonFlag;
        Vector3 vFrom = m_vTpButtonFrom;
        Vector3 vTo = m_vTpButtonTo;

        RotaShowBtn();

        if (m_bButtonFlag)
        {
            vFrom = m_vTpButtonTo;
            vTo = m_vTpButtonFrom;
        }
        m_objButtonGroup.transform.localPosition = vFrom;
        TweenPosition.Begin(m_objButtonGroup, m_TpButtonGroup.duration, vTo);

        // The upper row uses the same flag, so both rows always move in the same direction.
        if (null != m_objBtnUp && null != m_TpButtonUp)
        {
            vFrom = m_vTpUpFrom;
            vTo = m_vTpUpTo;
            if (m_bButtonFlag)
            {
                vFrom = m_vTpUpTo;
                vTo = m_vTpUpFrom;
            }
            m_objBtnUp.transform.localPosition = vFrom;
            TweenPosition.Begin(m_objBtnUp, m_TpButtonUp.duration, vTo);
        }
    }

    #region 91渲染
    public void Tween91ButtonGroup()
    {
        if (null == m_91objButtonGroup || null == m_91TpButtonGroup)
        {
            return;
        }
        // Same toggle as TweenButtonGroup, but this flag starts true, so the first call slides
        // from 'from' to 'to'.
        m_91bButtonFlag = !m_91bButtonFlag;
        Vector3 vFrom = m_91vTpButtonFrom;
        Vector3 vTo = m_91vTpButtonTo;
        if (m_91bButtonFlag)
        {
            vFrom = m_91vTpButtonTo;
            vTo = m_91vTpButtonFrom;
        }
        m_91objButtonGroup.transform.localPosition = vFrom;
        TweenPosition.Begin(m_91objButtonGroup, m_91TpButtonGroup.duration, vTo);
    }
    #endregion

    #region 淘宝渲染
    public void TweenTbButtonGroup()
    {
        if (null == m_TbobjButtonGroup || null == m_TbTpButtonGroup)
        {
            return;
        }
        // Same toggle for the TBT area, with its own flag that also starts true.
        m_TbbButtonFlag = !m_TbbButtonFlag;
        Vector3 vFrom = m_TbvTpButtonFrom;
        Vector3 vTo = m_TbvTpButtonTo;
        if (m_TbbButtonFlag)
        {
            vFrom = m_TbvTpButtonTo;
            vTo = m_TbvTpButtonFrom;
        }
        m_TbobjButtonGroup.transform.localPosition = vFrom;
        TweenPosition.Begin(m_TbobjButtonGroup, m_TbTpButtonGroup.duration, vTo);
    }
    #endregion

    #region 飞流渲染
    public void TweenFeiLiuButtonGroup()
    {
        if (null == m_flobjButtonGroup || null == m_flTpButtonGroup)
        {
            return;
        }
        // Same toggle for the FL area. Its fields are set only on the matching channel build, so
        // on other builds this returns early.
        m_flbButtonFlag = !m_flbButtonFlag;
        Vector3 vFrom = m_flvTpButtonFrom;
        Vector3 vTo = m_flvTpButtonTo;
        if (m_flbButtonFlag)
        {
            vFrom = m_flvTpButtonTo;
            vTo = m_flvTpButtonFrom;
        }
        m_flobjButtonGroup.transform.localPosition = vFrom;
        TweenPosition.Begin(m_flobjButtonGroup, m_flTpButtonGroup.duration, vTo);
    }
    #endregion

    #region 木蚂蚁渲染
    public void TweenZalteNoButtonGroup()
    {
        if (null == m_mmyobjButtonGroup || null == m_mmyTpButtonGroup)
        {
            return;
        }
        // Same toggle for the ant area, which is also set up only on its matching channel build.
        m_mmybButtonFlag = !m_mmybButtonFlag;
        Vector3 vFrom = m_mmyvTpButtonFrom;
        Vector3 vTo = m_mmyvTpButtonTo;
        if (m_mmybButtonFlag)
        {
            vFrom = m_mmyvTpButtonTo;
            vTo = m_mmyvTpButtonFrom;
        }
        m_mmyobjButtonGroup.transform.localPosition = vFrom;
        TweenPosition.Begin(m_mmyobjButtonGroup, m_mmyTpButtonGroup.duration, vTo);
    }
    #endregion

    public void PopActiveBoard()
    {
        // Slides m_ActiveArea over 0.3 s to the x-shifted position computed in InitActive.
        // BackActiveBoard returns it over the same time.
        TweenPosition.Begin(m_ActiveArea, 0.3f, m_ActiveBoardPop);
    }

    public void BackActiveBoard()
    {
        TweenPosition.Begin(m_ActiveArea, 0.3f, m_ActiveBoardBack);
    }

    private void CheckNonWifiDownload()
    {

        if (m_bCheckNonWifiDownload)
            return;

        // The flag is set before the reachability check, so the check runs at most once per
        // instance even when the device is on Wi-Fi.
        m_bCheckNonWifiDownload = true;

        // Prompts only on a mobile data connection when LimitWeb is not already on. Confirming the
        // box sets LimitWeb through OnNonWifiDownloadOK, and declining changes nothing.
        if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork && !SysSettingsLogic.Instance.LimitWeb)
        {
            MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.NON_WIFI_DOWNLOAD, OnNonWifiDownloadOK, null);
        }
    }

    private void OnNonWifiDownloadOK(bool bOK, object param)
    {
        if (bOK)
        {
            SysSettingsLogic.Instance.LimitWeb = true;
        }
    }
    #endregion

    #region get

    public GameObject PlayerAvatar
    {
        get { return m_PlayerAvatar; }
    }

    #endregion

    #region Set

    public void RefreshControlPlayerLv()
    {
        // A negative level leaves the label untouched. For example, level 12 shows 'Lv 12'.
        if (null == m_LevLabel || null == m_PlayerControl || null == m_PlayerControl.ControlPlayer || m_PlayerControl.ControlPlayer.Level < 0)
        {
            return;
        }
        m_LevLabel.text = "Lv " + m_PlayerControl.ControlPlayer.Level.ToString();
    }

    public void RefreshSelVipLvl(object obj)
    {
        // Ignores its event payload and rebuilds the title from the controlled player's current
        // name, sex, VIP level, tag and guild name.
        if( null == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer ||
            null == m_PlayerTitle )
        {
            return;
        }

        m_PlayerTitle.ResetInfo(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerName, 
	        					GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex,
	                            GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.VipLvl,
                                (int)GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.TagID,
	                            GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GuildName);
    }

    /////////////////////////////////钻石会员 损坏已优化
    private void OnNameChange(object param)
    {
        // The payload is cast to string, so a payload of another type throws. Only the text
        // changes; the colours set at init stay as they are.
        string strName = (string)param;
        if (null != m_NameLabel)
        {
            m_NameLabel.text = strName;
        }
    }
    #endregion

    #region 重置底部按钮功能

    /// <summary>
    /// 重置底部按钮功能
    /// </summary>
    public void RefreshGiftEffect()
    {
        // Lottery, activity, VIP and recharge buttons follow one rule. Each is hidden online when
        // its switch is off; otherwise an effect plays under its 'Effect' child when the matching
        // manager reports something new.
        GameObject objLotteryButton = GameObject.Find(m_strUIRoot + "/GameMainUI/TopButtonGroup/EggButton");
		if( null != objLotteryButton )
		{
			if( !OfflinePlay.Offline && !ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.Lottery) )
			{
				objLotteryButton.SetActive(false);
			}
			else
			{
		        GameObject objLotteryEffect = NGUITools.FindChild(objLotteryButton, "Effect");
				if( null != objLotteryEffect )
				{
					if (LotteryMgr.Instance.RandomUseLotteryItem(false))
					{
						// AutoPlayAndDel keeps the effect for 99999 seconds before deleting it, so
						// it stays for far longer than a normal visit to this screen.
						float fTime = 99999.0f;
						EffLoadParam loadParam = new EffLoadParam(fTime, true, objLotteryEffect.transform, Vector3.one, Vector3.zero);
						EffectTools.AutoPlayAndDel(EFFECT_ID.EFFECT_ID_CONS_LOTTERY_ROLL4, loadParam);
					}
				}
			}
		}

        if (null != m_objActiveBtn)
        {
            if (!OfflinePlay.Offline && !ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.Activity))
            {
                m_objActiveBtn.SetActive(false);
            }
            else
            {
                GameObject objLotteryEffect = NGUITools.FindChild(m_objActiveBtn, "Effect");
                if (null != objLotteryEffect)
                {
                    if (ActiveMgr.Instance.GetSigninActivityUpdate())
                    {
                        float fTime = 99999.0f;
                        EffLoadParam loadParam = new EffLoadParam(fTime, true, objLotteryEffect.transform, Vector3.one, Vector3.zero);
                        EffectTools.AutoPlayAndDel(EFFECT_ID.EFFECT_ID_CONS_LOTTERY_ROLL4, loadParam);
                    }
                }
            }
        }

        if (null != m_objVipSetting)
        {
            if (!OfflinePlay.Offline && !ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.VIP))
            {
                m_objVipSetting.SetActive(false);
            }
            else
            {
                GameObject objVipEffect = NGUITools.FindChild(m_objVipSetting, "Effect");
                if (null != objVipEffect)
                {
                    if (ActiveMgr.Instance.GetVipPrizeUpdate())
                    {
                        float fTime = 99999.0f;
                        EffLoadParam loadParam = new EffLoadParam(fTime, true, objVipEffect.transform, Vector3.one, Vector3.zero);
                        EffectTools.AutoPlayAndDel(EFFECT_ID.EFFECT_ID_CONS_LOTTERY_ROLL4, loadParam);
                    }
                }
            }
        }

        // 体力奖励领取
        GameObject obj = GameObject.Find(m_strUIRoot + "/GameMainUI/TopButtonGroup/ActionPowerButton/Effect");
        // The action power effect has no switch or state check and plays whenever its Effect
        // object is found.
        if (null != obj)
        {
                float fTime = 99999.0f;
                Transform tfrom = obj.transform;
                EffLoadParam loadParam = new EffLoadParam(fTime, true, tfrom, Vector3.one, Vector3.zero);

                EffectTools.AutoPlayAndDel(EFFECT_ID.EFFECT_ID_CONS_LOTTERY_ROLL4, loadParam);
        }

        // 充值奖励领取
        if (null != m_objRechargeAward)
        {
            if (!OfflinePlay.Offline && !ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.RechargeAward))
            {
                m_objRechargeAward.SetActive(false);
            }
            else
            {
                GameObject objVipEffect = NGUITools.FindChild(m_objRechargeAward, "Effect");
                if (null != objVipEffect)
                {
                    if (ActiveMgr.Instance.GetRechargeActivityUpdate())
                    {
                        float fTime = 99999.0f;
                        EffLoadParam loadParam = new EffLoadParam(fTime, true, objVipEffect.transform, Vector3.one, Vector3.zero);
                        EffectTools.AutoPlayAndDel(EFFECT_ID.EFFECT_ID_CONS_LOTTERY_ROLL4, loadParam);
                    }
                }
            }
        }
    }

    #endregion

	public void GameMainTick( float ftime )
	{
		// Runs on each update through MainLoopScript. The badge shows when at least one course
		// task is complete, so a count of 0 hides it and a count of 2 shows it.
		if( null != m_CourseInfoNum )
		{
			m_CourseInfoNum.SetActive( CourseLogic.Instance.GetCompleteTaskCount() > 0 );
		}
	}

	public void SetTimingActivityTime( long fTimeLottery , long fTimeFruit)
	{
		// Both values are read as TimeSpan ticks of 100 ns each, and anything below 1 hides the
		// badge. For example, 36,610,000,000 ticks is 3661 s and prints '1:1:1'. The fields are
		// not zero-padded, and Hours leaves out whole days.
		if( fTimeLottery >= 1 )
		{
			if( null != m_TimingLotteryObj )
			{
				m_TimingLotteryObj.SetActive( true );
			}
			if( null != m_TimingLotteryLabel )
			{
				TimeSpan span = new TimeSpan( fTimeLottery );
				m_TimingLotteryLabel.text = span.Hours.ToString() + ":" + span.Minutes.ToString() + ":" + span.Seconds.ToString();
			}
		}
		else if( null != m_TimingLotteryObj )
		{
			m_TimingLotteryObj.SetActive( false );
		}

		// The fruit badge follows the same rule as the lottery badge, independently of it.
		if( fTimeFruit >= 1 )
		{
			if( null != m_TimingFruitObj )
			{
				m_TimingFruitObj.SetActive( true );
			}
			if( null != m_TimingFruitLabel )
			{
				TimeSpan span = new TimeSpan( fTimeFruit );
				m_TimingFruitLabel.text = span.Hours.ToString() + ":" + span.Minutes.ToString() + ":" + span.Seconds.ToString();
			}
		}
		else if( null != m_TimingFruitObj )
		{
			m_TimingFruitObj.SetActive( false );
		}
	}

    public void bShowActionPowerRewardBtn( bool bVisable )
    {
        // Does nothing until OnInitMainUI has found the button.
        if (null == m_ObjActionPowerRewardBtn)
        {
                return;
        }
        m_ObjActionPowerRewardBtn.SetActive(bVisable);
    }
}
