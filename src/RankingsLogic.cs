/*
 * Drives the leaderboard screens and their client-side cache. Regular boards are cached in a table
 * keyed by ranking type. Per-song boards are cached in a nested song → dance mode → level map.
 * Query methods first check whether the cached rows are fresh and cover the requested range; if so
 * they answer from the cache, otherwise they send a ranged query. RecvQueryRankingList merges each
 * reply into the cache by absolute rank index, stamps the query time and fires the events the UI
 * listens to. Navigation methods replace the current screen and set the return-button callback,
 * and regular caches can be saved to and loaded from ConfigDB per character.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GUIDefines;

public class RankingsLogic
{
    /// <summary>
    /// 排行榜缓存时间，暂时为十分钟
    /// </summary>
    private const int MUSIC_RANK_TIME_OUT_MINUTE = 10;

    /// <summary>
    /// 选歌排行榜歌曲缓存数量
    /// </summary>
    private const int MUSIC_RANK_CACHE_SMG_COUNT = 10;

    // 常规数据
    private Hashtable mRankingTypeInfo = new Hashtable();

    // 我的排名
    private int nMyRanking = 0;
    // 我的分数
    private long lMySocre = 0;

    // 排行榜 - 选曲界面激活信息
    private ZenmeTec.SCQueryMusicActivityMsg musicActivityMsg = null;

    // 选歌排行热门歌曲，保存歌曲ID
    private List<short> listHotMusics = new List<short>();

    // 选歌排行热门歌曲，随机保存歌曲列表
    private List<short> listRandomMusicId = new List<short>();

    // 上次的请求时间
    private DateTime lastQueryMusicActivityDate = new DateTime(0);

    // 选歌排行缓存数据,music:mode:level:RankTypeInfoList
    private Dictionary<short, Dictionary<EDanceMode, Dictionary<EMusicLevel, RankTypeInfoList>>> cacheMusicRankMap = new Dictionary<short,Dictionary<EDanceMode, Dictionary<EMusicLevel, RankTypeInfoList>>>();
   
    // 前端处理类型个变量
    private ERankingType eCurrRankingType = ERankingType.PopularityWeek;
    private ERankingParentType eCurrRankingParentType = ERankingParentType.Today;


    /// <summary>
    /// Created lazily on the first read of Instance and shared by all callers afterwards.
    /// </summary>
    private static RankingsLogic mInstance = null;

    public static RankingsLogic Instance
    {
        get
        {
            if(mInstance == null)
            {
                mInstance = new RankingsLogic();
            }
            return mInstance;
        }
    }

    public ERankingType CurrRankingType
    {
        get
        {
            return eCurrRankingType;
        }
    }

    public ERankingParentType CurrRankingParentType
    {
        get
        {
            return eCurrRankingParentType;
        }
    }

    
    /// <summary>
    /// Selected song, mode and level used by GetCurrRankTypeInfoListTotal to find the per-song
    /// cache entry. They are set by callers outside this class.
    /// </summary>
    public short CurrentSelMusicId { get; set; }

    public EDanceMode CurrentSelMusicMode { get; set; }

    public EMusicLevel CurrentSelMusicLevel { get; set; }

    public List<short> listRandomHotMusicId
    {
        get
        {
            return listRandomMusicId;
        }
    }

    /// <summary>
    /// Only SinglePoints counts as a per-song board. Such boards are cached in cacheMusicRankMap
    /// instead of mRankingTypeInfo, and IsRankTypeTimeOut(type) always reports them as stale.
    /// </summary>
    public bool isMusicRanking(ERankingType type)
    {
        return type == ERankingType.SinglePoints;
    }

    /// <summary>
    /// 激活的排行信息
    /// </summary>
    public ZenmeTec.SCQueryMusicActivityMsg MusicActivityMsg
    {
        get
        {
            return musicActivityMsg;
        }
    }

    /// <summary>
    /// 客户端玩家的排名
    /// </summary>
    public int myRanking
    {
        get
        {
            return nMyRanking;
        }
    }


    /// <summary>
    /// 排行榜分数
    /// </summary>
    public long myRankScore
    {
        get
        {
            return lMySocre;
        }
    }


    //是否是单人排行
    public bool isSingleRanking(ERankingType eType)
    {
        // The three lover types are two-person boards. ShowRankingDetailByType uses this result to
        // choose the RankingDetailDouble screen over RankingDetailSingle.
        if (eType == ERankingType.LoversWeek)
        {
            return false;
        }
        else if (eType == ERankingType.LoversDay)
        {
            return false;
        }
        else if (eType == ERankingType.Lovers)
        {
            return false;
        }
        return true;
    }

    //是否是帮会排行
    public bool isGuild(ERankingType eType)
    {
        if (eType == ERankingType.GuildexpWeek)
        {
            return true;
        }
        else if (eType == ERankingType.GuildpopWeek)
        {
            return true;
        }
        return false;
    }

    public bool currIsGuild
    {
        get 
        {
            return isGuild(CurrRankingType);
        }
    }

    public bool currIsLover
    {
        get
        {
            if (CurrRankingType == ERankingType.LoversWeek)
            {
                return true;
            }
            else if (CurrRankingType == ERankingType.LoversDay)
            {
                return true;
            }
            else if (CurrRankingType == ERankingType.Lovers)
            {
                return true;
            }
            return false;
        }
    }

    //缓存排行榜信息
    private RankTypeInfoList GetRankTypeInfoList(ERankingType type)
    {
        // Never returns null. A missing type gets a new empty list whose RankType is set right
        // away, so IsRankTypeTimeOut can later look up its title config. Even a read-only call
        // such as GetRankTypeInfoListTotal inserts an entry.
        RankTypeInfoList rankList = null;
        if (!mRankingTypeInfo.Contains(type))
        {
            rankList = new RankTypeInfoList();
            rankList.rankListMsg.RankType = (short)type;

            mRankingTypeInfo.Add(type, rankList);
        }
        else
        {
            rankList = (RankTypeInfoList)mRankingTypeInfo[type];
        }
        return rankList;
    }

    public int GetRankTypeInfoListTotal(ERankingType type)
    {
        RankTypeInfoList rankList = GetRankTypeInfoList(type);
        if (rankList != null && rankList.rankListMsg != null)
        {
            // RankCount is the server's total size for the board, not the number of rows cached.
            // It stays 0 until a reply arrives.
            return rankList.rankListMsg.RankCount;
        }
        return 0;
    }

    public int GetCurrRankTypeInfoListTotal()
    {
        RankTypeInfoList rankList = null;
        // 选曲排行需要特别处理
        if (isMusicRanking(CurrRankingType))
        {
            // createIfMissing is false, so a song never queried yields null here and the method
            // returns 0 without adding a cache slot.
            rankList = GetMusicRankTypeInfoList(CurrentSelMusicId, CurrentSelMusicMode, CurrentSelMusicLevel, false);
        }
        else
        {
            rankList = GetRankTypeInfoList(CurrRankingType);
        }
        if (rankList != null && rankList.rankListMsg != null)
        {
            return rankList.rankListMsg.RankCount;
        }
        return 0;
    }


    /// <summary>
    /// 排行榜是否超时
    /// </summary>
    /// <param name="type"></param>
    /// <returns>超时则时需要重新获取数据，反之则缓存值就可用</returns>
    public bool IsRankTypeTimeOut(ERankingType type)
    {
        // Per-song boards are always reported as stale when looked up by type.
        if (type == ERankingType.SinglePoints)
        {
            return true;
        }
        RankTypeInfoList rankList = GetRankTypeInfoList(type);
        return IsRankTypeTimeOut(rankList);
    }

    /// <summary>
    /// A list is stale when it was last queried before the most recent scheduled refresh moment,
    /// taken from the board's RankingTitle config. A null list or a missing config counts as stale.
    /// </summary>
    public bool IsRankTypeTimeOut(RankTypeInfoList listInfo)
    {
        if (listInfo == null)
        {
            return true;
        }
        // RankType comes from the cached message itself. GetRankTypeInfoList sets it for new
        // lists, and replies overwrite it.
        ERankingType eType = (ERankingType)listInfo.rankListMsg.RankType;
        RankingTitle titleLine = GlobalScriptInstanceMgr.Instance._DataLoader.GetRankingTitle(eType);
        if (titleLine == null)
        {
            return true;
        }
        DateTime dateNow = GlobalValue.ServerSysDateTime;
        // The refresh moment is computed from server time, starting at midnight of the current
        // server day.
        DateTime dateUpdate = dateNow.Date; //用服务器时间，查表上的时间，和debug模式下修改本地时间没关系
        DateTime dateQuery = dateNow;

        if (titleLine.UpdateType == EUpdateRankType.EURT_Week)
        {
            // 刷新日，往回到开始算起
            int nWeekDay = (int)dateQuery.DayOfWeek;
            // Weekly example: server time is Wednesday 10:00, so DayOfWeek is 3. With UpdateDate 1
            // and UpdateTime 5, midnight minus 3 days is Sunday, plus 1 day and 5 hours is Monday
            // 05:00, which is not after now. A list last queried on Sunday is then stale. With
            // UpdateDate 4, Thursday 05:00 is later than Wednesday 10:00, so the step below moves
            // it back to the previous Thursday 05:00.
            dateUpdate = dateUpdate.AddDays(-nWeekDay);
            dateUpdate = dateUpdate.AddDays(titleLine.UpdateDate);
            dateUpdate = dateUpdate.AddHours(titleLine.UpdateTime);

            // 不能超过当前时间
            if (dateUpdate > dateQuery)
            {
                // 减一周
                dateUpdate = dateUpdate.AddDays(-7);
            }

            return (listInfo.lastQueryDateTime < dateUpdate);
        }
        // 每天
        dateUpdate = dateUpdate.AddHours(titleLine.UpdateTime);

        // 不能超过当前时间
        if (dateUpdate > dateQuery)
        {
            // 减一天
            dateUpdate = dateUpdate.AddDays(-1);
        }

        // Daily example: at server time 03:00 with UpdateTime 5, today 05:00 is later than now, so
        // it becomes yesterday 05:00. A list queried yesterday at 04:00 is then stale, while one
        // queried at 06:00 is fresh.
        return (listInfo.lastQueryDateTime < dateUpdate);

    }

    //选歌排行
    public bool IsMusicRankTypeTimeOut(short musicId, EDanceMode mode, EMusicLevel level)
    {
        // 选歌排行这块，不做刷新处理
        return true;
    }


    /// <summary>
    /// Elapsed time is measured from lastQueryDateTime to server time. Example: 10 minutes 30
    /// seconds gives 10.5 &gt; 10, so the list is stale; exactly 10 minutes is still fresh.
    /// </summary>
    public bool IsMusicRankTypeTimeOut(RankTypeInfoList musicRankTypeInfoList)
    {
        if (musicRankTypeInfoList == null)
        {
            return true;
        }


        //时差
        System.TimeSpan diffSpan = new System.TimeSpan(musicRankTypeInfoList.lastQueryDateTime.Ticks);
        //现在时间
        System.TimeSpan nowSpan = new System.TimeSpan(GlobalValue.ServerSysDateTime.Ticks);
        //时差
        System.TimeSpan subSpan = nowSpan.Subtract(diffSpan);
        //时间过期, 选歌排行缓存10分钟
        if (subSpan.TotalMinutes > MUSIC_RANK_TIME_OUT_MINUTE)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 选歌排行的时候调用,由于同一个服务器没法换歌，基本上缓存差不多固定的了，没必要list搞那么多
    /// </summary>
    private void CheckMusicRankTypeInfoList()
    {
        // Does nothing until the song count reaches the limit. It then removes only the first key
        // the enumeration yields; Dictionary order is unspecified, so this is not necessarily the
        // oldest song. The break is required because removing an entry invalidates the enumerator.
        if (null == cacheMusicRankMap || cacheMusicRankMap.Count < MUSIC_RANK_CACHE_SMG_COUNT)
        {
            return;
        }

        //可以清理list了
        foreach (short key in cacheMusicRankMap.Keys)
        {
            cacheMusicRankMap.Remove(key);
            break;
        }

    }

    /// <summary>
    /// Walks song, then mode, then level. With createIfMissing false it returns null at the first
    /// missing level. With true it creates each missing level and so never returns null. A newly
    /// created list keeps the default RankType until a reply fills it in.
    /// </summary>
    public RankTypeInfoList GetMusicRankTypeInfoList(short musicId, EDanceMode mode, EMusicLevel level, bool createIfMissing)
    {
        if (!cacheMusicRankMap.ContainsKey(musicId))
        {
            if (createIfMissing)
            {
                cacheMusicRankMap.Add(musicId, new Dictionary<EDanceMode, Dictionary<EMusicLevel, RankTypeInfoList>>());
            }
            else
            {
                return null;
            }
        }
        
        Dictionary<EDanceMode, Dictionary<EMusicLevel, RankTypeInfoList>> danceModeDictionary = cacheMusicRankMap[musicId];
        if (!danceModeDictionary.ContainsKey(mode))
        {
            if (createIfMissing)
            {
                danceModeDictionary.Add(mode, new Dictionary<EMusicLevel, RankTypeInfoList>());
            }
            else
            {
                return null;
            }
        }

        Dictionary<EMusicLevel, RankTypeInfoList> musicLevelDictionary = danceModeDictionary[mode];

        if (!musicLevelDictionary.ContainsKey(level))
        {
            if (createIfMissing)
            {
                musicLevelDictionary.Add(level, new RankTypeInfoList());
            }
            else
            {
                return null;
            }
        }

        RankTypeInfoList rankTypeInfoList = musicLevelDictionary[level];
        return rankTypeInfoList;

    }

    public ERankingParentType GetRankParentType(ERankingType type)
    {
        // The parent type comes from the board's RankingTitle config row.
        ERankingParentType eParentType = GlobalScriptInstanceMgr.Instance._DataLoader.GetRankingTitle(type).ParentType;
        return eParentType;
    }

    //排行榜界面打开
    public void OpenMainUI()
    {
        // In offline play only a 2-second tip is shown and no screen is opened.
        if(OfflinePlay.Offline)
        {
            // 离线模式下，不支持排行榜
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_RANK, 2.0f);
            return;
        }
        OpenMainUIImpl();
    }

    // 实际执行方法
    private void OpenMainUIImpl()
    {
        // 初始化热门歌曲
        if (listHotMusics.Count == 0)
        {
            // 用全部歌曲代表热门歌曲
            int total = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicListCount();
            // Every song in the music table is treated as hot. This is collected only once,
            // because later opens find the list already filled.
            for (int i = 0; i < total; ++i)
            {
                MusicListTabLine musicData = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicDataByIndex(i);
                listHotMusics.Add(musicData.M_wId);
            }
        }

        // 在排行界面打开的时候，重新获得随机索引，方便每次进入请求不用的热门歌曲
        listRandomMusicId = MathUtility.Shuffle<short>(listHotMusics);

        // The current UI is torn down before the return callback is set and the main ranking panel
        // is created.
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);

        // From the main ranking screen, the return button leads to CloseMainUI.
        PublicUIMgr.Instance.SetPublicUIParam(CloseMainUI, null, true);    //公屏函数
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(UI_ASSET_ID.RankingMain, GUIBase.EUIShowType.Main);
    }

    //排行榜界面关闭    
    public void CloseMainUI()
    {
        // 通知主面板复位
        EventMgr.Instance.FireEvent(EEventType.Ranking_RecordMainPanelIndex, false);
        // The panel-reset event is fired before the UI is destroyed, and the game's main scene is
        // entered afterwards.
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);

        GameMainUILogic.EnterGameMainScene();
    }

    /// <summary>
    /// 中间界面显示排行
    /// </summary>
    /// <param name="eType"></param>
    public void ShowRankingDetailMiddleUI(ERankingType eType)
    {
        //如果点击的是选歌排行榜，先请求数据

        eCurrRankingType = eType;
        // The parent type must be updated together with the board type so that
        // CurrRankingParentType matches the board shown.
        eCurrRankingParentType = GetRankParentType(eType);

        int nParentType = (int)eCurrRankingParentType;
        // 通知主面板设置到合适的位置
        EventMgr.Instance.FireEvent(EEventType.Ranking_RecordMainPanelIndex, true);

        // A per-song board first goes to the song list screen instead of straight to the rows.
        // Activity info is requested at the same time so the song list can mark songs, and return
        // from there leads to the ranking main screen.
        if (isMusicRanking(eType))
        {
            QueryMusicActivity();
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
            PublicUIMgr.Instance.SetPublicUIParam(ReturnToRankingMain, null, true);
            GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(UI_ASSET_ID.RankingSongList, GUIBase.EUIShowType.Main);
        }
        else
        {
            ShowRankingDetailByType(eType);
        }
    }

    //打开排行详细界面
    public void ShowRankingDetailByType(ERankingType eType)
    {
        eCurrRankingType = eType;
        // The return button goes to the ranking main screen for regular boards and to the song
        // list for per-song boards.
        PublicUIMgr.Return CloseMainUIDg = ReturnToRankingMain;
        if (isMusicRanking(eType))
        {
            CloseMainUIDg = ReturnToRankingSlongList;
        }

        UI_ASSET_ID eUIAssetID = isSingleRanking(eType) == true ? UI_ASSET_ID.RankingDetailSingle : UI_ASSET_ID.RankingDetailDouble;
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
        PublicUIMgr.Instance.SetPublicUIParam(CloseMainUIDg, null, true);    //公屏函数
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(eUIAssetID, GUIBase.EUIShowType.Main);
    }

    //取消，返回排行主界面
    public void ReturnToRankingMain()
    {
        // Reopening through OpenMainUIImpl also reshuffles listRandomMusicId.
        OpenMainUIImpl();
    }

    //取消，返回排行榜选曲界面
    public void ReturnToRankingSlongList()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
        PublicUIMgr.Instance.SetPublicUIParam(ReturnToRankingMain, null, true);
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(UI_ASSET_ID.RankingSongList, GUIBase.EUIShowType.Main);
    }


    /// <summary>
    /// Answers from the cache only when the list is fresh and already holds row index end. Example:
    /// for a request of 0..19 with 20 rows cached, 19 &lt; 20, so it is served without a query; for
    /// 20..39 it is not. A null list counts as stale in both timeout checks, so msg is never read
    /// from null.
    /// </summary>
    bool ProcessCacheMsg(bool musicRank, RankTypeInfoList rankTypeInfoList, int start, int end)
    {
        bool bNeedQuery = musicRank ? IsMusicRankTypeTimeOut(rankTypeInfoList) : IsRankTypeTimeOut(rankTypeInfoList);
        if (!bNeedQuery)
        {
            // 查询的缓存中是否有这个界面缓存的数据
            ZenmeTec.SCRankListMsg msg = rankTypeInfoList.rankListMsg;
            // start is not checked, because cached rows always begin at rank 0: the merge only
            // overwrites or appends at the next index.
            bool hasCache = end < msg.RankInfoList.Count;
            if (hasCache)
            {
                // 有缓存且未过期
                OnRecvQueryRankingList(msg);
                return true;
            }
        }
        return false;
    }
     //发送消息-常规排行
    public void QueryRankingType_NoParam(ERankingType rankType, int start, int end)
    {
        // Only ranks 0..99 can be requested. A start outside that range or a negative end drops
        // the request, and an end of 150 is clamped to 99.
        if (start < 0 || start >= 100 || end < 0)
        {
            return;
        }
        if (end >= 100)
        {
            end = 99;
        }
        RankTypeInfoList rankTypeInfoList = GetRankTypeInfoList(rankType);
        
        // 当超时或者超过ui显示的界面时，重新请求数据，这里不存在ServerSort的情况
        if (ProcessCacheMsg(false, rankTypeInfoList, start, end)) 
        {
            return;
        }

        // A stale list is emptied and asked for from rank 0, so the reply rebuilds it from
        // scratch. A fresh but too-short list keeps its rows, and the reply is merged after them.
        if (rankTypeInfoList != null && IsRankTypeTimeOut(rankTypeInfoList))
        {
            // 清除所有缓存,请求整个列表
            rankTypeInfoList.ClearRankTypeInfoList();
            start = 0;
        }

        ZenmeTec.CSQueryRankListMsg msg = new ZenmeTec.CSQueryRankListMsg();
        msg.RankType = (short)rankType;
        msg.StartRank = start;
        msg.EndRank = (short)end;
        clientNetWork.StartSendMsg(msg);
    }

    //发送消息-选歌排行
    public void QueryRankingType_MusicCompetition(ERankingType rankType, int start, int end, EDanceMode mode, short songId, EMusicLevel level)
    {
        if (start < 0 || start >= 100 || end < 0)
        {
            return;
        }
        if (end >= 100)
        {
            end = 99;
        }
        // 选歌排行缓存的是整个界面的数据
        RankTypeInfoList rankTypeInfoList = GetMusicRankTypeInfoList(songId, mode, level, false);

        // 当缓存满足需求时
        bool bProcess = ProcessCacheMsg(true, rankTypeInfoList, start, end);
        if (bProcess)
        {
            return;
        }

        if (rankTypeInfoList != null && IsMusicRankTypeTimeOut(rankTypeInfoList))
        {
            // 清除所有缓存,请求整个列表
            rankTypeInfoList.ClearRankTypeInfoList();
            start = 0;
        }

        // The per-song cache is trimmed before a new song can be added by the reply.
        CheckMusicRankTypeInfoList();


        // 直接请求整个排行榜，由于服务器是排序过的，客户端不需要在本地排序
        ZenmeTec.RankMusicQueryParam param = new ZenmeTec.RankMusicQueryParam();
        param.Mode = (byte)mode;
        param.MusicId = songId;
        param.Level = (byte)level;

        ZenmeTec.CSQueryRankListMsg msg = new ZenmeTec.CSQueryRankListMsg();
        msg.RankType = (short)rankType;
        msg.StartRank = start;
        msg.EndRank = (short)end;
        // The reply carries these parameters back, and RecvQueryRankingList uses them to find the
        // cache slot.
        msg.MuiscQueryParam = param;
        clientNetWork.StartSendMsg(msg);
    }

    /// <summary>
    /// 接收到排行榜数据
    /// </summary>
    /// <param name="msg"></param>
    public void RecvQueryRankingList(ZenmeTec.SCRankListMsg msg)
    {
        if (msg == null)
        {
            return;
        }
        // Self rank and score are stored on the singleton before the reply is routed to a cache.
        nMyRanking = msg.SelfRank;
        ERankingType eType = (ERankingType)msg.RankType;
        lMySocre = msg.SelfScore;
        RankTypeInfoList rankTypeInfoList = null;
        if (!isMusicRanking(eType))
        {
            rankTypeInfoList = GetRankTypeInfoList((ERankingType)msg.RankType);
        }
        else
        {
            ZenmeTec.RankMusicQueryParam rankMusicQueryParam = msg.MuiscQueryParam;
            if (rankMusicQueryParam != null)
            {
                // If a per-song reply has no query parameters, no slot is found, nothing is cached
                // and no event fires.
                rankTypeInfoList = GetMusicRankTypeInfoList(rankMusicQueryParam.MusicId, (EDanceMode)rankMusicQueryParam.Mode, (EMusicLevel)rankMusicQueryParam.Level, true);
            }
        }
        
        if (rankTypeInfoList != null)
        {
            // Header fields are copied into the cached message object, so the UI always receives
            // the cache instance rather than the reply itself.
            ZenmeTec.SCRankListMsg list = rankTypeInfoList.rankListMsg;
            list.SelfRank = msg.SelfRank;
            list.SelfScore = msg.SelfScore;
            list.RankType = msg.RankType;
            list.StartRank = msg.StartRank;
            list.EndRank = msg.EndRank;
            list.RankCount = msg.RankCount;
            list.MuiscQueryParam = msg.MuiscQueryParam;
            // 数据拷贝
            if (msg.RankInfoList != null)
            {
                for (int i = 0; i < msg.RankInfoList.Count; ++i)
                {
                    // Rows are placed at absolute index StartRank + i: an existing row is
                    // replaced, a row at exactly the next index is appended, and a gap stops the
                    // copy. Example: with 20 rows cached, a page starting at 20 appends rows
                    // 20..39, while a page starting at 30 logs an error and copies nothing.
                    int index = msg.StartRank + i;
                    if (index < list.RankInfoList.Count)
                    {
                        list.RankInfoList[index] = msg.RankInfoList[i];
                    }
                    else if (index == list.RankInfoList.Count)
                    {
                        list.RankInfoList.Add(msg.RankInfoList[i]);
                    }
                    else
                    {
                        // 错误数据
                        ClientLog.Instance.LogError("RecvQueryRankingList, page error.");
                        break;
                    }
                }
            }
            // Stamped with server time, which is what IsRankTypeTimeOut compares against its
            // refresh moment.
            rankTypeInfoList.lastQueryDateTime = GlobalValue.ServerSysDateTime;
            OnRecvQueryRankingList(list);
        }
    }

    /// <summary>
    /// 接收到排行榜数据 普通排行榜处理
    /// </summary>
    void RecvQueryRankingListNoParam()
    { 
 
    }

      /// <summary>
    /// 接收到排行榜数据 选歌活动排行榜处理
    /// </summary>
    void RecvQueryRankingListMusic()
    { 
 
    }

    /// <summary>
    /// Fired both for new replies and for cache hits. Rank and score come from msg and are
    /// stored in the singleton fields first.
    /// </summary>
    void OnRecvQueryRankingList(ZenmeTec.SCRankListMsg msg)
    {
        nMyRanking = msg.SelfRank;
        lMySocre = msg.SelfScore;
        EventMgr.Instance.FireEvent(EEventType.Ranking_ShowMyRank, myRanking);
        EventMgr.Instance.FireEvent(EEventType.Ranking_ShowMyScore, myRankScore);
        EventMgr.Instance.FireEvent(EEventType.Ranking_ShowRankingList, msg);
    }

    /// <summary>
    /// 请求排行榜激活信息
    /// </summary>
    public void QueryMusicActivity()
    {
        // The request has no fields; the reply is handled by RecvQueryMusicActivity.
        ZenmeTec.CSQueryMusicActivityMsg msg = new ZenmeTec.CSQueryMusicActivityMsg();
        clientNetWork.StartSendMsg(msg);
    }

    /// <summary>
    /// 返回排行榜激活信息
    /// </summary>
    /// <param name="msg"></param>
    public void RecvQueryMusicActivity(ZenmeTec.SCQueryMusicActivityMsg msg)
    {
        // The song-select screen is notified only if it currently exists, while ranking listeners
        // are always notified.
        musicActivityMsg = msg;
        lastQueryMusicActivityDate = System.DateTime.Now;
        OnRecvQueryMusicActivity();

        // 选歌排行可能在选歌页面，选歌页面需要显示音乐的榜单标记
        if (null != GlobalScriptInstanceMgr.Instance._DynamicUI 
            && GlobalScriptInstanceMgr.Instance._DynamicUI.SelectMusciUI != null
            && GlobalScriptInstanceMgr.Instance._DynamicUI.SelectMusciUI.IsCreate())
        {
            SelectMuscMgr.Instance.Recv_QueryMusicActivity(msg);
        }
    }

    void OnRecvQueryMusicActivity()
    {
        EventMgr.Instance.FireEvent(EEventType.Ranking_ShowMusicActivity, musicActivityMsg);
    }

    /// <summary>
    /// client Network
    /// </summary>
    /// <returns></returns>
    private ClientNetwork clientNetWork
    {
        get { return GlobalScriptInstanceMgr.Instance._NetWork; }
    }

    #region 缓存排行榜消息
    /// <summary>
    /// 清除排行榜消息缓存
    /// </summary>
    public void ClearRankMsgCache()
    {
        // Empties both caches; per-song entries are not persisted anywhere.
        mRankingTypeInfo.Clear();
        cacheMusicRankMap.Clear();
    }

    /// <summary>
    /// 存储排行榜消息缓存
    /// </summary>
    private void SaveRankMsgCache()
    {
        // The in-memory caches are emptied right after saving, so only the per-character copy in
        // ConfigDB remains.
        SaveNormalRankMsg();
        SaveMusicRankMsg();

        ClearRankMsgCache();
    }

    /// <summary>
    /// 载入排行榜消息缓存
    /// </summary>
    private void LoadRankMsgCache()
    {
        LoadNormalRankMsg();
        LoadMusicRankMsg();
    }

    /// <summary>
    /// 存储常规排行榜存储
    /// </summary>
    private void SaveNormalRankMsg()
    {
        // The count is stored under "<CharId>_Count" and each entry under "<CharId><n>". Each
        // value is the query time in ticks, a colon, and the Base64 Thrift form of the message.
        string szPlayerID = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId.ToString();
        //存储条数
        string szKey = szPlayerID + "_Count";
        string szCount = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_RANK_NORMAL_CACHE, szKey);
        int cacheCount = 0;
        //之前存储过的排行榜数量
        int.TryParse(szCount, out cacheCount);

        //当前缓存的排行榜数量
        int rankCount = 0;
        // Entries are numbered densely from 0 in Hashtable enumeration order, which skips lists
        // that have no message.
        foreach (DictionaryEntry item in mRankingTypeInfo)
        {
            RankTypeInfoList rankTypeInfoList = (RankTypeInfoList)item.Value;
            ///有些还没有缓存
            if (null == rankTypeInfoList || null == rankTypeInfoList.rankListMsg)
            {
                continue;
            }
            string szRankMsg = ZenmeTec.ClientThriftSerialize.SerializeToBase64String(rankTypeInfoList.rankListMsg);
            szKey = szPlayerID + rankCount;
            string szRankValue = rankTypeInfoList.lastQueryDateTime.Ticks + ":" + szRankMsg;
            ConfigDB.SaveDataString(RRM_SAVEDATA.RRM_RANK_NORMAL_CACHE, szKey, szRankValue);
            rankCount++;
        }

        //存储总数
        szKey = szPlayerID + "_Count";
        szCount = rankCount.ToString();
        ConfigDB.SaveDataString(RRM_SAVEDATA.RRM_RANK_NORMAL_CACHE, szKey, szCount);

        //删除多余的存储信息
        for (int i = rankCount; i < cacheCount; ++i)
        {
            szKey = szPlayerID + i;
            ConfigDB.DeleteKey(RRM_SAVEDATA.RRM_RANK_NORMAL_CACHE, szKey);
        }
    }

    /// <summary>
    /// 载入常规排行榜缓存
    /// </summary>
    private void LoadNormalRankMsg()
    {
        // Reads entries back into mRankingTypeInfo, using the key scheme written by
        // SaveNormalRankMsg.
        string szPlayerID = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId.ToString();
        //读取条数
        string szKey = szPlayerID + "_Count";
        string szCount = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_RANK_NORMAL_CACHE, szKey);
        int nCount = 0;
        int.TryParse(szCount, out nCount);

        for (int i = 0; i < nCount; ++i)
        {
            szKey = szPlayerID + i.ToString();
            szCount = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_RANK_NORMAL_CACHE, szKey);
            if (null == szCount)
            {
                continue;
            }
            // The ticks are the text before the first colon; Base64 output contains no colon, so
            // the rest is the whole message.
            int nIndex = szCount.IndexOf(':');
            string szTime = szCount.Substring(0,nIndex);
            long ticks = 0;
            bool bTryPase =long.TryParse(szTime, out ticks);
            // An entry whose ticks cannot be parsed or are not positive is skipped.
            if (!bTryPase || 0 >= ticks)
            {
                continue;
            }
            DateTime queryDateTime = new DateTime(ticks);
            //后面的为actsetupMsg，前面的为 请求时间
            string szMsg = szCount.Substring(nIndex + 1);
            ZenmeTec.SCRankListMsg actMsg = new ZenmeTec.SCRankListMsg();
            ZenmeTec.ClientThriftSerialize.DeSerializeFromBase64String(actMsg, szMsg);
            // An entry whose message has no rankType set after deserialization is skipped, because
            // no cache key could be chosen for it.
            if (!actMsg.__isset.rankType)
            {
                continue;
            }
            // The loaded message replaces the cached one wholesale. Its saved time keeps the
            // freshness checks valid across restarts.
            RankTypeInfoList RankTypeInfo = GetRankTypeInfoList((ERankingType)actMsg.RankType);
            RankTypeInfo.rankListMsg = actMsg;
            RankTypeInfo.lastQueryDateTime = queryDateTime;
        }
    }

    /// <summary>
    /// 选歌榜的消息带参数就太多了。略过，不做存储
    /// </summary>
    private void SaveMusicRankMsg()
    {
    }

    /// <summary>
    /// 选歌榜的消息带参数就太多了。不加载
    /// </summary>
    private void LoadMusicRankMsg()
    {
    }
    #endregion //缓存排行榜消息

    /// <summary>
    /// True for the ten weekly board types listed; every other type returns false.
    /// </summary>
    public static bool isWeek(ERankingType type)
    {
        if (type == ERankingType.PopularityWeek)
        {
            return true;
        }
        else if (type == ERankingType.LoversWeek)
        {
            return true;
        }
        else if (type == ERankingType.GoddessWeek)
        {
            return true;
        }
        else if (type == ERankingType.GodWeek)
        {
            return true;
        }
        else if (type == ERankingType.GiftWeek)
        {
            return true;
        }
        else if (type == ERankingType.IBWeek)
        {
            return true;
        }
        else if (type == ERankingType.CupWeek)
        {
            return true;
        }
        else if (type == ERankingType.LevelWeek)
        {
            return true;
        }
        else if (type == ERankingType.PerfectWeek)
        {
            return true;
        }
        else if (type == ERankingType.CharmWeek)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 是否是日排行榜
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static bool isDay(ERankingType type)
    {
        // True for the ten daily board types listed; every other type returns false.
        if (type == ERankingType.PopularityDay)
        {
            return true;
        }
        else if (type == ERankingType.LoversDay)
        {
            return true;
        }
        else if (type == ERankingType.CupDay)
        {
            return true;
        }
        else if (type == ERankingType.PerfectDay)
        {
            return true;
        }
        else if (type == ERankingType.GoddessDay)
        {
            return true;
        }
        else if (type == ERankingType.GodDay)
        {
            return true;
        }
        else if (type == ERankingType.GiftDay)
        {
            return true;
        }
        else if (type == ERankingType.LevelDay)
        {
            return true;
        }
        else if (type == ERankingType.IBDay)
        {
            return true;
        }
        else if (type == ERankingType.CharmDay)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// True for the twelve all-time board types listed, including both fashion boards; every other
    /// type returns false.
    /// </summary>
    public static bool isTotal(ERankingType type)
    {
        if (type == ERankingType.Popularity)
        {
            return true;
        }
        else if (type == ERankingType.Lovers)
        {
            return true;
        }
        else if (type == ERankingType.Goddess)
        {
            return true;
        }
        else if (type == ERankingType.God)
        {
            return true;
        }
        else if (type == ERankingType.Gift)
        {
            return true;
        }
        else if (type == ERankingType.IBPerson)
        {
            return true;
        }
        else if (type == ERankingType.FashionF)
        {
            return true;
        }
        else if (type == ERankingType.FashionM)
        {
            return true;
        }
        else if (type == ERankingType.Cup)
        {
            return true;
        }
        else if (type == ERankingType.Level)
        {
            return true;
        }
        else if (type == ERankingType.Perfect)
        {
            return true;
        }
        else if (type == ERankingType.Charm)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 缓存数据
    /// </summary>
    public class RankTypeInfoList
    {
        /// <summary>
        /// Starts at DateTime's default value, which is earlier than any refresh moment, so a new
        /// list is always stale.
        /// </summary>
        public DateTime lastQueryDateTime = new DateTime();
        public ZenmeTec.SCRankListMsg rankListMsg = new ZenmeTec.SCRankListMsg();

   
        public RankTypeInfoList()
        {
            // RankInfoList is never null, which the cache hit check and the merge loop rely on.
            rankListMsg.RankInfoList = new List<ZenmeTec.RankInfo>();
        }

        /// <summary>
        /// 清除排行榜界面缓存数据
        /// </summary>
        public void ClearRankTypeInfoList()
        {
            // Row data and header fields are reset, while RankType and lastQueryDateTime are kept.
            rankListMsg.RankInfoList.Clear();
            rankListMsg.MuiscQueryParam = null;
            rankListMsg.RankCount = 0;
            rankListMsg.SelfRank = 0;
            rankListMsg.SelfScore = 0;
            rankListMsg.StartRank = 0;
            rankListMsg.EndRank = 0;
        }
    }
}
