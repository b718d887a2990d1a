/*
 * Message handlers for music selection buttons. Each instance carries its own music row, filter
 * and difficulty, and each handler forwards to the SelectMuscMgr, RandSelectMusic or MatchRoom
 * singletons. The only local state is the Pressed toggle that OnFilter uses, and the mode handlers
 * also go through it.
 */
using UnityEngine;

public class SelectMusicEvent : MonoBehaviour
{
    /// <summary>
    /// The music row passed on when this item is selected.
    /// </summary>
    public MusicListTabLine mMusicData = null;
    bool mbPressed = false;

    public bool Pressed
    {
        get { return mbPressed; }
        set { mbPressed = value; }
    }
    /// <summary>
    /// The filter and difficulty this button sends; the Max values are the defaults when nothing
    /// else is assigned.
    /// </summary>
    public EMusicType mFilter = EMusicType.Max;
    public EMusicLevel mLevel = EMusicLevel.EMusicLevel_Max;

    void OnSelectMusic()
    {
        SelectMuscMgr.Instance.SelectMusic(mMusicData);
    }

    void OnFilter()
    {
        // The filter is chosen before the flag flips, so calls alternate. For example, the first
        // call sends mFilter and sets Pressed to true, and the next sends Favorite and sets it
        // back to false.
        EMusicType eType = mbPressed ? EMusicType.Favorite : mFilter;

        Pressed = !Pressed;
        SelectMuscMgr.Instance.SetMusicFilter(eType);
    }

    
    void OnRankFilter()
    {
        SelectMuscMgr.Instance.SetMusicFilter(mFilter);
    }

    void OnStartAndDownload()
    {
        SelectMuscMgr.Instance.Start();
    }

    void OnSelectDifficulty()
    {
        SelectMuscMgr.Instance.SelectDifficulty(mLevel);
    }

    void OnAddDelFavorite()
    {
        SelectMuscMgr.Instance.AddDelFavorite();
    }
    void OnSelectDynMode()
    {
        // The mode is set before InitData so the reload uses it; the OnFilter call that follows
        // also flips Pressed.
        SelectMuscMgr.Instance.MusicMode = EDanceMode.DANCE_MODE_DYNAMIC;
        SelectMuscMgr.Instance.InitData();
        OnFilter();
    }
    void OnSelectTrdMode()
    {
        SelectMuscMgr.Instance.MusicMode = EDanceMode.DANCE_MODE_TRADITIONAL;
        SelectMuscMgr.Instance.InitData();
        OnFilter();
    }
    void OnSelectBtlMode()
    {
        SelectMuscMgr.Instance.MusicMode = EDanceMode.DANCE_MODE_BATTLE;
        SelectMuscMgr.Instance.InitData();
        OnFilter();
    }
    void OnSelectDynLoversMode()
    {
        SelectMuscMgr.Instance.MusicMode = EDanceMode.DANCE_MODE_LOVERS_DYNAMIC;
        SelectMuscMgr.Instance.InitData();
        OnFilter();
    }
    void OnSelectTrdLoversMode()
    {
        SelectMuscMgr.Instance.MusicMode = EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL;
        SelectMuscMgr.Instance.InitData();
        OnFilter();
    }

    /// <summary>
    /// 选定歌曲面UI交互
    /// </summary>

    void OnCloseMusicInfo()
    {
        SelectMuscMgr.Instance.CloseMusicInfoUI();
    }

    void OnMoveMusicListLeft()
    {
        SelectMuscMgr.Instance.OnMoveMusicList(true);
    }

    void OnMoveMusicListRight()
    {
        SelectMuscMgr.Instance.OnMoveMusicList(false);
    }

    void OnMoveFilterUp()
    {
        SelectMuscMgr.Instance.OnMoveFilterUp(true);
    }

    void OnMoveFilterDown()
    {
        SelectMuscMgr.Instance.OnMoveFilterUp(false);
    }

    #region Search

    void OnSearchMusic()
    {
        SelectMuscMgr.Instance.OnSearchMusic();
    }

    #endregion

    #region randSong
    private void OnRand()
    {
        RandSelectMusic.Instance.ShowUI(true);
    }
    private void OnRandSure()
    {
        // Acts only in an invite room. With random enabled, it picks a random song and returns to
        // the room; otherwise it only hides the random panel.
        if (!MatchRoom.Instance.InInviteRoom)
        {
            return;
        }
        if (RandSelectMusic.Instance.IsUseRandMusic)
        {
            MatchRoom.Instance.RandMusic();
            MatchRoom.Instance.FromMusicSelectReturnRoom();
        }
        else
        {
            RandSelectMusic.Instance.ShowUI(false);
        }
    }

    private void OnCloseRandMusic()
    {
        RandSelectMusic.Instance.ShowUI(false);
    }

    private void OnSelectEasy()
    {
        // Flips whether this difficulty is among the levels for random picks. The same pattern
        // follows for Normal and Hard.
        bool bInArray = RandSelectMusic.Instance.IsContainLev(EMusicLevel.EMusicLevel_Easy);
        RandSelectMusic.Instance.SetContainLev(EMusicLevel.EMusicLevel_Easy, !bInArray);
    }

    private void OnSelectNormal()
    {
        bool bInArray = RandSelectMusic.Instance.IsContainLev(EMusicLevel.EMusicLevel_Normal);
        RandSelectMusic.Instance.SetContainLev(EMusicLevel.EMusicLevel_Normal, !bInArray);
    }

    private void OnSelectHard()
    {
        bool bInArray = RandSelectMusic.Instance.IsContainLev(EMusicLevel.EMusicLevel_Hard);
        RandSelectMusic.Instance.SetContainLev(EMusicLevel.EMusicLevel_Hard, !bInArray);
    }

    private void OnContainDownload()
    {
        // Flips whether songs that still need downloading can be picked at random.
        RandSelectMusic.Instance.IsContainNeedDownload = !RandSelectMusic.Instance.IsContainNeedDownload;
    }
    #endregion
}
