/*
 * Loads the game's configuration tables from text packages in two stages, then serves them to the
 * rest of the client. Awake creates the XmlLoader and builds two parallel arrays, one of package
 * names and one of parse handlers, for the second stage. LoadFirstXmlData and LoadSecondXmlData
 * request packages through TextAssetMgr. Each callback wraps the bytes in a stream, hands them to
 * the matching parser on m_Loader and frees the asset; the expected last callback marks the stage
 * done and notifies DataManager. Song chart data is requested later, per song, and nearly every
 * other public method forwards to m_Loader, sometimes adding a filter, fallback or search.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;

// 配置数据加载
public class ClientDataLoader : MonoBehaviour
{
    /// <summary>
    /// Filled only when the defaultini package is parsed in LoadFirstDataCallBack;
    /// OnFirstDataLoadDone then reads the player name colours from it.
    /// </summary>
    private IniReader m_iniReader = new IniReader();

    /// <summary>
    /// Returns the one reader this component owns, whose contents come only from the defaultini
    /// package of the first stage.
    /// </summary>
    public IniReader DefaultIniReader
    {
        get
        {
            return m_iniReader;
        }
    }

    /// <summary>
    /// The loader must exist before InitSecondXmlFile runs, because that method binds every
    /// second-stage handler to methods of this m_Loader instance; with the two calls swapped, the
    /// handler array would be built from a null loader and fail.
    /// </summary>
    private void Awake()
    {
        m_Loader = new XmlLoader();
        InitSecondXmlFile();
    }

    /// <summary>
    /// Looked up on every access rather than cached, so TransPosX and TransPosY always use the
    /// current root size.
    /// </summary>
    private UIAutoAlignRoot autoAlignRoot
    {
        get
        {
            return GlobalScriptInstanceMgr.Instance._UIAutoAlignRoot;
        }
    }

    /// <summary>
    /// True only after OnFirstDataLoadDone has run; the loader check also keeps it false before
    /// Awake.
    /// </summary>
    public bool IsFirstDataLoad()
    {
        return (null != m_Loader && m_bFirstDataLoad);
    }

    /// <summary>
    /// Same rule for the second stage, whose flag is set by OnSecondDataLoadDone.
    /// </summary>
    public bool IsSecondDataLoad()
    {
        return (null != m_Loader && m_bSecondDataLoad);
    }

    /// <summary>
    /// Scales an x coordinate on a 1024-wide grid to the current root width in integer arithmetic,
    /// multiplying before dividing to keep precision: x 512 with a root width of 1280 gives
    /// 512*1280/1024 = 640, and any remainder is truncated.
    /// </summary>
    public int TransPosX(int x)
    {
        int ret = (x * autoAlignRoot.GetRootWidth()) / 1024;

        return ret;
    }

    /// <summary>
    /// Same scaling for y against a 768-high grid: y 384 with a root height of 900 gives
    /// 384*900/768 = 450.
    /// </summary>
    public int TransPosY(int y)
    {
        int ret = (y * autoAlignRoot.GetRootHeight()) / 768;

        return ret;
    }

    public List<MusicListTabLine> GetMusicData()
    {
        return m_Loader.GetMusicList();
    }

    /// <summary>
    /// The id is cast to short before the lookup, so ids above 32767 wrap, for example 40000
    /// becomes -25536.
    /// </summary>
    public MusicListTabLine GetMusicData(int iSongId)
    {
        return m_Loader.GetMusicList((short)iSongId);
    }

    /// <summary>
    /// Looks a row up by its position in the music list rather than by song id.
    /// </summary>
    public MusicListTabLine GetMusicDataByIndex(int iIndex)
    {
        return m_Loader.GetMusicListByIndex(iIndex);
    }

    /// <summary>
    /// Builds a new list on each call holding only the songs that have chart data for the given
    /// mode, in the loader's order; the loader's own list is left unchanged.
    /// </summary>
    public List<MusicListTabLine> GetMusicDataByMode(EDanceMode mode)
    {
        List<MusicListTabLine> originLst = GetMusicData();
        List<MusicListTabLine> filterLst = new List<MusicListTabLine>();

        // 按游戏方式进行过滤
        foreach (MusicListTabLine tab in originLst)
        {
            if (tab.IsHaveMusicData(mode))
            {
                filterLst.Add(tab);
            }
        }

        return filterLst;
    }

    /// <summary>
    /// Mode descriptions sit at consecutive message ids starting at 88: mode value 1 maps to 88,
    /// mode 2 to 89, and a mode value of 0 would land on 87.
    /// </summary>
    public string GetMusicModeDesc(EDanceMode mode)
    {
        int tabIndex = (int)MESSAGE_ID.MODE_DY + (int)mode - 1;

        return GetMessageTxt(tabIndex);
    }

    /// <summary>
    /// Level descriptions start at message 123 with no offset, so level value 0 maps to 123 and
    /// level 2 to 125.
    /// </summary>
    public string GetMusicLevelDesc(EMusicLevel level)
    {
        int tabIndex = (int)MESSAGE_ID.DIFF_LEVEL_EASY + (int)level;

        return GetMessageTxt(tabIndex);
    }

    public int GetMusicListCount()
    {
        return m_Loader.GetMusicListCount();
    }

    /// <summary>
    /// Returns null, not an empty string, when the song id has no row; GetSoundName below uses an
    /// empty string instead.
    /// </summary>
    public string GetMusicName(int iSongId)
    {
        MusicListTabLine musicData = GetMusicData(iSongId);
        if (null != musicData)
        {
            return musicData.M_szName;
        }

        return null;
    }

    /// <summary>
    /// Same null-on-miss rule as GetMusicName, reading the prefab name column.
    /// </summary>
    public string GetMusicPrefabName(int iSongId)
    {
        MusicListTabLine musicData = GetMusicData(iSongId);
        if (null != musicData)
        {
            return musicData.M_PrefabsName;
        }

        return null;
    }

    public UIAssetListTabLine GetUIAssetListData(GUIDefines.UI_ASSET_ID id)
    {
        return m_Loader.GetUIAssetList((int)id);
    }

    /// <summary>
    /// Requests the dynamic chart package for one song unless its data is already parsed. The level
    /// and lovers flag feed only that cache check; the whole song package is loaded. For song 12 in
    /// normal mode the package is dynamicmusicdata_12_txtpkg, and the tag DynamicMusicData_Split
    /// tells LoadModeInputDataCallBack which parser to run. When the data is already present
    /// nothing is requested and param.Handle is not called here.
    /// </summary>
    public void LoadDynInputData(int iSongId, EMusicLevel nLevel, BaseLoadParam param, bool bIsLoversMode)
    {
        if (null != GetDynInputData(iSongId, nLevel, bIsLoversMode))
        {
            return;
        }

        string txtPkgName = string.Empty;
        string szParamName = string.Empty;

        if (bIsLoversMode)
        {
            txtPkgName = "dynlvsdata_" + iSongId + "_txtpkg";
            szParamName = "DynamicLvsData_Split";
        }
        else
        {
            txtPkgName = "dynamicmusicdata_" + iSongId + "_txtpkg";
            szParamName = "DynamicMusicData_Split";
        }

        // The callback takes over from here: it parses, frees the asset, then runs param's
        // handler.
        TextAssetMgr.LoadAsset(txtPkgName, LoadModeInputDataCallBack, new ParamData(szParamName, param));
    }

    /// <summary>
    /// Same pattern as LoadDynInputData for the TRA chart packages; for song 12 in lovers mode the
    /// package is trdlvsdata_12_txtpkg, tagged TRALvsData_Split.
    /// </summary>
    public void LoadTrdInputData(int iSongId, EMusicLevel nLevel, BaseLoadParam param, bool bIsLoversMode)
    {
        if (null != GetTrdInputData(iSongId, nLevel, bIsLoversMode))
        {
            return;
        }

        string txtPkgName = string.Empty;
        string szParamName = string.Empty;

        if (bIsLoversMode)
        {
            txtPkgName = "trdlvsdata_" + iSongId + "_txtpkg";
            szParamName = "TRALvsData_Split";
        }
        else
        {
            txtPkgName = "tramusicdata_" + iSongId + "_txtpkg";
            szParamName = "TRAMusicData_Split";
        }

        TextAssetMgr.LoadAsset(txtPkgName, LoadModeInputDataCallBack, new ParamData(szParamName, param));
    }

    /// <summary>
    /// Same pattern for the Btl chart packages, for example btlmusicdata_12_txtpkg tagged
    /// BtlMusicData_Split in normal mode.
    /// </summary>
    public void LoadBtlInputData(int iSongId, EMusicLevel nLevel, BaseLoadParam param, bool bIsLoversMode)
    {
        if (null != GetBtlInputData(iSongId, nLevel, bIsLoversMode))
        {
            return;
        }

        string txtPkgName = string.Empty;
        string szParamName = string.Empty;

        if (bIsLoversMode)
        {
            txtPkgName = "btllvsdata_" + iSongId + "_txtpkg";
            szParamName = "BtlLvsData_Split";
        }
        else
        {
            txtPkgName = "btlmusicdata_" + iSongId + "_txtpkg";
            szParamName = "BtlMusicData_Split";
        }

        TextAssetMgr.LoadAsset(txtPkgName, LoadModeInputDataCallBack, new ParamData(szParamName, param));
    }

    /// <summary>
    /// Returns null until the matching package has been parsed; the Load methods above treat that
    /// null as "not yet loaded".
    /// </summary>
    public DynInputData GetDynInputData(int iSongId, EMusicLevel nLevel, bool bIsLovers)
    {
        return m_Loader.GetDynInputData(iSongId, (int)nLevel, bIsLovers);
    }

    public TrdInputData GetTrdInputData(int iSongId, EMusicLevel nLevel, bool bIsLovers)
    {
        return m_Loader.GetTrdInputData(iSongId, (int)nLevel, bIsLovers);
    }

    public BtlInputData GetBtlInputData(int iSongId, EMusicLevel nLevel, bool bIsLovers)
    {
        return m_Loader.GetBtlInputData(iSongId, (int)nLevel, bIsLovers);
    }

    public LimitDataGroup GetLimitDataGroup(int iLimitId)
    {
        return m_Loader.GetLimitDataGroup(iLimitId);
    }
    public FuncDataGroup GetFuncDataGroup(int iFuncId)
    {
        return m_Loader.GetFuncDataGroup(iFuncId);
    }

    /// <summary>
    /// Returns an empty string when the animation id has no row; any type other than ANIM_TYPE_MALE
    /// reads the female column.
    /// </summary>
    public string GetAnimName(ANIM_TAB_TYPE type, int iAnimId)
    {
        // The animation id is cast to short, as in the other animation lookups, so ids above 32767
        // wrap.
        AnimListTabLine animData = m_Loader.GetAnimData((short)iAnimId);
        if (null != animData)
        {
            return (ANIM_TAB_TYPE.ANIM_TYPE_MALE == type ? animData.M_szMale : animData.M_szFemale);
        }

        return string.Empty;
    }
    /// <summary>
    /// These defaults stand when the animation has no row: fusion on, cut off.
    /// </summary>
    public void GetAnimFusionCut(int iAnimId, out bool bFusion, out bool bCut)
    {
        bFusion = true;
        bCut = false;

        // 配置表中的存储的是不融合
        AnimListTabLine animData = m_Loader.GetAnimData((short)iAnimId);
        if (null != animData)
        {
            // The table stores the opposite flag, so it is inverted here: a stored true yields
            // bFusion false.
            bFusion = !animData.Fusion;
            bCut = animData.Cut;
        }
    }
    /// <summary>
    /// Returns 0 when the animation has no row.
    /// </summary>
    public int GetAnimSplitCount(int iAnimId)
    {
        AnimListTabLine animData = m_Loader.GetAnimData((short)iAnimId);
        if (null != animData)
        {
            return animData.Split;
        }

        return 0;
    }

    /// <summary>
    /// The enum value is cast to short for the loader's sound lookup.
    /// </summary>
    public SoundListTabLine GetSoundData(SOUND_ID iSoundId)
    {
        return m_Loader.GetSoundList((short)iSoundId);
    }

    /// <summary>
    /// Callers pass a 1-based level and the loader is indexed from 0, so level 1 reads entry 0.
    /// </summary>
    public NoteLevData GetNoteLevData(int nLev)
    {
        return m_Loader.GetNoteLevData(nLev-1);
    }

    /// <summary>
    /// Gives an empty string on a missing row, unlike GetMusicName, which gives null.
    /// </summary>
    public string GetSoundName(SOUND_ID iSoundId)
    {
        SoundListTabLine soundData = GetSoundData(iSoundId);
        if (null != soundData)
        {
            return soundData.M_szName;
        }

        return string.Empty;
    }

    /// <summary>
    /// The particle id is cast to short, so ids above 32767 wrap.
    /// </summary>
    public ParticleTabLine GetParData(int iParId)
    {
        return m_Loader.GetEffectList((short)iParId);
    }

    public Recharge GetRecharge(string nId)
    {
        return m_Loader.GetRecharge(nId);
    }

    public List<Recharge> GetRecharge()
    {
        return m_Loader.GetRecharge();
    }

    public BaseItem GetBaseItem(int nId)
    {
        return m_Loader.GetBaseItem(nId);
    }

    public Hashtable GetBaseItemTable()
    {
        return m_Loader.GetBaseItemTable();
    }

    public BaseAvatar GetBaseAvatar(int nId)
    {
        return m_Loader.GetBaseAvatar(nId);
    }

    public ScoreOption GetScoreOption()
    {
        return m_Loader.GetScoreOption();
    }

    public HelpSetting GetHelpSetting(int nId)
    {
        return m_Loader.GetHelpSetting(nId);
    }

    public BaseCfg GetBaseCfg()
    {
        return m_Loader.GetBaseCfg();
    }

    /// <summary>
    /// Each of these four section properties returns null while BaseCfg is absent, that is, before
    /// the first stage has parsed basecfg_txtpkg.
    /// </summary>
    public CameraCfg cameraCfg
    {
        get
        {
            BaseCfg baseCfg = this.GetBaseCfg();
            if (null != baseCfg)
                return baseCfg.CameraCfg;

            return null;
        }
    }

    public SoundCfg soundCfg
    {
        get
        {
            BaseCfg baseCfg = this.GetBaseCfg();
            if (null != baseCfg)
                return baseCfg.SoundCfg;

            return null;
        }
    }

    public EffectCfg effectCfg
    {
        get
        {
            BaseCfg baseCfg = this.GetBaseCfg();
            if (null != baseCfg)
                return baseCfg.EffectCfg;

            return null;
        }
    }

    public TimeCfg timeCfg
    {
        get
        {
            BaseCfg baseCfg = this.GetBaseCfg();
            if (null != baseCfg)
                return baseCfg.TimeCfg;

            return null;
        }
    }

    /// <summary>
    /// Reads through BaseCfg directly to the per-BPM coefficient lookup, so it relies on the first
    /// stage having parsed basecfg_txtpkg.
    /// </summary>
    public float GetContractTimeCoefficient(int nBpm)
    {
        return GetBaseCfg().contractTimeCoefficient.getCoefficient(nBpm);
    }

    /// <summary>
    /// Returns 0 when BaseCfg or its default-music section is missing.
    /// </summary>
    public int GetDefaultMusicId()
    {
        BaseCfg baseCfg = this.GetBaseCfg();
        
        if (baseCfg == null || baseCfg.defaultMusic == null)
            return 0;

        return baseCfg.defaultMusic.nId;
    }

    /// <summary>
    /// Returns 0 when there is no offline point section, a result callers cannot tell apart from a
    /// configured limit of 0.
    /// </summary>
    public int GetOfflinePerDayMaxPoint()
    {
        BaseCfg baseCfg = GetBaseCfg();

        if (baseCfg == null || baseCfg.offlinePoint == null)
        {
            return 0;
        }

        return baseCfg.offlinePoint.nMaxPointPerDay;
    }
    public int GetSexFromBaseConfig(int iIndex)
    {
        return m_Loader.GetSexFromBaseConfig(iIndex);
    }
    public int GetRobotAvatarCount()
    {
        return m_Loader.GetRobotAvatarCount();
    }
    public int InitAvatarCount()
    {
        return m_Loader.InitAvatarCount();
    }

    public int GetRobotSexFromBaseConfig(int iIndex)
    {
        return m_Loader.GetRobotSexFromBaseConfig(iIndex);
    }
    public int GetModelIdFromBaseConfig(int iIndex)
    {
        return m_Loader.GetModelIdFromBaseConfig(iIndex);
    }
    public int GetRobotModelIdFromBaseConfig(int iIndex)
    {
        return m_Loader.GetRobotModelIdFromBaseConfig(iIndex);
    }


    public AvatarSettings GetTutoAvatarBySex(byte bSex)
    {
        return m_Loader.GetTutoAvatarBySex(bSex);
    }

    public List<AvatarSettings> GetRobotAvatar()
    {
        return m_Loader.GetRobotAvatar();
    }

    public AvatarSettings GetAvatarInfoByModelIdFromBaseCfg(int iModelId)
    {
        return m_Loader.GetAvatarInfoByModelIdFromBaseCfg(iModelId);
    }

    public AvatarSettings GetRobotAvatarInfoByModelIdFromBaseCfg(int iModelId)
    {
        return m_Loader.GetRobotAvatarInfoByModelIdFromBaseCfg(iModelId);
    }

    public int GetInitAvatarBodyByModelId(int iModelId)
    {
        return m_Loader.GetInitAvatarBodyByModelId(iModelId);
    }
    public int GetInitAvatarLegByModelId(int iModelId)
    {
        return m_Loader.GetInitAvatarLegByModelId(iModelId);
    }
    public int GetInitAvatarHairByModelId(int iModelId)
    {
        return m_Loader.GetInitAvatarHairByModelId(iModelId);
    }

    public ClientCfg GetClientCfg()
    {
        return m_Loader.GetClientCfg();
    }
    /// <summary>
    /// 获取nude模型 
    /// bSex              性别
    /// iAvatarPart       身体部分
    /// iModelIndex       那个模型
    /// </summary>
    /// <returns></returns>
    public string GetNudePlayerModel(byte bSex, int iAvatarPart, int iModelIndex)
    {
        return m_Loader.GetNudePlayerModel(bSex, iAvatarPart, iModelIndex);
    }

    public BaseActive GetBaseActive(int nId)
    {
        return m_Loader.GetBaseActive(nId);
    }

    public List<BaseActive> GetBaseActive()
    {
        return m_Loader.GetBaseActive();
    }

    public OfflinePoint GetOfflinePoint(int nId)
    {
        return m_Loader.GetOfflinePoint(nId);
    }

    /// <summary>
    /// Maps the score rank to one score column of the offline point row, as listed in the switch;
    /// ids with no row and ranks not listed give 0.
    /// </summary>
    public int GetOfflinePoint(int nId, EScoreRank eRank)
    {
        int ret = 0;
        OfflinePoint point = this.GetOfflinePoint(nId);
        if (null == point)
        {
            return ret;
        }

        switch (eRank)
        {
            case EScoreRank.EScoreRank_S:
                ret = point.A_Score;
                break;
            case EScoreRank.EScoreRank_A:
                ret = point.B_Score;
                break;
            case EScoreRank.EScoreRank_B:
                ret = point.C_Score;
                break;
            case EScoreRank.EScoreRank_C:
                ret = point.D_Score;
                break;
            case EScoreRank.EScoreRank_SS:
                ret = point.S_Score;
                break;
            case EScoreRank.EScoreRank_SSS:
                ret = point.SS_Score;
                break;
        }

        return ret;
    }

    public int GetPerfectScoreData(EDanceMode eDanceMode, int iSongId, int iLevel)
    {
        return m_Loader.GetPerfectScoreData(eDanceMode, iSongId, iLevel);
    }

    public RRCheckIn GetRRCheckIn(int nId)
    {
        return m_Loader.GetRRCheckIn(nId);
    }

    public TutorialLine GetTutorialLine(int nId)
    {
        return m_Loader.GetTutorialLine(nId);
    }

    public List<TutorialLine> GetTutorialLine()
    {
        return m_Loader.GetTutorialLine();
    }

    public GiftList GetGiftList(int nId)
    {
        return m_Loader.GetGiftList(nId);
    }

    public List<GiftList> GetGiftList()
    {
        return m_Loader.GetGiftList();
    }
    public Level GetLevel(int nId)
    {
        return m_Loader.GetLevel(nId);
    }

    public List<Level> GetLevel()
    {
        return m_Loader.GetLevel();
    }

    public int GetLevelCount()
    {
        return m_Loader.GetLevelCount();
    }

    public List<Onthelist> GetOnthelist(ERankingType type)
    {
        return m_Loader.GetOnthelist(type);
    }

    public List<Onthelist> GetOnthelist()
    {
        return m_Loader.GetOnthelist();
    }

    public List<GuildRankAward> GetGuildRankAward(ERankingType type)
    {
        return m_Loader.GetGuildRankAward(type);
    }

    public List<GuildRankAward> GetGuildRankAward()
    {
        return m_Loader.GetGuildRankAward();
    }

    public ChallengeLine GetChallengeLine(ERankingType type)
    {
        return m_Loader.GetChallengeLine(type);
    }

    public List<ChallengeLine> GetChallengeLine()
    {
        return m_Loader.GetChallengeLine();
    }

    public RankingTitle GetRankingTitle(ERankingType type)
    {
        return m_Loader.GetRankingTitle(type);
    }

    public List<RankingTitle> GetRankingTitle()
    {
        return m_Loader.GetRankingTitle();
    }

    public PopularityCourse GetPopularityCourse(int Id)
    {
        return m_Loader.GetPopularityCourse(Id);
    }

    public List<PopularityCourse> GetPopularityCourse()
    {
        return m_Loader.GetPopularityCourse();
    }

    public int GetPopularityCourseCount()
    {
        return m_Loader.GetPopularityCourseCount();
    }

    public LevelCourse GetLevelCourse(int Id)
    {
        return m_Loader.GetLevelCourse(Id);
    }

    public List<LevelCourse> GetLevelCourse()
    {
        return m_Loader.GetLevelCourse();
    }

    public PlatformShare GetPlatformShare(int Id)
    {
        return m_Loader.GetPlatformShare(Id);
    }

    public List<PlatformShare> GetPlatformShare()
    {
        return m_Loader.GetPlatformShare();
    }

    public KeepRankingAward GetKeepRankingAward(ERankingType type)
    {
        return m_Loader.GetKeepRankingAward(type);
    }

    public List<KeepRankingAward> GetKeepRankingAward()
    {
        return m_Loader.GetKeepRankingAward();
    }

    public LotteryData GetLotteryData(int nId)
    {
        return m_Loader.GetLotteryData(nId);
    }

    public List<LotteryData> GetLotteryData()
    {
        return m_Loader.GetLotteryData();
    }

    public LotteryData GetLotteryDataByItemId(long id)
    {
        return m_Loader.GetLotteryDataByItemId(id);
    }

    public BaseFruitSlots GetBaseFruitSlots(int nId)
    {
        return m_Loader.GetBaseFruitSlots(nId);
    }

    public List<BaseFruitSlots> GetBaseFruitSlots()
    {
        return m_Loader.GetBaseFruitSlots();
    }

    public BaseFruitSlots GetBaseFruitSlotsByItemId(long id)
    {
        return m_Loader.GetBaseFruitSlotsByItemId(id);
    }

    public ItemConflict GetItemConflict(int nId)
    {
        return m_Loader.GetItemConflict(nId);
    }

    public List<ItemConflict> GetItemConflict()
    {
        return m_Loader.GetItemConflict();
    }

    public PopularityLevel GetPopularityLevel(int nId)
    {
        return m_Loader.GetPopularityLevel(nId);
    }

    public List<PopularityLevel> GetPopularityLevel()
    {
        return m_Loader.GetPopularityLevel();
    }

    /// <summary>
    /// Walks the list from the end and, at each i, tests the threshold of entry i-1, returning
    /// entry i for the first threshold the value reaches. With thresholds 0, 100 and 300 at entries
    /// 0 to 2, popularity 150 passes entry 1's 100 and returns entry 2, while popularity 50 passes
    /// only entry 0's 0 and returns entry 1. Pairs with a null on either side are skipped. This
    /// relies on the list being ordered by rising threshold.
    /// </summary>
    public PopularityLevel GetPopularityLevel(long popularity)
    {
        List<PopularityLevel> popularitys = this.GetPopularityLevel();
        if (popularitys != null)
        {
            int index = 0;
            for (int i = popularitys.Count-1; i >= 1; --i)
            {
                index = i - 1;
                if(null == popularitys[i] || null == popularitys[index])
                {
                    continue;
                }

                if (popularity >= popularitys[index].NPopularity)
                {
                    return popularitys[i];
                }
            }

            // Reached when no earlier threshold is met, for example a negative popularity against
            // a first threshold of 0.
            return popularitys[0];
        }

        return null;
    }

    public ActivityLevel GetActivityLevel(int nId)
    {
        return m_Loader.GetActivityLevel(nId);
    }

    public List<ActivityLevel> GetActivityLevel()
    {
        return m_Loader.GetActivityLevel();
    }

    public ReNewSign GetReNewSign(int nId)
    {
        return m_Loader.GetReNewSign(nId);
    }

    public List<ReNewSign> GetReNewSign()
    {
        return m_Loader.GetReNewSign();
    }

    public ActionPowerMarketInfo GetActionPowerMarketInfo(int nId)
    {
        return m_Loader.GetActionPowerMarketInfo(nId);
    }

    public List<ActionPowerMarketInfo> GetActionPowerMarketInfo()
    {
        return m_Loader.GetActionPowerMarketInfo();
    }

    public MissionRandomLimit GetMissionRandomLimit(int nId)
    {
        return m_Loader.GetMissionRandomLimit(nId);
    }

    public List<MissionRandomLimit> GetMissionRandomLimit()
    {
        return m_Loader.GetMissionRandomLimit();
    }

    public MissionRandomMusic GetMissionRandomMusic(int nId)
    {
        return m_Loader.GetMissionRandomMusic(nId);
    }

    public List<MissionRandomMusic> GetMissionRandomMusic()
    {
        return m_Loader.GetMissionRandomMusic();
    }

    public MissionRandomAward GetMissionRandomAward(int nId)
    {
        return m_Loader.GetMissionRandomAward(nId);
    }

    public List<MissionRandomAward> GetMissionRandomAward()
    {
        return m_Loader.GetMissionRandomAward();
    }

    public MissionNameList GetMissionNameList(int nId)
    {
        return m_Loader.GetMissionNameList(nId);
    }

    public List<MissionNameList> GetMissionNameList()
    {
        return m_Loader.GetMissionNameList();
    }

    public MissionRushBuyList GetMissionRushBuyList(int nId)
    {
        return m_Loader.GetMissionRushBuyList(nId);
    }

    public List<MissionRushBuyList> GetMissionRushBuyList()
    {
        return m_Loader.GetMissionRushBuyList();
    }

    public MissionHPList GetMissionHPList(int nId)
    {
        return m_Loader.GetMissionHPList(nId);
    }

    public List<MissionHPList> GetMissionHPList()
    {
        return m_Loader.GetMissionHPList();
    }

    public MissionMusicRefreshList GetMissionMusicRefreshList(int nId)
    {
        return m_Loader.GetMissionMusicRefreshList(nId);
    }

    public List<MissionMusicRefreshList> GetMissionMusicRefreshList()
    {
        return m_Loader.GetMissionMusicRefreshList();
    }

    public CreatePlayerLine GetCreatePlayerLine(int nId)
    {
        return m_Loader.GetCreatePlayerLine(nId);
    }

    public List<CreatePlayerLine> GetCreatePlayerLine()
    {
        return m_Loader.GetCreatePlayerLine();
    }

    public AwardShow GetAwardShow(int nId)
    {
        return m_Loader.GetAwardShow(nId);
    }

    public List<AwardShow> GetAwardShowByGroupId(int nGroup, int Sex)
    {
        return m_Loader.GetAwardShowByGroupId(nGroup, Sex);
    }

    public List<AwardShow> GetAwardShow()
    {
        return m_Loader.GetAwardShow();
    }

    public MallAvatarDiy GetMallAvatarDiy(int nId)
    {
        return m_Loader.GetMallAvatarDiy(nId);
    }

    public List<MallAvatarDiy> GetMallAvatarDiy()
    {
        return m_Loader.GetMallAvatarDiy();
    }

    public VIPLevel GetVIPLevel(int nId)
    {
        return m_Loader.GetVIPLevel(nId);
    }

    public List<VIPLevel> GetVIPLevel()
    {
        return m_Loader.GetVIPLevel();
    }

    /// <summary>
    /// Counts the VIP level rows, giving 0 when the table is missing.
    /// </summary>
    public int GetVIPLevelCount()
    {
        List<VIPLevel> vips = GetVIPLevel();
        if (null == vips)
        {
            return 0;
        }
        return vips.Count;
    }

    public PlayerTag GetPlayerTag(int nId)
    {
        return m_Loader.GetPlayerTag(nId);
    }

    public List<PlayerTag> GetPlayerTag()
    {
        return m_Loader.GetPlayerTag();
    }

    /// <summary>
    /// Builds the grouping of tags by type once and caches it in m_dictPlayerTag, so later calls
    /// return the same dictionary. It therefore reflects the tag table as it stood at the first
    /// call, and it needs playertag_txtpkg parsed before that call. Callers that change the
    /// returned lists change the cache.
    /// </summary>
    public Dictionary<int, List<PlayerTag>> GetPlayerTagDict()
    {
        if (null != m_dictPlayerTag)
        {
            return m_dictPlayerTag;
        }

        m_dictPlayerTag = new Dictionary<int, List<PlayerTag>>();
        List<PlayerTag> tags = this.GetPlayerTag();
        // Tags keep their table order within each type's list; a type seen for the first time gets
        // a new list.
        for (int i = 0; i < tags.Count; ++i)
        {
            PlayerTag tag = tags[i];

            List<PlayerTag> lstTags = null;
            if (!m_dictPlayerTag.ContainsKey(tag.Type))
            {
                lstTags = new List<PlayerTag>();

                m_dictPlayerTag.Add(tag.Type, lstTags);
            }
            else
            {
                lstTags = m_dictPlayerTag[tag.Type];
            }

            lstTags.Add(tag);
        }

        return m_dictPlayerTag;
    }

    /// <summary>
    /// Uses the type as an index into the client config's TagTypeMsg list, then resolves the
    /// message id found there. Any missing config piece, or a type at or past the end of the list,
    /// gives an empty string. With TagTypeMsg holding 501 and 502, type 1 returns message 502 and
    /// type 2 returns empty.
    /// </summary>
    public string GetPlayerTagTypeMsg(int type)
    {
        ClientCfg clientCfg = this.GetClientCfg();
        if (null == clientCfg || null == clientCfg.PlayerTagCfg || null == clientCfg.PlayerTagCfg.TagTypeMsg || clientCfg.PlayerTagCfg.TagTypeMsg.Count <= type)
        {
            return string.Empty;
        }

        int msgId = clientCfg.PlayerTagCfg.TagTypeMsg[type];
        return this.GetMessageTxt(msgId);
    }

    public AvatarDIY GetAvatarDIY(int nId)
    {
        return m_Loader.GetAvatarDIY(nId);
    }

    public List<AvatarDIY> GetAvatarDIY()
    {
        return m_Loader.GetAvatarDIY();
    }

    public ActivityTask GetActivityTask(int nId)
    {
        return m_Loader.GetActivityTask(nId);
    }

    public List<ActivityTask> GetActivityTask()
    {
        return m_Loader.GetActivityTask();
    }

    public ActivityResource GetActivityResource(int nId)
    {
        return m_Loader.GetActivityResource(nId);
    }

    public List<ActivityResource> GetActivityResource(EVipResStyle eStyle)
    {
        return m_Loader.GetActivityResource(eStyle);
    }

    public List<ActivityResource> GetActivityResource()
    {
        return m_Loader.GetActivityResource();
    }

    public ConstellationSwapLine GetConstellationSwapLine(int nCons, int nStarId)
    {
        return m_Loader.GetConstellationSwapLine(nCons, nStarId);
    }

    public List<ConstellationSwapLine> GetConstellationSwapLine()
    {
        return m_Loader.GetConstellationSwapLine();
    }
    
    public StageCfg GetStageCfg(int nId)
    {
        return m_Loader.GetStageCfg(nId);
    }
    
    public List<StageCfg> GetStageCfg()
    {
        return m_Loader.GetStageCfg();
    }

    /// <summary>
    /// Filters the full stage list into a new list of stages whose Style equals the given type,
    /// keeping table order.
    /// </summary>
    public List<StageCfg> GetStageCfg(EStageType type)
    {
        List<StageCfg> lstStageCfg = this.GetStageCfg();
        List<StageCfg> lstStageCfgOut = new List<StageCfg>();

        foreach (StageCfg stg in lstStageCfg)
        {
            if (stg.Style == type)
            {
                lstStageCfgOut.Add(stg);
            }
        }

        return lstStageCfgOut;
    }

    public StagePoint GetStagePoint(int nId)
    {
        return m_Loader.GetStagePoint(nId);
    }

    public List<StagePoint> GetStagePoint()
    {
        return m_Loader.GetStagePoint();
    }

    /// <summary>
    /// Uses only the first row that matches all five keys and returns its point names ordered
    /// FirstPoint first, FirstPoint2 second, then the remaining points of 1 to 4 in ascending
    /// order. With FirstPoint 3 and FirstPoint2 1 the names come out for points 3, 1, 2, 4. No
    /// match gives an empty list.
    /// </summary>
    public List<string> GetStagePoint(EStageType stageType, EGameModel gameModel, bool bIsLovers, EPointType pointType, int nCount)
    {        
        List<StagePoint> lstStagePointOut = this.GetStagePoint();
        List<string> lstPoint = new List<string>();

        foreach (StagePoint stgPoint in lstStagePointOut)
        {
            if (stgPoint.StageType == stageType &&
                stgPoint.GameModel == gameModel &&
                stgPoint.PointType == pointType &&
                stgPoint.PlayerNumber == nCount &&
                stgPoint.IsLovers == bIsLovers)
            {
                lstPoint.Add(stgPoint.GetPointName(stgPoint.FirstPoint));
                lstPoint.Add(stgPoint.GetPointName(stgPoint.FirstPoint2));
                // Points are numbered 1 to 4, and the two already added are skipped; if FirstPoint
                // equals FirstPoint2, that point appears twice and the loop adds the other three.
                for (int i = 1; i < 5; ++i)
                {
                    if (i != stgPoint.FirstPoint && i != stgPoint.FirstPoint2)
                    {
                        lstPoint.Add(stgPoint.GetPointName(i));
                    }
                }


                break;
            }
        }

        return lstPoint;
    }

    /// <summary>
    /// Applies the same ordering as the overload above to the row with the given id, instead of
    /// searching by keys.
    /// </summary>
    public List<string> GetStagePointList(int nId)
    {
        List<StagePoint> lstStagePointOut = this.GetStagePoint();
        List<string> lstPoint = new List<string>();

        StagePoint stgPointData = this.GetStagePoint(nId);

        lstPoint.Add(stgPointData.GetPointName(stgPointData.FirstPoint));
        lstPoint.Add(stgPointData.GetPointName(stgPointData.FirstPoint2));
        for (int i = 1; i < 5; ++i)
        {
            if (i != stgPointData.FirstPoint && i != stgPointData.FirstPoint2)
            {
                lstPoint.Add(stgPointData.GetPointName(i));
            }
        }

        return lstPoint;
    }

    /// <summary>
    /// Returns the first row matching these four keys; unlike GetStagePoint it ignores the lovers
    /// flag, so the first row in table order wins whatever that flag holds.
    /// </summary>
    public StagePoint GetStagePointData(EStageType stageType, EGameModel gameModel, EPointType pointType, int nCount)
    {
        List<StagePoint> lstStagePointOut = this.GetStagePoint();

        foreach (StagePoint stgPoint in lstStagePointOut)
        {
            if (stgPoint.StageType == stageType &&
                stgPoint.GameModel == gameModel &&
                stgPoint.PointType == pointType &&
                stgPoint.PlayerNumber == nCount)
            {
                return stgPoint;
            }
        }

        return null;
    }

    public CameraList GetCameraList(int nId)
    {
        return m_Loader.GetCameraList(nId);
    }

    public List<CameraList> GetCameraList()
    {
        return m_Loader.GetCameraList();
    }

    public PrivityTest GetPrivityTest(int nId)
    {
        return m_Loader.GetPrivityTest(nId);
    }

    public List<PrivityTest> GetPrivityTest()
    {
        return m_Loader.GetPrivityTest();
    }

    public RedHeartRandom GetRedHeartRandom(int nId)
    {
        return m_Loader.GetRedHeartRandom(nId);
    }

    public List<RedHeartRandom> GetRedHeartRandom()
    {
        return m_Loader.GetRedHeartRandom();
    }

    public BaseGuild GetBaseGuild(int level)
    {
        return m_Loader.GetBaseGuild(level);
    }

    public List<BaseGuild> GetBaseGuild()
    {
        return m_Loader.GetBaseGuild();
    }

    public TouchAnimation GetTouchAnimation(int nId)
    {
        return m_Loader.GetTouchAnimation(nId);
    }

    public List<TouchAnimation> GetTouchAnimation()
    {
        return m_Loader.GetTouchAnimation();
    }

    public RedHeartType GetRedHeartType(int nId)
    {
        return m_Loader.GetRedHeartType(nId);
    }

    public List<RedHeartType> GetRedHeartType()
    {
        return m_Loader.GetRedHeartType();
    }

    public BestFriendExp GetBestFriendExp(int nId)
    {
        return m_Loader.GetBestFriendExp(nId);
    }

    /// <summary>
    /// Finds the highest tier the value has reached by scanning from the end for the first row
    /// whose Exp is at most the value. With Exp thresholds 0, 50 and 200, a value of 120 returns
    /// the 50 row and any value of 200 or more returns the 200 row. A value below every threshold
    /// falls back to the first row, and an empty list gives null. This relies on rows being ordered
    /// by rising Exp.
    /// </summary>
    public BestFriendExp GetBestFriendExpByVal(int val)
    {
        List<BestFriendExp> bestFriendExps = this.GetBestFriendExp();
        if (null == bestFriendExps)
        {
            return null;
        }

        BestFriendExp exp;
        for (int i = bestFriendExps.Count - 1; i >= 0; --i)
        {
            exp = bestFriendExps[i];
            if (null == exp)
            {
                continue;
            }

            if (exp.Exp <= val)
            {
                return exp;
            }
        }

        // Fallback when no row qualifies, which covers values below the lowest threshold.
        if (bestFriendExps.Count > 0)
        {
            return bestFriendExps[0];
        }
        return null;
    }

    public List<BestFriendExp> GetBestFriendExp()
    {
        return m_Loader.GetBestFriendExp();
    }

    public LoverExp GetLoverExp(int nId)
    {
        return m_Loader.GetLoverExp(nId);
    }

    public List<LoverExp> GetLoverExp()
    {
        return m_Loader.GetLoverExp();
    }

    /// <summary>
    /// Same tier search as GetBestFriendExpByVal, over the lover table.
    /// </summary>
    public LoverExp GetLoverExpByVal(int val)
    {
        List<LoverExp> loverExps = this.GetLoverExp();
        if (null == loverExps)
        {
            return null;
        }

        LoverExp exp;
        for (int i = loverExps.Count - 1; i >= 0; --i)
        {
            exp = loverExps[i];
            if (null == exp)
            {
                continue;
            }

            if (exp.Exp <= val)
            {
                return exp;
            }
        }

        if (loverExps.Count > 0)
        {
            return loverExps[0];
        }
        return null;
    }

    public SpouseExp GetSpouseExp(int nId)
    {
        return m_Loader.GetSpouseExp(nId);
    }

    public List<SpouseExp> GetSpouseExp()
    {
        return m_Loader.GetSpouseExp();
    }

    /// <summary>
    /// Same tier search, over the spouse table.
    /// </summary>
    public SpouseExp GetSpouseExpByVal(int val)
    {
        List<SpouseExp> spouseExps = this.GetSpouseExp();
        if (null == spouseExps)
        {
            return null;
        }

        SpouseExp exp;
        for (int i = spouseExps.Count - 1; i >= 0; --i)
        {
            exp = spouseExps[i];
            if (null == exp)
            {
                continue;
            }

            if (exp.Exp <= val)
            {
                return exp;
            }
        }

        if (spouseExps.Count > 0)
        {
            return spouseExps[0];
        }
        return null;
    }

    public SocialAnimation GetSocialAnimation(int nId)
    {
        return m_Loader.GetSocialAnimation(nId);
    }

    /// <summary>
    /// Resolves a pose id to the left or right animation id. Ids of 0 or below use the best-friend
    /// defaults from BaseCfg, and a known pose uses its row's left or right animation. An unknown
    /// pose id, or missing best-friend config, returns the input id unchanged.
    /// </summary>
    public int GetCloseFriendSocialAnimationIdByPoseId(int nId, bool left)
    {
        BaseCfg baseCfg = GetBaseCfg();
        if (null != baseCfg && null != baseCfg.BestFriend)
        {
            if (nId <= 0)
            {
                return left ? baseCfg.BestFriend.LeftAnimationDefaultID : baseCfg.BestFriend.RightAnimationDefaultID;
            }

            SocialAnimation animation = GetSocialAnimation(nId);
            if (null != animation)
            {
                nId = left ? animation.LeftAnimation : animation.RightAnimation;
            }
        }
        return nId;
    }

    /// <summary>
    /// Same resolution with the Lover defaults; without Lover config, even a pose id of 0 comes
    /// back as 0.
    /// </summary>
    public int GetLoverSocialAnimationIdByPoseId(int nId, bool left)
    {
        BaseCfg baseCfg = GetBaseCfg();
        if (null != baseCfg && null != baseCfg.Lover)
        {
            if (nId <= 0)
            {
                return left ? baseCfg.Lover.LeftAnimationDefaultID : baseCfg.Lover.RightAnimationDefaultID;
            }
            SocialAnimation animation = GetSocialAnimation(nId);
            if (null != animation)
            {
                nId = left ? animation.LeftAnimation : animation.RightAnimation;
            }
        }
        return nId;
    }

    public List<SocialAnimation> GetSocialAnimation()
    {
        return m_Loader.GetSocialAnimation();
    }

    public BaseCourse GetBaseCourse(int nId)
    {
        return m_Loader.GetBaseCourse(nId);
    }

    public List<BaseCourse> GetBaseCourse()
    {
        return m_Loader.GetBaseCourse();
    }

    public List<BaseCourse> GetBaseCourse(ZenmeTec.ECourseType eType)
    {
        return m_Loader.GetBaseCourse(eType);
    }

    /// <summary>
    /// Follows only the first entry of NextCourseIDGroup; gives null when the course is unknown or
    /// lists no successor.
    /// </summary>
    public BaseCourse GetBaseCourseNext(int nId)
    {
        BaseCourse baseCourse = GetBaseCourse(nId);

        if (null == baseCourse || null == baseCourse.NextCourseIDGroup || 0 == baseCourse.NextCourseIDGroup.Count) 
        {
            return null;
        }

        return m_Loader.GetBaseCourse(baseCourse.NextCourseIDGroup[0]);
    }

    public Found GetFound(int nId)
    {
        return m_Loader.GetFound(nId);
    }

    public List<Found> GetFound()
    {
        return m_Loader.GetFound();
    }

    public VIPRight GetVIPRight(int nLev)
    {
        return m_Loader.GetVIPRight(nLev);
    }

    public List<VIPRight> GetVIPRight()
    {
        return m_Loader.GetVIPRight();
    }

    public BtlNoteLib GetBtlNoteLib(int nId)
    {
        return m_Loader.GetBtlNoteLib(nId);
    }
    /// <summary>
    /// Returns an empty string when called before Awake has created the loader.
    /// </summary>
    public string GetMessageTxt(MESSAGE_ID nId)
    {
        if (null == m_Loader)
        {
            return string.Empty;
        }
        return m_Loader.GetMessageTxt((int)nId);
    }
    public string GetMessageTxt(int nId)
    {
        return m_Loader.GetMessageTxt(nId);
    }
    public MessageTxt GetMessageTxtData(int nId)
    {
        return m_Loader.GetMessageTxtData(nId);
    }
    public MessageTxt GetMessageTxtData(MESSAGE_ID nId)
    {
        return m_Loader.GetMessageTxtData((int)nId);
    }
    /// <summary>
    /// Reads the text from the message row itself and gives an empty string when the id has no row.
    /// </summary>
    public string GetMessageTxtString(MESSAGE_ID nId)
    {
        MessageTxt messageTxt = m_Loader.GetMessageTxtData((int)nId);

        if (null != messageTxt)
            return messageTxt.SzMessage;

        return string.Empty;
    }

    public ExpressionTxt GetExpressionTxt(int nId)
    {
        return m_Loader.GetExpressionTxt(nId);
    }

    public ExpressionTxt GetExpressionTxt(string szDesc)
    {
        return m_Loader.GetExpressionTxt(szDesc);
    }

    public List<ExpressionTxt> GetExpressionTxt()
    {
        return m_Loader.GetExpressionTxt();
    }

    public DanceSoloList GetDanceSoloList(int nId)
    {
        return m_Loader.GetDanceSoloList(nId);
    }

    public List<DanceSoloList> GetDanceSoloList()
    {
        return m_Loader.GetDanceSoloList();
    }

    public List<PlayerIcon> GetPlayerIcon()
    {
        return m_Loader.GetPlayerIcon();
    }

    /// <summary>
    /// Builds a new list of the icons whose BSex equals the given value, in table order.
    /// </summary>
    public List<PlayerIcon> GetPlayerIcon(byte sex)
    {
        List<PlayerIcon> playerIcons = new List<PlayerIcon>();
        List<PlayerIcon> allPlayerIcons = this.GetPlayerIcon();
        for (int i = 0; i < allPlayerIcons.Count; ++i)
        {
            if (allPlayerIcons[i].BSex == sex)
            {
                playerIcons.Add(allPlayerIcons[i]);
            }
        }
        return playerIcons;
    }

    public PlayerIcon GetPlayerIcon(string szId)
    {
        return m_Loader.GetPlayerIcon(szId);
    }

    public RobotOfflineName GetRobotOfflineName()
    {
        return m_Loader.GetRobotOfflineName();
    }

    /// <summary>
    /// A null or empty id yields the literal string "0" rather than a package name. An id with no
    /// row falls back to the package of icon "0", so that icon must exist in the table for this
    /// lookup to succeed.
    /// </summary>
    public string GetPlayerIconName(string szId)
    {
        //szId ="0" 表示无图标 图标暂时放在login界面使用
        if (string.IsNullOrEmpty(szId))
        {
            return (szId = "0");
        }

        PlayerIcon playerIconData = m_Loader.GetPlayerIcon(szId);

        return (null == playerIconData) ? m_Loader.GetPlayerIcon("0").SzIconPKG
                                        : playerIconData.SzIconPKG;
    }

    public List<MessageNotification> GetMessageNotification()
    {
        return m_Loader.GetMessageNotification();
    }

    /// <summary>
    /// Returns the id of the icon at a position in the table; an empty or missing table logs an
    /// error and returns a fixed placeholder string instead.
    /// </summary>
    public string GetPlayerIconId(byte index)
    {
        List<PlayerIcon> playerIcons = m_Loader.GetPlayerIcon();
        if (null == playerIcons || 0 == playerIcons.Count)
        {
            ClientLog.Instance.LogErrorEx("Player Icon Invalid!!");
            return "Invalid_PlayerIcon_Id";
        }
        return playerIcons[index].SzId;
    }

    public List<BadWord> GetBadWord()
    {
        return m_Loader.GetBadWord();
    }

    public List<BadWord> GetBadName()
    {
        return m_Loader.GetBadName();
    }

    /// <summary>
    /// Sex 0 picks the boy colours and every other value picks the girl colours; all four stay
    /// white until OnFirstDataLoadDone reads them from the ini.
    /// </summary>
    public Color GetPlayerNameColor(byte sex)
    {
        return (0 == sex) ? m_corBoyNameColor : m_corGirlNameColor;
    }

    public Color GetPlayerNameEffectColor(byte sex)
    {
        return (0 == sex) ? m_corBoyNameEffectColor : m_corGirlNameEffectColor;
    }

    /// <summary>
    /// Start as white so name colouring has a value before the first stage completes.
    /// </summary>
    private Color m_corBoyNameColor = Color.white;
    private Color m_corGirlNameColor = Color.white;

    private Color m_corBoyNameEffectColor = Color.white;
    private Color m_corGirlNameEffectColor = Color.white;

    /// <summary>
    /// Keeps the parsed config in m_GameConfig, which DisableUMTrackReport reads; the two sibling
    /// parsers below return their result without storing it.
    /// </summary>
    public GameConfig ParseGameConfig(byte[] txtBytes)
    {
        MemoryStream stream = new MemoryStream(txtBytes);

        m_GameConfig = GameConfigReader.ParseGameConfig(stream);
        return m_GameConfig;
    }

    public GameFValue ParseGameFValue(byte[] txtBytes)
    {
        MemoryStream stream = new MemoryStream(txtBytes);

        return XmlObjDeserializer.DeserialObj<GameFValue>(stream);
    }

    public VersionUpdate ParseVersionUpdate(byte[] txtBytes)
    {
        MemoryStream stream = new MemoryStream(txtBytes);

        return XmlObjDeserializer.DeserialObj<VersionUpdate>(stream);
    }

    /// <summary>
    /// Returns false until ParseGameConfig has stored a config.
    /// </summary>
    public bool DisableUMTrackReport()
    {
        if (null == m_GameConfig)
        {
            return false;
        }

        return m_GameConfig.DisableUMTrackReport();
    }

    /// <summary>
    /// Searches BaseCfg's initial avatar list in order for the entry whose id and sex both match;
    /// gives null when the list is missing or nothing matches.
    /// </summary>
    public AvatarSettings GetAvatarSettings(int nId, int nSex)
    {
        BaseCfg baseCfg = this.GetBaseCfg();
        if (null == baseCfg.initAvatar.vAvatar)
        {
            return null;
        }
        for (int i = 0; i < baseCfg.initAvatar.vAvatar.Count; ++i)
        {
            if (nId == baseCfg.initAvatar.vAvatar[i].nId && nSex == baseCfg.initAvatar.vAvatar[i].nSex)
            {
                return baseCfg.initAvatar.vAvatar[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Returns 0 when BaseCfg is not loaded; the other default stage getters follow the same rule.
    /// </summary>
    public int GetDefaultDanceStage()
    {
        BaseCfg basecfg = GetBaseCfg();
        
        if (null == basecfg)
            return 0;

        return basecfg.DefaultDanceStageId;
    }

    public int GetDefaultMainStage()
    {
        BaseCfg basecfg = GetBaseCfg();
        
        if (null == basecfg)
            return 0;

        return basecfg.DefaultMainStageId;
    }

    /// <summary>
    /// Looks up the default main stage and returns its light map id, falling back to 1 when no
    /// stage row exists for that id.
    /// </summary>
    public int GetDefaultMainStageLightMap()
    {
        StageCfg basecfg = GetStageCfg(GetDefaultMainStage());

        if (null == basecfg)
            return 1;

        return basecfg.DefaultLightMapId;
    }

    public int GetDefaultCreatePlayerStage()
    {
        BaseCfg basecfg = GetBaseCfg();

        if (null == basecfg)
            return 0;

        return basecfg.DefaultCreateStageId;
    }

    /// <summary>
    /// Same lookup for the create-player stage, with the same fallback of 1.
    /// </summary>
    public int GetDefaultCreatePlayerStageLightMap()
    {
        StageCfg basecfg = GetStageCfg(GetDefaultCreatePlayerStage());

        if (null == basecfg)
            return 1;

        return basecfg.DefaultLightMapId;
    }

    /// <summary>
    /// Picks, from BaseCfg's default dance list, the animation whose Time is closest to the given
    /// animation's Time. With a given Time of 30 and defaults with Times 10, 28 and 45, the
    /// distances are 20, 2 and 15, so the second default wins. Ties keep the earlier entry because
    /// the comparison is strict. Without BaseCfg or a row for the given id, the input id comes back
    /// unchanged.
    /// </summary>
    public int GetDefaultDanceAnim(int iAnimId)
    {
        BaseCfg baseCfg = GetBaseCfg();
        AnimListTabLine animData = this.m_Loader.GetAnimData((short)iAnimId);

        if (null != baseCfg && null != animData)
        {
            int iCount = baseCfg.defaultDance.getResCount();
            int iIndex = 0;
            // The start value exceeds any expected time gap, so the first valid default always
            // replaces it; if every default lacks a row, index 0 stays selected.
            float distance = 100000;
            float curDis = 0;
            for (int i = 0; i < iCount; i++)
            {
                // Each default entry is looked up by its id, cast to short like the other
                // animation lookups.
                AnimListTabLine defData = m_Loader.GetAnimData((short)(baseCfg.defaultDance.getDefaultResByIndex(i)));
                if (null == defData)
                {
                    continue;
                }
                // Absolute difference of the two Time values, taken as floats.
                curDis = Mathf.Abs((float)defData.Time - (float)animData.Time);
                if (curDis < distance)
                {
                    iIndex = i;
                    distance = curDis;
                }
            }
           
            return baseCfg.defaultDance.getDefaultResByIndex(iIndex);
        }
        return iAnimId;
    }

    /// <summary>
    /// Returns 0 when BaseCfg is not loaded.
    /// </summary>
    public int GetDefaultDanceIdle()
    {
        BaseCfg baseCfg = GetBaseCfg();

        if (null != baseCfg)
        {
            return baseCfg.DanceSolo.DanceIdleId;
        }

        return 0;
    }
    /// <summary>
    /// Indexes the client config's action list directly by position; returns an empty string only
    /// when ClientCfg is missing.
    /// </summary>
    public string GetCreateObjAct(int nIndex)
    {
        ClientCfg clientCfg = GetClientCfg();

        if (null != clientCfg)
        {
            return (clientCfg.createObjAct.szAct[nIndex]);
        }

        return string.Empty;
    }

    /// <summary>
    /// nLvl is 1-based, so level 1 reads entry 0. A level past the end of the list, or any missing
    /// config section, gives -1: with three entries, level 3 reads entry 2 and level 4 gives -1.
    /// </summary>
    public int GetDailyRenovateCheckLvl(int nLvl)
    {
        BaseCfg baseCfg = GetBaseCfg();
        if (null == baseCfg || null == baseCfg.CourseCfg || null == baseCfg.CourseCfg.DailyRenovateCheckLvl || baseCfg.CourseCfg.DailyRenovateCheckLvl.Count < nLvl)
        {
            return -1;
        }

        return baseCfg.CourseCfg.DailyRenovateCheckLvl[nLvl - 1];
    }

    /// <summary>
    /// The config stores the height in thousandths, so 2500 becomes 2.5; returns 0 when the section
    /// is missing.
    /// </summary>
    public float GetWingFlyHeight()
    {
        BaseCfg baseCfg = GetBaseCfg();
        if (null != baseCfg && null != baseCfg.FlyHeightCfg)
        {
            return (float)(baseCfg.FlyHeightCfg.WingFlyHeight / 1000.0f) ;
        }
        return 0;
    }


    public string GetShowPictureURL()
    {
        BaseCfg baseCfg = GetBaseCfg();
        if (null != baseCfg)
        {
            return baseCfg.ShowPictureURL;
        }
        return string.Empty;
    }

    public void ClearLoadedXmlData()
    {
    }

    /// <summary>
    /// Requests the six first-stage packages; every callback bumps the logo loading count, and
    /// completion is signalled from the callback tagged defaultini, the last one. Calls after the
    /// stage is done return at once.
    /// </summary>
    public void LoadFirstXmlData()
    {
        if (IsFirstDataLoad())
        {
            return;
        }

        // Start time for the duration that OnFirstDataLoadDone logs.
        m_fBeginLoadXmlTime = Time.realtimeSinceStartup;

        string txtpkgName = null;

        txtpkgName = "soundlist_txtpkg";
        // The tag in each ParamData selects the parser in LoadFirstDataCallBack; a tag not listed
        // there is counted and freed but not parsed.
        TextAssetMgr.LoadAsset(txtpkgName, LoadFirstDataCallBack, new ParamData("SoundList"));
                
        txtpkgName = "basecfg_txtpkg";

        TextAssetMgr.LoadAsset(txtpkgName, LoadFirstDataCallBack, new ParamData("BaseCfg"));

        txtpkgName = "clientcfg_txtpkg";
        TextAssetMgr.LoadAsset(txtpkgName, LoadFirstDataCallBack, new ParamData("ClientCfg"));
        
        txtpkgName = "musiclist_txtpkg";
        TextAssetMgr.LoadAsset(txtpkgName, LoadFirstDataCallBack, new ParamData("MusicList"));

        txtpkgName = "uiassetlist_txtpkg";
        TextAssetMgr.LoadAsset(txtpkgName, LoadFirstDataCallBack, new ParamData("UIAssetList"));

        txtpkgName = "defaultini_txtpkg";
        TextAssetMgr.LoadAsset(txtpkgName, LoadFirstDataCallBack, new ParamData("defaultini"));
    }

    /// <summary>
    /// Builds two arrays that must keep the same length and order, because LoadSecondDataCallBack
    /// uses one index for both: entry i of the file list is parsed by handler i. Adding a table
    /// means inserting its package name and its parser at the same position in each array.
    /// </summary>
    private void InitSecondXmlFile()
    {
        // 表格文件名字最好统一
        m_SecondXmlFile = new string[]
        {
            // 1
            "expression_txtpkg",
            // 2
            "score_txtpkg",
            // 3
            "helpui_txtpkg",
            // 4
            "recharge_txtpkg",
            // 5
            "baseactive_txtpkg",
            // 6
            "offlinepoint_txtpkg",
            // 7
            "rrcheckin_txtpkg",
            // 8
            "perfectscore_txtpkg",
            // 9
            "badword_txtpkg",

            // 10
            "badname_txtpkg",
            // 11
            "limit_txtpkg",
            // 12
            "func_txtpkg",

            // 13
            "tranotelib2_txtpkg",
            // 14
            "tranotelib4_txtpkg",

            // 15
            "messagenotification_txtpkg",

            // 16
            "playericon_txtpkg",

            // 17
            "effectlist_txtpkg",
            // 18
            "message_txtpkg",
            // 19
            "baseavatar_txtpkg",
            // 20
            "baseitem_txtpkg",
            // 21
            "actionlist_txtpkg",
            // 22
            "btlnotelib_txtpkg",
            // 23
            "tutorial_txtpkg",
            // 24
            "robotofflinename_txtpkg",
            // 25
            "vipright_txtpkg",
            // 26
            "dancesololist_txtpkg",
            // 27
            "giftlist_txtpkg",
            // 28
            "level_txtpkg",
            // 29
            "onthelist_txtpkg",
            // 30
            "challengeline_txtpkg",
            // 31
            "rankingtitle_txtpkg",
            // 32
            "keeprankingaward_txtpkg",
            // 33
            "popularitycourse_txtpkg",
            // 34
            "levelcourse_txtpkg",
            // 35
            "platformshare_txtpkg",
            // 36
            "found_txtpkg",
            // 37
            "cameralist_txtpkg",
            // 38
            "stagepoint_txtpkg",
            // 39
            "popularitylevel_txtpkg",
            // 40
            "lottery_txtpkg",
            // 41
            "basecourse_txtpkg",
            // 42
            "stagecfg_txtpkg",
            // 43
            "activitytask_txtpkg",
            // 44
            "avatardiy_txtpkg",
            // 45 
            "activitylevel_txtpkg",
            // 46 
            "activityresource_txtpkg",
            // 47
            "constellationswapline_txtpkg",
            // 48
            "awardshow_txtpkg",
            // 49
            "viplevel_txtpkg",
            // 50
            "playertag_txtpkg",
            // 51
            "createplayerline_txtpkg",
            // 52
            "mallavatardiy_txtpkg",
            // 53
            "privitytest_txtpkg",
            // 54
            "redheartrandom_txtpkg",
            // 55
            "bestfriendexp_txtpkg",
            // 56
            "loverexp_txtpkg",
            // 57
            "socialanimation_txtpkg",
            // 58
            "baseguild_txtpkg",
            // 59
            "touchanimation_txtpkg",
            // 60
            "redhearttype_txtpkg",
            // 61
            "spouseexp_txtpkg",
            // 62
            "basefruitslots_txtpkg",
            // 63
            "itemconflict_txtpkg",
            // 64
            "guildrankaward_txtpkg",
            // 65
            "renewsign_txtpkg",
            // 66
            "actionpowermarketinfo_txtpkg", 
            // 67
            "missionrandomlimit_txtpkg",    
            // 68
            "missionrandommusic_txtpkg",    
            // 69
            "missionrandomaward_txtpkg",
            // 70
            "missionnamelist_txtpkg",
            // 71
            "missionrushbuylist_txtpkg",
            // 72
            "missionhplist_txtpkg",
            // 73
            "missionmusicrefreshlist_txtpkg",
        };
        
        // The handler at index i parses the file labelled i+1 in the list above; for example,
        // index 17 is ParseThriftMessageTxt for message_txtpkg, labelled 18. Every handler is
        // bound to the loader created in Awake.
        m_ParseSecondExec = new SecondXmlHandler[]
        {
            new SecondXmlHandler(m_Loader.ParseThriftExpressionTxt),
            new SecondXmlHandler(m_Loader.ParseThriftScoreOption),
            new SecondXmlHandler(m_Loader.ParseThriftHelpSetting),
            new SecondXmlHandler(m_Loader.ParseThriftRecharge),
            new SecondXmlHandler(m_Loader.ParseThriftBaseActive),
            new SecondXmlHandler(m_Loader.ParseThriftOfflinePoint),
            new SecondXmlHandler(m_Loader.ParseThriftRRCheckIn),
            new SecondXmlHandler(m_Loader.ParsePerfectScoreData),
            new SecondXmlHandler(m_Loader.ParseThriftBadWord),
            new SecondXmlHandler(m_Loader.ParseThriftBadName),
            new SecondXmlHandler(m_Loader.ParseThriftLimitDataGroup),
            new SecondXmlHandler(m_Loader.ParseThriftFuncDataGroup),
            new SecondXmlHandler(m_Loader.ParseThriftTrdNoteLib2),
            new SecondXmlHandler(m_Loader.ParseThriftTrdNoteLib4),
            new SecondXmlHandler(m_Loader.ParseThriftMessageNotification),
            new SecondXmlHandler(m_Loader.ParseThriftPlayerIcon),
            new SecondXmlHandler(m_Loader.ParseThriftEffectList),
            new SecondXmlHandler(m_Loader.ParseThriftMessageTxt),
            new SecondXmlHandler(m_Loader.ParseThriftBaseAvatar),
            new SecondXmlHandler(m_Loader.ParseThriftBaseItem),
            new SecondXmlHandler(m_Loader.ParseThriftAnimList),
            new SecondXmlHandler(m_Loader.ParseThriftBtlNoteLib),
            new SecondXmlHandler(m_Loader.ParseThriftTutorialLine),
            new SecondXmlHandler(m_Loader.ParseThriftRobotOfflineName),
            new SecondXmlHandler(m_Loader.ParseThriftVIPRight),
            new SecondXmlHandler(m_Loader.ParseThriftDanceSoloList),
            new SecondXmlHandler(m_Loader.ParseThriftGiftList),
            new SecondXmlHandler(m_Loader.ParseThriftLevel),
            new SecondXmlHandler(m_Loader.ParseThriftOnthelist),
            new SecondXmlHandler(m_Loader.ParseThriftChallengeLine),
            new SecondXmlHandler(m_Loader.ParseThriftRankingTitle),
            new SecondXmlHandler(m_Loader.ParseThriftKeepRankingAward),
            new SecondXmlHandler(m_Loader.ParseThriftPopularityCourse),
            new SecondXmlHandler(m_Loader.ParseThriftLevelCourse),
            new SecondXmlHandler(m_Loader.ParseThriftPlatformShare),
            new SecondXmlHandler(m_Loader.ParseThriftFound),
            new SecondXmlHandler(m_Loader.ParseThriftCameraList),
            new SecondXmlHandler(m_Loader.ParseThriftStagePoint),
            new SecondXmlHandler(m_Loader.ParseThriftPopularityLevel),
            new SecondXmlHandler(m_Loader.ParseThriftLotteryData),
            new SecondXmlHandler(m_Loader.ParseThriftBaseCourse),
            new SecondXmlHandler(m_Loader.ParseThriftStageCfg),
            new SecondXmlHandler(m_Loader.ParseThriftActivityTask),
            new SecondXmlHandler(m_Loader.ParseThriftAvatarDIY),
            new SecondXmlHandler(m_Loader.ParseThriftActivityLevel),
            new SecondXmlHandler(m_Loader.ParseThriftActivityResource),
            new SecondXmlHandler(m_Loader.ParseThriftConstellationSwapLine),
            new SecondXmlHandler(m_Loader.ParseThriftAwardShow),
            new SecondXmlHandler(m_Loader.ParseThriftVIPLevel),
            new SecondXmlHandler(m_Loader.ParseThriftPlayerTag),
            new SecondXmlHandler(m_Loader.ParseThriftCreatePlayerLine),
            new SecondXmlHandler(m_Loader.ParseThriftMallAvatarDiy),
            new SecondXmlHandler(m_Loader.ParseThriftPrivityTest),
            new SecondXmlHandler(m_Loader.ParseThriftRedHeartRandom),
            new SecondXmlHandler(m_Loader.ParseThriftBestFriendExp),
            new SecondXmlHandler(m_Loader.ParseThriftLoverExp),
            new SecondXmlHandler(m_Loader.ParseThriftSocialAnimation),
            new SecondXmlHandler(m_Loader.ParseThriftBaseGuild),
            new SecondXmlHandler(m_Loader.ParseThriftTouchAnimation),
            new SecondXmlHandler(m_Loader.ParseThriftRedHeartType),
            new SecondXmlHandler(m_Loader.ParseThriftSpouseExp),
            new SecondXmlHandler(m_Loader.ParseThriftBaseFruitSlots),
            new SecondXmlHandler(m_Loader.ParseThriftItemConflict),
            new SecondXmlHandler(m_Loader.ParseThriftGuildRankAward),
            new SecondXmlHandler(m_Loader.ParseThriftReNewSign),
            new SecondXmlHandler(m_Loader.ParseThriftActionPowerMarketInfo),
            new SecondXmlHandler(m_Loader.ParseThriftMissionRandomLimit),
            new SecondXmlHandler(m_Loader.ParseThriftMissionRandomMusic),
            new SecondXmlHandler(m_Loader.ParseThriftMissionRandomAward),
            new SecondXmlHandler(m_Loader.ParseThriftMissionNameList),
            new SecondXmlHandler(m_Loader.ParseThriftMissionRushBuyList),
            new SecondXmlHandler(m_Loader.ParseThriftMissionHPList),
            new SecondXmlHandler(m_Loader.ParseThriftMissionMusicRefreshList),
        };
    }

    /// <summary>
    /// Requests every second-stage package at once and passes each file's index as the callback
    /// parameter; that index later selects the parser and drives the progress bar. Calls after the
    /// stage is done return at once.
    /// </summary>
    public void LoadSecondXmlData()
    {
        if (IsSecondDataLoad())
        {
            return;
        }

        m_fBeginLoadSecondXmlTime = Time.realtimeSinceStartup;

        for (int i = 0; i < m_SecondXmlFile.Length; ++i)
        {
            TextAssetMgr.LoadAsset(m_SecondXmlFile[i], LoadSecondDataCallBack, new ParamData(i));
        }
    }

    /// <summary>
    /// Counts every callback toward the logo loading count, even when the asset is missing or
    /// empty, so the count tracks requests answered rather than tables parsed.
    /// </summary>
    private void LoadFirstDataCallBack(AssetBundle TxtAsset, ParamData paramData)
    {
        LogoLogic.AddLoadedCount();

        if (null != TxtAsset)
        {
            TextAsset xmlTxt = TxtAsset.mainAsset as TextAsset;
            // An empty or non-text asset is skipped without parsing and without DeleteAsset.
            if (null != xmlTxt && xmlTxt.bytes.Length > 0)
            {
                MemoryStream stream = new MemoryStream(xmlTxt.bytes);

                // Tags must match the strings given in LoadFirstXmlData exactly; the comparison is
                // ordinal and case-sensitive.
                if (string.Equals(paramData.szParam, "SoundList"))
                {
                    m_Loader.ParseThriftSoundList(stream);
                }
                else if (string.Equals(paramData.szParam, "UIAssetList"))
                {
                    m_Loader.ParseThriftUIAssetList(stream);
                }
                else if (string.Equals(paramData.szParam, "BaseCfg"))
                {
                    m_Loader.ParseThriftBaseCfg(stream);
                }
                else if (string.Equals(paramData.szParam, "ClientCfg"))
                {
                    m_Loader.ParseThriftClientCfg(stream);
                }
                else if (string.Equals(paramData.szParam, "defaultini"))
                {
                    // The ini reader takes the TextAsset itself rather than the stream.
                    m_iniReader.Parse(xmlTxt);
                }
                else if (string.Equals(paramData.szParam, "MusicList"))
                {
                    m_Loader.ParseThriftMusicList(stream);
                }

                stream.Dispose();

                // The bundle is freed right after parsing; the parsed data stays in m_Loader or
                // the ini reader.
                TextAssetMgr.DeleteAsset(TxtAsset, true);
            }
        }

        // Checked outside the success branch, so the first stage is marked done even when the
        // defaultini package is missing or empty; it is requested last, so every package before it
        // has been parsed.
        if (string.Equals(paramData.szParam, "defaultini"))
        {
            this.OnFirstDataLoadDone();
        }
    }

    /// <summary>
    /// Parser signature for second-stage tables; LoadSecondDataCallBack does not check the returned
    /// flag.
    /// </summary>
    delegate bool SecondXmlHandler(Stream stream);

    private void LoadSecondDataCallBack(AssetBundle TxtAsset, ParamData paramData)
    {
        // Progress is the file's index divided by the file count, so with 73 files index 0 reports
        // 0 and index 72 reports about 0.986; the value depends on which file answered, not on how
        // many have.
        float fProgress = (paramData.iParam) / (float)m_SecondXmlFile.Length;

        // The bar is updated before parsing, so it moves even for files that fail to load.
        GlobalScriptInstanceMgr.Instance._DynamicUI.UpdateLoginUIProgress(fProgress);

        if (null != TxtAsset)
        {
            TextAsset xmlTxt = TxtAsset.mainAsset as TextAsset;
            if (null != xmlTxt && xmlTxt.bytes.Length > 0)
            {
                MemoryStream stream = new MemoryStream(xmlTxt.bytes);

                // The index picks the handler, which matches the file only while the two arrays
                // stay aligned.
                m_ParseSecondExec[paramData.iParam](stream);

                stream.Dispose();

                TextAssetMgr.DeleteAsset(TxtAsset, true);
            }
        }

        // Completion is tied to the callback for the last file in the list, index 72 of 73, and is
        // reached whether or not that file parsed.
        if (m_SecondXmlFile.Length == (paramData.iParam + 1))
        {
            this.OnSecondDataLoadDone();
        }
    }

    /// <summary>
    /// Routes a chart package to the parser chosen by its tag, passing true for the lovers
    /// variants. The caller's LoadParam handler runs only after a non-empty package has been read,
    /// so a missing or empty package never calls it back.
    /// </summary>
    private void LoadModeInputDataCallBack(AssetBundle TxtAsset, ParamData paramData)
    {
        if (null != TxtAsset)
        {
            TextAsset xmlTxt = TxtAsset.mainAsset as TextAsset;
            if (null != xmlTxt && xmlTxt.bytes.Length > 0)
            {
                MemoryStream stream = new MemoryStream(xmlTxt.bytes);

                // Tags must match the strings set in the three Load methods exactly; an unmatched
                // tag still disposes the stream, frees the asset and runs the handler.
                if (string.Equals(paramData.szParam, "DynamicMusicData_Split"))
                {
                    m_Loader.ParseDynInputData(stream, false);
                }
                else if (string.Equals(paramData.szParam, "DynamicLvsData_Split"))
                {
                    m_Loader.ParseDynInputData(stream, true);
                }
                else if (string.Equals(paramData.szParam, "TRAMusicData_Split"))
                {
                    m_Loader.ParseTrdInputData(stream, false);
                }
                else if (string.Equals(paramData.szParam, "TRALvsData_Split"))
                {
                    m_Loader.ParseTrdInputData(stream, true);
                }
                else if (string.Equals(paramData.szParam, "BtlMusicData_Split"))
                {
                    m_Loader.ParseBtlInputData(stream, false);
                }
                else if (string.Equals(paramData.szParam, "BtlLvsData_Split"))
                {
                    m_Loader.ParseBtlInputData(stream, true);
                }

                stream.Dispose();

                TextAssetMgr.DeleteAsset(TxtAsset, true);

                // The handler runs after the asset is freed, when the getters can already return
                // the parsed chart data.
                if (null != paramData.LoadParam)
                {
                    paramData.LoadParam.Handle();
                }
            }
        }
    }

    /// <summary>
    /// Logs the time since LoadFirstXmlData and sets the first-stage flag before notifying
    /// DataManager, so IsFirstDataLoad is already true for DataManager; only then are the name
    /// colours read.
    /// </summary>
    public void OnFirstDataLoadDone()
    {
        float fEndTime = Time.realtimeSinceStartup - m_fBeginLoadXmlTime;

        ClientLog.Instance.LogError("Load First Xml Data, Use Time : " + fEndTime);

        m_bFirstDataLoad = true;

        DataManager.Instance.OnFirstTxtDataLoadDone();

        IniReader defaultIni = this.DefaultIniReader;

        // Each channel is read from the PlayerNameColor section, cast to byte and given alpha 255;
        // in the default unchecked context a value of 300 would wrap to 44. Color32 converts
        // implicitly to the Color fields.
        m_corBoyNameColor = new Color32((byte)defaultIni.GetInt("PlayerNameColor", "BR", 57), (byte)defaultIni.GetInt("PlayerNameColor", "BG", 229), (byte)defaultIni.GetInt("PlayerNameColor", "BB", 255), 255);
        m_corBoyNameEffectColor = new Color32((byte)defaultIni.GetInt("PlayerNameColor", "BER", 0), (byte)defaultIni.GetInt("PlayerNameColor", "BEG", 23), (byte)defaultIni.GetInt("PlayerNameColor", "BEB", 69), 255);

        // The girl colours use the G-prefixed keys in the same way.
        m_corGirlNameColor = new Color32((byte)defaultIni.GetInt("PlayerNameColor", "GR", 255), (byte)defaultIni.GetInt("PlayerNameColor", "GG", 57), (byte)defaultIni.GetInt("PlayerNameColor", "GB", 139), 255);
        m_corGirlNameEffectColor = new Color32((byte)defaultIni.GetInt("PlayerNameColor", "GER", 69), (byte)defaultIni.GetInt("PlayerNameColor", "GEG", 0), (byte)defaultIni.GetInt("PlayerNameColor", "GEB", 32), 255);
    }

    /// <summary>
    /// Sets the flag before notifying DataManager and before the camera list and stage points load,
    /// so IsSecondDataLoad is already true for the code they run.
    /// </summary>
    public void OnSecondDataLoadDone()
    {
        float fEndTime = Time.realtimeSinceStartup - m_fBeginLoadSecondXmlTime;

        ClientLog.Instance.LogError("Load Second Xml Data, Use Time : " + fEndTime);

        m_bSecondDataLoad = true;

        DataManager.Instance.OnSecondTxtDataLoadDone();

        // 加载镜头数据
        CameraTrailLogicMain.Instance.LoadCameraList();

        //加载舞台数据
        StageMgr.Instance.LoadStagePoint();
    }

    private void LoaderTest()
    {
        BaseItem itemData = m_Loader.GetBaseItem(1);

        HelpSetting helpSetting = this.GetHelpSetting(1);

        BaseCfg baseCfgData = this.GetBaseCfg();

        Recharge reCharge = this.GetRecharge("com.example.id1");

        if (null != reCharge)
        {
            int iLength = reCharge.SzDescription.Length;
            ClientLog.Instance.Log(iLength);

            ClientLog.Instance.Log("Loader data ok...");
        }
    }

    /// <summary>
    /// Start times of the two stages, used only for the duration logs.
    /// </summary>
    private float m_fBeginLoadXmlTime = 0.0f;
    private float m_fBeginLoadSecondXmlTime = 0.0f;

    /// <summary>
    /// Created in Awake and never replaced; every lookup and parser in this class goes through it.
    /// </summary>
    ILoader m_Loader;
    private bool m_bFirstDataLoad = false;
    private bool m_bSecondDataLoad = false;

    /// <summary>
    /// Set only by ParseGameConfig.
    /// </summary>
    private GameConfig m_GameConfig = null;

    /// <summary>
    /// Lazy cache for GetPlayerTagDict, null until first requested.
    /// </summary>
    Dictionary<int, List<PlayerTag>> m_dictPlayerTag = null;


    /// <summary>
    /// Kept parallel to m_ParseSecondExec; InitSecondXmlFile builds both.
    /// </summary>
    private string[] m_SecondXmlFile;
    private SecondXmlHandler[] m_ParseSecondExec;
}
