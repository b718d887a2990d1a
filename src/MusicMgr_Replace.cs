/*
 * Tracks which active music tracks exist locally, downloads missing ones and reports locally
 * present track ids to the server. Init sorts active tracks into m_lstExist and m_lstNeedDownload
 * and sends the existing list. DownloadMusic queues a DownloadMusicItem in m_lstDownloading.
 * MusicMgr.Update drives the head item through its state machine and advances other items only
 * once they reach UpdateProgress. Each item loads chart data, fetches missing dance animations,
 * downloads the music asset and reports progress every half second. On completion it updates the
 * lists, notifies listeners and, when batch download is switched on, queues the next missing
 * track.
 */
using System.Collections.Generic;
using UnityEngine;

/// @class MusicMgr
/// @brief 音乐资源管理
public class MusicMgr
{
    /// <summary>
    /// Per-track download job whose states advance in the order Init, CheckMusicData, DownloadAni,
    /// DownloadMusic, UpdateProgress. UpdateProgress is left only when OnDownloadMusicEnd removes
    /// the item from the queue.
    /// </summary>
    public class DownloadMusicItem
    {
        public enum EState
        {
            Init,
            CheckMusicData,
            DownloadAni,
            DownloadMusic,
            UpdateProgress,
            /// <summary>
            /// Entered when the item has no music data; the next Update asks for another batch
            /// download and removes the item.
            /// </summary>
            Error,

            Max,
        }

        public EState ProcessState { get { return m_eState; } }

        public DownloadMusicItem(MusicListTabLine data,
            AssetLoader.AssetDownloadCallback callback, AssetLoader.AssetDownloadProgress progress)
        {
            m_MusicData = data;
            m_FinishCallback = callback;
            m_DownloadProgress = progress;

            // Replaces the Max default so the first Update starts the state machine.
            m_eState = EState.Init;

            // Marks no chart data as requested yet for the modes and levels LoadMusicData can
            // flag.
            for (int i = (int)EDanceMode.DANCE_MODE_TRADITIONAL; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                    m_bLoadMusicData[i, j] = false;
            }
        }

        /// <summary>
        /// Notifies MatchRoom and SelectMuscMgr before the caller's own callback, so both screens
        /// update even when no callback was given, as with batch downloads from DownloadOne.
        /// </summary>
        public void OnDownloadFinish(bool bDownloadError, ParamData Param)
        {
            MatchRoom.Instance.OnDownloadMusicEnd(bDownloadError, Param);
            SelectMuscMgr.Instance.OnDownloadMusicEnd(bDownloadError, Param);
            if (null != m_FinishCallback)
            {
                m_FinishCallback(bDownloadError, Param);
            }
        }

        /// <summary>
        /// Pushes the last stored fraction to both screens and the caller. The value is written by
        /// AssetDownloadProgressCallback; this method only reports it, at the rate UpdateProgress
        /// sets.
        /// </summary>
        public void OnDownloadProgress()
        {
            if (null != m_MusicData)
            {
                SelectMuscMgr.Instance.DownloadMusicCallBack(m_MusicData.M_PrefabsName, m_fDownloadPer, false);
                MatchRoom.Instance.DownloadMusicCallBack(m_MusicData.M_PrefabsName, m_fDownloadPer, false);

                if (null != m_DownloadProgress)
                { 
                    m_DownloadProgress(m_MusicData.M_PrefabsName, m_fDownloadPer, false);
                }
            }
        }

        /// <summary>
        /// Completion handler for the music asset; a null Param is ignored and leaves the item
        /// queued.
        /// </summary>
        public void OnDownloadMusicEnd(bool bDownloadError, ParamData Param)
        {
            if (null == Param)
                return;

            // Removed before DownloadOne below so the finished track no longer counts as queued.
            MusicMgr.Instance.RemoveDownloadItem(this);

            // Success moves the track into the existing list and sends its id to the server.
            // Failure drops it from the need-download list so batch mode does not pick it again.
            if (!bDownloadError && null != m_MusicData)
            {
                MusicMgr.Instance.DownloadMusicOK(m_MusicData);
                MusicMgr.Instance.SendAppendMusicID(m_MusicData.M_wId);
            }
            else if (null != m_MusicData)
            {
                MusicMgr.Instance.m_lstNeedDownload.Remove(m_MusicData);
            }
            OnDownloadFinish(bDownloadError, Param);

            // Chains the next batch download, which only happens with the batch switch on.
            MusicMgr.Instance.DownloadOne();
            SysSettingsLogic.Instance.UpdateDownloadInfo();
        }

        public void AssetAniDownloadCallback(bool bDownloadError, ParamData Param)
        {
            if (null == Param)
                return;
        }

        /// <summary>
        /// Only stores the fraction; reporting happens in OnDownloadProgress on the UpdateProgress
        /// timer.
        /// </summary>
        public void AssetDownloadProgressCallback(string szName, float fProgress, bool bBeginDown)
        {
            m_fDownloadPer = fProgress;
        }



        public float DownloadPer { get { return m_fDownloadPer; } }
        public MusicListTabLine MusicData { get { return m_MusicData; } }

        /// <summary>
        /// -1 stands for no music data; CheckMusicData moves to Error on it.
        /// </summary>
        public int MusicID
        {
            get { return null == m_MusicData ? -1 : m_MusicData.M_wId; }
        }

        public bool IsThis(int nMusic )
        {
            if ( null == m_MusicData )
                return false;

            return nMusic == MusicID;
        }

        /// <summary>
        /// Matches by prefab name, which DownloadMusic uses to avoid queueing the same track twice.
        /// </summary>
        public bool IsThis(string strAssetName)
        {
            if (null == m_MusicData || null == strAssetName )
                return false;

            return m_MusicData.M_PrefabsName == strAssetName;
        }

        /// <summary>
        /// Requests chart data for one mode and level at most once per item, since CheckMusicData
        /// runs every Update until all data is present.
        /// </summary>
        private void LoadMusicData(EDanceMode eMode, EMusicLevel eLev )
        {
            if (m_bLoadMusicData[(int)eMode, (int)eLev] || null == m_MusicData )
                return;

            m_bLoadMusicData[(int)eMode, (int)eLev] = true;
            SelectMuscMgr.LoadMusicData(eMode, m_MusicData.M_wId, eLev, null);
        }

        public void Update(float fTime)
        {
            switch (m_eState)
            {
                // The first Update only leaves Init; GetDownloadingCount treats items still in
                // Init as not started.
                case EState.Init:
                    m_eState = EState.CheckMusicData;
                    break;
                case EState.CheckMusicData:
                    if (MusicID == -1)
                    {
                        m_eState = EState.Error;
                    }

                    // Stays in CheckMusicData until every mode and level for which HasMusicData is
                    // true has its input data loaded. Each missing one is requested once through
                    // LoadMusicData and checked again on the next Update.
                    bool bCheckMusicData = true;

                    for (int nMode = (int)EDanceMode.DANCE_MODE_TRADITIONAL; nMode < 3; nMode++)
                    {
                        for( int i=0; i<3; ++i )
                        {
                            if (!GlobalScriptInstanceMgr.Instance._MusicMain.HasMusicData((EDanceMode)nMode, MusicID, (EMusicLevel)i))
                            {
                                continue;
                            }

                            switch ((EDanceMode)nMode)
                            {
                                case EDanceMode.DANCE_MODE_TRADITIONAL:
                                    {
                                        // Traditional and lovers-dynamic read TrdInputData, while
                                        // dynamic and lovers-traditional read DynInputData; the
                                        // last argument marks the lovers variants.
                                        TrdInputData data = GlobalScriptInstanceMgr.Instance._DataLoader.GetTrdInputData(MusicID, (EMusicLevel)i,false);
                                        if (null == data)
                                        {
                                            LoadMusicData((EDanceMode)nMode, (EMusicLevel)i);

                                            bCheckMusicData = false;
                                        }
                                    }
                                    break;
                                case EDanceMode.DANCE_MODE_DYNAMIC:
                                    {
                                        DynInputData data = GlobalScriptInstanceMgr.Instance._DataLoader.GetDynInputData(MusicID, (EMusicLevel)i,false);
                                        if (null == data)
                                        {
                                            LoadMusicData((EDanceMode)nMode, (EMusicLevel)i);

                                            bCheckMusicData = false;
                                        }
                                    }
                                    break;
                                case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                                    {
                                        DynInputData data = GlobalScriptInstanceMgr.Instance._DataLoader.GetDynInputData(MusicID, (EMusicLevel)i , true);
                                        if (null == data)
                                        {
                                            LoadMusicData((EDanceMode)nMode, (EMusicLevel)i);

                                            bCheckMusicData = false;
                                        }
                                    }
                                    break;
                                case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                                    {
                                        TrdInputData data = GlobalScriptInstanceMgr.Instance._DataLoader.GetTrdInputData(MusicID, (EMusicLevel)i,true);
                                        if (null == data)
                                        {
                                            LoadMusicData((EDanceMode)nMode, (EMusicLevel)i);

                                            bCheckMusicData = false;
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                    if (bCheckMusicData)
                        m_eState = EState.DownloadAni;

                    break;
                case EState.DownloadAni:
                    {
                        // Maps animation id to what must be fetched: 0 male only, 1 female only, 2
                        // both. The single-dancer modes only check the female set and store 1.
                        Dictionary<int, int> mapAni = new Dictionary<int, int>();

                        for (int nMode = (int)EDanceMode.DANCE_MODE_TRADITIONAL; nMode < 3; nMode++)
                        {
                            for( int i=0; i<3;++i )
                            { 
                                switch ((EDanceMode)nMode)
                                {
                                    case EDanceMode.DANCE_MODE_TRADITIONAL:
                                        {
                                            TrdInputData data = GlobalScriptInstanceMgr.Instance._DataLoader.GetTrdInputData(MusicID, (EMusicLevel)i,false);
                                            if (null != data && null != data.vDanceData)
                                            {
                                                for (int j = 0; j < data.vDanceData.Length; j++)
                                                {
                                                    int nId = data.vDanceData[j].nId;
                                                    if (!PlayerAssetMgr.IsAnimExistLocal(ANIM_TAB_TYPE.ANIM_TAB_TYPE_FEMALE, nId))
                                                    {
                                                        if (!mapAni.ContainsKey(nId))
                                                            mapAni.Add(nId, 1);
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    case EDanceMode.DANCE_MODE_DYNAMIC:
                                        {
                                            DynInputData data = GlobalScriptInstanceMgr.Instance._DataLoader.GetDynInputData(MusicID, (EMusicLevel)i,false);
                                            if (null != data && null != data.vDanceData)
                                            {
                                                for (int j = 0; j < data.vDanceData.Length; j++)
                                                {
                                                    int nId = data.vDanceData[j].nId;
                                                    if (!PlayerAssetMgr.IsAnimExistLocal(ANIM_TAB_TYPE.ANIM_TAB_TYPE_FEMALE, nId))
                                                    {
                                                        if (!mapAni.ContainsKey(nId))
                                                            mapAni.Add(nId, 1);
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                                        {
                                            TrdInputData data = GlobalScriptInstanceMgr.Instance._DataLoader.GetTrdInputData(MusicID, (EMusicLevel)i,true);
                                            if (null != data && null != data.vDanceData)
                                            {
                                                for (int j = 0; j < data.vDanceData.Length; j++)
                                                {
                                                    int nId = data.vDanceData[j].nId;
                                                    // Only the first occurrence of an id is evaluated;
                                                    // an id whose male and female files both exist gets
                                                    // no entry.
                                                    if (!mapAni.ContainsKey(nId))
                                                    {
                                                        bool bFemaleExist = PlayerAssetMgr.IsAnimExistLocal(ANIM_TAB_TYPE.ANIM_TAB_TYPE_FEMALE, nId);
                                                        bool bMaleExist = PlayerAssetMgr.IsAnimExistLocal(ANIM_TAB_TYPE.ANIM_TAB_TYPE_MALE, nId);
                                                        int nState = -1;

                                                        // Example: male missing and female present give 0,
                                                        // so only the male animation is downloaded below.
                                                        if (!bMaleExist && !bFemaleExist)
                                                        {
                                                            nState = 2;
                                                        }
                                                        else if (!bMaleExist)
                                                        {
                                                            nState = 0;
                                                        }
                                                        else if (!bFemaleExist)
                                                        {
                                                            nState = 1;
                                                        }

                                                        if (-1 != nState)
                                                            mapAni.Add(nId, nState);
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                                        {
                                            DynInputData data = GlobalScriptInstanceMgr.Instance._DataLoader.GetDynInputData(MusicID, (EMusicLevel)i,true);
                                            if (null != data && null != data.vDanceData)
                                            {
                                                for (int j = 0; j < data.vDanceData.Length; j++)
                                                {
                                                    int nId = data.vDanceData[j].nId;
                                                    // Same male and female check and encoding as the
                                                    // lovers-traditional case above, using DynInputData.
                                                    if (!mapAni.ContainsKey(nId))
                                                    {
                                                        bool bFemaleExist = PlayerAssetMgr.IsAnimExistLocal(ANIM_TAB_TYPE.ANIM_TAB_TYPE_FEMALE, nId);
                                                        bool bMaleExist = PlayerAssetMgr.IsAnimExistLocal(ANIM_TAB_TYPE.ANIM_TAB_TYPE_MALE, nId);
                                                        int nState = -1;

                                                        if (!bMaleExist && !bFemaleExist)
                                                        {
                                                            nState = 2;
                                                        }
                                                        else if (!bMaleExist)
                                                        {
                                                            nState = 0;
                                                        }
                                                        else if (!bFemaleExist)
                                                        {
                                                            nState = 1;
                                                        }

                                                        if (-1 != nState)
                                                            mapAni.Add(nId, nState);
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                }
                            }

                            // Issues one download per missing gender. Results go to
                            // AssetAniDownloadCallback, and the state moves on to the music
                            // download without waiting for them.
                            foreach (KeyValuePair<int, int> kv in mapAni)
                            {
                                bool bDownloadFemale = false;
                                bool bDownloadMale = false;

                                if (kv.Value == 0)
                                {
                                    bDownloadMale = true;
                                }
                                else if (kv.Value == 1)
                                {
                                    bDownloadFemale = true;
                                }
                                else if (kv.Value == 2)
                                {
                                    bDownloadFemale = true;
                                    bDownloadMale = true;
                                }

                                if (bDownloadMale)
                                {
                                    PlayerAssetMgr.DownloadPlayerAnim(ANIM_TAB_TYPE.ANIM_TAB_TYPE_MALE, kv.Key,
                        new AssetLoader.AssetDownloadCallback(AssetAniDownloadCallback), new ParamData(kv.Key, 0));
                                }

                                if (bDownloadFemale)
                                {
                                    PlayerAssetMgr.DownloadPlayerAnim(ANIM_TAB_TYPE.ANIM_TAB_TYPE_FEMALE, kv.Key,
                        new AssetLoader.AssetDownloadCallback(AssetAniDownloadCallback), new ParamData(kv.Key, 0));
                                }
                            }

                            m_eState = EState.DownloadMusic;
                        }

                        break;
                    }
                case EState.DownloadMusic:
                    if (null == m_MusicData)
                    {
                        m_eState = EState.Error;
                    }
                    else
                    {
                        // The asset is fetched under the track's prefab name. OnDownloadMusicEnd
                        // finishes the item, and the progress callback only records the fraction.
                        SoundTools.DownloadMusic(m_MusicData.M_PrefabsName, new AssetLoader.AssetDownloadCallback(OnDownloadMusicEnd),
                            new AssetLoader.AssetDownloadProgress(AssetDownloadProgressCallback));

                        m_eState = EState.UpdateProgress;
                        // Starts the half-second reporting timer.
                        m_fStartTime = Time.realtimeSinceStartup;
                    }
                    break;
                case EState.UpdateProgress:
                    {
                        // fTime is the real time passed in by MusicMgr.Update. Example: with the
                        // timer set at 10.0, a tick at 10.3 reports nothing, and a tick at 10.52
                        // reports and resets the timer to about 10.52.
                        if (fTime - m_fStartTime >= 0.5f)
                        {
                            m_fStartTime = Time.realtimeSinceStartup;
                            OnDownloadProgress();
                        }
                        break;
                    }
                case EState.Error:
                    // Asks for the next batch track, then removes this item so the queue can
                    // advance.
                    MusicMgr.Instance.DownloadOne();
                    MusicMgr.Instance.RemoveDownloadItem(this);
                    break;
            }
        }

        /// <summary>
        /// Indexed by mode and level and set by LoadMusicData.
        /// </summary>
        bool[,] m_bLoadMusicData = new bool[6, 4];

        MusicListTabLine m_MusicData = null;

        EState m_eState = EState.Max;

        AssetLoader.AssetDownloadCallback m_FinishCallback = null;
        float m_fDownloadPer = 0.0f;
        
        AssetLoader.AssetDownloadProgress m_DownloadProgress = null;

        float m_fStartTime = 0.0f;
    }

    static readonly MusicMgr s_Insance = new MusicMgr();
    static public MusicMgr Instance { get { return s_Insance; } }

    const int MAX_DOWNLOAD = 5;

    public const float INTERVAL_TIME = 0.5f;


    public int NeedDownloadCount
    {
        get
        {
            if (null == m_lstNeedDownload)
                return 0;

            return m_lstNeedDownload.Count;
        }
    }

    /// <summary>
    /// Active tracks whose music asset is on disk; SendMusicList reports their ids.
    /// </summary>
    List<MusicListTabLine> m_lstExist = new List<MusicListTabLine>();

    List<MusicListTabLine> m_lstAll = new List<MusicListTabLine>();

    /// <summary>
    /// Active tracks still missing. DownloadOne always takes the first entry, and entries leave on
    /// download success or failure.
    /// </summary>
    List<MusicListTabLine> m_lstNeedDownload = new List<MusicListTabLine>();

    bool m_bBatchDownloadAll = false;


    /// <summary>
    /// Download queue. Only index 0 goes through the early states; later entries advance only once
    /// they are in UpdateProgress.
    /// </summary>
    List<DownloadMusicItem> m_lstDownloading = new List<DownloadMusicItem>();

    float m_fStartTime = 0.0f;


    /// <summary>
    /// A track counts as active when any mode and level checked here has music data.
    /// </summary>
    bool IsActive( MusicListTabLine info )
    {
        if (null == info)
            return false;

        for (int i = (int)EDanceMode.DANCE_MODE_TRADITIONAL; i < 3; i++)
        {
            for (int j = 0; j < 3; j++)
            {
                if (GlobalScriptInstanceMgr.Instance._MusicMain.HasMusicData((EDanceMode)i,info.M_wId, (EMusicLevel)j))
                    return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Rebuilds the lists from the music table, putting each active track in exactly one of
    /// m_lstExist and m_lstNeedDownload. An empty table returns before anything is sent.
    /// </summary>
    public void Init()
    {
        m_lstExist.Clear();
        m_lstAll.Clear();
        m_lstNeedDownload.Clear();

        List<MusicListTabLine> lst = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicData();
        if (null == lst || lst.Count <= 0)
            return;

        foreach (MusicListTabLine info in lst)
        {
            if (null == info)
                continue;

            if (!IsActive(info))
                continue;

            if (Instance.IsExistMusic(info.M_wId))
                m_lstExist.Add(info);
            else
                m_lstNeedDownload.Add(info);

            m_lstAll.Add(info);
        }

        SendMusicList();
    }

    /// <summary>
    /// Existence is judged by the prefab's file on local storage, not by the lists.
    /// </summary>
    public bool IsExistMusic(int nMusicID)
    {
        return AssetDownloader.IsFileExistLocal(GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicPrefabName(nMusicID), AssetLoader.EAssetType.ASSET_MUSIC );
    }

    /// <summary>
    /// With an empty queue, tries to start a batch download and stops for this frame. A null head
    /// entry is removed instead of updated.
    /// </summary>
    public void Update()
    {
        float fTime = Time.realtimeSinceStartup;

        if (m_lstDownloading.Count <= 0)
        {
            DownloadOne();
            return;
        }

        DownloadMusicItem item = m_lstDownloading[0];
        if (null != item)
        {
            item.Update(fTime);
        }
        else
        {
            m_lstDownloading.RemoveAt(0);
        }

        // Items behind the head are updated only while in UpdateProgress, so they stay in Init
        // until they reach the front.
        int nCount = m_lstDownloading.Count;
        if( nCount > 1 )
        {
            for( int i=1; i<m_lstDownloading.Count; ++i )
            { 
                if( null == m_lstDownloading[i])
                    continue;

                if( m_lstDownloading[i].ProcessState == DownloadMusicItem.EState.UpdateProgress )
                    m_lstDownloading[i].Update(fTime);
            }
        }
    }

	/// <summary>
	/// Counts items past Init, which only happens once an item has been at the head for an Update.
	/// </summary>
	public int GetDownloadingCount()
	{
        int nCount = 0;
        for(int i=0; i<m_lstDownloading.Count;++i)
        {
            if( null == m_lstDownloading[i] )
                continue;

            if( DownloadMusicItem.EState.Init != m_lstDownloading[i].ProcessState )
                nCount++;
        }

        return nCount;
    }

	/// <summary>
	/// Requests for unknown ids or tracks already queued are ignored. With more than two started
	/// items a tip is shown, but the item is still queued.
	/// </summary>
	public void DownloadMusic(int nMusicID, AssetLoader.AssetDownloadCallback Callback, AssetLoader.AssetDownloadProgress DownProgress, int priority)
    {
        MusicListTabLine data = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicData(nMusicID);
        if (null == data)
            return;

        if (IsExistDownloadMusicItem(data.M_PrefabsName))
            return;

        if( GetDownloadingCount() > 2 )
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.DOWNLOAD_MUSIC_MORE, 1.0f);
        }

        DownloadMusicItem item = new DownloadMusicItem(data, Callback, DownProgress);

        // Priority above zero puts the item at the front, so it is the one advanced on the next
        // frame.
        if (priority > 0)
            m_lstDownloading.Insert(0, item);
        else
            m_lstDownloading.Add(item);
    }

    /// <summary>
    /// Runs only with the batch download switch on and queues the first missing track at the front.
    /// DownloadMusic ignores it if that track is already queued, so repeated calls add nothing.
    /// </summary>
    public void DownloadOne()
    {
        if (!SysSettingsLogic.Instance.SysSettingData.IsSwitch(ESysSwitch.BatchMusicDownload))
            return;

        if (m_lstNeedDownload.Count <= 0)
            return;

        if (null == m_lstNeedDownload[0])
            return;

        DownloadMusic(m_lstNeedDownload[0].M_wId, null, null, 1);
    }

    public void RemoveDownloadItem( DownloadMusicItem item)
    {
        if (null != item)
        {
            m_lstDownloading.Remove(item);
        }
    }

    /// <summary>
    /// Matches by music id over all queued items, including ones not yet started.
    /// </summary>
    public bool IsDownloading(int nMusic)
    {
        for (int i = 0; i < m_lstDownloading.Count; ++i)
        {
            if (null == m_lstDownloading[i])
                continue;

            if (m_lstDownloading[i].IsThis(nMusic))
                return true;
        }

        return false;
    }

    public bool IsExistDownloadMusicItem(string strAssetName)
    {
        for (int i = 0; i < m_lstDownloading.Count; ++i)
        {
            if (null == m_lstDownloading[i])
                continue;

            if (m_lstDownloading[i].IsThis(strAssetName))
                return true;
        }

        return false;
    }

    /// <summary>
    /// Adds the track to m_lstExist unless one with the same id is already there, then removes it
    /// from the need list by reference.
    /// </summary>
    public void DownloadMusicOK( MusicListTabLine data )
    { 
        if( null == data )
            return;

        bool bFind = false;
        for( int i=0; i<m_lstExist.Count; ++i )
        { 
            if( null == m_lstExist[i])
                continue;

            if( m_lstExist[i].M_wId == data.M_wId)
            {
                bFind = true;
                break;
            }
        }

        if( !bFind )
            m_lstExist.Add(data);

        m_lstNeedDownload.Remove(data);

    }

    /// <summary>
    /// Sends every existing track id in one message; nothing is sent when no track exists locally.
    /// </summary>
    void SendMusicList()
    {
        if (null == m_lstExist || m_lstExist.Count <= 0)
            return;

        List<short> lstID = new List<short>();

        for (int i = 0; i < m_lstExist.Count; ++i)
        {
            if (null == m_lstExist[i])
                continue;
            lstID.Add(m_lstExist[i].M_wId);
        }

        ZenmeTec.CSExistMusicListMsg req = new ZenmeTec.CSExistMusicListMsg();
        req.Type = 0;
        req.ExistMusicList = lstID;

        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(req);
    }

    /// <summary>
    /// Reports one newly downloaded track with the same message type as the full list; -1, the
    /// no-data id, is not sent.
    /// </summary>
    void SendAppendMusicID(int nMusicID)
    {
        if (-1 == nMusicID)
            return;

        List<short> lstID = new List<short>();
        lstID.Add((short)nMusicID);

        ZenmeTec.CSExistMusicListMsg req = new ZenmeTec.CSExistMusicListMsg();
        req.Type = 0;
        req.ExistMusicList = lstID;

        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(req);
    }
}

/// <summary>
/// Pairs a progress fraction with an asset name; the name starts empty rather than null.
/// </summary>
public class DownloadMusicCallbackData
{
    public float _fProgress;
    public string _szAssetName = string.Empty;
}
