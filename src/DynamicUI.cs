/*
 * Keeps one lazily created object per screen type and drives the screens through a request queue.
 * CreateUI, CreateUIEx and DestroyUI enqueue TGUIEVENT records. Update runs ProcessEvent each
 * frame, and ProcessEvent handles only the head of the queue, so requests finish strictly in
 * order. A loading screen blocks every later request until it reports loaded or 30 seconds pass.
 * CreateUIAsset builds the screen, appends its id to m_lstUIID and hooks asset download progress
 * into one loading fraction; the last entry of m_lstUIID is the top screen for focus, closing and
 * control search. VisbleAllUI pushes and pops snapshots of the visible screens, so nested hide and
 * restore calls unwind in reverse order.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A MonoBehaviour, so Unity calls Start once and Update every frame. Update is the only thing that
/// drains the request queue, so queued screens neither open nor close while this component is
/// disabled.
/// </summary>
public class DynamicUI : MonoBehaviour
{
    /// <summary>
    /// GUI_EVENT_LOAD marks a request that has not started. ProcessEvent moves it to
    /// GUI_EVENT_LOADING after calling CreateUIAsset, then polls it until the screen is loaded or
    /// times out. A new TGUIEVENT defaults to GUI_EVENT_NULL, so CreateUIEx and DestroyUI always
    /// set the state before enqueueing.
    /// </summary>
    public enum EGUIEventState
    {
        GUI_EVENT_NULL,
        GUI_EVENT_DESTORY,
        GUI_EVENT_LOAD,
        GUI_EVENT_LOADING
    }

    /// <summary>
    /// One queued open or close request. The object stays in the queue while its state advances, so
    /// LOAD becomes LOADING in place rather than being enqueued again.
    /// </summary>
    public class TGUIEVENT
    {
        /// <summary>
        /// Screen this request refers to. GetGUIEvent matches on it and returns the earliest queued
        /// event with a given id.
        /// </summary>
        public GUIDefines.UI_ASSET_ID id;
        public EGUIEventState eLoadState;  //0为空状态，1为销毁，2为载入，3载入
        /// <summary>
        /// Time.realtimeSinceStartup at enqueue. The loading timeout is measured from this value,
        /// so time spent waiting behind other requests also counts against the 30 seconds.
        /// </summary>
        public float time;
        /// <summary>
        /// Passed unchanged to CreateUIAsset and from there to the screen's CreateUI. DestroyUI
        /// never sets it, so destroy events carry null.
        /// </summary>
        public ParamData param;
        /// <summary>
        /// Load events copy the caller's show type here. Destroy events keep the Max default and
        /// never read it.
        /// </summary>
        public GUIBase.EUIShowType eShowType = GUIBase.EUIShowType.Max;
    }

    /// <summary>
    /// Seconds after enqueue at which ProcessEvent drops a request that is still loading. Example:
    /// a request queued at 12.0 s and still not loaded at 42.0 s is dequeued on that frame, and the
    /// partly created screen is left as it is.
    /// </summary>
    const float LOADING_OUTTIME = 30f;

    /// <summary>
    /// Number of assets the loader reported for the current progress run, and the divisor in
    /// AssetDownloadProgress. Zero means no run is active: the callback returns at once, and
    /// ShowLoadWaitUI(false) sets it back to zero.
    /// </summary>
    private int m_nLoadAssetCount = 0;

    private static DynamicUI s_Instance = null;
    public static DynamicUI Instance
    {
        get
        {
            return s_Instance;
        }
    }

    /**资源申请列表*/
    List<GUIDefines.UI_ASSET_ID> m_lstUIID = new List<GUIDefines.UI_ASSET_ID>();

    //*UI common background**///
    GUICommonBackground m_CommonBackgroundUI;
    /// <summary>
    /// This property, like every screen property below, returns null until CreateUIAsset has first
    /// run for its id. DestroyUIAsset never clears the field, so after a close the property still
    /// returns the same closed instance.
    /// </summary>
    public GUICommonBackground CommonBackground
    {
        get { return m_CommonBackgroundUI; }
    }

    /// <summary>
    /// Backed by m_MatchPlayerUI, which the RandMatchPlayer case of CreateUIAsset fills and
    /// GetUIBase returns for that id.
    /// </summary>
    public GUIMatchPlayer MatchPlayerUI { get { return m_MatchPlayerUI; } }
    private GUIMatchPlayer m_MatchPlayerUI;

    //*Renew UI**///
    GUIRenew m_RenewUI;
    public GUIRenew RenewMainUI
    {
        get { return m_RenewUI; }		
    }
    
    //*Shopping cart UI**///
    GUIShoppingCart m_ShoppingCartUI;
    public GUIShoppingCart ShoppingCartMainUI
    {
        get { return m_ShoppingCartUI; }		
    }

    //*Room List UI**///
    GUIRoomListNew m_RoomListUI;
    /// <summary>
    /// Filled by the ROOMLIST id with a GUIRoomListNew.
    /// </summary>
    public GUIRoomListNew RoomListMainUI
    {
        get { return m_RoomListUI; }		
    }

    //*Match Room UI**///
    GUIMatchRoom m_MatchRoomUI;
    public GUIMatchRoom MatchRoomMainUI
    {
        get { return m_MatchRoomUI; }		
    }

    //*Invite Friend UI**///
    GUIInviteFriend m_InviteFriendUI;
    public GUIInviteFriend InviteFriendMainUI
    {
        get { return m_InviteFriendUI; }
    }

    //*AwardBag UI**///
    GUIAwardBag m_AwardBagUI;
    public GUIAwardBag AwardBagMainUI
    {
        get { return m_AwardBagUI; }
    }
    

    GUIDiamondRight m_VipRight;
    /// <summary>
    /// Filled by the VIPINFO case of CreateUIAsset, and GetUIBase returns it for that id.
    /// </summary>
    public GUIDiamondRight VipRightMainUI
    {
        get { return m_VipRight; }
    }

    GUIActiveInfo m_ActiveInfoUI;
    public GUIActiveInfo ActiveInfoMainUI
    {
        get { return m_ActiveInfoUI; }
    }

    GUIActiveGMPublish m_ActiveGMPublishUI;
    public GUIActiveGMPublish ActiveGMPublishUI
    {
        get { return m_ActiveGMPublishUI; }
    }


    
    GUIActiveNotice m_ActiveNotice;
    public GUIActiveNotice ActiveNoticeUI
    {
        get { return m_ActiveNotice; }
    }

    
    GUIActiveSignIn m_ActiveSignInUI;
    public GUIActiveSignIn SignInMainUI
    {
        get { return m_ActiveSignInUI; }
    }

    GUIActiveMenu m_ActiveMenu;
    public GUIActiveMenu ActiveMenuMainUI
    {
        get { return m_ActiveMenu; }
    }

    GUIWardrobeNew m_WardrobeNewMainUI;
    /// <summary>
    /// Filled by the WARDROBE_MENU_NEW id.
    /// </summary>
    public GUIWardrobeNew WardrobeNewMainUI
    {
        get { return m_WardrobeNewMainUI; }
    }

    //*Recharge UI**///
    GUIRecharge m_RechargeUI;
    public GUIRecharge RechargeMainUI
    {
        get { return m_RechargeUI; }		
    }

    //*Tradition UI**///
    GUITraditionMain m_TrdtMainUI;
    public GUITraditionMain TrdtMainUI
    {
        get { return m_TrdtMainUI; }		
    }

    //*Shop UI**///
    GUIShopMain m_ShopMainUI;
    /// <summary>
    /// Filled by the ESHOP id, so code that opens ESHOP reads the screen back through this
    /// property.
    /// </summary>
    public GUIShopMain ShopMainUI
    {
        get { return m_ShopMainUI; }		
    }
//////////////////////////////////////////////////////////////////

    GUIWardrobeMenuMain m_WardrobeMenuMainUI;
    public GUIWardrobeMenuMain WardrobeMenuMainUI
    {
        get { return m_WardrobeMenuMainUI; }		
    }

    GUILogin m_LoginUI;
    public GUILogin LoginUI
    {
        get { return m_LoginUI; }
    }

    GUIPlayWait m_PlayWaitUI;
    public GUIPlayWait PlayWaitUI
    {
        get { return m_PlayWaitUI; }
    }

    GUISelMusic m_SelectMusic;
    /// <summary>
    /// Filled by the SELECT_MUSIC id; the property name is spelled as shown.
    /// </summary>
    public GUISelMusic SelectMusciUI
    {
        get { return m_SelectMusic; }
    }

    GUIGameMain m_GameMainUI;
    public GUIGameMain GameMainUI
    {
        get { return m_GameMainUI; }
    }

    GUIPlayStat m_PlayStatUI;
    public GUIPlayStat PlayStatUI
    {
        get { return m_PlayStatUI; }
    }

    GUIDynamicMain m_DynamicMainUI;
    public GUIDynamicMain DynamicMainUI
    {
        get { return m_DynamicMainUI; }
    }

    GUIBattleMode m_BattleModeUI;
    public GUIBattleMode BattleModeUI
    {
        get { return m_BattleModeUI; }
    }

    /// <summary>
    /// m_TaikoMainUI, m_PasswordInput and m_ComposeUI have no property. Other code reaches them
    /// only through GetUIBase, GetUIObj, and for Taiko the helper methods near the end of the
    /// class. m_CreateRoomUI is exposed further down as CreateRoom.
    /// </summary>
    GUITaikoMain m_TaikoMainUI;
    GUIPasswordInput m_PasswordInput;
    GUICreateRoom m_CreateRoomUI;
    GUICompose m_ComposeUI;

    //*Effect UI**///
    GUIEffect m_EffectUI;
    public GUIEffect EffectUI
    {
        get { return m_EffectUI; }		
    }

    //*MusicLogo UI**///
    GUIMusicLogoMain m_MusicLogoMain;
    public GUIMusicLogoMain MusicLogoMain
    {
        get { return m_MusicLogoMain; }		
    }
    //*LogoMain UI**///
    GUILogo m_LogoMainUI;
    public GUILogo LogoMainUI
    {
        get { return m_LogoMainUI; }		
    }

    //*ModeSelect UI**///
    GUIModeSelect m_ModeSelectMainUI;
    public GUIModeSelect ModeSelectMainUI
    {
        get { return m_ModeSelectMainUI; }		
    }

    //*IpAddrUI UI**///
    GUIIPAddrInput m_IpAddrMainUI;
    public GUIIPAddrInput IpAddrMainUI
    {
        get { return m_IpAddrMainUI; }		
    }
    //*FriendMain UI**///
    GUIFriendMain m_FriendMainUI;
    public GUIFriendMain FriendMainUI
    {
        get { return m_FriendMainUI; }		
    }

    GUICreatePlayerMain m_CreatePlayerUI;
    public GUICreatePlayerMain CreatePlayerUI
    {
        get { return m_CreatePlayerUI; }		
    }

    //*BindMain UI**///
    GUIBindMain m_BindUI;
    public GUIBindMain BindUI
    {
        get { return m_BindUI; }
    }

    GUIChatMain m_ChatUI;
    public GUIChatMain ChatUI
    {
        get { return m_ChatUI; }		
    }
    //*EmotionMain UI**///
    GUIEmotionMain m_EmotionUI;
    public GUIEmotionMain EmotionUI
    {
        get { return m_EmotionUI; }		
    }

    //**小助手**///
    //*Active_Feedback UI**///
    GUIActiveFeedback m_ActiveFeadbackUI;
    public GUIActiveFeedback ActiveFeedBackUI
    {
        get { return m_ActiveFeadbackUI; }		
    }

    //*Active_Exchange UI**///
    GUIActiveExchange m_ActiveExchangeUI;
    public GUIActiveExchange ActiveExchangeUI
    {
        get { return m_ActiveExchangeUI; }		
    }

    //*Active_Offline UI**///
    GUIActiveOffline m_ActiveOfflineUI;
    public GUIActiveOffline ActiveOfflineUI
    {
        get { return m_ActiveOfflineUI; }		
    }

    //*Assist_Master UI**///
    GUIAssistMain m_AssistMainUI;
    public GUIAssistMain AssistMainUI
    {
        get { return m_AssistMainUI; }		
    }

    //*Assist_Detail UI**///
    GUIAssistDetail m_AssistDetailUI;
    public GUIAssistDetail AssistDetailUI
    {
        get { return m_AssistDetailUI; }		
    }

    //**messagebox ui ***/

    GUIMessageBox m_MessageBoxUI;
    public GUIMessageBox MessageBoxUI
    {
        get 
        { 
            return m_MessageBoxUI; 
        }		
    }

    //**system settings***/

    GUISysSettings m_SysSettingsUI;
    public GUISysSettings SysSettingsUI
    {
        get { return m_SysSettingsUI; }
    }

    //**system global widget***/

    GUIWidgetTemplateMain m_WidgetTemplateUI;
    public GUIWidgetTemplateMain WidgetTemplateUI
    {
        get { return m_WidgetTemplateUI; }
    }

//**public ui ***/

    GUIPublic m_PublicMainUI;
    public GUIPublic PublicUI
    {
        get { return m_PublicMainUI; }		
    }

    GUITutorial m_TutorialUI;
    public GUITutorial TutorialUI
    {
        get { return m_TutorialUI; }		
    }

    GUIShare m_ShareUI;
    public GUIShare ShareUI
    {
        get
        { 
            return m_ShareUI; 
        }		
    }

    GUITutorial_Detail m_TutorialUI_Detail;
    public GUITutorial_Detail Tutorial_DetailUI
    {
        get { return m_TutorialUI_Detail; }		
    }

    GUIFriendListUI m_FriendListUI;
    public GUIFriendListUI FriendListUI
    {
        get
        { 
            return m_FriendListUI; 
        }		
    }

    GUIMail m_MailUI;
    public GUIMail MailUI
    {
        get 
        { 
            return m_MailUI; 
        }		
    }

    GUIAthleticsPublic m_AthleticsPublicUI;
    public GUIAthleticsPublic AthleticsPublicUI
    {
        get 
        { 
            return m_AthleticsPublicUI; 
        }		
    }

    GUICompetition m_CompetitionUI;
    public GUICompetition CompetitionUI
    {
        get 
        { 
            return m_CompetitionUI; 
        }
    }

    GUIPhotoAlbum m_PhotoAlbum;
    public GUIPhotoAlbum PhotoAlbum
    {
        get
        {
            return m_PhotoAlbum;
        }
    }

    //*PhotoPicker UI**///
    GUIPhotoPicker m_PhotoPicker;
    public GUIPhotoPicker PhotoPicker
    {
        get
        {
            return m_PhotoPicker;
        }
    }

    //*BusinessCard UI**///
    GUIBusinessCard m_BusinessCard;
    public GUIBusinessCard BusinessCard
    {
        get { return m_BusinessCard; }
    }

            //*Ranking UI**///
    GUIRankingMain m_RankingMain;
    public GUIRankingMain RankingMain
    {
        get { return m_RankingMain; }
    }

    GUIRankingDetailSinglePlayer m_RankingDetailSingle;
    public GUIRankingDetailSinglePlayer RankingDetailSingle
    {
        get { return m_RankingDetailSingle; }
    }
    
    GUIRankingDetailDoublePlayer m_RankingDetailDouble;
    public GUIRankingDetailDoublePlayer RankingDetailDouble
    {
        get { return m_RankingDetailDouble; }
    }

    GUIRankingSongList m_RankingSongList;
    public GUIRankingSongList RankingSongList
    {
        get { return m_RankingSongList; }
    }

    //*Course UI**///
    GUICourse m_CourseUI;
    public GUICourse CourseUI
    {
        get { return m_CourseUI; }
    }

    /// <summary>
    /// Twelve separate objects of the same class, one for each id COURSECONSTELLATION_0 to _11.
    /// CreateUIAsset creates them through GetUIBase, so field n must stay paired with id n there.
    /// Otherwise the null check and the CreateUI call would reach different objects.
    /// </summary>
    GUICourseConstellation m_CourseConstellationUI_0;
    public GUICourseConstellation CourseConstellationUI_0
    {
        get { return m_CourseConstellationUI_0; }
    }
    GUICourseConstellation m_CourseConstellationUI_1;
    public GUICourseConstellation CourseConstellationUI_1
    {
        get { return m_CourseConstellationUI_1; }
    }
    GUICourseConstellation m_CourseConstellationUI_2;
    public GUICourseConstellation CourseConstellationUI_2
    {
        get { return m_CourseConstellationUI_2; }
    }
    GUICourseConstellation m_CourseConstellationUI_3;
    public GUICourseConstellation CourseConstellationUI_3
    {
        get { return m_CourseConstellationUI_3; }
    }
    GUICourseConstellation m_CourseConstellationUI_4;
    public GUICourseConstellation CourseConstellationUI_4
    {
        get { return m_CourseConstellationUI_4; }
    }
    GUICourseConstellation m_CourseConstellationUI_5;
    public GUICourseConstellation CourseConstellationUI_5
    {
        get { return m_CourseConstellationUI_5; }
    }
    GUICourseConstellation m_CourseConstellationUI_6;
    public GUICourseConstellation CourseConstellationUI_6
    {
        get { return m_CourseConstellationUI_6; }
    }
    GUICourseConstellation m_CourseConstellationUI_7;
    public GUICourseConstellation CourseConstellationUI_7
    {
        get { return m_CourseConstellationUI_7; }
    }
    GUICourseConstellation m_CourseConstellationUI_8;
    public GUICourseConstellation CourseConstellationUI_8
    {
        get { return m_CourseConstellationUI_8; }
    }
    GUICourseConstellation m_CourseConstellationUI_9;
    public GUICourseConstellation CourseConstellationUI_9
    {
        get { return m_CourseConstellationUI_9; }
    }
    GUICourseConstellation m_CourseConstellationUI_10;
    public GUICourseConstellation CourseConstellationUI_10
    {
        get { return m_CourseConstellationUI_10; }
    }
    GUICourseConstellation m_CourseConstellationUI_11;
    public GUICourseConstellation CourseConstellationUI_11
    {
        get { return m_CourseConstellationUI_11; }
    }

            //*Present UI**///
    GUIPresent m_PresentMainUI;
    public GUIPresent PresentUI
    {
        get { return m_PresentMainUI; }
    }

    //*CommonSend Present UI**///
    GUICommonSendPresent m_SendPresentMainUI;
    public GUICommonSendPresent CommonSendPresentUI
    {
        get { return m_SendPresentMainUI; }
    }

    //*Wishing UI**///
    GUIWishing m_WishingMainUI;
    public GUIWishing WishingUI
    {
        get { return m_WishingMainUI; }
    }

    //*AchieveWishing UI**///
    GUIAchieveWishing m_AchieveWishingUI;
    public GUIAchieveWishing AchieveWishingUI
    {
        get { return m_AchieveWishingUI; }
    }

    GUILottery m_LotteryUI;
    public GUILottery LotteryUI
    {
        get { return m_LotteryUI; }
    }

    GUIPopularity m_PopularityUI;
    public GUIPopularity PopularityUI
    {
        get { return m_PopularityUI; }
    }

    GUIReceiveActCode m_ReceiveActCodeUI;
    public GUIReceiveActCode ReceiveActCodeUI
    {
        get { return m_ReceiveActCodeUI; }
    }

    GUINotice m_NoticeUI;
    public GUINotice NoticeUI
    {
        get { return m_NoticeUI; }
    }

    //*web view UI**///
    GUIWebView m_WebViewUI;
    public GUIWebView WebViewUI
    {
        get { return m_WebViewUI; }
    }

    GUIUpdateMessageBox m_UpdateMessageBoxUI;
    public GUIUpdateMessageBox UpdateMessageBoxUI
    {
        get { return m_UpdateMessageBoxUI; }
    }

    /// <summary>
    /// Backs the Empty id. No property exposes it, so it is reachable only through GetUIBase,
    /// GetUIObj or IsUICreated.
    /// </summary>
    GUIEmpty m_EmptyUI;
//*CONSTELLATION_LOTTERY UI**///

    GUIConstellatioLottery m_ConstellationLotteryUI;
    /// <summary>
    /// Filled by the CONSTELLATION_LOTTERY id.
    /// </summary>
    public GUIConstellatioLottery ConstellationLotteryUI
    {
        get { return m_ConstellationLotteryUI; }
    }
//*CONSTELLATION_SWAP UI**///

    GUIConstellationSwap m_ConstellationSwapUI;
    public GUIConstellationSwap ConstellationSwapUI
    {
        get { return m_ConstellationSwapUI; }
    }

//*DIY UI**///
    GUIDIYCothes m_DIYCothesUI;
    /// <summary>
    /// Filled by the DIYUI id.
    /// </summary>
    public GUIDIYCothes DIYCotherUI
    {
        get { return m_DIYCothesUI; }
    }


    //*MusicPlayer UI**///
    GUIMusicPlayer m_MusicPlayerUI;
    public GUIMusicPlayer MusicPlayer
    {
        get { return m_MusicPlayerUI; }
    }

    /// <summary>
    /// m_RoomSettingUI backs the RoomStageSelect id and has no property; only GetUIBase returns it.
    /// </summary>
    GUIRoomSetting m_RoomSettingUI;
    GUISelectMusicModeUI m_SelectMusicModeUI;
    public GUISelectMusicModeUI SelectMusicModeUI
    {
        get { return m_SelectMusicModeUI; }
    }

    GUIPassModeMain m_PassModeMainUI;
    public GUIPassModeMain PassModeMainUI
    {
        get { return m_PassModeMainUI; }
    }

	GUICrossCard m_CrossCard;
    public GUICrossCard CrossCard
    {
        get { return m_CrossCard; }
    }

    GUIThanksGuest m_ThanksGuest;
    /// <summary>
    /// Filled by the WEDDING_THANKSGUEST id.
    /// </summary>
    public GUIThanksGuest ThanksGuest
    {
        get { return m_ThanksGuest; }
    }

    GUIWishSelect m_WishSelect;
    /// <summary>
    /// Filled by the WEDDING_WISHSELECT id.
    /// </summary>
    public GUIWishSelect WishSelect
    {
        get { return m_WishSelect; }
    }


    GUISeverBand m_SeverBand;
    public GUISeverBand SeverBandUI
    {
        get { return m_SeverBand; }
    }

    GUIBandUI m_BandUI;
    public GUIBandUI BandUI
    {
        get { return m_BandUI; }
    }

    GUIIntegralWall m_IntegralWall;
    /// <summary>
    /// Filled by the AdIntegralWall id.
    /// </summary>
    public GUIIntegralWall IntegralWall
    {
        get { return m_IntegralWall; }
    }

    GUIVMIP m_VMIPUI;
    public GUIVMIP VMIPUI
    {
        get { return m_VMIPUI; }
    }

    /// <summary>
    /// Backs the BUY_VIP id and has no property.
    /// </summary>
    GUIBuyVip m_BuyVip;

    GUIBuyshopItem m_ShopBuy;
    /// <summary>
    /// Filled by the ShopBuyItem id.
    /// </summary>
    public GUIBuyshopItem ShopBuy
    {
        get { return m_ShopBuy; }
    }
    /// <summary>
    /// m_ItemRewardUI and m_SelectTargetUI back the ItemReward and SelectTarget ids and are
    /// reachable only through GetUIBase.
    /// </summary>
    GUIItemReward m_ItemRewardUI;
    GUISelectTarget m_SelectTargetUI;

    GUIActivityKey m_ActivityKeyUI;
    public GUIActivityKey ActivityKeyUI
    {
        get { return m_ActivityKeyUI; }
    }

    GUIInputNumberUI m_InputNumer;
    public GUIInputNumberUI InputNumberMainUI
    {
        get { return m_InputNumer; }
    }

    GUIObserverList m_ObseverListUI;
    /// <summary>
    /// Filled by the OberverList id.
    /// </summary>
    public GUIObserverList ObseverListMainUI
    {
        get { return m_ObseverListUI; }
    }

    GUIActiveRecharge m_ActiveRechargeUI;
    public GUIActiveRecharge ActiveRechargeUI
    {
        get { return m_ActiveRechargeUI; }
    }
	/// <summary>
	/// Exposes m_CreateRoomUI, which the CreateRoomUI id fills.
	/// </summary>
	public GUICreateRoom CreateRoom
	{
		get { return m_CreateRoomUI; }
	}

//*Guild UI**///
    GUIGuildMain m_GuildMainUI;
    public GUIGuildMain GuildMainUI
    {
        get { return m_GuildMainUI; }
    }

//*Common Rename UI**///
    GUIRename m_RenameUI;
    public GUIRename RenameUI
    {
        get { return m_RenameUI; }
    }
//*Guild Rename UI**///
    GUIGuildRename m_GuildRenameUI;
    public GUIGuildRename GuildRenameUI
    {
        get { return m_GuildRenameUI; }
    }
//*Guild Course UI**///
    GUIGuildCourse m_GuildCourseUI;
    public GUIGuildCourse GuildCourseUI
    {
        get { return m_GuildCourseUI; }
    }
//*Guild Award UI**///
    GUIGuildAward m_GuildAwardUI;
    public GUIGuildAward GuildAwardUI
    {
        get { return m_GuildAwardUI; }
    }

    GUIVersionOfDepartment m_VersionOfDepartmentUI;
    public GUIVersionOfDepartment VersionOfDepartmentUI
    {
        get { return m_VersionOfDepartmentUI; }
    }

    GUILoginGameInfo m_LoginGameInfoUI;
    public GUILoginGameInfo LoginGameInfoUI
    {
        get { return m_LoginGameInfoUI; }
    }

    /// <summary>
    /// m_RechargeRecordUI backs the RechargeRecord id and has no property.
    /// </summary>
    GUIRechargeRecordMain m_RechargeRecordUI;
    GUIVIPLevUp m_VipLevupUI;
    public GUIVIPLevUp VIPLevUp
    {
        get
        { 
            return m_VipLevupUI; 
        }
    }

    /// <summary>
    /// Declared before its field m_PopLevUp. Returns the object made by the POPU_LEVUP case.
    /// </summary>
    public GUIPopilarLvUp PopilarLevupUI
    {
        get
        { 
            return m_PopLevUp; 
        }
    }

    /// <summary>
    /// Returns the object made by the LEV_UP case.
    /// </summary>
    public GUILevUp LevUpUI
    {
        get
        {
            return m_LevUpUI;
        }
    }

    GUIPopilarLvUp m_PopLevUp;
    GUILevUp m_LevUpUI;

    GUIAthleticsGamePrivity m_AthleticsGamePrivityUI;
    public GUIAthleticsGamePrivity AthleticsGamePrivityUI
    {
        get { return m_AthleticsGamePrivityUI; }
    }

    GUIAthleticsGameTouchHeart m_AthleticsGameTouchHeart;
    public GUIAthleticsGameTouchHeart AthleticsGameTouchHeart
    {
        get { return m_AthleticsGameTouchHeart; }
    }

//*close friend question UI**///
    GUICloseFriend m_CloseFriendUI;
    public GUICloseFriend CloseFriendUI
    {
        get { return m_CloseFriendUI;}
    }

//*lover question UI**///
    GUILover m_LoverUI;
    public GUILover LoverUI
    {
        get { return m_LoverUI; }
    }

//*Score Mall Bind Mail UI**///
    GUIScoreShopBindMail m_ScoreShopBindMail;
//*Score Mall Exchange UI**///
    GUIScoreShopExchange m_ScoreShopExchange;
//*Score Mall Tip UI**///
    GUIScoreShopTip m_ScoreShopTip;
//*Score Mall Order check UI**///
    GUIOrderCheck m_ScoreOrderInfo;

//*WeddingAgeList UI**///
    GUIWeddingAgeList m_WeddingAgeList;
    public GUIWeddingAgeList WeddingAgeList
    {
        get { return m_WeddingAgeList; }
    }

//*FruitSlots UI**///
    GUIFruitSlots m_FruitSlotsUI;
    public GUIFruitSlots FruitSlotsUI
    {
        get { return m_FruitSlotsUI; }
    }

    //*LimitBuy UI**///
    GUILimitBuy m_LimitBuyUI;
    public GUILimitBuy LimitBuyUI
    {
        get { return m_LimitBuyUI; }
    }

    //*LevelAward UI**///
    GUILevelAward m_LevelAwardUI;
    public GUILevelAward LevelAwardUI
    {
        get { return m_LevelAwardUI; }
    }

    GUIGiftBox m_GiftBoxUI;
    GUIPassModeAward m_PassModeAwardUI;

    public GUIGiftBox GiftBoxUI
    {
        get { return m_GiftBoxUI; }
    }

    public GUIPassModeAward PassModeAwardUI
    {
        get { return m_PassModeAwardUI; }
    }

    void Awake()
    {
    }
    void LoadIOSVersionFValue()
    {
    }
    /// <summary>
    /// Starts DataManager loading on the first frame this component runs. Screens can be queued
    /// earlier, but none opens until Update starts draining the queue.
    /// </summary>
    void Start()
    {
        DataManager.Instance.StartLoadData();
    }

    /// <summary>
    /// Notifies only the top tracked screen, the last entry of m_lstUIID. With an empty list,
    /// GetLastOpenUI returns Max, GetUIBase(Max) returns null, and nothing is called. Ids listed in
    /// IsIgnore are never in that list, so they never get focus here. DestroyUIAsset calls this
    /// with a boxed true after closing a screen.
    /// </summary>
    public void FocusUI(System.Object obj)
    {
        GUIDefines.UI_ASSET_ID uiType = GetLastOpenUI();
        GUIBase pUIBase = GetUIBase(uiType);
        // The IsCreate test skips an object that still sits in its field but has been destroyed,
        // so focus never goes to a closed screen.
        if (pUIBase == null || !pUIBase.IsCreate())
            return;
        pUIBase.OnGUIFocus(obj);
    }

    //**event queue **/
    /**事件队列列表*/
    Queue<TGUIEVENT> m_UIEventList = new Queue<TGUIEVENT>();

    /// <summary>
    /// Scans the pending queue in FIFO order without removing anything. It returns the oldest event
    /// for the id, so when a load and a destroy are both pending for one screen, the checks built
    /// on this see only the older one.
    /// </summary>
    TGUIEVENT GetGUIEvent(GUIDefines.UI_ASSET_ID id)
    {
        foreach (TGUIEVENT guiEvent in m_UIEventList)
        {
            if (guiEvent.id == id)
                return guiEvent;
        }
        return null;
    }

    /// <summary>
    /// True only when the oldest pending event for the id is in the given state. Example: with the
    /// queue [LOAD ESHOP, DESTORY ESHOP], asking about DESTORY returns false, because the LOAD
    /// comes first.
    /// </summary>
    bool EventListHasUIAssetID(GUIDefines.UI_ASSET_ID id, EGUIEventState state)
    {
        TGUIEVENT guiEvent = GetGUIEvent(id);
        if (guiEvent == null)
            return false;
        return guiEvent.eLoadState == state;
    }

    /// <summary>
    /// Counts both a queued load and a load in progress. CreateUIEx therefore ignores a repeated
    /// open request as soon as the first one is queued, not only once creation has started.
    /// </summary>
    bool IsUIAssetLoading(GUIDefines.UI_ASSET_ID id)
    {
        TGUIEVENT guiEvent = GetGUIEvent(id);
        if (guiEvent == null)
            return false;
        return guiEvent.eLoadState == EGUIEventState.GUI_EVENT_LOAD || guiEvent.eLoadState == EGUIEventState.GUI_EVENT_LOADING;
    }

    //处理UI申请事件消息
    void ProcessEvent()
    {
        if (null == m_UIEventList)
            return;

        if (m_UIEventList.Count <= 0)
            return;

        // Only the head is examined, so at most one request is handled per frame. Peek leaves it
        // queued, so a LOAD event can become LOADING in place and be checked again on the next
        // frame.
        TGUIEVENT guiEvent = m_UIEventList.Peek();

        if (guiEvent == null)
        {
            return;
        }

        // Each branch either dequeues the head or leaves it in place. An event left in place
        // blocks every later request until it finishes or, in the LOADING case, times out.
        switch (guiEvent.eLoadState)
        {
            case EGUIEventState.GUI_EVENT_DESTORY:
                {
                    // A close runs synchronously: the screen is destroyed and its event removed on
                    // the same frame, so the next request starts on the following frame.
                    DestroyUIAsset(guiEvent.id);
                    m_UIEventList.Dequeue();
                }
                break;
            case EGUIEventState.GUI_EVENT_LOAD:
                {
                    // Builds the screen and, as a side effect, appends the id to m_lstUIID and may
                    // start progress tracking. The event stays queued so completion can be polled.
                    CreateUIAsset(guiEvent.id,guiEvent.param,guiEvent.eShowType);
                    // Changing the state instead of dequeuing keeps IsUIAssetLoading true for this
                    // id. That blocks duplicate open requests until the screen reports loaded.
                    guiEvent.eLoadState = EGUIEventState.GUI_EVENT_LOADING;
                }
                break;
            case EGUIEventState.GUI_EVENT_LOADING:
                {
                    // The timeout uses the enqueue time. Example: queued at 5.0, created at 7.0
                    // and still loading at 35.0 gives 30.0 >= 30, so the event is dropped. The
                    // screen itself is neither destroyed nor untracked.
                    if (Time.realtimeSinceStartup - guiEvent.time >= LOADING_OUTTIME)
                    {
                        m_UIEventList.Dequeue();
                        break;
                    }

                    GUIBase uiBase = GetUIBase(guiEvent.id);

                    // A null object means neither CreateUIAsset nor GetUIBase handles this id. The
                    // event then stays at the head until the timeout removes it, holding back
                    // every request behind it.
                    if (uiBase == null)
                    {
                        break;
                    }
					
                    // IsLoaded alone decides completion. The next queued request can start only on
                    // the frame after this dequeue.
                    if (uiBase.IsLoaded())
                    {
						m_UIEventList.Dequeue();
                    }
                }
                break;
            default:
                break;

        }
    }

    //**PopMian **///
    public bool ProcessPopMainUICloseImpl()
    {
        // Walks from the top screen down and closes the first one whose ShowUIType is PopMain,
        // immediately and without queueing. Returns true if one was closed. The loop stops at i >
        // 0, so the entry at index 0 is never examined, and with one or no tracked screens it
        // returns false. At most one screen closes per call.
        for (int i = m_lstUIID.Count - 1; i > 0; --i)
        {
            GUIBase uiBase = GetUIBase(m_lstUIID[i]);
            if (uiBase == null)
                continue;
            if (uiBase.ShowUIType != GUIBase.EUIShowType.PopMain)
                continue;
            ClientLog.Instance.LogErrorEx("PopMainUI " + m_lstUIID[i].ToString());
            // DestroyUIAsset removes the id from m_lstUIID and focuses the new top screen before
            // the return.
            DestroyUIAsset(m_lstUIID[i]);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Same search as ProcessPopMainUICloseImpl, but it goes through DestroyUI, so the close is
    /// only queued and happens in a later ProcessEvent. It returns true once the request is queued,
    /// and the id stays in m_lstUIID until then. A second call before the queue runs finds the same
    /// screen again.
    /// </summary>
    public bool ProcessPopMainUIClose()
    {
        for (int i = m_lstUIID.Count - 1; i > 0; --i)
        {
            GUIBase uiBase = GetUIBase(m_lstUIID[i]);
            if (uiBase == null)
                continue;
            if (uiBase.ShowUIType != GUIBase.EUIShowType.PopMain)
                continue;
            ClientLog.Instance.LogErrorEx("PopMainUI " + m_lstUIID[i].ToString());
            DestroyUI(m_lstUIID[i]);
            return true;
        }
        return false;
    }   
    /// <summary>
    /// Returns the live list, not a copy, and ShowUIIDList returns the same object. Callers that
    /// add or remove entries change what FocusUI, Update, DestroyAllUI and VisbleAllUI see.
    /// </summary>
    public List<GUIDefines.UI_ASSET_ID> getlstUIID()
    {
        return m_lstUIID;
    }

    /// <summary>
    /// Order on each frame: message boxes, then at most one queued request, then every tracked
    /// created screen from bottom to top, then the public screen.
    /// </summary>
    void Update()
    {
        MessageBox.Instance.Update();
        ProcessEvent();
        if (null != m_lstUIID)
        {
            // Ids listed in IsIgnore are never in this list, so this loop does not update them.
            // PublicUI is the only one of them updated below.
            foreach (GUIDefines.UI_ASSET_ID uiID in m_lstUIID)
            {
                GUIBase uiBase = GetUIBase(uiID);
                if (uiBase == null)
                    continue;
                // The id is appended as soon as CreateUIAsset runs. This check keeps Update away
                // from a screen whose IsCreate is still false.
                if (!uiBase.IsCreate())
                    continue;
                uiBase.Update();
            }
        }
		
		// PublicUI is kept out of m_lstUIID by IsIgnore, so it needs this separate call. The
		// property stays null until the PublicUI id has been created once.
		if(PublicUI != null)
		{
			PublicUI.Update();
		}
    }

    /// <summary>
    /// Skips the queue: the screen is created during this call and tracked at once. No event is
    /// kept, so IsUIAssetLoading stays false for it, and nothing polls IsLoaded or applies the 30
    /// second limit.
    /// </summary>
    public void CreateUIImmediately(GUIDefines.UI_ASSET_ID id, GUIBase.EUIShowType eShowType)
    {
        CreateUIAsset(id, ParamData.Empty, eShowType);

    }
    /// <summary>
    /// Same as the overload above, but passes caller data to CreateUI. It does not check whether a
    /// queued request for the same id is pending.
    /// </summary>
    public void CreateUIImmediately(GUIDefines.UI_ASSET_ID id, ParamData param, GUIBase.EUIShowType eShowType)
    {
        CreateUIAsset(id, param, eShowType);
    }

    //*
    //create ui asset  public interface
    //*

    //决定是否排队载入
    public void CreateUIEx(GUIDefines.UI_ASSET_ID id, ParamData param, GUIBase.EUIShowType eType)
    {
        // When the queue exists, which is always the case in the code shown, the request is
        // deferred to ProcessEvent on a later frame instead of creating the screen now.
        if (null == m_UIEventList)
        {
            CreateUIAsset(id, param, eType);
            return;
        }

         // The request is dropped when the oldest pending event for this id is a load, even if the
         // new param or show type differ. The earlier request's values win.
         if (IsUIAssetLoading(id))
                return;

         TGUIEVENT guiEvent = new TGUIEVENT();

         if (guiEvent != null)
         {
             guiEvent.id = id;
             guiEvent.eLoadState = EGUIEventState.GUI_EVENT_LOAD;
             // Stamps the enqueue time that the loading timeout in ProcessEvent is measured from.
             guiEvent.time = Time.realtimeSinceStartup;
             guiEvent.param = param;
             guiEvent.eShowType = eType;
             m_UIEventList.Enqueue(guiEvent);
         }

    }

    /// <summary>
    /// Queues an open with ParamData.Empty as its data.
    /// </summary>
    public void CreateUI(GUIDefines.UI_ASSET_ID id, GUIBase.EUIShowType eShowTpye)
    {

        CreateUIEx(id, ParamData.Empty, eShowTpye);
    }

    //*
    //destory ui asset public interface
    //*
    public void DestroyUI(GUIDefines.UI_ASSET_ID id)
    {
        // Queues a close without showing the loading overlay.
        DestroyUI(id, false);
    }

    /// <summary>
    /// Queues a close. With bShowLoadWaitUI, the loading overlay appears now, before the close
    /// actually runs. A second close for the same id is skipped only while the oldest pending event
    /// for that id is already a close.
    /// </summary>
    public void DestroyUI(GUIDefines.UI_ASSET_ID id, bool bShowLoadWaitUI)
    {
        if(bShowLoadWaitUI)
        {
            // Shown at once, and this method never hides it again.
            ShowLoadWaitUI(true);
        }
        //同种类型ui 删除队列只有一个
        if (null == m_UIEventList)
        {
            DestroyUIAsset(id);
            return;
        }
  
        // The duplicate check looks at the oldest pending event for the id. Example: with [LOAD
        // MailUI] pending, a close is still queued behind it and runs after the load finishes or
        // times out.
        if (EventListHasUIAssetID(id, EGUIEventState.GUI_EVENT_DESTORY))
            return;

        TGUIEVENT guiEvent = new TGUIEVENT();

        if (guiEvent != null)
        {
            guiEvent.id = id;
            guiEvent.eLoadState = EGUIEventState.GUI_EVENT_DESTORY;
            guiEvent.time = Time.realtimeSinceStartup;
            m_UIEventList.Enqueue(guiEvent);
        }
      
    }

    //核心载入ui 控制函数
    void CreateUIAsset(GUIDefines.UI_ASSET_ID id, ParamData param, GUIBase.EUIShowType eShowType)
    {
        // Every case follows one pattern: build the screen object on first use, then call its
        // CreateUI with the id, show type and param each time. A screen opened again reuses the
        // object kept since its first creation. An id with no case here creates nothing, but it
        // still goes through the tracking steps after the switch, including AddUIToList.
        switch (id)
        {
            case GUIDefines.UI_ASSET_ID.DYNAMIC:
                {
                    if(m_DynamicMainUI == null)
                        m_DynamicMainUI = new GUIDynamicMain();
                    m_DynamicMainUI.CreateUI(GUIDefines.UI_ASSET_ID.DYNAMIC, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.Score_Mall_OrderaInfo:
                {
                    if(m_ScoreOrderInfo == null)
                        m_ScoreOrderInfo = new GUIOrderCheck();
                    m_ScoreOrderInfo.CreateUI(GUIDefines.UI_ASSET_ID.Score_Mall_OrderaInfo, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.BATTLE_MODE:
                {
                    if(m_BattleModeUI == null)
                        m_BattleModeUI = new GUIBattleMode();
                    m_BattleModeUI.CreateUI(GUIDefines.UI_ASSET_ID.BATTLE_MODE, eShowType, param);                    
                    break;
                }
            case GUIDefines.UI_ASSET_ID.GAMEMAIN:
                {
                    if (m_GameMainUI == null)
                        m_GameMainUI = new GUIGameMain();
                    m_GameMainUI.CreateUI(GUIDefines.UI_ASSET_ID.GAMEMAIN, eShowType, param); 
                    break;
                }
            case GUIDefines.UI_ASSET_ID.LOGINMAIN:
                {
                    if (m_LoginUI == null)
                        m_LoginUI = new GUILogin();
                    m_LoginUI.CreateUI(GUIDefines.UI_ASSET_ID.LOGINMAIN, eShowType, param); 
                    break;
                }
            case GUIDefines.UI_ASSET_ID.SELECT_MUSIC:
                {
                    if (m_SelectMusic == null)
                        m_SelectMusic = new GUISelMusic();
                    m_SelectMusic.CreateUI(GUIDefines.UI_ASSET_ID.SELECT_MUSIC, eShowType, param);                    
                    break;
                }
            case GUIDefines.UI_ASSET_ID.PLAYSTAT:
                {
                    if (m_PlayStatUI == null)
                        m_PlayStatUI = new GUIPlayStat();
                    m_PlayStatUI.CreateUI(GUIDefines.UI_ASSET_ID.PLAYSTAT, eShowType, param); 
                    break;
                }
            case GUIDefines.UI_ASSET_ID.PLAYWAIT:
                {
                    if (m_PlayWaitUI == null)
                        m_PlayWaitUI = new GUIPlayWait();
                    m_PlayWaitUI.CreateUI(GUIDefines.UI_ASSET_ID.PLAYWAIT, eShowType, param); 
                    break;
                }
            case GUIDefines.UI_ASSET_ID.TAIKOMAIN:
                {
                    if (m_TaikoMainUI == null)
                        m_TaikoMainUI = new GUITaikoMain();
                    m_TaikoMainUI.CreateUI(GUIDefines.UI_ASSET_ID.TAIKOMAIN, eShowType, param); 

                    break;
                }
            case GUIDefines.UI_ASSET_ID.TRADITION_MAIN:
                {
                    if (m_TrdtMainUI == null)
                        m_TrdtMainUI = new GUITraditionMain();
                    m_TrdtMainUI.CreateUI(GUIDefines.UI_ASSET_ID.TRADITION_MAIN, eShowType, param); 
                    break;
                }
            case GUIDefines.UI_ASSET_ID.MODESELECTMAIN:
                {
                    if (m_ModeSelectMainUI == null)
                        m_ModeSelectMainUI = new GUIModeSelect();
                    m_ModeSelectMainUI.CreateUI(GUIDefines.UI_ASSET_ID.MODESELECTMAIN, eShowType, param); 
                    break;
                }
            case GUIDefines.UI_ASSET_ID.Recharge:
                {
                    if (m_RechargeUI == null)
                        m_RechargeUI = new GUIRecharge();
                    m_RechargeUI.CreateUI(GUIDefines.UI_ASSET_ID.Recharge, eShowType, param); 
                    break;
                }
            case GUIDefines.UI_ASSET_ID.MESSAGEBOX:
                {
                    if (m_MessageBoxUI == null)
                        m_MessageBoxUI = new GUIMessageBox();
                    m_MessageBoxUI.CreateUI(GUIDefines.UI_ASSET_ID.MESSAGEBOX, eShowType, param); 
                    break;
                }
            case GUIDefines.UI_ASSET_ID.ESHOP:
                {
                    if (m_ShopMainUI == null)
                        m_ShopMainUI = new GUIShopMain();
                    m_ShopMainUI.CreateUI(GUIDefines.UI_ASSET_ID.ESHOP, eShowType, param); 
                    break;
                }
            case GUIDefines.UI_ASSET_ID.ROOMLIST:
                {
                    if (m_RoomListUI == null)
                        m_RoomListUI = new GUIRoomListNew();
                    m_RoomListUI.CreateUI(GUIDefines.UI_ASSET_ID.ROOMLIST, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.MatchRoom:
                {
                    if (m_MatchRoomUI == null)
                        m_MatchRoomUI = new GUIMatchRoom();
                    m_MatchRoomUI.CreateUI(GUIDefines.UI_ASSET_ID.MatchRoom, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.InviteFriend:
                {
                    if (m_InviteFriendUI == null)
                        m_InviteFriendUI = new GUIInviteFriend();
                    m_InviteFriendUI.CreateUI(GUIDefines.UI_ASSET_ID.InviteFriend, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.IPADDRMAIN:
                {
                    if (m_IpAddrMainUI == null)
                        m_IpAddrMainUI = new GUIIPAddrInput();
                    m_IpAddrMainUI.CreateUI(GUIDefines.UI_ASSET_ID.IPADDRMAIN, eShowType, param); 
                    break;
                }
            case GUIDefines.UI_ASSET_ID.LOGOMAIN:
                {
                    if (m_LogoMainUI == null)
                        m_LogoMainUI = new GUILogo();
                    m_LogoMainUI.CreateUI(GUIDefines.UI_ASSET_ID.LOGOMAIN, eShowType, param); 
                    break;
                }
            case GUIDefines.UI_ASSET_ID.MUSICLOGO:
                {
                    if (m_MusicLogoMain == null)
                        m_MusicLogoMain = new GUIMusicLogoMain();
                    m_MusicLogoMain.CreateUI(GUIDefines.UI_ASSET_ID.MUSICLOGO, eShowType, param); 
                    break;
                }
            case GUIDefines.UI_ASSET_ID.FRIENDMAIN:
                {
                    if (m_FriendMainUI == null)
                        m_FriendMainUI = new GUIFriendMain();
                    m_FriendMainUI.CreateUI(GUIDefines.UI_ASSET_ID.FRIENDMAIN, eShowType, param); 
                    break;
                }
            case GUIDefines.UI_ASSET_ID.CREATE_PLAYER:
                {
                    if (m_CreatePlayerUI == null)
                        m_CreatePlayerUI = new GUICreatePlayerMain();
                    m_CreatePlayerUI.CreateUI(GUIDefines.UI_ASSET_ID.CREATE_PLAYER, eShowType, param); 
                    break;
                }
            case GUIDefines.UI_ASSET_ID.BIND:
                {
                    if (m_BindUI == null)
                        m_BindUI = new GUIBindMain();
                    m_BindUI.CreateUI(GUIDefines.UI_ASSET_ID.BIND, eShowType, param); 
                    break;
                }
            case GUIDefines.UI_ASSET_ID.CHAT:
                {
                    if (m_ChatUI == null)
                        m_ChatUI = new GUIChatMain();
                    m_ChatUI.CreateUI(GUIDefines.UI_ASSET_ID.CHAT, eShowType, param); 
                    break;
                }
            case GUIDefines.UI_ASSET_ID.EMOTION:
                {
                    if (m_EmotionUI == null)
                        m_EmotionUI = new GUIEmotionMain();
                    m_EmotionUI.CreateUI(GUIDefines.UI_ASSET_ID.EMOTION, eShowType, param); 
                    break;
                }
            case GUIDefines.UI_ASSET_ID.Active_Feedback:
                {
                    if (m_ActiveFeadbackUI == null)
                        m_ActiveFeadbackUI = new GUIActiveFeedback();
                    m_ActiveFeadbackUI.CreateUI(GUIDefines.UI_ASSET_ID.Active_Feedback, eShowType, param); 
                    break;
                }
            case GUIDefines.UI_ASSET_ID.ACTIVE_GMPUBLISH:
                {
                    if (m_ActiveGMPublishUI == null)
                        m_ActiveGMPublishUI = new GUIActiveGMPublish();
                    m_ActiveGMPublishUI.CreateUI(GUIDefines.UI_ASSET_ID.ACTIVE_GMPUBLISH, eShowType, param); 
                    break;
                }
            case GUIDefines.UI_ASSET_ID.Active_Exchange:
                {
                    if (m_ActiveExchangeUI == null)
                        m_ActiveExchangeUI = new GUIActiveExchange();
                    m_ActiveExchangeUI.CreateUI(GUIDefines.UI_ASSET_ID.Active_Exchange, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.VIPINFO:
                {
                    if (m_VipRight == null)
                        m_VipRight = new GUIDiamondRight();
                    m_VipRight.CreateUI(GUIDefines.UI_ASSET_ID.VIPINFO, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.BUY_VIP:
                {
                    if (m_BuyVip == null)
                        m_BuyVip = new GUIBuyVip();
                    m_BuyVip.CreateUI(GUIDefines.UI_ASSET_ID.BUY_VIP, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.ACTIVE_NOTICE:
                {
                    if (m_ActiveNotice == null)
                        m_ActiveNotice = new GUIActiveNotice();
                    m_ActiveNotice.CreateUI(GUIDefines.UI_ASSET_ID.ACTIVE_NOTICE, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.PublicUI:
                {
                    if (m_PublicMainUI == null)
                        m_PublicMainUI = new GUIPublic();
                    m_PublicMainUI.CreateUI(GUIDefines.UI_ASSET_ID.PublicUI, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.Active_Offline:
                {
                    if (m_ActiveOfflineUI == null)
                        m_ActiveOfflineUI = new GUIActiveOffline();
                    m_ActiveOfflineUI.CreateUI(GUIDefines.UI_ASSET_ID.Active_Offline, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.Active_SignIn:
                {
                    if (m_ActiveSignInUI == null)
                        m_ActiveSignInUI = new GUIActiveSignIn();
                    m_ActiveSignInUI.CreateUI(GUIDefines.UI_ASSET_ID.Active_SignIn, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.ActiveMenu:
                {
                    if (m_ActiveMenu == null)
                        m_ActiveMenu = new GUIActiveMenu();
                    m_ActiveMenu.CreateUI(GUIDefines.UI_ASSET_ID.ActiveMenu, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.ASSIST_MAIN:
                {
                    if (m_AssistMainUI == null)
                        m_AssistMainUI = new GUIAssistMain();
                    m_AssistMainUI.CreateUI(GUIDefines.UI_ASSET_ID.ASSIST_MAIN, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.ASSIST_DETAIL:
                {
                    if (m_AssistDetailUI == null)
                        m_AssistDetailUI = new GUIAssistDetail();
                    m_AssistDetailUI.CreateUI(GUIDefines.UI_ASSET_ID.ASSIST_DETAIL, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.Renew:
                {
                    if (m_RenewUI == null)
                        m_RenewUI = new GUIRenew();
                    m_RenewUI.CreateUI(GUIDefines.UI_ASSET_ID.Renew, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.WARDROBE_MENU_NEW:
                {
                    if (m_WardrobeNewMainUI == null)
                        m_WardrobeNewMainUI = new GUIWardrobeNew();
                    m_WardrobeNewMainUI.CreateUI(GUIDefines.UI_ASSET_ID.WARDROBE_MENU_NEW, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.Active_Info:
                {
                    if (m_ActiveInfoUI == null)
                        m_ActiveInfoUI = new GUIActiveInfo();
                    m_ActiveInfoUI.CreateUI(GUIDefines.UI_ASSET_ID.Active_Info, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.AwardBag:
                {
                    if (m_AwardBagUI == null)
                        m_AwardBagUI = new GUIAwardBag();
                    m_AwardBagUI.CreateUI(GUIDefines.UI_ASSET_ID.AwardBag, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.SHOPPINGCART:
                {
                    if (m_ShoppingCartUI == null)
                        m_ShoppingCartUI = new GUIShoppingCart();
                    m_ShoppingCartUI.CreateUI(GUIDefines.UI_ASSET_ID.SHOPPINGCART, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.SYSSETTINGS:
                {
                    if (m_SysSettingsUI == null)
                        m_SysSettingsUI = new GUISysSettings();
                    m_SysSettingsUI.CreateUI(GUIDefines.UI_ASSET_ID.SYSSETTINGS, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.WIDGET_TEMPLATE:
                {
                    if (m_WidgetTemplateUI == null)
                        m_WidgetTemplateUI = new GUIWidgetTemplateMain();
                    m_WidgetTemplateUI.CreateUI(GUIDefines.UI_ASSET_ID.WIDGET_TEMPLATE, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.TutorialUI:
                {
                    if (m_TutorialUI == null)
                        m_TutorialUI = new GUITutorial();
                    m_TutorialUI.CreateUI(GUIDefines.UI_ASSET_ID.TutorialUI, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.PhotoPicker:
                {
                    if (m_PhotoPicker == null)
                        m_PhotoPicker = new GUIPhotoPicker();
                    m_PhotoPicker.CreateUI(GUIDefines.UI_ASSET_ID.PhotoPicker, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.BusinessCard:
                {
                    if (m_BusinessCard == null)
                        m_BusinessCard = new GUIBusinessCard();
                    m_BusinessCard.CreateUI(GUIDefines.UI_ASSET_ID.BusinessCard, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.RankingMain:
                {
                    if (m_RankingMain == null)
                        m_RankingMain = new GUIRankingMain();
                    m_RankingMain.CreateUI(GUIDefines.UI_ASSET_ID.RankingMain, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.RankingDetailSingle:
                {
                    if (m_RankingDetailSingle == null)
                        m_RankingDetailSingle = new GUIRankingDetailSinglePlayer();
                    m_RankingDetailSingle.CreateUI(GUIDefines.UI_ASSET_ID.RankingDetailSingle, eShowType, param);
                    break;
                }

            case GUIDefines.UI_ASSET_ID.RankingDetailDouble:
                {
                    if (m_RankingDetailDouble == null)
                        m_RankingDetailDouble = new GUIRankingDetailDoublePlayer();
                    m_RankingDetailDouble.CreateUI(GUIDefines.UI_ASSET_ID.RankingDetailDouble, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.RankingSongList:
                {
                    if (m_RankingSongList == null)
                        m_RankingSongList = new GUIRankingSongList();
                    m_RankingSongList.CreateUI(GUIDefines.UI_ASSET_ID.RankingSongList, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.COURSE:
                {
                    if (m_CourseUI == null)
                        m_CourseUI = new GUICourse();
                    m_CourseUI.CreateUI(GUIDefines.UI_ASSET_ID.COURSE, eShowType, param);

                    break;
                }
            case GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_0:
                {
                    // The constellation cases route both the null check and the CreateUI call
                    // through GetUIBase, so they depend on its mapping from COURSECONSTELLATION_n
                    // to m_CourseConstellationUI_n. Only the assignment names the field directly.
                    if (GetUIBase(id) == null)
                        m_CourseConstellationUI_0 = new GUICourseConstellation();
                    GetUIBase(id).CreateUI(id, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_1:
                {
                    if (GetUIBase(id) == null)
                        m_CourseConstellationUI_1 = new GUICourseConstellation();
                    GetUIBase(id).CreateUI(id, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_2:
                {
                    if (GetUIBase(id) == null)
                        m_CourseConstellationUI_2 = new GUICourseConstellation();
                    GetUIBase(id).CreateUI(id, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_3:
                {
                    if (GetUIBase(id) == null)
                        m_CourseConstellationUI_3 = new GUICourseConstellation();
                    GetUIBase(id).CreateUI(id, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_4:
                {
                    if (GetUIBase(id) == null)
                        m_CourseConstellationUI_4 = new GUICourseConstellation();
                    GetUIBase(id).CreateUI(id, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_5:
                {
                    if (GetUIBase(id) == null)
                        m_CourseConstellationUI_5 = new GUICourseConstellation();
                    GetUIBase(id).CreateUI(id, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_6:
                {
                    if (GetUIBase(id) == null)
                        m_CourseConstellationUI_6 = new GUICourseConstellation();
                    GetUIBase(id).CreateUI(id, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_7:
                {
                    if (GetUIBase(id) == null)
                        m_CourseConstellationUI_7 = new GUICourseConstellation();
                    GetUIBase(id).CreateUI(id, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_8:
                {
                    if (GetUIBase(id) == null)
                        m_CourseConstellationUI_8 = new GUICourseConstellation();
                    GetUIBase(id).CreateUI(id, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_9:
                {
                    if (GetUIBase(id) == null)
                        m_CourseConstellationUI_9 = new GUICourseConstellation();
                    GetUIBase(id).CreateUI(id, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_10:
                {
                    if (GetUIBase(id) == null)
                        m_CourseConstellationUI_10 = new GUICourseConstellation();
                    GetUIBase(id).CreateUI(id, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_11:
                {
                    if (GetUIBase(id) == null)
                        m_CourseConstellationUI_11 = new GUICourseConstellation();
                    GetUIBase(id).CreateUI(id, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.SelectTarget:
                {
                    if (m_SelectTargetUI == null)
                        m_SelectTargetUI = new GUISelectTarget();
                    m_SelectTargetUI.CreateUI(GUIDefines.UI_ASSET_ID.SelectTarget, eShowType, param);
                    break;
                }
		case GUIDefines.UI_ASSET_ID.InputNumber:
			{
				if(m_InputNumer == null)
					m_InputNumer = new GUIInputNumberUI();
				m_InputNumer.CreateUI(GUIDefines.UI_ASSET_ID.InputNumber,eShowType,param);
				break;
			}
                case GUIDefines.UI_ASSET_ID.OberverList:
                    {
                        if (m_ObseverListUI == null)
                            m_ObseverListUI = new GUIObserverList();
                        m_ObseverListUI.CreateUI(GUIDefines.UI_ASSET_ID.OberverList, eShowType, param);
                        break;
                    }
                case GUIDefines.UI_ASSET_ID.ItemReward:
                    {
                        if (m_ItemRewardUI == null)
                            m_ItemRewardUI = new GUIItemReward();
                        m_ItemRewardUI.CreateUI(GUIDefines.UI_ASSET_ID.ItemReward, eShowType, param);
                        break;
                    }

                case GUIDefines.UI_ASSET_ID.ShopBuyItem:
                    {
                        if (m_ShopBuy == null)
                            m_ShopBuy = new GUIBuyshopItem();
                        m_ShopBuy.CreateUI(GUIDefines.UI_ASSET_ID.ShopBuyItem, eShowType, param);
                        break;
                    }

            case GUIDefines.UI_ASSET_ID.PresentUI:
                {
                    if (m_PresentMainUI == null)
                        m_PresentMainUI = new GUIPresent();
                    m_PresentMainUI.CreateUI(GUIDefines.UI_ASSET_ID.PresentUI, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.SendPresentUI:
                {
                    if (m_SendPresentMainUI == null)
                        m_SendPresentMainUI = new GUICommonSendPresent();
                    m_SendPresentMainUI.CreateUI(GUIDefines.UI_ASSET_ID.SendPresentUI, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.WishingUI:
                {
                    if (m_WishingMainUI == null)
                        m_WishingMainUI = new GUIWishing();
                    m_WishingMainUI.CreateUI(GUIDefines.UI_ASSET_ID.WishingUI, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.AchieveWishingUI:
                {
                    if (m_AchieveWishingUI == null)
                        m_AchieveWishingUI = new GUIAchieveWishing();
                    m_AchieveWishingUI.CreateUI(GUIDefines.UI_ASSET_ID.AchieveWishingUI, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.PasswordInputUI:
                {
                    if (m_PasswordInput == null)
                        m_PasswordInput = new GUIPasswordInput();
                    m_PasswordInput.CreateUI(GUIDefines.UI_ASSET_ID.PasswordInputUI, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.RoomStageSelect:
                {
                    if (m_RoomSettingUI == null)
                        m_RoomSettingUI = new GUIRoomSetting();
                    m_RoomSettingUI.CreateUI(GUIDefines.UI_ASSET_ID.RoomStageSelect, eShowType, param);
                    break;
                }
		case GUIDefines.UI_ASSET_ID.CreateRoomUI:
		{
			if(m_CreateRoomUI == null)
				m_CreateRoomUI = new GUICreateRoom();
			m_CreateRoomUI.CreateUI(GUIDefines.UI_ASSET_ID.CreateRoomUI,eShowType,param);
			break;
		}
            case GUIDefines.UI_ASSET_ID.Share:
                {
                    if (m_ShareUI == null)
                        m_ShareUI = new GUIShare();
                    m_ShareUI.CreateUI(GUIDefines.UI_ASSET_ID.Share, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.TutorialUI_Detail:
                {
                    if (m_TutorialUI_Detail == null)
                        m_TutorialUI_Detail = new GUITutorial_Detail();
                    m_TutorialUI_Detail.CreateUI(GUIDefines.UI_ASSET_ID.TutorialUI_Detail, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.MusicPlayer:
                {
                    if (m_MusicPlayerUI == null)
                        m_MusicPlayerUI = new GUIMusicPlayer();
                    m_MusicPlayerUI.CreateUI(GUIDefines.UI_ASSET_ID.MusicPlayer, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.PhotoAlbum:
                {
                    if (m_PhotoAlbum == null)
                        m_PhotoAlbum = new GUIPhotoAlbum();
                    m_PhotoAlbum.CreateUI(GUIDefines.UI_ASSET_ID.PhotoAlbum, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.FriendListUI:
                {
                    if (m_FriendListUI == null)
                        m_FriendListUI = new GUIFriendListUI();
                    m_FriendListUI.CreateUI(GUIDefines.UI_ASSET_ID.FriendListUI, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.MailUI:
                {
                    if (m_MailUI == null)
                        m_MailUI = new GUIMail();
                    m_MailUI.CreateUI(GUIDefines.UI_ASSET_ID.MailUI, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.AthleticsPublicUI:
                {
                    if (m_AthleticsPublicUI == null)
                        m_AthleticsPublicUI = new GUIAthleticsPublic();
                    m_AthleticsPublicUI.CreateUI(GUIDefines.UI_ASSET_ID.AthleticsPublicUI, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.CompetitionUI:
                {
                    if (m_CompetitionUI == null)
                        m_CompetitionUI = new GUICompetition();
                    m_CompetitionUI.CreateUI(GUIDefines.UI_ASSET_ID.CompetitionUI, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.LotteryUI:
                {
                    if (m_LotteryUI == null)
                        m_LotteryUI = new GUILottery();
                    m_LotteryUI.CreateUI(GUIDefines.UI_ASSET_ID.LotteryUI, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.PopularityUI:
                {
                    if (m_PopularityUI == null)
                        m_PopularityUI = new GUIPopularity();
                    m_PopularityUI.CreateUI(GUIDefines.UI_ASSET_ID.PopularityUI, eShowType, param);
                    break;
                }
           case GUIDefines.UI_ASSET_ID.ReceiveActCodeUI:
                {
                    if (m_ReceiveActCodeUI == null)
                        m_ReceiveActCodeUI = new GUIReceiveActCode();
                    m_ReceiveActCodeUI.CreateUI(GUIDefines.UI_ASSET_ID.ReceiveActCodeUI, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.NoticeUI:
                {
                    if (m_NoticeUI == null)
                        m_NoticeUI = new GUINotice();
                    m_NoticeUI.CreateUI(GUIDefines.UI_ASSET_ID.NoticeUI, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.WebViewUI:
                {
                    if (m_WebViewUI == null)
                        m_WebViewUI = new GUIWebView();
                    m_WebViewUI.CreateUI(GUIDefines.UI_ASSET_ID.WebViewUI, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.RandMatchPlayer:
                {
                    if (m_MatchPlayerUI == null)
                        m_MatchPlayerUI = new GUIMatchPlayer();
                    m_MatchPlayerUI.CreateUI(GUIDefines.UI_ASSET_ID.RandMatchPlayer, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.CommonBackground:
                {
                    if (m_CommonBackgroundUI == null)
                        m_CommonBackgroundUI = new GUICommonBackground();
                    m_CommonBackgroundUI.CreateUI(GUIDefines.UI_ASSET_ID.CommonBackground, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.Compose:
                {
                    if (m_ComposeUI == null)
                        m_ComposeUI = new GUICompose();
                    m_ComposeUI.CreateUI(GUIDefines.UI_ASSET_ID.Compose, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.POPU_LEVUP:
                {
                    if (m_PopLevUp == null)
                        m_PopLevUp = new GUIPopilarLvUp();
                    m_PopLevUp.CreateUI(GUIDefines.UI_ASSET_ID.POPU_LEVUP, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.Empty:
                {
                    if (m_EmptyUI == null)
                        m_EmptyUI = new GUIEmpty();
                    m_EmptyUI.CreateUI(GUIDefines.UI_ASSET_ID.Empty, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.UpdateMessageBox:
                {
                    if (m_UpdateMessageBoxUI == null)
                        m_UpdateMessageBoxUI = new GUIUpdateMessageBox();
                    m_UpdateMessageBoxUI.CreateUI(GUIDefines.UI_ASSET_ID.UpdateMessageBox, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.CONSTELLATION_LOTTERY:
                {
                    if (m_ConstellationLotteryUI == null)
                        m_ConstellationLotteryUI = new GUIConstellatioLottery();
                    m_ConstellationLotteryUI.CreateUI(GUIDefines.UI_ASSET_ID.CONSTELLATION_LOTTERY, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.CONSTELLATION_SWAP:
                {
                    if (m_ConstellationSwapUI == null)
                        m_ConstellationSwapUI = new GUIConstellationSwap();
                    m_ConstellationSwapUI.CreateUI(GUIDefines.UI_ASSET_ID.CONSTELLATION_SWAP, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.Activity_Key:
                {
                    if (m_ActivityKeyUI == null)
                        m_ActivityKeyUI = new GUIActivityKey();
                    m_ActivityKeyUI.CreateUI(GUIDefines.UI_ASSET_ID.Activity_Key, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.VIPLEV_UP:
                {
                    if (m_VipLevupUI == null)
                        m_VipLevupUI = new GUIVIPLevUp();
                    m_VipLevupUI.CreateUI(GUIDefines.UI_ASSET_ID.VIPLEV_UP, eShowType, param);
                    break;
                }

            case GUIDefines.UI_ASSET_ID.LEV_UP:
                {
                    if (m_LevUpUI == null)
                        m_LevUpUI = new GUILevUp();
                    m_LevUpUI.CreateUI(GUIDefines.UI_ASSET_ID.LEV_UP, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.DIYUI:
                {
                    if (m_DIYCothesUI == null)
                        m_DIYCothesUI = new GUIDIYCothes();
                    m_DIYCothesUI.CreateUI(GUIDefines.UI_ASSET_ID.DIYUI, eShowType, param);
                    break;
                }
	case GUIDefines.UI_ASSET_ID.SelectMusicModeUI:
		{
			if(m_SelectMusicModeUI == null)
				m_SelectMusicModeUI = new GUISelectMusicModeUI();
			m_SelectMusicModeUI.CreateUI(GUIDefines.UI_ASSET_ID.SelectMusicModeUI, eShowType, param);
			break;
		}
            case GUIDefines.UI_ASSET_ID.PassModeMainUI:
                {
                    if (m_PassModeMainUI == null)
                        m_PassModeMainUI = new GUIPassModeMain();
                    m_PassModeMainUI.CreateUI(GUIDefines.UI_ASSET_ID.PassModeMainUI, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.SeverBandUI:
                {
                    if (m_SeverBand == null)
                        m_SeverBand = new GUISeverBand();
                    m_SeverBand.CreateUI(GUIDefines.UI_ASSET_ID.SeverBandUI, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.BANDUI:
                {
                    if (m_BandUI == null)
                        m_BandUI = new GUIBandUI();
                    m_BandUI.CreateUI(GUIDefines.UI_ASSET_ID.BANDUI, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.AdIntegralWall:
                {
                    if (m_IntegralWall == null)
                        m_IntegralWall = new GUIIntegralWall();
                    m_IntegralWall.CreateUI(GUIDefines.UI_ASSET_ID.AdIntegralWall, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.WEDDING_WISHSELECT:
                {
                    if (m_WishSelect == null)
                        m_WishSelect = new GUIWishSelect();
                    m_WishSelect.CreateUI(GUIDefines.UI_ASSET_ID.WEDDING_WISHSELECT, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.Score_Mall_Tip1:
                {
                    if (m_ScoreShopTip == null)
                        m_ScoreShopTip = new GUIScoreShopTip();
                    m_ScoreShopTip.CreateUI(GUIDefines.UI_ASSET_ID.Score_Mall_Tip1, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.Score_Mall_Exchange:
                {
                    if (m_ScoreShopExchange == null)
                        m_ScoreShopExchange = new GUIScoreShopExchange();
                    m_ScoreShopExchange.CreateUI(GUIDefines.UI_ASSET_ID.Score_Mall_Exchange, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.Score_Mall_BindMail:
                {
                    if (m_ScoreShopBindMail == null)
                        m_ScoreShopBindMail = new GUIScoreShopBindMail();
                    m_ScoreShopBindMail.CreateUI(GUIDefines.UI_ASSET_ID.Score_Mall_BindMail, eShowType, param);
                    break;
                }

		case GUIDefines.UI_ASSET_ID.WEDDING_THANKSGUEST:
		{
			if(m_ThanksGuest == null)
				m_ThanksGuest = new GUIThanksGuest();
			m_ThanksGuest.CreateUI(GUIDefines.UI_ASSET_ID.WEDDING_THANKSGUEST,eShowType,param);
			break;
		}
		case GUIDefines.UI_ASSET_ID.CROSSCARD:
		{
			if(m_CrossCard == null)
				m_CrossCard = new GUICrossCard();
			m_CrossCard.CreateUI(GUIDefines.UI_ASSET_ID.CROSSCARD,eShowType,param);
			break;
		}
            case GUIDefines.UI_ASSET_ID.VMIP:
                {
                    if (m_VMIPUI == null)
                        m_VMIPUI = new GUIVMIP();
                    m_VMIPUI.CreateUI(GUIDefines.UI_ASSET_ID.VMIP, eShowType, param);
                    break;
                }

            case GUIDefines.UI_ASSET_ID.ActiveRechargeUI:
                {
                    if (m_ActiveRechargeUI == null)
                        m_ActiveRechargeUI = new GUIActiveRecharge();
                    m_ActiveRechargeUI.CreateUI(GUIDefines.UI_ASSET_ID.ActiveRechargeUI, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.RechargeRecord:
                {
                    if (m_RechargeRecordUI == null)
                        m_RechargeRecordUI = new GUIRechargeRecordMain();
                    m_RechargeRecordUI.CreateUI(GUIDefines.UI_ASSET_ID.RechargeRecord, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.GuildMainUI:
                {
                    if (m_GuildMainUI == null)
                        m_GuildMainUI = new GUIGuildMain();
                    m_GuildMainUI.CreateUI(GUIDefines.UI_ASSET_ID.GuildMainUI, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.RenameUI:
                {
                    if (m_RenameUI == null)
                        m_RenameUI = new GUIRename();
                    m_RenameUI.CreateUI(GUIDefines.UI_ASSET_ID.RenameUI, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.GuildRenameUI:
                {
                    if (m_GuildRenameUI == null)
                        m_GuildRenameUI = new GUIGuildRename();
                    m_GuildRenameUI.CreateUI(GUIDefines.UI_ASSET_ID.GuildRenameUI, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.GuildCourse:
                {
                    if (m_GuildCourseUI == null)
                        m_GuildCourseUI = new GUIGuildCourse();
                    m_GuildCourseUI.CreateUI(GUIDefines.UI_ASSET_ID.GuildCourse, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.GuildAward:
                {
                    if (m_GuildAwardUI == null)
                        m_GuildAwardUI = new GUIGuildAward();
                    m_GuildAwardUI.CreateUI(GUIDefines.UI_ASSET_ID.GuildAward, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.VersionOfDepartment:
                {
                    if (m_VersionOfDepartmentUI == null)
                        m_VersionOfDepartmentUI = new GUIVersionOfDepartment();
                    m_VersionOfDepartmentUI.CreateUI(GUIDefines.UI_ASSET_ID.VersionOfDepartment, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.LOGIN_GAMEINFO:
                {
                    if (m_LoginGameInfoUI == null)
                        m_LoginGameInfoUI = new GUILoginGameInfo();
                    m_LoginGameInfoUI.CreateUI(GUIDefines.UI_ASSET_ID.LOGIN_GAMEINFO, eShowType, param);
                    break;
                }

            case GUIDefines.UI_ASSET_ID.ATHLETICSGAME_PRIVITY:
                {
                    if (m_AthleticsGamePrivityUI == null)
                        m_AthleticsGamePrivityUI = new GUIAthleticsGamePrivity();
                    m_AthleticsGamePrivityUI.CreateUI(GUIDefines.UI_ASSET_ID.ATHLETICSGAME_PRIVITY, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.ATHLETICSGAME_TOUCHHEART:
                {
                    if (m_AthleticsGameTouchHeart == null)
                        m_AthleticsGameTouchHeart = new GUIAthleticsGameTouchHeart();
                    m_AthleticsGameTouchHeart.CreateUI(GUIDefines.UI_ASSET_ID.ATHLETICSGAME_TOUCHHEART, eShowType, param);
                    break;
                }
            case  GUIDefines.UI_ASSET_ID.CloseFriendUI:
                {
                    if (m_CloseFriendUI == null)
                        m_CloseFriendUI = new GUICloseFriend();
                    // These cases call CreateUI through the public property rather than the field.
                    // Each property returns the field just assigned, so the effect is the same.
                    CloseFriendUI.CreateUI(GUIDefines.UI_ASSET_ID.CloseFriendUI, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.LoverUI:
                {
                    if (m_LoverUI == null)
                        m_LoverUI = new GUILover();
                    LoverUI.CreateUI(GUIDefines.UI_ASSET_ID.LoverUI, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.WeddingAgeList:
                {
                    if (m_WeddingAgeList == null)
                        m_WeddingAgeList = new GUIWeddingAgeList();
                    WeddingAgeList.CreateUI(GUIDefines.UI_ASSET_ID.WeddingAgeList, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.FruitSlotsUI:
                {
                    if (m_FruitSlotsUI == null)
                        m_FruitSlotsUI = new GUIFruitSlots();
                    FruitSlotsUI.CreateUI(GUIDefines.UI_ASSET_ID.FruitSlotsUI, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.LimitBuyUI:
                {
                    if (m_LimitBuyUI == null)
                        m_LimitBuyUI = new GUILimitBuy();
                    LimitBuyUI.CreateUI(GUIDefines.UI_ASSET_ID.LimitBuyUI, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.LevelAwardUI:
                {
                    if (m_LevelAwardUI == null)
                        m_LevelAwardUI = new GUILevelAward();
                    LevelAwardUI.CreateUI(GUIDefines.UI_ASSET_ID.LevelAwardUI, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.PassModeAwardUI:
                {
                    if (m_PassModeAwardUI == null)
                        m_PassModeAwardUI = new GUIPassModeAward();
                    PassModeAwardUI.CreateUI(GUIDefines.UI_ASSET_ID.PassModeAwardUI, eShowType, param);
                    break;
                }
            case GUIDefines.UI_ASSET_ID.GiftBoxUI:
                {
                    if (m_GiftBoxUI == null)
                        m_GiftBoxUI = new GUIGiftBox();
                    GiftBoxUI.CreateUI(GUIDefines.UI_ASSET_ID.GiftBoxUI, eShowType, param);
                    break;
                }
        }
        // Logged for every id, including ids the switch did not handle. AssetLoader.LogAssetList
        // then logs the loader's asset list.
        ClientLog.Instance.LogErrorEx("Create UI :" + id.ToString());
        AssetLoader.LogAssetList();

        // Appends even when the id is already listed. Opening a screen twice without closing it
        // leaves two entries, and RemoveUIFromList later drops only the first.
        AddUIToList(id);

        // Looks up the screen's row in the UI asset list data to find the main UI name that this
        // screen's loading progress is tracked by.
        UIAssetListTabLine logdata = GlobalScriptInstanceMgr.Instance._DataLoader.GetUIAssetListData(id);


        // Progress is tracked only when the main UI name is longer than two characters. A shorter
        // or null name leaves the previous count and dictionary as they were.
        if (logdata != null && logdata.M_szMainUIName != null && logdata.M_szMainUIName.Length > 2)
        {
            // Cleared before the new run so entries from an earlier screen do not add to this
            // screen's sum.
            m_dicLoading.Clear();
            // The loader returns how many assets it will report on and calls AssetDownloadProgress
            // as they load. That count becomes the divisor of the progress fraction.
            m_nLoadAssetCount = AssetLoader.SetLoadFromFileAssetDownloadProgress(logdata.M_szMainUIName, new AssetLoader.AssetDownloadProgress(AssetDownloadProgress));
            // With nothing to load, no callback would ever raise the progress, so 1 is fired at
            // once. AssetDownloadProgress also ignores calls while the count is zero.
            if (m_nLoadAssetCount == 0)
                EventMgr.Instance.FireEvent(EEventType.UpdateLoadingProgress, 1f);
        }
        // Logged after every create, including when tracking was skipped, so it can show a count
        // left over from an earlier screen.
        ClientLog.Instance.LogErrorEx("m_nLoadAssetCount m_nLoadAssetCount m_nLoadAssetCount " + m_nLoadAssetCount.ToString());
    }

    /// <summary>
    /// Same tracking as in CreateUIAsset, but over every asset the loader reads from file rather
    /// than one screen. Unlike there, nothing is fired when the count comes back zero, so progress
    /// is not forced to full.
    /// </summary>
    public void ShowAllLoadProgress()
    {
        m_dicLoading.Clear();
        m_nLoadAssetCount = AssetLoader.SetAllLoadFromFileAssetDownloadProgress(new AssetLoader.AssetDownloadProgress(AssetDownloadProgress));
    }

    /// <summary>
    /// Latest progress per asset name as reported by the loader. Entries stay until a new tracking
    /// run or ShowLoadWaitUI(false) clears them.
    /// </summary>
    Dictionary<string, float> m_dicLoading = new Dictionary<string, float>();
    /// <summary>
    /// Turns per-asset callbacks into one fraction: each report overwrites that asset's entry, and
    /// the sum of all entries is divided by the expected count. Example: with a count of 4, A at
    /// 1.0, B at 0.5 and C not yet reported, the result is 1.5 / 4 = 0.375.
    /// </summary>
    void AssetDownloadProgress(string szName, float fProgress, bool bBeginDown)
    {
        // Returning on a zero count avoids dividing by zero. It also silences callbacks that
        // arrive after ShowLoadWaitUI(false) has reset the count.
        if (m_nLoadAssetCount == 0)
            return;
		// Add or update, so an asset that reports many times counts once, at its latest value.
		if( !m_dicLoading.ContainsKey(szName))
		{
			m_dicLoading.Add(szName,fProgress);
		}
		else
		{
			m_dicLoading[szName] = fProgress;
		}


        float t = 0;
        foreach (float v in m_dicLoading.Values)
        {
            t += v;
        }
        // The result is the sum over reported names divided by the expected count. If more
        // distinct names report than the count, the value can go above 1.
        EventMgr.Instance.FireEvent(EEventType.UpdateLoadingProgress, t/(float)m_nLoadAssetCount);
    }

    /// <summary>
    /// Closes a screen right away, without the queue. The screen object stays in its field after
    /// DestroyUI, so a later creation reuses it. For the same reason, IsUICreated asks IsCreate
    /// instead of testing for null.
    /// </summary>
    public void DestroyUIAsset(GUIDefines.UI_ASSET_ID id)
    {

        GUIBase uiBase = GetUIBase(id);

        // Runs before the null check, so an id with no object is still removed from the list. Only
        // the first matching entry is removed.
        RemoveUIFromList(id);

        if (uiBase == null)
            return;

        uiBase.DestroyUI();

        // Runs after the removal, so the screen now on top, not the one just closed, gets
        // OnGUIFocus with true.
        FocusUI(true);
    }

    /// <summary>
    /// m_lstUIID holds tracked screens in opening order, so its last entry is the top screen. For
    /// an empty list this returns Max. GetUIBase has no case for Max and returns null, which
    /// FocusUI relies on.
    /// </summary>
    public GUIDefines.UI_ASSET_ID GetLastOpenUI()
    {
        if (m_lstUIID.Count <= 0)
            return GUIDefines.UI_ASSET_ID.Max;
        return m_lstUIID[m_lstUIID.Count - 1];
    }

    /// <summary>
    /// Listed ids are never added to m_lstUIID. So they never count as the top screen and are not
    /// updated by Update's loop. They are also not hidden by VisbleAllUI, not closed by
    /// DestroyAllUI or the PopMain close, and not searched by FindCtrlInUIList.
    /// </summary>
    bool IsIgnore(GUIDefines.UI_ASSET_ID id)
    {
        switch (id)
        {
            case GUIDefines.UI_ASSET_ID.CommonBackground:
            case GUIDefines.UI_ASSET_ID.UpdateMessageBox:
            case GUIDefines.UI_ASSET_ID.PLAYWAIT:
            case GUIDefines.UI_ASSET_ID.MESSAGEBOX:
            case GUIDefines.UI_ASSET_ID.EMOTION:
            case GUIDefines.UI_ASSET_ID.PublicUI:
            case GUIDefines.UI_ASSET_ID.MusicPlayer:
                return true;
            default:
                return false;
        }
    }
    /// <summary>
    /// Appending at the end makes the id the new top screen for FocusUI, FindCtrlInUIList and the
    /// PopMain close.
    /// </summary>
    void AddUIToList(GUIDefines.UI_ASSET_ID id)
    {
        if (IsIgnore(id))
            return;

        m_lstUIID.Add(id);
    }

    /// <summary>
    /// The same live list that getlstUIID returns.
    /// </summary>
    public List<GUIDefines.UI_ASSET_ID> ShowUIIDList
    {
        get { return m_lstUIID; }
    }

    /// <summary>
    /// Scans from the bottom and removes only the first match, leaving any later duplicate in
    /// place. An id not in the list is ignored.
    /// </summary>
    void RemoveUIFromList(GUIDefines.UI_ASSET_ID id)
    {
        for (int i = 0; i < m_lstUIID.Count; ++i)
        {
            if (m_lstUIID[i] == id)
            {
                m_lstUIID.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// Queues a close for each tracked screen, then clears the list and the hide snapshots at once.
    /// The ids leave m_lstUIID now, while the screens close over later frames, so each queued close
    /// finds nothing to remove. Ids listed in IsIgnore, such as PublicUI, are not touched.
    /// </summary>
    public void DestroyAllUI(bool bShowLoad)
    {
        for (int i = 0; i < m_lstUIID.Count; ++i)
        {
            // DestroyUI skips an id whose oldest pending event is already a close, so fewer events
            // may be queued than there are entries.
            DestroyUI(m_lstUIID[i],bShowLoad);
        }
        m_lstUIID.Clear();
		// Snapshots are dropped as well, so a later VisbleAllUI(true) finds nothing to restore and
		// returns.
		m_lstVisiables.Clear();
    }

    //the gameobject for common use
    public GameObject GetUIObj(GUIDefines.UI_ASSET_ID id)
    {
        // Returns null only for an id whose screen object was never built. Otherwise the screen's
        // own GetUIObject decides the result.
        GUIBase uiBase = GetUIBase(id);
        if (uiBase == null)
            return null;
        return uiBase.GetUIObject();
    }

    /// <summary>
    /// Same lookup as GetUIObj, but for the screen's 3D root object.
    /// </summary>
    public GameObject GetUIObj3D(GUIDefines.UI_ASSET_ID id)
    {
        GUIBase uiBase = GetUIBase(id);
        if (uiBase == null)
            return null;
        return uiBase.GetUIObject3D();
    }

    /// <summary>
    /// A null object means the screen was never built. Once built, the object persists through
    /// closes, so IsCreate is what tells an open screen from a closed one.
    /// </summary>
    public bool IsUICreated(GUIDefines.UI_ASSET_ID id)
    {
        GUIBase uiBase = GetUIBase(id);
        if (uiBase == null)
            return false;
        return uiBase.IsCreate();
    }

    /// <summary>
    /// False for a screen never built; otherwise IsShow decides. VisbleAllUI(true) uses this for
    /// MatchRoom to set the mini chat flag.
    /// </summary>
    public bool IsUIShow(GUIDefines.UI_ASSET_ID id)
    {
        GUIBase uiBase = GetUIBase(id);
        if (uiBase == null)
            return false;
        return uiBase.IsShow();
    }

    /// <summary>
    /// Searches tracked screens from top to bottom and returns the first child named ctrlName under
    /// a shown screen's root. When two screens share a control name, the upper one wins. Hidden
    /// screens, screens without a root object and ids in IsIgnore are not searched. Returns null
    /// when nothing matches.
    /// </summary>
    public GameObject FindCtrlInUIList(string ctrlName)
    {
        if (null == m_lstUIID)
            return null;
        for (int i = m_lstUIID.Count - 1; i >= 0; --i)
        {

            GUIBase uiBase = GetUIBase(m_lstUIID[i]);
            if (uiBase == null || null == uiBase.GetUIObject())
                continue;
            if (!uiBase.IsShow())
                continue;
            // NGUITools.FindChild looks up a descendant of the screen's root object by name.
            GameObject objTemp = NGUITools.FindChild(uiBase.GetUIObject(), ctrlName);
            if (null != objTemp)
                return objTemp;
        }
        return null;
    }

    /// <summary>
    /// Maps each id to the field that holds its screen. Returns null for ids with no case, Max
    /// among them, and for screens not yet built. CreateUIAsset, ProcessEvent, DestroyUIAsset and
    /// every lookup here go through it. A new screen therefore needs a case here as well as in
    /// CreateUIAsset, or its queued load waits out the full 30 seconds and it is never updated,
    /// closed or found.
    /// </summary>
    public GUIBase GetUIBase(GUIDefines.UI_ASSET_ID id)
    {
        switch (id)
        {
            case GUIDefines.UI_ASSET_ID.SHOPPINGCART:
                return m_ShoppingCartUI;
            case GUIDefines.UI_ASSET_ID.SYSSETTINGS:
                return m_SysSettingsUI;
            case GUIDefines.UI_ASSET_ID.WIDGET_TEMPLATE:
                return m_WidgetTemplateUI;
            case GUIDefines.UI_ASSET_ID.ROOMLIST:
                return m_RoomListUI;
            case GUIDefines.UI_ASSET_ID.MatchRoom:
                return m_MatchRoomUI;
            case GUIDefines.UI_ASSET_ID.InviteFriend:
                return m_InviteFriendUI;
            case GUIDefines.UI_ASSET_ID.DYNAMIC:
                return m_DynamicMainUI;
            case GUIDefines.UI_ASSET_ID.Score_Mall_OrderaInfo:
                return m_ScoreOrderInfo;
            case GUIDefines.UI_ASSET_ID.BATTLE_MODE:
                return m_BattleModeUI;
            case GUIDefines.UI_ASSET_ID.WARDROBE_MENU_NEW:
                return m_WardrobeNewMainUI;
            case GUIDefines.UI_ASSET_ID.Renew:
                return m_RenewUI;
            case GUIDefines.UI_ASSET_ID.GAMEMAIN:
                return m_GameMainUI;
            case GUIDefines.UI_ASSET_ID.Recharge:
                return m_RechargeUI;
            case GUIDefines.UI_ASSET_ID.LOGINMAIN:
                return m_LoginUI;
            case GUIDefines.UI_ASSET_ID.SELECT_MUSIC:
                return m_SelectMusic;
            case GUIDefines.UI_ASSET_ID.MESSAGEBOX:
                return m_MessageBoxUI;
            case GUIDefines.UI_ASSET_ID.PLAYSTAT:
                return m_PlayStatUI;
            case GUIDefines.UI_ASSET_ID.ESHOP:
                return m_ShopMainUI;
            case GUIDefines.UI_ASSET_ID.PLAYWAIT:
                return m_PlayWaitUI;
            case GUIDefines.UI_ASSET_ID.PublicUI:
                return m_PublicMainUI;
            case GUIDefines.UI_ASSET_ID.TRADITION_MAIN:
                return m_TrdtMainUI;
            case GUIDefines.UI_ASSET_ID.VIPINFO:
                return m_VipRight;
            case GUIDefines.UI_ASSET_ID.BUY_VIP:
                return m_BuyVip;
            case GUIDefines.UI_ASSET_ID.Active_Info:
                return m_ActiveInfoUI;
            case GUIDefines.UI_ASSET_ID.ACTIVE_GMPUBLISH:
                return m_ActiveGMPublishUI;
            case GUIDefines.UI_ASSET_ID.ACTIVE_NOTICE:
                return m_ActiveNotice;
            case GUIDefines.UI_ASSET_ID.AwardBag:
                return m_AwardBagUI;
            case GUIDefines.UI_ASSET_ID.TAIKOMAIN:
                return m_TaikoMainUI;
            case GUIDefines.UI_ASSET_ID.Active_Feedback:
                return m_ActiveFeadbackUI;
            case GUIDefines.UI_ASSET_ID.Active_Exchange:
                return m_ActiveExchangeUI;
            case GUIDefines.UI_ASSET_ID.Active_Offline:
                return m_ActiveOfflineUI;
            case GUIDefines.UI_ASSET_ID.Active_SignIn:
                return m_ActiveSignInUI;
            case GUIDefines.UI_ASSET_ID.MODESELECTMAIN:
                return m_ModeSelectMainUI;
            case GUIDefines.UI_ASSET_ID.IPADDRMAIN:
                return m_IpAddrMainUI;
            case GUIDefines.UI_ASSET_ID.LOGOMAIN:
                return m_LogoMainUI;
            case GUIDefines.UI_ASSET_ID.MUSICLOGO:
                return m_MusicLogoMain;
            case GUIDefines.UI_ASSET_ID.FRIENDMAIN:
                return m_FriendMainUI;
            case GUIDefines.UI_ASSET_ID.CREATE_PLAYER:
                return m_CreatePlayerUI;
            case GUIDefines.UI_ASSET_ID.BIND:
                return m_BindUI;
            case GUIDefines.UI_ASSET_ID.ActiveMenu:
                return m_ActiveMenu;
            case GUIDefines.UI_ASSET_ID.CHAT:
                return m_ChatUI;
            case GUIDefines.UI_ASSET_ID.EMOTION:
                return m_EmotionUI;
            case GUIDefines.UI_ASSET_ID.ASSIST_MAIN:
                return m_AssistMainUI;
            case GUIDefines.UI_ASSET_ID.ASSIST_DETAIL:
                return m_AssistDetailUI;
            case GUIDefines.UI_ASSET_ID.TutorialUI:
                return m_TutorialUI;
            case GUIDefines.UI_ASSET_ID.PhotoPicker:
                return m_PhotoPicker;
            case GUIDefines.UI_ASSET_ID.BusinessCard:
                return m_BusinessCard;
            case GUIDefines.UI_ASSET_ID.PasswordInputUI:
                return m_PasswordInput;
            case GUIDefines.UI_ASSET_ID.RoomStageSelect:
                return m_RoomSettingUI;
		case GUIDefines.UI_ASSET_ID.CreateRoomUI:
			return m_CreateRoomUI;
                case GUIDefines.UI_ASSET_ID.OberverList:
                    return m_ObseverListUI;
                case GUIDefines.UI_ASSET_ID.RankingMain:
                    return m_RankingMain;
                case GUIDefines.UI_ASSET_ID.PresentUI:
                    return m_PresentMainUI;
		
                case GUIDefines.UI_ASSET_ID.InputNumber:
				return m_InputNumer;
                case GUIDefines.UI_ASSET_ID.SendPresentUI:
                    return m_SendPresentMainUI;
                case GUIDefines.UI_ASSET_ID.WishingUI:
                    return m_WishingMainUI;
                case GUIDefines.UI_ASSET_ID.SelectTarget:
                    return m_SelectTargetUI;
                case GUIDefines.UI_ASSET_ID.ItemReward:
                    return m_ItemRewardUI;
                case GUIDefines.UI_ASSET_ID.AchieveWishingUI:
                    return m_AchieveWishingUI;
                case GUIDefines.UI_ASSET_ID.RankingDetailSingle:
                    return m_RankingDetailSingle;
                case GUIDefines.UI_ASSET_ID.RankingDetailDouble:
                    return m_RankingDetailDouble;
                case GUIDefines.UI_ASSET_ID.RankingSongList:
                    return m_RankingSongList;
                case GUIDefines.UI_ASSET_ID.ShopBuyItem:
                    return m_ShopBuy;

                case GUIDefines.UI_ASSET_ID.MusicPlayer:
                    return m_MusicPlayerUI;

                case GUIDefines.UI_ASSET_ID.COURSE:
                    return m_CourseUI;
		
                // Id n maps to field n. The constellation cases of CreateUIAsset depend on this
                // pairing.
                case GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_0:
                    return m_CourseConstellationUI_0;
                case GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_1:
                    return m_CourseConstellationUI_1;
                case GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_2:
                    return m_CourseConstellationUI_2;
                case GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_3:
                    return m_CourseConstellationUI_3;
                case GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_4:
                    return m_CourseConstellationUI_4;
                case GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_5:
                    return m_CourseConstellationUI_5;
                case GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_6:
                    return m_CourseConstellationUI_6;
                case GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_7:
                    return m_CourseConstellationUI_7;
                case GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_8:
                    return m_CourseConstellationUI_8;
                case GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_9:
                    return m_CourseConstellationUI_9;
                case GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_10:
                    return m_CourseConstellationUI_10;
                case GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_11:
                    return m_CourseConstellationUI_11;

                case GUIDefines.UI_ASSET_ID.Share:
                    return m_ShareUI;
                case GUIDefines.UI_ASSET_ID.TutorialUI_Detail:
                    return m_TutorialUI_Detail;
                case GUIDefines.UI_ASSET_ID.PhotoAlbum:
                    return m_PhotoAlbum;
                case GUIDefines.UI_ASSET_ID.Compose:
                    return m_ComposeUI;
                case GUIDefines.UI_ASSET_ID.FriendListUI:
                    return m_FriendListUI;

                case GUIDefines.UI_ASSET_ID.MailUI:
                    return m_MailUI;

                case GUIDefines.UI_ASSET_ID.POPU_LEVUP:
                    return m_PopLevUp;
                case GUIDefines.UI_ASSET_ID.AthleticsPublicUI:
                    return m_AthleticsPublicUI;

                case GUIDefines.UI_ASSET_ID.CompetitionUI:
                    return m_CompetitionUI;
                case GUIDefines.UI_ASSET_ID.CommonBackground:
                    return m_CommonBackgroundUI;

                case GUIDefines.UI_ASSET_ID.LotteryUI:
                    return m_LotteryUI;

                case GUIDefines.UI_ASSET_ID.PopularityUI:
                    return m_PopularityUI;

                case GUIDefines.UI_ASSET_ID.RandMatchPlayer:
                    return m_MatchPlayerUI;
                case GUIDefines.UI_ASSET_ID.ReceiveActCodeUI:
                    return m_ReceiveActCodeUI;
                case GUIDefines.UI_ASSET_ID.Empty:
                    return m_EmptyUI;
                case GUIDefines.UI_ASSET_ID.NoticeUI:
                    return m_NoticeUI;
                case GUIDefines.UI_ASSET_ID.WebViewUI:
                    return m_WebViewUI;

                case GUIDefines.UI_ASSET_ID.UpdateMessageBox:
                    return m_UpdateMessageBoxUI;

            case GUIDefines.UI_ASSET_ID.CONSTELLATION_LOTTERY:
                return m_ConstellationLotteryUI;
            case GUIDefines.UI_ASSET_ID.CONSTELLATION_SWAP:
                return m_ConstellationSwapUI;
                
                case GUIDefines.UI_ASSET_ID.Activity_Key:
                    return m_ActivityKeyUI;
                case GUIDefines.UI_ASSET_ID.VIPLEV_UP:
                    return m_VipLevupUI;

                case GUIDefines.UI_ASSET_ID.LEV_UP:
                    return m_LevUpUI;
		
                case GUIDefines.UI_ASSET_ID.DIYUI:
                    return m_DIYCothesUI;
		
		case GUIDefines.UI_ASSET_ID.SelectMusicModeUI:
			return m_SelectMusicModeUI;
                case GUIDefines.UI_ASSET_ID.PassModeMainUI:
                    return m_PassModeMainUI;

                case GUIDefines.UI_ASSET_ID.SeverBandUI:
                    return m_SeverBand;
                case GUIDefines.UI_ASSET_ID.BANDUI:
                    return m_BandUI;

                case GUIDefines.UI_ASSET_ID.AdIntegralWall:
                    return m_IntegralWall;

                case GUIDefines.UI_ASSET_ID.WEDDING_WISHSELECT:
                    return m_WishSelect;
                case GUIDefines.UI_ASSET_ID.Score_Mall_Tip1:
                    return m_ScoreShopTip;
                case GUIDefines.UI_ASSET_ID.Score_Mall_Exchange:
                    return m_ScoreShopExchange;
                case GUIDefines.UI_ASSET_ID.Score_Mall_BindMail:
                    return m_ScoreShopBindMail;

                case GUIDefines.UI_ASSET_ID.WEDDING_THANKSGUEST:
                    return m_ThanksGuest;
		case GUIDefines.UI_ASSET_ID.CROSSCARD:
			return m_CrossCard;
                case GUIDefines.UI_ASSET_ID.VMIP:
                    return m_VMIPUI;

                case GUIDefines.UI_ASSET_ID.ActiveRechargeUI:
                    return m_ActiveRechargeUI;
                case GUIDefines.UI_ASSET_ID.RechargeRecord:
                    return m_RechargeRecordUI;
            case GUIDefines.UI_ASSET_ID.GuildMainUI:
                return m_GuildMainUI;
            case GUIDefines.UI_ASSET_ID.RenameUI:
                return m_RenameUI;
            case GUIDefines.UI_ASSET_ID.GuildRenameUI:
                return m_GuildRenameUI;
            case GUIDefines.UI_ASSET_ID.GuildCourse:
                return m_GuildCourseUI;
            case GUIDefines.UI_ASSET_ID.GuildAward:
                return m_GuildAwardUI;
            case GUIDefines.UI_ASSET_ID.VersionOfDepartment:
                return m_VersionOfDepartmentUI;
            case GUIDefines.UI_ASSET_ID.LOGIN_GAMEINFO:
                return m_LoginGameInfoUI;
            case GUIDefines.UI_ASSET_ID.ATHLETICSGAME_PRIVITY:
                return m_AthleticsGamePrivityUI;
            case GUIDefines.UI_ASSET_ID.ATHLETICSGAME_TOUCHHEART:
                return m_AthleticsGameTouchHeart;
            case GUIDefines.UI_ASSET_ID.CloseFriendUI:
                return m_CloseFriendUI;
            case GUIDefines.UI_ASSET_ID.LoverUI:
                return m_LoverUI;

            case GUIDefines.UI_ASSET_ID.WeddingAgeList:
                return m_WeddingAgeList;
            case GUIDefines.UI_ASSET_ID.FruitSlotsUI:
                return m_FruitSlotsUI;

            case GUIDefines.UI_ASSET_ID.LimitBuyUI:
                return m_LimitBuyUI;
            case GUIDefines.UI_ASSET_ID.LevelAwardUI:
                return m_LevelAwardUI;
            case GUIDefines.UI_ASSET_ID.GiftBoxUI:
                return m_GiftBoxUI;
            case GUIDefines.UI_ASSET_ID.PassModeAwardUI:
                return m_PassModeAwardUI;
        }

        return null;
    }


    //**工具函数**//

    public static Rect GetIOSKeyboradHeight(Rect rRect)
    {
        // Returns the given rectangle unchanged. Rect is a struct, so the caller gets a copy, and
        // no keyboard adjustment is made here.
        return rRect;
    }

    //////////////////////////////////////////////////////////////////////////
    //龙环,长条block手指位置
    public GameObject GetDynComboLabel()
    {
        // Each DYNAMIC helper from here down returns null until the DYNAMIC screen object has been
        // built, then forwards to it. That object stays after the screen closes, so calls made
        // after a close still reach it.
        if (m_DynamicMainUI == null)
            return null;
        return m_DynamicMainUI.GetDynComboLabel();
    }
    //点位置图片
    public GameObject GetDynPoint(int iIndex)
    {
        if (m_DynamicMainUI == null)
            return null;
        // iIndex is passed on unchecked; GUIDynamicMain decides which indexes are valid.
        return m_DynamicMainUI.GetDynPoint(iIndex);
    }
    //长条block
    public GameObject GetDynSlider(int iIndex)
    {
        if (m_DynamicMainUI == null)
            return null;
        return m_DynamicMainUI.GetDynSlider(iIndex);
    }
    //双击图片lock
    public GameObject GetDynHold(int iIndex)
    {
        if (m_DynamicMainUI == null)
            return null;
        return m_DynamicMainUI.GetDynHold(iIndex);
    }
    //点位置图片
    public GameObject GetDynPointScale(int iIndex)
    {
        if (m_DynamicMainUI == null)
            return null;
        return m_DynamicMainUI.GetDynPointScale(iIndex);
    }
    public GameObject GetDynLongSliderTouch()
    {
        if (m_DynamicMainUI == null)
            return null;
        return m_DynamicMainUI.GetDynLongSliderTouch();
    }
    public GameObject GetDynHoldScale(int iIndex)
    {
        if (m_DynamicMainUI == null)
            return null;
        return m_DynamicMainUI.GetDynHoldScale(iIndex);
    }
    //四个鼓贴图
    public GameObject GetDynDJ()
    {
        if (m_DynamicMainUI == null)
            return null;
        return m_DynamicMainUI.GetDynDJ();
    }
    public GameObject GetDynLinkLine()
    {
        if (m_DynamicMainUI == null)
            return null;
        return m_DynamicMainUI.GetDynLinkLine();
    }
    //后面的 m_DynGo数字
    public UIFont GetDynBtnFont(int iIndex)
    {
        // Returns a UIFont rather than a GameObject. Like the other helpers, it returns null
        // before DYNAMIC is built.
        if (m_DynamicMainUI == null)
            return null;
        return m_DynamicMainUI.GetDynBtnFont(iIndex);
    }
    //feedback 头部评测等级
    public GameObject GetDynFeedMiss()
    {
        if (m_DynamicMainUI == null)
            return null;
        return m_DynamicMainUI.GetDynFeedMiss();
    }
    public GameObject GetDynFeedGood()
    {
        if (m_DynamicMainUI == null)
            return null;
        return m_DynamicMainUI.GetDynFeedGood();
    }
    public GameObject GetDynFeedGreat()
    {
        if (m_DynamicMainUI == null)
            return null;
        return m_DynamicMainUI.GetDynFeedGreat();
    }
    public GameObject GetDynFeedPerfect()
    {
        if (m_DynamicMainUI == null)
            return null;
        return m_DynamicMainUI.GetDynFeedPerfect();
    }
    public GameObject GetDynFeedPerfectCombo()
    {
        if (m_DynamicMainUI == null)
            return null;
        return m_DynamicMainUI.GetDynFeedPerfectCombo();
    }
    //combo display
    public GameObject GetDynComboShow()
    {
        if (m_DynamicMainUI == null)
            return null;
        return m_DynamicMainUI.GetDynComboShow();
    }
    //长条块上方的手指特效，箭头，只有两个，
    public GameObject GetDynLongSliderBtn(int iIndex)
    {
        if (m_DynamicMainUI == null)
            return null;
        // iIndex is passed on without a range check.
        return m_DynamicMainUI.GetDynLongSliderBtn(iIndex);
    }
    //fault上方的note点
    public GameObject GetDynLongSliderNote(int iIndex)
    {
        if (m_DynamicMainUI == null)
            return null;
        return m_DynamicMainUI.GetDynLongSliderNote(iIndex);
    }
    //////////////////////////////////////////////////////////////////////////
    //taiko
    public GameObject GetTaikoInputBegin()
    {
        // The Taiko helpers follow the same pattern on m_TaikoMainUI, which the TAIKOMAIN id
        // builds. That field has no public property, so these helpers and GetUIBase are the only
        // ways to reach it.
        if (m_TaikoMainUI == null)
            return null;
        return m_TaikoMainUI.GetTaikoInputBegin();
    }
    public GameObject GetTaikoInputEnd()
    {
        if (m_TaikoMainUI == null)
            return null;
        return m_TaikoMainUI.GetTaikoInputEnd();
    }
    //扮演点击特效的container
    public GameObject GetTaikoInputContainer()
    {
        if (m_TaikoMainUI == null)
            return null;
        return m_TaikoMainUI.GetTaikoInputContainer();
    }
    public GameObject GetTaikoComboLabel()
    {
        if (m_TaikoMainUI == null)
            return null;
        return m_TaikoMainUI.GetTaikoComboLabel();
    }
    public GameObject GetTaikoComboBonus()
    {
        if (m_TaikoMainUI == null)
            return null;
        return m_TaikoMainUI.GetTaikoComboBonus();
    }
    public GameObject GetTaikoValueLabel()
    {
        if (m_TaikoMainUI == null)
            return null;
        return m_TaikoMainUI.GetTaikoValueLabel();
    }
    public GameObject GetTaikoSongBar()
    {
        if (m_TaikoMainUI == null)
            return null;
        return m_TaikoMainUI.GetTaikoSongBar();
    }
    public GameObject GetTaikoChat()
    {
        if (m_TaikoMainUI == null)
            return null;
        return m_TaikoMainUI.GetTaikoChat();
    }
    //用作特效prefab
    public GameObject GetTaikoIconPrefab(int iIndex)
    {
        if (m_TaikoMainUI == null)
            return null;
        return m_TaikoMainUI.GetTaikoIconPrefab(iIndex);
    }
    //进度条走动特效
    public UISprite GetTaikoBarEffectSprite()
    {
        // Returns null until TAIKOMAIN has been built, the same as the other Taiko helpers.
        if (m_TaikoMainUI != null)
            return m_TaikoMainUI.GetBarEffectSprite();
        return null;
    }
    //hit 击打特效
    public void PlayTaikoHitEffect()
    {
        // Does nothing before TAIKOMAIN has been built.
        if (m_TaikoMainUI != null)
            m_TaikoMainUI.PlayHitEffect();
    }

    ///////////////////////////////////////////////////////////////

    //loadingwait
    public void ShowLoadWaitUI(bool bShow)
    {
        // Does nothing at all when PublicUI has not been built, not even the reset below, because
        // the overlay belongs to that screen.
        if (m_PublicMainUI == null)
            return;
        if (!bShow)
        {
            // Hiding also ends progress tracking. The zero count makes AssetDownloadProgress
            // ignore late callbacks, and clearing the dictionary keeps old values out of the next
            // sum.
            m_nLoadAssetCount = 0;
            m_dicLoading.Clear();
        }
        m_PublicMainUI.VisiableLoadingWaitUI(bShow);
    }
    /// <summary>
    /// Checks the field, then calls through the LogoMainUI property, which returns the same object.
    /// </summary>
    public void UpdateLogoUIProgress(float fProgress)
    {
        if (m_LogoMainUI != null)
            LogoMainUI.UpdateProgress(fProgress);
    }
    /// <summary>
    /// Does nothing before LOGINMAIN has been built.
    /// </summary>
    public void UpdateLoginUIProgress(float fProgress)
    {
        if (m_LoginUI != null)
            m_LoginUI.UpdateProgress(fProgress);
    }
    /// <summary>
    /// Sets the login screen's state once text data has loaded. If ConfigUpdate reports that a
    /// version update should be shown, everything on the login screen is hidden; otherwise the
    /// login button is shown. Both branches do nothing before LOGINMAIN has been built.
    /// </summary>
    public void OnTxtDataLoadDone()
    {
        if (ConfigUpdate.Instance.ShowVersionUpdate())
        {
            if (m_LoginUI != null)
                m_LoginUI.HideAll();
        }
        else
        {
            if (m_LoginUI != null)
                m_LoginUI.ShowLoginButton();
        }
    }

	/// <summary>
	/// One snapshot taken by VisbleAllUI(false): the screens it hid, plus the PublicUIMgr chat and
	/// return settings to put back on restore.
	/// </summary>
	public class VisbleParams
	{
		/// <summary>
		/// Ids hidden by this snapshot, in m_lstUIID order. Only screens that were created and
		/// active at hide time are recorded.
		/// </summary>
		public List<GUIDefines.UI_ASSET_ID> m_lstUI = new List<GUIDefines.UI_ASSET_ID>();
		/// <summary>
		/// Chat widget visibility saved from PublicUIMgr at hide time and written back on restore.
		/// </summary>
		public bool m_bOldShowChat = true;
		/// <summary>
		/// Return handler saved from PublicUIMgr.FunReturn and assigned back on restore.
		/// </summary>
		public PublicUIMgr.Return m_OldReturn;
        public bool m_bShowMiniChat;
	};
	/// <summary>
	/// Stack of snapshots whose last entry is the most recent hide. Each restore undoes only that
	/// entry.
	/// </summary>
	List<VisbleParams> m_lstVisiables = new List<VisbleParams>();
	/// <summary>
	/// false hides every active tracked screen and pushes a snapshot; true pops the latest snapshot
	/// and shows its screens again. Calls must pair up. Example: a hide with ESHOP and MailUI open
	/// stores both. A second hide stores only screens still active. The first restore undoes the
	/// second snapshot, and the next restore shows ESHOP and MailUI.
	/// </summary>
	public void VisbleAllUI(bool bVis)
	{
		if(bVis)
		{
			// A restore with no pending snapshot does nothing.
			if(m_lstVisiables.Count <=0)
				return ;
			VisbleParams param = m_lstVisiables[m_lstVisiables.Count-1];
			// A null entry is popped and nothing is shown, so each restore call still consumes
			// exactly one snapshot.
			if(param == null)
			{
				m_lstVisiables.RemoveAt(m_lstVisiables.Count-1);
				return ;
			}
			if(null != param.m_lstUI)
			{
				foreach (GUIDefines.UI_ASSET_ID uiID in param.m_lstUI)
				{
					GUIBase uiBase = GetUIBase(uiID);
					if (uiBase == null)
					    continue;
					// Called for every recorded id that has an object, whether or not that id is
					// still in m_lstUIID.
					uiBase.ShowUIObject(true,true);
				}
			}
			PublicUIMgr.Instance.ShowChatWidget = param.m_bOldShowChat;
			PublicUIMgr.Instance.FunReturn = param.m_OldReturn;
            // Mini chat is recomputed: it is on exactly when MatchRoom reports itself shown after
            // the screens are restored.
            PublicUIMgr.Instance.ShowMiniChat = IsUIShow(GUIDefines.UI_ASSET_ID.MatchRoom);
			// Popped only after the screens and settings have been restored.
			m_lstVisiables.RemoveAt(m_lstVisiables.Count-1);
		}
		else
		{
			// The overlay is shown first. Neither this branch nor a later restore hides it.
			ShowLoadWaitUI(true);
			// Closes at most one PopMain screen immediately, before the snapshot is built, so that
			// screen is not recorded and will not reappear on restore.
			ProcessPopMainUICloseImpl();
            VisbleParams param = new VisbleParams();
			param.m_lstUI = new List<GUIDefines.UI_ASSET_ID>();
			if(null != ShowUIIDList)
			{
				foreach (GUIDefines.UI_ASSET_ID uiID in ShowUIIDList)
				{
					GUIBase uiBase = GetUIBase(uiID);
					if(uiBase == null)
						continue;
					// Only created and active screens are recorded. A screen that was already
					// hidden stays out of the snapshot, so a restore does not show it.
					if(!uiBase.IsCreate())
						continue;
					if(!uiBase.IsActive())
						continue;
					param.m_lstUI.Add(uiID);
					// Hides the screen without closing it. It stays in m_lstUIID and keeps its
					// place as the top screen for focus and search.
					uiBase.ShowUIObject(false,false);
				}
			}
			// Chat and return settings are saved after the screens are hidden. The matching
			// restore writes them back, except for mini chat, which it recomputes.
			param.m_bOldShowChat = PublicUIMgr.Instance.ShowChatWidget;
			param.m_OldReturn = PublicUIMgr.Instance.FunReturn;
            param.m_bShowMiniChat = PublicUIMgr.Instance.ShowMiniChat;
            m_lstVisiables.Add(param);
		}
	}
}
