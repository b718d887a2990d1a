/// <summary>
/// Holds per-song data for one dance mode: the player's stored best score and rank for four
/// difficulty slots, a flag for whether the song still has to be downloaded, and leaderboard
/// entries grouped by difficulty. The constructor fills the scores, ranks and download flag once
/// from the local config store and the music manager. Leaderboard lists are filled later through
/// SetRecordInfoList and can be dropped with ClearTemporaryData, after which the getter returns
/// null until a list is set again.
/// </summary>
public class MusicExtraData
{
    private bool m_bNeedDownload;
    private System.Collections.Generic.Dictionary<EMusicLevel, System.Collections.Generic.List<ZenmeTec.MusicRecordInfo>> m_DicRecordInfo = new System.Collections.Generic.Dictionary<EMusicLevel, System.Collections.Generic.List<ZenmeTec.MusicRecordInfo>>();
    private int[] m_nMaxScore = new int[4];
    private EScoreRank[] m_eRank = new EScoreRank[] { EScoreRank.EScoreRank_NONE, EScoreRank.EScoreRank_NONE, EScoreRank.EScoreRank_NONE, EScoreRank.EScoreRank_NONE };

    public MusicExtraData(EDanceMode eMode, MusicListTabLine Data)
    {
        if (Data == null)
            return;
        // Uses character id 0 when no user info is loaded, so stored bests are then read under id
        // 0.
        long m_ServerId = (ControlPlayer.UserInfo != null ? ControlPlayer.UserInfo.CharId : 0);
        for (int index = 0; index < 4; index++)
        {
            // The first-play flag returned by the config read is discarded on each pass.
            bool bFirst = false;
            ConfigDB.ReadSelfBestData((int)eMode, Data.M_wId, m_ServerId, index, ref m_nMaxScore[index], ref bFirst, ref m_eRank[index]);
        }

        // If Data is null the constructor returns early, which leaves this flag false, scores 0
        // and every rank EScoreRank_NONE.
        m_bNeedDownload = !MusicMgr.Instance.IsExistMusic(Data.M_wId);
    }

    public bool IsNeedDownload
    {
        get
        {
            return m_bNeedDownload;
        }
        set
        {
            m_bNeedDownload = value;
        }
    }

    public System.Collections.Generic.List<ZenmeTec.MusicRecordInfo> GetRecordInfoList(EMusicLevel eLevel)
    {
        // Returns null both after ClearTemporaryData and when no list has been set for this level.
        if (m_DicRecordInfo == null)
            return null;
        if (m_DicRecordInfo.ContainsKey(eLevel))
            return m_DicRecordInfo[eLevel];
        return null;
    }

    public void SetRecordInfoList(EMusicLevel eLevel, System.Collections.Generic.List<ZenmeTec.RankInfo> lst)
    {
        // Recreates the dictionary, since ClearTemporaryData sets it to null.
        if (m_DicRecordInfo == null)
            m_DicRecordInfo = new System.Collections.Generic.Dictionary<EMusicLevel, System.Collections.Generic.List<ZenmeTec.MusicRecordInfo>>();
        System.Collections.Generic.List<ZenmeTec.MusicRecordInfo> listTmp = new System.Collections.Generic.List<ZenmeTec.MusicRecordInfo>();
        for (int refuIndex = 0; refuIndex < lst.Count; refuIndex++)
        {
            // Entries with no character id are skipped, and each kept entry takes only index 0 of
            // its parallel id, icon, name, sex and base-info lists.
            if (lst[refuIndex].CharIdList == null || lst[refuIndex].CharIdList.Count == 0)
                continue;
            ZenmeTec.MusicRecordInfo refData = new ZenmeTec.MusicRecordInfo();
            refData.CharId = lst[refuIndex].CharIdList[0];
            refData.HeadIconId = lst[refuIndex].HeadIconList[0];
            refData.MaxScore = (System.Int32)lst[refuIndex].Score;
            refData.RecordName = lst[refuIndex].NameList[0];
            refData.Sex = lst[refuIndex].SexList[0];
            refData.PlayerBaseInfo = lst[refuIndex].PlayerBaseInfos[0];
            listTmp.Add(refData);
        }
        // A new call for the same level replaces the earlier list rather than appending to it.
        if (m_DicRecordInfo.ContainsKey(eLevel))
            m_DicRecordInfo[eLevel] = listTmp;
        else
            m_DicRecordInfo.Add(eLevel, listTmp);
    }

    public int GetMaxScore(EMusicLevel eLevel)
    {
        int nLevel = (int)eLevel;
        // Any level outside 0 to 3 yields 0; a level cast from 5, for example, returns 0 instead
        // of indexing past the array.
        if (nLevel < 0 || nLevel >= 4)
            return 0;
        return m_nMaxScore[nLevel];
    }

    /// <summary>
    /// 获取当前歌曲当前难度的排名
    /// </summary>
    public EScoreRank GetRank(EMusicLevel eLevel)
    {
        int nLevel = (int)eLevel;
        if (nLevel < 0 || nLevel >= 4)
            return EScoreRank.EScoreRank_NONE;
        return m_eRank[nLevel];
    }

    /// <summary>
    /// 获取当前歌曲最好的排名
    /// </summary>
    public EScoreRank GetBestRank()
    {
        EScoreRank eRank = EScoreRank.EScoreRank_NONE;
        // The result starts at EScoreRank_NONE and a level's rank replaces it only if its enum
        // value is lower, so the lowest-valued rank found below NONE wins.
        for (EMusicLevel eLevel = EMusicLevel.EMusicLevel_Easy; eLevel < EMusicLevel.EMusicLevel_Max; eLevel++)
        {
            EScoreRank eLevelRank = GetRank(eLevel);
            if (eLevelRank < eRank)
            {
                eRank = eLevelRank;
            }
        }

        return eRank;
    }

    //将该歌曲排行榜信息数据清除
    public void ClearTemporaryData()
    {
        if (m_DicRecordInfo != null)
        {
            m_DicRecordInfo.Clear();
            m_DicRecordInfo = null;
        }
    }
}
