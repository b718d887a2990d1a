/*
 * Picks a random song and difficulty from the player's random-selection settings, held in a single
 * shared instance. The settings are one flag for whether songs not yet on the device may be
 * chosen, plus per-difficulty flags, packed into one integer and saved as a string in the config
 * store. Read unpacks that integer and Write repacks and saves it. Every setter writes at once and
 * fires an update event. RandMusic builds candidate lists from the song table on each call.
 */
using UnityEngine;
using System.Collections.Generic;

public class RandSelectMusic
{
    public RandSelectMusic()
    {
        for (int i = 0; i < 4; i++)
        {
            m_bLev[i] = false;
        }
    }
    private static readonly RandSelectMusic s_Instance = new RandSelectMusic();
    public static RandSelectMusic Instance
    {
        get { return s_Instance; }
    }

    private bool m_bContainNeedDownload;
    /// <summary>
    /// Four slots exist, but only indices 0 to 2 are saved, loaded or used when picking a level.
    /// </summary>
    private bool[] m_bLev = new bool[4];
    private int m_nBitValue;
    private bool m_bUseRand = true;

    private List<MusicListTabLine> m_lstAllMusic = new List<MusicListTabLine>();
    private List<MusicListTabLine> m_lstDownload = new List<MusicListTabLine>();

    public void Reset()
    {
        // Each setter here writes and fires an event itself, so a reset saves and notifies several
        // times.
        IsContainNeedDownload = false;
        for (int i = 0; i < 4; i++)
        {
            SetContainLev((EMusicLevel)i, false);
        }
        Write();
    }

    public void Init()
    {
        Read();
    }

    private void Read()
    {
        string szContain = ConfigDB.GetRandMusicInfo();
        if (string.IsNullOrEmpty(szContain))
            return;
        // A string that is not a number leaves the flags unchanged, though TryParse sets the
        // packed value to 0.
        if (!int.TryParse(szContain, out m_nBitValue))
            return;
        // Attribute index 0 is the download flag and indices 1 to 3 map to level slots 0 to 2.
        m_bContainNeedDownload = CommonHeader.IsAtrribute(m_nBitValue, 0);
        for (int i = 1; i < 4; i++)
        {
            m_bLev[i - 1] = CommonHeader.IsAtrribute(m_nBitValue, i);
        }
    }

    private void Write()
    {
        CommonHeader.SetAttri(ref m_nBitValue, 0, IsContainNeedDownload);
        for (int i = 1; i < 4; i++)
        {
            CommonHeader.SetAttri(ref m_nBitValue, i, m_bLev[i - 1]);
        }
        ConfigDB.SetRandMusicInfo(m_nBitValue.ToString());
    }

    public bool IsUseRandMusic
    {
        get
        {
            // True when the packed value last read or written is positive.
            return m_nBitValue > 0;
        }
    }

    public void ShowUI(bool bShow)
    {
        // Showing reloads the saved settings; hiding saves the current ones before the visibility
        // event fires.
        if (bShow)
            Read();
        else Write();
        EventMgr.Instance.FireEvent(EEventType.SelectMusic_VisiableRandMusic, bShow);
    }
    public bool IsContainNeedDownload
    {
        get { return m_bContainNeedDownload; }
        set
        {
            m_bContainNeedDownload = value;
            Write();
            EventMgr.Instance.FireEvent(EEventType.SelectMusic_UpdateRandMusicInfo);
        }
    }
    public bool IsContainLev(EMusicLevel eLev)
    {
        return m_bLev[(int)eLev];
    }
    public void SetContainLev(EMusicLevel eLev, bool b)
    {
        m_bLev[(int)eLev] = b;
        Write();
        EventMgr.Instance.FireEvent(EEventType.SelectMusic_UpdateRandMusicInfo);
    }
    public bool RandMusic(EDanceMode eMode, ref int nMusicID, ref EMusicLevel eLev)
    {
        m_lstDownload.Clear();
        m_lstAllMusic.Clear();
        List<MusicListTabLine> lst = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicData();
        if (lst == null || lst.Count <= 0)
            return false;
        foreach (MusicListTabLine it in lst)
        {
            if (it == null)
                continue;
            // Only songs that have Easy data for the mode are candidates.
            if (!GlobalScriptInstanceMgr.Instance._MusicMain.HasMusicData(eMode, it.M_wId, EMusicLevel.EMusicLevel_Easy))
                continue;
            // This list collects songs that already exist locally, and the full list also includes
            // songs that still need downloading.
            if (MusicMgr.Instance.IsExistMusic(it.M_wId))
                m_lstDownload.Add(it);
            m_lstAllMusic.Add(it);
        }

        List<MusicListTabLine> lstRand = IsContainNeedDownload ? m_lstAllMusic : m_lstDownload;

        if (lstRand == null || lstRand.Count <= 0)
            return false;
        // The upper bound is exclusive, so the index ranges from 0 to Count - 1.
        int nMusic = UnityEngine.Random.Range(0, lstRand.Count);
        if (lstRand[nMusic] == null)
        {
            return false;
        }
        // The song id is written before a level is chosen. On any earlier false return, both ref
        // arguments keep their values.
        nMusicID = (int)lstRand[nMusic].M_wId;

        List<int> lstLev = new List<int>();
        for (int i = 0; i < 3; i++)
        {
            if (m_bLev[i])
                lstLev.Add(i);
        }
        // With no level ticked the result is Normal. With slots 0 and 2 ticked, lstLev is {0, 2}
        // and one of those two values is cast to the level.
        if (lstLev.Count <= 0)
        {
            eLev = EMusicLevel.EMusicLevel_Normal;
        }
        else
        {

            int nLev = UnityEngine.Random.Range(0, lstLev.Count);
            eLev = (EMusicLevel)(lstLev[nLev]);
        }
        return true;
    }
}
