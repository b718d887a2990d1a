/*
 * Declares the contract a table loader must fulfil: turning packed design data into records and
 * then answering lookups on them. The parse methods each take a Stream and fill one table,
 * ParseAllData takes a whole string, and the two load methods take a directory. The getters take
 * no data of their own, so what they return has to come from state that an implementation filled
 * earlier through those entry points. Most tables pair an id lookup with a call that returns every
 * row, and a few tables are handed out as untyped Hashtables. How rows are stored, and what a
 * lookup gives for an unknown id, is left to each subclass.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Transport;
using System.IO;

/// <summary>
/// Holds no state and no code, so every rule about ordering, caching and failure lives in the
/// subclass that is actually in use.
/// </summary>
public abstract class ILoader
{

    #region 读取阶段
	/// <summary>
	/// The one parse entry that takes a string instead of a Stream. Its bool result is the only
	/// failure signal the contract offers for a whole-data load.
	/// </summary>
	public abstract bool ParseAllData(string szData);

    /// <summary>
    /// The three note-chart getters need the full key of music id, level and lovers flag. Their
    /// parse counterparts further down return void rather than bool, so a failed chart parse cannot
    /// be seen from the return value.
    /// </summary>
    public abstract DynInputData GetDynInputData(int nMusicId, int nLevel, bool bIsLovers);

    public abstract TrdInputData GetTrdInputData(int nMusicId, int nLevel, bool bIsLovers);

    public abstract BtlInputData GetBtlInputData(int nMusicId, int nLevel, bool bIsLovers);

    /// <summary>
    /// Recharge rows are keyed by a string, while most other tables use an int id. The list
    /// overload returns every row without filtering.
    /// </summary>
    public abstract Recharge GetRecharge(string nId);

    public abstract List<Recharge> GetRecharge();

    /// <summary>
    /// Items and avatars each come as a single-row lookup plus a whole Hashtable. The table form is
    /// untyped, so a caller must cast both keys and values to whatever the implementation stores.
    /// </summary>
    public abstract BaseItem GetBaseItem(int nItemId);

	public abstract Hashtable GetBaseItemTable();

    public abstract BaseAvatar GetBaseAvatar(int nAvatarId);

    public abstract Hashtable GetBaseAvatarTable();

    public abstract LimitDataGroup GetLimitDataGroup(int nLimitId);

    public abstract FuncDataGroup GetFuncDataGroup(int nFuncId);

    /// <summary>
    /// Animation, effect, music and sound ids are short rather than int, so a caller holding an int
    /// id must narrow it first.
    /// </summary>
    public abstract AnimListTabLine GetAnimData(short nAnimId);

    public abstract Hashtable GetAnimDataTable();

    public abstract ParticleTabLine GetEffectList(short nEffectId);

    public abstract Hashtable GetEffectListTable();

    /// <summary>
    /// notice: should get music list from GameLogic.GetMusicList() !!!
    /// </summary>
    public abstract List<MusicListTabLine> GetMusicList();

    /// <summary>
    /// notice: should get music list from GameLogic.GetMusicList() !!!
    /// </summary>
    public abstract MusicListTabLine GetMusicList(short nMusicId);

    /// <summary>
    /// notice: should get music list from GameLogic.GetMusicList() !!!
    /// </summary>
    public abstract MusicListTabLine GetMusicListByIndex(int iIndex);

    /// <summary>
    /// Together with GetMusicListByIndex, this allows the music rows to be walked by position. The
    /// valid index range follows from this count.
    /// </summary>
    public abstract int GetMusicListCount();

    public abstract SoundListTabLine GetSoundList(short nSndId);

    /// <summary>
    /// Note-level rows are looked up by level number, not by a table id.
    /// </summary>
    public abstract NoteLevData GetNoteLevData(int nLvl);

    public abstract UIAssetListTabLine GetUIAssetList(int nId);

    public abstract Hashtable GetUIAssetListTable();

    /// <summary>
    /// Takes no key, because the score options are served as one record rather than as rows.
    /// </summary>
    public abstract ScoreOption GetScoreOption();

    public abstract HelpSetting GetHelpSetting(int nId);

    public abstract Hashtable GetHelpSettingTable();

    public abstract BaseActive GetBaseActive(int nId);

    public abstract List<BaseActive> GetBaseActive();

    /// <summary>
    /// Offline point rows are keyed by a difficulty value instead of an id.
    /// </summary>
    public abstract OfflinePoint GetOfflinePoint(int nDif);

    #region PerfectScoreData

    /// <summary>
    /// A perfect score is resolved from dance mode, song id and level together, and the result is a
    /// plain int rather than a record. Its table is filled by ParsePerfectScoreData, which has no
    /// Thrift-named twin.
    /// </summary>
    public abstract int GetPerfectScoreData(EDanceMode eDanceMode, int iSongId, int iLevel);

    #endregion

    public abstract RRCheckIn GetRRCheckIn(int nId);

    public abstract TutorialLine GetTutorialLine(int nId);

    public abstract List<TutorialLine> GetTutorialLine();

    public abstract GiftList GetGiftList(int nId);

    public abstract List<GiftList> GetGiftList();

    public abstract Level GetLevel(int nId);

    public abstract List<Level> GetLevel();

    public abstract int GetLevelCount();

    public abstract LevelCourse GetLevelCourse(int nId);

    public abstract List<LevelCourse> GetLevelCourse();

    public abstract PlatformShare GetPlatformShare(int nId);

    public abstract List<PlatformShare> GetPlatformShare();

    /// <summary>
    /// The tables keyed by ERankingType differ in shape. Onthelist and GuildRankAward give a list
    /// for one ranking type, while ChallengeLine, RankingTitle and KeepRankingAward give a single
    /// row per type.
    /// </summary>
    public abstract List<Onthelist> GetOnthelist(ERankingType type);

    public abstract List<Onthelist> GetOnthelist();

    public abstract List<GuildRankAward> GetGuildRankAward(ERankingType type);

    public abstract List<GuildRankAward> GetGuildRankAward();

    public abstract ChallengeLine GetChallengeLine(ERankingType type);

    public abstract List<ChallengeLine> GetChallengeLine();

    public abstract RankingTitle GetRankingTitle(ERankingType type);

    public abstract List<RankingTitle> GetRankingTitle();

    /// <summary>
    /// From here on, most tables follow the same pattern of an int id lookup next to a call that
    /// returns all rows.
    /// </summary>
    public abstract CreatePlayerLine GetCreatePlayerLine(int id);

    public abstract List<CreatePlayerLine> GetCreatePlayerLine();

    public abstract MallAvatarDiy GetMallAvatarDiy(int id);

    public abstract List<MallAvatarDiy> GetMallAvatarDiy();

    // 人气活动
    public abstract PopularityCourse GetPopularityCourse(int Id);

    public abstract List<PopularityCourse> GetPopularityCourse();

    /// <summary>
    /// A count is offered only for a few tables, such as music, levels and this one. For the others
    /// the caller takes the Count of the full list.
    /// </summary>
    public abstract int GetPopularityCourseCount();

    public abstract KeepRankingAward GetKeepRankingAward(ERankingType type);

    public abstract List<KeepRankingAward> GetKeepRankingAward();

    /// <summary>
    /// Filters award rows by both group id and the Sex argument, so the same group can show
    /// different rows for each sex.
    /// </summary>
    public abstract List<AwardShow> GetAwardShowByGroupId(int nGroupId, int Sex);

    /// <summary>
    /// Lottery rows are keyed by long. GetLotteryDataByItemId below finds a row by item id instead,
    /// so two different keys reach the same table.
    /// </summary>
    public abstract LotteryData GetLotteryData(long nId);

    public abstract List<LotteryData> GetLotteryData();

    public abstract LotteryData GetLotteryDataByItemId(long id);

    public abstract BaseFruitSlots GetBaseFruitSlots(int id);

    public abstract List<BaseFruitSlots> GetBaseFruitSlots();

    /// <summary>
    /// The fruit slots table is looked up by an int row id, but its by-item lookup takes a long.
    /// </summary>
    public abstract BaseFruitSlots GetBaseFruitSlotsByItemId(long id);

    public abstract ItemConflict GetItemConflict(int id);

    public abstract List<ItemConflict> GetItemConflict();

    public abstract PopularityLevel GetPopularityLevel(int nId);

    public abstract List<PopularityLevel> GetPopularityLevel();

    // 活动(大活动)

    public abstract ActivityTask GetActivityTask(int nId);
    public abstract List<ActivityTask> GetActivityTask();

    public abstract ActivityResource GetActivityResource(int nId);

    /// <summary>
    /// Returns only the activity resources of one EVipResStyle, while the overload without
    /// arguments returns them all.
    /// </summary>
    public abstract List<ActivityResource> GetActivityResource(EVipResStyle eStyle);

    public abstract List<ActivityResource> GetActivityResource();

    /// <summary>
    /// Rows are found by a pair made of a constellation id and a star value, so neither number
    /// alone picks a row.
    /// </summary>
    public abstract ConstellationSwapLine GetConstellationSwapLine(int nConsId, int nStar);

    public abstract List<ConstellationSwapLine> GetConstellationSwapLine();

    // 大活动头像框
    public abstract AvatarDIY GetAvatarDIY(int nId);

    public abstract List<AvatarDIY> GetAvatarDIY();

    public abstract ActivityLevel GetActivityLevel(int nId);

    public abstract List<ActivityLevel> GetActivityLevel();

    // 自动续签

    public abstract ReNewSign GetReNewSign(int nId);

    public abstract List<ReNewSign> GetReNewSign();

    // 活力值市场
    public abstract ActionPowerMarketInfo GetActionPowerMarketInfo(int nId);

    public abstract List<ActionPowerMarketInfo> GetActionPowerMarketInfo();

    // 随机任务 begin
    public abstract MissionRandomLimit GetMissionRandomLimit(int nId);

    public abstract List<MissionRandomLimit> GetMissionRandomLimit();

    public abstract MissionRandomMusic GetMissionRandomMusic(int nId);

    public abstract List<MissionRandomMusic> GetMissionRandomMusic();

    public abstract MissionRandomAward GetMissionRandomAward(int nId);

    public abstract List<MissionRandomAward> GetMissionRandomAward();

    public abstract MissionNameList GetMissionNameList(int nId);

    public abstract List<MissionNameList> GetMissionNameList();

    public abstract MissionRushBuyList GetMissionRushBuyList(int nId);

    public abstract List<MissionRushBuyList> GetMissionRushBuyList();

    public abstract MissionHPList GetMissionHPList(int nId);

    public abstract List<MissionHPList> GetMissionHPList();

    public abstract MissionMusicRefreshList GetMissionMusicRefreshList(int nId);

    public abstract List<MissionMusicRefreshList> GetMissionMusicRefreshList();

    // 随机任务 end

    // 奖励表现
    public abstract AwardShow GetAwardShow(int nId);

    public abstract List<AwardShow> GetAwardShow();

    // 会员
    public abstract VIPLevel GetVIPLevel(int nId);

    public abstract List<VIPLevel> GetVIPLevel();
    // 会员权限
    public abstract VIPRight GetVIPRight(int nId);

    public abstract List<VIPRight> GetVIPRight();

    // 舞者相关begin。
    public abstract PlayerTag GetPlayerTag(int nId);

    public abstract List<PlayerTag> GetPlayerTag();

    public abstract StageCfg GetStageCfg(int nId);
    public abstract List<StageCfg> GetStageCfg();

    public abstract StagePoint GetStagePoint(int nId);
    public abstract List<StagePoint> GetStagePoint();

    public abstract CameraList GetCameraList(int nId);

    public abstract List<CameraList> GetCameraList();

    public abstract PrivityTest GetPrivityTest(int nId);

    public abstract List<PrivityTest> GetPrivityTest();

    public abstract RedHeartRandom GetRedHeartRandom(int nId);

    public abstract List<RedHeartRandom> GetRedHeartRandom();

    /// <summary>
    /// Guild rows are keyed by guild level.
    /// </summary>
    public abstract BaseGuild GetBaseGuild(int level);

    public abstract List<BaseGuild> GetBaseGuild();

    public abstract TouchAnimation GetTouchAnimation(int nId);

    public abstract List<TouchAnimation> GetTouchAnimation();

    public abstract RedHeartType GetRedHeartType(int nId);

    public abstract List<RedHeartType> GetRedHeartType();

    public abstract BestFriendExp GetBestFriendExp(int nId);

    public abstract List<BestFriendExp> GetBestFriendExp();

    public abstract LoverExp GetLoverExp(int nId);

    public abstract List<LoverExp> GetLoverExp();

    public abstract SpouseExp GetSpouseExp(int nId);

    public abstract List<SpouseExp> GetSpouseExp();
    
    public abstract SocialAnimation GetSocialAnimation(int nId);

    public abstract List<SocialAnimation> GetSocialAnimation();

    public abstract BaseCourse GetBaseCourse(int nId);

    public abstract List<BaseCourse> GetBaseCourse();

    /// <summary>
    /// Filters courses by ZenmeTec.ECourseType, as an alternative to the id lookup and the full
    /// list above.
    /// </summary>
    public abstract List<BaseCourse> GetBaseCourse(ZenmeTec.ECourseType eType);

    public abstract Found GetFound(int nId);
    // 舞者相关end。

    public abstract List<Found> GetFound();

    public abstract DanceSoloList GetDanceSoloList(int nId);

    public abstract List<DanceSoloList> GetDanceSoloList();

    public abstract BtlNoteLib GetBtlNoteLib(int nId);

    /*********************************************聊天文本占位符&!***********************************************/
    public abstract string GetMessageTxt(int bId);

    /// <summary>
    /// Returns the whole MessageTxt record, while GetMessageTxt above gives only a string for an
    /// id.
    /// </summary>
    public abstract MessageTxt GetMessageTxtData(int nId);

    public abstract ExpressionTxt GetExpressionTxt(int bId);

    /// <summary>
    /// Expression rows can be found by id or by their description text. The latter relies on
    /// descriptions being unique within the table.
    /// </summary>
    public abstract ExpressionTxt GetExpressionTxt(string szDesc);

    public abstract List<ExpressionTxt> GetExpressionTxt();

    /// <summary>
    /// Player icons are keyed by a string id.
    /// </summary>
    public abstract PlayerIcon GetPlayerIcon(string szId);

    public abstract List<PlayerIcon> GetPlayerIcon();

    /// <summary>
    /// Bad words, bad names and notifications are offered only as full lists, with no id lookup.
    /// </summary>
    public abstract List<BadWord> GetBadWord();
    public abstract List<BadWord> GetBadName();
    public abstract List<MessageNotification> GetMessageNotification();

    /// <summary>
    /// The base config is a single record. The methods below read indexed or model-keyed pieces of
    /// it.
    /// </summary>
    public abstract BaseCfg GetBaseCfg();

    /// <summary>
    /// Sex and model id are read by the same index, which runs over the initial avatars counted by
    /// InitAvatarCount.
    /// </summary>
    public abstract int GetSexFromBaseConfig(int iIndex);

    public abstract int GetModelIdFromBaseConfig(int iIndex);

    public abstract int InitAvatarCount();

    /// <summary>
    /// Once a model id is known, the avatar settings and its initial body, hair and leg parts can
    /// all be found from that one key.
    /// </summary>
    public abstract AvatarSettings GetAvatarInfoByModelIdFromBaseCfg(int iModelId);

    public abstract int GetInitAvatarBodyByModelId(int iModelId);

    public abstract int GetInitAvatarHairByModelId(int iModelId);

    public abstract int GetInitAvatarLegByModelId(int iModelId);

    /// <summary>
    /// A nude model is chosen by sex, avatar part and model index, and returned as a String.
    /// </summary>
    public abstract String GetNudePlayerModel(byte bSex, int iAvatarPart, int iModelIndex);

    /// <summary>
    /// The robot calls repeat the initial-avatar calls above for robots: index to model id and sex,
    /// model id to settings, plus a count.
    /// </summary>
    public abstract List<AvatarSettings> GetRobotAvatar();

	public abstract int GetRobotModelIdFromBaseConfig(int iIndex);

	public abstract AvatarSettings GetRobotAvatarInfoByModelIdFromBaseCfg(int iModelId);

    public abstract int GetRobotSexFromBaseConfig(int iIndex);

    public abstract int GetRobotAvatarCount();

    /// <summary>
    /// The tutorial avatar is chosen only by sex.
    /// </summary>
    public abstract AvatarSettings GetTutoAvatarBySex(byte bSex);

    public abstract ClientCfg GetClientCfg();

    public abstract RobotOfflineName GetRobotOfflineName();
    #endregion

    #region 解析阶段
    /// <summary>
    /// These three fill the chart tables read by the Dyn, Btl and Trd getters, with the lovers flag
    /// matching the flag those getters take.
    /// </summary>
    public abstract void ParseDynInputData(Stream stream, bool bIsLovers);

    public abstract void ParseBtlInputData(Stream stream, bool bIsLovers);

    public abstract void ParseTrdInputData(Stream stream, bool bIsLovers);

    /// <summary>
    /// Most tables have two parsers that differ only in a Thrift prefix in the name. Both take a
    /// Stream and report success as a bool, and the contract does not say which one a given load
    /// uses.
    /// </summary>
    public abstract bool ParseBaseActive(Stream stream);
    public abstract bool ParseThriftBaseActive(Stream stream);

    public abstract bool ParseOfflinePoint(Stream stream);
    public abstract bool ParseThriftOfflinePoint(Stream stream);

    public abstract bool ParseRRCheckIn(Stream stream);
    public abstract bool ParseThriftRRCheckIn(Stream stream);

    public abstract bool ParseBtlNoteLib(Stream stream);
    public abstract bool ParseThriftBtlNoteLib(Stream stream);

    #region 聊天文本占位符&!
    public abstract bool ParseMessageTxt(Stream stream);
    public abstract bool ParseThriftMessageTxt(Stream stream);

    public abstract bool ParseExpressionTxt(Stream stream);
    public abstract bool ParseThriftExpressionTxt(Stream stream);

    public abstract bool ParsePlayerIcon(Stream stream);
    public abstract bool ParseThriftPlayerIcon(Stream stream);

    public abstract bool ParseBadWord(Stream stream);
    public abstract bool ParseThriftBadWord(Stream stream);
    public abstract bool ParseBadName(Stream stream);
    public abstract bool ParseThriftBadName(Stream stream);

    public abstract bool ParseMessageNotification(Stream stream);
    public abstract bool ParseThriftMessageNotification(Stream stream);
	#endregion

    /// <summary>
    /// Has only this plain form, with no Thrift-named twin.
    /// </summary>
    public abstract bool ParseVosInputData(Stream stream);

    public abstract bool ParseRecharge(Stream stream);
    public abstract bool ParseThriftRecharge(Stream stream);

    public abstract bool ParseBaseItem(Stream stream);
    public abstract bool ParseThriftBaseItem(Stream stream);
    public abstract bool ParseBaseAvatar(Stream stream);
    public abstract bool ParseThriftBaseAvatar(Stream stream);
    public abstract bool ParseLimitDataGroup(Stream stream);
    public abstract bool ParseThriftLimitDataGroup(Stream stream);
    public abstract bool ParseFuncDataGroup(Stream stream);
    public abstract bool ParseThriftFuncDataGroup(Stream stream);

    public abstract bool ParseAnimList(Stream stream);
    public abstract bool ParseThriftAnimList(Stream stream);

    public abstract bool ParseEffectList(Stream stream);
    public abstract bool ParseThriftEffectList(Stream stream);

    public abstract bool ParseMusicList(Stream stream);
    public abstract bool ParseThriftMusicList(Stream stream);

    public abstract bool ParseSoundList(Stream stream);
    public abstract bool ParseThriftSoundList(Stream stream);

    public abstract bool ParseUIAssetList(Stream stream);
    public abstract bool ParseThriftUIAssetList(Stream stream);
    
    /// <summary>
    /// The Trd note library comes in two numbered variants, 2 and 4, each with its own pair of
    /// parsers.
    /// </summary>
    public abstract bool ParseTrdNoteLib2(Stream stream);
    public abstract bool ParseThriftTrdNoteLib2(Stream stream);
    public abstract bool ParseTrdNoteLib4(Stream stream);
    public abstract bool ParseThriftTrdNoteLib4(Stream stream);

    public abstract bool ParseScoreOption(Stream stream);
    public abstract bool ParseThriftScoreOption(Stream stream);

    public abstract bool ParseHelpSetting(Stream stream);
    public abstract bool ParseThriftHelpSetting(Stream stream);
    
    public abstract bool ParseBaseCfg(Stream stream);
    public abstract bool ParseThriftBaseCfg(Stream stream);

    public abstract bool ParseRobotOfflineName(Stream stream);
    public abstract bool ParseThriftRobotOfflineName(Stream stream);

    /// <summary>
    /// The perfect-score table, like the Vos data, has only the plain parser.
    /// </summary>
    public abstract bool ParsePerfectScoreData(Stream stream);
    public abstract bool ParseClientCfg(Stream stream);
    public abstract bool ParseThriftClientCfg(Stream stream);
    public abstract bool ParseTutorialLine(Stream stream);
    public abstract bool ParseThriftTutorialLine(Stream stream);

    /// <summary>
    /// From here to the end of the section, tables have only the Thrift-named parser, with no plain
    /// counterpart.
    /// </summary>
    public abstract bool ParseThriftGiftList(Stream stream);
    public abstract bool ParseThriftPlatformShare(Stream stream);
    public abstract bool ParseThriftLevel(Stream stream);
    public abstract bool ParseThriftLevelCourse(Stream stream);
    public abstract bool ParseThriftOnthelist(Stream stream);
    public abstract bool ParseThriftChallengeLine(Stream stream);
    public abstract bool ParseThriftRankingTitle(Stream stream);

    public abstract bool ParseThriftStagePoint(Stream stream);

    public abstract bool ParseThriftLotteryData(Stream stream);

    public abstract bool ParseThriftBaseFruitSlots(Stream stream);

    public abstract bool ParseThriftGuildRankAward(Stream stream);

    public abstract bool ParseThriftPopularityCourse(Stream stream);

    public abstract bool ParseThriftKeepRankingAward(Stream stream);
    // 活力值市场
    public abstract bool ParseThriftActionPowerMarketInfo(Stream stream);



    // 随机任务 begin
    public abstract bool ParseThriftMissionRandomLimit(Stream stream);

    public abstract bool ParseThriftMissionRandomMusic(Stream stream);

    public abstract bool ParseThriftMissionRandomAward(Stream stream);

    public abstract bool ParseThriftMissionNameList(Stream stream);

    public abstract bool ParseThriftMissionRushBuyList(Stream stream);

    public abstract bool ParseThriftMissionHPList(Stream stream);

    public abstract bool ParseThriftMissionMusicRefreshList(Stream stream);
    // 随机任务 end

    public abstract bool ParseThriftPopularityLevel(Stream stream);

    public abstract bool ParseThriftReNewSign(Stream stream);

    public abstract bool ParseThriftConstellationSwapLine(Stream stream);

    public abstract bool ParseThriftActivityLevel(Stream stream);

    public abstract bool ParseThriftActivityResource(Stream stream);

    public abstract bool ParseThriftAvatarDIY(Stream stream);

    public abstract bool ParseThriftActivityTask(Stream stream);

    public abstract bool ParseThriftCameraList(Stream stream);

    public abstract bool ParseThriftFound(Stream stream);

    public abstract bool ParseThriftDanceSoloList(Stream stream);

    public abstract bool ParseThriftVIPRight(Stream stream);

    public abstract bool ParseThriftBaseCourse(Stream stream);
	
    public abstract bool ParseThriftStageCfg(Stream stream);

    // 奖励表现
    public abstract bool ParseThriftAwardShow(Stream stream);
        
    // 会员
    public abstract bool ParseThriftVIPLevel(Stream stream);


    // 舞者相关begin。
    public abstract bool ParseThriftPlayerTag(Stream stream);

    public abstract bool ParseThriftCreatePlayerLine(Stream stream);

    public abstract bool ParseThriftMallAvatarDiy(Stream stream);

    public abstract bool ParseThriftPrivityTest(Stream stream);

    public abstract bool ParseThriftRedHeartRandom(Stream stream);

    public abstract bool ParseThriftBaseGuild(Stream stream);

    public abstract bool ParseThriftTouchAnimation(Stream stream);

    public abstract bool ParseThriftRedHeartType(Stream stream);

    public abstract bool ParseThriftBestFriendExp(Stream stream);

    public abstract bool ParseThriftLoverExp(Stream stream);

    public abstract bool ParseThriftSpouseExp(Stream stream);

    public abstract bool ParseThriftSocialAnimation(Stream stream);

    public abstract bool ParseThriftItemConflict(Stream stream);
    // 舞者相关end。
    #endregion

    #region 资源加载

    // 读取资源目录
    public abstract void LoadAllXmlForPackage(string szDir);
    
    /// <summary>
    /// Unlike the parsers, both load methods take a directory path and return nothing, so success
    /// or failure is not reported to the caller.
    /// </summary>
    public abstract void LoadNGUIStartXml(string szDir);
    #endregion
}
