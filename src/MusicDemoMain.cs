/*
 * Runs one dance-room performance on the client. Update drives a state machine through the
 * entrance show, the timed song sections, and the ending, result and prize-card screens, while
 * network handlers feed it preparation, start, score, burst and exit messages. Most timed states
 * compare real time or the music clock against one shared deadline, m_fEndTime, which each state
 * sets for the state after it. The usual call order is Recv_StartPrepareDance, then PrepareDance
 * and RoomBegin, then InitPlayingMainUI to mark resources Complete, then Recv_BeginShow and
 * Recv_StartDance. Scores live in a four-slot DancePlayerData pool that is re-sorted by mark on
 * every server sync.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using Thrift;
using Thrift.Protocol;
using Thrift.Collections;
using Thrift.Transport;
using ZenmeTec;
using UnityEngine;
using System.Xml.Linq;

/// <summary>
/// One MonoBehaviour holds all performance state. Mode rules are handed to the DynamicLogicMain,
/// TraditionMode or BattleModeLogic singleton chosen by DanceMode, so almost every method branches
/// on DanceMode first. Many helpers only cover some of the five modes and fall through to defaults
/// for the others.
/// </summary>
public class MusicDemoMain : MonoBehaviour
{
#region Public Var

    /// <summary>
    /// Indices into BeatSoundName, which PlayBeatSound fills in exactly this order. Sound_Style_Max
    /// (19) is both the number of entries and the exclusive upper bound checked before indexing.
    /// Adding a style means adding a constant, raising Max and appending the sound name at the
    /// matching position in the table.
    /// </summary>
    public const int Sound_Style_LastPerfect_1 = 0;
    public const int Sound_Style_LastPerfect_2 = 1;
    public const int Sound_Style_LastPerfect_3 = 2;
    public const int Sound_Style_LastPerfect_4 = 3;
    public const int Sound_Style_LastPerfect_5 = 4;
    public const int Sound_Style_LastBingo = 5;
    public const int Sound_Style_LastMiss = 6;
    public const int Sound_Style_ComboBingo = 7;
    public const int Sound_Style_ComboBreak = 8;
    public const int Sound_Style_Ready = 9;
    public const int Sound_Style_Go = 10;
    public const int Sound_Style_Fire1S = 11;
    public const int Sound_Style_Combo_30 = 12;
    public const int Sound_Style_Combo_60 = 13;
    public const int Sound_Style_Combo_100 = 14;
    public const int Sound_Style_Trdt_Good = 15;
    public const int Sound_Style_Trdt_Great = 16;
    public const int Sound_Stype_Trdt_Scuess = 17;
    public const int Sound_Style_Trdt_Fail = 18;
    public const int Sound_Style_Max = 19;
    
    /// <summary>
    /// IsMale treats 0 as male, and ShowStatUI uses 0 to choose the boy main-stage lightmap. Any
    /// other value selects the female or girl variant.
    /// </summary>
    public static byte SELECTED_SEX = 0;

#endregion

#region Private Var

    private GameObject MusicPlayUIRoot;
    private GameObject MusicUIParticleRoot;
    /// <summary>
    /// Built lazily on the first PlayBeatSound call and kept for the component's lifetime. It stays
    /// null if no ClientDataLoader was found at that moment.
    /// </summary>
    private String[] BeatSoundName = null;
    
    private PlayerControl m_PlayerControl;
    /// <summary>
    /// Found in Start under a fixed scene path. The Send_* methods route their messages through it,
    /// apart from the lovers mini-game request, which uses the global network instance.
    /// </summary>
    private ClientNetwork   m_ClientNetwork    = null;
    public ClientDataLoader m_ClientDataLoader    = null;
    private DynamicUI m_DynamicUI = null;
    private float m_fBeginWaitTime = 0;
    // 音乐总时间
    private float   m_fMusicTotalTime   = 0f;
    // 音乐当前播放时间
    public  float   m_fMusicCurTime     = 0f;

    public int m_iLastBeatStyle = 0;
    
    /// <summary>
    /// Written only by RecvMusicTimeProcess when the room reports DANCE, together with
    /// m_TimeProcess, which holds the music offset the server sent.
    /// </summary>
    private float m_StartProcessTime = 0;
    private float m_TimeProcess = 0;

    // 音乐当前模式    
    public  EDanceMode  m_eMusicMode        = EDanceMode.DANCE_MODE_DYNAMIC;
    /// <summary>
    /// Set from SCStartPrepareDanceMsg and raised to at least 1 there. SongId exposes it, and the
    /// music, record and offline-score lookups all key on it.
    /// </summary>
    private int          m_iDanceSongId        = 0;
    /// <summary>
    /// Held as an int and exposed through SongLevel as EMusicLevel. SaveMusicRecord and
    /// SaveOfflineScore read the raw int.
    /// </summary>
    private int          m_iSongLevel          = 0;
    
    /// <summary>
    /// Set by Recv_StartDance. BEGIN_STATE_SHOWNOW holds until this is true, so an online round
    /// cannot pass that state without the start message. END_STATE_END clears it.
    /// </summary>
    private bool   m_bBeginAthletics    = false;
    /// <summary>
    /// Update does nothing while this is false or resources are not Complete. Recv_BeginShow,
    /// Recv_StartDance, RecvMusicTimeProcess and the observer path of Recv_DanceMarkResult set it;
    /// END_STATE_END and ResetData clear it.
    /// </summary>
    private bool   m_bIsPlaying         = false;

    /// <summary>
    /// Starts at Max. Recv_StartPrepareDance sets Loading, ResetData sets None and
    /// InitPlayingMainUI sets Complete. Only Complete lets Update run and lets the begin and start
    /// handlers hide the wait screen.
    /// </summary>
    private EGAMEPLAY_LOADRES_STATE m_eLoadResState = EGAMEPLAY_LOADRES_STATE.Max;
    /// <summary>
    /// Only CanInput reads this here, and ResetData clears it.
    /// </summary>
    public  bool    m_bCanInput         = false;
    /// <summary>
    /// Guards the one-time build of BeatSoundName.
    /// </summary>
    private bool    m_bIsInitSoundName  = false;

    /// <summary>
    /// Current state of the performance state machine. SetAthleticsState and GetAthleticsState are
    /// its only direct accessors.
    /// </summary>
    private EAthleticsState m_eAthleticsState = EAthleticsState.STATE_NONE;
    public float m_fStarTime = 0;
    /// <summary>
    /// Shared deadline in seconds. The begin and end states compare it with
    /// Time.realtimeSinceStartup, the show-time states compare it with SpecialMuiscTime, and the
    /// mini-game state uses real time again. Its clock therefore depends on the current state, so
    /// any state that relies on it must overwrite it when it is entered.
    /// </summary>
    private float m_fEndTime = 0;
    
    /// <summary>
    /// Set by Recv_DanceMarkResult and polled by END_STATE_WAIT_RESULT to leave the waiting screen.
    /// </summary>
    private bool m_bRecvRltMsg = false;
    /// <summary>
    /// Real-time limit for waiting on the result message. A value of 0 means no timeout is armed,
    /// and it is zeroed once the timeout box has been shown.
    /// </summary>
    private float m_fEndTickTime = 0;

    private float m_fEndingDanceLastTime = 0;
    private float m_fSoloDanceTime = 0;

    /// <summary>
    /// Each begin-stage flag makes the setup block of its state run only on the first frame, while
    /// the deadline check runs every frame. ResetData clears all of them, and the three Part2 flags
    /// are also cleared between players.
    /// </summary>
    private bool m_bBeginPart1 = false;     //开场镜头前
    /// <summary>
    /// Index of the next player, or first player of the next pair, to walk on stage. It advances by
    /// 1 in solo modes and by 2 in battle and lovers modes.
    /// </summary>
    private int m_iBeginPart2_CurrIndex = 0;//开场入场队列累加
    private bool m_bBeginPart2_Step1 = false;   //单人入场
    private bool m_bBeginPart2_Step2 = false;   //单人hi!
    private bool m_bBeginPart2_Step3 = false;   //单人入场动作

    private bool m_bBeginPart3_Step1 = false;   //开场镜头后
    private bool m_bBeginPart3_Step2 = false;   //音乐信息音效
    private bool m_bBeginPart3_Step3 = false;   //音乐信息闪烁状态形变
    private bool m_bBeginPart3_Step4 = false;   //音乐信息淡出
    private bool m_bBeginShowNow = false;

    /// <summary>
    /// Effect id lists taken from BaseCfg.EffectCfg by LoadPlayEffect for the current mode. These
    /// are references to the config's lists, so this class reads them and never changes them.
    /// </summary>
    private List<int> m_iEnterEffLst;
    //Show Time
    private List<int> m_iShowTimeEffLst;
    /// <summary>
    /// Instance ids returned by EffectTools for the scene show-time effects, so that
    /// ClearShowTimeSceneEff deletes exactly those instances.
    /// </summary>
    private List<int> m_iShowTimeEffUniqueIdLst = new List<int>();
    private int m_iShowTimeUIEffUniqueId = 0;
    //Base
    private int m_iShowNowEffId = 0;
    private int m_iCountDownEffId = 0;
    private int m_iSelfEffId = 0;
    private int m_iCombo1EffId = 0;
    private int m_iCombo2EffId = 0;
    /// <summary>
    /// Instance id of the combo effect started last. PlayComboEff deletes it before starting
    /// another, so only one combo effect is shown at a time.
    /// </summary>
    private int m_iCurrComboUniqueId = 0;
    /// <summary>
    /// Instance ids of the history-rank effects spawned during the entrance. They are deleted in
    /// BEGIN_STATE_PART3_STEP1, and ReleasePlayEffect empties the list.
    /// </summary>
    private List<int> m_iRankEffUniqueIdLst = new List<int>();
    //Win
    private int m_iWinEffId = 0;
    private List<int> m_iWinEffLst;
    private int m_iBestPlayerEffId = 0;
    private int m_iBestPlayerEffUniqueId = 0;

    private int m_iGoEffId = 0;

    //Miss
    private int m_iMissEffUniqueId = 0;
    
    //VIP Resource UID
    private List<int> m_iVipEnterResUIDLst = new List<int>();
    /// <summary>
    /// VIP asset instance ids created during the entrance, one list each for enter, hand-trail and
    /// foot assets. Enter assets are freed after each player's turn; hand and foot assets are freed
    /// only in ExitDancingRoomClearData.
    /// </summary>
    private List<int> m_iVipHandTrailUIDLst = new List<int>();
    private List<int> m_iVipFootUIDLst = new List<int>();

    //MusicGame
    public int m_iPerfectCombo = 0;             //Max combo

    /// <summary>
    /// Local score stored with a random offset added; m_iGameValueDelta holds that offset. The
    /// plain score is therefore always m_iGameValue minus m_iGameValueDelta. Only SetGameValue,
    /// IncGameValue and DecGameValue write the pair, and each of them draws a new offset.
    /// </summary>
    private int m_iGameValue = 0;
    private int m_iGameValueDelta = 0;

    private int m_iMasterPerfectTotal = 0;      //大师Perfect个数
    private int m_iMasterPerfectScore = 0;      //大师Perfect积分
    public  int m_iPerfectTotal = 0;            //Perfect个数
    public  int m_iGreatTotal = 0;              //Great个数
    public  int m_iGoodTotal = 0;               //Good个数
    public  int m_iMissTotal = 0;               //Miss个数
    public  int m_iMaxCombo = 0;                //MaxCombo
    public  int m_iMaxPerfectCombo = 0;         //Max Perfect Combo

    public  int m_iComboCount = 0;              //连击数

    /// <summary>
    /// Four reusable player slots, allocated once in Awake. SetPartnersData fills them in partner
    /// order and SortByRank reorders them by mark, so a slot's position is its rank after a sync,
    /// not a fixed seat.
    /// </summary>
    private DancePlayerData[] m_PlayerDataPool;

    private short m_CurrGameCoupon;
    private int m_CurrGameOfflineScore;
    private short m_CurrExpAppend;
    private short m_CurrGameCouponAppend;
    private short m_CurrCup;
    private short m_CurrExp;

    public int m_iCurrStageId;
    public int m_iCurrStageLightMapId;
    /// <summary>
    /// Music table row for the current song, loaded in InitPlayingMainUI. GetMusicBpm falls back to
    /// 100 while it is null.
    /// </summary>
    private MusicListTabLine m_MusicData;
    private byte m_bRoundNum;

//GameStat
    private GameResultInfoData m_GameResultData = new GameResultInfoData();

    /// <summary>
    /// One entry per sync send, holding the plain local score at that moment. GetSyncScore reads an
    /// entry back by the Index field the server returns in its marks.
    /// </summary>
    private List<int> m_SyncScoreLst = new List<int>();
    /// <summary>
    /// Input results gathered between syncs. Send_SyncDanceInfo places them in the outgoing
    /// message, and ClearSyncInputLst empties or resets them afterwards.
    /// </summary>
    private List<DynamicInputInfo> m_DynInputLst = new List<DynamicInputInfo>();
    private TraditionalInput m_TraditionInput = new TraditionalInput();
    private LoversDynInput m_LoversDynInput = new LoversDynInput();
    private LoversTrdInput m_LoversTrdInput = new LoversTrdInput();
    /// <summary>
    /// Decides where Recv_ExitRoom sends the player after leaving: main screen, music selection or
    /// invite room.
    /// </summary>
    private StatusUIButtonEvent.eReturnType m_eStatUIReturnType = StatusUIButtonEvent.eReturnType.RETURN_GAMEMAIN;

    /// <summary>
    /// Seconds per beat as set through BeatTime. SpecialMuiscTime adds it as a look-ahead, and UI
    /// moves use it as a tween time.
    /// </summary>
    private float m_fPerBeatTime;
    private float m_fPerFrameTime;
    /// <summary>
    /// Index into the current mode's vSection array. GetSectionType returns ESectionType_Max once
    /// the index runs past the end, which makes UpdateSection do nothing.
    /// </summary>
    private int m_iSectionIndex;
    /// <summary>
    /// Section type handled in the previous UpdateSection call. ResetData sets it to
    /// ESectionType_Max so the first section never counts as a repeat.
    /// </summary>
    private ESectionType m_eLastSectionState;
    /// <summary>
    /// Set by a section's begin step and cleared by its end step, so each end step does its cleanup
    /// once even if it is reached more than once.
    /// </summary>
    private bool m_bInputSectionStarted;
    private bool m_bShowTimeSectionStarted;
    private bool m_bRestTimeSectionStarted;
    private bool m_bGameSectionStarted;
    /// <summary>
    /// Next entry to play in the dance and camera arrays. UpdateDance and PlayHighDeviceCam advance
    /// them as music time passes their offsets.
    /// </summary>
    private int m_iDanceIndex;
    private int m_iCameraIndex;
    private ESectionType m_eLastCameraSectionType;

    /// <summary>
    /// Lovers-mode setup from the server. IsLoversModeHeartNode consumes its HeartPos queues, and
    /// GetAthleticsGame indexes its GameList with m_iLoversIndexGameIndex.
    /// </summary>
    private SCLoversModeInitMsg m_LoversModeInit;
    private SCDanceBurstMsg m_LoversModeBurst;
    private SCLoversGameMsg m_LoversModeGameMsg;
    /// <summary>
    /// Heart-gauge step, in percent, for each gas fly effect. A value of 0 turns the fly counting
    /// off in UpdateLoversHeart.
    /// </summary>
    private int m_iDynGasPercentValue;
    /// <summary>
    /// Gauge percent already turned into fly effects, kept at a whole multiple of the step.
    /// </summary>
    private int m_iLastGasPercent;
    /// <summary>
    /// Count of gas fly effects owed. UpdateLoversHeart only adds to it and ResetData zeroes it.
    /// </summary>
    private int m_iPlayGasFlyTimes;
    private int m_iLoversIndexGameIndex;
    /// <summary>
    /// Index of the last mini-game answer sent. A value of -1 means nothing has been sent yet in
    /// the current mini-game.
    /// </summary>
    private int m_iLastSendGameReqIndex;
    /// <summary>
    /// True from Recv_DanceBurst until ResetData. While it is set, mark syncs show the heart as
    /// full.
    /// </summary>
    private bool m_bBurstTime;
    private bool m_bIsPlayBurstEff;
    private int m_iAddGasEffUniqueId;
    private GameObject m_AddGasEffObj;
    private int m_AddGasFlyEffUniqueId;
    private int m_iBurstEffUniqueId;
    private GameObject m_BurstEffObj;
    private byte m_bTouchHeartLastPartenerIndex;
    private int m_iBurstFootEffUniqueId;
    private int m_iBurstFontEffUniqueId;
    private int m_iBurstLightEffUniqueId;
#endregion

#region Get & Set
    //摄影机定点开关
    public bool FixedCam
    {
        get { return m_bFixedCam; }
        // Assigning the value calls RefreshCam at once, so toggling the fixed camera mid-song
        // switches between the low-device and high-device camera paths and updates the UI toggle.
        set 
        { 
            m_bFixedCam = value;
            RefreshCam();
        }
    }
    /// <summary>
    /// The high-device path is called with bToNext false, which moves the camera list to the entry
    /// for the current music time instead of waiting for the next cue.
    /// </summary>
    private void RefreshCam()
    {
        if (FixedCam)
        {
            PlayLowDeviceCam();
        }
        else
        {
            PlayHighDeviceCam(false);
        }

        // The public UI may not exist yet, for example when Start restores the setting before any
        // UI is built.
        if (null != GlobalScriptInstanceMgr.Instance._DynamicUI && 
            null != GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsPublicUI)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsPublicUI.SetFixedCam(FixedCam);
        }
    }
    //隐藏开关
    public EHideType HideType
    {
        get { return m_eHideType; }
        // Assigning the value stores it and applies it to the stage, the players and the UI at
        // once.
        set 
        {
            m_eHideType = value;
            RefreshHide(m_eHideType);
        }
    }
    /// <summary>
    /// None shows everything, HideStage hides only the stage, and HideWing hides the stage plus
    /// every player's attachments and particles. Any other value returns before touching the scene
    /// or the UI.
    /// </summary>
    private void RefreshHide(EHideType type)
    {
        bool bShowStage = true;
        bool bShowAttachAndParticle = true;
        switch (type)
        {
            case EHideType.None:
                break;
            case EHideType.HideStage:          
                bShowStage = false;
                break;
            case EHideType.HideWing:
                bShowAttachAndParticle = false;
                bShowStage = false;
                break;
            default:
                return;
        }
        if (null != StageMgr.Instance.StageObject)
            StageMgr.Instance.StageObject.SetActive(bShowStage);
        if (null != m_PlayerControl)
            m_PlayerControl.ActiveAllPlayerAttachAndParticle(bShowAttachAndParticle);

        if (null != GlobalScriptInstanceMgr.Instance._DynamicUI &&
            null != GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsPublicUI)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsPublicUI.SetHideType(type);
        }
    }
    // 等待音乐下载
    private bool WaitingDownloadMusicSS
    {
        // True while the song file is still downloading. UpdateMode skips all game logic and
        // SHOWNOW does not start the music until CheckMusicDownloadOk clears it. END_STATE_END
        // also clears it.
        set 
        { 
            m_bWaitingDownloadMusic = value;
        }
        get 
        { 
            return m_bWaitingDownloadMusic; 
        }
    }
    /// <summary>
    /// Plain assignment with no side effects. The work of a new state is done by its handler on the
    /// next Update call.
    /// </summary>
    public void SetAthleticsState(EAthleticsState eState)
    {
        m_eAthleticsState = eState;
    }

    public EAthleticsState GetAthleticsState()
    {
        return m_eAthleticsState;
    }
    //资源加载状态
    public EGAMEPLAY_LOADRES_STATE LoadingRes
    {
        get
        {
            return m_eLoadResState;
        }
    }
    //进入舞场判定
    public static bool InDanceRoom 
    {
        // Static, so it survives scene objects and is read by the static isDancing and isWatching.
        get
        {
            return m_bInDanceRoom;
        }
        set
        {
            m_bInDanceRoom = value;
        }
    }
    //跳舞状态判定
    public static bool isDancing
    {
        // True only when inside a dance room and not an observer.
        get
        {
            return !(!InDanceRoom || isWatching);
        }
    }
    //观战状态判定
    public static bool isWatching
    {
        get
        {
            // Outside a room, or without a PlayerControl, this reports false. Otherwise it asks
            // whether the controlled character is an observer.
            if (!InDanceRoom)
            {
                return false;
     	    }
            PlayerControl instControl = GlobalScriptInstanceMgr.Instance._PlayerControl;
            if (null == instControl)
            {
                return false;
            }
            return instControl.IsObserver(instControl.ControlPlayer.CharId);
        }
    }
    //是否通关模式演出
    public static bool isPassModeQuickStart
    {
        // Copied from PassModeMgr.IsQuickStart in PrepareDance, which then clears the source flag
        // so it applies to one round only.
        get
        {
            return m_bIsPassModeQuickStart;
        }
    }
#endregion

    /// <summary>
    /// Keeps the screen awake for the whole scene and allocates the four player data slots once.
    /// Later code reuses these objects through Clear instead of allocating new ones.
    /// </summary>
    void Awake()
    {	
        // SleepTimeout.NeverSleep stops the device from dimming or locking during a song.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        m_PlayerDataPool = new DancePlayerData[4];
        for (int i = 0; i < 4; ++i)
        {
            m_PlayerDataPool[i] = new DancePlayerData();
        }
    }
    /// <summary>
    /// Finds UI roots and shared components by fixed scene paths; a field stays null when its
    /// object is absent. Restores the fixed-camera and hide settings saved by
    /// ExitDancingRoomClearData and subscribes to the music cache and download events.
    /// </summary>
    void Start()
    {   
        // 读取客户端数据
        m_ClientDataLoader = GetComponent<ClientDataLoader>();        
        MusicUIParticleRoot = GameObject.Find("/UI Root (2D)/UICamera/Anchor/UIRootPanel/MusicUIParticleRoot");
        MusicPlayUIRoot     = GameObject.Find("/UI Root (2D)/UICamera/Anchor/UIRootPanel/MusicPlayUIRoot");
        GameObject common   = GameObject.Find("/CommonScript/GameLogic");
        if( null != common )
        {
            m_PlayerControl            = common.GetComponent<PlayerControl>();   
            m_DynamicUI     = common.GetComponent<DynamicUI>();
        }
        
        // 网络模块
        GameObject objClientNetwork         = GameObject.Find("/CommonScript/ClientNetwork");
        if (null != objClientNetwork)
        {
            m_ClientNetwork = objClientNetwork.GetComponent<ClientNetwork>();
        }

        // Saved as 0 or 1 through Convert.ToInt32 on exit; any stored value other than 1 reads as
        // false.
        m_bFixedCam = ConfigDB.ReadDataInt(RRM_SAVEDATA.RRM_Athletics_FixedCam) == 1;
        // The stored int is cast straight to EHideType. An unknown value is later ignored by
        // RefreshHide.
        m_eHideType = (EHideType)ConfigDB.ReadDataInt(RRM_SAVEDATA.RRM_Athletics_HideType);

        GlobalScriptInstanceMgr.Instance._UICameraScript.allowMultiTouch = false;
        // Both handlers receive a music prefab name as their payload and compare it with this
        // round's song before acting.
        EventMgr.Instance.RegisterEvent(EEventType.LoadCacheMusicOK, LoadCacheMusicOK);
        EventMgr.Instance.RegisterEvent(EEventType.DownloadMusicOK, CheckMusicDownloadOk);
    }

    /// <summary>
    /// Reads the animation id of entry 0 in the active mode's dance data. It falls back to 1001
    /// when the data is absent or the entry id is -1.
    /// </summary>
    public ANIM_ID FirstDanceId
    {
        get
        {
            //默认第一个动作id
            int iAnimId = 1001;
            if (DanceMode == EDanceMode.DANCE_MODE_DYNAMIC || DanceMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC)
            {
                if (null != DynamicLogicMain.Instance.DynData)
                {
                    iAnimId = DynamicLogicMain.Instance.DynData.GetDanceAnimId(0);
                }
            }
            else if (DanceMode == EDanceMode.DANCE_MODE_TRADITIONAL || DanceMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
            {
                if (null != TraditionMode.Instance.TrdtData)
                {
                    iAnimId = TraditionMode.Instance.TrdtData.GetDanceAnimId(0);
                }
            }
            else if(DanceMode == EDanceMode.DANCE_MODE_BATTLE)
            {
                if (null != BattleModeLogic.Instance.BtlData)
                {
                    iAnimId = BattleModeLogic.Instance.BtlData.GetDanceAnimId(0);
                }
            }
            if (iAnimId == -1)
            {
                iAnimId = 1001;
            }
            return (ANIM_ID)iAnimId;
        }
    }
    /// <summary>
    /// Only battle mode gives a value: the first input of section 0, converted from milliseconds to
    /// seconds, so nOffset 6500 gives 6.5. Every other mode returns 0, which SHOWNOW turns into a
    /// deadline that has already passed.
    /// </summary>
    public float FirstInputTime
    {
        get
        {
            float fInputTime = 0f;
            if(DanceMode == EDanceMode.DANCE_MODE_BATTLE)
            {
                if (null != BattleModeLogic.Instance.BtlData && null != BattleModeLogic.Instance.BtlData.vSection 
                 && BattleModeLogic.Instance.BtlData.vSection.Length > 0 && null != BattleModeLogic.Instance.BtlData.vSection[0] 
                 && null != BattleModeLogic.Instance.BtlData.vSection[0].vInput && null != BattleModeLogic.Instance.BtlData.vSection[0].vInput[0])
                {
                    fInputTime = BattleModeLogic.Instance.BtlData.vSection[0].vInput[0].nOffset * 0.001f;
                }
            }
            return fInputTime;
        }
    }
    
    /// <summary>
    /// A '^' in the stored name is shown as a space. A missing loader or an empty name gives an
    /// empty string.
    /// </summary>
    public String MusicName
    {
        get
        {
            if (null == GlobalScriptInstanceMgr.Instance._DataLoader)
            {
                return String.Empty;
            }
            
            string szMusicName = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicName(SongId);
            if (!String.IsNullOrEmpty(szMusicName))
            {
                return szMusicName.Replace('^', ' ');
            }
            return string.Empty;
        }
    }
    /// <summary>
    /// Called from InitPlayingMainUI once the data and UI exist. Starts the state machine at
    /// BEGIN_STATE_PART1 with a 2-second deadline and resets the music clock.
    /// </summary>
    private void InitData()
    {
        // 初始化状态
        SetAthleticsState(EAthleticsState.BEGIN_STATE_PART1);
        m_fStarTime = Time.realtimeSinceStartup;
        m_fEndTime = Time.realtimeSinceStartup + 2.0f;
        m_fMusicCurTime = 0f;

        //Loversmode Gas Init
        if (DanceMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC)
        {
            // Only lovers-dynamic sets the gas step, choosing the config value for Easy, Normal or
            // Hard. Any other level keeps the value ResetData left, which is 0.
            if (null != GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg() && 
                null != GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner &&
                null != GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.DynPower)
            {
                switch (SongLevel)
                {
                    case EMusicLevel.EMusicLevel_Easy:
                        DynGasPercentValue = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.DynPower.EasyEffectNumber;
                        break;
                    case EMusicLevel.EMusicLevel_Normal:
                        DynGasPercentValue = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.DynPower.NormalEffectNumber;
                        break;
                    case EMusicLevel.EMusicLevel_Hard:
                        DynGasPercentValue = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.DynPower.HardEffectNumber;
                        break;
                }
            }
        }

        // Applies the hide setting loaded in Start to the newly built stage.
        RefreshHide(HideType);

        //初始化舞者信息
        InitPlayerInfoList();
    }
    
    /// <summary>
    /// Reads AthleticsPublicUI through m_DynamicUI, which is assumed to be set.
    /// </summary>
    private void VisbleRandomMusicInfo(bool bVisble)
    {
        if (null == m_DynamicUI.AthleticsPublicUI)
        {
            return;
        }
        m_DynamicUI.AthleticsPublicUI.VisbleRandomMusicInfo(bVisble);
    }
   

    /// <summary>
    /// The early return keeps every state idle until both a begin or start message and
    /// InitPlayingMainUI have arrived, in either order. fCurrTime is real time since startup and is
    /// not affected by Time.timeScale.
    /// </summary>
    void Update()
    {

        // 未开始 或者播放资源未加载完成
        if (false == m_bIsPlaying || m_eLoadResState != EGAMEPLAY_LOADRES_STATE.Complete)
        {
            return;
        }

        float fCurrTime = Time.realtimeSinceStartup;

        // 根据状态机队列返回
        switch (GetAthleticsState())
        {
            case EAthleticsState.BEGIN_STATE_PART1:
                {
                    UpdateState_BEGIN_STATE_PART1(fCurrTime);
                }
                break;
            case EAthleticsState.BEGIN_STATE_PART2_STEP1:
                {
                    UpdateState_BEGIN_STATE_PART2_STEP1(fCurrTime);
                }
                break;
            case EAthleticsState.BEGIN_STATE_PART2_STEP2:
                {
                    UpdateState_BEGIN_STATE_PART2_STEP2(fCurrTime);
                }
                break;
            case EAthleticsState.BEGIN_STATE_PART2_STEP3:
                {
                    UpdateState_BEGIN_STATE_PART2_STEP3(fCurrTime);
                }
                break;
            case EAthleticsState.BEGIN_STATE_PART3_STEP1:
                {
                    UpdateState_BEGIN_STATE_PART3_STEP1(fCurrTime);
                }
                break;
            case EAthleticsState.BEGIN_STATE_PART3_STEP2:
                {
                    UpdateState_BEGIN_STATE_PART3_STEP2(fCurrTime);
                }
                break;
            case EAthleticsState.BEGIN_STATE_PART3_STEP3:
                {
                    UpdateState_BEGIN_STATE_PART3_STEP3(fCurrTime);
                }
                break;
            case EAthleticsState.BEGIN_STATE_PART3_STEP4:
                {
                    UpdateState_BEGIN_STATE_PART3_STEP4(fCurrTime);
                }
                break;
            case EAthleticsState.BEGIN_STATE_SHOWNOW:
                 // Online, this waits for Recv_StartDance. Offline, it calls Recv_StartDance
                 // itself, which sets m_bBeginAthletics so the next frame goes on.
                 if(m_bBeginAthletics)
                 {
                    UpdateState_BEGIN_STATE_SHOWNOW(fCurrTime);
                 }
                 else if (OfflinePlay.Offline)
                 {
                     Recv_StartDance(null);
                 }
                 break;
            case EAthleticsState.BEGIN_STATE_COUNTDOWN:
                {
                    UpdateState_BEGIN_STATE_COUNTDOWN(fCurrTime);
                }
                break;
            // Every section state goes through UpdateMode, which advances the mode logic with the
            // music clock and then dispatches on the section type.
            case EAthleticsState.SECTION_INPUT_INIT:
            case EAthleticsState.SECTION_INPUT_MIDDLE:
            case EAthleticsState.SECTION_INPUT_END:
            case EAthleticsState.SECTION_REST_PART1:
            case EAthleticsState.SECTION_REST_PART2:
            case EAthleticsState.SECTION_SHOWTIME_PART1:
            case EAthleticsState.SECTION_SHOWTIME_PART2:
            case EAthleticsState.SECTION_SHOWTIME_PART3:
            case EAthleticsState.SECTION_SHOWTIME_PART4:
            case EAthleticsState.SECTION_GAME_INIT:
            case EAthleticsState.SECTION_GAME_MIDDLE:
            case EAthleticsState.SECTION_GAME_END:
                {
                    UpdateMode(fCurrTime);
                }
                break;
            case EAthleticsState.END_STATE_WAIT:
                {
                    // The handler moves on to END_STATE_WAIT_RESULT, so it and this chat hiding
                    // run for a single frame.
                    UpdateState_END_STATE_WAIT(fCurrTime);
                    if (!m_PlayerControl.IsObserver(m_PlayerControl.ControlPlayer.CharId))
                    {
                        ShowChatUI(false);
                    }
                }
                break;
            case EAthleticsState.END_STATE_WAIT_RESULT:
                {
                    UpdateState_END_STATE_WAIT_RESULT(fCurrTime);
                }
                break;
            case EAthleticsState.END_STATE_RESULT:
                {
                    UpdateState_END_STATE_RESULT(fCurrTime);
                }
                break;
            case EAthleticsState.END_STATE_CURTAINCALL:
                {
                    UpdateState_END_STATE_CURTAINCALL(fCurrTime);
                }
                break;
            case EAthleticsState.END_STATE_CROSSCARD:
                {
                    UpdateState_END_STATE_CROSSCARD(fCurrTime);
                }
                break;
            case EAthleticsState.END_STATE_RESULT_UI:
                {
                    UpdateState_END_STATE_RESULT_UI(fCurrTime);
                }
                break;
            case EAthleticsState.END_STATE_END:
                {
                    UpdateState_END_STATE_END(fCurrTime);
                }
                break;
            default:
                break;
        }
    }

     /// <summary>
     /// Runs when the timeout box is answered. On OK it forces the end-state cleanup and sends
     /// observers back to the invite room and players back to the main screen.
     /// </summary>
     private void EndTickCallback(bool bOK, object param)
    {
        if (bOK)
        {
            UpdateState_END_STATE_END(0);//强制结束
            if (m_PlayerControl.IsObserver(m_PlayerControl.ControlPlayer.CharId))
            {
                PlayStatLogic.Instance.Retrun(StatusUIButtonEvent.eReturnType.INVITE_ROOM);
            }
            else
            {
                PlayStatLogic.Instance.Retrun(StatusUIButtonEvent.eReturnType.RETURN_GAMEMAIN);
            }
        }
    }
    
    /// <summary>
    /// On the first frame it starts the prologue music, plays the mode's before-entrance camera,
    /// turns on dynamic lighting for every player and moves everyone to the start points. After the
    /// 2-second deadline from InitData it hands over to the entrance with a 0.5-second step.
    /// </summary>
    private void UpdateState_BEGIN_STATE_PART1(float fCurrTime)
    {
        if (!m_bBeginPart1)
        {
            if (m_PlayerControl.IsObserver(m_PlayerControl.ControlPlayer.CharId))
            {
                ShowChatUI(true);
            }

            m_bBeginPart1 = true;
            SoundTools.PlayGameMusic(SOUND_ID.MUSIC_ID_BACKGROUND_PROLP121,0.0f,false,SoundTools.EMusicPlayType.Athletics);

            int iCameraId = 0;
            CameraCfg cfg = GlobalScriptInstanceMgr.Instance._DataLoader.cameraCfg;
            if(null != cfg){
                CameraList cameraList = null;
                switch (DanceMode)
                {
                    case EDanceMode.DANCE_MODE_DYNAMIC:
                    {                        
                        iCameraId = cfg.DynEnterBeforeCamera;
                        break;
                    }
                    case EDanceMode.DANCE_MODE_TRADITIONAL:
                    {
                        iCameraId = cfg.TraEnterBeforeCamera;
                        break;
                    }
                    case EDanceMode.DANCE_MODE_BATTLE:
                    {
                        iCameraId = cfg.BtlEnterBeforeCamera;
                        break;
                    }
                    case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                    case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                    {
                        iCameraId = cfg.PartnerEnterBeforeCamera;
                        break;
                    }
                    default:
                    {
                        break;	
                    }
                }
                
                // A camera id of 0 means the config has no trail for this mode, so no trail is
                // played.
                if (iCameraId != 0)
                {
                    CameraTrailLogicMain.Instance.PlayTrail(iCameraId, 0, null, Vector3.zero);
                }
            }

            for (int i = 0; i < m_PlayerControl.AthleticsPlayerCount; ++i)
            {
                DancePlayer currPlayer = m_PlayerControl.GetPlayerByIndex(i);
                if (null != currPlayer)
                {
                    currPlayer.SetUseDynamicLight(true);
                }
            }

            //默认位点到准备位点
            ChangePlayerPos(DanceMode, EPointType.EPointType_Start, 0, 0, false, false);
            WeddingProcessLogic.Instance.visbleLoversEffectAllWhenDancing(true);
        }
        
        // Each begin state hands over the same way: it picks the next state and stores the
        // deadline that the next state waits for.
        if (fCurrTime >= m_fEndTime)
        {
            SetAthleticsState(EAthleticsState.BEGIN_STATE_PART2_STEP1);
            m_fEndTime = fCurrTime + 0.5f;
        }
    }

    /// <summary>
    /// Points the entrance camera at the player at m_iBeginPart2_CurrIndex. In battle mode the
    /// look-at point is the first or the second entrance mark, depending on whether that index is
    /// 0.
    /// </summary>
    private void UpdateState_BEGIN_STATE_PART2_STEP1(float fCurrTime)
    {
        if (!m_bBeginPart2_Step1)
        {
            m_bBeginPart2_Step1 = true;

            int iCameraId = 0;
            CameraCfg cfg = m_ClientDataLoader.cameraCfg;
            DancePlayer currPlayer = m_PlayerControl.GetPlayerByIndex(m_iBeginPart2_CurrIndex);
            if(null != cfg && null != currPlayer)
            {
                Vector3 vLookAt = Vector3.zero;
                switch (DanceMode)
                {
                    case EDanceMode.DANCE_MODE_DYNAMIC:
                    {
                        iCameraId = cfg.DynEnterCamera;
                        break;
                    }
                    case EDanceMode.DANCE_MODE_TRADITIONAL:
                    {
                        iCameraId = cfg.TraEnterCamera;
                        break;
                    }
                    case EDanceMode.DANCE_MODE_BATTLE:
                    {
                        iCameraId = cfg.BtlEnterCamera1;
                        vLookAt = m_iBeginPart2_CurrIndex == 0 ? StageMgr.Instance.EnterEffectPos1.localPosition : StageMgr.Instance.EnterEffectPos2.localPosition;
                        break;
                    }
                    case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                    case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                    {
                        iCameraId = cfg.PartnerEnterCamera;
                        break;
                    }
                    default:
                    {
                        break;
                    }
                }

                if (iCameraId != 0)
                {
                    CameraTrailLogicMain.Instance.PlayTrail(iCameraId, 0, currPlayer, vLookAt);
                }
            }
        }
        
        if (fCurrTime >= m_fEndTime)
        {
            SetAthleticsState(EAthleticsState.BEGIN_STATE_PART2_STEP2);
            m_fEndTime = fCurrTime + 0.5f;
        }
    }

    /// <summary>
    /// Shows name boards and entrance effects. Battle and lovers modes treat the index and the one
    /// after it as a pair and give both of them the config effects. Solo modes show one player,
    /// using VIP assets when the player has them and the config effects otherwise.
    /// </summary>
    private void UpdateState_BEGIN_STATE_PART2_STEP2(float fCurrTime)
    {
        if (!m_bBeginPart2_Step2)
        {
            m_bBeginPart2_Step2 = true;

            float fJumpFromTime = 3.5f;
            if (DanceMode == EDanceMode.DANCE_MODE_BATTLE || DanceMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC || DanceMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
            {
                for (int i = 0; i < 2; ++i)
                {
                    DancePlayer currPlayer = m_PlayerControl.GetPlayerByIndex(m_iBeginPart2_CurrIndex + i);
                    if (null != currPlayer)
                    {
                        currPlayer.SetUseDynamicLight(false);
                        currPlayer.EnableNameBoard(true);
                        if(currPlayer.IsContorlPlayer())
                        {
                            // The controlled player's name board is tinted green so it stands out
                            // from the others.
                            currPlayer.SetNameBoardColor(new Color32(0, 255, 128, 255));
                        }
                        if (null != m_iEnterEffLst)
                        {
                            for (int m = 0; m < m_iEnterEffLst.Count; ++m)
                            {
                                EffLoadParam param = new EffLoadParam(fJumpFromTime, false, currPlayer.FootTrans, Vector3.one, Vector3.zero);
                                EffectTools.AutoPlayAndDel((EFFECT_ID)m_iEnterEffLst[m], param);
                            }
                        }
                    }
                }
            }
            else
            {
                DancePlayer currPlayer = m_PlayerControl.GetPlayerByIndex(m_iBeginPart2_CurrIndex);
                if (null != currPlayer)
                {
                    currPlayer.SetUseDynamicLight(false);
                    currPlayer.EnableNameBoard(true);
                    if (currPlayer.IsContorlPlayer())
                    {
                        currPlayer.SetNameBoardColor(new Color32(0, 255, 128, 255));
                    }
                    //入场特效
                    int iResId = DiamondMemberMgr.Instance.GetVipDecalId(currPlayer, EVipResStyle.Athletics_Enter);
                    // A VIP enter asset replaces the normal entrance effects rather than adding to
                    // them.
                    if (iResId > 0)
                    {
                        VipAssetLoadParam vipparam = new VipAssetLoadParam(currPlayer.FootTrans, Vector3.zero, Vector3.one, Quaternion.identity);
                        m_iVipEnterResUIDLst.Add(VipAssetMgr.Instance.Create(iResId, false, vipparam));
                    }
                    else if (null != m_iEnterEffLst)
                    {
                        for (int j = 0; j < m_iEnterEffLst.Count; ++j)
                        {
                            EffLoadParam param = new EffLoadParam(fJumpFromTime, false, null, Vector3.one, currPlayer.transform.localPosition);
                            EffectTools.AutoPlayAndDel((EFFECT_ID)m_iEnterEffLst[j], param);
                        }
                    }
                    //移动掌划痕
                    iResId = DiamondMemberMgr.Instance.GetVipDecalId(currPlayer, EVipResStyle.Athletics_HandEff);
                    // The same hand-trail asset is created twice, once on each hand transform, and
                    // both ids are kept for ExitDancingRoomClearData.
                    if (iResId > 0)
                    {
                        VipAssetLoadParam LeftHandTrailparam = new VipAssetLoadParam(currPlayer.LeftHandTrans, Vector3.zero, Vector3.one, Quaternion.identity);
                        m_iVipHandTrailUIDLst.Add(VipAssetMgr.Instance.Create(iResId, false, LeftHandTrailparam));
                        VipAssetLoadParam RightHandTrailparam = new VipAssetLoadParam(currPlayer.RightHandTrans, Vector3.zero, Vector3.one, Quaternion.identity);
                        m_iVipHandTrailUIDLst.Add(VipAssetMgr.Instance.Create(iResId, false, RightHandTrailparam));
                    }
                    //移动脚 炫迈 服务器控制ID
                    iResId = DiamondMemberMgr.Instance.GetVipDecalId(currPlayer, EVipResStyle.Athletics_FootEff);
                    if (iResId > 0)
                    {
                        VipAssetLoadParam FootEffparam = new VipAssetLoadParam(currPlayer.FootTrans, Vector3.zero, Vector3.one, Quaternion.identity);
                        m_iVipFootUIDLst.Add(VipAssetMgr.Instance.Create(iResId, false, FootEffparam));
                    }

                    DancePlayerData playerData = GetDancePlayerDataByCharId(currPlayer.CharId);
                    if (null != playerData)
                    {
                        //NO表现
                        if (playerData.HistoryRank > 0)
                        {
                            // HistoryRank is 1-based, so rank 1 reads entry 0 of the mode's
                            // number-effect list. A rank past the end of the list leaves the id at
                            // 0, and battle mode has no case, so it also stays 0.
                            int iEffectId = 0;
                            if (null != m_ClientDataLoader.effectCfg)
                            {
                                int iClientIndex = playerData.HistoryRank - 1;
                                switch (DanceMode)
                                {
                                    case EDanceMode.DANCE_MODE_DYNAMIC:
                                        {
                                            if (null != m_ClientDataLoader.effectCfg.DynNumberEffect && m_ClientDataLoader.effectCfg.DynNumberEffect.Count > iClientIndex)
                                            {
                                                iEffectId = m_ClientDataLoader.effectCfg.DynNumberEffect[iClientIndex];
                                            }
                                        }
                                        break;
                                    case EDanceMode.DANCE_MODE_TRADITIONAL:
                                        {
                                            if (null != m_ClientDataLoader.effectCfg.TraNumberEffect && m_ClientDataLoader.effectCfg.TraNumberEffect.Count > iClientIndex)
                                            {
                                                iEffectId = m_ClientDataLoader.effectCfg.TraNumberEffect[iClientIndex];
                                            }
                                        }
                                        break;
                                    case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                                    case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                                        {
                                            if (null != m_ClientDataLoader.effectCfg.PartnerNumberEffect && m_ClientDataLoader.effectCfg.PartnerNumberEffect.Count > iClientIndex)
                                            {
                                                iEffectId = m_ClientDataLoader.effectCfg.PartnerNumberEffect[iClientIndex];
                                            }
                                        }
                                        break;
                                }

                                EffLoadParam param = new EffLoadParam(1000f, false, currPlayer.FootTrans, Vector3.one, Vector3.zero);
                                int iUid = EffectTools.AutoPlayAndDel((EFFECT_ID)iEffectId, param);
                                // Kept so that BEGIN_STATE_PART3_STEP1 can delete these long-lived
                                // effects when the entrance ends.
                                m_iRankEffUniqueIdLst.Add(iUid);
                            }
                            if (null != m_DynamicUI.AthleticsPublicUI)
                            {
                                m_DynamicUI.AthleticsPublicUI.VisGameRank(true);
                                m_DynamicUI.AthleticsPublicUI.SetGameRank(DanceMode, SongLevel, playerData.HistoryRank);
                            }
                        }
                        if (null != m_ClientDataLoader.soundCfg)
                        {
                            SoundTools.PlaySound((SOUND_ID)m_ClientDataLoader.soundCfg.NoxEffect);
                        }
                    }
                }
            }

            if (null != m_ClientDataLoader.soundCfg)
            {
                SoundTools.PlaySound((SOUND_ID)m_ClientDataLoader.soundCfg.ActionShow);
            }
        }
        
        // Step 2 lasts 0.5 s, and the next deadline gives the entrance animation 3 s.
        if (fCurrTime >= m_fEndTime)
        {
            SetAthleticsState(EAthleticsState.BEGIN_STATE_PART2_STEP3);
            m_fEndTime = fCurrTime + 3.0f;
        }
    }

    /// <summary>
    /// Plays each entering player's begin-show action and then its idle, using the player's own
    /// cross-fade time. Pairs are handled as left and right in battle and lovers modes.
    /// </summary>
    private void UpdateState_BEGIN_STATE_PART2_STEP3(float fCurrTime)
    {
        if (!m_bBeginPart2_Step3)
        {
            m_bBeginPart2_Step3 = true;

            if (DanceMode == EDanceMode.DANCE_MODE_BATTLE || DanceMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC || DanceMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
            {
                DancePlayer left = m_PlayerControl.GetPlayerByIndex(m_iBeginPart2_CurrIndex);
                DancePlayer right = m_PlayerControl.GetPlayerByIndex(m_iBeginPart2_CurrIndex + 1);

                if (null != left && null != left.BeginShowGroup)
                {
                    left.PlayAnimation(left.BeginShowGroup.ActionID, left.BeginShowGroup.IdleID, left.GetCrossFadeTime());
                }
                if (null != right && null != right.BeginShowGroup)
                {
                    right.PlayAnimation(right.BeginShowGroup.ActionID, right.BeginShowGroup.IdleID, right.GetCrossFadeTime());
                }
            }
            else
            {
                DancePlayer currPlayer = m_PlayerControl.GetPlayerByIndex(m_iBeginPart2_CurrIndex);
                if (null != currPlayer && null != currPlayer.BeginShowGroup)
                {
                    currPlayer.PlayAnimation(currPlayer.BeginShowGroup.ActionID, currPlayer.BeginShowGroup.IdleID, currPlayer.GetCrossFadeTime());
                }
            }
        }
        
        // After the 3-second deadline the index advances. When it reaches AthleticsPlayerCount the
        // entrance ends; otherwise the Step flags reset so the next player repeats Steps 1 to 3.
        // With four solo players this takes about 4 x (0.5 + 0.5 + 3) = 16 s.
        if (fCurrTime >= m_fEndTime)
        {
            if (DanceMode == EDanceMode.DANCE_MODE_BATTLE || DanceMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC || DanceMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
                m_iBeginPart2_CurrIndex += 2;
            else
                m_iBeginPart2_CurrIndex += 1;

            if (m_iBeginPart2_CurrIndex >= m_PlayerControl.AthleticsPlayerCount)
            {
                SetAthleticsState(EAthleticsState.BEGIN_STATE_PART3_STEP1);
                m_fEndTime = fCurrTime + 0.5f;
            }
            else
            {
                m_bBeginPart2_Step1 = false;
                m_bBeginPart2_Step2 = false;
                m_bBeginPart2_Step3 = false;

                SetAthleticsState(EAthleticsState.BEGIN_STATE_PART2_STEP1);
                m_fEndTime = fCurrTime + 0.5f;
            }
            if (null != m_DynamicUI.AthleticsPublicUI)
            {
                m_DynamicUI.AthleticsPublicUI.VisGameRank(false);
            }
            // Enter assets exist only for the current player's turn and are freed before the next
            // one starts.
            if (null != m_iVipEnterResUIDLst)
            {
                for (int i = 0; i < m_iVipEnterResUIDLst.Count; ++i)
                {
                    VipAssetMgr.Instance.Destroy(m_iVipEnterResUIDLst[i]);
                }
                m_iVipEnterResUIDLst.Clear();
            }
        }
    }

    /// <summary>
    /// Plays the after-entrance camera, hides names and deletes the rank effects. The music-info
    /// steps that follow take 1 + 2.5 + 0.5 s after this step's own 0.5 s.
    /// </summary>
    private void UpdateState_BEGIN_STATE_PART3_STEP1(float fCurrTime)
    {
        if (!m_bBeginPart3_Step1)
        {
            m_bBeginPart3_Step1 = true;
            int iCameraId = 0;
            CameraCfg m_cameraCfg = GlobalScriptInstanceMgr.Instance._DataLoader.cameraCfg;
            if (m_cameraCfg != null)
            {
                Vector3 vLookAt = Vector3.zero;
                switch (DanceMode)
                {
                    case EDanceMode.DANCE_MODE_DYNAMIC:
                        {                            
                            iCameraId = m_cameraCfg.DynEnterAfterCamera;
                            break;
                        }
                    case EDanceMode.DANCE_MODE_TRADITIONAL:
                        {                            
                            iCameraId = m_cameraCfg.TraEnterAfterCamera;
                            break;
                        }
                    case EDanceMode.DANCE_MODE_BATTLE:
                        {
                            iCameraId = m_cameraCfg.BtlEnterAfterCamera;
                            break;
                        }
                    case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                    case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                        {
                            iCameraId = m_cameraCfg.PartnerEnterAfterCamera;
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
                if (iCameraId != 0)
                {
                    CameraTrailLogicMain.Instance.PlayTrail(iCameraId, 0, null, Vector3.zero);
                }
            }
       
            m_PlayerControl.ShowAllPlayerName(false);
            if (null != m_iRankEffUniqueIdLst)
            {
                for (int i = 0; i < m_iRankEffUniqueIdLst.Count; ++i)
                {
                    EffectTools.Instance.Delete(m_iRankEffUniqueIdLst[i]);
                }
            }
        }
        
        if (fCurrTime >= m_fEndTime)
        {
            SetAthleticsState(EAthleticsState.BEGIN_STATE_PART3_STEP2);
            m_fEndTime = fCurrTime + 1.0f;
        }
    }

    private void UpdateState_BEGIN_STATE_PART3_STEP2(float fCurrTime)
    {
        if (!m_bBeginPart3_Step2)
        {
            m_bBeginPart3_Step2 = true;
            float fTime = 3f + 1f;
            // Lives 3 + 1 = 4 s under the public UI's music effect root, long enough to cover the
            // music-info steps.
            EffLoadParam param = new EffLoadParam(fTime, true, m_DynamicUI.AthleticsPublicUI.MusicEffRoot, Vector3.one, Vector3.zero);
            EffectTools.AutoPlayAndDel( EFFECT_ID.EFFECT_ID_COMMON_ATHLETICS_MUSICINFO , param);
            if (null != m_ClientDataLoader.soundCfg)
            {
                SoundTools.PlaySound((SOUND_ID)m_ClientDataLoader.soundCfg.Acclaim);
                SoundTools.PlaySound((SOUND_ID)m_ClientDataLoader.soundCfg.MusicInfo);
            }
        }
        
        if (fCurrTime >= m_fEndTime)
        {
            SetAthleticsState(EAthleticsState.BEGIN_STATE_PART3_STEP3);
            // A deadline of 2.5 s covers the music-info blink step.
            m_fEndTime = fCurrTime + 0.5f + 2;
        }
    }

    /// <summary>
    /// Starts fading the music group over 0.5 s. It shows the match tip when the song being played
    /// differs from the one the local player chose (or the invite room's song), except offline and
    /// in training.
    /// </summary>
    private void UpdateState_BEGIN_STATE_PART3_STEP3(float fCurrTime)
    {
        if (!m_bBeginPart3_Step3)
        {
            m_bBeginPart3_Step3 = true;
            //隐藏音乐信息
            m_DynamicUI.AthleticsPublicUI.TpMusicGroup(0.5f);

            int iMusicId = SelectMuscMgr.Instance.LastSelMusicId;
            if (MatchRoom.Instance.InInviteRoom)
            {
                iMusicId = MatchRoom.Instance.MusicID;
            }
            if (iMusicId != SongId && !OfflinePlay.Offline && !OfflinePlay.TrainPlay)
            {
                m_DynamicUI.AthleticsPublicUI.VisbleMatchTip(true);
            }
        }
        
        if (fCurrTime >= m_fEndTime)
        {
            SetAthleticsState(EAthleticsState.BEGIN_STATE_PART3_STEP4);
            m_fEndTime = fCurrTime + 0.5f;
        }
    }

    private void UpdateState_BEGIN_STATE_PART3_STEP4(float fCurrTime)
    {
        if (!m_bBeginPart3_Step4)
        {
            m_bBeginPart3_Step4 = true;
            m_DynamicUI.AthleticsPublicUI.TcMusicGroup(0.5f);

            m_DynamicUI.AthleticsPublicUI.VisbleMatchTip(false);
        }
        
        // Sends the show-finished notice and enters SHOWNOW with no new deadline; SHOWNOW sets its
        // own deadline the first time it runs.
        if (fCurrTime >= m_fEndTime)
        {
            //隐藏音乐信息
            m_DynamicUI.AthleticsPublicUI.VisbleMusicInfo(false);

            // 停止音乐
            SoundTools.StopMusic();

            //通知 同意演出
            Send_ShowFinish();

            // 开始演出
            SetAthleticsState(EAthleticsState.BEGIN_STATE_SHOWNOW);
        }
    }

    private void UpdateState_BEGIN_STATE_SHOWNOW(float fCurrTime)
    {
        if (!m_bBeginShowNow)
        {
            m_bBeginShowNow = true;
            m_fEndTime = fCurrTime + 3.0f;

            //Play Effect
            EffLoadParam param = new EffLoadParam(3f, true, m_DynamicUI.AthleticsPublicUI.ShowNowRoot, Vector3.one, Vector3.zero);
            EffectTools.AutoPlayAndDel((EFFECT_ID)m_iShowNowEffId, param);
            //Play Sound
            SoundCfg sCfg = m_ClientDataLoader.soundCfg;
            if (null != sCfg)
            {
                SoundTools.PlaySound((SOUND_ID)sCfg.ShowNow);
            }
            //隐藏平台特效
            WeddingProcessLogic.Instance.visbleLoversEffectAllWhenDancing(false);
        }

        if (fCurrTime >= m_fEndTime)
        {
            // For example, battle with a first input at 6.5 s gets its countdown 2.5 s from now.
            // Other modes have FirstInputTime 0, so the deadline is 4 s in the past and the
            // countdown starts on the next frame.
            m_fEndTime = fCurrTime + FirstInputTime - 4f;

            SetAthleticsState(EAthleticsState.BEGIN_STATE_COUNTDOWN);

            //播放音乐
            SoundTools.StopMusic();
            // While the song is still downloading it is not started here, and UpdateMode stays
            // idle until the wait ends.
            if (!WaitingDownloadMusicSS)
            {
                SoundTools.PlayMusic(m_iDanceSongId, 0.0f, false, SoundTools.EMusicPlayType.Athletics);
            }

            bool bInitLover = false;
            //开始传统模式 Solo音乐播放
            if (DanceMode == EDanceMode.DANCE_MODE_TRADITIONAL)
            {
                TraditionMode.Instance.StartTrd();
            }
            else if (DanceMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC)
            {
                bInitLover = true;
            }
            else if (DanceMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
            {
                bInitLover = true;
                TraditionMode.Instance.StartTrd();
            }

            // Moves players to their dance points with the local player centred. ChangePlayerPos
            // turns centring off for observers.
            ChangePlayerPos(DanceMode, EPointType.EPointType_Dance, 0, 0, true, false);

            VisbleAllPlayerInfo(false);
            UpdatePlayerInfo(false);

            //摆出第一个动作
            for (int i = 0; i < m_PlayerControl.AthleticsPlayerCount; ++i)
            {
                DancePlayer currPlayer = m_PlayerControl.GetPlayerByIndex(i);
                if (null == currPlayer)
                {
                    continue;
                }
                currPlayer.PlayIdle();
            }
            
            CameraCfg m_cameraCfg = m_ClientDataLoader.cameraCfg;
            if (m_cameraCfg != null)
            {
                int iCameraId = 0;
                CameraList cameraList = null;
                switch (DanceMode)
                {
                    case EDanceMode.DANCE_MODE_DYNAMIC:
                    {
                        iCameraId = m_cameraCfg.DynCountDownAfterCamera;
                        break;
                    }
                    case EDanceMode.DANCE_MODE_TRADITIONAL:
                    {
                        iCameraId = m_cameraCfg.TraCountDownAfterCamera;
                        break;
                    }
                    case EDanceMode.DANCE_MODE_BATTLE:
                    {
                        iCameraId = m_cameraCfg.BtlCountDownAfterCamera;
                        break;
                    }
                    case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                    case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                    {
                        iCameraId = m_cameraCfg.PartnerCountDownAfterCamera;
                        break;
                    }
                    default:
                    {
						break;	
                    }
                }
                
                if (iCameraId != 0)
                {
                    CameraTrailLogicMain.Instance.PlayTrail(iCameraId, 0, null, Vector3.zero);
                }
            }
            if (null != m_DynamicUI && null != m_DynamicUI.AthleticsPublicUI)
            {
                if (!Performance.Instance.IsMiddleOrLowPerformance())
                {
                    m_DynamicUI.AthleticsPublicUI.ActiveFixedButton(true);
                }

                m_DynamicUI.AthleticsPublicUI.ActiveHideButton(true);
            }

            //refreshCam
            RefreshCam();
        }
    }

    /// <summary>
    /// Plays the countdown effect and sound, then adds team footprints or the self mark. It clears
    /// the deadline and enters the state that matches section 0 through InitSection.
    /// </summary>
    private void UpdateState_BEGIN_STATE_COUNTDOWN(float fCurrTime)
    {
        if (fCurrTime >= m_fEndTime)
        {
            PlayCountDown();
            //Play Effect
            if (DanceMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC || DanceMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
            {
                if (null != TeamMgr.Instace.TeamLst)
                {
                    for (int i = 0; i < TeamMgr.Instace.TeamLst.Count; ++i)
                    {
                        TeamInfo teaminfo = TeamMgr.Instace.TeamLst[i];
                        if (null == teaminfo || null == teaminfo.CharIds)
                        {
                            continue;
                        }
                        for (int j = 0; j < teaminfo.CharIds.Count; ++j)
                        {
                            DancePlayer currPlayer = m_PlayerControl.GetPlayerByCharId(teaminfo.CharIds[j]);
                            if (null != currPlayer)
                            {
                                EffLoadParam param = new EffLoadParam(1000f, false, currPlayer.FootTrans, Vector3.one, Vector3.zero);
                                // The effect id depends only on whether the team is the first in
                                // TeamLst.
                                EFFECT_ID resultid = (EFFECT_ID)(i == 0 ? 650 : 651);
                                EffectTools.AutoPlayAndDel(resultid, param);
                            }
                        }
                    }
                }
            }
            else
            {
                // The self mark is shown only to a non-observer whose foot VIP decal is 0, so a
                // VIP foot effect is not doubled.
                if (null != m_PlayerControl && null != m_PlayerControl.ControlPlayer
                    && m_PlayerControl.ControlPlayer.GetVipDecal(EVipResStyle.Athletics_FootEff) == 0 && !m_PlayerControl.IsObserver(m_PlayerControl.ControlPlayer.CharId))
                {
                    EffLoadParam param = new EffLoadParam(1000f, false, m_PlayerControl.ControlPlayer.FootTrans, Vector3.one, Vector3.zero);
                    EffectTools.AutoPlayAndDel((EFFECT_ID)m_iSelfEffId, param);
                }
            }
            m_fEndTime = 0f;
            // SectionIndex is 0 here after ResetData, so this enters the state for the first
            // section's type. An unknown type leaves the state unchanged.
            InitSection(GetSectionType(SectionIndex));
        }        
    }

    /// <summary>
    /// Parses the displayed BPM text. Values below 1 and missing music data both give 100.
    /// float.Parse throws on text that is not a number.
    /// </summary>
    private float GetMusicBpm()
    {
        if (null == m_MusicData)
        {
            return 100.0f;
        }
        float fValue = float.Parse(m_MusicData.M_szDisplayBPM);
        if (fValue < 1.0f)
        {
            fValue = 100.0f;
        }
        return fValue;      
    }

    /// <summary>
    /// Runs for a single frame. It flushes the last input sync and the finish message, hides the
    /// play UI, returns players to their end points and fades out the music.
    /// </summary>
    private void  UpdateState_END_STATE_WAIT(float fCurrTime)
    {
        // 发送消息
        Send_SyncDanceInfo();

        // 发送演出完成
        Send_DanceFinish();

        //隐藏主UI
        ShowPlayingMainUI(false);
        // 设置最后一个Owner的状态
        m_PlayerControl.WaitEnd();

        //显示玩家名字
        m_PlayerControl.ShowAllPlayerName(true);
        //fade
        if (null != m_ClientDataLoader.timeCfg)
        {
            SoundTools.TweenMusicVol(1.0f, 0.0f, (float)(m_ClientDataLoader.timeCfg.MusicFadeout));
        }
        //摄影机定身后定位
        int iCameraId = 0;
        EPointType eType = EPointType.EPointType_None;
        CameraCfg m_cameraCfg = m_ClientDataLoader.cameraCfg;
        bool bMiddle = false;
        if (m_cameraCfg != null)
        {
            eType = EPointType.EPointType_End1;
            if (DanceMode == EDanceMode.DANCE_MODE_BATTLE)
            {
                iCameraId = m_cameraCfg.BtlEnterBeforeCamera;
                // In battle, players go to the winning or the losing end point depending on
                // whether the local team won.
                eType = BattleModeLogic.Instance.IsSelfTeamWin() ? EPointType.EPointType_End2 : EPointType.EPointType_End3;
            }
            else if (DanceMode == EDanceMode.DANCE_MODE_DYNAMIC)
            {
                iCameraId = m_cameraCfg.DynEnterBeforeCamera;
            }
            else if (DanceMode == EDanceMode.DANCE_MODE_TRADITIONAL)
            {
                iCameraId = m_cameraCfg.TraEnterBeforeCamera;
            }
            else if (DanceMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC || DanceMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
            {
                iCameraId = m_cameraCfg.PartnerEnterBeforeCamera;
            }
            if (iCameraId != 0)
            {
                CameraTrailLogicMain.Instance.PlayTrail(iCameraId, 0, null, Vector3.zero);
            }
        }
        
        //移回点位置
        ChangePlayerPos(DanceMode, eType, 0, 0, false, false);
        SetAthleticsState(EAthleticsState.END_STATE_WAIT_RESULT);
		// The fade duration becomes the deadline that END_STATE_RESULT waits for, so the result
		// animation starts only after the fade.
		float fTime = m_ClientDataLoader.timeCfg != null ? (float)(m_ClientDataLoader.timeCfg.MusicFadeout) : 0f;
        m_fEndTime = fCurrTime + fTime;

        float fServerWaitTime = 0;

        if (null != m_ClientDataLoader && null != m_ClientDataLoader.DefaultIniReader)
        {
            // The result timeout comes from the Athletics endticktime INI entry, or 5 s when it is
            // absent.
            fServerWaitTime = m_ClientDataLoader.DefaultIniReader.GetFloat("Athletics", "endticktime", 5);
        }

        m_fEndTickTime = fCurrTime + fServerWaitTime;
    }

    /// <summary>
    /// Leaves for END_STATE_RESULT as soon as Recv_DanceMarkResult has set m_bRecvRltMsg,
    /// cancelling any timeout box. Otherwise it shows the timeout box once; zeroing m_fEndTickTime
    /// stops it from opening again every frame.
    /// </summary>
    private void  UpdateState_END_STATE_WAIT_RESULT(float fCurrTime)
    {
        //结束倒计时
        if (m_bRecvRltMsg)
        {
            SetAthleticsState(EAthleticsState.END_STATE_RESULT);
            MessageBox.Instance.Cancel();
        }
        else if (m_fEndTickTime > 0 && fCurrTime >= m_fEndTickTime)
        {
            m_fEndTickTime = 0;
            MessageBox.Instance.CreateMessageIdBoxOnlyOk(MESSAGE_ID.GAME_END_TIMEOUT, EndTickCallback, null);
        }
    }
    
    /// <summary>
    /// Waits out the rest of the fade deadline set in END_STATE_WAIT, then plays the best-stand
    /// animations and the end music and gives the win action its configured time.
    /// </summary>
    private void UpdateState_END_STATE_RESULT(float fCurrTime)
    {
        if (fCurrTime < m_fEndTime)
        {
            return;
        }
        // 播放beststand
        m_PlayerControl.PlayEnd();

        SoundTools.StopMusic();

        // 结束音效 WINEFFECT
        if (null != m_ClientDataLoader.soundCfg && null != m_PlayerControl.ControlPlayer)
        {
            SoundTools.PlaySound((SOUND_ID)m_ClientDataLoader.soundCfg.GamePlayBestSound);
            SoundTools.PlayGameMusic((SOUND_ID)m_ClientDataLoader.soundCfg.GameEndBGM, 0.0f, false, SoundTools.EMusicPlayType.Athletics);
        }

        // 更改状态
        SetAthleticsState(EAthleticsState.END_STATE_CURTAINCALL);
		float fTime = m_ClientDataLoader.timeCfg != null ? (float)(m_ClientDataLoader.timeCfg.WinAction) : 0f;
        m_fEndTime = fCurrTime + fTime;
    }

    /// <summary>
    /// After the win action, plays the curtain-call animations, shows the team platform effects
    /// again, deletes the best-player UI effect and gives the curtain call its configured time.
    /// </summary>
    private void UpdateState_END_STATE_CURTAINCALL(float fCurrTime)
    {
        if (fCurrTime < m_fEndTime)
        {
            return;
        }

        //favorite animation
        m_PlayerControl.PlayCurtaincall();
        //强制生成红蓝战队光效
        WeddingProcessLogic.Instance.visbleLoversEffectAllWhenDancing(true);
        
        ClearWinUIEff();
        if (null != m_ClientDataLoader.soundCfg && null != m_PlayerControl.ControlPlayer)
        {
            SoundTools.PlaySound((SOUND_ID)m_ClientDataLoader.soundCfg.GamePlayCurtaincallSound);
        }
        SetAthleticsState(EAthleticsState.END_STATE_CROSSCARD);
		float fTime = m_ClientDataLoader.timeCfg != null ? (float)(m_ClientDataLoader.timeCfg.Curtaincall) : 0f;
        m_fEndTime = fCurrTime + fTime;
    }

    /// <summary>
    /// With no prize cards it goes straight to the result UI. With prizes it waits until
    /// CrossCardLogic reports STATE_NONE, opens the card UI and sets a new deadline, but stays in
    /// this state; it advances only once the prize list is null or empty.
    /// </summary>
    private void UpdateState_END_STATE_CROSSCARD(float fCurrTime)
    {
        if (fCurrTime < m_fEndTime)
        {
            return;
        }

        if (null == CrossCardLogic.Instance.m_CardPrizeLst || CrossCardLogic.Instance.m_CardPrizeLst.Count <= 0)
        {
            SetAthleticsState(EAthleticsState.END_STATE_RESULT_UI);
        }
        else
        {
            if (CrossCardLogic.Instance.m_CrossCardState != CrossCardLogic.CrossCardState.STATE_NONE)
            {
                return;
            }

            GUICrossCard.OpenUI();
            float fTime = m_ClientDataLoader.timeCfg != null ? (float)(m_ClientDataLoader.timeCfg.Curtaincall) : 0f;
            m_fEndTime = fCurrTime + fTime;
        }
    }

    /// <summary>
    /// Opens the stats UI (or returns to the main stage in training), resets the local player's
    /// name board, head word and idle, and moves to END_STATE_END.
    /// </summary>
    private void UpdateState_END_STATE_RESULT_UI(float fCurrTime)
    {
        if (fCurrTime <= m_fEndTime)
        {
            return;
        }

        ShowStatUI(true);

        //音乐开场延迟
        float fMuscDelayTime = 0f;
        if (DanceMode == EDanceMode.DANCE_MODE_DYNAMIC || DanceMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC)
        {
            if (null != DynamicLogicMain.Instance.DynData && null != DynamicLogicMain.Instance.DynData.sMusicInfo)
            {
                fMuscDelayTime = DynamicLogicMain.Instance.DynData.sMusicInfo.nStartOffset * 0.001f;
            }
        }
        else if (DanceMode == EDanceMode.DANCE_MODE_TRADITIONAL || DanceMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
        {
            if (null != TraditionMode.Instance.TrdtData && null != TraditionMode.Instance.TrdtData.sMusicInfo)
            {
                fMuscDelayTime = TraditionMode.Instance.TrdtData.sMusicInfo.nStartOffset * 0.001f;
            }
        }
        else if (DanceMode == EDanceMode.DANCE_MODE_BATTLE)
        {
            if (null != BattleModeLogic.Instance.BtlData && null != BattleModeLogic.Instance.BtlData.sMusicInfo)
            {
                fMuscDelayTime = BattleModeLogic.Instance.BtlData.sMusicInfo.nStartOffset * 0.001f;
            }
        }

        //显示玩家名字
        if (m_PlayerControl && m_PlayerControl.ControlPlayer)
        {
            m_PlayerControl.ShowAllPlayerName(false);
            //加载头顶评价特效
            m_PlayerControl.ControlPlayer.EnableHeadWord();
            m_PlayerControl.ControlPlayer.PlayNormalIdle();
            m_PlayerControl.ControlPlayer.SetNameBoardColor(Color.white);
        }

        SetAthleticsState(EAthleticsState.END_STATE_END);
        m_fEndTime = 0;
    }

    /// <summary>
    /// Closes the round: the state becomes STATE_NONE and the playing flags clear, so Update stays
    /// idle until the next round sets them again.
    /// </summary>
    private void UpdateState_END_STATE_END(float fCurrTime)
    {
        ShowChatUI(false);
        SetAthleticsState(EAthleticsState.STATE_NONE);
        m_bIsPlaying = false;
        m_bBeginAthletics = false;
        WaitingDownloadMusicSS = false;
        m_bLoadMusicCacheOK = false;
        LoversModeInit = null;
    }
    
    private bool m_bWaitingDownloadMusic = false;
    /// <summary>
    /// Set by LoadCacheMusicOK when the song's cached audio is ready, and cleared by END_STATE_END.
    /// </summary>
    private bool m_bLoadMusicCacheOK = false;

    // 更新模式
    private void UpdateMode(float fCurrTime)
    {
        // 如果数据资源没有下载下来 那么不进行游戏逻辑
        if (WaitingDownloadMusicSS)
        {
            return;
        }
    
        // 更新音乐的当前播放时间
        float deltaTime = 0;
        // The music clock drives the whole section logic. deltaTime is how far the song moved
        // since the last frame, so readings of 12.40 and then 12.42 pass 0.02 to the mode update
        // however long the frame took.
        float fRealTime = SoundTools.GetMusicPlayTime();
        deltaTime = fRealTime  - m_fMusicCurTime;
        m_fMusicCurTime = fRealTime;

        // 更改状态
        if(DanceMode == EDanceMode.DANCE_MODE_DYNAMIC || DanceMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC)
        {
            DynamicLogicMain.Instance.UpdateDynMode(deltaTime);
        }
        else if (DanceMode == EDanceMode.DANCE_MODE_TRADITIONAL || DanceMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
        {
            TraditionMode.Instance.UpdateTraditionMode(deltaTime, fRealTime);
            TraditionMode.Instance.UpdateSongProgressBar(fRealTime);
        }
        else if (DanceMode == EDanceMode.DANCE_MODE_BATTLE)
        {
            BattleModeLogic.Instance.Update(deltaTime);
        }
        
        // The section update runs before dance and camera, so both of them see this frame's
        // section index and LastSectionState.
        UpdateSection(fCurrTime);
        //更新舞
        UpdateDance();
		//更新摄影机
		UpdateCamera();

        UpdateSongProgressBar();
    }

    

    public bool CanInput()
    {
        return m_bCanInput;
    }

    public Transform GetPos0PlayerRootBone()
    {
        if (null != m_PlayerControl.ControlPlayer)
        {
            return m_PlayerControl.ControlPlayer.RootBone;
        }
        return null;
    }

    /// <summary>
    /// Called once mode data and UI are ready. It initialises the mode logic and the total song
    /// length (milliseconds to seconds, so 185000 gives 185), runs InitData and then marks
    /// resources Complete, which together with m_bIsPlaying lets Update run.
    /// </summary>
    public void  InitPlayingMainUI()
    {
        DancePartnerCfg partnerCfg = null;
        if (GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg() != null)
        {
            partnerCfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner;
        }
        
        if (DanceMode == EDanceMode.DANCE_MODE_TRADITIONAL || DanceMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
        {
            if (null != TraditionMode.Instance.TrdtData && null != TraditionMode.Instance.TrdtData.sMusicInfo)
            {
                m_fMusicTotalTime = TraditionMode.Instance.TrdtData.sMusicInfo.nTimeLenMS * 0.001f;
            }
            TraditionMode.Instance.InitTrdtMode(TraditionMode.ETrdtKeyMode.ETrdtKeyMode_Two);
        }
        else if (DanceMode == EDanceMode.DANCE_MODE_DYNAMIC || DanceMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC)
        {
            if (null != DynamicLogicMain.Instance.DynData && null != DynamicLogicMain.Instance.DynData.sMusicInfo)
            {
                m_fMusicTotalTime = DynamicLogicMain.Instance.DynData.sMusicInfo.nTimeLenMS * 0.001f;
            }
            DynamicLogicMain.Instance.InitDynMode();
        }
        else if (DanceMode == EDanceMode.DANCE_MODE_BATTLE)
        {
            if (null != BattleModeLogic.Instance.BtlData && null != BattleModeLogic.Instance.BtlData.sMusicInfo)
            {
                m_fMusicTotalTime = BattleModeLogic.Instance.BtlData.sMusicInfo.nTimeLenMS * 0.001f;
            }
            if (!BattleModeLogic.Instance.InitBattleMode())
            {
                // A failed battle init returns before resources are marked Complete, so Update
                // stays idle for this round.
                ClientLog.Instance.LogError("Init BattleMode error!!!");
                return;
            }
        }
        m_MusicData = m_ClientDataLoader.GetMusicData(SongId);
        InitData();        
        m_eLoadResState = EGAMEPLAY_LOADRES_STATE.Complete;
        // Offline and training rounds have no server, so the begin and start handlers are called
        // directly.
        if (OfflinePlay.Offline || OfflinePlay.TrainPlay)
        {
            Recv_BeginShow(null);
            Recv_StartDance(null);
        }
        else
        {
            // An online observer still waiting for the song file holds back the ready message;
            // LoadCacheMusicOK sends it once the cached music loads.
            if (!m_bIsPlaying)
            {
                if (!m_PlayerControl.IsObserver(m_PlayerControl.ControlPlayer.CharId))
                {
                    Send_PrepareDanceFinish();
                }
                else if (!WaitingDownloadMusicSS)
                {
                    ScreenLog.Instance.AddLog("InitPlayingMainUI Send_PrepareDanceFinish");
                    Send_PrepareDanceFinish();
                    m_DynamicUI.ShowLoadWaitUI(false);
                }
            }
            else
            {
                // A begin message already arrived, so only the wait screen needs hiding.
                m_DynamicUI.ShowLoadWaitUI(false);
            }
        }

        if (m_PlayerControl.IsObserver(m_PlayerControl.ControlPlayer.CharId))
        {
            ShowChatUI(true);
        }
    }

    /// <summary>
    /// Puts every per-round flag, index and timer back to its starting value and resets the active
    /// mode's logic. DanceMode itself is kept, so it must already be set for the matching mode to
    /// be reset.
    /// </summary>
    public void ResetData()
    {
        m_eLoadResState = EGAMEPLAY_LOADRES_STATE.None;
        m_bBeginAthletics = false;
        m_bIsPlaying = false;
        m_bCanInput = false;
        m_iComboCount = 0;
        m_fMusicCurTime = 0f;
        m_fMusicTotalTime = 0f;
        ClearSyncInputLst();
        if (null != m_SyncScoreLst) { m_SyncScoreLst.Clear(); }
        BeatTime = 0f;
        FrameTime = 0f;
        SectionIndex = 0;
        DanceIndex = 0;
        CameraIndex = 0;
        LastSectionState = ESectionType.ESectionType_Max;
        InputSectionStarted = false;
        ShowTimeSectionStarted = false;
        RestTimeSectionStarted = false;
        GameSectionStarted = false;
        LoversModeGameMsg = null;
        LoversIndexGameIndex = 0;
        // -1 means no mini-game answer has been sent, so the first request of the round is never
        // dropped.
        LastSendGameReqIndex = -1;
        DynGasPercentValue = 0;
        LastGasPercent = 0;
        PlayGasFlyTimes = 0;
        LoversModeBurst = null;
        BurstTime = false;
        SetAthleticsState(EAthleticsState.STATE_NONE);
        m_fStarTime = 0;
        m_fEndTime = 0;
        m_bRecvRltMsg = false;
        m_fEndTickTime = 0;
        m_bBeginPart1 = false;
        m_iBeginPart2_CurrIndex = 0;
        m_bBeginPart2_Step1 = false;
        m_bBeginPart2_Step2 = false;
        m_bBeginPart2_Step3 = false;
        m_bBeginPart3_Step1 = false;
        m_bBeginPart3_Step2 = false;
        m_bBeginPart3_Step3 = false;
        m_bBeginPart3_Step4 = false;
        m_bBeginShowNow = false;
        if (null != m_GameResultData)
        {
            m_GameResultData.ClearData();
        }
     
        m_fEndingDanceLastTime = 0f;
        m_fSoloDanceTime = 0f;

        if (DanceMode == EDanceMode.DANCE_MODE_DYNAMIC || DanceMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC)
        {
            DynamicLogicMain.Instance.ResetData();
        }
        else if (DanceMode == EDanceMode.DANCE_MODE_TRADITIONAL || DanceMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
        {
            TraditionMode.Instance.ResetData();
        }
        else if (DanceMode == EDanceMode.DANCE_MODE_BATTLE)
        {
            BattleModeLogic.Instance.ResetData();
        }
    }

    /// <summary>
    /// Resets the round, clears scores, closes any stats UI and builds the play UI. The tutorial
    /// keeps its music player, and every other path destroys it.
    /// </summary>
    public void MusicPlayBegin()
    {
        ResetData();

        ClearGameStat();

        ShowStatUI(false);

        if (!TutorialLogicMain.GetInstance().IsDoingTutorial())
        {
            MusicPlayerMgr.Instance.Destory();
        }
        ShowPlayingMainUI(true);              
    }

    /// <summary>
    /// Zeroing the offset before SetGameValue means the new random offset is drawn for a score of
    /// 0; the score label and heart gauge are then redrawn.
    /// </summary>
    private void ClearGameStat()
    {
        m_iGameValueDelta = 0;
        SetGameValue(0);
        UpdateGameScore();
        UpdateLoversHeart(0);
        PerfectTotal = 0;
        GreatTotal = 0;
        GoodTotal = 0;
        MissTotal = 0;
        MaxTotal = 0;            //MaxCombo        
        PerfectCombo = 0;         //Max combo
        PerfectMaxCombo = 0;
    }

    /// <summary>
    /// Picks the mode's main play UI, with TRADITION_MAIN as the fallback. For lovers modes it
    /// first creates each distinct mini-game UI from LoversModeInit.GameList, skipping repeats and
    /// entries whose asset id is Max. Hiding destroys all UI.
    /// </summary>
    public void ShowPlayingMainUI(bool bShow)
    {
        GUIDefines.UI_ASSET_ID mainUIId = GUIDefines.UI_ASSET_ID.TRADITION_MAIN;
        if (DanceMode == EDanceMode.DANCE_MODE_DYNAMIC || DanceMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC)
        {
            mainUIId = GUIDefines.UI_ASSET_ID.DYNAMIC;
        }
        else if (DanceMode == EDanceMode.DANCE_MODE_TRADITIONAL || DanceMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
        {
            mainUIId = GUIDefines.UI_ASSET_ID.TRADITION_MAIN;
        }
        else if (DanceMode == EDanceMode.DANCE_MODE_BATTLE)
        {
            mainUIId = GUIDefines.UI_ASSET_ID.BATTLE_MODE;
        }

        if (bShow)
        {
            ParamData pdata = new ParamData(true);

            if (DanceMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC || DanceMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
            {
                if (null != LoversModeInit && null != LoversModeInit.GameList)
                {
                    List<GUIDefines.UI_ASSET_ID> list = new List<GUIDefines.UI_ASSET_ID>();
                    for (int i = 0; i < LoversModeInit.GameList.Count; ++i)
                    {
                        if (null == LoversModeInit.GameList[i])
                        {
                            continue;
                        }
                        GUIDefines.UI_ASSET_ID uiAssetId = AthleticsGameMgr.Instance.GetUIAssetId((EAthleticsGameType)LoversModeInit.GameList[i].GameType);
                        if (list.Contains(uiAssetId) || uiAssetId == GUIDefines.UI_ASSET_ID.Max)
                        {
                            continue;
                        }
                        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUIEx(uiAssetId, pdata, GUIBase.EUIShowType.Child);
                        list.Add(uiAssetId);
                    }
                }
            }

            GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUIEx(GUIDefines.UI_ASSET_ID.AthleticsPublicUI, pdata, GUIBase.EUIShowType.Child);
            GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUIEx(mainUIId, pdata, GUIBase.EUIShowType.Athletics);
        }
        else
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(false);
        }
    }

    public void ShowStatUI(bool bShow)
    {
        if (bShow)
        {
            if (OfflinePlay.TrainPlay)
            {
                // Training ends by returning to the default main stage instead of the stats
                // screen, finishes the tutorial dance step and clears TrainPlay.
                EMainStageIndex nLightMapId = SELECTED_SEX == 0 ? EMainStageIndex.Boy : EMainStageIndex.Girl;
                StageMgr.Instance.EnterStage(GlobalScriptInstanceMgr.Instance._DataLoader.GetDefaultMainStage(), GlobalScriptInstanceMgr.Instance._DataLoader.GetDefaultMainStageLightMap(), new ParamData(new LoadStageParam(EStageType.Main, (int)nLightMapId)));
                TutorialLogicMain.GetInstance().FinishTutoDance(DanceMode);
                OfflinePlay.TrainPlay = false;
            }
            else
            {
                m_DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.PLAYSTAT, GUIBase.EUIShowType.Main);
            }
        }
        else
        {
            m_DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.PLAYSTAT, true);
        }
    }

    public DynamicUI DynamicUI
    {
        get
        {
            return m_DynamicUI;
        }
    }

    public GameObject MusicUIRoot
    {
        get
        {
            return MusicPlayUIRoot;
        }
    }

    public GameObject MusicParticleRoot
    {
        get
        {
            return MusicUIParticleRoot;
        }
    }

    public ClientDataLoader ClientLoader
    {
        get
        {
            return m_ClientDataLoader;
        }
    }

    public float MusicTotalTime
    {
        get
        {
            return m_fMusicTotalTime;
        }
    }

    public float MusicCurTime
    {
        get
        {
            return m_fMusicCurTime;
        }
    }

    public int ComboCount
    {
        get
        {
            return m_iComboCount;
        }
        set
        {
            m_iComboCount = value;
        }
    }

    public int PerfectCombo
    {
        get
        {
            return m_iPerfectCombo;
        }
        set
        {
            m_iPerfectCombo = value;
        }
    }

    public int SongId
    {
        get
        {
            return m_iDanceSongId;
        }
        set
        {
            m_iDanceSongId = value;
        }
    }

    public EMusicLevel SongLevel
    {
        get
        {
            return (EMusicLevel)m_iSongLevel;
        }
        set
        {
            m_iSongLevel = (int)value;
        }
    }

    public EDanceMode DanceMode
    {
        get
        {
            return m_eMusicMode;
        }
        set
        {
            m_eMusicMode = value;
        }
    }

    public PlayerControl Player
    {
        get
        {
            return m_PlayerControl;
        }
    }

    public float StartTime
    {
        get
        {
            return m_fStarTime;
        }
        set
        {
            m_fStarTime = value;
        }
    }

    public short AppendGameCoupon
    {
        // These result accessors read and write m_GameResultData and fall back to 0 when it is
        // null.
        get { return m_GameResultData != null ? m_GameResultData._appendCoupon : (short)0; }
        set { if(m_GameResultData != null)m_GameResultData._appendCoupon = value; }
    }

    public short AppendGameExp
    {
        get { return m_GameResultData != null ? m_GameResultData._appendExp : (short)0; }
        set { if(m_GameResultData != null)m_GameResultData._appendExp = value; }
    }

    public short CurrGameCoupon
    {
        get { return m_GameResultData != null ? m_GameResultData._coupon : (short)0; }
        set { if(m_GameResultData != null)m_GameResultData._coupon = value; }
    }

    public short CurrGameCup
    {
        get { return m_GameResultData != null ? m_GameResultData._cup : (short)0; }
        set { if(m_GameResultData != null)m_GameResultData._cup = value; }
    }

    public short CurrGameExp
    {
        get { return m_GameResultData != null ? m_GameResultData._exp : (short)0; }
        set { if(m_GameResultData != null)m_GameResultData._exp = value; }
    }

    public int CurrGameOfflineScore
    {
        get { return m_GameResultData != null ? m_GameResultData._gameOfflineScore : 0; }
        set { if(m_GameResultData != null)m_GameResultData._gameOfflineScore = value; }
    }

    public int CurrGameRoomTotalPerfect
    {
        get { return m_GameResultData != null ? m_GameResultData._totalPerfect : 0; }
        set { if(m_GameResultData != null)m_GameResultData._totalPerfect = value; }
    }

    public int CurrGameRoomTotalGreat
    {
        get { return m_GameResultData != null ? m_GameResultData._totalGreat : 0; }
        set { if(m_GameResultData != null)m_GameResultData._totalGreat = value; }
    }

    public int CurrGameRoomTotalGood
    {
        get { return m_GameResultData != null ? m_GameResultData._totalGood : 0; }
        set { if(m_GameResultData != null)m_GameResultData._totalGood = value; }
    }

    public int CurrGameRoomTotalMiss
    {
        get { return m_GameResultData != null ? m_GameResultData._totalMiss : 0; }
        set { if(m_GameResultData != null)m_GameResultData._totalMiss = value; }
    }

    public int CurrGameRoomTotalMark
    {
        get { return m_GameResultData != null ? m_GameResultData._totalMark : 0; }
        set { if(m_GameResultData != null)m_GameResultData._totalMark = value; }
    }

    public int CurrGameRoomTotalMaxPerfectCombo
    {
        get { return m_GameResultData != null ? m_GameResultData._totalMaxPefectCombo : 0; }
        set { if (m_GameResultData != null) m_GameResultData._totalMaxPefectCombo = value; }
    }

    public int CurrGameRoomTotalMaxCombo
    {
        get { return m_GameResultData != null ? m_GameResultData._totalMaxCombo : 0; }
        set { if (m_GameResultData != null) m_GameResultData._totalMaxCombo = value; }
    }

    public int CurrGameRoomTotalMarkRate
    {
        get { return m_GameResultData != null ? m_GameResultData._totalMarkRate : 0; }
        set { if (m_GameResultData != null) m_GameResultData._totalMarkRate = value; }
    }

    public int CurrGameRoomTotalMasterPerfectRate
    {
        get { return m_GameResultData != null ? m_GameResultData._totalMasterPerfectRate : 0; }
        set { if (m_GameResultData != null) m_GameResultData._totalMasterPerfectRate = value; }
    }

    public EScoreRank CurrGameRoomAvgGrade
    {
        // With no result object the getter reports EScoreRank_SSS, while ClearData stores
        // EScoreRank_NONE.
        get { return m_GameResultData != null ? m_GameResultData._avgGrade : EScoreRank.EScoreRank_SSS; }
        set { if (m_GameResultData != null) m_GameResultData._avgGrade = value; }
    }

    /// <summary>
    /// Removes the old offset, adds iValue and applies a new offset from 0 to 999999. For example,
    /// a field of 1734 with offset 1234 holds 500; IncGameValue(20) makes it 520, then a new offset
    /// of 77 stores 597, and GetGameValue still gives 520.
    /// </summary>
    public void IncGameValue(int iValue)
    {
        m_iGameValue -= m_iGameValueDelta;
        m_iGameValue += iValue;
        m_iGameValueDelta = UnityEngine.Random.Range(0, 1000000);
        m_iGameValue += m_iGameValueDelta;
    }

    /// <summary>
    /// Same steps as IncGameValue, subtracting iValue instead.
    /// </summary>
    public void DecGameValue(int iValue)
    {
        m_iGameValue -= m_iGameValueDelta;
        m_iGameValue -= iValue;
        m_iGameValueDelta = UnityEngine.Random.Range(0, 1000000);
        m_iGameValue += m_iGameValueDelta;
    }

    /// <summary>
    /// Stores iValue plus a new random offset. For example, SetGameValue(500) with offset 1234
    /// stores 1734.
    /// </summary>
    public void SetGameValue(int iValue)
    {
        m_iGameValue = iValue;
        m_iGameValueDelta = UnityEngine.Random.Range(0, 1000000);
        m_iGameValue += m_iGameValueDelta;
    }

    /// <summary>
    /// Removes the current offset to give the plain score. All callers here read the score through
    /// this method.
    /// </summary>
    public int GetGameValue()
    {
        return m_iGameValue - m_iGameValueDelta;
    }

    public int MissTotal
    {
        get
        {
            return m_iMissTotal;
        }
        set
        {
            m_iMissTotal = value;
        }
    }

    public int MasterPerfectTotal
    {
        get
        {
            return m_iMasterPerfectTotal;
        }
        set
        {
            m_iMasterPerfectTotal = value;
        }
    }

    public int MasterPerfectScore
    {
        get
        {
            return m_iMasterPerfectScore;
        }
        set
        {
            m_iMasterPerfectScore = value;
        }
    }

    public int PerfectTotal
    {
        get
        {
            return m_iPerfectTotal;
        }
        set
        {
            m_iPerfectTotal = value;
        }
    }

    public int PerfectMaxCombo
    {
        get
        {
            return m_iMaxPerfectCombo;
        }
        set
        {
            m_iMaxPerfectCombo = value;
        }
    }

    public int GreatTotal
    {
        get
        {
            return m_iGreatTotal;
        }
        set
        {
            m_iGreatTotal = value;
        }
    }

    public int GoodTotal
    {
        get
        {
            return m_iGoodTotal;
        }
        set
        {
            m_iGoodTotal = value;
        }
    }

    public int MaxTotal
    {
        get
        {
            return m_iMaxCombo;
        }
        set
        {
            m_iMaxCombo = value;
        }
    }

    /// <summary>
    /// Sum of the five per-judgement counters, master perfect included.
    /// </summary>
    public int InputTotal
    {
        get
        {
            return m_iMasterPerfectTotal + m_iPerfectTotal + m_iGreatTotal + m_iGoodTotal + m_iMissTotal;
        }
    }

    /// <summary>
    /// Grade from the local player's latest server mark, or EScoreRank_NONE before any mark
    /// arrives.
    /// </summary>
    public EScoreRank SelfGrade
    {
        get
        {
            DancePlayerData playerData = GetDancePlayerDataSelf();
            if (null == playerData || null == playerData.MarkInfo)
            {
                return EScoreRank.EScoreRank_NONE;
            }
            return (EScoreRank)playerData.MarkInfo.Grade;
        }
    }   

    public StatusUIButtonEvent.eReturnType StatUIReturnType
    {
        get { return m_eStatUIReturnType; }
        set { m_eStatUIReturnType = value; }
    }

    // 获取音效名称
    public void PlayBeatSound(int iBeatSound)
    {
        // The table is built on the first call, one name per Sound_Style_* constant in index
        // order; index 7 (Sound_Style_ComboBingo), for example, maps to
        // SOUND_ID_ATHLETICS_COMMON_COMBO_BINGO. m_bIsInitSoundName is set before the build, so
        // the build is attempted only once.
        if (!m_bIsInitSoundName)
        {
            m_bIsInitSoundName = true;
            if (m_ClientDataLoader)
            {
                BeatSoundName = new String[]
                {
                    m_ClientDataLoader.GetSoundName(SOUND_ID.SOUND_ID_TRADI_PERFECT_1),
                    m_ClientDataLoader.GetSoundName(SOUND_ID.SOUND_ID_TRADI_PERFECT_2),
                    m_ClientDataLoader.GetSoundName(SOUND_ID.SOUND_ID_TRADI_PERFECT_3),
                    m_ClientDataLoader.GetSoundName(SOUND_ID.SOUND_ID_TRADI_PERFECT_4),
                    m_ClientDataLoader.GetSoundName(SOUND_ID.SOUND_ID_TRADI_PERFECT_5),
                    m_ClientDataLoader.GetSoundName(SOUND_ID.SOUND_ID_ATHLETICS_COMMON_LAST_BINGO),
                    m_ClientDataLoader.GetSoundName(SOUND_ID.SOUND_ID_TRADI_MISS),
                    m_ClientDataLoader.GetSoundName(SOUND_ID.SOUND_ID_ATHLETICS_COMMON_COMBO_BINGO),
                    m_ClientDataLoader.GetSoundName(SOUND_ID.SOUND_ID_ATHLETICS_COMMON_COMBO_BREAK),
                    m_ClientDataLoader.GetSoundName(SOUND_ID.SOUND_ID_ATHLETICS_COMMON_READY),
                    m_ClientDataLoader.GetSoundName(SOUND_ID.SOUND_ID_ATHLETICS_COMMON_GO),
                    m_ClientDataLoader.GetSoundName(SOUND_ID.SOUND_ID_ATHLETICS_COMMON_FIRE1S),
                    m_ClientDataLoader.GetSoundName(SOUND_ID.SOUND_ID_ATHLETICS_COMMON_COMBO_30),
                    m_ClientDataLoader.GetSoundName(SOUND_ID.SOUND_ID_ATHLETICS_COMMON_COMBO_60),
                    m_ClientDataLoader.GetSoundName(SOUND_ID.SOUND_ID_ATHLETICS_COMMON_COMBO_100),
                    m_ClientDataLoader.GetSoundName(SOUND_ID.SOUND_ID_TRADI_GOOD),
                    m_ClientDataLoader.GetSoundName(SOUND_ID.SOUND_ID_TRADI_GREAT),
                    m_ClientDataLoader.GetSoundName(SOUND_ID.SOUND_ID_TRADI_NOTE_SUCCEED),
                    m_ClientDataLoader.GetSoundName(SOUND_ID.SOUND_ID_TRADI_NOTE_FAILED)
                };
            }
        }
        // Indices outside 0 to 18 are ignored silently.
        if (iBeatSound < 0 || iBeatSound >= Sound_Style_Max)
        {
            return;
        }
        // A sound with an empty name in the table is skipped instead of played.
        if (BeatSoundName[iBeatSound].Length < 1)
        {
            return;
        }
        SoundTools.PlaySound(BeatSoundName[iBeatSound]);
    }

    public void Send_ShowFinish()
    {
        // Observers send no show-finished notice.
        if (m_PlayerControl.IsObserver(m_PlayerControl.ControlPlayer.CharId))
        {
            return;
        }
        CSShowFinishMsg Msg = new CSShowFinishMsg();
        if (null != Msg)
        {
            m_ClientNetwork.StartSendMsg(Msg);
        }
    }

    /// <summary>
    /// Marks the round as playing; online, that is all it does. Offline and in training with
    /// traditional data, it pre-generates per-note results for every robot.
    /// </summary>
    public void Recv_BeginShow(TBase Msg)
    {
        m_bIsPlaying = true;
        if (m_eLoadResState == EGAMEPLAY_LOADRES_STATE.Complete)
        {
            m_DynamicUI.ShowLoadWaitUI(false);
        }
        
        // 单机
        if (OfflinePlay.Offline || OfflinePlay.TrainPlay)
        {
            if (DanceMode == EDanceMode.DANCE_MODE_TRADITIONAL || DanceMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
            {
                //预存机器人信息
                if (TraditionMode.Instance.TrdtData != null)
                {
                    ScoreOption option = m_ClientDataLoader.GetScoreOption();
                    if (option != null)
                    {
                        // Four config weights fill slots 0 to 3 and slot 4 stays 0, so only the
                        // four config values count in the weighted draw.
                        int iOptionCount = 5;
                        int iWeightNum = 0;
                        int[] optionValueLst = new int[iOptionCount];
                        optionValueLst[0] = option.OnlineRobotScoreTRAMiss;
                        optionValueLst[1] = option.OnlineRobotScoreTRAGood;
                        optionValueLst[2] = option.OnlineRobotScoreTRAGreat;
                        optionValueLst[3] = option.OnlineRobotScoreTRAPerfect;
                        for(int i = 0; i < iOptionCount; ++i)
                        {
                            iWeightNum = iWeightNum + optionValueLst[i];
                        }
                        int iPlayerCount = m_PlayerControl.GetRobotCount();
                        int iResult = 0;
                        List<byte> keyrlt = new List<byte>();
                        for(int j = 0; j < iPlayerCount; ++j)
                        {
                            keyrlt = new List<byte>();
                            foreach(TradeSectionInfo sectionInfo in TraditionMode.Instance.TrdtData.vSection)
                            {
                                if(sectionInfo.eType != ESectionType.ESectionType_Input)
                                {
                                    continue;
                                }
                                foreach(TradeInputPoint inputInfo in sectionInfo.vInput)
                                {
                                    // Each input of every Input section draws a weighted index.
                                    // The stored value is that index plus 1, and a result of -1
                                    // becomes 1.
                                    int Index = CalWeight.GetWeightResult(optionValueLst);
                                    int Param = Index != -1 ? Index + 1 : 1;
                                    keyrlt.Add((byte)Param);
                                }
                            }

                            // Assigns the generated lists to pool slots in order, skipping the
                            // local player's slot; iResult remembers where the next robot's search
                            // starts. With a pool of [self, A, B, C] and two robots, A gets the
                            // first list and B the second.
                            for (int iIndex = iResult; iIndex < m_PlayerDataPool.Length; ++iIndex)
                            {
                                if (m_PlayerDataPool[iIndex].CharId == m_PlayerControl.ControlPlayer.CharId)
                                {
                                    continue;
                                }
                                m_PlayerDataPool[iIndex].RobotKeyResultLst = keyrlt;
                                iResult = iIndex + 1;
                                break;
                            }                            
                        }
                    }  
                }
            }
            return;
        }        
    }

    /// <summary>
    /// Sets m_bBeginAthletics, which releases SHOWNOW. Observers jump straight to SHOWNOW and hide
    /// the match tip and music info, skipping the entrance.
    /// </summary>
    public void Recv_StartDance(TBase Msg)
    {
        m_bBeginAthletics = true;
        m_bIsPlaying = true;
        if (m_eLoadResState == EGAMEPLAY_LOADRES_STATE.Complete)
        {
            m_DynamicUI.ShowLoadWaitUI(false);
        }
        if (m_PlayerControl.IsObserver(m_PlayerControl.ControlPlayer.CharId))
        {
            SetAthleticsState(EAthleticsState.BEGIN_STATE_SHOWNOW);
            m_DynamicUI.AthleticsPublicUI.VisbleMatchTip(false);
            m_DynamicUI.AthleticsPublicUI.VisbleMusicInfo(false);
        }
    }
    
    public void Recv_DanceStatus(TBase Msg)
    {
    }
       
    public void Recv_RestartDance(TBase Msg)
    {
    }

    /// <summary>
    /// Tears down room state: stops the music, shows the stage again, saves the camera and hide
    /// settings for the next Start, frees all VIP assets and play effects, and deletes the stage.
    /// </summary>
    public void ExitDancingRoomClearData()
    {
        InDanceRoom = false;
        ShowStatUI(false);
        SoundTools.StopMusic();
        // RefreshHide gets None directly, so the stage is shown again while m_eHideType keeps the
        // player's choice for saving.
        RefreshHide(EHideType.None);

        ConfigDB.SaveDataInt(RRM_SAVEDATA.RRM_Athletics_FixedCam, Convert.ToInt32(FixedCam));
        ConfigDB.SaveDataInt(RRM_SAVEDATA.RRM_Athletics_HideType, (int)HideType);

        if( m_PlayerControl != null )
        {
            if( m_PlayerControl.FirstEffectObj != null )
            {
                Destroy( m_PlayerControl.FirstEffectObj );
            }
            // 清理脚下效果
            m_PlayerControl.ClearFootEffect();
        }

        if (null != m_iVipEnterResUIDLst)
        {
            for (int i = 0; i < m_iVipEnterResUIDLst.Count; ++i)
            {
                VipAssetMgr.Instance.Destroy(m_iVipEnterResUIDLst[i]);
            }
            m_iVipEnterResUIDLst.Clear();
        }
        if (null != m_iVipHandTrailUIDLst)
        {
            for (int i = 0; i < m_iVipHandTrailUIDLst.Count; ++i)
            {
                VipAssetMgr.Instance.Destroy(m_iVipHandTrailUIDLst[i]);
            }
            m_iVipHandTrailUIDLst.Clear();
        }
        if (null != m_iVipFootUIDLst)
        {
            for (int i = 0; i < m_iVipFootUIDLst.Count; ++i)
            {
                VipAssetMgr.Instance.Destroy(m_iVipFootUIDLst[i]);
            }
            m_iVipFootUIDLst.Clear();
        }

        if (DanceMode == EDanceMode.DANCE_MODE_DYNAMIC)
        {
            DynamicLogicMain.Instance.ClearDynData();
        }

        //回收演出特效
        ReleasePlayEffect();

        StageMgr.Instance.DeleteStage();
    }

    /// <summary>
    /// An own exit that did not come from the server tears down the room and routes by
    /// StatUIReturnType. A server-reported exit removes that character and marks them offline, or
    /// in an invite room reports the quit to MatchRoom. An own exit reported by the server takes
    /// the second branch.
    /// </summary>
    public void Recv_ExitRoom(TBase Msg, bool bServer)
    {
        SCExitRoomMsg sCExitRoomMsg = (SCExitRoomMsg)Msg;
        if (m_PlayerControl.ControlPlayer.CharId == sCExitRoomMsg.CharId && !bServer )
        {
            ExitDancingRoomClearData();

            if (StatUIReturnType == StatusUIButtonEvent.eReturnType.RETURN_GAMEMAIN)
            {
                m_PlayerControl.ExitDanceRoom(sCExitRoomMsg.CharId, bServer, false);
                GameMainUILogic.EnterGameMainScene();
            }
            else if (StatusUIButtonEvent.eReturnType.RETURN_SELECT_MUSIC == StatUIReturnType)
            {
                m_PlayerControl.ExitDanceRoom(sCExitRoomMsg.CharId, bServer, false);
                SelectMuscMgr.Instance.OpenSelectMusicUI(DanceMode);
            }
            else if (StatusUIButtonEvent.eReturnType.INVITE_ROOM == StatUIReturnType)
            {
                m_PlayerControl.InviteMatchRaceFinish();
                MatchRoom.Instance.OpenMatchRoomUI();
            }
        }
        else if (bServer)
        {
            if (MatchRoom.Instance.InInviteRoom)
            {
                MatchRoom.Instance.RecvPlayerQuit(sCExitRoomMsg.CharId);
                m_PlayerControl.ExitDanceRoom(sCExitRoomMsg.CharId, bServer, false);
            }
            else
            {
                m_PlayerControl.ExitDanceRoom(sCExitRoomMsg.CharId, bServer, false);
                VisblePlayerOffline(sCExitRoomMsg.CharId, true);
            }
        }
    }

    /// <summary>
    /// Effects are loaded and the stage entered before MusicPlayBegin resets round data and builds
    /// the play UI, which LoadPlayEffect's effect ids are then ready for.
    /// </summary>
    private void RoomBegin(int iStageId, int iLightMapId)
    {
        LoadPlayEffect(DanceMode);
        
        //场景准备
        StageMgr.Instance.EnterStage(iStageId, iLightMapId, new ParamData(new LoadStageParam(EStageType.Dance, 0)));

        //这里才是真正的演出
        MusicPlayBegin();
        SoundTools.StopMusic();
        //隐藏点击特效，为了显示演出中的相机阻尼问题
        UICamera.TouchEffFlag = false;

        //用于岔道调整动画状态
        if (m_PlayerControl && m_PlayerControl.ControlPlayer)
        {
            m_PlayerControl.ControlPlayer.ResetPlayerAnimations();
        }
    }

    public void SelfInputFail()
    {

    }

    public void SelfInputSuccess()
    {

    }

    /// <summary>
    /// 是否存在该模式的该级别音乐数据
    /// </summary>
    public bool HasMusicData( EDanceMode eMode, int iMusic, EMusicLevel eLevel )
    {
        MusicListTabLine mdata = m_ClientDataLoader.GetMusicData(iMusic);        
        if( null == mdata )
        {
            return false;
        }
        // EMusicLevel_Max asks whether the song has data for the mode at any level. Traditional
        // and battle share the two-key traditional level table.
        if( eLevel == EMusicLevel.EMusicLevel_Max )
        {
            return mdata.IsHaveMusicData( eMode );
        }
        else if( eMode == EDanceMode.DANCE_MODE_DYNAMIC )
        {
            return mdata.IsDynHaveLevel( eLevel );
        }
        else if( eMode == EDanceMode.DANCE_MODE_TRADITIONAL || eMode == EDanceMode.DANCE_MODE_BATTLE )
        {
            return mdata.IsTrd2HaveLevel( eLevel );
        }
        else if (eMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC)
        {
            return mdata.IsLvsDynHaveLevel(eLevel);
        }
        else if (eMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
        {
            return mdata.IsLvsTrdHaveLevel(eLevel);
        }
        return false;
    }

	/// <summary>
	/// DanceMode is set first, even when this returns false. Returns whether the mode's input data
	/// for the song and level is already available; false makes Recv_StartPrepareDance load it
	/// asynchronously.
	/// </summary>
	private bool SetMusicData( EDanceMode eMode, short bSound, byte bSongLevel )
    {
        DanceMode = eMode;
        if (eMode == EDanceMode.DANCE_MODE_DYNAMIC || eMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC)
        {
            DynamicLogicMain.Instance.DynData = m_ClientDataLoader.GetDynInputData(bSound, (EMusicLevel)bSongLevel, eMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC);
            if (DynamicLogicMain.Instance.DynData != null)
            {
                return true;
            }
        }
        else if (eMode == EDanceMode.DANCE_MODE_TRADITIONAL || eMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
        {
            return TraditionMode.Instance.SetMusicData(bSound, bSongLevel, eMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL);
        }
        else if(eMode == EDanceMode.DANCE_MODE_BATTLE)
        {
            BattleModeLogic.Instance.BtlData = m_ClientDataLoader.GetBtlInputData(bSound, (EMusicLevel)bSongLevel, false);
            if (BattleModeLogic.Instance.BtlData != null)
            {
                return true;
            }
        }
        return false;
    }

    //Recv演出报告
    //绘制统计UI，发送演出完成请求
    public void Recv_DanceMarkResult(TBase Msg)
    {
        // Copies the server's final totals into m_GameResultData and sets m_bRecvRltMsg, which
        // END_STATE_WAIT_RESULT polls.
        if (null == Msg)
        {
            return;
        }
        m_bRecvRltMsg = true;
        SCDanceMarkResultMsg DanceMarkResultMsg = (SCDanceMarkResultMsg)Msg;
        
        CurrGameCoupon = DanceMarkResultMsg.Coupon;
        CurrGameCup    = DanceMarkResultMsg.Cup;
        CurrGameExp    = DanceMarkResultMsg.Exp;
        CurrGameRoomTotalPerfect = DanceMarkResultMsg.TotalPerfect;
        CurrGameRoomTotalGreat = DanceMarkResultMsg.TotalGreat;
        CurrGameRoomTotalGood = DanceMarkResultMsg.TotalGood;
        CurrGameRoomTotalMiss = DanceMarkResultMsg.TotalMiss;
        CurrGameRoomTotalMark = DanceMarkResultMsg.TotalMark;
        CurrGameRoomTotalMaxPerfectCombo = DanceMarkResultMsg.TotalMaxPerfectCombo;
        CurrGameRoomTotalMaxCombo = DanceMarkResultMsg.TotalMaxCombo;
        CurrGameRoomTotalMarkRate = DanceMarkResultMsg.TotalMarkRate;
        CurrGameRoomTotalMasterPerfectRate = DanceMarkResultMsg.TotalMasterPerfectRate;
        CurrGameRoomAvgGrade = (EScoreRank)DanceMarkResultMsg.AvgGrade;

        CrossCardLogic.Instance.m_CardPrizeLst = DanceMarkResultMsg.CardItemPrizes;

        AppendGameCoupon = DanceMarkResultMsg.AppendCoupon;
        AppendGameExp = DanceMarkResultMsg.AppendExp;

        switch (DanceMode)
        {
            case EDanceMode.DANCE_MODE_DYNAMIC:
            case EDanceMode.DANCE_MODE_TRADITIONAL:
            case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
            case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                {
                    if (null != DanceMarkResultMsg.Marks)
                    {
                        // Marks are matched to pool slots by player name, at most four of them;
                        // names not found are skipped.
                        for (int i = 0; i < DanceMarkResultMsg.Marks.Count && i < 4; ++i)
                        {
                            DancePlayerData playerData = GetDancePlayerDataByName(DanceMarkResultMsg.Marks[i].Name);
                            if (null == playerData)
                            {
                                continue;
                            }

                            playerData.MarkInfo = DanceMarkResultMsg.Marks[i];
                            ClientLog.Instance.LogWarningEx("Name: " + playerData.MarkInfo.Name + "  Rank :" + playerData.MarkInfo.Rank.ToString() + "   Mark :" + playerData.MarkInfo.Mark.ToString());
                        }
                    }
                }
                break;
            case EDanceMode.DANCE_MODE_BATTLE:
            {
                if (null != DanceMarkResultMsg.BattleInfo)
                {
                    // Battle reports the local counters directly, overwriting the ones gathered
                    // during play.
                    PerfectMaxCombo = DanceMarkResultMsg.BattleInfo.MaxPerfectCombo;
                    PerfectCombo = DanceMarkResultMsg.BattleInfo.Perfect;
                    MaxTotal = DanceMarkResultMsg.BattleInfo.MaxCombo;
                    GreatTotal = DanceMarkResultMsg.BattleInfo.Great;
                    GoodTotal = DanceMarkResultMsg.BattleInfo.Good;
                    MissTotal = DanceMarkResultMsg.BattleInfo.Mss;
                    CurrGameCoupon = DanceMarkResultMsg.BattleInfo.Coupon;
                    BattleModeLogic.Instance.RecvMsg_DanceFinishInfo(DanceMarkResultMsg.BattleInfo.Teams);
                }
            }
            break;
            default:
            {
                break;
            }
        }       

        //保存最佳成绩
        SaveMusicRecord();
        //计算单机积分
        SaveOfflineScore();

        //邀请演出
        MatchRoom.Instance.DanceEndResult(DanceMarkResultMsg);
        //演出完成
        PassModeMgr.Instance.IsPlayedDance = true;
        // The mark result is also handed to the pass-mode award logic after the record and offline
        // score are saved.
        PassModeAwardMgr.Instance.Recv_DanceMarkResult(DanceMarkResultMsg);
        // An observer may not have run the song. It is forced into a playing, Complete state and
        // sent to END_STATE_WAIT so the ending sequence still runs.
        if (m_PlayerControl.IsObserver(m_PlayerControl.ControlPlayer.CharId))
        {
            if (!m_bIsPlaying || m_eLoadResState != EGAMEPLAY_LOADRES_STATE.Complete)
            {
                m_bIsPlaying = true;
                m_eLoadResState = EGAMEPLAY_LOADRES_STATE.Complete;
            }
            SetAthleticsState(EAthleticsState.END_STATE_WAIT);
        }
    }
    //Recv心跳加热心回复
    public void Recv_SyncLoversGameTouchHeartMsg(SCSyncTouchHeartProcessMsg MsgData)
    {
        // Partner progress only moves forward. A PartenerIndex above the current left index
        // advances it, plays the move effect and queues an end time of the current special music
        // time plus the move duration.
        if (null == MsgData || null == GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsGameTouchHeart)
        {
            return;
        }
        GUIAthleticsGameTouchHeart touchHeart = GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsGameTouchHeart;
        if (MsgData.PartenerIndex > touchHeart.LeftHeartIndex)
        {
            touchHeart.PlayMoveHeartEff(true);
            touchHeart.LeftHeartIndex = MsgData.PartenerIndex;
            if (null != touchHeart.LeftAddGasEndTimeLst)
            {
                touchHeart.LeftAddGasEndTimeLst.Add(SpecialMuiscTime + CommonHeader.TOUCHHEART_MOVE_HEART_DURTIME);
            }
        }
    }
    //专属模式初始化
    public void Recv_InitGameMode(SCLoversModeInitMsg MsgData)
    {
        LoversModeInit = MsgData;
    }

    public void Recv_LoversGameMsg(SCLoversGameMsg MsgData)
    {
        LoversModeGameMsg = MsgData;
        // Stores the server's mini-game result before asking AthleticsGameMgr to show it.
        AthleticsGameMgr.Instance.ShowResult();
    }

    /// <summary>
    /// Starts burst time. The gas percent is set to 100 and the heart filled to MaxPower;
    /// IsPlayBurstEff is false so PlayBurstEff can run once more.
    /// </summary>
    public void Recv_DanceBurst(SCDanceBurstMsg MsgData)
    {
        LoversModeBurst = MsgData;
        BurstTime = true;
        IsPlayBurstEff = false;
        LastGasPercent = 100;
        if (null != LoversModeInit)
        {
            UpdateLoversHeart(LoversModeInit.MaxPower);
        }
    }

    //同步分数
    public void Recv_SysMarkInfo(SCSyncMarkInfoMsg MarkInfo)
    {
        // Ignored after END_STATE_END or when there are no marks. Outside lovers modes it appends
        // a made-up mark for each robot before the update.
        if (null == MarkInfo || null == MarkInfo.Marks || MarkInfo.Marks.Count <= 0 || null == m_PlayerDataPool || GetAthleticsState() == EAthleticsState.END_STATE_END)
        {
            return;
        }
        if (DanceMode != EDanceMode.DANCE_MODE_LOVERS_DYNAMIC && DanceMode != EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
        {
            for (int i = 0; i < m_PlayerDataPool.Length; ++i)
            {
                if (null == m_PlayerDataPool[i] || !m_PlayerDataPool[i].IsRobot)
                {
                    continue;
                }
                // The robot's mark grows with song progress, capped at 1. For example, 60 s of a
                // 120 s song with a final mark of 800000 gives 400000.
                float fRate = MusicCurTime / MusicTotalTime;
                if (fRate > 1f)
                {
                    fRate = 1f;
                }
                DanceSyncMarkInfo syncInfo = new DanceSyncMarkInfo();
                syncInfo.CharId = m_PlayerDataPool[i].CharId;
                syncInfo.Mark = (int)(fRate * m_PlayerDataPool[i].RobotFinalyMark);
                if (null != m_PlayerDataPool[i].RobotKeyResultLst && m_PlayerDataPool[i].RobotKeyResultLst.Count > 0)
                {
                    // After the last pre-generated result, the robot keeps repeating its final
                    // entry.
                    int iIndx = m_PlayerDataPool[i].RobotKeyResultCurIndex >= m_PlayerDataPool[i].RobotKeyResultLst.Count ? m_PlayerDataPool[i].RobotKeyResultLst.Count - 1 : m_PlayerDataPool[i].RobotKeyResultCurIndex;
                    syncInfo.KeyResult = m_PlayerDataPool[i].RobotKeyResultLst[iIndx];
                    ++m_PlayerDataPool[i].RobotKeyResultCurIndex;
                }
                MarkInfo.Marks.Add(syncInfo);
            }
        }
        UpdatePlayerMarkInfo(MarkInfo);
        //固化最高玩家待机动画
        if (null != m_PlayerControl)
        {
            // The first-rank highlight uses the sorted pool, except in lovers modes.
            bool sorted = !(DanceMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC || DanceMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL);
            m_PlayerControl.UpdatFirstRankAndEffect(sorted);
        }
    }

    private void UpdatePlayerMarkInfo(SCSyncMarkInfoMsg MarkInfo)
    {
        if (null == MarkInfo || null == MarkInfo.Marks || null == m_PlayerDataPool)
        {
            return;
        }
        for (int i = 0; i < MarkInfo.Marks.Count; ++i)
        {
            if (null == MarkInfo.Marks[i])
            {
                continue;
            }

            long charId = 0;
            int mark = 0;
            EInputResult eResult = EInputResult.EInputResult_None;
            // Solo modes read the plain mark fields. For the local player the server mark is
            // compared with the score recorded at that sync index; a server 1200 against a
            // recorded 1150 gives 50, which IncGameValue adds to the local score.
            if (DanceMode == EDanceMode.DANCE_MODE_DYNAMIC || DanceMode == EDanceMode.DANCE_MODE_TRADITIONAL)
            {
                charId = MarkInfo.Marks[i].CharId;
                mark = MarkInfo.Marks[i].Mark;
                eResult = (EInputResult)(MarkInfo.Marks[i].KeyResult);
                //自己的分数要进行上传            
                if (charId == m_PlayerControl.ControlPlayer.CharId)
                {
                    int dValue = mark - GetSyncScore(MarkInfo.Marks[i].Index);
                    if (0 != dValue)
                    {
                        mark = GetSyncScore(MarkInfo.Marks[i].Index) + dValue;
                        IncGameValue(dValue);
                        ClientLog.Instance.LogError("Server and Client are not synchronized! D-Value is :" + dValue.ToString());
                    }
                }
            }
            else if (DanceMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC)
            {
                if (null == MarkInfo.Marks[i].LoversDynSyncMarkInfo)
                {
                    continue;
                }
                charId = MarkInfo.Marks[i].LoversDynSyncMarkInfo.CharId;
                mark = MarkInfo.Marks[i].LoversDynSyncMarkInfo.Mark;
                // Lovers-dynamic marks carry only a miss flag, so any other outcome shows no
                // result effect.
                eResult = MarkInfo.Marks[i].LoversDynSyncMarkInfo.Miss ? EInputResult.EInputResult_Miss : EInputResult.EInputResult_None;
                if (charId == m_PlayerControl.ControlPlayer.CharId)
                {
                    int heart = MarkInfo.Marks[i].LoversDynSyncMarkInfo.CurrentEnery;
                    // During burst time the heart stays full whatever energy the server reports.
                    if (BurstTime && null != LoversModeInit)
                    {
                        heart = LoversModeInit.MaxPower;
                    }
                    UpdateLoversHeart(heart);
                    // In lovers modes the server mark replaces the local score outright.
                    SetGameValue(mark);
                }
            }
            else if (DanceMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
            {
                if (null == MarkInfo.Marks[i].LoversTrdSyncMarkInfo)
                {
                    continue;
                }
                charId = MarkInfo.Marks[i].LoversTrdSyncMarkInfo.CharId;
                mark = MarkInfo.Marks[i].LoversTrdSyncMarkInfo.Mark;
                eResult = (EInputResult)(MarkInfo.Marks[i].LoversTrdSyncMarkInfo.KeyResult);
                if (charId == m_PlayerControl.ControlPlayer.CharId)
                {
                    int heart = MarkInfo.Marks[i].LoversTrdSyncMarkInfo.CurrentEnery;
                    if (BurstTime && null != LoversModeInit)
                    {
                        heart = LoversModeInit.MaxPower;
                    }
                    UpdateLoversHeart(heart);
                    SetGameValue(mark);
                }
            }
            //同步服务器的distance根据服务器的分数
            DancePlayerData playerData = GetDancePlayerDataByCharId(charId);
            if (null != playerData && null != playerData.MarkInfo)
            {
                playerData.MarkInfo.Mark = mark;
            }
            //播放评价特效
            PlayResultEff(charId, eResult);
        }

        //重新排序
        SortByRank();

        // The pool has already been re-sorted at this point, so ranks and the score label both
        // reflect the new marks.
        UpdateGameScore();
    }

    /// <summary>
    /// Section result effects are shown only during show-time parts 1 to 3 or rest part 1; in any
    /// other state the message is dropped.
    /// </summary>
    public void Recv_DanceInputStatusMsg(SCDanceInputStatusMsg MsgData)
    {
        if (null == MsgData || null == MsgData.StatusMap || null == m_PlayerControl)
        {
            return;
        }
        if (GetAthleticsState() != EAthleticsState.SECTION_SHOWTIME_PART1 
            && GetAthleticsState() != EAthleticsState.SECTION_SHOWTIME_PART2 
            && GetAthleticsState() != EAthleticsState.SECTION_SHOWTIME_PART3
            && GetAthleticsState() != EAthleticsState.SECTION_REST_PART1)
        {
            return; 
        }
        foreach (KeyValuePair<long, byte> userState in MsgData.StatusMap)
        {
            DancePlayer currPlayer = m_PlayerControl.GetPlayerByCharId(userState.Key);
            if (null == currPlayer)
            {
                continue; 
            }
            PlaySectionRltEff(userState.Value, currPlayer);
        }
    }

    public void Send_SyncDanceInfo()
    {
        // Observers send no input sync.
        if (true == m_PlayerControl.IsObserver(m_PlayerControl.ControlPlayer.CharId))
        {
            return;
        }
        if (!OfflinePlay.Offline && !OfflinePlay.TrainPlay)
        {
            CSSyncDanceInfoMsg SyncDanceInfo = new CSSyncDanceInfoMsg();
            // Song position in whole seconds; the cast drops the fraction, so 61.9 becomes 61.
            SyncDanceInfo.DuringTime = (short)m_fMusicCurTime;
            switch(DanceMode)
            {
                case EDanceMode.DANCE_MODE_DYNAMIC:
                {
                    // With nothing to report, the method returns here, before the score is
                    // recorded and before the clear.
                    if (null == DynInputResultLst || DynInputResultLst.Count <= 0)
                    {
                        SyncDanceInfo = null;
                        return;
                    }
                    SyncDanceInfo.DynamicInput = new DynamicInput();
                    SyncDanceInfo.DynamicInput.InputInfoList = DynInputResultLst;
                    break;
                }
                case EDanceMode.DANCE_MODE_TRADITIONAL:
                {
                    if (null == TraInputResultLst || TraInputResultLst.Result == (byte)(EInputResult.EInputResult_None))
                    {
                        SyncDanceInfo = null;
                        return;
                    }
                    SyncDanceInfo.TraditionalInput = TraInputResultLst;
                    break;
                }
                case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                {
                    if (null == LoversDynInput || null == LoversDynInput.InputInfoList || LoversDynInput.InputInfoList.Count <= 0)
                    {
                        SyncDanceInfo = null;
                        return;
                    }
                    SyncDanceInfo.LoversDynInput = new LoversDynInput();
                    SyncDanceInfo.LoversDynInput = LoversDynInput;
                    break;
                }
                case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                {
                    if (null == LoversTrdInput || LoversTrdInput.Result == (byte)(EInputResult.EInputResult_None))
                    {
                        SyncDanceInfo = null;
                        return;
                    }
                    SyncDanceInfo.LoversTrdInput = LoversTrdInput;
                    break;
                }
                default:
                {
                    return;
                }
            }
            if (null != SyncDanceInfo)
            {
                // The score is recorded at each send so that a later mark sync can compare against
                // it by index.
                AddSyncScore(GetGameValue());
                m_ClientNetwork.StartSendMsg(SyncDanceInfo);
            }
        }
        else
        {
            // Offline play records the score and builds the mark sync locally.
            AddSyncScore(GetGameValue());
            OfflinePlay.SyncOfflinePlayMarkInfo();
        }
        ClearSyncInputLst();
    }

    /// <summary>
    /// Resets only the buffer that belongs to the current mode: traditional modes reset their
    /// result and miss flag, dynamic modes empty their lists.
    /// </summary>
    private void ClearSyncInputLst()
    {
        switch (DanceMode)
        {
            case EDanceMode.DANCE_MODE_DYNAMIC:
                {
                    if (null != DynInputResultLst && DynInputResultLst.Count > 0)
                    {
                        DynInputResultLst.Clear();
                    }
                    break;
                }
            case EDanceMode.DANCE_MODE_TRADITIONAL:
            case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                {
                    SetTraInputResult(EInputResult.EInputResult_None);
                    SetTraInputIsMiss(false);
                    break;
                }
            case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                {
                    if (null != LoversDynInput && null != LoversDynInput.InputInfoList && LoversDynInput.InputInfoList.Count > 0)
                    {
                        LoversDynInput.InputInfoList.Clear();
                    }
                    break;
                }
            default:
                {
                    break;
                }
        }
    }

    /// <summary>
    /// Tells the server this client has loaded. It may come from InitPlayingMainUI or, for
    /// observers, from LoadCacheMusicOK.
    /// </summary>
    public void Send_PrepareDanceFinish()
    {
        CSPrepareDanceFinishMsg Msg = new CSPrepareDanceFinishMsg();
        if (null != Msg)
        {
            m_ClientNetwork.StartSendMsg(Msg);
        }
    }

    //发送时间轴状态机进度信息      
    public void Send_DanceFinish()
    {
        // Online non-observers send the plain local score as the final total. Offline play builds
        // the result locally through OfflinePlay.
        if (true == m_PlayerControl.IsObserver(m_PlayerControl.ControlPlayer.CharId))
        {
            return;
        }
        if (!OfflinePlay.Offline && !OfflinePlay.TrainPlay)
        {
            SaveOfflineScore();
            CSDanceFinishMsg Msg = new CSDanceFinishMsg();
            Msg.TotalMark = GetGameValue();
            if (null != m_ClientNetwork && true == m_ClientNetwork.IsConnected() && null != Msg)
            {
                m_ClientNetwork.StartSendMsg(Msg);
            }
        }
        else
        {
            OfflinePlay.SyncDanceMarkResult();
        }
    }

    /// <summary>
    /// Observers send nothing, and a request with the same index as the last one is dropped, so
    /// repeated taps send once per index. The index resets to -1 at each mini-game start and end.
    /// Only Privity and TouchHeart build a request.
    /// </summary>
    public void Send_LoversModeGameMsg(EAthleticsGameType eGameType, byte bIndex)
    {
        
        if (null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer 
            && GlobalScriptInstanceMgr.Instance._PlayerControl.IsObserver(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId))
        {
            return;
        }
        if (LastSendGameReqIndex == bIndex)
        {
            return;
        }
        CSLoversGameMsg MsgData = new CSLoversGameMsg();

        switch (eGameType)
        {
            case EAthleticsGameType.Privity:
                 {
                     MsgData.AqGameReq = new LoversAQGameReq();
                     MsgData.AqGameReq.Index = bIndex;
                 }
                 break;
            case EAthleticsGameType.TouchHeart:
                 {
                     MsgData.TouchHeartGameReq = new LoversAQGameReq();
                     MsgData.TouchHeartGameReq.Index = bIndex;
                 }
                break;
            default:
                return;
        }

        LastSendGameReqIndex = bIndex;
        MsgData.GameIndex = (byte)LoversIndexGameIndex;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(MsgData);
    }

    /// <summary>
    /// Reads and clears the pass-mode quick-start flag, picks one random solo routine and builds
    /// the players. The local character is shown only if it is among the partners.
    /// </summary>
    private void PrepareDance(SCStartPrepareDanceMsg MsgData)
    {
        m_bIsPassModeQuickStart = PassModeMgr.Instance.IsQuickStart;
        PassModeMgr.Instance.IsQuickStart = false;
        m_bRoundNum = 0;
        m_iCurrStageId = MsgData.StageId;
        m_iCurrStageLightMapId = MsgData.LightId;
        ClientLog.Instance.LogWarningEx("StageId = " + m_iCurrStageId);
        ClientLog.Instance.LogWarningEx("LightMapId = " + m_iCurrStageLightMapId);
        ActiveDance[] EndDanceAnims = null;
        List<int> EndDanceAnimIds = GetEndDanceData(MsgData, out EndDanceAnims);
        List<DanceSoloList> SoloLst = GlobalScriptInstanceMgr.Instance._DataLoader.GetDanceSoloList();
		// Seeds Unity's random generator from the current tick count cast to int.
		UnityEngine.Random.seed = (int)DateTime.Now.Ticks;
        // The integer Range excludes its upper bound, so the index is 0 to Count - 1.
        int iRandomId = UnityEngine.Random.Range(0, SoloLst.Count);
        DanceSoloList SoloDance = SoloLst[iRandomId];
        
        m_PlayerControl.EnterDanceRoom(DanceMode, MsgData.Partners, SoloDance.NDanceSoloID, EndDanceAnims, EndDanceAnimIds);

        bool isOwner = false;
        foreach (PartnerInfo info in MsgData.Partners)
        {
            if (null == info)
            {
                continue;
            }

            if (info.CharId == m_PlayerControl.ControlPlayer.CharId)
            {
                isOwner = true;
                break;
            }
        }

        m_PlayerControl.ControlPlayer.Visiable(isOwner);

        SetPartnersData(MsgData.Partners);
        RoomBegin(m_iCurrStageId, m_iCurrStageLightMapId);
        ClearGameStat();
        m_DynamicUI.ShowAllLoadProgress();
    }

    /// <summary>
    /// Begins a new round. It hides message boxes and all UI, tears down any previous room, starts
    /// the song download or cache load, and then prepares the dance now or once mode data has
    /// loaded.
    /// </summary>
    public void Recv_StartPrepareDance(TBase Msg)
    {
        MessageBox.Instance.ForceHideAll(true);
        SCStartPrepareDanceMsg MsgData = (SCStartPrepareDanceMsg)Msg;
        if (null == MsgData)
        {
            return;
        }
        m_eLoadResState = EGAMEPLAY_LOADRES_STATE.Loading;
        PublicUIMgr.Instance.ShowChatWidget = false;
        PublicUIMgr.Instance.ShowSysInfo = false;//不显示系统频道
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);

        // A room that is still open from an earlier round is torn down first.
        if (InDanceRoom)
        {
            ExitDancingRoomClearData();
        }

        if (MatchRoom.Instance.InInviteRoom)
        {
            MatchRoom.Instance.PrepareStartDancing();
        }
        else
        {
            GlobalScriptInstanceMgr.Instance._PlayerControl.ClearPlayerList(true);
        }
        PlayWait.Instance.Destroy();

        // The song id is raised to at least 1. The raw MsgData.SongId is still passed to
        // IsDownloading and SetMusicData.
        m_iDanceSongId = Mathf.Max(1, MsgData.SongId);
        m_iSongLevel = MsgData.SongLevel;
        SoundTools.StopMusic();
        if (!MusicMgr.Instance.IsExistMusic(m_iDanceSongId))
        {
            WaitingDownloadMusicSS = true;
            if (!MusicMgr.Instance.IsDownloading(MsgData.SongId))
            {
                MatchRoom.Instance.UpdateMusicInfo(false,false);
            }
        }
        else
        {
            // 异步加载的音乐
            SoundTools.LoadCacheMusic(m_iDanceSongId);
        }        
        InDanceRoom = true;
		// If mode data is not ready, LoadMusicDataParam.Handle later runs SetMusicData and
		// PrepareDance.
		if (!SetMusicData((EDanceMode)MsgData.Mode, MsgData.SongId, MsgData.SongLevel))
        {
            SelectMuscMgr.LoadMusicData((EDanceMode)MsgData.Mode, MsgData.SongId,(EMusicLevel) MsgData.SongLevel, new LoadMusicDataParam(this, MsgData));
        }
        else
        {
            PrepareDance(MsgData);
        }
    }

    /// <summary>
    /// Brings a client joining a running room up to date. DANCE puts the state machine straight
    /// into the section states and starts the song at the server's offset; WAIT sends the player
    /// back to the invite room or the main screen.
    /// </summary>
    public void RecvMusicTimeProcess(SCSyncDanceProcessMsg msg)
    {
        if (null == msg)
        {
            return;
        }

        if (!InDanceRoom)
        {
            return;
        }
        switch (msg.State)
        {
            case RoomState.DANCE:
                {
                    m_StartProcessTime = Time.realtimeSinceStartup;
                    m_bIsPlaying = true;
                    m_TimeProcess = msg.MusicProcess;

                    SetAthleticsState(EAthleticsState.SECTION_GAME_INIT);
                    SoundTools.PlayMusic(m_iDanceSongId, msg.MusicProcess, false, SoundTools.EMusicPlayType.Athletics);
                    m_fMusicCurTime = msg.MusicProcess;
                    if (null != m_DynamicUI && null != m_DynamicUI.AthleticsPublicUI)
                    {
                        if (!Performance.Instance.IsMiddleOrLowPerformance())
                        {
                            m_DynamicUI.AthleticsPublicUI.ActiveFixedButton(true);
                        }
                        m_DynamicUI.AthleticsPublicUI.ActiveHideButton(true);
                    }

                    //refreshCam
                    RefreshCam();

                    //refresh hide
                    RefreshHide(HideType);

                    // The play position is set again after the UI refresh to match the server
                    // offset.
                    SoundTools.SetMusicPlayTime(m_fMusicCurTime);
                    ScreenLog.Instance.AddLog("SoundTools.PlayMusic time " + msg.MusicProcess);

                    switch (DanceMode)
                    {
                        case EDanceMode.DANCE_MODE_DYNAMIC:
                        case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                            // The mode logic picks the section index that fits the new music
                            // position.
                            DynamicLogicMain.Instance.SetSectionIndex();
                            break;
                        case EDanceMode.DANCE_MODE_TRADITIONAL:
                        case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                            TraditionMode.Instance.SetSectionIndex();
                            break;
                        default:
                            break;
                    }
                }
                break;
            case RoomState.PREPARE:
                {
                }
                break;
            case RoomState.SHOW:
                {
                    if (!m_bIsPlaying)
                    {
                        m_bIsPlaying = true;
                    }
                }
                break;
            case RoomState.WAIT:
                {
                    if (MatchRoom.Instance.InInviteRoom)
                    {
                        PlayStatLogic.Instance.Retrun(StatusUIButtonEvent.eReturnType.INVITE_ROOM);
                    }
                    else
                    {
                        PlayStatLogic.Instance.Retrun(StatusUIButtonEvent.eReturnType.RETURN_GAMEMAIN);
                    }
                }
                break;
        }

        if (m_eLoadResState == EGAMEPLAY_LOADRES_STATE.Complete)
        {
            m_DynamicUI.ShowLoadWaitUI(false);
        }
    }

    /// <summary>
    /// The event payload is a music prefab name. Only this round's song ends the wait and starts
    /// the cache load, which later raises LoadCacheMusicOK.
    /// </summary>
    public void CheckMusicDownloadOk(object obj)
    {
        if (false == WaitingDownloadMusicSS)
        {
            return;
        }

        if( obj == null )
        {
            return;
        }
        string msName = (string)obj;
        string prefabMsName = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicPrefabName( m_iDanceSongId );
        if( prefabMsName != msName )
        {
            return;
        }

        WaitingDownloadMusicSS = false;
        SoundTools.LoadCacheMusic(m_iDanceSongId);
    }

    /// <summary>
    /// Only observers act on this. Once the song's cache loads it records the fact and, if the show
    /// has not reached show time and resources are Complete, sends the ready message that
    /// InitPlayingMainUI held back.
    /// </summary>
    public void LoadCacheMusicOK(object obj)
    {
        if (null == m_PlayerControl || null == m_PlayerControl.ControlPlayer)
        {
            return;
        }
        if (!m_PlayerControl.IsObserver(m_PlayerControl.ControlPlayer.CharId))
        {
            return;
        }
        string msName = obj as string;
        if (msName == null)
        {
            return;
        }
        string prefabMsName = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicPrefabName(m_iDanceSongId);
        if (prefabMsName != msName)
        {
            return;
        }

        if (!InDanceRoom)
        {
            return;
        }
        m_bLoadMusicCacheOK = true;
        EAthleticsState state = GetAthleticsState();
        // Relies on the numeric order of EAthleticsState: any state from SECTION_SHOWTIME_PART1
        // onward counts as already in the song.
        if (state >= EAthleticsState.SECTION_SHOWTIME_PART1)
        {
            return;
        }
        ScreenLog.Instance.AddLog("LoadCacheMusicOK  m_eLoadResState : " + m_eLoadResState.ToString());

        if (m_eLoadResState == EGAMEPLAY_LOADRES_STATE.Complete)
        {
            Send_PrepareDanceFinish();
            ScreenLog.Instance.AddLog("LoadCacheMusicOK Send_PrepareDanceFinish : ");
        }        
    }

    /// <summary>
    /// Returns the ids of the mode's ending dances and gives out its main dance array. A null
    /// message gives null for both, and a mode without data gives an empty id list.
    /// </summary>
    private List<int> GetEndDanceData(SCStartPrepareDanceMsg MsgData, out ActiveDance[] DanceAnims)
    {
        DanceAnims = null;
        if (null == MsgData)
        {
            return null;
        }
        List<int> EndDanceAnimIds = new List<int>();
        ActiveDance[] ListEndingDance = null;
        switch ((EDanceMode)MsgData.Mode)
        {
            case EDanceMode.DANCE_MODE_DYNAMIC:
            case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
            {
                DynInputData dynInputData = GlobalScriptInstanceMgr.Instance._DataLoader.GetDynInputData(MsgData.SongId, (EMusicLevel)MsgData.SongLevel, (EDanceMode)MsgData.Mode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC);
                if (null != dynInputData)
                {
                    DanceAnims = dynInputData.vDanceData;
                    ListEndingDance = dynInputData.vEndingDance;
                }
                break;
            }                    
            case EDanceMode.DANCE_MODE_TRADITIONAL:
            case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
            {
                TrdInputData trdInputData = GlobalScriptInstanceMgr.Instance._DataLoader.GetTrdInputData(MsgData.SongId, (EMusicLevel)MsgData.SongLevel, (EDanceMode)MsgData.Mode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL);
                if (null != trdInputData)
                {
                    DanceAnims = trdInputData.vDanceData;
                    ListEndingDance = trdInputData.vEndingDance;
                }
                break; 
            }
            case EDanceMode.DANCE_MODE_BATTLE:
            {
                BtlInputData btlInputData = GlobalScriptInstanceMgr.Instance._DataLoader.GetBtlInputData(MsgData.SongId, (EMusicLevel)MsgData.SongLevel, false);
                if (null != btlInputData)
                {
                    DanceAnims = btlInputData.danceData;
                    ListEndingDance = btlInputData.vEndingDance;
                }
                break;                  
            }
            default:
                break;
        }
        if (null != ListEndingDance)
        {
            for (int i = 0; i < ListEndingDance.Length; ++i)
            {
                if (null == ListEndingDance[i])
                {
                    continue;
                }
                EndDanceAnimIds.Add(ListEndingDance[i].nId);
            }
        }
        return EndDanceAnimIds;
    }

    /// <summary>
    /// Clears all four slots and then fills them in partner list order, so slot i holds partner i
    /// until SortByRank reorders the pool. Robot key results are replaced only when the partner
    /// brings a list.
    /// </summary>
    public void SetPartnersData(List<PartnerInfo> Info)
    {
        if (null == Info || null == m_PlayerDataPool)
        {
            return;
        }     

        for (int i = 0; i < 4; ++i)
        {
            ClearPlayerData(i);
        }
        for (int i = 0; i < Info.Count; ++i)
        {
            m_PlayerDataPool[i].CharId = Info[i].CharId;
            m_PlayerDataPool[i].MarkInfo.Name = Info[i].Name;
            m_PlayerDataPool[i].MarkInfo.PlayerBaseInfo = Info[i].PlayerBaseInfo;
            m_PlayerDataPool[i].Sex = Info[i].Sex;
            m_PlayerDataPool[i].IconPerfabId = Info[i].HeadIconId;
            m_PlayerDataPool[i].RobotFinalyMark = Info[i].RobotScore;
            if( null != Info[i].RobotKeyResultList )
            {
                m_PlayerDataPool[i].RobotKeyResultLst = Info[i].RobotKeyResultList;
            }
            DancePlayer player = m_PlayerControl.GetPlayerByCharId(Info[i].CharId);
            if (null != player)
            {
                player.IsRobot = Info[i].Robot;
            }
            m_PlayerDataPool[i].IsRobot = Info[i].Robot;
            m_PlayerDataPool[i].HistoryRank = Info[i].Rank;
        }
    }

    /// <summary>
    /// Takes the mode's entrance and show-time effect lists from config, then the shared base
    /// effect ids, and preloads the miss asset and, in lovers modes, the gas and burst assets.
    /// </summary>
    public void LoadPlayEffect(EDanceMode eMode)
    {
        BaseCfg baseCfg = m_ClientDataLoader.GetBaseCfg();
        if (eMode == EDanceMode.DANCE_MODE_DYNAMIC)
        {
            DynamicLogicMain.Instance.LoadCommonEffect();
            if (null != baseCfg && null != baseCfg.EffectCfg)
            {
                m_iEnterEffLst = baseCfg.EffectCfg.DynEnterEffectID;
            }
            if (null != baseCfg && null != baseCfg.EffectCfg)
            {
                m_iShowTimeEffLst = baseCfg.EffectCfg.DynShowTimeEffectID;
            }
        }
        else if (eMode == EDanceMode.DANCE_MODE_TRADITIONAL)
        {
            if (null != baseCfg && null != baseCfg.EffectCfg)
            {
                m_iEnterEffLst = baseCfg.EffectCfg.TraEnterEffectID;
            }
            if (null != baseCfg && null != baseCfg.EffectCfg)
            {
                m_iShowTimeEffLst = baseCfg.EffectCfg.TraShowTimeEffectID;
            }
        }
        else if (eMode == EDanceMode.DANCE_MODE_BATTLE)
        {
            if (null != baseCfg && null != baseCfg.EffectCfg)
            {
                m_iEnterEffLst = baseCfg.EffectCfg.BtlEnterEffectID;
            }
            if (null != baseCfg && null != baseCfg.EffectCfg)
            {
                m_iShowTimeEffLst = baseCfg.EffectCfg.BtlShowTimeEffectID;
            }
        }
        else if (eMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC || EDanceMode.DANCE_MODE_TRADITIONAL == eMode)
        {
            DynamicLogicMain.Instance.LoadCommonEffect();
            if (null != baseCfg && null != baseCfg.EffectCfg)
            {
                m_iEnterEffLst = baseCfg.EffectCfg.PartnerEnterEffectID;
            }
            if (null != baseCfg && null != baseCfg.EffectCfg)
            {
                m_iShowTimeEffLst = baseCfg.EffectCfg.PartnerShowTimeEffectID;
            }
        }
        else if (EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL == eMode)
        {
            if (null != baseCfg && null != baseCfg.EffectCfg)
            {
                m_iEnterEffLst = baseCfg.EffectCfg.PartnerEnterEffectID;
            }
            if (null != baseCfg && null != baseCfg.EffectCfg)
            {
                m_iShowTimeEffLst = baseCfg.EffectCfg.PartnerShowTimeEffectID;
            }
        }
        //Base Effect
        if (null != baseCfg && null != baseCfg.EffectCfg)
        {
            m_iShowNowEffId = baseCfg.EffectCfg.ShownowAppearEffectID;
            m_iCountDownEffId = baseCfg.EffectCfg.CountDownEffectID;
            // PlayerSex 1 selects the female self mark; any other value selects the male one.
            if (m_PlayerControl.ControlPlayer.PlayerSex == 1)
            {
                m_iSelfEffId = baseCfg.EffectCfg.SelfMarkEffectFID;
            }
            else
            {
                m_iSelfEffId = baseCfg.EffectCfg.SelfMarkEffectMID;
            }
            m_iCombo1EffId = baseCfg.EffectCfg.SelfMarkEffectCombo1ID;
            m_iCombo2EffId = baseCfg.EffectCfg.SelfMarkEffectCombo2ID;
            m_iWinEffId = baseCfg.EffectCfg.WinfeatureEffectID;
            m_iWinEffLst = baseCfg.EffectCfg.WinEffectID;
            m_iBestPlayerEffId = baseCfg.EffectCfg.GamePlayBestID;
            m_iGoEffId = baseCfg.EffectCfg.GoEffect;
        }
        //miss
        ParticleTabLine Particle = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData(632);
        if (null != Particle)
        {
            m_iMissEffUniqueId = EffectTools.LoadAsset(Particle.M_szPKGName, (EFFECT_ID)(int)Particle.M_wId, Particle.M_szName, true);
        }

        //LoversModeGas
        if (DanceMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC || DanceMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
        {
            // Lovers modes also preload the gas, gas-fly and burst assets by fixed particle ids.
            Particle = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData(634);
            if (null != Particle)
            {
                AddGasEffUniqueId = EffectTools.LoadAsset(Particle.M_szPKGName, (EFFECT_ID)(int)Particle.M_wId, Particle.M_szName, true);
            }

            Particle = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData(649);
            if (null != Particle)
            {
                AddGasFlyEffUniqueId = EffectTools.LoadAsset(Particle.M_szPKGName, (EFFECT_ID)(int)Particle.M_wId, Particle.M_szName, true);
            }

            Particle = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData(635);
            if (null != Particle)
            {
                BurstEffUniqueId = EffectTools.LoadAsset(Particle.M_szPKGName, (EFFECT_ID)(int)Particle.M_wId, Particle.M_szName, true);
            }

            Particle = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData(635);
            if (null != Particle)
            {
                BurstEffUniqueId = EffectTools.LoadAsset(Particle.M_szPKGName, (EFFECT_ID)(int)Particle.M_wId, Particle.M_szName, true);
            }
        }
    }

    /// <summary>
    /// Empties the rank effect list, clears EffectTools, destroys the gas and burst objects at once
    /// and removes burst effects.
    /// </summary>
    public void ReleasePlayEffect()
    {
        m_iRankEffUniqueIdLst.Clear();
        EffectTools.Instance.Clear(false);

        // Gas Effect Destroy
        if (null != AddGasEffObj)
        {
            GameObject.DestroyImmediate(AddGasEffObj);
            AddGasEffObj = null;
        }
        if (null != BurstEffObj)
        {
            GameObject.DestroyImmediate(BurstEffObj);
            BurstEffObj = null;
        }
        DelBurstEff();
    }

    /// <summary>
    /// Reports a section change. The call sites here pass 0 for input, 1 for show time, 2 for rest
    /// and 3 for a mini-game, together with the game index and type.
    /// </summary>
    public void Send_DancePeriod(byte bType, byte bIndex,byte bAthleticsGameType)
    {
        CSDancePeriodMsg Msg = new CSDancePeriodMsg();
        Msg.Period = bType;
        Msg.Index = bIndex;
        Msg.GameType = bAthleticsGameType;
        if (m_ClientNetwork)
        {
            // 开始传输
            m_ClientNetwork.StartSendMsg(Msg);
        }
        ClientLog.Instance.LogEx("SectionType:" + bType.ToString() + " GameIndex:" + bIndex.ToString());
    }

    public bool IsMale()
    {
        if (SELECTED_SEX == 0)
        {
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Reads the stored best for mode, song, character and level, and writes a new record only when
    /// the current plain score beats it. The grade kept is whichever of the stored and current
    /// grades has the lower enum value.
    /// </summary>
    private void SaveMusicRecord()
    {
        int mScore = 0;
        bool isFullCombo = false;
        EScoreRank eGrade = EScoreRank.EScoreRank_C;
        long lchatId = (null != ControlPlayer.UserInfo) ? ControlPlayer.UserInfo.CharId : 0;

        ConfigDB.ReadSelfBestData((int)DanceMode, m_iDanceSongId, lchatId, m_iSongLevel, ref mScore, ref isFullCombo, ref eGrade);
        if (mScore < GetGameValue())
        {
            if (m_iSongLevel == 0)
            {
                isFullCombo = true;
            }
            if ((int)SelfGrade < (int)eGrade)
            {
                eGrade = SelfGrade;
            }
            ConfigDB.SaveSelfBestData((int)DanceMode, m_iDanceSongId, m_iSongLevel, lchatId, GetGameValue(), isFullCombo, eGrade);
        }
    }

    /// <summary>
    /// Works only offline. It awards points by star level and grade and adds them to the saved
    /// total, capped at the daily maximum with a tip shown. For example, a saved 90 plus an award
    /// of 20 with a maximum of 100 gives 100.
    /// </summary>
    private void SaveOfflineScore()
    {
        if (!OfflinePlay.Offline)
        {
            return;
        }
        int iStarLev = 1;
        MusicListTabLine mdata = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicData(m_iDanceSongId);
        if (null != mdata)
        {
            iStarLev = mdata.GetStarLev(DanceMode, (EMusicLevel)m_iSongLevel);
        }
        CurrGameOfflineScore = m_ClientDataLoader.GetOfflinePoint(iStarLev, SelfGrade);
        if (CurrGameOfflineScore > 0)
        {
            int iGameOfflineScore = ConfigDB.ReadDataInt(RRM_SAVEDATA.RRM_SAVEDATA_OFFLINE_SCORE);
            int iMaxPoint = m_ClientDataLoader.GetOfflinePerDayMaxPoint();
            iGameOfflineScore += CurrGameOfflineScore;
            if (iGameOfflineScore > iMaxPoint)
            {
                iGameOfflineScore = iMaxPoint;
                MessageTxt mtxt = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxtData(MESSAGE_ID.OFFLINE_SCORE_MAX);
                if (null != mtxt)
                {
                    string szMsg = mtxt.SzMessage;
                    szMsg = StringFormat.Format(szMsg, new object[] { iGameOfflineScore });
                    MessageBox.Instance.CreateTipBox(szMsg,mtxt);
                }
            }
            ConfigDB.SaveDataInt(RRM_SAVEDATA.RRM_SAVEDATA_OFFLINE_SCORE, iGameOfflineScore);
        }
    }

    //获取除指定首个动作外的所有舞蹈动作ID
    public void GetAllDanceAnimExceptFirstId(ref List<int> listId, int iFristId)
    {
        // Appends ids to the caller's list without clearing it first. Ids below 1000, the given
        // first id and ids already present are skipped.
        ActiveDance[] DynDanceAnims = GetDanceData();
        if (null != DynDanceAnims)
        {
            for (int i = 0; i < DynDanceAnims.Length; ++i)
            {
                if (null == DynDanceAnims[i])
                {
                    continue;
                }
                int iActionId = DynDanceAnims[i].nId;
                if (iActionId < 1000 || iActionId == iFristId || listId.Contains(iActionId))
                {
                    continue;
                }
                listId.Add(iActionId);
            }
        }
    }

    public bool IsNeedRandomMusic()
    {
        // Random music info is only needed outside invite rooms with more than one player.
        if (MatchRoom.Instance.InInviteRoom ||
            (null != m_PlayerControl && m_PlayerControl.AthleticsPlayerCount <= 1))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Looks up the ending dance with this id and returns its nTime in seconds, so 2400 gives 2.4;
    /// 0 when it is not found.
    /// </summary>
    public float GetEndingDanceAnimTime(short iAnimId)
    {
        float stayTime = 0;
        ActiveDance[] ListEndingDance = null;
        if (DanceMode == EDanceMode.DANCE_MODE_DYNAMIC || DanceMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC)
        {
            if (null != DynamicLogicMain.Instance.DynData)
            {
                ListEndingDance = DynamicLogicMain.Instance.DynData.vEndingDance;
            }
        }
        else if (DanceMode == EDanceMode.DANCE_MODE_TRADITIONAL || DanceMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
        {
            if (null != TraditionMode.Instance.TrdtData)
            {
                ListEndingDance = TraditionMode.Instance.TrdtData.vEndingDance;
            }
        }
        else if (DanceMode == EDanceMode.DANCE_MODE_BATTLE)
        {
            if (null != BattleModeLogic.Instance.BtlData)
            {
                ListEndingDance = BattleModeLogic.Instance.BtlData.vEndingDance;
            }
        }

        if (null != ListEndingDance)
        {
            for (int j = 0; j < ListEndingDance.Length; ++j)
            {
                if (null == ListEndingDance[j])
                {
                    continue;
                }
                if (ListEndingDance[j].nId == iAnimId)
                {
                    stayTime = ListEndingDance[j].nTime * 0.001f;
                    break;
                }
            }
        }
        return stayTime;
    }

    public void SetAllPlayerInputFlag(bool bSuccess)
    {

    }

    public void AddSyncScore(int iScore)
    {
        if( null == m_SyncScoreLst )
        {
            m_SyncScoreLst = new List<int>();
        }
        m_SyncScoreLst.Add( iScore );
    }

    public int GetSyncScore(int iIndex)
    {
        // Out-of-range indices give 0, so a mark for a sync this client never recorded is compared
        // against 0.
        if (null == m_SyncScoreLst || iIndex < 0 || iIndex >= m_SyncScoreLst.Count)
        {
            return 0;
        }
        return m_SyncScoreLst[iIndex];
    }

    public int GetSyncScoreLength()
    {
        if (null == m_SyncScoreLst)
        {
            return 0;
        }
        return m_SyncScoreLst.Count;
    }

    /// <summary>
    /// Only the two dynamic modes queue results; other modes ignore the call.
    /// </summary>
    public void AddDynInputResult(EActiveInputType eType, EInputResult eResult, byte bCombo)
    {
        if (DanceMode == EDanceMode.DANCE_MODE_DYNAMIC)
        {
            if (null == DynInputResultLst)
            {
                DynInputResultLst = new List<DynamicInputInfo>();
            }

            DynamicInputInfo dynInputInfo = new DynamicInputInfo();
            dynInputInfo.InputType = (byte)eType;
            dynInputInfo.Result = (byte)eResult;
            dynInputInfo.Combo = bCombo;
            DynInputResultLst.Add(dynInputInfo);
        }
        else if (DanceMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC)
        {
            if (null == LoversDynInput)
            {
                LoversDynInput = new LoversDynInput();
            }
            if (null == LoversDynInput.InputInfoList)
            {
                LoversDynInput.InputInfoList = new List<LoversDynInputInfo>();
            }
            LoversDynInputInfo loversdynInput = new LoversDynInputInfo();
            loversdynInput.InputType = (byte)eType;
            loversdynInput.Result = (byte)eResult;
            loversdynInput.Combo = bCombo;
            LoversDynInput.InputInfoList.Add(loversdynInput);
        }
    }

    public List<DynamicInputInfo> DynInputResultLst
    {
        get { return m_DynInputLst; }
        set { m_DynInputLst = value; }
    }

    /// <summary>
    /// Only the two traditional modes hold a result; it is created on demand.
    /// </summary>
    public void SetTraInputResult(EInputResult eResult)
    {
        if (DanceMode == EDanceMode.DANCE_MODE_TRADITIONAL)
        {
            if (null == TraInputResultLst)
            {
                TraInputResultLst = new TraditionalInput();
            }
            TraInputResultLst.Result = (byte)eResult;
        }
        else if (DanceMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
        {
            if (null == LoversTrdInput)
            {
                LoversTrdInput = new LoversTrdInput();
            }
            LoversTrdInput.Result = (byte)eResult;
        }
    }

    public void SetTraInputIsMiss(bool bMiss)
    {
        if (DanceMode == EDanceMode.DANCE_MODE_TRADITIONAL)
        {
            if (null == TraInputResultLst)
            {
                TraInputResultLst = new TraditionalInput();
            }
            TraInputResultLst.IsMiss = bMiss;
        }
        else if (DanceMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
        {
            if (null == LoversTrdInput)
            {
                LoversTrdInput = new LoversTrdInput();
            }
            LoversTrdInput.IsMiss = bMiss;
        }
    }

    public TraditionalInput TraInputResultLst
    {
        get { return m_TraditionInput; }
        set { m_TraditionInput = value; }
    }

    public LoversDynInput LoversDynInput
    {
        get { return m_LoversDynInput; }
        set { m_LoversDynInput = value; }
    }

    public LoversTrdInput LoversTrdInput
    {
        get { return m_LoversTrdInput; }
        set { m_LoversTrdInput = value; }
    }

    public void ClearPlayerData(int iIndex)
    {
        if (null == m_PlayerDataPool || iIndex < 0 || iIndex >= m_PlayerDataPool.Length)
        {
            return;
        }
        // Clears the slot in place so the object from Awake is reused.
        m_PlayerDataPool[iIndex].Clear();
    }

    public void ClearPlayerData(long lCharId)
    {
        DancePlayerData playerData = GetDancePlayerDataByCharId(lCharId);
        if (null == playerData)
        {
            return;
        }
        playerData.Clear();
    }

    /// <summary>
    /// Linear search. It returns the first slot with that rank, or null.
    /// </summary>
    public DancePlayerData GetDancePlayerDatabyRank(int iRank)
    {
        if (null == m_PlayerDataPool)
        {
            return null;
        }
        for (int i = 0; i < m_PlayerDataPool.Length; ++i)
        {
            if (m_PlayerDataPool[i].MarkInfo.Rank == iRank)
            {
                return m_PlayerDataPool[i];
            }
        }
        return null; 
    }

    public DancePlayerData GetDancePlayerDataByCharId(long lCharId)
    {
        if (null == m_PlayerDataPool)
        {
            return null;
        }
        for (int i = 0; i < m_PlayerDataPool.Length; ++i)
        {
            if (m_PlayerDataPool[i].CharId == lCharId)
            {
                return m_PlayerDataPool[i];
            }
        }
        return null;
    }

    public DancePlayerData GetDancePlayerDataByName(string szName)
    {
        // An empty name never matches; cleared slots hold an empty name.
        if (null == m_PlayerDataPool || String.IsNullOrEmpty(szName))
        {
            return null;
        }
        for (int i = 0; i < m_PlayerDataPool.Length; ++i)
        {
            if (null != m_PlayerDataPool[i].MarkInfo && m_PlayerDataPool[i].MarkInfo.Name == szName)
            {
                return m_PlayerDataPool[i];
            }
        }
        return null;
    }

    public DancePlayerData GetDancePlayerDataByIndex(int iIndex)
    {
        if (null == m_PlayerDataPool || iIndex < 0 || iIndex >= m_PlayerDataPool.Length)
        {
            return null;
        }
        return m_PlayerDataPool[iIndex];
    }

    public DancePlayerData GetDancePlayerDataSelf()
    {
        if (null == m_PlayerControl || null == m_PlayerControl.ControlPlayer)
        {
            return null;
        }
        return GetDancePlayerDataByCharId(m_PlayerControl.ControlPlayer.CharId);
    }

    /// <summary>
    /// Insertion sort by mark, highest first, then ranks 1 to 4 by position. Marks [300, 500, 100,
    /// 0] become [500, 300, 100, 0] with ranks 1 to 4. The strict comparison keeps tied slots in
    /// their current order.
    /// </summary>
    private void SortByRank()
    {
        if (null == m_PlayerDataPool)
        {
            return;
        }

        //Insert Sort
        for (int i = 1; i < m_PlayerDataPool.Length; ++i)
        {
            DancePlayerData tempPlayerData = m_PlayerDataPool[i];
            int j = i;
            for (; j > 0 && m_PlayerDataPool[j - 1].MarkInfo.Mark < tempPlayerData.MarkInfo.Mark; --j)
            {
                m_PlayerDataPool[j] = m_PlayerDataPool[j - 1];
            }
            m_PlayerDataPool[j] = tempPlayerData;
        }

        //Sort Rank
        for (int i = 0; i < m_PlayerDataPool.Length; ++i)
        {
            m_PlayerDataPool[i].MarkInfo.Rank = (byte)(i + 1);
        }
    }

    /// <summary>
    /// Traditional modes show the judgement above the player's head; dynamic modes show only
    /// misses, as a foot effect.
    /// </summary>
    private void PlayResultEff(long lCharId, EInputResult eKeyRlt)
    {
        DancePlayer currPlayer = m_PlayerControl.GetPlayerByCharId(lCharId);
        if (null == currPlayer)
        {
            return;
        }
        if (DanceMode == EDanceMode.DANCE_MODE_TRADITIONAL || DanceMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
        {
            currPlayer.SetHeadInputResult(eKeyRlt,0);
        }
        else if (DanceMode == EDanceMode.DANCE_MODE_DYNAMIC || DanceMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC)
        {
            if (eKeyRlt == EInputResult.EInputResult_Miss)
            {
                PlayMissEff(currPlayer);
            }
        }
    }
    //计算当前的SoloSpeed
    public static bool CalcMusicSoloSpeed(float fBpm, out EDanceSoloSpeed eSpeed)
    {
        // Below NDanceSoloSpeed1 is slow, at or above NDanceSoloSpeed2 is quick, and anything
        // between is middle; with thresholds of 90 and 130, 120 BPM is middle. Without a base
        // config it returns false and leaves slow.
        eSpeed = EDanceSoloSpeed.DANCE_SOLO_SPEED_SLOW;
        BaseCfg baseCfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg();
        if (null == baseCfg)
        {
            return false;
        }
        if (fBpm < baseCfg.DanceSolo.NDanceSoloSpeed1)
        {
            eSpeed = EDanceSoloSpeed.DANCE_SOLO_SPEED_SLOW;            
        }
        else if (fBpm >= baseCfg.DanceSolo.NDanceSoloSpeed2)
        {
            eSpeed = EDanceSoloSpeed.DANCE_SOLO_SPEED_QUICK;
        }
        else
        {
            eSpeed = EDanceSoloSpeed.DANCE_SOLO_SPEED_MIDDLE;
        }
        return true;
    }

    //Player Music变位置
    public void ChangePlayerPos(EDanceMode eDanceMode, EPointType eType, float fTweenPos, float fTweenRot, bool bSelfMiddle, bool bFaceToFace)
    {
        // Observers are never centred.
        if (m_PlayerControl.IsObserver(m_PlayerControl.ControlPlayer.CharId))
        {
            bSelfMiddle = false;
        }
        List<DancePlayer> listplayer = new List<DancePlayer>();
        DancePlayer tempPlayer = null;
        switch (eDanceMode)
        {
            case EDanceMode.DANCE_MODE_BATTLE:
            {
                // Battle lists team A's players and then team B's, keeping null slots so each
                // position still matches its stage point.
                for (eBtlTeamType team = eBtlTeamType.TeamA; team <= eBtlTeamType.TeamB; ++team)
                {
                    BattleDanceTeam teamObj = BattleModeLogic.Instance.GetTeamDataByType(team);
                    if (null == teamObj || null == teamObj._Player)
                    {
                        continue;
                    }
                    for (int i = 0; i < teamObj._Player.Length; ++i)
                    {
                        if (null == teamObj._Player[i])
                        {
                            tempPlayer = null;
                        }
                        else
                        {
                            tempPlayer = m_PlayerControl.GetPlayerByCharId(teamObj._Player[i]._lCharId);
                        }
                        listplayer.Add(tempPlayer);
                    }
                }
            }
            break;
            case EDanceMode.DANCE_MODE_DYNAMIC:
            case EDanceMode.DANCE_MODE_TRADITIONAL:
                {
                    for (int i = 0; i < m_PlayerControl.AthleticsPlayerCount; ++i)
                    {
                        tempPlayer = m_PlayerControl.GetPlayerByIndex(i);
                        listplayer.Add(tempPlayer);
                    }

                    // Moves the local player to slot 1, so [A, B, Self, D] becomes [A, Self, B,
                    // D]. The break after editing the list ends the foreach before it goes on.
                    if (bSelfMiddle && listplayer.Count > 1)
                    {
                        // 根据charid找到Player 然后让自己居中
                        foreach (DancePlayer currPlayer in listplayer)
                        {
                            if (currPlayer.CharId == m_PlayerControl.ControlPlayer.CharId)
                            {
                                listplayer.Remove(currPlayer);
                                listplayer.Insert(1, currPlayer);
                                break;
                            }
                        }
                    }
                }
                break;
            case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
            case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                {
                    // At the first end point, lovers modes place players in pool order, which is
                    // rank order after a sync.
                    if (eType == EPointType.EPointType_End1)
                    {
                        for (int i = 0; i < m_PlayerDataPool.Length; i++)
                        {
                            if (null == m_PlayerDataPool[i])
                            {
                                continue;
                            }
                            DancePlayerData data = GetDancePlayerDataByIndex(i);
                            if (null == data)
                            {
                                continue;
                            }
                            tempPlayer = m_PlayerControl.GetPlayerByCharId(data.CharId);
                            listplayer.Add(tempPlayer); 
                        }
                    }
                    else if (null != TeamMgr.Instace.TeamLst)
                    {
                        for (int i = 0; i < TeamMgr.Instace.TeamLst.Count; ++i)
                        {
                            TeamInfo teamdata = TeamMgr.Instace.TeamLst[i];
                            if (null == teamdata || null == teamdata.CharIds)
                            {
                                continue;
                            }
                            // Each team always fills exactly two slots, padding with null when it
                            // has fewer members.
                            for (int j = 0; j < 2; ++j)
                            {
                                if (j < teamdata.CharIds.Count)
                                {
                                    tempPlayer = m_PlayerControl.GetPlayerByCharId(teamdata.CharIds[j]);
                                }
                                else
                                {
                                    tempPlayer = null;
                                }
                                listplayer.Add(tempPlayer);
                            }
                        }
                    }
                    break;
                }
            default:
                return;
        }

        // StageMgr places the list in point order. The tween times and the face-to-face flag are
        // passed through unchanged.
        StageMgr.Instance.SetStartPos(EStageType.Dance, eDanceMode, bFaceToFace, eType, listplayer, fTweenPos, fTweenRot);
    }
    //播放Combo
    public void PlayComboEff(ECOMBO_STEP eStep)
    {
        // Plays the combo effect for the step at the local player's feet. Steps without an id, or
        // with id 0, play nothing and leave the current effect in place.
        if (null == m_PlayerControl || null == m_PlayerControl.ControlPlayer)
        {
            return;
        }
        int iComboEffId = 0;
        switch (eStep)
        {
            case ECOMBO_STEP.Combo1:
                iComboEffId = m_iCombo1EffId;
                break;
            case ECOMBO_STEP.Combo2:
                iComboEffId = m_iCombo2EffId;
                break;
        }
        if (0 != iComboEffId)
        {
            ClearComboEff();
            EffLoadParam param = new EffLoadParam(1000f, false, m_PlayerControl.ControlPlayer.FootTrans, Vector3.one, Vector3.zero);
            m_iCurrComboUniqueId = EffectTools.AutoPlayAndDel((EFFECT_ID)iComboEffId, param);
        }
    }
    //清除Combo
    public void ClearComboEff()
    {
        // Deletes the last combo effect, if one was started.
        if (0 != m_iCurrComboUniqueId)
        {
            EffectTools.Instance.Delete(m_iCurrComboUniqueId);
        }
    }
    //播放入场倒计时
    public void PlayCountDown()
    {
        // The countdown effect lives 4 s on the UI show-now root, matching the 4 s lead the
        // section states leave before the next section.
        EffLoadParam param = new EffLoadParam(4f, true, m_DynamicUI.AthleticsPublicUI.ShowNowRoot, Vector3.one, Vector3.zero);
        EffectTools.AutoPlayAndDel((EFFECT_ID)m_iCountDownEffId, param);

        if (null != m_ClientDataLoader)
        {
            SoundCfg sCfg = m_ClientDataLoader.soundCfg;
            if (null != sCfg)
            {
                SoundTools.PlaySound((SOUND_ID)sCfg.Countdown);
            }
        }
    }
    //播放ShowTimeScene
    public void PlayShowTimeSceneEff()
    {
        // Plays every show-time scene effect at the first player's feet, or without a parent when
        // no first player exists, and keeps their ids.
        if (null == m_iShowTimeEffLst)
        {
            return;
        }
        Transform target = null;
        if (null != m_PlayerControl.FirstPlayer)
        {
            target = m_PlayerControl.FirstPlayer.FootTrans;
        }

        // The id list is replaced on each call, so only the latest set can be cleared.
        m_iShowTimeEffUniqueIdLst.Clear();
        for (int i = 0; i < m_iShowTimeEffLst.Count; ++i)
        {
            EffLoadParam param = new EffLoadParam(1000f, false, target, Vector3.one, Vector3.zero);
            int iUid = EffectTools.AutoPlayAndDel((EFFECT_ID)m_iShowTimeEffLst[i], param);
            m_iShowTimeEffUniqueIdLst.Add(iUid);
        }
    }
    //清除ShowTimeScene
    public void ClearShowTimeSceneEff()
    {
        // Deletes the effects but keeps the ids; the next PlayShowTimeSceneEff empties the list
        // first.
        if (null == m_iShowTimeEffUniqueIdLst || m_iShowTimeEffUniqueIdLst.Count < 1)
        {
            return;
        }
        for (int i = 0; i < m_iShowTimeEffUniqueIdLst.Count; ++i)
        {
            EffectTools.Instance.Delete(m_iShowTimeEffUniqueIdLst[i]);
        }
    }

    public void PlayShowTimeUIEff(Transform RootTrans)
    {
        EffLoadParam param = new EffLoadParam(1000f, true, RootTrans, Vector3.one, Vector3.zero);
        m_iShowTimeUIEffUniqueId = EffectTools.AutoPlayAndDel(EFFECT_ID.EFFECT_ID_COMMON_ATHLETICS_SHOWTIME, param);
    }

    public void ClearShowTimeUIEff()
    {
        EffectTools.Instance.Delete(m_iShowTimeUIEffUniqueId);
    }
    //播放胜利特效（光柱）
    public void PlayWinEff(Transform RootTrans)
    {
        // Plays the main win effect and every entry of the win list under the same root.
        EffLoadParam param = new EffLoadParam(1000f, false, RootTrans, Vector3.one, Vector3.zero);
        EffectTools.AutoPlayAndDel((EFFECT_ID)m_iWinEffId, param);
        if (null != m_iWinEffLst)
        {
            for (int i = 0; i < m_iWinEffLst.Count; ++i )
            {
                param = new EffLoadParam(1000f, false, RootTrans, Vector3.one, Vector3.zero);
                EffectTools.AutoPlayAndDel((EFFECT_ID)m_iWinEffLst[i], param);
            }
            
        }
    }
    //播放UI胜利特效
    public void PlayWinUIEff(Transform RootTrans)
    {
        // Its id is kept so that CURTAINCALL can delete it through ClearWinUIEff.
        EffLoadParam param = new EffLoadParam(1000f, false, RootTrans, Vector3.one, Vector3.zero);
        m_iBestPlayerEffUniqueId = EffectTools.AutoPlayAndDel((EFFECT_ID)m_iBestPlayerEffId, param);
    }

    public void ClearWinUIEff()
    {
        EffectTools.Instance.Delete(m_iBestPlayerEffUniqueId);
    }

    /// <summary>
    /// Returns early when chat message visibility already matches. Showing also turns on mini chat
    /// and the chat input sound, and hides the emotion selector if the input sound was on; hiding
    /// also turns off the chat widget.
    /// </summary>
    private void ShowChatUI(bool bVisalbe)
    {
        if (PublicUIMgr.Instance.ShowChatMsg == bVisalbe)
        {
            return;
        }

        if ( bVisalbe )
        {
            //Chat
            PublicUIMgr.Instance.ShowMiniChat = bVisalbe;
            PublicUIMgr.Instance.ShowChatMsg = bVisalbe;
            bool bLastStatue = PlayerChat.Instance.ChatInputSound;
            if (bLastStatue)
            {
                EmotionSelector.GetInstance().Show(!bVisalbe);
            }
            PlayerChat.Instance.ChatInputSound = bVisalbe;
        }
        else
        {
            PublicUIMgr.Instance.ShowMiniChat = bVisalbe;
            PublicUIMgr.Instance.ShowChatMsg = bVisalbe;
            PublicUIMgr.Instance.ShowChatWidget = bVisalbe;
        }
    }

    /// <summary>
    /// Plays an all-combo or all-perfect effect at the player's feet with a head offset, followed
    /// by the all-combo sound. Normal results and null players are ignored.
    /// </summary>
    public void PlaySectionRltEff( byte bStyle, DancePlayer player )
    {
        if (null == player || bStyle == (byte)INPUT_RESULT.INPUT_RESULT_NORMAL)
        {
            return;
        }

        EFFECT_ID eId = EFFECT_ID.EFFECT_ID_NONE;
        if (bStyle == (byte)INPUT_RESULT.INPUT_RESULT_COMBO_ALL)
        {
            eId = (EFFECT_ID)m_ClientDataLoader.GetBaseCfg().EffectCfg.AllComboEffect;
            EffLoadParam param = new EffLoadParam(1000f, false, player.FootTrans, Vector3.one, player.GetHeadEffectPos());
            player.AllPerfectEffUniqueId = EffectTools.AutoPlayAndDel(eId, param);
        }
        else if (bStyle == (byte)INPUT_RESULT.INPUT_RESULT_PERFECT_ALL)
        {
            eId = EFFECT_ID.EFFECT_ID_COMMON_ATHLETICS_ALLPERFECT;
            EffLoadParam param = new EffLoadParam(1000f, false, player.FootTrans, Vector3.one, player.GetHeadEffectPos());
            player.AllComboEffUniqueId = EffectTools.AutoPlayAndDel(eId, param);
        }
        if (EFFECT_ID.EFFECT_ID_NONE != eId)
        {
            SoundTools.PlaySound((SOUND_ID)m_ClientDataLoader.GetBaseCfg().SoundCfg.AllComboSound);
        }        
    }

    public void ClearSectionRltEff()
    {
        if (null == m_PlayerControl)
        {
            return;
        }
        for (int i = 0; i < m_PlayerControl.AthleticsPlayerCount; ++i)
        {
            DancePlayer currPlayer = m_PlayerControl.GetPlayerByIndex(i);
            if (null == currPlayer)
            {
                continue;
            }
            if (0 != currPlayer.AllComboEffUniqueId)
            {
                EffectTools.Instance.Delete(currPlayer.AllComboEffUniqueId);
            }
            if (0 != currPlayer.AllPerfectEffUniqueId)
            {
                EffectTools.Instance.Delete(currPlayer.AllPerfectEffUniqueId);
            }
        }
    }

    /// <summary>
    /// Replaces any earlier miss object at once. Its height comes from a child named for the
    /// player's sex, and it is parented to the player's feet.
    /// </summary>
    public void PlayMissEff(DancePlayer Player)
    {
        if (null == Player)
        {
            return;
        }
        if (null != Player.MissEffObj)
        {
            GameObject.DestroyImmediate(Player.MissEffObj);
        }
        Player.MissEffObj = EffectTools.Instance.CreateEffectObject(m_iMissEffUniqueId, false);
        if (null == Player.MissEffObj)
        {
            return;
        }
        Transform tOffset = null;
        Vector3 vOffset = Vector3.zero;

        if (Player.PlayerSex == 1)
        {
            tOffset = Player.MissEffObj.transform.FindChild("FemaleHigh");
        }
        else
        {
            tOffset = Player.MissEffObj.transform.FindChild("MaleHigh");
        }
        if (null != tOffset)
        {
            vOffset.y = tOffset.localPosition.y;
        }
        Player.MissEffObj.transform.parent = Player.FootTrans;
        Player.MissEffObj.transform.localScale = Vector3.one;
        Player.MissEffObj.transform.localPosition = vOffset;
        Player.MissEffObj.SetActive(true);
    }
    
    /// <summary>
    /// The Go effect lasts CommonHeader.GoEffTime on the show-now UI root.
    /// </summary>
    public void PlayGoEff()
    {
        EffLoadParam param = new EffLoadParam(CommonHeader.GoEffTime, true, m_DynamicUI.AthleticsPublicUI.ShowNowRoot, Vector3.one, Vector3.zero);
        EffectTools.AutoPlayAndDel((EFFECT_ID)m_iGoEffId, param);
    }

    /// <summary>
    /// Runs once per burst while IsPlayBurstEff is false. It shows the burst object on the heart
    /// root, team-coloured foot and light effects for the local player's team, the burst font and
    /// the heart animation.
    /// </summary>
    public void PlayBurstEff()
    {
        if (IsPlayBurstEff)
        {
            return;
        }
        IsPlayBurstEff = true;
        if (null == BurstEffObj)
        {
            BurstEffObj = EffectTools.Instance.CreateEffectObject(BurstEffUniqueId, true);
        }
        if (null != BurstEffObj)
        {
            BurstEffObj.transform.parent = m_DynamicUI.AthleticsPublicUI.LoversHeartEffRoot;
            BurstEffObj.transform.localPosition = Vector3.zero;
            BurstEffObj.transform.localScale = Vector3.one;
            BurstEffObj.SetActive(false);
            // Toggled off and then on so that an object kept from an earlier burst is re-enabled
            // each time.
            BurstEffObj.SetActive(true);
        }
        if (null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
        {
            TeamInfo teaminfo = TeamMgr.Instace.GetTeamByCharId(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId);
            if (null != teaminfo && null != teaminfo.CharIds)
            {
                for (int i = 0; i < teaminfo.CharIds.Count; ++i )
                {
                    DancePlayer currPlayer = GlobalScriptInstanceMgr.Instance._PlayerControl.GetPlayerByCharId(teaminfo.CharIds[i]);
                    if (null != currPlayer)
                    {
                        // The foot effect id depends only on whether the team id is 0.
                        EFFECT_ID RedOrBlueEffectId = (EFFECT_ID)(teaminfo.TeamId == 0 ? 652 : 656);
                        EffLoadParam param = new EffLoadParam(1000f, false, currPlayer.FootTrans, Vector3.one, Vector3.zero);
                        BurstFootEffUniqueId = EffectTools.AutoPlayAndDel(RedOrBlueEffectId, param);
                        param = new EffLoadParam(1000f, false, currPlayer.FootTrans, Vector3.one, Vector3.zero);
                        BurstLightEffUniqueId = EffectTools.AutoPlayAndDel(EFFECT_ID.EFFECT_ID_COMMON_ATHLETICS_LVLIGHT3, param);
                    }
                }
            }
        }

        //Play Font
        if (null != m_DynamicUI.AthleticsPublicUI)
        {
            if (null != m_DynamicUI.AthleticsPublicUI.LoversModeBurstFontRoot)
            {
                EffLoadParam param = new EffLoadParam(1000f, true, m_DynamicUI.AthleticsPublicUI.LoversModeBurstFontRoot.transform, Vector3.one, Vector3.zero);
                BurstFontEffUniqueId = EffectTools.AutoPlayAndDel(EFFECT_ID.EFFECT_ID_COMMON_ATHLETICS_GAME01_10, param);
            }
            m_DynamicUI.AthleticsPublicUI.PlayLoversModeHeartGroup(true, BeatTime);
        }

        SoundTools.PlaySound(SOUND_ID.SOUND_ID_LOVERSMODE_009);
    }

    /// <summary>
    /// Only acts after PlayBurstEff. It resets the gas percent, deletes the foot, font and light
    /// effects and zeroes their ids, then stops the heart animation.
    /// </summary>
    public void DelBurstEff()
    {
        if (!IsPlayBurstEff)
        {
            return;
        }
        LastGasPercent = 0;
        IsPlayBurstEff = false;
        if (BurstFootEffUniqueId > 0)
        {
            EffectTools.Instance.Delete(BurstFootEffUniqueId);
            BurstFootEffUniqueId = 0;
        }
        if (BurstFontEffUniqueId > 0)
        {
            EffectTools.Instance.Delete(BurstFontEffUniqueId);
            BurstFontEffUniqueId = 0;
        }
        if (BurstLightEffUniqueId > 0)
        {
            EffectTools.Instance.Delete(BurstLightEffUniqueId);
            BurstLightEffUniqueId = 0;
        }
        if (null != m_DynamicUI.AthleticsPublicUI)
        {
            m_DynamicUI.AthleticsPublicUI.PlayLoversModeHeartGroup(false, 0.001f);
        }
    }

    public float BeatTime
    {
        get { return m_fPerBeatTime; }
        set { m_fPerBeatTime = value; }
    }

    public float FrameTime
    {
        get { return m_fPerFrameTime; }
        set { m_fPerFrameTime = value; }
    }

    public int SectionIndex
    {
        get { return m_iSectionIndex; }
        set { m_iSectionIndex = value; }
    }

    public ESectionType LastSectionState
    {
        get { return m_eLastSectionState; }
        set { m_eLastSectionState = value; }
    }

    private bool InputSectionStarted
    {
        get { return m_bInputSectionStarted; }
        set { m_bInputSectionStarted = value; }
    }

    private bool ShowTimeSectionStarted
    {
        get { return m_bShowTimeSectionStarted; }
        set { m_bShowTimeSectionStarted = value; }
    }

    private bool RestTimeSectionStarted
    {
        get { return m_bRestTimeSectionStarted; }
        set { m_bRestTimeSectionStarted = value; }
    }

    private bool GameSectionStarted
    {
        get { return m_bGameSectionStarted; }
        set { m_bGameSectionStarted = value; }
    }

    public float SpecialMuiscTime
    {
        get
        {
            // Music time plus, in dynamic modes when the build's delay flag is on, one beat; music
            // at 30.0 s with BeatTime 0.5 gives 30.5. Development builds read a separate flag.
            float fSpecialDelayTime = 0;
            if (DanceMode == EDanceMode.DANCE_MODE_DYNAMIC || DanceMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC)
            {
                if (CommonDefines.IsDevVersion())
                {
                    fSpecialDelayTime = CommonHeader.DEVATHLETICS_DELAY ? BeatTime : 0f;
                }
                else
                {
                    fSpecialDelayTime = CommonHeader.ATHLETICS_DELAY ? BeatTime : 0f;
                }
            }
            fSpecialDelayTime += MusicCurTime;
            return fSpecialDelayTime;
        }
    }

    private int GetSectionLength()
    {
        // Only dynamic and traditional data are counted; battle and other modes give 0.
        int iSectionLength = 0;
        switch (DanceMode)
        {
            case EDanceMode.DANCE_MODE_DYNAMIC:
            case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
            {
                if (null != DynamicLogicMain.Instance.DynData && null != DynamicLogicMain.Instance.DynData.vSection)
                {
                    iSectionLength = DynamicLogicMain.Instance.DynData.vSection.Length;
                }
                break;
            }
            case EDanceMode.DANCE_MODE_TRADITIONAL:
            case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
            {
                if (null != TraditionMode.Instance.TrdtData && null != TraditionMode.Instance.TrdtData.vSection)
                {
                    iSectionLength = TraditionMode.Instance.TrdtData.vSection.Length;
                }
                break;  
            }
        }
        return iSectionLength;
    }

    private ESectionType GetSectionType(int iSecIndex)
    {
        // Returns ESectionType_Max for a negative index, an index past the end, or missing data,
        // which callers treat as no section.
        ESectionType eType = ESectionType.ESectionType_Max;
        if (iSecIndex >= 0)
        {
            switch (DanceMode)
            {
                case EDanceMode.DANCE_MODE_DYNAMIC:
                case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                {
                    if (null != DynamicLogicMain.Instance.DynData 
                        && null != DynamicLogicMain.Instance.DynData.vSection
                        && iSecIndex < DynamicLogicMain.Instance.DynData.vSection.Length)
                    {
                        eType = DynamicLogicMain.Instance.DynData.vSection[iSecIndex].eType;
                    }
                    break;
                }
                case EDanceMode.DANCE_MODE_TRADITIONAL:
                case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:    
                {
                    if (null != TraditionMode.Instance.TrdtData
                        && null != TraditionMode.Instance.TrdtData.vSection
                        && iSecIndex < TraditionMode.Instance.TrdtData.vSection.Length)
                    {
                        eType = TraditionMode.Instance.TrdtData.vSection[iSecIndex].eType;
                    }
                    break;  
                }
                case EDanceMode.DANCE_MODE_BATTLE:
                {
                    BtlInputData data = BattleModeLogic.Instance.BtlData;
                    eType = null != data && null != data.vSection && iSecIndex < data.vSection.Length ? data.vSection[iSecIndex].eType : eType;
                    break;
                }
            }
        }
        return eType;
    }

    private int GetSectionEndTime(int iSecIndex)
    {
        // End time in milliseconds. Battle and other modes, missing data and bad indices give 0.
        int iEndTime= 0;
        if (iSecIndex >= 0)
        {
            switch (DanceMode)
            {
                case EDanceMode.DANCE_MODE_DYNAMIC:
                case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                {
                    if (null != DynamicLogicMain.Instance.DynData
                        && null != DynamicLogicMain.Instance.DynData.vSection
                        && iSecIndex < DynamicLogicMain.Instance.DynData.vSection.Length)
                    {
                        iEndTime = DynamicLogicMain.Instance.DynData.vSection[iSecIndex].nEndTime;
                    }
                    break;
                }
                case EDanceMode.DANCE_MODE_TRADITIONAL:
                case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                    {
                        if (null != TraditionMode.Instance.TrdtData
                            && null != TraditionMode.Instance.TrdtData.vSection
                            && iSecIndex < TraditionMode.Instance.TrdtData.vSection.Length)
                        {
                            iEndTime = TraditionMode.Instance.TrdtData.vSection[iSecIndex].nEndTime;
                        }
                        break;
                    }
            }
        }
        return iEndTime;
    }

    public int DanceIndex
    {
        get { return m_iDanceIndex; }
        set { m_iDanceIndex = value; }
    }

    public int CameraIndex
    {
        get { return m_iCameraIndex; }
        set { m_iCameraIndex = value; }
    }

    public int LoversIndexGameIndex
    {
        get { return m_iLoversIndexGameIndex; }
        set { m_iLoversIndexGameIndex = value; }
    }

    public int LastSendGameReqIndex
    {
        get { return m_iLastSendGameReqIndex; }
        set { m_iLastSendGameReqIndex = value; }
    }

    public bool BurstTime
    {
        get { return m_bBurstTime; }
        set { m_bBurstTime = value; }
    }

    public bool IsPlayBurstEff
    {
        get { return m_bIsPlayBurstEff; }
        set { m_bIsPlayBurstEff = value; }
    }

    public int AddGasEffUniqueId
    {
        get { return m_iAddGasEffUniqueId; }
        set { m_iAddGasEffUniqueId = value; }
    }
    public GameObject AddGasEffObj
    {
        get { return m_AddGasEffObj; }
        set { m_AddGasEffObj = value; }
    }
    public int AddGasFlyEffUniqueId
    {
        get { return m_AddGasFlyEffUniqueId; }
        set { m_AddGasFlyEffUniqueId = value; }
    }
    public GameObject BurstEffObj
    {
        get { return m_BurstEffObj; }
        set { m_BurstEffObj = value; }
    }
    public byte TouchHeartLastPartenerIndex
    {
        get { return m_bTouchHeartLastPartenerIndex; }
        set { m_bTouchHeartLastPartenerIndex = value; }
    }
    public int BurstFootEffUniqueId
    {
        get { return m_iBurstFootEffUniqueId; }
        set { m_iBurstFootEffUniqueId = value; }
    }
    public int BurstFontEffUniqueId
    {
        get { return m_iBurstFontEffUniqueId; }
        set { m_iBurstFontEffUniqueId = value; }
    }
    public int BurstLightEffUniqueId
    {
        get { return m_iBurstLightEffUniqueId; }
        set { m_iBurstLightEffUniqueId = value; }
    }
    public int BurstEffUniqueId
    {
        get { return m_iBurstEffUniqueId; }
        set { m_iBurstEffUniqueId = value; }
    }
    public SCLoversModeInitMsg LoversModeInit
    {
        get { return m_LoversModeInit; }
        set { m_LoversModeInit = value; }
    }

    public SCDanceBurstMsg LoversModeBurst
    {
        get { return m_LoversModeBurst; }
        set { m_LoversModeBurst = value; }
    }
    public int DynGasPercentValue
    {
        get { return m_iDynGasPercentValue; }
        set { m_iDynGasPercentValue = value; }
    }
    public int LastGasPercent
    {
        get { return m_iLastGasPercent; }
        set { m_iLastGasPercent = value; }
    }
    public int PlayGasFlyTimes
    {
        get { return m_iPlayGasFlyTimes; }
        set { m_iPlayGasFlyTimes = value; }
    }
    public SCLoversGameMsg LoversModeGameMsg
    {
        get { return m_LoversModeGameMsg; }
        set { m_LoversModeGameMsg = value; }
    }

    //判断是否是心跳点位
    public bool IsLoversModeHeartNode(int iSectionIndex, int iNoteIndex)
    {
        // Consumes the head of the heart queue when it matches, so each heart position answers
        // true once and notes must be asked about in ascending order. Dynamic mode matches the
        // note index alone; traditional mode matches both section and input index.
        if (null == LoversModeInit || 0 > iNoteIndex)
        {
            return false;
        }
        if (DanceMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC)
        {
            if (null != LoversModeInit.DynInit && null != LoversModeInit.DynInit.HeartPos && LoversModeInit.DynInit.HeartPos.Count > 0
                && (short)iNoteIndex == LoversModeInit.DynInit.HeartPos[0])
            {
                LoversModeInit.DynInit.HeartPos.RemoveAt(0);
                return true;
            }
        }
        else if (DanceMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
        {
            if(null != LoversModeInit.TrdInit && null != LoversModeInit.TrdInit.HeartPos && LoversModeInit.TrdInit.HeartPos.Count > 0 
                && null != LoversModeInit.TrdInit.HeartPos[0] 
                && LoversModeInit.TrdInit.HeartPos[0].SectionIndex == (byte)iSectionIndex 
                && LoversModeInit.TrdInit.HeartPos[0].InputIndex == (byte)iNoteIndex)
            {
                LoversModeInit.TrdInit.HeartPos.RemoveAt(0);
                return true;
            }
        }
        return false;
    }

    public bool IsLoversModeBurstNode(int iIndex)
    {
        // The burst range is inclusive at both ends.
        if (null == LoversModeBurst || 0 > iIndex)
        {
            return false;
        }
        if (iIndex >= LoversModeBurst.BeginNodeIndex && iIndex <= LoversModeBurst.EndNodeIndex)
        {
            return true;
        }
        return false;
    }

    //获取当前专属模式的小游戏数组
    public LoversGame GetAthleticsGame()
    {
        // Returns null once LoversIndexGameIndex has run past the game list, which stops
        // UpdateAthleticsGameSection.
        if (null == LoversModeInit || null == LoversModeInit.GameList || LoversIndexGameIndex >= LoversModeInit.GameList.Count)
        {
            return null;
        }
        return LoversModeInit.GameList[LoversIndexGameIndex];
    }

    /// <summary>
    /// Shows the plain score, never the offset field.
    /// </summary>
    public void UpdateGameScore()
    {
        if (null != m_DynamicUI.AthleticsPublicUI)
        {
            if (null != m_DynamicUI.AthleticsPublicUI.GameScoreLab)
            {
                m_DynamicUI.AthleticsPublicUI.GameScoreLab.text = GetGameValue().ToString();
            }
        }
    }

    private void UpdateSongProgressBar()
    {
        if (null != m_DynamicUI.AthleticsPublicUI)
        {
            // The bar stops updating once the song reaches its total length.
            if (SoundTools.GetMusicPlayTime() < MusicTotalTime)
            {
                // The ratio uses SpecialMuiscTime, so in dynamic modes it may run one beat ahead.
                m_DynamicUI.AthleticsPublicUI.SongBar = SpecialMuiscTime / MusicTotalTime;
            }
        }
    }

    /// <summary>
    /// Starts at most one dance entry per frame, once SpecialMuiscTime passes its offset. An entry
    /// at nOffset 12000 starts at 12.0 s, and several overdue entries catch up over the following
    /// frames. Null entries are skipped.
    /// </summary>
    private void UpdateDance()
    {
        ActiveDance[] DanceAnims = GetDanceData();
        if (null == DanceAnims || DanceAnims.Length <= DanceIndex)
        {
            return;
        }

        ActiveDance DanceAnim = DanceAnims[DanceIndex];
        if (null == DanceAnim)
        {
            ++DanceIndex;
            return;
        }
        if (SpecialMuiscTime < DanceAnim.nOffset * 0.001f)
        {
            return;
        }
        int iNextDanceId = 0;
        int iNextBlendTime = 0;
        GetNextDanceStepID(DanceIndex, out iNextDanceId, out iNextBlendTime);
        float fDuringTime = DanceAnim.nTime * 0.001f;
        // Passes the current move's duration, id and blend time together with the next move, so
        // PlayerControl can blend into it.
        m_PlayerControl.ToNextBeat(fDuringTime, DanceAnim.nId, iNextDanceId, DanceAnim.nBlendingTime, iNextBlendTime);
        ChangePlayerPos(DanceMode, EPointType.EPointType_Dance, 0f, 0f, true, DanceAnim.bFacetoface);
        ++DanceIndex;
    }

    /// <summary>
    /// Battle has no dance array here, so dance and camera updates do nothing in that mode.
    /// </summary>
    private ActiveDance[] GetDanceData()
    {
        ActiveDance[] DanceAnims = null;
        switch (DanceMode)
        {
            case EDanceMode.DANCE_MODE_DYNAMIC:
            case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                {
                    DanceAnims = DynamicLogicMain.Instance.DynData != null ? DynamicLogicMain.Instance.DynData.vDanceData : null;
                }
                break;
            case EDanceMode.DANCE_MODE_TRADITIONAL:
            case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                {
                    DanceAnims = TraditionMode.Instance.TrdtData != null ? TraditionMode.Instance.TrdtData.vDanceData : null;
                }
                break;
        }
        return DanceAnims;
    }

    private void GetNextDanceStepID(int nDanceIndex, out int nNextDanceID, out int nNextBlendTime)
    {
        // Defaults to 1001 with blend 0 at the end of the array or for a null entry. An id of -1
        // is also replaced by 1001.
        nNextDanceID = 1001;
        nNextBlendTime = 0;
        ActiveDance[] DanceAnims = GetDanceData();
        if (null == DanceAnims)
        {
            return;
        }
        int iIndex = DanceIndex + 1;
        if (iIndex < DanceAnims.Length)
        {
            if (null == DanceAnims[iIndex])
            {
                return;
            }
            nNextDanceID = DanceAnims[iIndex].nId;
            nNextBlendTime = DanceAnims[iIndex].nBlendingTime;
            if (nNextDanceID == -1)
            {
                nNextDanceID = 1001;
            }
        }
    }

    /// <summary>
    /// Low-end devices and the fixed camera switch shots only when the section type differs from
    /// LastSectionState; other devices follow the camera cue list every frame.
    /// </summary>
    private void UpdateCamera()
    {
        if (Performance.Instance.IsMiddleOrLowPerformance() || FixedCam)
        {
            if (LastSectionState == GetSectionType(SectionIndex))
            {
                return;
            }
            PlayLowDeviceCam();
        }
        else
        {
            PlayHighDeviceCam(true);
        }
    }

	/// <summary>
	/// Show-time sections use the show-time shot, with the section length in milliseconds as the
	/// last argument when the previous section has an end time; all other sections use the input
	/// shot.
	/// </summary>
	public void PlayLowDeviceCam()
    {
        CameraCfg cfg = GlobalScriptInstanceMgr.Instance._DataLoader.cameraCfg;
        if (null == cfg)
        {
            return;
        }
        int iCamera = 0;
        int iLookAt = 0;
        if (GetSectionType(SectionIndex) == ESectionType.ESectionType_ShowTime)
        {
            iCamera = cfg.IPhone4ShowTimeCamera;
            int iLastEndTime = GetSectionEndTime(SectionIndex - 1);
            if (iLastEndTime > 0f)
            {
                // For example, a previous section ending at 30000 ms and this one at 45000 ms
                // gives 15000.
                iLookAt = GetSectionEndTime(SectionIndex) - iLastEndTime;
            }
        }
        else
        {
            iCamera = cfg.IPhone4InputCamera;
        }
        CameraTrailLogicMain.Instance.PlayTrail(0, 0, iCamera, iLookAt, null, Vector3.zero);        
    }

    /// <summary>
    /// With bToNext true it plays the cue at CameraIndex once music time reaches it and then
    /// advances. With bToNext false it first jumps to the last cue already passed, never moving
    /// backwards, and plays that cue without advancing.
    /// </summary>
    public void PlayHighDeviceCam(bool bToNext)
    {
        CameraData[] cameraArray = GetCameraData();
        if (null == cameraArray || CameraIndex < 0 || CameraIndex >= cameraArray.Length)
        {
            return;
        }
        int iDirection = 0;
        int iDistance = 0;
        int iResId = 0;
        int iDestTime = 0;
        DancePlayer lookAt = null;

        CameraData cameraData = cameraArray[CameraIndex];
        // Trace: offsets 0, 5 and 10 s, CameraIndex 0, time 7 s. Cues 0 and 1 have passed, cue 2
        // has not, so the index becomes 1. If every cue has passed, the loop ends without a break
        // and the index stays where it was.
        if (!bToNext)
        {
            int iInitIndex = CameraIndex;
            for (int i = CameraIndex; i < cameraArray.Length; ++i)
            {
                CameraData AtCamera = cameraArray[i];
                if (null == AtCamera || SpecialMuiscTime > AtCamera.nOffset * 0.001f)
                {
                    continue;
                }
                //否则
                iInitIndex = i - 1;
                if (iInitIndex < 0)
                {
                    iInitIndex = 0;
                }
                else if (iInitIndex < CameraIndex)
                {
                    iInitIndex = CameraIndex;
                }
                break;
            }
            CameraIndex = iInitIndex;
            cameraData = cameraArray[CameraIndex];
        }

        if (null == cameraData)
        {
            ++CameraIndex;
            return;
        }
        // Waiting cues return here without advancing, so the same cue is checked again next frame.
        if (bToNext && SpecialMuiscTime < cameraData.nOffset * 0.001f)
        {
            return;
        }
        // Show time follows the leading player; otherwise the camera follows the local player, or
        // the leader for observers.
        if (GetSectionType(SectionIndex) == ESectionType.ESectionType_ShowTime)
        {
            lookAt = GlobalScriptInstanceMgr.Instance._PlayerControl.FirstPlayer;
        }
        else
        {
            lookAt = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer;
            //观战者特殊处理
            if (GlobalScriptInstanceMgr.Instance._PlayerControl.IsObserver(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId))
            {
                lookAt = GlobalScriptInstanceMgr.Instance._PlayerControl.FirstPlayer;
            }
        }
        iDirection = cameraData.nDirection;
        iDistance = cameraData.nDistance;
        iResId = cameraData.nId;
        iDestTime = cameraData.nTime;
        if (bToNext)
        {
            ++CameraIndex;
        }
        CameraTrailLogicMain.Instance.PlayTrail(iDirection, iDistance, iResId, iDestTime, lookAt, Vector3.zero);
    }

    /// <summary>
    /// Camera cues exist only for dynamic and traditional data; battle and other modes get null.
    /// </summary>
    private CameraData[] GetCameraData()
    {
        CameraData[] DanceAnims = null;
        switch (DanceMode)
        {
            case EDanceMode.DANCE_MODE_DYNAMIC:
            case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                {
                    DanceAnims = DynamicLogicMain.Instance.DynData != null ? DynamicLogicMain.Instance.DynData.vCameraArray : null;
                }
                break;
            case EDanceMode.DANCE_MODE_TRADITIONAL:
            case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                {
                    DanceAnims = TraditionMode.Instance.TrdtData != null ? TraditionMode.Instance.TrdtData.vCameraArray : null;
                }
                break;
        }
        return DanceAnims;
    }

    //刷新玩家信息（第一，第二）
    public void UpdatePlayerInfo(bool bIsShowUI)
    {
        // UI slots are matched to players by the name shown in each slot. A slot whose name has no
        // player or mark is hidden; the others get the current rank and mark.
        if (null == m_PlayerControl || null == m_DynamicUI || null == m_DynamicUI.AthleticsPublicUI)
        {
            return;
        }

        for (int i = 0; i < 4; ++i)
        {
            AthleticsPlayerInfo AInfo = m_DynamicUI.AthleticsPublicUI.GetPlayerInfo(i);
            if (null == AInfo || null == AInfo.PlayerTitle || null == AInfo.PlayerTitle.labName)
            {
                continue;
            }
            DancePlayer Player = m_PlayerControl.GetPlayerByName(AInfo.PlayerTitle.labName.text);
            DancePlayerData pDagt = GetDancePlayerDataByName(AInfo.PlayerTitle.labName.text);
            if (null == Player || null == pDagt || null == pDagt.MarkInfo)
            {
                m_DynamicUI.AthleticsPublicUI.VisblePlayerInfo(i, false);
                continue;
            }
            m_DynamicUI.AthleticsPublicUI.VisblePlayerInfo(i, bIsShowUI);
            m_DynamicUI.AthleticsPublicUI.VisblePlayerScore(i, bIsShowUI);
            m_DynamicUI.AthleticsPublicUI.UpdatePlayerInfo(i, pDagt.MarkInfo.Rank, pDagt.MarkInfo.Mark);
        }
    }

    /// <summary>
    /// Fills each UI slot from the player at the same index, with rank i + 1 and score 0 until the
    /// first sync.
    /// </summary>
    private void InitPlayerInfoList()
    {
        if (null == m_PlayerControl || null == m_DynamicUI || null == m_DynamicUI.AthleticsPublicUI)
        {
            return;
        }

        bool bisneedRandom = IsNeedRandomMusic();
        if (!bisneedRandom)
        {
            m_DynamicUI.AthleticsPublicUI.VisbleRandomMusicInfo(false);
        }
        
        for (int i = 0; i < 4; ++i)
        {
            DancePlayer Player = m_PlayerControl.GetPlayerByIndex(i);
            if( null == Player )
            {
                continue;
            }
            m_DynamicUI.AthleticsPublicUI.VisblePlayerInfo(i, true);
            m_DynamicUI.AthleticsPublicUI.VisblePlayerOffline(i, false);
            m_DynamicUI.AthleticsPublicUI.VisblePlayerScore(i, false);
            m_DynamicUI.AthleticsPublicUI.SetPlayerInfo(i, Player);
            m_DynamicUI.AthleticsPublicUI.UpdatePlayerInfo(i, (i + 1), 0);
        }
    }

    public void VisblePlayerOffline(long lCharId, bool bVis)
    {
        if (null == m_DynamicUI || null == m_DynamicUI.AthleticsPublicUI)
        {
            return;
        } 
        // Finds the slot by character id inside the public UI.
        m_DynamicUI.AthleticsPublicUI.VisblePlayerOffline(lCharId, bVis);
    }

    public void VisbleAllPlayerInfo(bool bVis)
    {
        if (null == m_DynamicUI || null == m_DynamicUI.AthleticsPublicUI)
        {
            return;
        }
        m_DynamicUI.AthleticsPublicUI.VisbleAllPlayerInfo(bVis);
    }
   
    /// <summary>
    /// Maps a section type to the state that starts it; any other type leaves the state unchanged.
    /// </summary>
    public void InitSection(ESectionType eType)
    {
        switch (eType)
        {
            case ESectionType.ESectionType_Input:
                SetAthleticsState(EAthleticsState.SECTION_INPUT_INIT);
                break;
            case ESectionType.ESectionType_ShowTime:
                SetAthleticsState(EAthleticsState.SECTION_SHOWTIME_PART1);
                break;
            case ESectionType.ESectionType_Rest:
                SetAthleticsState(EAthleticsState.SECTION_REST_PART1);
                break;
            case ESectionType.ESectionType_Game:
                SetAthleticsState(EAthleticsState.SECTION_GAME_INIT);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// LastSectionState is written only after the handler runs, so handlers such as InputBegin
    /// still see the previous section's type.
    /// </summary>
    private void UpdateSection(float fCurrTime)
    {
        ESectionType eCurrState = GetSectionType(SectionIndex);
        if(eCurrState == ESectionType.ESectionType_Max)
        {
            return;
        }
        switch (eCurrState)
        {
            case ESectionType.ESectionType_Input:
                UpdateInputSection(fCurrTime);
                break;
            case ESectionType.ESectionType_Rest:
                UpdateRestSection();
                break;
            case ESectionType.ESectionType_ShowTime:
                UpdateShowTimeSection();
                break;
            case ESectionType.ESectionType_Game:
                UpdateAthleticsGameSection(fCurrTime);
                break;
            default:
                return;
        }
        LastSectionState = eCurrState;
    }

    /// <summary>
    /// The middle state keeps chat hidden for players every frame of an input section.
    /// </summary>
    private void UpdateInputSection(float fCurrTime)
    {
        switch (GetAthleticsState())
        {
            case EAthleticsState.SECTION_INPUT_INIT:
                InputBegin(fCurrTime);
                break;
            case EAthleticsState.SECTION_INPUT_MIDDLE:
                if (!m_PlayerControl.IsObserver(m_PlayerControl.ControlPlayer.CharId))
                {
                    ShowChatUI(false);
                }
                break;
            case EAthleticsState.SECTION_INPUT_END:
                InputEnd();
                break;
        }
    }

    /// <summary>
    /// An observer may skip the end steps of the previous section, so this runs that section's end
    /// step first. It then starts the input section, reports period 0, hides names and moves the
    /// mode's main UI into place.
    /// </summary>
    private void InputBegin(float fCurrTime)
    {
        if (m_PlayerControl.IsObserver(m_PlayerControl.ControlPlayer.CharId))
        {
            if (LastSectionState == ESectionType.ESectionType_ShowTime)
            {
                SetAthleticsState(EAthleticsState.SECTION_SHOWTIME_PART4);
                UpdateShowTimeSection();
            }
            else if (LastSectionState == ESectionType.ESectionType_Rest)
            {
                SetAthleticsState(EAthleticsState.SECTION_REST_PART2);
                UpdateRestSection();
            }
            else if (LastSectionState == ESectionType.ESectionType_Game)
            {
                SetAthleticsState(EAthleticsState.SECTION_GAME_END);
                UpdateAthleticsGameSection(fCurrTime);
            }
        }
        InputSectionStarted = true;
        SetAthleticsState(EAthleticsState.SECTION_INPUT_MIDDLE);
        Send_DancePeriod(0, 0, 0);
        m_PlayerControl.ShowAllPlayerName(false);
        //Update PlayInfo
        UpdatePlayerInfo(false);
        switch (DanceMode)
        {
            case EDanceMode.DANCE_MODE_DYNAMIC:
            case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
            {
                if (null != m_DynamicUI.DynamicMainUI)
                {
                    m_DynamicUI.DynamicMainUI.MoveMainInfo(false);
                }
                break;
            }
            case EDanceMode.DANCE_MODE_TRADITIONAL:
            case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:            
            {
                if (null != m_DynamicUI.TrdtMainUI)
                {
                    m_DynamicUI.TrdtMainUI.MoveMainUI(true, BeatTime);
                }
                break;  
            }
            default:
            {
                break;
            }
        }
    }

    /// <summary>
    /// Moves the main UI back out; in traditional modes it also resets the scanning line.
    /// </summary>
    private void InputEnd()
    {
        if (!InputSectionStarted)
            return;
        InputSectionStarted = false;
        switch (DanceMode)
        {
            case EDanceMode.DANCE_MODE_DYNAMIC:
            case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                {
                    if (null != m_DynamicUI.DynamicMainUI)
                    {
                        m_DynamicUI.DynamicMainUI.MoveMainInfo(true);
                    }
                    break;
                }
            case EDanceMode.DANCE_MODE_TRADITIONAL:
            case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:            
                {
                    if (null != m_DynamicUI.TrdtMainUI)
                    {
                        m_DynamicUI.TrdtMainUI.MoveMainUI(false, BeatTime);
                        m_DynamicUI.TrdtMainUI.ResetScanningLine();
                    }
                    break;  
                }
            default:
                {
                    break;
                }
        }
    }
    
    private void UpdateRestSection()
    {
        switch (GetAthleticsState())
        {
            case EAthleticsState.SECTION_REST_PART1:
                {                   
                    RestTimeBegin();
                }
                break;
            case EAthleticsState.SECTION_REST_PART2:
                {
                    // For example, a section ending at 40000 ms ends the rest at a special music
                    // time of 39.0 s.
                    if (SpecialMuiscTime + 1.0f >= GetSectionEndTime(SectionIndex) * 0.001f)
                    {
                        ResetTimeEnd();
                    }
                }
                break;
        }
    }
    /// <summary>
    /// Moves the main UI out and settles pending traditional input, shows names and the score
    /// panel, and reports period 2.
    /// </summary>
    public void RestTimeBegin()
    {
        ClientLog.Instance.Log("RestTimeBegin");
        RestTimeSectionStarted = true;
        SetAthleticsState(EAthleticsState.SECTION_REST_PART2);
        switch (DanceMode)
        {
            case EDanceMode.DANCE_MODE_DYNAMIC:
            case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
            {
                if (null != m_DynamicUI.DynamicMainUI)
                {
                    m_DynamicUI.DynamicMainUI.MoveMainInfo(true);
                }
                break;
            }
            case EDanceMode.DANCE_MODE_TRADITIONAL:
            case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
            {
                if (null != m_DynamicUI.TrdtMainUI)
                {
                    TraditionMode.Instance.ProcessRemainInput();
                    m_DynamicUI.TrdtMainUI.MoveMainUI(false, BeatTime);
                }
                break;
            }
            default:
            {
                break;
            }
        }
        //寄存回
        if (null != m_DynamicUI.AthleticsPublicUI)
        {
            m_DynamicUI.AthleticsPublicUI.SetPlayerInfoRoot(1);
        }
        m_PlayerControl.ShowAllPlayerName(true);
        UpdatePlayerInfo(true);

        Send_DancePeriod(2, 0, 0);
    }

    /// <summary>
    /// Clears section effects and plays the Go effect and sound once per rest section.
    /// </summary>
    public void ResetTimeEnd()
    {
        if (!RestTimeSectionStarted)
            return;
        ClientLog.Instance.Log("ResetTimeEnd");
        ClearSectionRltEff();
        PlayGoEff();
        m_fEndTime = 0;
        
		if (GlobalScriptInstanceMgr.Instance._DataLoader.soundCfg != null)
        {
            SoundTools.PlaySound((SOUND_ID)GlobalScriptInstanceMgr.Instance._DataLoader.soundCfg.GoSound);
        }
        RestTimeSectionStarted = false;
    }

    private void UpdateShowTimeSection()
    {
        switch (GetAthleticsState())
        {
            case EAthleticsState.SECTION_SHOWTIME_PART1:
                ShowTimeBegin();
                break;
            case EAthleticsState.SECTION_SHOWTIME_PART2:
                // Timeline for a section ending at 60000 ms: part 2 lasts 3 s, part 3 waits until
                // 56 s and plays the countdown unless this is the last section, and part 4 waits
                // until 59 s and then ends show time.
                if (SpecialMuiscTime >= m_fEndTime)
                {
                    SetAthleticsState(EAthleticsState.SECTION_SHOWTIME_PART3);
                    //Counting
                    m_fEndTime = GetSectionEndTime(SectionIndex) * 0.001f - 4f;
                }
                break;
            case EAthleticsState.SECTION_SHOWTIME_PART3:
                if (SpecialMuiscTime >= m_fEndTime)
                {
                    if (SectionIndex + 1 < GetSectionLength())
                    {
                        PlayCountDown();
                    }
                    SetAthleticsState(EAthleticsState.SECTION_SHOWTIME_PART4);
                    m_fEndTime = GetSectionEndTime(SectionIndex) * 0.001f - 1f;
                }
                break;
            case EAthleticsState.SECTION_SHOWTIME_PART4:
                if (SpecialMuiscTime >= m_fEndTime)
                {
                    ShowTimeEnd();
                }
                break;
        }
    }

    /// <summary>
    /// Sets a 3-second music-time deadline, shows chat, moves the main UI out, moves players to
    /// show-time points, shows names and scores, starts the scene and UI effects and reports period
    /// 1.
    /// </summary>
    private void ShowTimeBegin()
    {
        ClientLog.Instance.Log("ShowTimeBegin");
        ShowTimeSectionStarted = true;
        m_fEndTime = SpecialMuiscTime + 3.0f;
        SetAthleticsState(EAthleticsState.SECTION_SHOWTIME_PART2);
        ShowChatUI(true);

        switch (DanceMode)
        {
            case EDanceMode.DANCE_MODE_DYNAMIC:
            case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
            {
                if (null != m_DynamicUI.DynamicMainUI)
                {
                    m_DynamicUI.DynamicMainUI.MoveMainInfo(true);
                }
                break;
            }
            case EDanceMode.DANCE_MODE_TRADITIONAL:
            case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
            {
                if (null != m_DynamicUI.TrdtMainUI)
                {
                    TraditionMode.Instance.ProcessRemainInput();
                    m_DynamicUI.TrdtMainUI.MoveMainUI(false, BeatTime);
                }
                break;  
            }
            default:
            {
                break;
            }
        }

        
        if (GlobalScriptInstanceMgr.Instance._DataLoader.soundCfg != null)
        {
            SoundTools.PlaySound((SOUND_ID)GlobalScriptInstanceMgr.Instance._DataLoader.soundCfg.ShowTime);
        }
        ChangePlayerPos(DanceMode, EPointType.EPointType_ShowTime1, 0f, 0f, false, false);
        //Init PlayerUIInfo
        UpdatePlayerInfo(true);
        m_PlayerControl.ShowAllPlayerName(true);
        SetAllPlayerInputFlag(true);
        PlayShowTimeSceneEff();
        PlayShowTimeUIEff(MusicUIParticleRoot.transform);
        Send_DancePeriod(1, 0, 0);
    }

    /// <summary>
    /// Clears the show-time effects, returns players to their dance points with the local player
    /// centred and clears section result effects.
    /// </summary>
    private void ShowTimeEnd()
    {
        if (!ShowTimeSectionStarted)
        {
            return;
        }
        ClientLog.Instance.Log("ShowTimeEnd");
        ClearShowTimeSceneEff();
        ClearShowTimeUIEff();
        m_fEndTime = 0;
        //regress playerpos
        ChangePlayerPos(DanceMode, EPointType.EPointType_Dance, 0f, 0f, true, false);
        ClearSectionRltEff();
        ShowTimeSectionStarted = false;
    }

    /// <summary>
    /// Does nothing without a current mini-game. The middle state uses real time, unlike the
    /// music-time deadlines of show time.
    /// </summary>
    private void UpdateAthleticsGameSection(float fCurrTime)
    {
        LoversGame Game = GetAthleticsGame();
        if (null == Game)
        {
            return;
        }

        switch (GetAthleticsState())
        {
            case EAthleticsState.SECTION_GAME_INIT:
                AthleticsGameBegin(fCurrTime, (EAthleticsGameType)Game.GameType);
                break;
            case EAthleticsState.SECTION_GAME_MIDDLE:
                if (fCurrTime < m_fEndTime)
                {
                    AthleticsGameMgr.Instance.Update(fCurrTime);
                }
                else
                {
                    SetAthleticsState(EAthleticsState.SECTION_GAME_END);
                }
                break;
            case EAthleticsState.SECTION_GAME_END:
                AthleticsGameEnd(fCurrTime);
                break;
        }
    }

    public void AthleticsGameBegin(float fCurrTime, EAthleticsGameType eType)
    {
        ClientLog.Instance.Log("AthleticsGameBegin");
        GameSectionStarted = true;
        
        // The game ends one second before its configured length, measured in real time.
        m_fEndTime = fCurrTime + AthleticsGameMgr.Instance.GetAthleticsGameTime(eType) - 1;

        switch (DanceMode)
        {
            case EDanceMode.DANCE_MODE_DYNAMIC:
            case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                {
                    if (null != m_DynamicUI.DynamicMainUI)
                    {
                        m_DynamicUI.DynamicMainUI.MoveMainInfo(true);
                    }
                    break;
                }
            case EDanceMode.DANCE_MODE_TRADITIONAL:
            case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                {
                    if (null != m_DynamicUI.TrdtMainUI)
                    {
                        TraditionMode.Instance.ProcessRemainInput();
                        m_DynamicUI.TrdtMainUI.MoveMainUI(false, BeatTime);
                    }
                    break;
                }
            default:
                {
                    break;
                }
        }
        //寄存回
        if (null != m_DynamicUI.AthleticsPublicUI)
        {
            m_DynamicUI.AthleticsPublicUI.SetPlayerInfoRoot(1);
        }
        m_PlayerControl.ShowAllPlayerName(true);
        UpdatePlayerInfo(true);

        AthleticsGameMgr.Instance.BeginGame(fCurrTime, eType);
        // Reports period 3 with the current game index and type, then allows new answers by
        // resetting the last request index.
        Send_DancePeriod(3, (byte)LoversIndexGameIndex, (byte)eType);
        SetAthleticsState(EAthleticsState.SECTION_GAME_MIDDLE);
        LastSendGameReqIndex = -1;
        TouchHeartLastPartenerIndex = 0;
    }

    /// <summary>
    /// Ends the mini-game once, plays Go, and moves LoversIndexGameIndex to the next game in the
    /// list.
    /// </summary>
    public void AthleticsGameEnd(float fCurrTime)
    {
        if (!GameSectionStarted)
            return;
        ClientLog.Instance.Log("AthleticsGameEnd");
        ClearSectionRltEff();
        PlayGoEff();
        m_fEndTime = 0;
        
		if (GlobalScriptInstanceMgr.Instance._DataLoader.soundCfg != null)
        {
            SoundTools.PlaySound((SOUND_ID)GlobalScriptInstanceMgr.Instance._DataLoader.soundCfg.GoSound);
        }

        AthleticsGameMgr.Instance.EndGame(fCurrTime);
        ++LoversIndexGameIndex;
        LastSendGameReqIndex = -1;
        GameSectionStarted = false;
        TouchHeartLastPartenerIndex = 0;
    }

    /// <summary>
    /// Shows the add-gas effect when energy rises above the current slider. For example, MaxPower
    /// 200 and energy 120 give 0.6, or 60%; with a last percent of 20 and a step of 15, the
    /// difference of 40 adds 2 fly effects and the last percent becomes 60.
    /// </summary>
    public void UpdateLoversHeart(int iEnergy)
    {
        if (null != m_DynamicUI.AthleticsPublicUI && null != LoversModeInit && LoversModeInit.MaxPower > 0)
        {
            float fHeartValue = (float)iEnergy / (float)LoversModeInit.MaxPower;
            if (fHeartValue > m_DynamicUI.AthleticsPublicUI.LoversHeartSlider)
            {
                if (null == AddGasEffObj)
                {
                    AddGasEffObj = EffectTools.Instance.CreateEffectObject(AddGasEffUniqueId, true);
                }
                if (null != AddGasEffObj)
                {
                    AddGasEffObj.transform.parent = m_DynamicUI.AthleticsPublicUI.LoversHeartEffRoot;
                    AddGasEffObj.transform.localPosition = Vector3.zero;
                    AddGasEffObj.transform.localScale = Vector3.one;
                    AddGasEffObj.SetActive(false);
                    AddGasEffObj.SetActive(true);
                }

                int iHeartPercentValue = (int)(fHeartValue * 100.0f);
                int iDiff = iHeartPercentValue - LastGasPercent;
                if (iDiff >= DynGasPercentValue && DynGasPercentValue > 0)
                {
                    int iGasFlyTimes = iDiff / DynGasPercentValue;
                    PlayGasFlyTimes += iGasFlyTimes;
                    LastGasPercent = (iHeartPercentValue / DynGasPercentValue) * DynGasPercentValue;
                }
            }
            m_DynamicUI.AthleticsPublicUI.LoversHeartSlider = fHeartValue;
        }
    }

    /// <summary>
    /// Converts milliseconds to seconds with a floor of 0.2 s, so 150 ms becomes 0.2.
    /// </summary>
    public float GetTouchHeartSendMsgTime()
    {
        float fSendMsgTime = 0f;
        if (null != LoversModeInit)
        {
            fSendMsgTime = LoversModeInit.TouchHeartSendMsgTime * 0.001f;
        }
        if (fSendMsgTime < 0.2f)
        {
            fSendMsgTime = 0.2f;
        }
        return fSendMsgTime;
    }

    /// <summary>
    /// Flies an effect from vFrom to the heart group's local position over fDurtime, then destroys
    /// it at the same time.
    /// </summary>
    public void PlayAddGasFlyEff(Vector3 vFrom, float fDurtime)
    {
        if (0 != AddGasFlyEffUniqueId && null != MusicUIParticleRoot && null != m_DynamicUI.AthleticsPublicUI && null != m_DynamicUI.AthleticsPublicUI.LoversHeartGroup)
        {
            GameObject FlyEff = EffectTools.Instance.CreateEffectObject(AddGasFlyEffUniqueId, true);
            if (null != FlyEff)
            {
                FlyEff.transform.parent = MusicUIParticleRoot.transform;
                FlyEff.transform.localPosition = vFrom;
                FlyEff.transform.localScale = Vector3.one;
                TweenPosition.Begin(FlyEff, fDurtime, m_DynamicUI.AthleticsPublicUI.LoversHeartGroup.transform.localPosition);
                UnityEngine.Object.Destroy(FlyEff, fDurtime);
            }
        }
    }

#region Ezdz
    /// <summary>
    /// Back fields for FixedCam and HideType. Start restores them, and ExitDancingRoomClearData
    /// saves them.
    /// </summary>
    private bool m_bFixedCam = false;
    private EHideType m_eHideType = EHideType.None;

    /// <summary>
    /// Static room and quick-start flags shared by the static properties above.
    /// </summary>
    private static bool m_bInDanceRoom = false;
    private static bool m_bIsPassModeQuickStart = false; //快速演出
#endregion

    /// <summary>
    /// Score and identity for one seat. Robot fields drive the marks that Recv_SysMarkInfo makes up
    /// for robots.
    /// </summary>
    public class DancePlayerData
    {
        public long CharId;
        public int RobotKeyResultCurIndex;
        public int RobotFinalyMark;
        public short HistoryRank;
        public bool IsRobot;
        public DanceMarkInfo MarkInfo = new DanceMarkInfo();
        public byte Sex = 1;
        public string IconPerfabId = string.Empty;
        public List<byte> RobotKeyResultLst = new List<byte>();

        /// <summary>
        /// Resets the marks and identity so the slot can be reused. Sex returns to 1.
        /// </summary>
        public void Clear()
        {
            if (null != MarkInfo)
            {
                MarkInfo.GoodCount = 0;
                MarkInfo.Grade = 0;
                MarkInfo.GreatCount = 0;
                MarkInfo.Latitude = 0d;
                MarkInfo.Location = string.Empty;
                MarkInfo.Longitude = 0d;
                MarkInfo.Mark = 0;
                MarkInfo.MaxCombo = 0;
                MarkInfo.MaxPerfectCombo = 0;
                MarkInfo.MissCount = 0;
                MarkInfo.Name = string.Empty;
                MarkInfo.PerfectCount = 0;
                MarkInfo.PlayerBaseInfo = null;
                MarkInfo.Rank = 0;
            }
            CharId = 0;
            Sex = 1;
            IconPerfabId = string.Empty;
            RobotKeyResultCurIndex = 0;
            RobotFinalyMark = 0;
            HistoryRank = 0;
            IsRobot = false;
        }
    }

    /// <summary>
    /// Final round totals from the server, read by the stats screen through the outer accessors.
    /// </summary>
    public class GameResultInfoData
    {
        public int _gameOfflineScore;
        public short _coupon;
        public short _exp;
        public short _cup;
        public short _appendCoupon;
        public short _appendExp;
        public int _totalPerfect;
        public int _totalGreat;
        public int _totalGood;
        public int _totalMiss;
        public int _totalMark;
        public int _totalMaxPefectCombo;
        public int _totalMaxCombo;
        public int _totalMarkRate;
        public int _totalMasterPerfectRate;
        public EScoreRank _avgGrade;

        /// <summary>
        /// Starts cleared, so the average grade begins as EScoreRank_NONE.
        /// </summary>
        public GameResultInfoData()
        {
            ClearData();
        }

        public void ClearData()
        {
            _gameOfflineScore = 0;
            _coupon = 0;
            _exp = 0;
            _cup = 0;
            _appendCoupon = 0;
            _appendExp = 0;
            _totalPerfect = 0;
            _totalGreat = 0;
            _totalGood = 0;
            _totalMiss = 0;
            _totalMark = 0;
            _totalMaxPefectCombo = 0;
            _totalMaxCombo = 0;
            _totalMarkRate = 0;
            _totalMasterPerfectRate = 0;
            _avgGrade = EScoreRank.EScoreRank_NONE;
        }
    }

    /// <summary>
    /// Carries the start message through the asynchronous music-data load.
    /// </summary>
    public class LoadMusicDataParam : BaseLoadParam
    {
        private MusicDemoMain m_DemoMain;
        private SCStartPrepareDanceMsg m_Msg;

        public LoadMusicDataParam(MusicDemoMain demomain, SCStartPrepareDanceMsg msg)
        {
            m_Msg = msg;
            m_DemoMain = demomain;
        }

        /// <summary>
        /// Repeats the data setup and then prepares the dance, finishing what
        /// Recv_StartPrepareDance deferred.
        /// </summary>
        public override void Handle()
        {
            if (null != m_DemoMain)
            {
                m_DemoMain.SetMusicData((EDanceMode)m_Msg.Mode, m_Msg.SongId, m_Msg.SongLevel);
                m_DemoMain.PrepareDance(m_Msg);
            }
        }
    }
}
