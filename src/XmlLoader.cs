/*
 * Holds the client's configuration tables in memory and answers lookups on them. Most tables are
 * kept twice: a v-prefixed array object as parsed, and a Hashtable that the matching reader's
 * Array2Hash builds from it. Callers can therefore get either the whole row list or one row by
 * key. Data enters only through the Parse methods, which take a stream in one of two ways: a
 * reader's own Parse call, or reading every byte and passing them to
 * ClientThriftSerialize.DeSerialize. LoadAllXmlForPackage and LoadNGUIStartXml drive a fixed set
 * of these through LoadXmlFile. A table's Parse method must run before its getters: some getters
 * return null for a table that was never loaded, while others read the array object directly and
 * need it present.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using ZenmeTec;

/// <summary>
/// Overrides the parse and lookup members declared by ILoader and keeps all parsed data in private
/// fields. Nothing is loaded until a Parse or Load method runs. After loading, the getters only
/// read the tables, except where a getter hands out a live list or Hashtable that the caller could
/// change.
/// </summary>
public class XmlLoader : ILoader
{
    ///////////////////////////////////////////////////////////////////////////////
    //数据定义
    ///////////////////////////////////////////////////////////////////////////////
    private RechargeArray vRecharge;
    /// <summary>
    /// Keyed by string, because GetRecharge(string) looks rows up with the string it is given. A
    /// Hashtable compares keys with Equals on the boxed value, so rows stored under any other key
    /// type would never match.
    /// </summary>
    private Hashtable mapRecharge;

    private BaseItemArray vBaseItem;
    /// <summary>
    /// Keyed by item id as int. GetBaseItemTable returns this same object, so a caller that changes
    /// it changes what GetBaseItem returns.
    /// </summary>
    private Hashtable mapBaseItem;

    private BaseAvatarArray vBaseAvatar;
    /// <summary>
    /// Keyed by avatar id as int, and handed out whole by GetBaseAvatarTable in the same way as the
    /// item table.
    /// </summary>
    private Hashtable mapBaseAvatar;

    private DynInputDataArray vDynInputData;
    /// <summary>
    /// Holds one Hashtable per music level, and each one is keyed by music id. The Lvs twin below
    /// holds the separate set used when the lovers flag is passed. The Trd and Btl fields follow
    /// the same layout.
    /// </summary>
    private Hashtable[] mapDynInputData;
    private DynInputDataArray vDynLvsInputData;
    private Hashtable[] mapDynLvsInputData;

    private TrdInputDataArray vTrdInputData;
    private Hashtable[] mapTrdInputData;
    private TrdInputDataArray vTrdLvsInputData;
    private Hashtable[] mapTrdLvsInputData;

    private BtlInputDataArray vBtlInputData;
    private Hashtable[] mapBtlInputData;
    private BtlInputDataArray vBtlLvsInputData;
    private Hashtable[] mapBtlLvsInputData;

    private LimitDataGroupArray vLimitDataGroup;
    /// <summary>
    /// Keyed by limit id; GetLimitDataGroup reads it with an int, so rows must be stored under int
    /// keys to be found.
    /// </summary>
    private Hashtable mapLimitDataGroup;

    private FuncDataGroupArray vFuncDataGroup;
    private Hashtable mapFuncDataGroup;

    private CommonAnimListArray vAnimList;
    /// <summary>
    /// Looked up with a short animation id. A boxed short never equals a boxed int, so Array2Hash
    /// must store these rows under short keys, or every lookup misses.
    /// </summary>
    private Hashtable mapAnimList;

    private EffectListArray vEffectList;
    /// <summary>
    /// Looked up with a short effect id, like the animation table, and also returned whole by
    /// GetEffectListTable.
    /// </summary>
    private Hashtable mapEffectList;

    private MusicListArray vMusicList;
    /// <summary>
    /// Looked up with a short music id. The array object keeps file order, which
    /// GetMusicListByIndex relies on.
    /// </summary>
    private Hashtable mapMusicList;
    
    private SoundListArray vSoundList;
    /// <summary>
    /// Looked up with a short sound id, so the key type in the table must be short as well.
    /// </summary>
    private Hashtable mapSoundList;

    // location xml files index
    private NoteLevDataLib vTrdNoteLib2;
    /// <summary>
    /// Both note libraries come from separate files and have no Hashtable. GetNoteLevData reads
    /// only the first one, treating a level as a position in its list.
    /// </summary>
    private NoteLevDataLib vTrdNoteLib4;

    private UIAssetListArray vAssetList;
    /// <summary>
    /// Keyed by int asset id and handed out whole by GetUIAssetListTable.
    /// </summary>
    private Hashtable mapAssetList;

    /// <summary>
    /// A single settings object with no key table. Each parse replaces it whole, and GetScoreOption
    /// returns it as is.
    /// </summary>
    private ScoreOption scoreOption;  // location in the xml/score_option.txt

    // 帮助系统
    private HelpSettingArray vHelpSetting;
    private Hashtable mapHelpSetting;

    // 点击有奖活动
    private BaseActiveArray vBaseActive;
    /// <summary>
    /// Keyed by int id; GetBaseActive() returns the array object's own list, so that table must be
    /// parsed first.
    /// </summary>
    private Hashtable mapBaseActive;

    private OfflinePointArray vOfflinePoint;
    /// <summary>
    /// Keyed by the difficulty value passed to GetOfflinePoint.
    /// </summary>
    private Hashtable mapOfflinePoint;

    // 每日签到
    private RRCheckInArray vRRCheckIn;
    private Hashtable mapRRCheckIn;

    // 进入BTL关卡前的提示
    private BtlNoteLibArray vBtlNoteLib;
    /// <summary>
    /// The map is filled on parse, but GetBtlNoteLib does not use it; it scans the array object's
    /// list by level instead.
    /// </summary>
    private Hashtable mapBtlNoteLib;

    // 文本信息
    private MessageTxtArray vMessageTxt;
    /// <summary>
    /// Keyed by message id. GetMessageTxt returns only the text field, and GetMessageTxtData
    /// returns the whole row.
    /// </summary>
    private Hashtable mapMessageTxt;

    // 道具类型冲突表
    private ItemConflictArray vItemConflict;
    private Hashtable mapItemConflict;

    // 新手教学
    private TutorialLineArray vTutorialLine;
    private Hashtable mapTutorialLine;

    // 赠送列表
    private GiftListArray vGiftList;
    private Hashtable mapGiftList;

    // 关卡活动
    private LevelArray vLevel;
    private Hashtable mapLevel;
    private LevelCourseArray vLevelCourse;
    private Hashtable mapLevelCourse;

    // 排行榜
    private OnthelistArray vOnthelist;
    /// <summary>
    /// Each value is a whole list of rows that share one ranking type, keyed by that type cast to
    /// int, rather than a single row.
    /// </summary>
    private Hashtable mapOnthelist;

    // 工会排行奖励
    private GuildRankAwardArray vGuildRankAward;
    /// <summary>
    /// Same layout as the ranking list table: the int ranking type maps to a list of award rows.
    /// </summary>
    private Hashtable mapGuildRankAward;

    // 累签奖励
    private ReNewSignArray vReNewSign;
    private Hashtable mapReNewSign;

    // 行动力市场礼包内容
    private ActionPowerMarketInfoArray vActionPowerMarketInfo;
    private Hashtable mapActionPowerMarketInfo;

	// 随机任务
    private MissionRandomLimitArray vMissionRandomLimit;
    private Hashtable mapMissionRandomLimit;
    private MissionRandomMusicArray vMissionRandomMusic;
    private Hashtable mapMissionRandomMusic;
    private MissionRandomAwardArray vMissionRandomAward;
    private Hashtable mapMissionRandomAward;
    private MissionNameListArray vMissionNameList;
    private Hashtable mapMissionNameList;
    private MissionRushBuyListArray vMissionRushBuyList;
    private Hashtable mapMissionRushBuyList;
    private MissionHPListArray vMissionHPList;
    private Hashtable mapMissionHPList;
    private MissionMusicRefreshListArray vMissionMusicRefreshList;
    private Hashtable mapMissionMusicRefreshList;

    private ChallengeLineArray vChallengeLine;
    private Hashtable mapChallengeLine;

    private RankingTitleArray vRankingTitle;
    private Hashtable mapRankingTitle;

    private KeepRankingAwardArray vKeepRankingAward;
    private Hashtable mapKeepRankingAward;

    // 抽奖
    private LotteryDataArray vLotteryData;
    private Hashtable mapLotteryData;

    private BaseFruitSlotsArray vBaseFruitSlots;
    private Hashtable mapBaseFruitSlots;

    // 等级配置
    private PopularityLevelArray vPopularityLevel;
    private Hashtable mapPopularityLevel;

    // 活跃度等级
    private ActivityLevelArray vActivityLevel;
    private Hashtable mapActivityLevel;

    // 大奖展示
    private AwardShowArray vAwardShow;
    private Hashtable mapAwardShow;

    // 创建角色欢迎界面
    private CreatePlayerLineArray vCreatePlayerLine;
    private Hashtable mapCreatePlayerLine;

    // 礼包时装DIY
    private MallAvatarDiyArray vMallAvatarDiy;
    private Hashtable mapMallAvatarDiy;

    // VIP等级
    private VIPLevelArray vVIPLevel;
    private Hashtable mapVIPLevel;

    // 发型,锁链Tag
    private PlayerTagArray vPlayerTag;
    private Hashtable mapPlayerTag;

    // 角色DIY
    private AvatarDIYArray vAvatarDIY;
    private Hashtable mapAvatarDIY;

    // 活动 任务列表
    private ActivityTaskArray vActivityTask;
    private Hashtable mapActivityTask;

    // 资源下载列表
    private ActivityResourceArray vActivityResource;
    private Hashtable mapActivityResource;
    /// <summary>
    /// The second resource table is keyed by EVipResStyle values, and each value is a list. Because
    /// lookups box the enum itself, keys stored as plain ints would not match.
    /// </summary>
    private Hashtable mapActivityResourceByStyle;

    // 星座兑换表
    private ConstellationSwapLineArray vConstellationSwapLine;
    /// <summary>
    /// Keyed by a combined id of constellation times ten plus star, built in
    /// GetConstellationSwapLine.
    /// </summary>
    private Hashtable mapConstellationSwapLine;

    // 舞台配置表
    private StagePointArray vStagePoint;
    private Hashtable mapStagePoint;
    private StageCfgArray vStageCfg;
    private Hashtable mapStageCfg;

    // 镜头配置表
    private CameraListArray vCameraList;
    /// <summary>
    /// Looked up with the id cast to short, so rows must be stored under short keys.
    /// </summary>
    private Hashtable mapCameraList;

    // 评价暗号
    private PopularityCourseArray vPopularityCourse;
    private Hashtable mapPopularityCourse;

    // 各平台分享配置
    private PlatformShareArray vPlatformShare;
    private Hashtable mapPlatformShare;

    // 当副本，讲义，活动推荐列表
    private FoundArray vFound;
    /// <summary>
    /// Also looked up with a short key, by GetFound.
    /// </summary>
    private Hashtable mapFound;

    // VIP权利
    private VIPRightArray vVIPRight;
    private Hashtable mapVIPRight;

    // 互动表情动作
    private ExpressionTxtArray vExpressionTxt;
    private Hashtable mapExpressionTxt;
    /// <summary>
    /// The inverse of the expression table, keyed by the description string. It lets
    /// GetExpressionTxt(string) find a row without scanning.
    /// </summary>
    private Hashtable mapExpressionTxtId;

    // 头像
    private PlayerIconArray vPlayerIcon;
    /// <summary>
    /// Keyed by the string id that GetPlayerIcon receives.
    /// </summary>
    private Hashtable mapPlayerIcon;

    // 完美歌曲&分数
    private PerfectScoreArray vPerfectScoreData;
    /// <summary>
    /// Keyed by song id, with each row holding the perfect scores for every mode and level.
    /// </summary>
    private Hashtable mapPerfectScoreData;

    // 单人跳舞列表
    private DanceSoloListArray vDanceSoloList;
    private Hashtable mapDanceSoloList;

    // 离线昵称
    private RobotOfflineName robotOfflineName;

    // 亲密度测试
    private PrivityTestArray vPrivityTest;
    private Hashtable mapPrivityTest;

    // 奖励亲密度的触碰行为
    private RedHeartRandomArray vRedHeartRandom;
    private Hashtable mapRedHeartRandom;

    // 好友以上亲密度等级
    private BestFriendExpArray vBestFriendExp;
    private Hashtable mapBestFriendExp;

    // 恋人以上亲密度等级
    private LoverExpArray vLoverExp;
    private Hashtable mapLoverExp;

    // 配偶以上亲密度等级
    private SpouseExpArray vSpouseExp;
    private Hashtable mapSpouseExp;

    // 社交关系动作展示
    private SocialAnimationArray vSocialAnimation;
    private Hashtable mapSocialAnimation;

    // 行会等级
    private BaseGuildArray vBaseGuild;
    private Hashtable mapBaseGuild;

    // 触碰动作必须的亲密度等级
    private TouchAnimationArray vTouchAnimation;
    private Hashtable mapTouchAnimation;

    // 奖励亲密度的各个触碰部位
    private RedHeartTypeArray vRedHeartType;
    private Hashtable mapRedHeartType;
    
    // 敏感词
    private BadWordArray vBadWord;

    // 禁用名
    private BadWordArray vBadName;
    
    // 课程相关信息
    private BaseCourseArray vBaseCourse;
    private Hashtable mapBaseCourse;
    /// <summary>
    /// Three views of the course table by type, filled by BaseCourseReader alongside the id map
    /// during ParseThriftBaseCourse.
    /// </summary>
    private List<BaseCourse> MainTaskCourse;
    private List<BaseCourse> BranchTaskCourse;
    private List<BaseCourse> DailyTaskCourse;

    //系统提示
    private MessageNotificationArray vMessageNotification;

    // 默认形象
    private BaseCfg baseCfg;
    /// <summary>
    /// The client settings object, read whole by GetClientCfg with no key table.
    /// </summary>
    private ClientCfg clientCfg;
    /// <summary>
    /// Creates every Hashtable and list empty, so ContainsKey lookups and the typed course lists
    /// work before any Parse runs. The v-prefixed array objects and single settings objects stay
    /// null until their Parse method assigns them.
    /// </summary>
    public XmlLoader()
    {
        mapRecharge = new Hashtable();
        mapBaseItem = new Hashtable();
        mapBaseAvatar = new Hashtable();
        mapLimitDataGroup = new Hashtable();
        mapFuncDataGroup = new Hashtable();
        mapAnimList = new Hashtable();
        mapEffectList = new Hashtable();
        mapMusicList = new Hashtable();
        mapSoundList = new Hashtable();
        mapAssetList = new Hashtable();

        // Each level-indexed array is sized by the level count. The level-based getters index it
        // directly with the caller's level, so a slot needs a table before it can be read.
        mapDynInputData = new Hashtable[(int)EMusicLevel.EMusicLevel_Max];
        mapTrdInputData = new Hashtable[(int)EMusicLevel.EMusicLevel_Max];
        mapBtlInputData = new Hashtable[(int)EMusicLevel.EMusicLevel_Max];
        mapDynLvsInputData = new Hashtable[(int)EMusicLevel.EMusicLevel_Max];
        mapTrdLvsInputData = new Hashtable[(int)EMusicLevel.EMusicLevel_Max];
        mapBtlLvsInputData = new Hashtable[(int)EMusicLevel.EMusicLevel_Max];
        // Fills slots 0 to 3 of each of the six level arrays with empty tables. Array2Hash later
        // receives these arrays by ref during parsing.
        mapDynInputData[0] = new Hashtable();
        mapDynInputData[1] = new Hashtable();
        mapDynInputData[2] = new Hashtable();
        mapDynInputData[3] = new Hashtable();
        mapTrdInputData[0] = new Hashtable();
        mapTrdInputData[1] = new Hashtable();
        mapTrdInputData[2] = new Hashtable();
        mapTrdInputData[3] = new Hashtable();
        mapBtlInputData[0] = new Hashtable();
        mapBtlInputData[1] = new Hashtable();
        mapBtlInputData[2] = new Hashtable();
        mapBtlInputData[3] = new Hashtable();
        mapDynLvsInputData[0] = new Hashtable();
        mapDynLvsInputData[1] = new Hashtable();
        mapDynLvsInputData[2] = new Hashtable();
        mapDynLvsInputData[3] = new Hashtable();
        mapTrdLvsInputData[0] = new Hashtable();
        mapTrdLvsInputData[1] = new Hashtable();
        mapTrdLvsInputData[2] = new Hashtable();
        mapTrdLvsInputData[3] = new Hashtable();
        mapBtlLvsInputData[0] = new Hashtable();
        mapBtlLvsInputData[1] = new Hashtable();
        mapBtlLvsInputData[2] = new Hashtable();
        mapBtlLvsInputData[3] = new Hashtable();

        mapHelpSetting = new Hashtable();
        mapBaseActive = new Hashtable();
        mapOfflinePoint = new Hashtable();

        mapPerfectScoreData = new Hashtable();

        mapRRCheckIn = new Hashtable();
        mapTutorialLine = new Hashtable();
        mapGiftList = new Hashtable();
        mapLevel = new Hashtable();
        mapOnthelist = new Hashtable();
        mapChallengeLine = new Hashtable();
        mapRankingTitle = new Hashtable();
        mapKeepRankingAward = new Hashtable();
        mapLotteryData = new Hashtable();
        mapVIPRight = new Hashtable();
        mapBtlNoteLib = new Hashtable();
        mapMessageTxt = new Hashtable();
        mapExpressionTxt = new Hashtable();
        mapExpressionTxtId = new Hashtable();
        mapPlayerIcon = new Hashtable();
        mapDanceSoloList = new Hashtable();
        mapPopularityCourse = new Hashtable();
        mapLevelCourse = new Hashtable();
        mapFound = new Hashtable();
        mapCameraList = new Hashtable();
        mapStagePoint = new Hashtable();
        mapPlatformShare = new Hashtable();
        mapPopularityLevel = new Hashtable();
        mapActivityLevel = new Hashtable();
        mapReNewSign = new Hashtable();
        mapActionPowerMarketInfo = new Hashtable();
        mapMissionRandomLimit = new Hashtable();
        mapMissionRandomMusic = new Hashtable();
        mapMissionRandomAward = new Hashtable();
        mapMissionNameList = new Hashtable();
        mapMissionRushBuyList = new Hashtable();
        mapMissionHPList = new Hashtable();
        mapMissionMusicRefreshList = new Hashtable();
        mapAwardShow = new Hashtable();
        mapCreatePlayerLine = new Hashtable();
        mapMallAvatarDiy = new Hashtable();
        mapVIPLevel = new Hashtable();
        mapPlayerTag = new Hashtable();
        mapAvatarDIY = new Hashtable();
        mapActivityTask = new Hashtable();
        mapActivityResource = new Hashtable();
        mapActivityResourceByStyle = new Hashtable();
        mapConstellationSwapLine = new Hashtable();
        mapBaseCourse = new Hashtable();
        
        mapPrivityTest = new Hashtable();
        mapRedHeartRandom = new Hashtable();
        mapBestFriendExp = new Hashtable();
        mapLoverExp = new Hashtable();
        mapSpouseExp = new Hashtable();

        mapSocialAnimation = new Hashtable();

        // Starting these as empty lists means GetBaseCourse(eType) returns an empty list rather
        // than null for the three known types before the course table loads.
        MainTaskCourse = new List<BaseCourse>();
        BranchTaskCourse = new List<BaseCourse>();
        DailyTaskCourse = new List<BaseCourse>();

        mapStageCfg = new Hashtable();
        mapBaseGuild = new Hashtable();
        mapTouchAnimation = new Hashtable();
        mapRedHeartType = new Hashtable();
        mapBaseFruitSlots = new Hashtable();
        mapItemConflict = new Hashtable();
        mapGuildRankAward = new Hashtable();
    }

    /// <summary>
    /// Returns true without reading szData. All real loading goes through the per-table Parse
    /// methods below.
    /// </summary>
    public override bool ParseAllData( string szData)
    {
        return true;
    }

	/// <summary>
	/// Chooses the lovers or normal array by the flag, takes the table at index nLevel, then looks
	/// the song up by id. For example, music 1001 at level 2 without the lovers flag reads
	/// mapDynInputData[2][1001]. The result is null when that song has no row at that level, and
	/// nLevel must be a valid index into the array.
	/// </summary>
	public override DynInputData  GetDynInputData(int nMusicId, int nLevel, bool bIsLovers)
    {
        if (bIsLovers)
        {
            if (mapDynLvsInputData[nLevel].ContainsKey(nMusicId))
                return (DynInputData)mapDynLvsInputData[nLevel][nMusicId];
        }
        else
        {
            if (mapDynInputData[nLevel].ContainsKey(nMusicId))
                return (DynInputData)mapDynInputData[nLevel][nMusicId];
        }
        return null;
    }
	/// <summary>
	/// Uses the same two-step lookup as GetDynInputData, but over the Trd tables: first the level
	/// slot of the lovers or normal array, then the music id within it.
	/// </summary>
	public override TrdInputData GetTrdInputData(int nMusicId, int nLevel, bool bIsLovers)  
    {
        if (bIsLovers)
        {
            if(mapTrdLvsInputData[nLevel].ContainsKey(nMusicId))
                return (TrdInputData)mapTrdLvsInputData[nLevel][nMusicId];
        }
        else
        {
            if (mapTrdInputData[nLevel].ContainsKey(nMusicId))
                return (TrdInputData)mapTrdInputData[nLevel][nMusicId];
        }
        return null;
    }

    /// <summary>
    /// Uses the same two-step lookup over the Btl tables. The lovers flag only switches which array
    /// of level tables is read.
    /// </summary>
    public override BtlInputData GetBtlInputData(int nMusicId, int nLevel, bool bIsLovers)
    {
        if (bIsLovers)
        {
            if (mapBtlLvsInputData[nLevel].ContainsKey(nMusicId))
                return (BtlInputData)mapBtlLvsInputData[nLevel][nMusicId];
        }
        else
        {
            if (mapBtlInputData[nLevel].ContainsKey(nMusicId))
                return (BtlInputData)mapBtlInputData[nLevel][nMusicId];
        }
        return null;
    }

    /// <summary>
    /// Looks the row up by string id and returns null when the id is absent from the recharge
    /// table.
    /// </summary>
    public override Recharge GetRecharge(string nId)
    {
        if (mapRecharge.ContainsKey(nId))
            return (Recharge)mapRecharge[nId];
        return null;
    }

    /// <summary>
    /// Returns the array object's own list, not a copy, and reads vRecharge without a null check,
    /// so the recharge table must already be parsed.
    /// </summary>
    public override List<Recharge> GetRecharge()
    {
        return vRecharge.VRecharge;
    }

    /// <summary>
    /// Returns the item row for an int id, or null when no row has that id.
    /// </summary>
    public override BaseItem GetBaseItem(int nItemId)
    {
        if (mapBaseItem.ContainsKey(nItemId))
            return (BaseItem)mapBaseItem[nItemId];
        return null;
    }

    /// <summary>
    /// Hands out the live item table rather than a copy.
    /// </summary>
    public override Hashtable GetBaseItemTable()
    {
        return this.mapBaseItem;
    }

    public override BaseAvatar GetBaseAvatar(int nAvatarId)
    {
        if (mapBaseAvatar.ContainsKey(nAvatarId))
            return (BaseAvatar)mapBaseAvatar[nAvatarId];
        return null;
    }

    public override Hashtable GetBaseAvatarTable()
    {
        return this.mapBaseAvatar;
    }

    public override Hashtable GetEffectListTable()
    {
        return mapEffectList;
    }

    /// <summary>
    /// Returns null when the limit id is absent; the table is empty until a limit group Parse
    /// method runs.
    /// </summary>
    public override LimitDataGroup GetLimitDataGroup(int nLimitId)
    {
        if (mapLimitDataGroup.ContainsKey(nLimitId))
            return (LimitDataGroup)mapLimitDataGroup[nLimitId];
        return null;
    }

    public override FuncDataGroup GetFuncDataGroup(int nFuncId)
    {
        if (mapFuncDataGroup.ContainsKey(nFuncId))
            return (FuncDataGroup) mapFuncDataGroup[nFuncId];
        return null;
    }

    /// <summary>
    /// The short parameter type matches the short keys of the animation table, so callers holding
    /// an int must cast before calling.
    /// </summary>
    public override AnimListTabLine GetAnimData(short nAnimId)
    {
        if (mapAnimList.ContainsKey(nAnimId))
            return (AnimListTabLine)mapAnimList[nAnimId];
        return null;
    }
    public override Hashtable GetAnimDataTable()
    {
        return this.mapAnimList;
    }

    /// <summary>
    /// Like GetAnimData, this relies on the short effect id matching the key type stored by
    /// EffectListReader.
    /// </summary>
    public override ParticleTabLine GetEffectList(short nEffectId)
    {
        if (mapEffectList.ContainsKey(nEffectId))
            return (ParticleTabLine)mapEffectList[nEffectId];
        return null;
    }

    /// <summary>
    /// Returns null until a music list Parse method has assigned vMusicList. Afterwards it returns
    /// the parsed list itself.
    /// </summary>
    public override List<MusicListTabLine> GetMusicList()
    {
        if (vMusicList != null)
            return vMusicList.VMusic;
        return null;
    }

    /// <summary>
    /// Looks a song up by short id through the table. GetMusicListByIndex reaches the same rows by
    /// position instead.
    /// </summary>
    public override MusicListTabLine GetMusicList(short nMusicId)
    {
        if (mapMusicList.ContainsKey(nMusicId))
            return (MusicListTabLine)mapMusicList[nMusicId];
        return null;
    }

    /// <summary>
    /// Checks the bounds before indexing: with 10 songs, indexes 0 to 9 return a row, and 10 or -1
    /// return null. Order follows the parsed list, not song id.
    /// </summary>
    public override MusicListTabLine GetMusicListByIndex(int iIndex)
    {
        if (vMusicList != null && vMusicList.VMusic != null && iIndex >= 0 && iIndex < vMusicList.VMusic.Count)
            return vMusicList.VMusic[iIndex];
        return null;
    }

    /// <summary>
    /// Returns 0 when the list is not loaded, so a loop from 0 to this count paired with
    /// GetMusicListByIndex is always in range.
    /// </summary>
    public override int GetMusicListCount()
    {
        if (vMusicList != null && vMusicList.VMusic != null)
            return vMusicList.VMusic.Count;
        return 0;
    }

    public override SoundListTabLine GetSoundList(short nSndId)
    {
        if (mapSoundList.ContainsKey(nSndId))
            return (SoundListTabLine)mapSoundList[nSndId];
        return null;
    }

    /// <summary>
    /// Treats the level as a position in the first note library's list. With 5 entries, levels 0 to
    /// 4 return a row and 5 returns null. vTrdNoteLib2 itself must already be parsed.
    /// </summary>
    public override NoteLevData GetNoteLevData(int nLvl)
    {
        if (nLvl < 0 || nLvl >= vTrdNoteLib2.VNoteLevData.Count)
        {
            return null;
        }
        return vTrdNoteLib2.VNoteLevData[nLvl];
    }

    /// <summary>
    /// Returns null for an unknown asset id; the whole table is available through
    /// GetUIAssetListTable.
    /// </summary>
    public override UIAssetListTabLine GetUIAssetList(int nId)
    {
        if (mapAssetList.ContainsKey(nId))
            return (UIAssetListTabLine)mapAssetList[nId];
        return null;
    }

    public override Hashtable GetUIAssetListTable()
    {
        return this.mapAssetList;
    }

    /// <summary>
    /// Returns whatever the last score option parse produced, or null before any parse.
    /// </summary>
    public override ScoreOption GetScoreOption()
    {
        return this.scoreOption;
    }

    /// <summary>
    /// Returns null for an unknown help id; help rows come from HelpUI_TxtPKG.bytes in
    /// LoadAllXmlForPackage.
    /// </summary>
    public override HelpSetting GetHelpSetting(int nId)
    {
        if (mapHelpSetting.ContainsKey(nId))
            return (HelpSetting)mapHelpSetting[nId];
        return null;
    }

    public override Hashtable GetHelpSettingTable()
    {
        return this.mapHelpSetting;
    }

    public override BaseActive GetBaseActive(int nId)
    {
        if (mapBaseActive.ContainsKey(nId))
            return (BaseActive)mapBaseActive[nId];
        return null;
    }

    /// <summary>
    /// Reads vBaseActive directly, so one of the base active Parse methods must have run.
    /// </summary>
    public override List<BaseActive> GetBaseActive()
    {
        return vBaseActive.VBaseActive;
    }

    /// <summary>
    /// The key is the difficulty value, not a row position; a difficulty with no row returns null.
    /// </summary>
    public override OfflinePoint GetOfflinePoint(int nDif)
    {
        if (mapOfflinePoint.ContainsKey(nDif))
            return (OfflinePoint)mapOfflinePoint[nDif];
        return null;
    }

    // 根据类型获取完美分
    public override int GetPerfectScoreData(EDanceMode eDanceMode, int iSongId, int iLevel)
    {
        // A Hashtable indexer yields null for a missing key, so an unknown song falls through to 0
        // with no ContainsKey check. A known song hands the mode and the level, cast to
        // EMusicLevel, to the row's own GetData.
        PerfectScoreData Data = (PerfectScoreData)mapPerfectScoreData[iSongId];
        if (Data != null)
            return Data.GetData(eDanceMode, (EMusicLevel)iLevel);
        return 0;
    }

    public override RRCheckIn GetRRCheckIn(int nId)
    {
        if (mapRRCheckIn.ContainsKey(nId))
            return (RRCheckIn)mapRRCheckIn[nId];
        return null;
    }

    public override TutorialLine GetTutorialLine(int nId)
    {
        if (mapTutorialLine.ContainsKey(nId))
            return (TutorialLine)mapTutorialLine[nId];
        return null;
    }

    /// <summary>
    /// Returns null when the tutorial table was never parsed, unlike the by-id getter, which only
    /// finds an empty table.
    /// </summary>
    public override List<TutorialLine> GetTutorialLine()
    {
        if (vTutorialLine == null)
            return null;

        return vTutorialLine.VTutorialLine;
    }

    public override GiftList GetGiftList(int nId)
    {
        if (mapGiftList.ContainsKey(nId))
            return (GiftList)mapGiftList[nId];
        return null;
    }

    /// <summary>
    /// Both gift getters depend on ParseThriftGiftList, the only parse path for this table here.
    /// </summary>
    public override List<GiftList> GetGiftList()
    {
        if (vGiftList == null)
            return null;

        return vGiftList.VGiftList;
    }

    public override Level GetLevel(int nId)
    {
        if (mapLevel.ContainsKey(nId))
            return (Level)mapLevel[nId];
        return null;
    }

    /// <summary>
    /// Returns null before ParseThriftLevel has run, and afterwards returns the parsed list itself.
    /// </summary>
    public override List<Level> GetLevel()
    {
        if (vLevel == null)
            return null;

        return vLevel.VLevel;
    }

    /// <summary>
    /// Builds on GetLevel, so an unloaded table counts as 0 levels instead of throwing.
    /// </summary>
    public override int GetLevelCount()
    {
        List<Level> lvs = GetLevel();
        if (lvs == null)
            return 0;
        else
            return lvs.Count;
    }

    public override LevelCourse GetLevelCourse(int nId)
    {
        if (mapLevelCourse.ContainsKey(nId))
            return (LevelCourse)mapLevelCourse[nId];
        return null;
    }

    /// <summary>
    /// Returns null before ParseThriftLevelCourse, otherwise the parsed list itself.
    /// </summary>
    public override List<LevelCourse> GetLevelCourse()
    {
        if (vLevelCourse == null)
            return null;

        return vLevelCourse.VLevelCourse;
    }

    public override PlatformShare GetPlatformShare(int nId)
    {
        if (mapPlatformShare.ContainsKey(nId))
            return (PlatformShare)mapPlatformShare[nId];
        return null;
    }

    public override List<PlatformShare> GetPlatformShare()
    {
        if (vPlatformShare == null)
            return null;

        return vPlatformShare.VPlatformShare;
    }

    /// <summary>
    /// The ranking type is cast to int to match the keys, and the value returned is the whole list
    /// of rows for that type. A type with no rows gives null, not an empty list.
    /// </summary>
    public override List<Onthelist> GetOnthelist(ERankingType type)
    {
        if (mapOnthelist.ContainsKey((int)type))
            return (List<Onthelist>)mapOnthelist[(int)type];
        return null;
    }

    public override List<Onthelist> GetOnthelist()
    {
        if (vOnthelist == null)
            return null;

        return vOnthelist.VOnthelist;
    }

    /// <summary>
    /// Uses the same int-keyed, list-valued layout as GetOnthelist, over guild rank awards.
    /// </summary>
    public override List<GuildRankAward> GetGuildRankAward(ERankingType type)
    {
        if (mapGuildRankAward.ContainsKey((int)type))
            return (List<GuildRankAward>)mapGuildRankAward[(int)type];
        return null;
    }

    public override List<GuildRankAward> GetGuildRankAward()
    {
        if (vGuildRankAward == null)
            return null;

        return vGuildRankAward.VGuildRankAward;
    }

    /// <summary>
    /// Unlike the ranking lists, each ranking type maps to a single challenge row here.
    /// </summary>
    public override ChallengeLine GetChallengeLine(ERankingType type)
    {
        if (mapChallengeLine.ContainsKey((int)type))
            return (ChallengeLine)mapChallengeLine[(int)type];
        return null;
    }

    public override List<ChallengeLine> GetChallengeLine()
    {
        if (vChallengeLine == null)
            return null;

        return vChallengeLine.VChallengeLine;
    }

    /// <summary>
    /// Returns the one title row for a ranking type, keyed by the type as int.
    /// </summary>
    public override RankingTitle GetRankingTitle(ERankingType type)
    {
        if (mapRankingTitle.ContainsKey((int)type))
            return (RankingTitle)mapRankingTitle[(int)type];
        return null;
    }

    public override List<RankingTitle> GetRankingTitle()
    {
        if (vRankingTitle == null)
            return null;

        return vRankingTitle.VRankingTitle;
    }

    public override PopularityCourse GetPopularityCourse(int Id)
    {
        if (mapPopularityCourse.ContainsKey(Id))
            return (PopularityCourse)mapPopularityCourse[Id];
        return null;
    }

    public override List<PopularityCourse> GetPopularityCourse()
    {
        if (vPopularityCourse == null)
            return null;

        return vPopularityCourse.VPopularityCourse;
    }

    /// <summary>
    /// Counts through GetPopularityCourse, so an unloaded table reports 0.
    /// </summary>
    public override int GetPopularityCourseCount()
    {
        List<PopularityCourse> pc = GetPopularityCourse();
        if (pc == null)
            return 0;
        else
            return pc.Count;
    }

    /// <summary>
    /// Returns one award row per ranking type, or null when the type has no row.
    /// </summary>
    public override KeepRankingAward GetKeepRankingAward(ERankingType type)
    {
        if (mapKeepRankingAward.ContainsKey((int)type))
            return (KeepRankingAward)mapKeepRankingAward[(int)type];
        return null;
    }

    public override List<KeepRankingAward> GetKeepRankingAward()
    {
        if (vKeepRankingAward == null)
            return null;

        return vKeepRankingAward.VKeepRankingAward;
    }

    /// <summary>
    /// Narrows the long id to int before the lookup, because the lottery table is keyed by int. An
    /// id above int range wraps when cast and will not find its row.
    /// </summary>
    public override LotteryData GetLotteryData(long nId)
    {
        int index = (int)nId;
        if (mapLotteryData.ContainsKey(index))
            return (LotteryData)mapLotteryData[index];
        return null;
    }

    public override List<LotteryData> GetLotteryData()
    {
        if (vLotteryData == null)
            return null;

        return vLotteryData.VLotteryData;
    }

    /// <summary>
    /// Scans the list in order and returns the first row whose ItemID equals the id narrowed to
    /// int. It does not use the id table, so the cost grows with the list, and a duplicate ItemID
    /// never returns its later rows.
    /// </summary>
    public override LotteryData GetLotteryDataByItemId(long id)
    {
        if (vLotteryData == null)
            return null;

        foreach (LotteryData data in vLotteryData.VLotteryData)
        {
            if (data.ItemID == (int)id)
                return data;
        }

        return null;
    }

    /// <summary>
    /// The fruit slot table is keyed by int id, filled by ParseThriftBaseFruitSlots.
    /// </summary>
    public override BaseFruitSlots GetBaseFruitSlots(int id)
    {
        if (mapBaseFruitSlots.ContainsKey(id))
            return (BaseFruitSlots)mapBaseFruitSlots[id];
        return null;
    }

    public override List<BaseFruitSlots> GetBaseFruitSlots()
    {
        if (vBaseFruitSlots == null)
            return null;

        return vBaseFruitSlots.VBaseFruitSlots;
    }

    /// <summary>
    /// Uses the same first-match linear scan as GetLotteryDataByItemId, over fruit slot rows,
    /// comparing ItemID to the id narrowed to int.
    /// </summary>
    public override BaseFruitSlots GetBaseFruitSlotsByItemId(long id)
    {
        if(vBaseFruitSlots == null)
            return null;

        foreach (BaseFruitSlots data in vBaseFruitSlots.VBaseFruitSlots)
        {
            if (data.ItemID == (int)id)
                return data;
        }

        return null;
    }

    /// <summary>
    /// Keyed by level, so the caller passes the level number itself. A level with no row gives
    /// null.
    /// </summary>
    public override PopularityLevel GetPopularityLevel(int level)
    {
        if (mapPopularityLevel.ContainsKey(level))
            return (PopularityLevel)mapPopularityLevel[level];
        return null;
    }

    public override List<PopularityLevel> GetPopularityLevel()
    {
        if (vPopularityLevel == null)
            return null;

        return vPopularityLevel.VPopularityLevel;
    }

    /// <summary>
    /// Returns the conflict row for an int id, or null when absent or before
    /// ParseThriftItemConflict.
    /// </summary>
    public override ItemConflict GetItemConflict(int id)
    {
        if (mapItemConflict.ContainsKey(id))
            return (ItemConflict)mapItemConflict[id];
        return null;
    }

    public override List<ItemConflict> GetItemConflict()
    {
        if (vItemConflict == null)
            return null;

        return vItemConflict.VItemConflict;
    }

    /// <summary>
    /// Keyed by activity level number, like the popularity level table.
    /// </summary>
    public override ActivityLevel GetActivityLevel(int level)
    {
        if (mapActivityLevel.ContainsKey(level))
            return (ActivityLevel)mapActivityLevel[level];
        return null;
    }

    public override List<ActivityLevel> GetActivityLevel()
    {
        if (vActivityLevel == null)
            return null;

        return vActivityLevel.VActivityLevel;
    }

    /// <summary>
    /// The key is the count passed in, so a count with no configured row returns null.
    /// </summary>
    public override ReNewSign GetReNewSign(int count)
    {
        if (mapReNewSign.ContainsKey(count))
            return (ReNewSign)mapReNewSign[count];
        return null;
    }

    public override List<ReNewSign> GetReNewSign()
    {
        if (vReNewSign == null)
            return null;

        return vReNewSign.VReNewSign;
    }

    /// <summary>
    /// Keyed by the number passed in; returns null when there is no row for it.
    /// </summary>
    public override ActionPowerMarketInfo GetActionPowerMarketInfo(int num)
    {
        if (mapActionPowerMarketInfo.ContainsKey(num))
            return (ActionPowerMarketInfo)mapActionPowerMarketInfo[num];
        return null;
    }

    public override List<ActionPowerMarketInfo> GetActionPowerMarketInfo()
    {
        if (vActionPowerMarketInfo == null)
            return null;

        return vActionPowerMarketInfo.VActionPowerMarketInfo;
    }

    /// <summary>
    /// Each random mission table below has an int-keyed map and a list getter that returns null
    /// before its ParseThrift method runs.
    /// </summary>
    public override MissionRandomLimit GetMissionRandomLimit(int id)
    {
        if (mapMissionRandomLimit.ContainsKey(id))
            return (MissionRandomLimit) mapMissionRandomLimit[id];
        return null;
    }

    public override List<MissionRandomLimit> GetMissionRandomLimit()
    {
        if (vMissionRandomLimit == null)
            return null;

        return vMissionRandomLimit.VMissionRandomLimit;
    }

    public override MissionRandomMusic GetMissionRandomMusic(int id)
    {
        if (mapMissionRandomMusic.ContainsKey(id))
            return (MissionRandomMusic) mapMissionRandomMusic[id];
        return null;
    }

    public override List<MissionRandomMusic> GetMissionRandomMusic()
    {
        if (vMissionRandomMusic == null)
            return null;

        return vMissionRandomMusic.VMissionRandomMusic;
    }

    public override MissionRandomAward GetMissionRandomAward(int id)
    {
        if (mapMissionRandomAward.ContainsKey(id))
            return (MissionRandomAward) mapMissionRandomAward[id];
        return null;
    }

    public override List<MissionRandomAward> GetMissionRandomAward()
    {
        if (vMissionRandomAward == null)
            return null;

        return vMissionRandomAward.VMissionRandomAward;
    }

    public override MissionNameList GetMissionNameList(int id)
    {
        if (mapMissionNameList.ContainsKey(id))
            return (MissionNameList) mapMissionNameList[id];
        return null;
    }

    public override List<MissionNameList> GetMissionNameList()
    {
        if (vMissionNameList == null)
            return null;

        return vMissionNameList.VMissionNameList;
    }

    public override MissionRushBuyList GetMissionRushBuyList(int id)
    {
        if (mapMissionRushBuyList.ContainsKey(id))
            return (MissionRushBuyList) mapMissionRushBuyList[id];
        return null;
    }

    public override List<MissionRushBuyList> GetMissionRushBuyList()
    {
        if (vMissionRushBuyList == null)
            return null;

        return vMissionRushBuyList.VMissionRushBuyList;
    }

    public override MissionHPList GetMissionHPList(int id)
    {
        if (mapMissionHPList.ContainsKey(id))
            return (MissionHPList) mapMissionHPList[id];
        return null;
    }

    public override List<MissionHPList> GetMissionHPList()
    {
        if (vMissionHPList == null)
            return null;

        return vMissionHPList.VMissionHPList;
    }

    public override MissionMusicRefreshList GetMissionMusicRefreshList(int id)
    {
        if (mapMissionMusicRefreshList.ContainsKey(id))
            return (MissionMusicRefreshList) mapMissionMusicRefreshList[id];
        return null;
    }

    public override List<MissionMusicRefreshList> GetMissionMusicRefreshList()
    {
        if (vMissionMusicRefreshList == null)
            return null;

        return vMissionMusicRefreshList.VMissionMusicRefreshList;
    }

    /// <summary>
    /// Returns the welcome screen row for an id, or null.
    /// </summary>
    public override CreatePlayerLine GetCreatePlayerLine(int id)
    {
        if (mapCreatePlayerLine.ContainsKey(id))
            return (CreatePlayerLine)mapCreatePlayerLine[id];
        return null;
    }

    public override List<CreatePlayerLine> GetCreatePlayerLine()
    {
        if (vCreatePlayerLine == null)
            return null;

        return vCreatePlayerLine.VCreatePlayerLine;
    }

    public override MallAvatarDiy GetMallAvatarDiy(int id)
    {
        if (mapMallAvatarDiy.ContainsKey(id))
            return (MallAvatarDiy)mapMallAvatarDiy[id];
        return null;
    }

    public override List<MallAvatarDiy> GetMallAvatarDiy()
    {
        if (vMallAvatarDiy == null)
            return null;

        return vMallAvatarDiy.VMallAvatarDiy;
    }

    public override AwardShow GetAwardShow(int id)
    {
        if (mapAwardShow.ContainsKey(id))
            return (AwardShow)mapAwardShow[id];
        return null;
    }

    public override List<AwardShow> GetAwardShow()
    {
        if (vAwardShow == null)
            return null;

        return vAwardShow.VAwardShow;
    }

    /// <summary>
    /// Builds a new list of rows in the requested group whose Sex equals the given sex or equals 2,
    /// so rows marked 2 appear for either sex. For example, with group 7 and sex 0, rows (7, 0) and
    /// (7, 2) are kept and (7, 1) is dropped. The result is empty, not null, when nothing matches,
    /// and null only before the table is parsed.
    /// </summary>
    public override List<AwardShow> GetAwardShowByGroupId(int nGroupId, int Sex)
    {
        if (vAwardShow == null)
            return null;

        List<AwardShow> listShow = new List<AwardShow>();

        foreach (AwardShow vAward in vAwardShow.VAwardShow)
        {
            if (vAward.GroupID == nGroupId)
            {
                if (vAward.Sex == Sex || vAward.Sex == 2)
                {
                    listShow.Add(vAward);
                }
            }
        }

        return listShow;
    }

    /// <summary>
    /// Keyed by VIP level number; returns null for a level with no row.
    /// </summary>
    public override VIPLevel GetVIPLevel(int level)
    {
        if (mapVIPLevel.ContainsKey(level))
            return (VIPLevel)mapVIPLevel[level];
        return null;
    }

    public override List<VIPLevel> GetVIPLevel()
    {
        if (vVIPLevel == null)
            return null;

        return vVIPLevel.VVIPLevel;
    }

    public override PlayerTag GetPlayerTag(int id)
    {
        if (mapPlayerTag.ContainsKey(id))
            return (PlayerTag)mapPlayerTag[id];
        return null;
    }

    public override List<PlayerTag> GetPlayerTag()
    {
        if (vPlayerTag == null)
            return null;

        return vPlayerTag.VPlayerTag;
    }

    /// <summary>
    /// Returns the avatar DIY row for an id; this table is among those LoadAllXmlForPackage loads.
    /// </summary>
    public override AvatarDIY GetAvatarDIY(int id)
    {
        if (mapAvatarDIY.ContainsKey(id))
            return (AvatarDIY)mapAvatarDIY[id];
        return null;
    }

    public override List<AvatarDIY> GetAvatarDIY()
    {
        if (vAvatarDIY == null)
            return null;

        return vAvatarDIY.VAvatarDIY;
    }

    public override ActivityTask GetActivityTask(int id)
    {
        if (mapActivityTask.ContainsKey(id))
            return (ActivityTask)mapActivityTask[id];
        return null;
    }

    public override List<ActivityTask> GetActivityTask()
    {
        if (vActivityTask == null)
            return null;

        return vActivityTask.VActivityTask;
    }

    /// <summary>
    /// Reads the id-keyed resource table, the first of the two tables Array2Hash fills for this
    /// data.
    /// </summary>
    public override ActivityResource GetActivityResource(int id)
    {
        if (mapActivityResource.ContainsKey(id))
            return (ActivityResource)mapActivityResource[id];
        return null;
    }

    /// <summary>
    /// The enum value itself is the key, and the result is the list of resources for that style, or
    /// null when none.
    /// </summary>
    public override List<ActivityResource> GetActivityResource(EVipResStyle eStyle)
    {
        if (mapActivityResourceByStyle.ContainsKey(eStyle))
            return (List<ActivityResource>)mapActivityResourceByStyle[eStyle];
        return null;
    }

    /// <summary>
    /// Builds a new list of every resource whose IsLoad is not 0. It walks the Hashtable's values,
    /// so the order is the table's enumeration order, not file order.
    /// </summary>
    public override List<ActivityResource> GetActivityResource()
    {
        List<ActivityResource> resource = new List<ActivityResource>();
        foreach (ActivityResource act in mapActivityResource.Values)
        {
            if (act.IsLoad != 0)
                resource.Add(act);
        }
        return resource;
    }

    /// <summary>
    /// Packs both values into one key as constellation times ten plus star. For example,
    /// constellation 3 and star 2 give key 32. This only stays unambiguous while the star value is
    /// from 0 to 9.
    /// </summary>
    public override ConstellationSwapLine GetConstellationSwapLine(int nCons, int nStar)
    {
        int id = nCons * 10 + nStar;

        if (mapConstellationSwapLine.ContainsKey(id))
            return (ConstellationSwapLine)mapConstellationSwapLine[id];
        return null;
    }

    public override List<ConstellationSwapLine> GetConstellationSwapLine()
    {
        if (vConstellationSwapLine == null)
            return null;

        return vConstellationSwapLine.VConstellationSwapLine;
    }

    /// <summary>
    /// Returns the stage row for an id; the stage table is loaded in LoadAllXmlForPackage.
    /// </summary>
    public override StageCfg GetStageCfg(int id)
    {
        if (mapStageCfg.ContainsKey(id))
            return (StageCfg)mapStageCfg[id];
        return null;
    }

    public override List<StageCfg> GetStageCfg()
    {
        if (vStageCfg == null)
            return null;

        return vStageCfg.VStageCfg;
    }

    public override StagePoint GetStagePoint(int nId)
    {
        if (mapStagePoint.ContainsKey(nId))
            return (StagePoint)mapStagePoint[nId];
        return null;
    }

    public override List<StagePoint> GetStagePoint()
    {
        if (vStagePoint == null)
            return null;

        return vStagePoint.VStagePoint;
    }

    /// <summary>
    /// Narrows the int id to short before the lookup, because the camera table's keys are boxed
    /// shorts and a boxed int would never match them.
    /// </summary>
    public override CameraList GetCameraList(int nId)
    {
        short id = (short)nId;
        if (mapCameraList.ContainsKey(id))
            return (CameraList)mapCameraList[id];
        return null;
    }

    public override List<CameraList> GetCameraList()
    {
        if (vCameraList == null)
            return null;

        return vCameraList.VCameraList;
    }

    public override PrivityTest GetPrivityTest(int nId)
    {
        if (mapPrivityTest.ContainsKey(nId))
            return (PrivityTest)mapPrivityTest[nId];
        return null;
    }

    public override List<PrivityTest> GetPrivityTest()
    {
        if (vPrivityTest == null)
            return null;

        return vPrivityTest.VPrivityTest;
    }

    public override RedHeartRandom GetRedHeartRandom(int nId)
    {
        if (mapRedHeartRandom.ContainsKey(nId))
            return (RedHeartRandom)mapRedHeartRandom[nId];
        return null;
    }

    public override List<RedHeartRandom> GetRedHeartRandom()
    {
        if (vRedHeartRandom == null)
            return null;

        return vRedHeartRandom.VRedHeartRandom;
    }

    /// <summary>
    /// Keyed by guild level, so the caller passes the level number.
    /// </summary>
    public override BaseGuild GetBaseGuild(int level)
    {
        if (mapBaseGuild.ContainsKey(level))
            return (BaseGuild)mapBaseGuild[level];
        return null;
    }

    public override List<BaseGuild> GetBaseGuild()
    {
        if (vBaseGuild == null)
            return null;

        return vBaseGuild.VBaseGuild;
    }

    public override TouchAnimation GetTouchAnimation(int nId)
    {
        if (mapTouchAnimation.ContainsKey(nId))
            return (TouchAnimation)mapTouchAnimation[nId];
        return null;
    }

    public override List<TouchAnimation> GetTouchAnimation()
    {
        if (vTouchAnimation == null)
            return null;

        return vTouchAnimation.VTouchAnimation;
    }

    public override RedHeartType GetRedHeartType(int nId)
    {
        if (mapRedHeartType.ContainsKey(nId))
            return (RedHeartType)mapRedHeartType[nId];
        return null;
    }

    public override List<RedHeartType> GetRedHeartType()
    {
        if (vRedHeartType == null)
            return null;

        return vRedHeartType.VRedHeartType;
    }

    public override BestFriendExp GetBestFriendExp(int nId)
    {
        if (mapBestFriendExp.ContainsKey(nId))
            return (BestFriendExp)mapBestFriendExp[nId];
        return null;
    }

    public override List<BestFriendExp> GetBestFriendExp()
    {
        if (vBestFriendExp == null)
            return null;

        return vBestFriendExp.VBestFriendExp;
    }

    public override LoverExp GetLoverExp(int nId)
    {
        if (mapLoverExp.ContainsKey(nId))
            return (LoverExp)mapLoverExp[nId];
        return null;
    }

    public override List<LoverExp> GetLoverExp()
    {
        if (vLoverExp == null)
            return null;

        return vLoverExp.VLoverExp;
    }

    public override SpouseExp GetSpouseExp(int nId)
    {
        if (mapSpouseExp.ContainsKey(nId))
            return (SpouseExp)mapSpouseExp[nId];
        return null;
    }

    public override List<SpouseExp> GetSpouseExp()
    {
        if (vSpouseExp == null)
            return null;

        return vSpouseExp.VSpouseExp;
    }

    public override SocialAnimation GetSocialAnimation(int nId)
    {
        if (mapSocialAnimation.ContainsKey(nId))
            return (SocialAnimation)mapSocialAnimation[nId];
        return null;
    }

    public override List<SocialAnimation> GetSocialAnimation()
    {
        if (vSocialAnimation == null)
            return null;

        return vSocialAnimation.VSocialAnimation;
    }

    public override BaseCourse GetBaseCourse(int nId)
    {
        if (mapBaseCourse.ContainsKey(nId))
            return (BaseCourse)mapBaseCourse[nId];
        return null;
    }

    public override List<BaseCourse> GetBaseCourse()
    {
        if (vBaseCourse == null)
            return null;

        return vBaseCourse.VBaseCourse;
    }

    /// <summary>
    /// Returns one of the three lists prepared in the constructor and filled during the course
    /// parse. Any other course type gives null.
    /// </summary>
    public override List<BaseCourse> GetBaseCourse(ZenmeTec.ECourseType eType)
    {
        switch (eType)
        {
            case ZenmeTec.ECourseType.MAIN: return MainTaskCourse;
            case ZenmeTec.ECourseType.BRANCH: return BranchTaskCourse;
            case ZenmeTec.ECourseType.DAILY: return DailyTaskCourse;
        }
        return null;
    }

    /// <summary>
    /// Casts to short for both the check and the read, because the found table's keys are shorts
    /// and an int key would not match.
    /// </summary>
    public override Found GetFound(int nId)
    {
        if (mapFound.ContainsKey((short)nId))
            return (Found)mapFound[(short)nId];
        return null;
    }

    public override List<Found> GetFound()
    {
        if (vFound == null)
            return null;

        return vFound.VFound;
    }

    /// <summary>
    /// Keyed by VIP level, returning the rights row for that level or null.
    /// </summary>
    public override VIPRight GetVIPRight(int nLevel)
    {
        if (mapVIPRight.ContainsKey(nLevel))
            return (VIPRight)mapVIPRight[nLevel];
        return null;
    }

    public override List<VIPRight> GetVIPRight()
    {
        if (vVIPRight == null)
            return null;

        return vVIPRight.VVIPRight;
    }

    /// <summary>
    /// Scans the list and returns the first row whose NLevel equals the level. It reads vBtlNoteLib
    /// directly, so that table must already be parsed.
    /// </summary>
    public override BtlNoteLib GetBtlNoteLib(int nLevel)
    {
        for (int i=0; i<vBtlNoteLib.VBtlNoteLib.Count; ++i)
        {
            if (vBtlNoteLib.VBtlNoteLib[i].NLevel == nLevel)
            {
                return vBtlNoteLib.VBtlNoteLib[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Returns an empty string only when the table reference is null. An id with no row returns
    /// null instead, so callers see two different empty results.
    /// </summary>
    public override string GetMessageTxt(int nId)
    {
        if (mapMessageTxt == null)
            return string.Empty;

        if (mapMessageTxt.ContainsKey(nId))
            return ((MessageTxt)mapMessageTxt[nId]).SzMessage;
        return null;
    }

    /// <summary>
    /// Returns the whole message row rather than just its text, or null for an unknown id.
    /// </summary>
    public override MessageTxt GetMessageTxtData(int nId)
    {
        if (mapMessageTxt.ContainsKey(nId))
            return (MessageTxt)mapMessageTxt[nId];
        return null;
    }

    public override ExpressionTxt GetExpressionTxt(int nId)
    {
        if (mapExpressionTxt.ContainsKey(nId))
            return (ExpressionTxt)mapExpressionTxt[nId];
        return null;
    }

    /// <summary>
    /// Looks the row up by its description string through the inverse table built by Array2HashInv.
    /// </summary>
    public override ExpressionTxt GetExpressionTxt(string szDesc)
    {
        if (mapExpressionTxtId.ContainsKey(szDesc))
            return (ExpressionTxt)mapExpressionTxtId[szDesc];
        return null;
    }

    /// <summary>
    /// Returns the array object's ListExpressionTxt directly, so the expression table must be
    /// parsed first.
    /// </summary>
    public override List<ExpressionTxt> GetExpressionTxt()
    {
        return vExpressionTxt.ListExpressionTxt;
    }

    public override DanceSoloList GetDanceSoloList(int nId)
    {
        if (mapDanceSoloList.ContainsKey(nId))
            return (DanceSoloList)mapDanceSoloList[nId];
        return null;
    }

    /// <summary>
    /// Reads vDanceSoloList directly, so ParseThriftDanceSoloList must have run.
    /// </summary>
    public override List<DanceSoloList> GetDanceSoloList()
    {
        return vDanceSoloList.VDanceSoloList;
    }

    public override PlayerIcon GetPlayerIcon(string szId)
    {
        if (mapPlayerIcon.ContainsKey(szId))
            return (PlayerIcon)mapPlayerIcon[szId];
        return null;
    }

    public override List<PlayerIcon> GetPlayerIcon()
    {
        return vPlayerIcon.VPlayerIcon;
    }

    /// <summary>
    /// The bad word and bad name tables share the BadWordArray type and are only available as whole
    /// lists, with no key table.
    /// </summary>
    public override List<BadWord> GetBadWord()
    {
        return vBadWord.VBadWord;
    }

    public override List<BadWord> GetBadName()
    {
        return vBadName.VBadWord;
    }

    public override List<MessageNotification> GetMessageNotification()
    {
        return vMessageNotification.VMessageNotification;
    }

    public override BaseCfg GetBaseCfg()
    {
        return baseCfg;
    }

    /// <summary>
    /// Returns the nSex of the initial avatar at that position. An index at or past the count gives
    /// 0, so 0 also stands for "no entry".
    /// </summary>
    public override int GetSexFromBaseConfig(int iIndex)
    {
        if (baseCfg.initAvatar.vAvatar.Count > iIndex)
            return baseCfg.initAvatar.vAvatar[iIndex].nSex;
        return 0;
    }

    /// <summary>
    /// Does the same for the robot avatar list, returning 0 when the index is out of range.
    /// </summary>
    public override int GetRobotSexFromBaseConfig(int iIndex)
    {
        if (baseCfg.robotAvatar.vAvatar.Count > iIndex)
            return baseCfg.robotAvatar.vAvatar[iIndex].nSex;
        return 0;
    }

    /// <summary>
    /// Reads baseCfg without a null check, so BaseCfg must be loaded first; LoadAllXmlForPackage
    /// does this early.
    /// </summary>
    public override int InitAvatarCount()
    {
        return baseCfg.initAvatar.vAvatar.Count;
    }

    /// <summary>
    /// Returns the model id at that position in the initial avatar list, or 0 past the end.
    /// </summary>
    public override int GetModelIdFromBaseConfig(int iIndex)
    {
        if (baseCfg.initAvatar.vAvatar.Count > iIndex)
            return baseCfg.initAvatar.vAvatar[iIndex].nId;
        return 0;
    }

    public override int GetRobotModelIdFromBaseConfig(int iIndex)
    {
        if (baseCfg.robotAvatar.vAvatar.Count > iIndex)
            return baseCfg.robotAvatar.vAvatar[iIndex].nId;
        return 0;
    }

    /// <summary>
    /// Returns null when no tutorial avatars are configured. Otherwise it returns the first one
    /// whose nSex equals the byte given, or null if none does.
    /// </summary>
    public override AvatarSettings GetTutoAvatarBySex(byte bSex)
    {
        if (baseCfg.TutorialAvatar == null || baseCfg.TutorialAvatar.vAvatar == null || baseCfg.TutorialAvatar.vAvatar.Count == 0)
            return null;

        foreach (AvatarSettings avatar in baseCfg.TutorialAvatar.vAvatar)
        {
            if (avatar.nSex == bSex)
                return avatar;
        }
        return null;
    }

    public override int GetRobotAvatarCount()
    {
        return baseCfg.robotAvatar.vAvatar.Count;
    }

    /// <summary>
    /// Returns the robot avatar list itself, not a copy.
    /// </summary>
    public override List<AvatarSettings> GetRobotAvatar()
    {
        return baseCfg.robotAvatar.vAvatar;
    }

    /// <summary>
    /// Scans the initial avatars for the first whose nId equals the model id; returns null when
    /// there is none.
    /// </summary>
    public override AvatarSettings GetAvatarInfoByModelIdFromBaseCfg(int iModelId)
    {
        for(int i = 0; i < baseCfg.initAvatar.vAvatar.Count; ++i)
        {
            if (baseCfg.initAvatar.vAvatar[i].nId == iModelId)
                return baseCfg.initAvatar.vAvatar[i];
        }
        return null;
    }

    public override AvatarSettings GetRobotAvatarInfoByModelIdFromBaseCfg(int iModelId)
    {
        for (int i = 0; i < baseCfg.robotAvatar.vAvatar.Count; ++i)
        {
            if (baseCfg.robotAvatar.vAvatar[i].nId == iModelId)
                return baseCfg.robotAvatar.vAvatar[i];
        }
        return null;
    }

    /// <summary>
    /// Uses the same scan as GetAvatarInfoByModelIdFromBaseCfg but returns only nBodyId, with 0
    /// when the model is not found.
    /// </summary>
    public override int GetInitAvatarBodyByModelId(int iModelId)
    {
        for (int i = 0; i < baseCfg.initAvatar.vAvatar.Count; ++i)
        {
            if (baseCfg.initAvatar.vAvatar[i].nId == iModelId)
                return baseCfg.initAvatar.vAvatar[i].nBodyId;
        }
        return 0;
    }

    /// <summary>
    /// Returns the Legs value of the first initial avatar with that model id, or 0 when none
    /// matches.
    /// </summary>
    public override int GetInitAvatarLegByModelId(int iModelId)
    {
        for (int i = 0; i < baseCfg.initAvatar.vAvatar.Count; ++i)
        {
            if (baseCfg.initAvatar.vAvatar[i].nId == iModelId)
                return baseCfg.initAvatar.vAvatar[i].Legs;
        }
        return 0;
    }

    /// <summary>
    /// Returns the nHairId of the first matching initial avatar, or 0.
    /// </summary>
    public override int GetInitAvatarHairByModelId(int iModelId)
    {
        for (int i = 0; i < baseCfg.initAvatar.vAvatar.Count; ++i)
        {
            if (baseCfg.initAvatar.vAvatar[i].nId == iModelId)
                return baseCfg.initAvatar.vAvatar[i].nHairId;
        }
        return 0;
    }

    public override ClientCfg GetClientCfg()
    {
        return clientCfg;
    }

    public override RobotOfflineName GetRobotOfflineName()
    {
        return robotOfflineName;
    }

    /// <summary>
    /// Chooses the boy or girl nude model by comparing the sex with EAvatarSex. Any other sex
    /// value, or a missing baseCfg, gives an empty string. The part number is cast to EAvatarParts
    /// to pick the model array, and the model index is then passed to that array's getItemById.
    /// </summary>
    public override string GetNudePlayerModel(byte bSex, int iAvatarPart, int iModelIndex)
    {
        if (baseCfg == null)
            return string.Empty;

        NudeModel model = null;
        if (bSex == (int)EAvatarSex.AT_BOY)
            model = baseCfg.boyModel;
        else if (bSex == (int)EAvatarSex.AT_GIRL)
            model = baseCfg.girlModel;

        if(model != null)
        {
            ModelItemArray modelItem = model.getModelArrayByPart((EAvatarParts)iAvatarPart);
            return modelItem.getItemById(iModelIndex);
        }
        return string.Empty;
    }

    /// <summary>
    /// Parses one input data file and rebuilds the matching level-indexed tables. The flag decides
    /// whether the lovers pair or the normal pair is replaced, and the other pair is left as it
    /// was.
    /// </summary>
    public override void ParseDynInputData(Stream stream, bool bIsLovers)
    {
        if (bIsLovers)
        {
            vDynLvsInputData = DynInputDataReader.ParseDynInputData(stream);
            // The array of level tables is passed by ref, so the reader may fill the existing
            // tables or replace the array itself.
            DynInputDataReader.Array2Hash(vDynLvsInputData, ref mapDynLvsInputData);
        }
        else
        {
            vDynInputData = DynInputDataReader.ParseDynInputData(stream);
            DynInputDataReader.Array2Hash(vDynInputData, ref mapDynInputData);
        }
    }

    /// <summary>
    /// Uses the same lovers or normal split as ParseDynInputData, through TrdInputDataReader.
    /// </summary>
    public override void ParseTrdInputData(Stream stream, bool bIsLovers)
    {
        if (bIsLovers)
        {
            vTrdLvsInputData = TrdInputDataReader.ParseTrdInputData(stream);
            TrdInputDataReader.Array2Hash(vTrdLvsInputData, ref mapTrdLvsInputData);
        }
        else
        {
            vTrdInputData = TrdInputDataReader.ParseTrdInputData(stream);
            TrdInputDataReader.Array2Hash(vTrdInputData, ref mapTrdInputData);
        }
    }

    /// <summary>
    /// Uses the same split through BtlInputDataReader, so each mode's Get method reads only what
    /// its own Parse call filled.
    /// </summary>
    public override void ParseBtlInputData(Stream stream, bool bIsLovers)
    {
        if (bIsLovers)
        {
            vBtlLvsInputData = BtlInputDataReader.ParseBtlInputData(stream);
            BtlInputDataReader.Array2Hash(vBtlLvsInputData, ref mapBtlLvsInputData);
        }
        else
        {
            vBtlInputData = BtlInputDataReader.ParseBtlInputData(stream);
            BtlInputDataReader.Array2Hash(vBtlInputData, ref mapBtlInputData);
        }
    }

    /// <summary>
    /// Returns true without reading the stream.
    /// </summary>
    public override bool ParseVosInputData(Stream stream)
    {
        return true;
    }

    /// <summary>
    /// The reader-based form: RechargeReader parses the stream itself, and Array2Hash then rebuilds
    /// the keyed table from the new array object.
    /// </summary>
    public override bool ParseRecharge(Stream stream)
    {
        vRecharge = RechargeReader.ParseRecharge(stream);
        RechargeReader.Array2Hash(vRecharge, ref mapRecharge);
        return true;
    }

    /// <summary>
    /// The serialized form shared by every ParseThrift method: read all bytes, close the stream,
    /// deserialize into a fresh array object, then rebuild the keyed table. The buffer size comes
    /// from stream.Length, so the stream must support Length, as the MemoryStream from LoadXmlFile
    /// does.
    /// </summary>
    public override bool ParseThriftRecharge(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        // The stream is closed here, so the caller cannot read it again after this call.
        stream.Close();

        // A new array object is created before DeSerialize fills it, so rows from an earlier load
        // are not merged into the new ones.
        vRecharge = new RechargeArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vRecharge, dat);
        // The table is passed by ref, so the reader may fill it or replace it with a new one.
        RechargeReader.Array2Hash(vRecharge, ref mapRecharge);
        return true;
    }

    public override bool ParseBaseItem(Stream stream)
    {
        vBaseItem = BaseItemReader.ParseBaseItem(stream);
        BaseItemReader.Array2Hash(vBaseItem, ref mapBaseItem);
        return true;
    }

    public override bool ParseThriftBaseItem(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vBaseItem = new BaseItemArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vBaseItem, dat);
        BaseItemReader.Array2Hash(vBaseItem, ref mapBaseItem);
        return true;
    }

    public override bool ParseBaseAvatar(Stream stream)
    {
        // Parses with BaseAvatarReader, then re-keys the rows by avatar id for GetBaseAvatar.
        vBaseAvatar = BaseAvatarReader.ParseBaseAvatar(stream);
        BaseAvatarReader.Array2Hash(vBaseAvatar, ref mapBaseAvatar);
        return true;
    }

    public override bool ParseThriftBaseAvatar(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vBaseAvatar = new BaseAvatarArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vBaseAvatar, dat);
        BaseAvatarReader.Array2Hash(vBaseAvatar, ref mapBaseAvatar);
        return true;
    }

    public override bool ParseLimitDataGroup(Stream stream)
    {
        vLimitDataGroup = LimitDataGroupReader.ParseLimitDataGroup(stream);
        LimitDataGroupReader.Array2Hash(vLimitDataGroup, ref mapLimitDataGroup);
        return true;
    }

    public override bool ParseThriftLimitDataGroup(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vLimitDataGroup = new LimitDataGroupArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vLimitDataGroup, dat);
        LimitDataGroupReader.Array2Hash(vLimitDataGroup, ref mapLimitDataGroup);
        return true;
    }

    public override bool ParseFuncDataGroup(Stream stream)
    {
        vFuncDataGroup = FuncDataGroupReader.ParseFuncDataGroup(stream);
        FuncDataGroupReader.Array2Hash(vFuncDataGroup, ref mapFuncDataGroup);
        return true;
    }

    public override bool ParseThriftFuncDataGroup(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vFuncDataGroup = new FuncDataGroupArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vFuncDataGroup, dat);
        FuncDataGroupReader.Array2Hash(vFuncDataGroup, ref mapFuncDataGroup);
        return true;
    }

    public override bool ParseAnimList(Stream stream)
    {
        vAnimList = AnimListReader.ParseAnimList(stream);
        AnimListReader.Array2Hash(vAnimList, ref mapAnimList);
        return true;
    }

    /// <summary>
    /// Fills vAnimList from serialized bytes; AnimListReader then builds the short-keyed animation
    /// table.
    /// </summary>
    public override bool ParseThriftAnimList(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vAnimList = new CommonAnimListArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vAnimList, dat);
        AnimListReader.Array2Hash(vAnimList, ref mapAnimList);
        return true;
    }

    public override bool ParseEffectList(Stream stream)
    {
        vEffectList = EffectListReader.ParseEffectList(stream);
        EffectListReader.Array2Hash(vEffectList, ref mapEffectList);
        return true;
    }

    public override bool ParseThriftEffectList(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vEffectList = new EffectListArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vEffectList, dat);
        EffectListReader.Array2Hash(vEffectList, ref mapEffectList);
        return true;
    }

    public override bool ParseMusicList(Stream stream)
    {
        vMusicList = MusicListReader.ParseMusicList(stream);
        MusicListReader.Array2Hash(vMusicList, ref mapMusicList);
        return true;
    }

    /// <summary>
    /// After this, both GetMusicList() and GetMusicListByIndex see the new list, and the
    /// short-keyed table is rebuilt from it.
    /// </summary>
    public override bool ParseThriftMusicList(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vMusicList = new MusicListArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vMusicList, dat);
        MusicListReader.Array2Hash(vMusicList, ref mapMusicList);
        return true;
    }
    
    public override bool ParseSoundList(Stream stream)
    {
        vSoundList = SoundListReader.ParseSoundList(stream);
        SoundListReader.Array2Hash(vSoundList, ref mapSoundList);
        return true;
    }

    public override bool ParseThriftSoundList(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vSoundList = new SoundListArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vSoundList, dat);
        SoundListReader.Array2Hash(vSoundList, ref mapSoundList);
        return true;
    }

    public override bool ParseUIAssetList(Stream stream)
    {
        vAssetList = UIAssetListReader.ParseUIAssetList(stream);
        UIAssetListReader.Array2Hash(vAssetList, ref mapAssetList);
        return true;
    }

    public override bool ParseThriftUIAssetList(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vAssetList = new UIAssetListArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vAssetList, dat);
        UIAssetListReader.Array2Hash(vAssetList, ref mapAssetList);
        return true;
    }

    /// <summary>
    /// Only the array object is kept; there is no key table, because GetNoteLevData indexes the
    /// list by position.
    /// </summary>
    public override bool ParseTrdNoteLib2(Stream stream)
    {
        vTrdNoteLib2 = TrdNoteLibReader.ParseTrdNoteLib(stream);
        return true;
    }

    public override bool ParseThriftTrdNoteLib2(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vTrdNoteLib2 = new NoteLevDataLib();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vTrdNoteLib2, dat);
        return true;
    }

    /// <summary>
    /// Fills the second note library, which has no key table.
    /// </summary>
    public override bool ParseTrdNoteLib4(Stream stream)
    {
        vTrdNoteLib4 = TrdNoteLibReader.ParseTrdNoteLib(stream);
        return true;
    }

    public override bool ParseThriftTrdNoteLib4(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vTrdNoteLib4 = new NoteLevDataLib();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vTrdNoteLib4, dat);
        return true;
    }

    /// <summary>
    /// Replaces the score option object whole; there is no key table.
    /// </summary>
    public override bool ParseScoreOption(Stream stream)
    {
        scoreOption = ScoreOptionReader.ParseScoreOption(stream);
        return true;
    }

    public override bool ParseThriftScoreOption(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        scoreOption = new ScoreOption();
        ZenmeTec.ClientThriftSerialize.DeSerialize(scoreOption, dat);
        return true;
    }

    public override bool ParseHelpSetting(Stream stream)
    {
        vHelpSetting = HelpSettingReader.ParseHelpSetting(stream);
        HelpSettingReader.Array2Hash(vHelpSetting, ref mapHelpSetting);
        return true;
    }

    public override bool ParseThriftHelpSetting(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vHelpSetting = new HelpSettingArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vHelpSetting, dat);
        HelpSettingReader.Array2Hash(vHelpSetting, ref mapHelpSetting);
        return true;
    }

    /// <summary>
    /// Replaces the whole base configuration that the avatar and nude model getters read.
    /// </summary>
    public override bool ParseBaseCfg(Stream stream)
    {
        baseCfg = BaseCfgReader.ParseBaseCfg(stream);
        return true;
    }

    /// <summary>
    /// BaseCfg is deserialized into a new object, so references callers took from GetBaseCfg before
    /// this call still point at the old data.
    /// </summary>
    public override bool ParseThriftBaseCfg(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        baseCfg = new BaseCfg();
        ZenmeTec.ClientThriftSerialize.DeSerialize(baseCfg, dat);
        return true;
    }

    public override bool ParseRobotOfflineName(Stream stream)
    {
        robotOfflineName = RobotOfflineNameReader.ParseRobotOfflineName(stream);
        return true;
    }

    public override bool ParseThriftRobotOfflineName(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        robotOfflineName = new RobotOfflineName();
        ZenmeTec.ClientThriftSerialize.DeSerialize(robotOfflineName, dat);
        return true;
    }

    /// <summary>
    /// Replaces the client settings returned by GetClientCfg.
    /// </summary>
    public override bool ParseClientCfg(Stream stream)
    {
        clientCfg = ClientCfgReader.ParseClientCfg(stream);
        return true;
    }

    public override bool ParseThriftClientCfg(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        clientCfg = new ClientCfg();
        ZenmeTec.ClientThriftSerialize.DeSerialize(clientCfg, dat);
        return true;
    }

    public override bool ParseBaseActive(Stream stream)
    {
        vBaseActive = BaseActiveReader.ParseBaseActive(stream);
        BaseActiveReader.Array2Hash(vBaseActive, ref mapBaseActive);
        return true;
    }

    public override bool ParseThriftBaseActive(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vBaseActive = new BaseActiveArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vBaseActive, dat);
        BaseActiveReader.Array2Hash(vBaseActive, ref mapBaseActive);
        return true;
    }

    /// <summary>
    /// This table has only the reader-based parse; the rows are keyed by song id for
    /// GetPerfectScoreData.
    /// </summary>
    public override bool ParsePerfectScoreData(Stream stream)
    {
        vPerfectScoreData = PerfectScoreReader.ParsePerfectScoreData(stream);
        PerfectScoreReader.Array2Hash(vPerfectScoreData, ref mapPerfectScoreData);
        return true;
    }

    public override bool ParseOfflinePoint(Stream stream)
    {
        vOfflinePoint = OfflinePointReader.ParseOfflinePoint(stream);
        OfflinePointReader.Array2Hash(vOfflinePoint, ref mapOfflinePoint);
        return true;
    }

    public override bool ParseThriftOfflinePoint(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vOfflinePoint = new OfflinePointArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vOfflinePoint, dat);
        OfflinePointReader.Array2Hash(vOfflinePoint, ref mapOfflinePoint);
        return true;
    }

    public override bool ParseRRCheckIn(Stream stream)
    {
        vRRCheckIn = RRCheckInReader.ParseRRCheckIn(stream);
        RRCheckInReader.Array2Hash(vRRCheckIn, ref mapRRCheckIn);
        return true;
    }

    public override bool ParseThriftRRCheckIn(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vRRCheckIn = new RRCheckInArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vRRCheckIn, dat);
        RRCheckInReader.Array2Hash(vRRCheckIn, ref mapRRCheckIn);
        return true;
    }

    /// <summary>
    /// Fills both the list used by GetBtlNoteLib and the map.
    /// </summary>
    public override bool ParseBtlNoteLib(Stream stream)
    {
        vBtlNoteLib = BtlNoteLibReader.ParseBtlNoteLib(stream);
        BtlNoteLibReader.Array2Hash(vBtlNoteLib, ref mapBtlNoteLib);
        return true;
    }

    public override bool ParseThriftBtlNoteLib(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vBtlNoteLib = new BtlNoteLibArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vBtlNoteLib, dat);
        BtlNoteLibReader.Array2Hash(vBtlNoteLib, ref mapBtlNoteLib);
        return true;
    }

    /// <summary>
    /// Rebuilds the id table that GetMessageTxt and GetMessageTxtData read.
    /// </summary>
    public override bool ParseMessageTxt(Stream stream)
    {
        vMessageTxt = MessageTxtReader.ParseMessageTxt(stream);
        MessageTxtReader.Array2Hash(vMessageTxt, ref mapMessageTxt);
        return true;
    }

    public override bool ParseThriftMessageTxt(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vMessageTxt = new MessageTxtArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vMessageTxt, dat);
        MessageTxtReader.Array2Hash(vMessageTxt, ref mapMessageTxt);
        return true;
    }

    /// <summary>
    /// Builds two tables from the same rows: by id for GetExpressionTxt(int), and by description
    /// through Array2HashInv for the string lookup.
    /// </summary>
    public override bool ParseExpressionTxt(Stream stream)
    {
        vExpressionTxt = ExpressionTxtReader.ParseExpressionTxt(stream);
        ExpressionTxtReader.Array2Hash(vExpressionTxt, ref mapExpressionTxt);
        ExpressionTxtReader.Array2HashInv(vExpressionTxt, ref mapExpressionTxtId);
        return true;
    }

    public override bool ParseThriftExpressionTxt(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vExpressionTxt = new ExpressionTxtArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vExpressionTxt, dat);

        // Both tables are rebuilt from the same new array object, so the id and description
        // lookups stay consistent.
        ExpressionTxtReader.Array2Hash(vExpressionTxt, ref mapExpressionTxt);
        ExpressionTxtReader.Array2HashInv(vExpressionTxt, ref mapExpressionTxtId);
        return true;
    }

    public override bool ParsePlayerIcon(Stream stream)
    {
        vPlayerIcon = PlayerIconReader.ParsePlayerIcon(stream);
        PlayerIconReader.Array2Hash(vPlayerIcon, ref mapPlayerIcon);
        return true;
    }

    public override bool ParseThriftPlayerIcon(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vPlayerIcon = new PlayerIconArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vPlayerIcon, dat);
        PlayerIconReader.Array2Hash(vPlayerIcon, ref mapPlayerIcon);
        return true;
    }

    /// <summary>
    /// Only the list is kept for bad words; GetBadWord returns it as is.
    /// </summary>
    public override bool ParseBadWord(Stream stream)
    {
        vBadWord = BadWordReader.ParseBadWord(stream);
        return true;
    }

    public override bool ParseThriftBadWord(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();
        vBadWord = new BadWordArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vBadWord, dat);
        return true;
    }

    /// <summary>
    /// Bad names are parsed with the bad word reader into their own BadWordArray, so the two lists
    /// never mix.
    /// </summary>
    public override bool ParseBadName(Stream stream)
    {
        vBadName = BadWordReader.ParseBadWord(stream);
        return true;
    }

    public override bool ParseThriftBadName(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();
        vBadName = new BadWordArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vBadName, dat);
        return true;
    }

    /// <summary>
    /// Keeps only the list; GetMessageNotification returns it without checking that it was loaded.
    /// </summary>
    public override bool ParseMessageNotification(Stream stream)
    {
        vMessageNotification = MessageNotificationReader.ParseMessageNotification(stream);
        return true;
    }

    public override bool ParseThriftMessageNotification(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();
        vMessageNotification = new MessageNotificationArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vMessageNotification, dat);
        return true;
    }

    public override bool ParseTutorialLine(Stream stream)
    {
        vTutorialLine = TutorialLineReader.ParseTutorialLine(stream);
        TutorialLineReader.Array2Hash(vTutorialLine, ref mapTutorialLine);
        return true;
    }

    public override bool ParseThriftTutorialLine(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vTutorialLine = new TutorialLineArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vTutorialLine, dat);
        TutorialLineReader.Array2Hash(vTutorialLine, ref mapTutorialLine);
        return true;
    }

    /// <summary>
    /// GiftList has only this serialized parse path; its Array2Hash fills the int-keyed table used
    /// by GetGiftList(int).
    /// </summary>
    public override bool ParseThriftGiftList(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vGiftList = new GiftListArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vGiftList, dat);
        GiftListReader.Array2Hash(vGiftList, ref mapGiftList);
        return true;
    }

    public override bool ParseThriftLevel(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vLevel = new LevelArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vLevel, dat);
        LevelReader.Array2Hash(vLevel, ref mapLevel);
        return true;
    }

    public override bool ParseThriftLevelCourse(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vLevelCourse = new LevelCourseArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vLevelCourse, dat);
        LevelCourseReader.Array2Hash(vLevelCourse, ref mapLevelCourse);
        return true;
    }

    public override bool ParseThriftPlatformShare(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vPlatformShare = new PlatformShareArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vPlatformShare, dat);
        PlatformShareReader.Array2Hash(vPlatformShare, ref mapPlatformShare);
        return true;
    }

    /// <summary>
    /// OnthelistReader groups the rows into one list per ranking type, as GetOnthelist(type)
    /// expects.
    /// </summary>
    public override bool ParseThriftOnthelist(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vOnthelist = new OnthelistArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vOnthelist, dat);
        OnthelistReader.Array2Hash(vOnthelist, ref mapOnthelist);
        return true;
    }

    /// <summary>
    /// GuildRankAwardReader groups the rows into lists by ranking type, the same way as Onthelist.
    /// </summary>
    public override bool ParseThriftGuildRankAward(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vGuildRankAward = new GuildRankAwardArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vGuildRankAward, dat);
        GuildRankAwardReader.Array2Hash(vGuildRankAward, ref mapGuildRankAward);
        return true;
    }

    public override bool ParseThriftChallengeLine(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vChallengeLine = new ChallengeLineArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vChallengeLine, dat);
        ChallengeLineReader.Array2Hash(vChallengeLine, ref mapChallengeLine);
        return true;
    }

    public override bool ParseThriftRankingTitle(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vRankingTitle = new RankingTitleArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vRankingTitle, dat);
        RankingTitleReader.Array2Hash(vRankingTitle, ref mapRankingTitle);
        return true;
    }

    public override bool ParseThriftPopularityCourse(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vPopularityCourse = new PopularityCourseArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vPopularityCourse, dat);
        PopularityCourseReader.Array2Hash(vPopularityCourse, ref mapPopularityCourse);
        return true;
    }

    public override bool ParseThriftKeepRankingAward(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vKeepRankingAward = new KeepRankingAwardArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vKeepRankingAward, dat);
        KeepRankingAwardReader.Array2Hash(vKeepRankingAward, ref mapKeepRankingAward);
        return true;
    }

    public override bool ParseThriftItemConflict(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vItemConflict = new ItemConflictArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vItemConflict, dat);
        ItemConflictReader.Array2Hash(vItemConflict, ref mapItemConflict);
        return true;
    }

    /// <summary>
    /// After this, lookups by id go through the table, while GetLotteryDataByItemId scans the new
    /// list.
    /// </summary>
    public override bool ParseThriftLotteryData(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vLotteryData = new LotteryDataArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vLotteryData, dat);
        LotteryDataReader.Array2Hash(vLotteryData, ref mapLotteryData);
        return true;
    }

    public override bool ParseThriftBaseFruitSlots(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vBaseFruitSlots = new BaseFruitSlotsArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vBaseFruitSlots, dat);
        BaseFruitSlotsReader.Array2Hash(vBaseFruitSlots, ref mapBaseFruitSlots);
        return true;
    }

    public override bool ParseThriftPopularityLevel(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vPopularityLevel = new PopularityLevelArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vPopularityLevel, dat);
        PopularityLevelReader.Array2Hash(vPopularityLevel, ref mapPopularityLevel);
        return true;
    }

    public override bool ParseThriftReNewSign(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vReNewSign = new ReNewSignArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vReNewSign, dat);
        ReNewSignReader.Array2Hash(vReNewSign, ref mapReNewSign);
        return true;
    }

    public override bool ParseThriftActionPowerMarketInfo(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vActionPowerMarketInfo = new ActionPowerMarketInfoArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vActionPowerMarketInfo, dat);
        ActionPowerMarketInfoReader.Array2Hash(vActionPowerMarketInfo, ref mapActionPowerMarketInfo);
        return true;
    }

    public override bool ParseThriftMissionRandomLimit(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vMissionRandomLimit = new MissionRandomLimitArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vMissionRandomLimit, dat);
        MissionRandomLimitReader.Array2Hash(vMissionRandomLimit, ref mapMissionRandomLimit);
        return true;
    }

    public override bool ParseThriftMissionRandomMusic(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vMissionRandomMusic = new MissionRandomMusicArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vMissionRandomMusic, dat);
        MissionRandomMusicReader.Array2Hash(vMissionRandomMusic, ref mapMissionRandomMusic);
        return true;
    }

    public override bool ParseThriftMissionRandomAward(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vMissionRandomAward = new MissionRandomAwardArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vMissionRandomAward, dat);
        MissionRandomAwardReader.Array2Hash(vMissionRandomAward, ref mapMissionRandomAward);
        return true;
    }

    public override bool ParseThriftMissionNameList(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vMissionNameList = new MissionNameListArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vMissionNameList, dat);
        MissionNameListReader.Array2Hash(vMissionNameList, ref mapMissionNameList);
        return true;
    }

    public override bool ParseThriftMissionRushBuyList(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vMissionRushBuyList = new MissionRushBuyListArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vMissionRushBuyList, dat);
        MissionRushBuyListReader.Array2Hash(vMissionRushBuyList, ref mapMissionRushBuyList);
        return true;
    }

    public override bool ParseThriftMissionHPList(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vMissionHPList = new MissionHPListArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vMissionHPList, dat);
        MissionHPListReader.Array2Hash(vMissionHPList, ref mapMissionHPList);
        return true;
    }

    public override bool ParseThriftMissionMusicRefreshList(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vMissionMusicRefreshList = new MissionMusicRefreshListArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vMissionMusicRefreshList, dat);
        MissionMusicRefreshListReader.Array2Hash(vMissionMusicRefreshList, ref mapMissionMusicRefreshList);
        return true;
    }

    public override bool ParseThriftActivityLevel(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vActivityLevel = new ActivityLevelArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vActivityLevel, dat);
        ActivityLevelReader.Array2Hash(vActivityLevel, ref mapActivityLevel);
        return true;
    }

    public override bool ParseThriftAwardShow(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vAwardShow = new AwardShowArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vAwardShow, dat);
        AwardShowReader.Array2Hash(vAwardShow, ref mapAwardShow);
        return true;
    }

    public override bool ParseThriftCreatePlayerLine(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vCreatePlayerLine = new CreatePlayerLineArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vCreatePlayerLine, dat);
        CreatePlayerLineReader.Array2Hash(vCreatePlayerLine, ref mapCreatePlayerLine);
        return true;
    }

    public override bool ParseThriftMallAvatarDiy(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vMallAvatarDiy = new MallAvatarDiyArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vMallAvatarDiy, dat);
        MallAvatarDiyReader.Array2Hash(vMallAvatarDiy, ref mapMallAvatarDiy);
        return true;
    }

    public override bool ParseThriftVIPLevel(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vVIPLevel = new VIPLevelArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vVIPLevel, dat);
        VIPLevelReader.Array2Hash(vVIPLevel, ref mapVIPLevel);
        return true;
    }

    public override bool ParseThriftPlayerTag(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vPlayerTag = new PlayerTagArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vPlayerTag, dat);
        PlayerTagReader.Array2Hash(vPlayerTag, ref mapPlayerTag);
        return true;
    }

    public override bool ParseThriftAvatarDIY(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vAvatarDIY = new AvatarDIYArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vAvatarDIY, dat);
        AvatarDIYReader.Array2Hash(vAvatarDIY, ref mapAvatarDIY);
        return true;
    }

    public override bool ParseThriftActivityTask(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vActivityTask = new ActivityTaskArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vActivityTask, dat);
        ActivityTaskReader.Array2Hash(vActivityTask, ref mapActivityTask);
        return true;
    }

    /// <summary>
    /// ActivityResourceReader fills two tables from one array: by id, and by EVipResStyle holding
    /// lists. Both are passed by ref.
    /// </summary>
    public override bool ParseThriftActivityResource(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vActivityResource = new ActivityResourceArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vActivityResource, dat);
        ActivityResourceReader.Array2Hash(vActivityResource, ref mapActivityResource, ref mapActivityResourceByStyle);
        return true;
    }

    public override bool ParseThriftConstellationSwapLine(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vConstellationSwapLine = new ConstellationSwapLineArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vConstellationSwapLine, dat);
        ConstellationSwapLineReader.Array2Hash(vConstellationSwapLine, ref mapConstellationSwapLine);
        return true;
    }

    public override bool ParseThriftStagePoint(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vStagePoint = new StagePointArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vStagePoint, dat);
        StagePointReader.Array2Hash(vStagePoint, ref mapStagePoint);
        return true;
    }

    public override bool ParseThriftStageCfg(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vStageCfg = new StageCfgArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vStageCfg, dat);
        StageCfgReader.Array2Hash(vStageCfg, ref mapStageCfg);
        return true;
    }

    public override bool ParseThriftCameraList(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vCameraList = new CameraListArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vCameraList, dat);
        CameraListReader.Array2Hash(vCameraList, ref mapCameraList);
        return true;
    }

    public override bool ParseThriftFound(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vFound = new FoundArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vFound, dat);
        FoundReader.Array2Hash(vFound, ref mapFound);
        return true;
    }

    public override bool ParseThriftVIPRight(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vVIPRight = new VIPRightArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vVIPRight, dat);
        VIPRightReader.Array2Hash(vVIPRight, ref mapVIPRight);
        return true;
    }

    public override bool ParseThriftDanceSoloList(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vDanceSoloList = new DanceSoloListArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vDanceSoloList, dat);
        DanceSoloListReader.Array2Hash(vDanceSoloList, ref mapDanceSoloList);
        return true;
    }

    /// <summary>
    /// One pass fills the id table and sorts rows into the main, branch and daily course lists that
    /// GetBaseCourse(eType) returns.
    /// </summary>
    public override bool ParseThriftBaseCourse(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vBaseCourse = new BaseCourseArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vBaseCourse, dat);
        BaseCourseReader.Array2Hash(vBaseCourse, ref mapBaseCourse, ref MainTaskCourse,
            ref BranchTaskCourse, ref DailyTaskCourse);
        return true;
    }

    public override bool ParseThriftPrivityTest(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vPrivityTest = new PrivityTestArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vPrivityTest, dat);
        PrivityTestReader.Array2Hash(vPrivityTest, ref mapPrivityTest);
        return true;
    }

    public override bool ParseThriftRedHeartRandom(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vRedHeartRandom = new RedHeartRandomArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vRedHeartRandom, dat);
        RedHeartRandomReader.Array2Hash(vRedHeartRandom, ref mapRedHeartRandom);
        return true;
    }

    public override bool ParseThriftBestFriendExp(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vBestFriendExp = new BestFriendExpArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vBestFriendExp, dat);
        BestFriendExpReader.Array2Hash(vBestFriendExp, ref mapBestFriendExp);
        return true;
    }

    public override bool ParseThriftLoverExp(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vLoverExp = new LoverExpArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vLoverExp, dat);
        LoverExpReader.Array2Hash(vLoverExp, ref mapLoverExp);
        return true;
    }

    public override bool ParseThriftSpouseExp(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vSpouseExp = new SpouseExpArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vSpouseExp, dat);
        SpouseExpReader.Array2Hash(vSpouseExp, ref mapSpouseExp);
        return true;
    }

    public override bool ParseThriftSocialAnimation(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vSocialAnimation = new SocialAnimationArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vSocialAnimation, dat);
        SocialAnimationReader.Array2Hash(vSocialAnimation, ref mapSocialAnimation);
        return true;
    }

    public override bool ParseThriftBaseGuild(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vBaseGuild = new BaseGuildArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vBaseGuild, dat);
        BaseGuildReader.Array2Hash(vBaseGuild, ref mapBaseGuild);
        return true;
    }

    public override bool ParseThriftTouchAnimation(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vTouchAnimation = new TouchAnimationArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vTouchAnimation, dat);
        TouchAnimationReader.Array2Hash(vTouchAnimation, ref mapTouchAnimation);
        return true;
    }

    public override bool ParseThriftRedHeartType(Stream stream)
    {
        byte[] dat = new byte[stream.Length];
        stream.Read(dat, 0, (int)stream.Length);
        stream.Close();

        vRedHeartType = new RedHeartTypeArray();
        ZenmeTec.ClientThriftSerialize.DeSerialize(vRedHeartType, dat);
        RedHeartTypeReader.Array2Hash(vRedHeartType, ref mapRedHeartType);
        return true;
    }

    /// <summary>
    /// Loads a fixed set of tables from one directory, one file after another, in the order below.
    /// Each file name is appended to szDir as is, so szDir must end with a path separator; for
    /// example "Data/" plus "MusicList_TxtPKG.bytes". A missing file makes LoadXmlFile throw, which
    /// stops the files after it from loading.
    /// </summary>
    public override void LoadAllXmlForPackage(string szDir)
    {
        MemoryStream stream = LoadXmlFile(szDir + "ActionList_TxtPKG.bytes");
        // ret carries each Parse method's result; a false result is logged, and loading goes on
        // with the next file.
        bool ret = ParseThriftAnimList(stream);
        if (ret == false)
        {
            ClientLog.Instance.LogError("Load xml error: ActionList_TxtPKG.bytes!");
        }

        stream = LoadXmlFile(szDir + "BaseAvatar_TxtPKG.bytes");
        ret = ParseThriftBaseAvatar(stream);
        if (ret == false)
        {
            ClientLog.Instance.LogError("Load xml error: BaseAvatar.bytes!");
        }

        // BaseCfg loads here, and every getter that reads baseCfg directly depends on this step
        // having run.
        stream = LoadXmlFile(szDir + "BaseCfg_TxtPKG.bytes");
        ret = ParseThriftBaseCfg(stream);
        if (ret == false)
        {
            ClientLog.Instance.LogError("Load xml error: BaseCfg_TxtPKG.xml!");
        }

        stream = LoadXmlFile(szDir + "BaseItem_TxtPKG.bytes");
        ret = ParseThriftBaseItem(stream);
        if (ret == false)
        {
            ClientLog.Instance.LogError("Load xml error: BaseItem_TxtPKG.bytes!");
        }

        stream = LoadXmlFile(szDir + "EffectList_TxtPKG.bytes");
        ret = ParseThriftEffectList(stream);
        if (ret == false)
        {
            ClientLog.Instance.LogError("Load xml error: EffectList_TxtPKG.bytes!");
        }

        stream = LoadXmlFile(szDir + "HelpUI_TxtPKG.bytes");
        ret = ParseThriftHelpSetting(stream);
        if (ret == false)
        {
            ClientLog.Instance.LogError("Load xml error: HelpUI_TxtPKG.bytes!");
        }

        // Loading the music list here is what makes GetMusicList, GetMusicListByIndex and
        // GetMusicListCount return data.
        stream = LoadXmlFile(szDir + "MusicList_TxtPKG.bytes");
        ret = ParseThriftMusicList(stream);
        if (ret == false)
        {
            ClientLog.Instance.LogError("Load xml error: MusicList_TxtPKG.bytes!");
        }

        stream = LoadXmlFile(szDir + "PlayerIcon_TxtPKG.bytes");
        ret = ParseThriftPlayerIcon(stream);
        if (ret == false)
        {
            ClientLog.Instance.LogError("Load xml error: PlayerIcon_TxtPKG.bytes!");
        }

        stream = LoadXmlFile(szDir + "SoundList_TxtPKG.bytes");
        ret = ParseThriftSoundList(stream);
        if (ret == false)
        {
            ClientLog.Instance.LogError("Load xml error: SoundList_TxtPKG.bytes!");
        }

        stream = LoadXmlFile(szDir + "UIAssetList_TxtPKG.bytes");
        ret = ParseThriftUIAssetList(stream);
        if (ret == false)
        {
            ClientLog.Instance.LogError("Load xml error: UIAssetList_TxtPKG.bytes!");
        }

        stream = LoadXmlFile(szDir + "Tutorial_TxtPKG.bytes");
        ret = ParseThriftTutorialLine(stream);
        if (ret == false)
        {
            ClientLog.Instance.LogError("Load xml error: Tutorial_TxtPKG.bytes!");
        }

        stream = LoadXmlFile(szDir + "CameraList_TxtPKG.bytes");
        ret = ParseThriftCameraList(stream);
        if (ret == false)
        {
            ClientLog.Instance.LogError("Load xml error: CameraList_TxtPKG.bytes!");
        }

        stream = LoadXmlFile(szDir + "StageCfg_TxtPKG.bytes");
        ret = ParseThriftStageCfg(stream);
        if (ret == false)
        {
            ClientLog.Instance.LogError("Load xml error: StageCfg_TxtPKG.bytes!");

        }

        // This step fills both resource tables, by id and by style.
        stream = LoadXmlFile(szDir + "ActivityResource_TxtPKG.bytes");
        ret = ParseThriftActivityResource(stream);
        if (ret == false)
        {
            ClientLog.Instance.LogError("Load xml error: ActivityResource_TxtPKG.bytes!");
        }

        stream = LoadXmlFile(szDir + "avatardiy_txtpkg.bytes");
        ret = ParseThriftAvatarDIY(stream);
        if (ret == false)
        {
            ClientLog.Instance.LogError("Load xml error: avatardiy_txtpkg.bytes!");
        }

        // Lottery data loads last. GetLotteryData and GetLotteryDataByItemId return null until
        // then.
        stream = LoadXmlFile(szDir + "lottery_txtpkg.bytes");
        ret = ParseThriftLotteryData(stream);
        if (ret == false)
        {
            ClientLog.Instance.LogError("Load xml error: lottery_txtpkg.bytes!");
        }
    }

    /// <summary>
    /// Loads only the message table from szDir, so GetMessageTxt can be used without the full
    /// package load.
    /// </summary>
    public override void LoadNGUIStartXml(string szDir)
    {
        MemoryStream stream = LoadXmlFile(szDir + "Message_TxtPKG.bytes");
        bool ret = ParseThriftMessageTxt(stream);
        if (ret == false)
        {
            ClientLog.Instance.LogError("Load xml error: Message_TxtPKG.bytes!");
        }
    }

    /// <summary>
    /// 加载Xml文件
    /// </summary>
    /// <param name="szName">Xml文件名</param>
    public static MemoryStream LoadXmlFile(string szName)
    {
        // FileMode.Open throws when the file does not exist. The whole file is read into a byte
        // array and wrapped in a MemoryStream positioned at 0, which the Parse methods read from
        // and then close.
        FileStream fStream = new FileStream(szName, FileMode.Open, FileAccess.Read, FileShare.Read);
        int ilength = (int)fStream.Length;
        byte[] pBuf = new byte[ilength];
        fStream.Read(pBuf, 0, ilength);
        fStream.Close();
        MemoryStream mStream = new MemoryStream(pBuf);
        return mStream;
    }
}
