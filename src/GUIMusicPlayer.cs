/*
 * Runs the background music player widget. Init registers for music-name and play-icon events and
 * finds the play/stop sprite and scrolling name label. It then registers itself as
 * MusicPlayerMgr.MusicPlayerUI and syncs its display with the manager, or starts a random track.
 * Update runs each frame: it copies the sound play time into the manager and advances to the next
 * track once real time since StartTime reaches the track length. OnDestroyUI detaches from the
 * manager and unregisters the handlers.
 */
using UnityEngine;

public class GUIMusicPlayer : GUIBase 
{
    UISprite m_PlaySprite = null;
    UILabel m_NameLabel = null;
    Vector3 m_LabelPos = new Vector3();

    public GameObject m_objMain = null;
    /// <summary>
    /// m_vMainPos comes from the Position child, and m_vOtherPos from Main's authored local
    /// position.
    /// </summary>
    Vector3 m_vMainPos = new Vector3();
    Vector3 m_vOtherPos = new Vector3();

    public void UpdateMusicPos(object obj)
    {
    }

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        EventMgr.Instance.RegisterEvent(EEventType.UpdateMusicPos, new HandleEvent(UpdateMusicPos));
        EventMgr.Instance.RegisterEvent(EEventType.UpdateBGMusicName, new HandleEvent(SetMusicName));
        EventMgr.Instance.RegisterEvent(EEventType.UpdateMusicPlayerPlayIcon, new HandleEvent(ShowPlaySprite));

        m_objMain = GameObject.Find(m_strUIRoot + "/Main");
        if(null != m_objMain)
        {
            m_vOtherPos = m_objMain.transform.localPosition;
        }

        GameObject cTempObj = null;
        cTempObj = GameObject.Find(m_strUIRoot + "/Position");
        if (null != cTempObj)
        {
            m_vMainPos = cTempObj.transform.localPosition;
        }
        UpdateMusicPos(true);
        
        cTempObj = GameObject.Find(m_strUIRoot + "/Main/StopButton/Background");
        if (null != cTempObj)
        {
            m_PlaySprite = cTempObj.GetComponent<UISprite>();
        }

        cTempObj = GameObject.Find(m_strUIRoot + "/Main/Panel/DragObject/MusicName");
        if (null != cTempObj)
        {
            m_NameLabel = cTempObj.GetComponent<UILabel>();
            if (null != m_NameLabel)
            {
                // The name label scrolls on its own; its authored position is cached so
                // SetMusicName can reset the scroll.
                m_NameLabel.AutoMove = true;
                m_LabelPos = m_NameLabel.gameObject.transform.localPosition;
            }
        }

        // Registration with the manager happens before the icon sync and the random-track start.
        MusicPlayerMgr.Instance.MusicPlayerUI = this;

        ShowPlaySprite(MusicPlayerMgr.Instance.IsPlay);
        
        // There are three cases. Current track data shows its name. No data and nothing playing
        // starts a random track. Playing with no data changes nothing.
        if(null != MusicPlayerMgr.Instance.CurrMusicData)
        {
            SetMusicName(MusicPlayerMgr.Instance.CurrMusicData.M_szName);
        }
        else if(!MusicPlayerMgr.Instance.IsPlay)
        {
            MusicPlayerMgr.Instance.PlayRandMusic();
        }
    }

    public override void OnDestroyUI()
    {
        MusicPlayerMgr.Instance.MusicPlayerUI = null;
        
        EventMgr.Instance.UnRegisterEvent(EEventType.UpdateMusicPos, new HandleEvent(UpdateMusicPos));
        EventMgr.Instance.UnRegisterEvent(EEventType.UpdateBGMusicName, new HandleEvent(SetMusicName));
        EventMgr.Instance.UnRegisterEvent(EEventType.UpdateMusicPlayerPlayIcon, new HandleEvent(ShowPlaySprite));
    }

    public override void OnFocus(object obj)
    {

    }

    public override void Update()
    {
        if (!MusicPlayerMgr.Instance.IsPlay)
        {
            return;
        }

        if (null == MusicPlayerMgr.Instance.CurrMusicData)
        {
            return;
        }

        float fMusicTotalTime = SoundTools.MusicTotalTime();
        // Skips tracks with no known length; with a total of 0, the elapsed-time check below would
        // be true on every frame.
        if (fMusicTotalTime < 0.001f)
        {
            return;
        }

        MusicPlayerMgr.Instance.PlayTime = SoundTools.GetMusicPlayTime();
        
        // End of track is judged by wall-clock time since StartTime, not by the sound's own play
        // time. For example, StartTime 100 s with a 180 s track advances at realtimeSinceStartup
        // 280.
        if(Time.realtimeSinceStartup - MusicPlayerMgr.Instance.StartTime >= fMusicTotalTime)
        {
            MusicPlayerMgr.Instance.PlayTime = 0.0f;
            MusicPlayerMgr.Instance.Next();
        }
    }

    public void SetMusicName(object obj)
    {
        if (null == obj || null == m_NameLabel)
        {
            return;
        }
        // The scroll position is reset before the text is set, so a new name starts scrolling from
        // the beginning.
        m_NameLabel.gameObject.transform.localPosition = m_LabelPos;
        string szName = (string)obj;
        m_NameLabel.text = szName;
    }

    public void ShowPlaySprite(object obj)
    {
        if (null == m_PlaySprite || null == obj)
        {
            return;
        }
        bool bPlay = (bool)obj;

        // The icon shows the available action: StartButton when stopped, StopButton while playing.
        if (!bPlay)
        {
            m_PlaySprite.spriteName = "StartButton";
        }
        else
        {
            m_PlaySprite.spriteName = "StopButton";
        }
    }

    public void ResetMp3Main()
    {
        if(null == m_objMain)
        {
            return;
        }

        // Moves Main to the fixed local position (0, 0, -16000).
        m_objMain.transform.localPosition = new Vector3(0, 0, -16000);
    }
}
