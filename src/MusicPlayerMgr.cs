/*
 * Process-wide singleton that drives background music. It keeps a pool of tracks that MusicMgr
 * reports as available, picks from it randomly or by id, and forwards play and pause to
 * SoundTools. Changes to the play state and track name are broadcast through EventMgr. Create and
 * Destory attach and detach the dock UI and carry the play state across.
 */
using UnityEngine;
using System.Collections.Generic;

public class MusicPlayerMgr {
    private GUIMusicPlayer          m_UIPLayer      = null;
    private float                   m_fPlayTime     = 0.0f;
    private bool                    m_bPlay         = true;
    private MusicListTabLine        m_CurrMusicData = null;
    private float                   m_fStartTime    = 0f;
    private float                   m_fTotalTime    = 0f;
    /// <summary>
    /// A track is removed from the pool once it is randomly picked, so it repeats only after the
    /// pool empties and is rebuilt.
    /// </summary>
    private List<MusicListTabLine>  m_lstMusic      = new List<MusicListTabLine>();
    /// <summary>
    /// Holds the play state saved at the last Destory or DestoryEx, so that Create can restore it.
    /// </summary>
    private bool                    m_bLastPlay     = true;

    static readonly MusicPlayerMgr   s_Instance = new MusicPlayerMgr();
    public  static   MusicPlayerMgr  Instance         { get { return s_Instance; } }

    public float TotalTime
    {
        get { return m_fTotalTime;}
        set { m_fTotalTime = value;}
    }

    public float StartTime
    {
        get { return m_fStartTime;}
        set { m_fStartTime = value;}
    }

    public  GUIMusicPlayer      MusicPlayerUI
    {
        set { m_UIPLayer    =   value; }
        get { return m_UIPLayer; }
    }

    public MusicListTabLine      CurrMusicData
    {
        get {return m_CurrMusicData; }
        set {m_CurrMusicData = value; }
    }

    public float    PlayTime
    {
        get { return m_fPlayTime; }
        set { m_fPlayTime = value; }
    }

    public bool    IsPlay
    {
        get { return m_bPlay; }
        set 
        {
            m_bPlay = value;
            // Every assignment fires the icon event, even when the value is unchanged.
            EventMgr.Instance.FireEvent( EEventType.UpdateMusicPlayerPlayIcon, m_bPlay );
        }
    }

    public void Create()
    {
        if( m_UIPLayer != null )
        {
            return;
        }
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.MusicPlayer, GUIBase.EUIShowType.Dock);

        // Resumes only if playback is currently off, using the saved state.
        if( !IsPlay )
        {
            Play( m_bLastPlay );
        }
    }

    public void Destory()
    {
        // The state must be saved before Play(false), because Play(false) sets IsPlay to false.
        m_bLastPlay = IsPlay;
        Play( false );
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI( GUIDefines.UI_ASSET_ID.MusicPlayer );
    }

    public void DestoryEx()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI( GUIDefines.UI_ASSET_ID.MusicPlayer );

        // Unlike Destory, this does not call MusicPause. It resets PlayTime so that the next play
        // starts at zero.
        m_bLastPlay = IsPlay;
        PlayTime    = 0.0f;
        IsPlay      = false;
    }

    void MakePlayMusicList()
    {
        if( m_lstMusic  ==  null )
        {
            return;
        }

        List<MusicListTabLine>  lstMusic = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicData();

        // An empty or missing source keeps the old pool instead of clearing it.
        if( lstMusic  ==  null  ||  lstMusic.Count  <=  0    )
        {
            return;
        }

        m_lstMusic.Clear();

        foreach( MusicListTabLine    data in lstMusic )
        {
            if( data    ==    null )
            {
                continue;
            }

            if( !MusicMgr.Instance.IsExistMusic( data.M_wId ) )
            {
                continue;
            }

            m_lstMusic.Add( data );
        }

    }

    public void PlayRandMusic()
    {
        if( m_lstMusic  ==  null  ||  m_lstMusic.Count  <=  0    )
        {
            MakePlayMusicList();
        }

        if( m_lstMusic.Count    >   0   )
        {
            // The upper bound is exclusive, so with 3 tracks the index is 0, 1 or 2.
            int nRand   =   Random.Range( 0, m_lstMusic.Count );

            CurrMusicData   =   m_lstMusic[ nRand ];

            if( CurrMusicData   ==  null )
            {
                m_lstMusic.RemoveAt( nRand );
                ClientLog.Instance.LogErrorEx( "Play Music bg CurrMusicData is null" );
                return;
            }

            m_lstMusic.RemoveAt( nRand );

            PlayTime = 0;

            Play( true );
        }
    }

    public void PlayLoginMusic( short nMusicId )
    {
        if (m_lstMusic == null || m_lstMusic.Count <= 0)
        {
            MakePlayMusicList();
        }

        if (m_lstMusic.Count > 0)
        {
            int nRand = Random.Range(0, m_lstMusic.Count);

            // If the id is not in the pool, nothing plays. The matched track stays in the pool.
            for (int i = 0; i < m_lstMusic.Count; i++) 
            {
                if(m_lstMusic[i].M_wId == nMusicId)
                {
                    CurrMusicData = m_lstMusic[i];

                    if (CurrMusicData == null)
                    {
                        m_lstMusic.RemoveAt(i);
                        ClientLog.Instance.LogErrorEx("Play Music bg CurrMusicData is null");
                        return;
                    }

                    PlayTime = 0;

                    Play(true);
                    break;
                }
            }

        }
    }

    public void Next()
    {
        
        ClientLog.Instance.LogError( "Music Player Next song" );
        // Play(true) sets IsPlay when a track starts; with nothing started it keeps its value.
        PlayRandMusic();
    }


    public void  Play(  bool    bPlay   )
    {
        if( bPlay   )
        {
            if( CurrMusicData   ==  null )
            {
                return;
            }

            // Traced: at real time 100 with PlayTime 30, StartTime becomes 70.
            StartTime = Time.realtimeSinceStartup - PlayTime;

            SoundTools.PlayMusic( CurrMusicData.M_wId ,     PlayTime,  false,SoundTools.EMusicPlayType.Background );
            EventMgr.Instance.FireEvent( EEventType.UpdateBGMusicName, CurrMusicData.M_szName );
        }
        else
        {
            // PlayTime is not changed here.
            SoundTools.MusicPause();
        }
        // This is skipped when no track is set, so IsPlay keeps its old value.
        IsPlay =  bPlay;
    }

    public  void    Update()
    {
        if( m_UIPLayer  ==  null )
        {
            return;
        }
        // The per-frame update is forwarded only while a UI is attached.
        m_UIPLayer.Update();
    }
}
