/*
 * Runs the song-selection screen for the dance modes. It sorts configured songs into per-category
 * lists and tracks the selected song, mode and difficulty. From these it decides whether the start
 * button downloads the song, offers an unlock purchase or starts play. MusicMode must be set
 * before InitData, because InitData builds the extra-data cache and category lists for that mode;
 * DestoryData saves favorites and then clears everything. Selection runs through SelectMusic and
 * SelectDifficulty into UpdateMusicStyle, and StartByStage then plays locally with generated robot
 * partners, returns to a room, or sends a quick-start request. Server replies for lock state, hot
 * and activity lists and ranking records are merged into shared dictionaries, and the UI learns of
 * changes only through EventMgr events.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZenmeTec;
using GUIDefines;

/// <summary>
/// Singleton holding all selection state in instance fields; the UI calls in to build lists, pick a
/// song and difficulty, and start play, and each step reads what the previous one stored.
/// </summary>
public class SelectMuscMgr
{
    /// <summary>
    /// 新选曲界面和 老选曲界面
    /// </summary>
    public static bool NewUI = true;

    #region 单例

    /// <summary>
    /// Subscribes OnMusicRecordInfo to ranking-list replies, so ranking data requested by
    /// SendQueryMusicRecord comes back into the per-mode record cache.
    /// </summary>
    private SelectMuscMgr()
    {
        EventMgr.Instance.RegisterEvent(EEventType.Ranking_ShowRankingList, new HandleEvent(OnMusicRecordInfo));
    }

    /// <summary>
    /// Created eagerly during type initialisation, which is also when the constructor's event
    /// registration runs.
    /// </summary>
    private static readonly SelectMuscMgr s_Instance = new SelectMuscMgr();
    public static SelectMuscMgr Instance
    {
        get { return s_Instance; }
    }

    /// <summary>
    /// Removes the ranking-list subscription that the constructor added.
    /// </summary>
    ~SelectMuscMgr()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.Ranking_ShowRankingList, new HandleEvent(OnMusicRecordInfo));
    }

    #endregion

    #region 接口

    /// <summary>
    /// Rebuilds every category list for the current m_eMusicMode from the song table, then restores
    /// favorites, sorts each list by priority and switches the view to the All filter. It returns
    /// early only if the category dictionary is null; ResetData empties it but never nulls it, so
    /// normally the whole rebuild runs.
    /// </summary>
    public void InitData()
    {
        if (null == m_DicMusicData)
            return;

        //初始化缓存数据
        InitMusicExtraData();

        //新手培训曲id;
        TutorialConfig TutorialMusic = null;
        // The tutorial song is looked up only when both the client config and its tutorial section
        // are present.
        if (GlobalScriptInstanceMgr.Instance._DataLoader.GetClientCfg() != null
            && GlobalScriptInstanceMgr.Instance._DataLoader.GetClientCfg().tutorialConfig != null)
            TutorialMusic = GlobalScriptInstanceMgr.Instance._DataLoader.GetClientCfg().tutorialConfig;

        // Stays 0 when there is no tutorial config or the mode is neither dynamic nor traditional,
        // so in those cases only a song whose id is 0 would be dropped as the tutorial song.
        int iTutorialMusicId = 0;
        if (TutorialMusic != null)
        {
            switch (m_eMusicMode)
            {
                case EDanceMode.DANCE_MODE_DYNAMIC:
                    iTutorialMusicId = TutorialMusic.DynMusic;
                    break;
                case EDanceMode.DANCE_MODE_TRADITIONAL:
                    iTutorialMusicId = TutorialMusic.TrdMusic;
                    break;
            }
        }

        // Clearing first keeps the Add calls below from throwing on keys left by an earlier
        // InitData.
        m_DicMusicData.Clear();

        //创建分类
        for (EMusicType eType = EMusicType.Chn; eType < EMusicType.Max; ++eType)
        {
            // Every type from Chn up to, but not including, Max gets an empty list, so
            // IsHaveThisType is true for each of them afterwards even when no song lands in that
            // category.
            List<MusicListTabLine> lstData = new List<MusicListTabLine>();
            m_DicMusicData.Add(eType, lstData);
        }

        int iListCount = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicListCount();
        // Each configured song must pass four filters before it is listed: it exists, it is not
        // the tutorial song, its category lies inside the Chn..Max range, and it has chart data
        // for this mode at one or more difficulty levels.
        for (int i = 0; i < iListCount; i++)
        {
            MusicListTabLine MusicData = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicDataByIndex(i);
            if (null == MusicData)
                continue;

            // The tutorial song is kept out of every list, New and All included.
            if (MusicData.M_wId == iTutorialMusicId)
                continue;

            EMusicType eType = MusicData.M_sFilter;
            // A song whose category is outside the range is skipped entirely rather than only
            // being left out of its own category.
            if (eType < EMusicType.Chn || eType >= EMusicType.Max)
                continue;

            //判断是否有配置此模式数据
            bool bInputBin = false;
            // Stops at the first level that has chart data, so a song charted at only one level
            // still qualifies once the loop reaches that level.
            for (EMusicLevel eLevel = EMusicLevel.EMusicLevel_Easy;
                eLevel < EMusicLevel.EMusicLevel_Max;
                ++eLevel)
            {
                if (GlobalScriptInstanceMgr.Instance._MusicMain.HasMusicData(m_eMusicMode, MusicData.M_wId, eLevel))
                {
                    bInputBin = true;
                    break;
                }
            }

            // A song with no chart data for this mode appears in no list, not even All.
            if (!bInputBin)
                continue;

            //按照分类分类分类
            SetMusicData(eType, MusicData);

            //最新的
            if (MusicData.M_bNewFlag)
            {
                // A new song appears both in its own category and in New. SetMusicData replaces an
                // entry it already holds, so a song whose own category is New is still listed
                // there only once.
                SetMusicData(EMusicType.New, MusicData);
            }

            //全部的
            SetMusicData(EMusicType.All, MusicData);
        }

        //设置最爱的音乐
        long iCharID = ControlPlayer.UserInfo != null ? ControlPlayer.UserInfo.CharId : 0;
        // Favorites are stored per character id, and 0 is used when no user info is loaded.
        string szData = ConfigDB.GetFavoriteMusic(iCharID);
        char[] myChar = { ',' };

        // Stored as comma-separated ids such as "12,45," written by DestoryData.
        // RemoveEmptyEntries drops the empty piece after the trailing comma, so only 12 and 45 are
        // looked up.
        if (!string.IsNullOrEmpty(szData))
        {
            string[] szIDSplit = szData.Split(myChar, StringSplitOptions.RemoveEmptyEntries);
            foreach (string szID in szIDSplit)
            {
                if (string.IsNullOrEmpty(szID))
                    continue;

                // Favorites are looked up in the full song table, so they bypass the tutorial,
                // category and chart-data filters applied above. Convert.ToInt32 throws on an
                // entry that is not a number.
                MusicListTabLine MusicData = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicData(Convert.ToInt32(szID));
                if (null != MusicData)
                    SetMusicData(EMusicType.Favorite, MusicData);
            }
        }

        for (EMusicType eType = EMusicType.Chn; eType < EMusicType.Max; ++eType)
        {
            // SortMusicListPri puts nulls first and higher NPri ahead of lower; its own comment
            // traces a case.
            m_DicMusicData[eType].Sort(SortMusicListPri);
        }

        // Showing All also fires SelectMusic_InitMusicLst through InitMusicList, so the UI builds
        // its list before the position event below.
        SetMusicFilter(EMusicType.All);

        // After ResetData the selection is null, so on a fresh opening listeners receive null
        // here.
        EventMgr.Instance.FireEvent(EEventType.SelectMusic_InitListPos, m_SelectMusicData);
        return;
    }

    //释放选曲
    public void DestoryData()
    {
        //保存常用
        if (null != m_DicMusicData && m_DicMusicData.ContainsKey(EMusicType.Favorite))
        {
            // Builds one "id," piece per favorite; ids 12 then 45 give "12,45,", which InitData
            // splits back apart. The save runs only while the Favorite key exists, so a second
            // call after ResetData saves nothing.
            string szData = string.Empty;
            foreach (MusicListTabLine MusicData in m_DicMusicData[EMusicType.Favorite])
            {
                if (null == MusicData)
                    continue;

                szData = szData + MusicData.M_wId.ToString() + ",";
            }

            long iCharID = ControlPlayer.UserInfo != null ? ControlPlayer.UserInfo.CharId : 0;
            // The string is handed over by ref, so ConfigDB may change the local copy; it is not
            // used afterwards.
            ConfigDB.SaveFavoriteMusic(iCharID, ref szData);
        }

        // Clears lists and selection only after favorites have been written, since ResetData
        // removes the Favorite list.
        ResetData();
    }

    //设置音乐数据
    private void SetMusicData(EMusicType eType, MusicListTabLine data)
    {
        // When the category is missing the song is dropped silently; this happens before InitData
        // creates the lists and after ResetData removes them.
        if (null == data || null == m_DicMusicData || !IsHaveThisType(eType))
            return;

        // IndexOf uses the list's default equality comparer, so an entry already present is
        // overwritten in place. Repeated server replies therefore never duplicate rows.
        int index = m_DicMusicData[eType].IndexOf(data);
        if (index < 0)
        {
            m_DicMusicData[eType].Add(data);
        }
        else
        {
            m_DicMusicData[eType][index] = data;
        }
    }

    //获取音乐数据
    public List<MusicListTabLine> GetMusicDataLst(EMusicType eType)
    {
        // Returns the live list, not a copy, so AddDelFavorite's edits through it change the
        // stored favorites directly. Null is returned for every type after ResetData.
        if (null == m_DicMusicData || !IsHaveThisType(eType))
            return null;

        return m_DicMusicData[eType];
    }

    private bool IsHaveThisType(EMusicType eType)
    {
        if (null == m_DicMusicData )
        {
            return false;
        }

        return m_DicMusicData.ContainsKey(eType);
    }

    /// <summary>
    /// Filled by Send_QueryMusicLockInfo with the songs whose Lock is 0, sorted by priority.
    /// </summary>
    public List<MusicListTabLine> DefauleUnlockMusic
    {
        get { return m_lstDefauleUnlockMusic; }
    }

    #region 缓存数据

    //重置
    private void ResetData()
    {
        // 清除数据
        if (null != m_DicMusicData)
        {
            // Each list is emptied and then the dictionary itself, so every category is gone until
            // InitData runs again.
            foreach (KeyValuePair<EMusicType, List<MusicListTabLine>> keyValue in m_DicMusicData)
            {
                keyValue.Value.Clear();
            }

            m_DicMusicData.Clear();
        }

        //清除临时数据
        if (null != m_dicTradMusicExtraData)
        {
            // Extra-data entries for all five modes stay in their dictionaries; only their
            // temporary data is cleared. InitMusicExtraData later replaces the entries of the
            // current mode.
            foreach (KeyValuePair<int, MusicExtraData> keyValue in m_dicTradMusicExtraData)
            {
                keyValue.Value.ClearTemporaryData();
            }
        }

        //清除临时数据
        if (null != m_dicDynaMusicExtraData)
        {
            foreach (KeyValuePair<int, MusicExtraData> keyValue in m_dicDynaMusicExtraData)
            {
                keyValue.Value.ClearTemporaryData();
            }
        }

        //清除临时数据
        if (null != m_dicBattleMusicExtraData)
        {
            foreach (KeyValuePair<int, MusicExtraData> keyValue in m_dicBattleMusicExtraData)
            {
                keyValue.Value.ClearTemporaryData();
            }
        }

        //清除临时数据
        if (null != m_dicTradLoversMusicExtraData)
        {
            foreach (KeyValuePair<int, MusicExtraData> keyValue in m_dicTradLoversMusicExtraData)
            {
                keyValue.Value.ClearTemporaryData();
            }
        }

        //清除临时数据
        if (null != m_dicDynaLoversMusicExtraData)
        {
            foreach (KeyValuePair<int, MusicExtraData> keyValue in m_dicDynaLoversMusicExtraData)
            {
                keyValue.Value.ClearTemporaryData();
            }
        }

        // Difficulty goes back to Easy, so a Max difficulty chosen earlier does not carry into the
        // next opening.
        m_eDifficulty = EMusicLevel.EMusicLevel_Easy;
        m_SelectMusicData = null;
        // Zero disables the loading timeout checked in OnUpdate.
        m_fTickLoadingMusicLstEndTime = 0;
    }

    // 获取数据集合
    Dictionary<int, MusicExtraData> GetExtraDataDic(EDanceMode eMode)
    {
        // Maps each of the five modes to its own cache. Any other mode yields null, which makes
        // GetMusicExtraData return null and UpdateMusicStyle fall back to START.
        switch (eMode)
        {
            case EDanceMode.DANCE_MODE_DYNAMIC:
                return m_dicDynaMusicExtraData;
            case EDanceMode.DANCE_MODE_TRADITIONAL:
                return m_dicTradMusicExtraData;
            case EDanceMode.DANCE_MODE_BATTLE:
                return m_dicBattleMusicExtraData;
            case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                return m_dicDynaLoversMusicExtraData;
            case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                return m_dicTradLoversMusicExtraData;
            default:
                return null;
        }
    }

    // 获取缓存数据
    public MusicExtraData GetMusicExtraData(int nID)
    {
        // Always reads the cache of the current m_eMusicMode, so records stored for another mode
        // are not seen until MusicMode is switched back.
        Dictionary<int, MusicExtraData>  lst = GetExtraDataDic(m_eMusicMode);
        if (null == lst || !lst.ContainsKey(nID))
            return null;

        return lst[nID];
    }

    // 初始化缓存数据
    void InitMusicExtraData()
    {
        // Only the current mode's cache is rebuilt; the other four keep their entries.
        Dictionary<int, MusicExtraData> lst = GetExtraDataDic(m_eMusicMode);
        if (null == lst)
            return;

        int iListCount = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicListCount();
        for (int i = 0; i < iListCount; i++)
        {
            MusicListTabLine MusicData = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicDataByIndex(i);
            if (null == MusicData)
                continue;

            // A fresh object replaces any existing entry for the same id, so record lists cached
            // for this mode in an earlier session are dropped on every InitData.
            MusicExtraData NewData = new MusicExtraData(m_eMusicMode, MusicData);
            if (lst.ContainsKey(MusicData.M_wId))
            {
                lst[MusicData.M_wId] = NewData;
            }
            else
            {
                lst.Add(MusicData.M_wId, NewData);
            }
        }
    }

    #endregion
    

    /// <summary>
    /// Null until a song is picked, and again after ResetData or CloseMusicInfoUI.
    /// </summary>
    public MusicListTabLine SelectMusicData
    {
        get { return m_SelectMusicData; }
    }

    public EDanceMode MusicMode
    {
        get { return m_eMusicMode; }
        // Setting the mode does not rebuild anything; InitData must run afterwards for the lists
        // and cache to match.
        set { m_eMusicMode = value; }
    }

    public List<MusicListTabLine> ShowMusicDataList
    {
        get { return m_lstShowMusicData; }
    }

    public EMusicLevel MusicDifficulty
    {
        get { return m_eDifficulty; }
        // May hold EMusicLevel_Max, which SelectMusic and SendQueryMusicRecord turn into the
        // song's highest level for the mode.
        set { m_eDifficulty = value; }
    }

    // 获取上次选择的歌曲
    public MusicSaveInfo GetLastSelectMusicInfo(EDanceMode eMode)
    {
        // Modes strictly between NONE and MAX map to slot (mode − 1) of a five-slot array, so the
        // first valid mode uses slot 0; any other mode returns null.
        if (eMode <= EDanceMode.DANCE_MODE_NONE || eMode >= EDanceMode.DANCE_MODE_MAX)
            return null;

        // Null until InitMusicData creates the slot.
        return m_nDefaultMusicId[(int)eMode - 1];
    }

    //初始化列表
    void InitMusicList(EMusicType eType)
    {
        // The list view builds itself from GetMusicDataLst when it handles this event.
        EventMgr.Instance.FireEvent(EEventType.SelectMusic_InitMusicLst, eType);
    }

    //更新
    public void OnUpdate(float fTime)
    {
        // Runs each frame while registered. Once realtimeSinceStartup passes the deadline set by
        // StartLoadingMusicLstTick, the loading view closes with the no-music-of-this-type tip. An
        // end time of 0 means no wait is pending.
        if (m_fTickLoadingMusicLstEndTime > 0 && m_fTickLoadingMusicLstEndTime <= Time.realtimeSinceStartup)
        {
            //提示
            EndLoadingMusicLstTick(true);
        }
    }

    //刷新列表
    public void SetMusicFilter(EMusicType eType)
    {
        // Before InitData or after ResetData no type exists, so every call lands here and only
        // shows the tip.
        if (!IsHaveThisType(eType))
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.DONT_HAVE_THIS_TYPE_OF_MUSIC, 1f);
            return;
        }

        // Stored before any request goes out, so Recv_QueryMusicActivity and Recv_QueryHotMusicLst
        // can tell whether the user is still on that filter when the reply arrives.
        m_eType = eType;
        switch (m_eType)
        {
            // These categories were already filled by InitData or AddDelFavorite, so the UI is
            // told to show them at once.
            case EMusicType.Chn:
            case EMusicType.EurUsa:
            case EMusicType.JpKor:
            case EMusicType.Ele:
            case EMusicType.All:
            case EMusicType.Favorite:
            case EMusicType.New:
                InitMusicList(eType);
                break;
            // Activity and Hot lists come from the server. The UI list is cleared and shows
            // loading until the reply refreshes it or the OnUpdate timeout ends the wait.
            case EMusicType.Activity:
                Send_QueryMusicActivity();
                StartLoadingMusicLstTick();
                break;
            case EMusicType.Hot:
                Send_QueryHotMusicLst();
                StartLoadingMusicLstTick();
                break;
        }

        // Fired for every type that passed the check, the server-backed ones included, so the
        // filter buttons update before any reply.
        EventMgr.Instance.FireEvent(EEventType.SelectMusic_UpdateFilterGroup, eType);
    }

    public void SelectMusic(MusicListTabLine MusicData)
    {
        if(null == MusicData)
            return;

        // The id is kept for LastSelMusicId. Through SetDefaultMusic it also becomes this mode's
        // remembered pick, unless the difficulty is Max.
        m_SelectMusicData = MusicData;
        m_iLastSelMusicId = m_SelectMusicData.M_wId;
        SetDefaultMusic(MusicData.M_wId, m_eDifficulty, m_eMusicMode);

        // Computed before loading so the start button already reflects download and lock state.
        UpdateMusicStyle();

        // With difficulty Max the song's highest level for the mode is loaded; otherwise the
        // chosen level is used.
        EMusicLevel level = m_eDifficulty;
        if(m_eDifficulty == EMusicLevel.EMusicLevel_Max)
            level = MusicData.maxModeLevel(m_eMusicMode);

        // LoadMusicData does nothing if that level has no chart data, and no load parameter is
        // passed.
        LoadMusicData(m_eMusicMode, m_SelectMusicData.M_wId, level, null);

        //播放音乐
        if(MusicMgr.Instance.IsExistMusic(m_SelectMusicData.M_wId))
            SoundTools.PlayMusic((int)m_SelectMusicData.M_wId, m_SelectMusicData.M_nPreviewOffset, true, SoundTools.EMusicPlayType.Audition);

        // The second event tells the UI whether this song's prefab is still downloading, so the
        // progress display stays visible when the user returns to a song that is being fetched.
        EventMgr.Instance.FireEvent(EEventType.SelectMusic_InitMusicInfo, m_SelectMusicData);
        EventMgr.Instance.FireEvent(EEventType.SelectMusic_VisbleDownLoadInfo, IsDownload(m_SelectMusicData.M_PrefabsName));
    }

    public void SelectDifficulty(EMusicLevel eLevel)
    {
        //! 新手频道不能选择困难及以上难度
        if (MatchRoom.Instance.InInviteRoom && MatchRoom.Instance.RoomChannel == ZenmeTec.RoomChannel.NOVICE && eLevel >= EMusicLevel.EMusicLevel_Hard)
        {
            // In a novice-channel invite room, Hard and every level above it are refused with a
            // tip and the difficulty stays unchanged.
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.FRESHMAN_CANT_SEL_HARD_MUSIC, 2f);
            return;
        }
        
        // A song must be selected first; m_SelectMusicData is used here without a null check.
        // Levels the song lacks for this mode are ignored without a tip or event.
        if (m_SelectMusicData.IsHaveLevel(m_eMusicMode, eLevel))
        {
            m_eDifficulty = eLevel;
            // The style is recomputed before the start-button event because the lock state depends
            // on the level; see IsMusicLock for Easy.
            UpdateMusicStyle();

            EventMgr.Instance.FireEvent(EEventType.SelectMusic_UpdateDifficulty, m_SelectMusicData);
            EventMgr.Instance.FireEvent(EEventType.SelectMusic_UpdateStartButton, m_eCurSelectMusicStyle);

            // Records are checked for the new difficulty, since they are cached per level.
            CheckRecord(m_SelectMusicData);
        }
    }

    // 更新选择音乐的状态
    void UpdateMusicStyle()
    {
        if (null == m_SelectMusicData)
            return;

        // START is the fallback. It is also used when the song has no extra data in this mode, and
        // then neither download nor lock is checked.
        ESelectMusic_StartStyle eNewStyle = ESelectMusic_StartStyle.START;
        MusicExtraData exData = GetMusicExtraData(m_SelectMusicData.M_wId);
        if (null != exData)
        {
            // Download need is re-evaluated on every call and cached on the extra data, so
            // OnDownloadMusicEnd's reset is confirmed here.
            exData.IsNeedDownload = !MusicMgr.Instance.IsExistMusic(m_SelectMusicData.M_wId);
            if (exData.IsNeedDownload)
            {
                // Download takes precedence over lock: a missing locked song shows DOWNLOAD first
                // and LOCKED only once its asset exists.
                m_eCurSelectMusicStyle = ESelectMusic_StartStyle.DOWNLOAD;
                return;
            }

            //判断是否锁住
            if (Instance.IsMusicLock(m_SelectMusicData.M_wId, m_eDifficulty))
            {
                // The lock is checked at the current difficulty. A song with UnLock 1 and a stored
                // byte of 0 is LOCKED at Hard but START at Easy.
                m_eCurSelectMusicStyle = ESelectMusic_StartStyle.LOCKED;
                return;
            }
        }
        
        m_eCurSelectMusicStyle = eNewStyle;
    }

    //检查是否已经有战绩数据
    private void CheckRecord(MusicListTabLine SelectData)
    {
        if (null == SelectData)
            return;

        // Record lists live on the extra data of the current mode, one per level.
        MusicExtraData exData = GetMusicExtraData(SelectData.M_wId);
        if (null != exData)
        {
            ClientLog.Instance.LogErrorEx("CheckRecord 0: ");
            // Null means nothing has been fetched for this level yet. An empty list counts as
            // fetched and is shown without a new request.
            if (null == exData.GetRecordInfoList(MusicDifficulty))
            {
                //服务器请求数据
                SendQueryMusicRecord(SelectData.M_wId, 0, CommonHeader.RECORD_NUM - 1);

                //界面刷新loading界面
                EventMgr.Instance.FireEvent(EEventType.SelectMusic_InitRecord, SelectData);
            }
            else
            {
                //界面刷新记录表
                EventMgr.Instance.FireEvent(EEventType.SelectMusic_UpdateRecord, SelectData);
            }
        }
    }

    /// <summary>
    /// Returns 0 when nothing is selected.
    /// </summary>
    int SelectMusicID
    {
        get
        {
            if (null == m_SelectMusicData)
                return 0;

            return m_SelectMusicData.M_wId;
        }
    }
    /// <summary>
    /// Keeps the last chosen id even after CloseMusicInfoUI clears the selection.
    /// </summary>
    public int LastSelMusicId
    {
        get { return m_iLastSelMusicId; }
    }

    /// <summary>
    /// Returns an empty string when nothing is selected.
    /// </summary>
    string SelectMusicPrefabName
    {
        get
        {
            if (null == m_SelectMusicData)
                return string.Empty;

            return m_SelectMusicData.M_PrefabsName;
        }
    }
    
    /// <summary>
    /// 根据传入的nBit标志，将nValue对应位设置为flag
    /// </summary>
    public static byte SetFlag(byte nValue, int nBit, byte flag)
    {
        // nBit is meant to be 0–7. For nBit 8, 1 << 8 is 256, the byte cast makes the mask 0, and
        // the value comes back unchanged.
        byte dwValue = (byte)(1 << nBit);
        // Any nonzero flag sets the bit. nValue 0x05, nBit 1, flag 1 gives 0x07; nValue 0x05, nBit
        // 0, flag 0 gives 0x04.
        if (0 == flag)
            return (byte)(nValue & ~dwValue);
        return (byte)(nValue | dwValue);
        
    }

    /// <summary>
    /// 获取某位的值
    /// </summary>
    public static bool GetFlag(byte nValue, int nBit)
    {
        byte dwValue = (byte)(1 << nBit);

        // True only when the masked bit is set: 0x05 with bit 2 gives true, with bit 1 false.
        return (nValue & dwValue) == dwValue;
    }

    public void Start()
    {
        // A negative stage makes OfflineModePlay pick a random stage and light.
        StartByStage(-1);
    }

    /// <summary>
    /// nStage is used only on the offline or training path; online starts ignore it.
    /// </summary>
    public void StartByStage(int nStage)
    {
        if (null == m_SelectMusicData)
            return;

        // A locked song opens the unlock-purchase prompt instead of starting.
        if (ESelectMusic_StartStyle.LOCKED == m_eCurSelectMusicStyle)
        {
            // The template takes the price as {0} and the currency text as {1}; if the message is
            // missing, the fallback simply joins the two.
            string szHintMsg= GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.UNLOCK_MUSIC);

            if (string.IsNullOrEmpty(szHintMsg))
                szHintMsg = "{0}{1}";
            
            
            string szMoneyIcon = string.Empty;
            // Only UnLock values 0, 1 and 3 choose a currency label, and in each case the last
            // assignment is the one kept. Any other value leaves the label empty.
            switch (m_SelectMusicData.UnLock)
            {
                case 0:
                    szMoneyIcon = "<Tex:32:32:Money_002_IconPKG:><->";
					szMoneyIcon = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.GAME_DIAMOND);
                    break;
                case 1:
                    szMoneyIcon = "<Tex:32:32:Money_001_IconPKG:><->";
					szMoneyIcon = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.Game_Card);
                    break;
                case 3:
                    szMoneyIcon = "<Tex:32:32:Money_003_IconPKG:><->";
                    szMoneyIcon = string.Empty;
                    break;
            }

            //富豪的解锁比例（20% 100 为百分百） 
            int iRate = 100;
            // Returns the price multiplier and, through iRate, the percentage charged out of 100.
            float fOffpert = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GetSongUnlockRate(out iRate);

            // Tariff 500 with a multiplier of 0.8 gives 400. The int cast truncates, so Tariff 333
            // gives 266 rather than 266.4.
            int iUnlockNumber = (int)(m_SelectMusicData.Tariff * fOffpert);
            string szUnlockNumber = string.Empty;
            //价格打折容错处理
            if (fOffpert < 1)
            {
                szUnlockNumber = iUnlockNumber.ToString();
                // With iRate 80 the text becomes "400(-20%)"; at full price only the number is
                // shown.
                szUnlockNumber = szUnlockNumber + "(-" + (100 - iRate) + "%)";
            }
            else
            {
                szUnlockNumber = iUnlockNumber.ToString();
            }
            
            string data = StringFormat.Format(szHintMsg, szUnlockNumber, szMoneyIcon);

            if (!string.IsNullOrEmpty(data))
            {
                // OnSendUnlockMsg runs when the dialog closes and sends the purchase only on
                // confirm. An empty formatted string shows no dialog, but the warning sound still
                // plays.
                MessageBox.Instance.CreateMsgBox(data, OnSendUnlockMsg, null);
            }

            SoundTools.PlaySound(SOUND_ID.SOUND_ID_UI_COMMON_MUSIC_LOCK_WARNING);

            return;
        }

        // A song that still needs its asset starts a download instead of play.
        if (ESelectMusic_StartStyle.DOWNLOAD == m_eCurSelectMusicStyle)
        {
            DownloadMusic();

            return;
        }

        // Checked at the exact stored difficulty, after the lock and download branches have been
        // passed.
        bool bInputData = GlobalScriptInstanceMgr.Instance._MusicMain.HasMusicData(m_eMusicMode, m_SelectMusicData.M_wId, m_eDifficulty);
        if (!bInputData)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.DONT_HAVE_THIS_MUSICDATA, 2f);
            return;
        }

        // MusicMain gets the song and level before branching, so the local and server start paths
        // read the same values.
        GlobalScriptInstanceMgr.Instance._MusicMain.SongId = m_SelectMusicData.M_wId;
        GlobalScriptInstanceMgr.Instance._MusicMain.SongLevel = m_eDifficulty;

        // Built on every path; the offline path copies mode, song and level out of it, while the
        // matchmaking path sends it.
        CSQuickStartMsg Msg = new CSQuickStartMsg();
        Msg.Mode = (byte)m_eMusicMode;
        Msg.SongId = m_SelectMusicData.M_wId;
        Msg.SongLevel = (byte)m_eDifficulty;
        byte configFrom = 6;
        Msg.QuickStartConfig = configFrom;
        // Stops the audition preview started by SelectMusic before any path begins loading the
        // dance.
        SoundTools.StopMusic();

        if (OfflinePlay.Offline || OfflinePlay.TrainPlay)
        {
            // Offline and training play never use the network; the start is simulated locally.
            OfflineModePlay(Msg, nStage);            
        }
        else if (MatchRoom.Instance.OpenModeSelect)
        {
            // When the picker was opened from a room, the pick is stored as the room default, sent
            // to the room with its password, and the random-select state is reset.
            MatchRoom.Instance.FromMusicSelectReturnRoom();
            RoomListMgrNew.Instance.CreateRoomData.SetDefauleMusicInfo(m_SelectMusicData.M_wId,m_eDifficulty,m_eMusicMode);
            MatchRoom.Instance.SendMusicID(m_SelectMusicData.M_wId, (int)m_eDifficulty, (int)m_eMusicMode, 0, MatchRoom.Instance.RoomPassword);
            RandSelectMusic.Instance.Reset();
        }
        else
        {
            // 发送请求匹配消息
            RandMatchPlayer.Instance.SendReqRandList();
            // Sends the quick-start request after asking for the random match list; the wait
            // screen below stays until the server answers.
            GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(Msg);

            // 用缓冲转动界面遮掩等待
            string szHintMsg = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.WAITING_PLAYER_JOIN);
            PlayWait.Instance.CreateWithSexInfo(szHintMsg);
        }
    }

    /// <summary>
    /// Builds the start-prepare message the server would normally send, filling in stage, light,
    /// random seed and partner list locally, then passes it to MusicMain as if it had been
    /// received.
    /// </summary>
    private void OfflineModePlay(CSQuickStartMsg Msg, int nStage)
    {
        // 生成主角和机器人
        SCStartPrepareDanceMsg startPrepareMsg = new SCStartPrepareDanceMsg();
        startPrepareMsg.Mode = Msg.Mode;
        startPrepareMsg.SongId = Msg.SongId;
        startPrepareMsg.SongLevel = Msg.SongLevel;
        // The current Unity random seed is passed as the dance's random parameter.
        startPrepareMsg.RandParam = UnityEngine.Random.seed;
        // 场景随机灯光， 塞随机值

        byte sceneId = 4; // default DrivingRange
        byte lightIndex = 1; // default spotLight
        // A negative stage picks a random Dance stage config and a random light from that stage's
        // LightMap; if no config list is returned, the defaults above remain. A non-negative stage
        // becomes the scene id directly, and the light keeps its default.
        if (nStage < 0)
        {
            // random sceneId and lightIndex
            List<StageCfg> stageCfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetStageCfg(EStageType.Dance);
            if (stageCfg != null)
            {
                // Integer Random.Range excludes its upper bound, so the index stays below Count;
                // the stage list and its LightMap must not be empty.
                int stageIndex = UnityEngine.Random.Range(0, stageCfg.Count);
                sceneId = (byte)stageCfg[stageIndex].StageId;
                int lightMapIndex = UnityEngine.Random.Range(0, stageCfg[stageIndex].LightMap.Count);
                lightIndex = (byte)stageCfg[stageIndex].LightMap[lightMapIndex];
            }
        }
        else
        {
            sceneId = (byte)nStage;
        }
        
        startPrepareMsg.StageId = sceneId;
        startPrepareMsg.LightId = lightIndex;

        List<PartnerInfo> partnerInfo = new List<PartnerInfo>();

        // 随机机器人
        int robertCount = 3; // 1-2个随机机器人
        // Integer Random.Range excludes the upper bound, so with robertCount 3 this yields 1 or 2.
        int realRobertCount = UnityEngine.Random.Range(1, robertCount);

        // if sysSettings switch closed, 机器人数设为0
        if (!SysSettingsLogic.Instance.SysSettingData.IsSwitch(ESysSwitch.Dancers))
        {
            // The Dancers switch turning off removes all robots, leaving only the player.
            realRobertCount = 0;
        }

        if (OfflinePlay.TrainPlay)
        {
            // Training play is always solo.
            realRobertCount = 0;
        }

        // 是否有假得分
        int RobertScore = 0;
        // A baseline robot score is chosen by mode and level. Other modes or levels leave 0, and
        // robots then get no fake score.
        ScoreOption scoreOption = GlobalScriptInstanceMgr.Instance._DataLoader.GetScoreOption();
        if (scoreOption != null)
        {
            switch (m_eMusicMode)
            {
                case EDanceMode.DANCE_MODE_DYNAMIC:
                    switch (m_eDifficulty)
                    {
                        case EMusicLevel.EMusicLevel_Easy:
                            RobertScore = scoreOption.OnlineRobotScoreDefaultDYNEasy; break;
                        case EMusicLevel.EMusicLevel_Normal:
                            RobertScore = scoreOption.OnlineRobotScoreDefaultDYNNormal; break;
                        case EMusicLevel.EMusicLevel_Hard:
                            RobertScore = scoreOption.OnlineRobotScoreDefaultDYNHard; break;
                        case EMusicLevel.EMusicLevel_Crazy:
                            RobertScore = scoreOption.OnlineRobotScoreDefaultDYNCrazy; break;
                        default: break;
                    }
                    break;
                case EDanceMode.DANCE_MODE_TRADITIONAL:
                    switch (m_eDifficulty)
                    {
                        case EMusicLevel.EMusicLevel_Easy:
                            RobertScore = scoreOption.OnlineRobotScoreDefaultTRAEasy; break;
                        case EMusicLevel.EMusicLevel_Normal:
                            RobertScore = scoreOption.OnlineRobotScoreDefaultTRANormal; break;
                        case EMusicLevel.EMusicLevel_Hard:
                            RobertScore = scoreOption.OnlineRobotScoreDefaultTRAHard; break;
                        case EMusicLevel.EMusicLevel_Crazy:
                            RobertScore = scoreOption.OnlineRobotScoreDefaultTRACrazy; break;
                        default: break;
                    }
                    break;
                default: break;
            }
        }

        // The local player goes first in the partner list; if there is no control player, the list
        // holds only robots.
        DancePlayer LocalPlayer = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer;
        // 添加玩家信息
        if (null != LocalPlayer)
        {
            PartnerInfo playerInfo = new PartnerInfo();
            playerInfo.CharId = LocalPlayer.CharId;
            playerInfo.Name = LocalPlayer.PlayerName;
            playerInfo.Sex = LocalPlayer.PlayerSex;
            playerInfo.HeadIconId = LocalPlayer.HeadIconId;
            playerInfo.Robot = false;

            partnerInfo.Add(playerInfo);
        }

        for (int i = 0; i < realRobertCount; i++)
        {

            PartnerInfo robertInfo = new PartnerInfo();
            // The robot avatar list must not be empty, since an index is drawn from its Count.
            List<AvatarSettings> avatarSettings = GlobalScriptInstanceMgr.Instance._DataLoader.GetRobotAvatar();
            AvatarSettings avatar = avatarSettings[UnityEngine.Random.Range(0, avatarSettings.Count)];
            robertInfo.ModelId = (short)avatar.nId;
            robertInfo.Sex = (byte)avatar.nSex;
            // Robot ids are 1, 2, … in creation order, so they cannot clash with each other.
            robertInfo.CharId = (byte)(1 + i);
            robertInfo.Robot = true;

            // 添加假得分
            if (RobertScore > 0)
            {
                // RobertScore 1000 with fluctuation 0.1 gives an offset from 0 to 99. If a uniform
                // draw is at or above OnlineRobotScoreFluctuationUp the robot scores 1000 plus the
                // offset, otherwise 1000 minus it.
                int scoreFluctuation = UnityEngine.Random.Range(0, (int)(RobertScore * scoreOption.OnlineRobotScoreFluctuation));
                robertInfo.RobotScore = UnityEngine.Random.Range(0.0f, 1.0f) >= scoreOption.OnlineRobotScoreFluctuationUp ?
                    RobertScore + scoreFluctuation : RobertScore - scoreFluctuation;
            }

            string robotName = string.Empty;
            RobotOfflineName robotNames = GlobalScriptInstanceMgr.Instance._DataLoader.GetRobotOfflineName();
            // Sex 0 uses the male name lists; every other value uses the female ones.
            if (robertInfo.Sex == 0)
            {
                robotName = robotNames.vRobotLastNameMale[UnityEngine.Random.Range(0, robotNames.vRobotLastNameMale.Count)];
                // A last name made only of Latin letters is used on its own; otherwise a first
                // name is put in front.
                if (!IsEnglishName(robotName))
                {
                    string tempFirstname = string.Empty;
                    // The loop ends only when it draws a first name that is not all Latin letters,
                    // so the first-name list must hold at least one such entry.
                    while (true)
                    {
                        tempFirstname = robotNames.vRobotFirstNameMale[UnityEngine.Random.Range(0, robotNames.vRobotFirstNameMale.Count)];
                        if (IsEnglishName(tempFirstname))
                            continue;
                        else
                            break;
                    }

                    // First name and last name are joined with no separator.
                    robotName = tempFirstname + robotName;
                }
            }
            else
            {
                robotName = robotNames.vRobotLastNameFemale[UnityEngine.Random.Range(0, robotNames.vRobotLastNameFemale.Count)];
                if (!IsEnglishName(robotName))
                {
                    string tempFirstname = string.Empty;
                    while (true)
                    {
                        tempFirstname = robotNames.vRobotFirstNameFemale[UnityEngine.Random.Range(0, robotNames.vRobotFirstNameFemale.Count)];
                        if (IsEnglishName(tempFirstname))
                            continue;
                        else
                            break;
                    }

                    robotName = tempFirstname + robotName;
                }
            }

            robertInfo.Name = robotName;
            // A head icon is assigned only when icon config exists for that sex; otherwise the
            // field keeps its default.
            List<PlayerIcon> playerIconCfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerIcon(robertInfo.Sex);
            if (playerIconCfg != null && playerIconCfg.Count > 0)
            {
                robertInfo.HeadIconId = playerIconCfg[UnityEngine.Random.Range(0, playerIconCfg.Count)].SzId;
            }

            partnerInfo.Add(robertInfo);
        }

        startPrepareMsg.Partners = partnerInfo;

        // Sync-mark state is set up from the same partner list before MusicMain receives the
        // message.
        OfflinePlay.InitOfflinePlayerSyncMarkInfo(partnerInfo);

        //先预加载动作
        GlobalScriptInstanceMgr.Instance._MusicMain.Recv_StartPrepareDance(startPrepareMsg);
    }

    /// <summary>
    /// 判断字符串是否为纯英文
    /// </summary>
    public static bool IsEnglishName(string szName)
    {
        // An empty string returns true because the loop never runs. Digits, spaces and accented
        // letters give false: "abc" is true and "ab c" is false.
        bool isEnglish = true;
        for (int i = 0; i < szName.Length; i++)
        {
            char c = szName[i];
            if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z'))
            {
                continue;
            }
            else
            {
                isEnglish = false;
                break;
            }
        }

        return isEnglish;
    }

    //读取音乐输入数据
    public static void LoadMusicData(EDanceMode eMode, int nMusicID, EMusicLevel eLev, BaseLoadParam param)
    {
        // Nothing is loaded when the mode has no chart data at that level.
        if (GlobalScriptInstanceMgr.Instance._MusicMain.HasMusicData(eMode, nMusicID, eLev))
        {
            switch (eMode)
            {
                // The lovers variants share the single-player loaders and pass a flag for the
                // paired data.
                case EDanceMode.DANCE_MODE_DYNAMIC:
                case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                    GlobalScriptInstanceMgr.Instance._DataLoader.LoadDynInputData(nMusicID, eLev, param, eMode==EDanceMode.DANCE_MODE_LOVERS_DYNAMIC);
                    break;
                case EDanceMode.DANCE_MODE_TRADITIONAL:
                case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                    GlobalScriptInstanceMgr.Instance._DataLoader.LoadTrdInputData(nMusicID, eLev, param, eMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL);
                    break;
                case EDanceMode.DANCE_MODE_BATTLE:
                    // Battle mode always loads without the lovers flag.
                    GlobalScriptInstanceMgr.Instance._DataLoader.LoadBtlInputData(nMusicID, eLev, param, false);
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// 判断输入数据是否加载完成
    /// </summary>
    public static bool IsInputDataLoadDone(EDanceMode eMode, int nMusicID, EMusicLevel eLev)
    {   
        // True only once the loader holds the data. Modes without a loader, or levels without a
        // chart, give false.
        if (GlobalScriptInstanceMgr.Instance._MusicMain.HasMusicData(eMode, nMusicID, eLev))
        {
            switch (eMode)
            {
                case EDanceMode.DANCE_MODE_DYNAMIC:
                case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                    return null != GlobalScriptInstanceMgr.Instance._DataLoader.GetDynInputData(nMusicID, eLev, eMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC);
                case EDanceMode.DANCE_MODE_TRADITIONAL:
                case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                    return null != GlobalScriptInstanceMgr.Instance._DataLoader.GetTrdInputData(nMusicID, eLev, eMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL);
                case EDanceMode.DANCE_MODE_BATTLE:
                    return null != GlobalScriptInstanceMgr.Instance._DataLoader.GetBtlInputData(nMusicID, eLev, false);
                default:
                    return false;
            }
                
        }
        return false;
    }

    //判断是否在常用里面
    public MusicListTabLine GetFavoriteData(int nID, ref int nIndex)
    {
        // Returns null when the Favorite list does not exist, as after ResetData.
        List<MusicListTabLine> lst = GetMusicDataLst(EMusicType.Favorite);
        if (null == lst)
            return null;

        // Linear scan returning the first match; nIndex is left unchanged when nothing matches.
        for (int i = 0; i < lst.Count; i++)
        {
            if (nID == lst[i].M_wId)
            {
                nIndex = i;
                return lst[i];
            }
        }

        return null;
    }

    //增加删除常用
    public void AddDelFavorite()
    {
        List<MusicListTabLine> lst = GetMusicDataLst(EMusicType.Favorite);
        if (null == lst || null == m_SelectMusicData)
            return;

        //判断是否已经存在
        int nIndex = -1;
        bool bDel = false;
        // nIndex stays -1 when the song is not yet a favorite.
        MusicListTabLine data = GetFavoriteData(m_SelectMusicData.M_wId, ref nIndex);
        //没有，就增加
        if(null == data)
            lst.Add(m_SelectMusicData);
        else if (nIndex != -1)
        {
            // Removes by the index found above, toggling the favorite off.
            lst.RemoveAt(nIndex);
            bDel = true;
        }

        //如果刷新的话
        if(m_eType == EMusicType.Favorite)
            EventMgr.Instance.FireEvent(EEventType.SelectMusic_InitMusicLst, m_eType);

        // bDel is true for a removal and false for an addition. The change reaches disk only when
        // DestoryData runs.
        EventMgr.Instance.FireEvent(EEventType.SelectMusic_UpdateFavorite, bDel);
    }

    // Sort by nPri
    private static int SortMusicListPri(MusicListTabLine item1, MusicListTabLine item2)
    {
        // Nulls sort before every non-null item.
        if (item1 == null && item2 == null)
            return 0;
        if (item1 != null && item2 == null)
            return 1;
        if (item1 == null && item2 != null)
            return -1;


        // The arguments are swapped, so the order is descending. With item1 NPri 5 and item2 NPri
        // 9, nFirst 9 > nSecond 5 returns 1 and item1 sorts after item2: higher priority comes
        // first.
        int nFirst = item2.NPri;
        int nSecond = item1.NPri;
        
        if(nFirst < nSecond)
            return -1;
        else if (nFirst > nSecond)
            return 1;

        return 0;
    }

    // Sort by M_wId
    private static int SortMusicListByID(MusicListTabLine item1, MusicListTabLine item2)
    {
        // Ascending by id, with nulls first.
        if (item1 == null && item2 == null)
            return 0;
        if (item1 != null && item2 == null)
            return 1;
        if (item1 == null && item2 != null)
            return -1;

        if (item1.M_wId > item2.M_wId)
            return 1;
        else if (item1.M_wId < item2.M_wId)
            return -1;
        else
            return 0;
    }

    public ESelectMusic_StartStyle CurSelectMusicStartStyle
    {
        get { return m_eCurSelectMusicStyle; }
    }

    /// <summary>
    /// Exact string comparison by prefab name, checked linearly.
    /// </summary>
    private bool IsDownload(string strMusic)
    {
        foreach (string curMusic in m_lstDownloadingMusic)
        {
            if (strMusic == curMusic)
                return true;
        }
        return false;
    }

    //下载音乐
    public void DownloadMusic()
    {
        if (null == m_SelectMusicData)
            return;

        // Offline mode refuses downloads with a tip.
        if (OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_MODE_CANT_DOWNLOAD_MUSIC, 2f);
            return;
        }

        // The current prefab is recorded before the duplicate check.
        m_szCurDownloadMusicPrefabName = m_SelectMusicData.M_PrefabsName;
        // A prefab already in the downloading list is not requested again; the user gets a tip
        // instead.
        if (!IsDownload(m_szCurDownloadMusicPrefabName))
            m_lstDownloadingMusic.Add(m_szCurDownloadMusicPrefabName);
        else
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.MUSIC_IS_DOWNLOAD, 1f);
            return;
        }
        // The progress display is shown before the download starts so early progress callbacks
        // have somewhere to appear.
        EventMgr.Instance.FireEvent(EEventType.SelectMusic_VisbleDownLoadInfo, true);

        // OnDownloadMusicEnd reports completion and DownloadMusicCallBack reports progress.
        MusicMgr.Instance.DownloadMusic(m_SelectMusicData.M_wId,OnDownloadMusicEnd,DownloadMusicCallBack,1);
        MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.DOWNLOAD_MUSIC_START, 2f);
    }

    public void OnDownloadMusicEnd(bool bDownloadError,ParamData Param)
    {
        ClientLog.Instance.LogErrorEx("OnDownloadMusicEnd2 ==>0");
        // The prefab leaves the downloading list whether or not the screen is open, so it can be
        // requested again later, for example after a failure.
        if (null != Param)
        {
            //从添加列表里面删除
            if (IsDownload(Param.szAssetName))
            {
                ClientLog.Instance.LogErrorEx("OnDownloadMusicEnd2 ==>1.5");
                m_lstDownloadingMusic.Remove(Param.szAssetName);
                ClientLog.Instance.LogErrorEx("OnDownloadMusicEnd2 ==>1.7");
            }
        }

        ClientLog.Instance.LogErrorEx("OnDownloadMusicEnd2 ==>1.9");
        // The rest runs only while the selection screen is shown; otherwise only the list cleanup
        // above happens.
        if (null == GlobalScriptInstanceMgr.Instance._DynamicUI.SelectMusciUI ||
            !GlobalScriptInstanceMgr.Instance._DynamicUI.SelectMusciUI.IsShow())
            return;

        ClientLog.Instance.LogErrorEx("OnDownloadMusicEnd2 ==>1");

        // On failure, only the tip is shown; style and cache are left as they were.
        if (bDownloadError)
        {
            ClientLog.Instance.LogErrorEx("OnDownloadMusicEnd2 ==>2");
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.DOWNLOAD_MUSIC_FAILD, 2f);
            return;
        }
        ClientLog.Instance.LogErrorEx("OnDownloadMusicEnd2 ==>3");
        MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.DOWNLOAD_MUSIC_SUCC, 2f);
        m_szCurDownloadMusicPrefabName = string.Empty;
        ClientLog.Instance.LogErrorEx("OnDownloadMusicEnd2 ==>4");

        // The download may finish after the user has moved to another song, so the song is looked
        // up by prefab name. A null Param keeps the current selection.
        MusicListTabLine DownloadData = m_SelectMusicData;
        if (null != Param && (null == DownloadData || DownloadData.M_PrefabsName != Param.szAssetName))
            DownloadData = GetMusicDataByPrefabName(Param.szAssetName);

        if (null != DownloadData)
        {
            // Uses the current mode's cache to clear the download flag.
            MusicExtraData exData = GetMusicExtraData(DownloadData.M_wId);
            ClientLog.Instance.LogErrorEx("OnDownloadMusicEnd2 ==>5");
            if (null != exData)
            {
                exData.IsNeedDownload = false;
            }
            ClientLog.Instance.LogErrorEx("OnDownloadMusicEnd2 ==>6");

            // Tells the server this song is now available on the client.
            List<short> lstID = new List<short>();
            lstID.Add(DownloadData.M_wId);
            SendAppendMusicList(lstID);
            ClientLog.Instance.LogErrorEx("OnDownloadMusicEnd2 ==>7");
            // Reselecting refreshes the style from DOWNLOAD to LOCKED or START, loads the chart
            // and starts the preview.
            if (DownloadData == m_SelectMusicData)
                SelectMusic(m_SelectMusicData);
        }

        // Fired whether or not a matching song was found; carries the asset name or null.
        EventMgr.Instance.FireEvent(EEventType.SelectMusic_DownloadMusicEnd, null != Param ? Param.szAssetName : null);
    }

    /// <summary>
    /// Scans the full song table and returns the first entry with that prefab name, or null.
    /// </summary>
    private MusicListTabLine GetMusicDataByPrefabName(string szName)
    {
        int iListCount = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicListCount();
        for (int i = 0; i < iListCount; i++)
        {
            MusicListTabLine MusicData = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicDataByIndex(i);
            if (null != MusicData && MusicData.M_PrefabsName == szName)
                return MusicData;
        }
        return null;
    }

    public void DownloadMusicCallBack(string szName, float fProgress, bool bBeginDown)
    {
        // Progress is dropped while the selection screen is hidden or the name is empty.
        if (null == GlobalScriptInstanceMgr.Instance._DynamicUI.SelectMusciUI || !GlobalScriptInstanceMgr.Instance._DynamicUI.SelectMusciUI.IsShow())
            return;
        if (string.IsNullOrEmpty(szName))
            return;
        // Progress for other songs is ignored while one is selected; with no selection every
        // update gets through.
        if (null != m_SelectMusicData && m_SelectMusicData.M_PrefabsName != szName)
            return;

        EventMgr.Instance.FireEvent(EEventType.SelectMusic_VisbleDownLoadInfo, true);

        DownloadMusicCallbackData data = new DownloadMusicCallbackData();
        data._szAssetName = szName;
        data._fProgress = fProgress;
        EventMgr.Instance.FireEvent(EEventType.SelectMusic_UpdateDownLoadProgressValue, data);        
    }

    #region 默认选曲

    /// <summary>
    /// Loads the last pick for each mode from ConfigDB. The key is the character id, "_" and the
    /// mode's enum name; the id part is empty when no user info is loaded.
    /// </summary>
    public void InitMusicData()
    {
        for (EDanceMode eMode = EDanceMode.DANCE_MODE_DYNAMIC;
            eMode < EDanceMode.DANCE_MODE_MAX;
            ++eMode)
        {
            // Slots are created on first use and reused on later calls.
            if(null == m_nDefaultMusicId[(int)eMode - 1])
                m_nDefaultMusicId[(int)eMode - 1] = new MusicSaveInfo();

            string charid = ControlPlayer.UserInfo != null ? ControlPlayer.UserInfo.CharId.ToString() : string.Empty;
            string szString = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_SAVEDATA_LAST_SELECT_INFO, charid+"_"+ eMode);
            if (!string.IsNullOrEmpty(szString))
            {
                // "1203_2" gives song 1203 and level 2. Fewer than two parts is ignored, and a
                // part that fails to parse leaves the slot's previous value.
                string[] szSplit = szString.Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
                if (null != szSplit && szSplit.Length >= 2)
                {
                    short nID = 0;
                    int nLev = 0;
                    if (short.TryParse(szSplit[0], out nID))
                        m_nDefaultMusicId[(int)eMode - 1]._MusicId = nID;
                    if (int.TryParse(szSplit[1], out nLev))
                        m_nDefaultMusicId[(int)eMode - 1]._Difficulty = (EMusicLevel)nLev;
                }
            }
        }
    }

    /// <summary>
    /// 设置保存数据
    /// </summary>
    public void SetDefaultMusic(short id, EMusicLevel eLevel, EDanceMode eMode)
    {
        // A Max difficulty is never stored, so the remembered difficulty is always a concrete
        // level.
        MusicSaveInfo info = GetLastSelectMusicInfo(eMode);
        if (null != info && eLevel != EMusicLevel.EMusicLevel_Max)
        {
            info._MusicId = id;
            info._Difficulty = eLevel;
        }
        // The mode is updated even when no saved slot exists.
        m_eMusicMode = eMode;
    }

    #endregion

    //打开界面
    public void OpenSelectMusicUI(EDanceMode eMode)
    {
        m_eMusicMode = eMode;
        // Logs the chosen mode's name.
        ClientLog.Instance.Log(eMode.ToString());

        //取默认配置
        MusicSaveInfo info = GetLastSelectMusicInfo(eMode);
        // A current difficulty of Max is kept as is; otherwise the last used difficulty for this
        // mode is restored.
        if (null != info && m_eDifficulty != EMusicLevel.EMusicLevel_Max)
        {
            m_eDifficulty = info._Difficulty;

            // When picking for an invite room, a remembered Hard is lowered to Normal.
            if (MatchRoom.Instance.InInviteRoom && MatchRoom.Instance.OpenModeSelect && m_eDifficulty == EMusicLevel.EMusicLevel_Hard)
                m_eDifficulty = EMusicLevel.EMusicLevel_Normal;

        }

        // All UI is destroyed before the selection screen is created, so the screen is rebuilt
        // from the state set above.
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(UI_ASSET_ID.SELECT_MUSIC, GUIBase.EUIShowType.Main);
        // OnReturn becomes the back action of the shared UI.
        PublicUIMgr.Instance.SetPublicUIParam(OnReturn, null,true);
    }


    public void OnReturn()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);

        // Returns to the room when the picker came from one and clears that flag after the room UI
        // is open; otherwise it goes back to mode selection and recreates the music player.
        if (MatchRoom.Instance.OpenModeSelect)
        {
            MatchRoom.Instance.OpenMatchRoomUI();

            MatchRoom.Instance.OpenModeSelect = false;
        }
        else
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(UI_ASSET_ID.MODESELECTMAIN, GUIBase.EUIShowType.Main);
            PublicUIMgr.Instance.SetPublicUIParam(ModeSelectEvevt.OnReturn, null, true);
            MusicPlayerMgr.Instance.Create();

        }
    }


    #region 战绩

    /// <summary>
    /// 请求音乐的最高分
    /// </summary>
    public void SendQueryHighestScore(int nMusicID)
    {
    }

    /// <summary>
    /// 请求音乐的最高分
    /// </summary>
    public void RecvHighestScore(SCMusicHighScoreMsg msg)
    {
    }

    /// <summary>
    /// 请求歌曲主页的战绩
    /// </summary>
    public void SendQueryMusicRecord(int nMusicID, int iStartIndex, int iEndIndex)
    {
        ClientLog.Instance.LogErrorEx("SendQueryMusicRecord 0: " + nMusicID);
        // With no connection nothing is sent, and the UI stays on its loading record view.
        if (!GlobalScriptInstanceMgr.Instance._NetWork.IsConnected())
        {
            return;
        }

        // Unknown song ids send nothing.
        MusicListTabLine data = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicData(nMusicID);
        if (null == data)
        {
            return;
        }
        ClientLog.Instance.LogErrorEx("SendQueryMusicRecord 1: " + nMusicID);
        // Max resolves to the song's highest level for the current mode, matching what SelectMusic
        // loads.
        EMusicLevel maxLevel = m_eDifficulty == EMusicLevel.EMusicLevel_Max ? data.maxModeLevel(MusicMode) : m_eDifficulty;
        // Asks for ranks iStartIndex through iEndIndex; the reply comes back through
        // Ranking_ShowRankingList into OnMusicRecordInfo.
        RankingsLogic.Instance.QueryRankingType_MusicCompetition(ERankingType.SinglePoints, iStartIndex, iEndIndex, MusicMode, (short)nMusicID, maxLevel); //全部积分排行榜
    }

    /// <summary>
    /// 请求歌曲战绩回应
    /// </summary>
    public void OnMusicRecordInfo(object objParam)
    {
        // The direct cast throws if the event carries anything other than an SCRankListMsg.
        SCRankListMsg msg = (SCRankListMsg)objParam;
        if (null == msg || null == msg.MuiscQueryParam)
        {
            return;
        }
        RankMusicQueryParam queryPara = msg.MuiscQueryParam;

        // The cache is chosen by the mode in the reply, not the current mode, so a late reply
        // lands in the right dictionary.
        Dictionary<int, MusicExtraData> dicExtra = GetExtraDataDic((EDanceMode)queryPara.Mode);
        if ((null == dicExtra) || (!dicExtra.ContainsKey(queryPara.MusicId)))
        {
            return;
        }

        MusicExtraData exData = dicExtra[queryPara.MusicId];
        if (null == exData)
        {
            return;
        }
        // Stored even if the user has moved on; the UI refreshes only when that song is still
        // selected.
        exData.SetRecordInfoList((EMusicLevel)queryPara.Level, msg.RankInfoList);

        if (null != m_SelectMusicData && m_SelectMusicData.M_wId == queryPara.MusicId)
        {
            EventMgr.Instance.FireEvent(EEventType.SelectMusic_UpdateRecord, m_SelectMusicData);
        }
    }

    /// <summary>
    /// 追加音乐
    /// </summary>
    /// <param name="lstID"></param>
    public static void SendAppendMusicList(List<short> lstID)
    {
        if(null == lstID || lstID.Count < 0)
            return;

        // The id list is sent as given.
        CSExistMusicListMsg Msg = new CSExistMusicListMsg();
        Msg.Type = 0;
        Msg.ExistMusicList = lstID;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(Msg);
    }
    #endregion

    #region 解锁歌曲

    /// <summary>
    /// 是否锁定这个难度
    /// </summary>
    public bool IsMusicLock(int nMusicID, EMusicLevel eLevel)
    {
        // Missing unlock data counts as locked.
        if(null == m_dicMusicUnlockData)
            return true;

        // TryGetValue leaves 0 when there is no entry, so unknown ids count as locked.
        byte bData = 0;
        m_dicMusicUnlockData.TryGetValue((short)nMusicID, out bData);


        // A song missing from the table is treated as locked.
        MusicListTabLine data = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicData(nMusicID);
        if (null == data)
            return true;

        if (eLevel == EMusicLevel.EMusicLevel_Easy && data.UnLock == 1)
        {
            return false;    // 该解锁类型下，简单难度永远解锁
        }

        // A nonzero byte means unlocked at every level; 0 means locked.
        return 0 == bData;
    }

    //发送购买请求
    private void OnSendUnlockMsg(bool bOk,object obj)
    {
        // Dialog callback; cancelling does nothing.
        if (!bOk || null == m_SelectMusicData)
            return;

        Send_BuyUnlockMusic(m_SelectMusicData.M_wId);
    }

    /// <summary>
    /// Rebuilds the lock table from the local cache and the song config, then asks the server about
    /// every song that has a Lock value.
    /// </summary>
    public void Send_QueryMusicLockInfo()
    {
        // Both collections are cleared first so songs no longer in the config leave them.
        m_lstDefauleUnlockMusic.Clear();
        m_dicMusicUnlockData.Clear();

        CSQueryMusicLockInfoMsg Msg = new CSQueryMusicLockInfoMsg();
        Msg.Ids = new List<short>();

        long iCharID = ControlPlayer.UserInfo != null ? ControlPlayer.UserInfo.CharId : 0;

        //当前已解锁的
        Dictionary<short, byte> dicUnlockData = ConfigDB.ReadMusicLockInfo(iCharID);
        // Cached values go in first, so the config pass below can only add unlocks.
        SetUnlockMusicData(dicUnlockData);

        //设置没有锁的
        int iListCount = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicListCount();
        for (int i = 0; i < iListCount; i++)
        {
            MusicListTabLine MusicData = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicDataByIndex(i);
            if (null == MusicData)
            {
                continue;
            }


            byte iLock = 0;
            // A cached unlock is never downgraded; only missing or locked entries take the config
            // value. Cached 1 with Lock 2 stays 1, and cached 0 with Lock 0 becomes 1.
            if (m_dicMusicUnlockData.TryGetValue(MusicData.M_wId, out iLock))
            {
                if (iLock < 1)
                {
                    //在当前列表里面没有解锁
                    m_dicMusicUnlockData[MusicData.M_wId] = (byte)(MusicData.Lock == 0 ? 1 : 0);
                }
            }
            else
            {
                m_dicMusicUnlockData.Add(MusicData.M_wId, (byte)(MusicData.Lock == 0 ? 1 : 0));
            }


            // Any song with Lock above 0 is queried, even if it is cached as unlocked.
            if (MusicData.Lock > 0)
            {
                Msg.Ids.Add(MusicData.M_wId);
            }
            else
            {
                m_lstDefauleUnlockMusic.Add(MusicData);
            }

        }

        // Same priority order as the category lists.
        m_lstDefauleUnlockMusic.Sort(SortMusicListPri);

        //查询解锁数据
        if (OfflinePlay.Offline)
        {
            // Offline, the table stays as built from cache and config.
            return;
        }

        if (!GlobalScriptInstanceMgr.Instance._NetWork.IsConnected())
        {
            return;
        }
        // The reply is handled by Recv_QueryMusicLockInfo.
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(Msg);
    }

    //收到解锁信息
    public void Recv_QueryMusicLockInfo(SCMusicLockInfoMsg Msg)
    {
        if (null == Msg || null == Msg.Data)
            return;

        // Server values overwrite cached ones for every id they contain.
        SetUnlockMusicData(Msg.Data);
    }
    /// <summary>
    /// 请求活动歌曲
    /// </summary>
    public void Send_QueryMusicActivity()
    {
        // The reply is handled by Recv_QueryMusicActivity.
        RankingsLogic.Instance.QueryMusicActivity();
    }
    public void Recv_QueryMusicActivity(SCQueryMusicActivityMsg msg)
    {
        if (null == msg || msg.MusicIdList == null)
            return;

        // Unknown ids are skipped. The Activity list accumulates across replies until ResetData.
        foreach (short MusicID in msg.MusicIdList)
        {
            MusicListTabLine MusicData = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicData(MusicID);
            if (null == MusicData)
            { 
            	
            }
            else
            {
                SetMusicData(EMusicType.Activity, MusicData);
            }
        }

        // The list is redrawn only if the user is still on the Activity filter.
        if (m_eType == EMusicType.Activity)
        {
            InitMusicList(EMusicType.Activity);
        }
    }

    //设置解锁信息
    private void SetUnlockMusicData(System.Collections.Generic.Dictionary<short, byte> dic)
    {
        // A null source dictionary changes nothing.
        if(null == m_dicMusicUnlockData || null == dic)
            return;

        // Insert or overwrite, so the incoming dictionary wins for every id it carries.
        foreach (KeyValuePair<short, byte> keyValue in dic)
        {
            byte bData = 0;
            if (m_dicMusicUnlockData.TryGetValue(keyValue.Key, out bData))
            {
                m_dicMusicUnlockData[keyValue.Key] = keyValue.Value;
            }
            else
            {
                m_dicMusicUnlockData.Add(keyValue.Key, keyValue.Value);
            }
        }
    }
    

    //发送购买解锁歌曲的请求
    public void Send_BuyUnlockMusic(short iMusicId)
    {
        //收到选择解锁的
        if (null == m_SelectMusicData)
        {
            return;
        }

        // Buying needs a connection; offline, a tip is shown instead.
        if (!GlobalScriptInstanceMgr.Instance._NetWork.IsConnected())
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_CANT_BUY_UNLOCK_MUSIC, 2f);
            return;
        }

        // A song already unlocked at the current difficulty sends nothing, including Easy on a
        // song with UnLock 1.
        if (!IsMusicLock(iMusicId, m_eDifficulty))
            return;

        // Currency type and count come from the selected song's UnLock and Tariff, not from
        // iMusicId.
        CSBuyUnlockMusicMsg MsgData = new CSBuyUnlockMusicMsg();
        MsgData.MusicId = iMusicId;
        MsgData.CurrencyType = (byte)m_SelectMusicData.UnLock;
        MsgData.Count = m_SelectMusicData.Tariff;

        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(MsgData);
    }

    /// <summary>
    /// Sends every id whose unlock byte is still 0.
    /// </summary>
    public void SendApplyUnlockMusic()
    {
        //有锁的发送解锁的
        CSApplyUnlockMusicMsg Msg = new CSApplyUnlockMusicMsg();
        Msg.Musices = new List<short>();

        foreach (KeyValuePair<short, byte> keyValue in m_dicMusicUnlockData)
        {
            if (keyValue.Value > 0)
                continue;

            Msg.Musices.Add(keyValue.Key);
        }

        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(Msg);
    }

    //收到解锁回应
    public void Recv_UnLockMusic(SCUnlockMusicMsg Msg)
    {
        if (null == Msg || null == Msg.UnlockMusices)
            return;

        // Server unlocks overwrite local entries before the style is recomputed.
        SetUnlockMusicData(Msg.UnlockMusices);

        // Restyling lets the start button switch from LOCKED once the current song is unlocked.
        UpdateMusicStyle();

        //保存数据
        long iCharID = ControlPlayer.UserInfo != null ? ControlPlayer.UserInfo.CharId : 0;
        // Saved so the next Send_QueryMusicLockInfo starts from these values.
        ConfigDB.SaveMusicLockInfo(iCharID, m_dicMusicUnlockData);

        EventMgr.Instance.FireEvent(EEventType.SelectMusic_UpdateDifficulty, m_SelectMusicData);
        EventMgr.Instance.FireEvent(EEventType.SelectMusic_UpdateStartButton, m_eCurSelectMusicStyle);
    }

    #endregion

    #region 热门歌曲

    public void Send_QueryHotMusicLst()
    {
        // Without a connection nothing is sent, and the list waits for the OnUpdate timeout.
        if (null == GlobalScriptInstanceMgr.Instance._NetWork || !GlobalScriptInstanceMgr.Instance._NetWork.IsConnected())
            return;

        CSQueryHotMusicListMsg MsgData = new CSQueryHotMusicListMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(MsgData);
    }

    public void Recv_QueryHotMusicLst(SCHotMusicListMsg MsgData)
    {
        if(null == MsgData || null == MsgData.HotMusicList)
            return;

        // Unknown ids are skipped; the Hot list accumulates until ResetData.
        foreach (short MusicID in MsgData.HotMusicList)
        {
            MusicListTabLine MusicData = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicData(MusicID);
            if (null == MusicData)
            {

            }
            else
            {
                SetMusicData(EMusicType.Hot, MusicData);
            }
        }

        // The list is redrawn only if the user is still on the Hot filter.
        if (m_eType == EMusicType.Hot)
        {
            InitMusicList(EMusicType.Hot);
        }
    }

    #endregion

    #region 练习场

    /// <summary>
    /// 练习场下启动一首当前选择的歌曲
    /// </summary>
    public void StartTrainMusicPlay(int nMusicId, EDanceMode mode, EMusicLevel difficulty, int nStage)
    {
        // An unknown id leaves the selection null, and StartByStage then returns without starting.
        m_SelectMusicData = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicData(nMusicId);
        m_eMusicMode = mode;
        m_eDifficulty = difficulty;

        // Set before StartByStage so the offline branch is taken and no robots are added.
        OfflinePlay.TrainPlay = true;
        StartByStage(nStage);
    }

    #endregion

    #endregion

    public EMusicTag GetMusciTag(EMusicType eType, MusicListTabLine MusicData)
    {
        EMusicTag eResult = EMusicTag.None;

        if(null == MusicData)
            return eResult;

        // The Hot filter takes precedence over a song's new flag.
        if (eType == EMusicType.Hot)
            eResult = EMusicTag.Hot;
        else if (MusicData.M_bNewFlag)
            eResult = EMusicTag.New;
        else
            eResult = EMusicTag.None;

        return eResult;
    }

    public void CloseMusicInfoUI()
    {
        //清除数据
        m_SelectMusicData = null;
        // Listeners close the info panel; LastSelMusicId keeps the previous id.
        EventMgr.Instance.FireEvent(EEventType.SelectMusic_CloseMusicInfo, null);
    }

    #region 列表操作

    //开始loading数据
    void StartLoadingMusicLstTick()
    {
        // Sets the deadline that OnUpdate checks and registers OnUpdate with the main loop.
        m_fTickLoadingMusicLstEndTime = Time.realtimeSinceStartup + CommonHeader.MUSICLIST_LOADING_TICK_TIME;
        MainLoopScript.AddUpdateHandler(EUpdatePriority.High, new MainLoopScript.UpdateHandler(OnUpdate));

        //同时界面显示loading界面
        EventMgr.Instance.FireEvent(EEventType.SelectMusic_ClearMusicList, null);
        // The UI list is cleared and loading shown until the reply or the timeout.
        EventMgr.Instance.FireEvent(EEventType.SelectMusic_VisbleMusicLstLoading, true);
    }

    //结束loading数据
    public void EndLoadingMusicLstTick(bool bTip)
    {
        // Zeroing the deadline and removing the handler stops further timeout checks; bTip decides
        // whether the no-music tip appears.
        m_fTickLoadingMusicLstEndTime = 0;
        MainLoopScript.DelUpdateHandler(new MainLoopScript.UpdateHandler(OnUpdate));
        EventMgr.Instance.FireEvent(EEventType.SelectMusic_VisbleMusicLstLoading, false);
        if(bTip)
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.DONT_HAVE_THIS_TYPE_OF_MUSIC, 1f);
    }

    //移动
    public void OnMoveMusicList(bool bLeft)
    {
        // Only forwards the move direction to the list view.
        EventMgr.Instance.FireEvent(EEventType.SelectMusic_MoveMusicList, bLeft);
    }

    /// <summary>
    /// 上下移动左侧滤镜
    /// </summary>
    public void OnMoveFilterUp(bool bUp)
    {
        // Only forwards the direction to the filter column.
        EventMgr.Instance.FireEvent(EEventType.SelectMusic_MoveFilter, bUp);
    }

    //搜索曲子
    public void OnSearchMusic()
    {
        //请求搜索
        EventMgr.Instance.FireEvent(EEventType.SelectMusic_SearchMusic, null);
    }

    /// <summary>
    /// Case-insensitive substring match through ToLower, so "LO" finds "Hello". Every category is
    /// searched, Favorite included, and the first match in dictionary enumeration order is
    /// returned.
    /// </summary>
    public MusicListTabLine SearchMusicByName(string szMusicName)
    {
        if (null == m_DicMusicData)
            return null;

        if (string.IsNullOrEmpty(szMusicName))
        {//没有输入搜索条件，直接返回
            return null;
        }

        string szLowerMusicName = szMusicName.ToLower();          //全部转换为小写
        foreach (KeyValuePair<EMusicType, List<MusicListTabLine>> keyValue in m_DicMusicData)
        {
            if(null == keyValue.Value)
                continue;

            for (int i = 0; i < keyValue.Value.Count; i++)
            {
                if (keyValue.Value[i]==null)
                {
                    continue;
                }
                // A song with a null name would throw here.
                string szLowerSrcMusicName = keyValue.Value[i].M_szName.ToLower();
                if (szLowerSrcMusicName.Contains(szLowerMusicName))
                {
                    return keyValue.Value[i];
                }
            }
        }

        return null;
    }

    #endregion

    #region 数据成员
    //配置表里全量歌曲数据
    private Dictionary<EMusicType, List<MusicListTabLine>> m_DicMusicData = new Dictionary<EMusicType, List<MusicListTabLine>>();

    /// <summary>
    /// May hold EMusicLevel_Max, meaning the song's highest level for the mode, which SelectMusic
    /// and SendQueryMusicRecord resolve.
    /// </summary>
    private EMusicLevel m_eDifficulty;
    /// <summary>
    /// Chooses the extra-data dictionary, the chart loader and the default-pick slot for every
    /// operation.
    /// </summary>
    private EDanceMode m_eMusicMode;
    //当前选中音乐数据
    private MusicListTabLine m_SelectMusicData;
    //当前选中音乐按类型
    private EMusicType m_eType = EMusicType.Max;
    //用于保存分类合并数据
    private List<MusicListTabLine> m_lstShowMusicData = new List<MusicListTabLine>();

    //当前选中音乐音乐是否需要下载，需要显示什么信息
    private ESelectMusic_StartStyle m_eCurSelectMusicStyle;

    //传统伴舞模式保存歌曲额外信息
    private Dictionary<int, MusicExtraData> m_dicTradMusicExtraData = new Dictionary<int, MusicExtraData>();
    //动感伴舞模式保存歌曲额外信息
    private Dictionary<int, MusicExtraData> m_dicDynaMusicExtraData = new Dictionary<int, MusicExtraData>();
    //双人对战模式保存歌曲额外信息
    private Dictionary<int, MusicExtraData> m_dicBattleMusicExtraData = new Dictionary<int, MusicExtraData>();
    //双人传统伴舞模式保存歌曲额外信息
    private Dictionary<int, MusicExtraData> m_dicTradLoversMusicExtraData = new Dictionary<int, MusicExtraData>();
    //双人动感伴舞模式保存歌曲额外信息
    private Dictionary<int, MusicExtraData> m_dicDynaLoversMusicExtraData = new Dictionary<int, MusicExtraData>();
    //当前正在下载的歌曲名
    private string m_szCurDownloadMusicPrefabName;

    //音乐解锁数据
    private Dictionary<short, byte> m_dicMusicUnlockData = new Dictionary<short, byte>();

    //当前默认解锁的歌曲
    private List<MusicListTabLine> m_lstDefauleUnlockMusic = new List<MusicListTabLine>();

    //下载中的音乐
    private List<string> m_lstDownloadingMusic = new List<string>();

    //用于保存默认选择的歌曲
    private MusicSaveInfo[] m_nDefaultMusicId = new MusicSaveInfo[5];

    //用于判断返回时是否需要刷新界面
    private int m_iLastSelMusicId = 0;

    //歌曲列表加载数据结束时间
    private float m_fTickLoadingMusicLstEndTime = 0f;
    #endregion
}
