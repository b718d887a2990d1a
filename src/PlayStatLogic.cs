/*
 * Drives the post-song statistics screen as a singleton that reads game results from the shared
 * music, data-loader and player-control objects and pushes them into the stat UI. Begin fills the
 * static parts of the screen (song, awards, player card, per-player rankings, room totals),
 * registers Update with the main loop, and starts a timed state machine. Update, run every frame
 * on real time, steps through the phases: music info effect, info slide-in, result slide-in,
 * digit-rolling counter, real values, ranking move, buttons, and an invite-room countdown.
 * ShutDown reverses Begin by unregistering Update and deleting the spawned effects. Retrun and
 * OnRetrunClick leave the screen, switch stage and send or simulate the room exit.
 */
using System;
using UnityEngine;
using ZenmeTec;

public class PlayStatLogic
{
    /// <summary>
    /// Caches the four shared objects once, when the static instance is built. These fields are not
    /// assigned anywhere else, so any of them that is null at that moment stays null, which is why
    /// most methods check them first.
    /// </summary>
    public PlayStatLogic()
    {
        _DynamicUI = GlobalScriptInstanceMgr.Instance._DynamicUI;
        _MusicMain = GlobalScriptInstanceMgr.Instance._MusicMain;
        _DataLoader = GlobalScriptInstanceMgr.Instance._DataLoader;
        _PlayerControl = GlobalScriptInstanceMgr.Instance._PlayerControl;
    }

    /// <summary>
    /// Created during type initialization, so the constructor runs on the first access to the
    /// class.
    /// </summary>
    private static readonly PlayStatLogic g_Instance = new PlayStatLogic();
    public static PlayStatLogic Instance
    {
        get { return g_Instance; }
    }

    /// <summary>
    /// Absolute realtimeSinceStartup at which the invite-room countdown runs out; 0 means no
    /// countdown is armed, and COUNTDOWN then stops.
    /// </summary>
    void SetExitTime(float fTime)
    {
        m_fExitTime = fTime;
    }

    float GetExitTime()
    {
        return m_fExitTime;
    }


    void SetState(EUpdateState eState)
    {
        m_eUpdateState = eState;
    }

    EUpdateState GetState()
    {
        return m_eUpdateState;
    }

    /// <summary>
    /// Deadline for the current phase: Update leaves a timed phase only once realtimeSinceStartup
    /// reaches this value.
    /// </summary>
    void SetStateEndTime1(float fTime)
    {
        m_fUpdateEndTime1 = fTime;
    }

    float GetStateEndTime1()
    {
        return m_fUpdateEndTime1;
    }

    /// <summary>
    /// Second deadline, used only by the result counter: rolling runs while the time is between
    /// EndTime1 and EndTime2.
    /// </summary>
    void SetStateEndTime2(float fTime)
    {
        m_fUpdateEndTime2 = fTime;
    }

    float GetStateEndTime2()
    {
        return m_fUpdateEndTime2;
    }

    /// <summary>
    /// Effect id for the music info effect that Update spawns in the MUSICINFOEFF phase. ShutDown
    /// also deletes an effect under this id.
    /// </summary>
    public int MusicInfoEffUId
    {
        get { return m_iMusicInfoEffUId; }
        set { m_iMusicInfoEffUId = value; }
    }

    /// <summary>
    /// Writes one player's result into both result views of the stat UI. FillGameRank calls it for
    /// each player slot.
    /// </summary>
    public void SetResultInfo(MusicDemoMain.DancePlayerData PlayerData)
    {
        if ( PlayerData == null || _DynamicUI == null || _DynamicUI.PlayStatUI == null)
            return;

        _DynamicUI.PlayStatUI.SetResultInfoA(PlayerData);
        _DynamicUI.PlayStatUI.SetResultInfoB(PlayerData);
    }

    /// <summary>
    /// Decides which award panel is visible. Offline play shows only the offline group with the
    /// offline score. Online, a leader in a pass-mode room sees neither group, and everyone else
    /// sees the online group. In both online cases the online values (exp, coupon, cup and the
    /// appended coupon and exp) are still written.
    /// </summary>
    public void FillAwardInfo()
    {
        if (_MusicMain == null || _DynamicUI == null || _DynamicUI.PlayStatUI == null || !_DynamicUI.PlayStatUI.IsCreate())
            return;

        // Begin skips this method entirely for observers.
        if (OfflinePlay.Offline)
        {
            _DynamicUI.PlayStatUI.VisOnlineGroup(false);
            _DynamicUI.PlayStatUI.VisOfflineGroup(true);
            _DynamicUI.PlayStatUI.SetOfflineAwardInfo(_MusicMain.CurrGameOfflineScore);
        }
        else
        {
            if (MatchRoom.Instance.IsPassModeRoom && MatchRoom.Instance.IsLeader())
            {
                _DynamicUI.PlayStatUI.VisOnlineGroup(false);
                _DynamicUI.PlayStatUI.VisOfflineGroup(false);
            }
            else
            {
                _DynamicUI.PlayStatUI.VisOnlineGroup(true);
                _DynamicUI.PlayStatUI.VisOfflineGroup(false);
            }
            _DynamicUI.PlayStatUI.SetOnlineAwardInfo(_MusicMain.CurrGameExp, _MusicMain.CurrGameCoupon, _MusicMain.CurrGameCup, _MusicMain.AppendGameCoupon, _MusicMain.AppendGameExp);
        }
    }

    void InitData()
    {
        m_bPlayCountdownSound = false;
        SetStateEndTime1(0.0f);
        SetStateEndTime2(0.0f);
        SetExitTime(0.0f);
        SetState(EUpdateState.NONE);
        MainLoopScript.AddUpdateHandler(EUpdatePriority.Realtime, Update);
    }

    /// <summary>
    /// Shows the song name, its difficulty text and its star level. The star level is read from the
    /// table that matches the current dance mode. If no song row exists for the current song id,
    /// nothing is shown.
    /// </summary>
    void FillMusicInfo()
    {
        if (_DataLoader == null || _MusicMain == null)
            return;

        MusicListTabLine data = _DataLoader.GetMusicData(_MusicMain.SongId);
        if(data != null)
        {
            string strMusicName = data.M_szName;
            string strMusicLv = string.Empty;
            // Stays 1 when the dance mode is none of the four handled below.
            int iLv = 1;

            // An unmatched difficulty leaves the message id as NONE, and its text is then whatever
            // the loader returns for NONE.
            MESSAGE_ID eMessageId = MESSAGE_ID.NONE;
            switch (_MusicMain.SongLevel)
            {
                case EMusicLevel.EMusicLevel_Easy:
                    eMessageId = MESSAGE_ID.DIFF_LEVEL_EASY;
                    break;
                case EMusicLevel.EMusicLevel_Normal:
                    eMessageId = MESSAGE_ID.DIFF_LEVEL_NORMAL;
                    break;
                case EMusicLevel.EMusicLevel_Hard:
                    eMessageId = MESSAGE_ID.DIFF_LEVEL_HARD;
                    break;
                case EMusicLevel.EMusicLevel_Crazy:
                    eMessageId = MESSAGE_ID.DIFF_LEVEL_CRAZY;
                    break;
            }

            if (_MusicMain.DanceMode == EDanceMode.DANCE_MODE_DYNAMIC)
            {
                iLv = data.GetDynStarLevel(_MusicMain.SongLevel);
            }
            else if (_MusicMain.DanceMode == EDanceMode.DANCE_MODE_TRADITIONAL)
            {
                iLv = data.GetTrd2StarLevel(_MusicMain.SongLevel);
            }
            else if (_MusicMain.DanceMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC)
            {
                iLv = data.GetLvsDynStarLevel(_MusicMain.SongLevel);
            }
            else if (_MusicMain.DanceMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
            {
                iLv = data.GetLvsTrdStarLevel(_MusicMain.SongLevel);
            }

            strMusicLv = _DataLoader.GetMessageTxt(eMessageId);
            _DynamicUI.PlayStatUI.SetMusicInfo(strMusicName, strMusicLv, iLv);
        }
    }

    /// <summary>
    /// Fills the player's own card: rank sprite, head icon, name with its sex-based colours, VIP
    /// head and name decals, and title. Each widget is skipped when it is absent from the UI.
    /// </summary>
    void FillPlayerInfo()
    {
        if (_MusicMain == null || _DynamicUI == null || _DynamicUI.PlayStatUI == null)
            return;

        MusicDemoMain.DancePlayerData PlayerData = _MusicMain.GetDancePlayerDataSelf();
        if (PlayerData == null)
            return;

        GUIPlayStat.GameStatRlt GameStatResult = _DynamicUI.PlayStatUI.GameStatResult;
        if (GameStatResult == null)
            return;

        if(GameStatResult._SprRank != null)
        {
            GameStatResult._SprRank.spriteName = _DynamicUI.PlayStatUI.GetRankSpriteName(PlayerData.MarkInfo.Rank);
            GameStatResult._SprRank.MakePixelPerfect();
        }

        if (GameStatResult._TexIcon != null)
        {
            // The returned widget replaces the stored one, so the UI keeps a reference to
            // whichever icon widget is current.
            _DynamicUI.PlayStatUI.SelfIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(_DynamicUI.PlayStatUI.SelfIconWidget, PlayerData.IconPerfabId, GameStatResult._TexIcon);
        }

        if (GameStatResult._LabName != null)
        {
            GameStatResult._LabName.text = PlayerData.MarkInfo.Name;
            GameStatResult._LabName.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(PlayerData.Sex);
            GameStatResult._LabName.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(PlayerData.Sex);
        }

        if (GameStatResult._vipHead != null)
        {
            GameStatResult._vipHead.Reset(DiamondMemberMgr.Instance.GetVipDecalId(PlayerData.MarkInfo.PlayerBaseInfo ,EVipResStyle.Head));
        }
        if (GameStatResult._vipName != null)
        {
            GameStatResult._vipName.Reset(DiamondMemberMgr.Instance.GetVipDecalId(PlayerData.MarkInfo.PlayerBaseInfo, EVipResStyle.Name));
        }

        if (GameStatResult._PlayerTitle != null)
        {
            GameStatResult._PlayerTitle.ResetInfo(PlayerData.MarkInfo.PlayerBaseInfo);
        }
    }

    /// <summary>
    /// Writes the player's real final counts over the random digits shown during GAMERESULTCOUNTER,
    /// then plays the grade effect under the grade root. Only the counter phase calls it, once
    /// rolling ends, so observers who skip that phase never get it.
    /// </summary>
    void FillGameStatRlt()
    {
        if (_MusicMain == null || _DynamicUI == null || _DynamicUI.PlayStatUI == null)
            return;

        MusicDemoMain.DancePlayerData PlayerData = _MusicMain.GetDancePlayerDataSelf();
        GUIPlayStat.GameStatRlt GameStatResult = _DynamicUI.PlayStatUI.GameStatResult;

        if (GameStatResult == null) return;
        if (PlayerData == null || PlayerData.MarkInfo == null) return;
        if (GameStatResult._LabPerfect != null)
            GameStatResult._LabPerfect.text = PlayerData.MarkInfo.PerfectCount.ToString();

        if (GameStatResult._LabPerfectCombo != null)
            GameStatResult._LabPerfectCombo.text = PlayerData.MarkInfo.MaxPerfectCombo.ToString();

        if (GameStatResult._LabMasterPerfect != null)
            GameStatResult._LabMasterPerfect.text = "" + ((float)PlayerData.MarkInfo.MasterPerfectRate / 100.0f).ToString("0.00") + "%";

        if (GameStatResult._LabGreat != null)
            GameStatResult._LabGreat.text = PlayerData.MarkInfo.GreatCount.ToString();

        if (GameStatResult._LabGood != null)
            GameStatResult._LabGood.text = PlayerData.MarkInfo.GoodCount.ToString();

        if (GameStatResult._LabMiss != null)
            GameStatResult._LabMiss.text = PlayerData.MarkInfo.MissCount.ToString();

        if (GameStatResult._LabCombo != null)
            GameStatResult._LabCombo.text = PlayerData.MarkInfo.MaxCombo.ToString();

        if (GameStatResult._LabGameScore != null)
            GameStatResult._LabGameScore.text = PlayerData.MarkInfo.Mark.ToString();

        if(GameStatResult._ObjGradeEffRoot != null)
        {
            EffLoadParam EffParam = new EffLoadParam(1000.0f, true, GameStatResult._ObjGradeEffRoot.transform, Vector3.one, Vector3.zero);
            // The returned id is kept so that ShutDown can delete the effect. A grade with no
            // mapping gives EFFECT_ID_NONE.
            m_iGradeEffUId = EffectTools.AutoPlayAndDel(GetGradeEffId((EScoreRank)PlayerData.MarkInfo.Grade), EffParam);
        }
    }

    /// <summary>
    /// Visits player slots 0 through 4 inclusive, five indices. Empty slots are skipped. Results
    /// are written only in the four regular and lovers modes, and battle mode writes nothing here.
    /// </summary>
    void FillGameRank()
    {
        for(int i = 0; i <= 4; ++i)
        {
            MusicDemoMain.DancePlayerData data = _MusicMain.GetDancePlayerDataByIndex(i);
            if (data == null)
                continue;
            switch(_MusicMain.DanceMode)
            {
                case EDanceMode.DANCE_MODE_DYNAMIC:
                case EDanceMode.DANCE_MODE_TRADITIONAL:
                case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                    SetResultInfo(data);
                    break;
                case EDanceMode.DANCE_MODE_BATTLE:
                    break;
            }
        }
    }

    /// <summary>
    /// Fills the room-wide totals panel and plays the effect for the room's average grade. It uses
    /// the same label layout and hundredths-of-a-percent scaling as FillGameStatRlt.
    /// </summary>
    void FillGameRoomRlt()
    {
        if (_MusicMain == null || _DynamicUI == null || _DynamicUI.PlayStatUI == null)
            return;

        GUIPlayStat.GameStatRlt GameRoomStatResult = _DynamicUI.PlayStatUI.GameRoomStatResult;
        if (GameRoomStatResult == null) return;

        if (GameRoomStatResult._LabPerfect != null)
            GameRoomStatResult._LabPerfect.text = _MusicMain.CurrGameRoomTotalPerfect.ToString();

        if (GameRoomStatResult._LabPerfectCombo != null)
            GameRoomStatResult._LabPerfectCombo.text = _MusicMain.CurrGameRoomTotalMaxPerfectCombo.ToString();

        if (GameRoomStatResult._LabMasterPerfect != null)
            GameRoomStatResult._LabMasterPerfect.text = "" + ((float)_MusicMain.CurrGameRoomTotalMasterPerfectRate / 100.0f).ToString("0.00") + "%";

        if (GameRoomStatResult._LabGreat != null)
            GameRoomStatResult._LabGreat.text = _MusicMain.CurrGameRoomTotalGreat.ToString();

        if (GameRoomStatResult._LabGood != null)
            GameRoomStatResult._LabGood.text = _MusicMain.CurrGameRoomTotalGood.ToString();

        if (GameRoomStatResult._LabMiss != null)
            GameRoomStatResult._LabMiss.text = _MusicMain.CurrGameRoomTotalMiss.ToString();

        if (GameRoomStatResult._LabCombo != null)
            GameRoomStatResult._LabCombo.text = _MusicMain.CurrGameRoomTotalMaxCombo.ToString();

        if (GameRoomStatResult._LabGameScore != null)
            GameRoomStatResult._LabGameScore.text = _MusicMain.CurrGameRoomTotalMark.ToString();

        if (GameRoomStatResult._LabGameScoreppercent != null)
            GameRoomStatResult._LabGameScoreppercent.text = ((float)_MusicMain.CurrGameRoomTotalMarkRate / 100.0f).ToString("0.00") + "%";

        if (GameRoomStatResult._ObjGradeEffRoot != null)
        {
            EffLoadParam EffParam = new EffLoadParam(1000.0f, true, GameRoomStatResult._ObjGradeEffRoot.transform, Vector3.one, Vector3.zero);
            // Kept so that ShutDown can delete this effect separately from the player's own grade
            // effect.
            m_iRoomGradeEffUId = EffectTools.AutoPlayAndDel(GetGradeEffId(_MusicMain.CurrGameRoomAvgGrade), EffParam);
        }
    }

    /// <summary>
    /// Maps a score grade from C up to SSS onto its grade effect. Any other value gives
    /// EFFECT_ID_NONE.
    /// </summary>
    EFFECT_ID GetGradeEffId(EScoreRank eGrade)
    {
        EFFECT_ID eEffId = EFFECT_ID.EFFECT_ID_NONE;

        switch ( eGrade)
        {
            case EScoreRank.EScoreRank_SSS:
                eEffId = EFFECT_ID.EFFECT_ID_COMMON_ATHLETICS_GRADE_SSS;
                break;
            case EScoreRank.EScoreRank_SS:
                eEffId = EFFECT_ID.EFFECT_ID_COMMON_ATHLETICS_GRADE_SS;
                break;
            case EScoreRank.EScoreRank_S:
                eEffId = EFFECT_ID.EFFECT_ID_COMMON_ATHLETICS_GRADE_S;
                break;
            case EScoreRank.EScoreRank_A:
                eEffId = EFFECT_ID.EFFECT_ID_COMMON_ATHLETICS_GRADE_A;
                break;
            case EScoreRank.EScoreRank_B:
                eEffId = EFFECT_ID.EFFECT_ID_COMMON_ATHLETICS_GRADE_B;
                break;
            case EScoreRank.EScoreRank_C:
                eEffId = EFFECT_ID.EFFECT_ID_COMMON_ATHLETICS_GRADE_C;
                break;
            default:
                break;
        }

        return eEffId;
    }

    /// <summary>
    /// Entry point for the stat screen. The business card query is sent before the UI check, so it
    /// happens even when the screen is not created. If the UI is not created, no data is filled and
    /// no state is started.
    /// </summary>
    public void Begin()
    {
        BusinessCardMgr.Instance.QueryBusinessCardInfo(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId);

        if (_DynamicUI == null || _DynamicUI.PlayStatUI == null || !_DynamicUI.PlayStatUI.IsCreate())
            return;

        FriendLogicMain.Instance.TryPostAddFriendNotify();
        // Resets the timers and the countdown-sound flag, and registers Update. It has to run
        // before the state is set below, or Update would not be called.
        InitData();

        FillMusicInfo();
        // Observers get no award panel. Everything else is filled the same way for observers and
        // players.
        if(_PlayerControl.IsObserver(_PlayerControl.ControlPlayer.CharId) == false)
            FillAwardInfo();
        FillPlayerInfo();
        FillGameRank();
        FillGameRoomRlt();

        // Update performs the first real phase on its next call, not during Begin.
        SetState(EUpdateState.MUSICINFOEFF);
    }

    /// <summary>
    /// One tick of the state machine. Each timed phase waits until the current time reaches
    /// EndTime1, then moves to the next state and sets the new deadline from a configurable time
    /// read from the "stat_time" section. The new deadline is always based on the current time.
    /// When the loader or its reader is missing, the add-on times are 0, so the phases follow one
    /// another on consecutive frames.
    /// </summary>
    void Update(float delta)
    {
        EUpdateState eState = GetState();
        if (eState == EUpdateState.NONE)
            return;

        // If the UI has gone away, the machine stops. The handler stays registered until ShutDown.
        if(_DynamicUI  == null || _DynamicUI.PlayStatUI == null || !_DynamicUI.PlayStatUI.IsCreate())
        {
            SetState(EUpdateState.NONE);
            return;
        }

        // Real time is used, so timing is not affected by Time.timeScale.
        float fNow = Time.realtimeSinceStartup;

        switch(eState)
        {
            case EUpdateState.MUSICINFOEFF:
            {
                // Runs exactly once: it moves straight on, with the info phase lasting
                // infoefftimetime (default 1.0s) from now.
                SetState(EUpdateState.MUSICINFO);
                float fEndTime1 = fNow;
                if(_DataLoader != null && _DataLoader.DefaultIniReader != null)
                    fEndTime1 += _DataLoader.DefaultIniReader.GetFloat("stat_time", "infoefftimetime", 1.0f);
                SetStateEndTime1(fEndTime1);

                // Parented under the UI's effect root and reset to the origin with unit scale, so
                // the effect sits at the root's position and size.
                m_iMusicInfoObj = EffectTools.Instance.CreateEffectObject(MusicInfoEffUId, true);
                if(m_iMusicInfoObj != null)
                {
                    m_iMusicInfoObj.transform.parent = _DynamicUI.PlayStatUI.MusicInfoEffRoot;
                    m_iMusicInfoObj.transform.localPosition = Vector3.zero;
                    m_iMusicInfoObj.transform.localScale = Vector3.one;
                }
                break;
            }
            case EUpdateState.MUSICINFO:
                if(fNow >= GetStateEndTime1())
                {
                    SetState(EUpdateState.GAMERESULT);
                    float fEndTime2 = fNow;
                    float fTpTime = 0.0f;
                    if(_DataLoader != null && _DataLoader.DefaultIniReader != null)
                    {
                        fTpTime = _DataLoader.DefaultIniReader.GetFloat("stat_time", "infotptime", 0.3f);
                        fEndTime2 += fTpTime;
                    }
                    SetStateEndTime1(fEndTime2);

                    // The slide-in lasts the same fTpTime that was added to the deadline, so the
                    // next phase starts as the slide finishes.
                    _DynamicUI.PlayStatUI.TPInfoGroup(fTpTime);
                }
                break;
            case EUpdateState.GAMERESULT:
                if(fNow >= GetStateEndTime1())
                {
                    // Observers skip the rolling counter and go straight to the ranking move.
                    if (_PlayerControl.IsObserver(_PlayerControl.ControlPlayer.CharId))
                        SetState(EUpdateState.GAMERANK);
                    else
                        SetState(EUpdateState.GAMERESULTCOUNTER);
                    // Example: now=10, resulttptime=0.3 and resultdurtime=1.0 give EndTime1=10.3
                    // and EndTime2=11.3. The counter then rolls from 10.3 to 11.3. Without the
                    // reader, both deadlines equal now, so rolling is skipped and the real values
                    // appear on the next frame.
                    float fEndTime2 = fNow;
                    float fRollTime = fNow;
                    float fTpTime = 0.0f;
                    if (_DataLoader != null && _DataLoader.DefaultIniReader != null)
                    {
                        fTpTime = _DataLoader.DefaultIniReader.GetFloat("stat_time", "resulttptime", 0.3f);
                        fEndTime2 += fTpTime;
                        fRollTime = fEndTime2 + _DataLoader.DefaultIniReader.GetFloat("stat_time", "resultdurtime", 1.0f);
                    }
                    SetStateEndTime1(fEndTime2);
                    SetStateEndTime2(fRollTime);

                    _DynamicUI.PlayStatUI.TPResultGroup(fTpTime);
                }
                break;
            case EUpdateState.GAMERESULTCOUNTER:
                if(fNow >= GetStateEndTime1())
                {
                    if(fNow < GetStateEndTime2())
                    {
                        // The flag is reset only in InitData, so the sound plays once per Begin,
                        // not once per frame.
                        if(m_bPlayCountdownSound == false)
                        {
                            SoundTools.PlaySound(SOUND_ID.SOUND_ID_UI_COMMON_COUNTDOWN);
                            m_bPlayCountdownSound = true;
                        }
                        // Every frame, each label gets a fresh random number with as many digits
                        // as its final value, which gives a slot-machine effect.
                        MusicDemoMain.DancePlayerData PlayerData = _MusicMain.GetDancePlayerDataSelf();
                        GUIPlayStat.GameStatRlt GameStatResult = _DynamicUI.PlayStatUI.GameStatResult;
                        if(GameStatResult != null && PlayerData != null)
                        {
                            if (GameStatResult._LabPerfect != null)
                                GameStatResult._LabPerfect.text = RollValue(PlayerData.MarkInfo.PerfectCount).ToString();

                            if (GameStatResult._LabGreat != null)
                                GameStatResult._LabGreat.text = RollValue(PlayerData.MarkInfo.GreatCount).ToString();

                            if (GameStatResult._LabGood != null)
                                GameStatResult._LabGood.text = RollValue(PlayerData.MarkInfo.GoodCount).ToString();

                            if (GameStatResult._LabMiss != null)
                                GameStatResult._LabMiss.text = RollValue(PlayerData.MarkInfo.MissCount).ToString();

                            if (GameStatResult._LabCombo != null)
                                GameStatResult._LabCombo.text = RollValue(PlayerData.MarkInfo.MaxCombo).ToString();

                            if (GameStatResult._LabPerfectCombo != null)
                                GameStatResult._LabPerfectCombo.text = RollValue(PlayerData.MarkInfo.MaxPerfectCombo).ToString();

                            // Integer division drops the hundredths here, so 9876 rolls as a
                            // two-digit number. Only the final FillGameStatRlt shows the two
                            // decimals.
                            if (GameStatResult._LabMasterPerfect != null)
                                GameStatResult._LabMasterPerfect.text = RollValue(PlayerData.MarkInfo.MasterPerfectRate / 100).ToString() + "%";

                            if (GameStatResult._LabGameScore != null)
                                GameStatResult._LabGameScore.text = RollValue(PlayerData.MarkInfo.Mark).ToString();
                        }
                    }
                    else
                    {
                        SetState(EUpdateState.GAMERANK);
                        // The real values stay on screen for resultwaittime (default 2.0s) before
                        // the ranking move.
                        float fEndTime1 = fNow;
                        float fWaitTime = 0.0f;
                        if (_DataLoader != null && _DataLoader.DefaultIniReader != null)
                        {
                            fWaitTime = _DataLoader.DefaultIniReader.GetFloat("stat_time", "resultwaittime", 2.0f);
                            fEndTime1 += fWaitTime;
                        }
                        SetStateEndTime1(fEndTime1);

                        FillGameStatRlt();
                        SoundTools.PlaySound(SOUND_ID.SOUND_ID_UI_COMMON_COUNTRESULT);
                    }
                }
                break;
            case EUpdateState.GAMERANK:
                if(fNow >= GetStateEndTime1())
                {
                    // Starts the move to the ranking page; the buttons appear after movetoranktime
                    // (default 0.5s).
                    SetState(EUpdateState.SHOWBUTTONGROUP);
                    float fEndTime1 = fNow;
                    if (_DataLoader != null && _DataLoader.DefaultIniReader != null)
                        fEndTime1 += _DataLoader.DefaultIniReader.GetFloat("stat_time", "movetoranktime", 0.5f);
                    SetStateEndTime1(fEndTime1);

                    UICenterOnChild ResultCenter = _DynamicUI.PlayStatUI.ResultCenter;
                    if(ResultCenter != null)
                    {
                        if (_PlayerControl.IsObserver(_PlayerControl.ControlPlayer.CharId))
                            ResultCenter.MoveIndex(1);
                        else
                            ResultCenter.MoveIndex(1);
                    }
                }
                break;
            case EUpdateState.GAMERANK_SELF:
                if(fNow >= GetStateEndTime1())
                {
                    SetState(EUpdateState.SHOWBUTTONGROUP);

                    float fEndTime1 = fNow;
                    float fTpTime = 0.0f;

                    if (_DataLoader != null && _DataLoader.DefaultIniReader != null)
                    {
                        fTpTime = _DataLoader.DefaultIniReader.GetFloat("stat_time", "selfranktime", 0.5f);
                        fEndTime1 += fTpTime;
                    }

                    SetStateEndTime1(fEndTime1);

                    if(_MusicMain != null)
                    {
                        GUIPlayStat.GameRankRlt LocalResult = null;
                        MusicDemoMain.DancePlayerData PlayerData = _MusicMain.GetDancePlayerDataSelf();
                        if (PlayerData != null)
                            LocalResult = _DynamicUI.PlayStatUI.GetResultInfoA(PlayerData.MarkInfo.Rank - 1);

                        if(LocalResult != null)
                        {
                            if(LocalResult._SprRank != null)
                            {
                                float fScale = _DataLoader.DefaultIniReader.GetFloat("stat_time", "selfrankscale", 10.0f);
                                float fTpX = _DataLoader.DefaultIniReader.GetFloat("stat_time", "selfranktpx", 200.0f);
                                float fTpY = _DataLoader.DefaultIniReader.GetFloat("stat_time", "selfranktpy", 200.0f);
                                Vector3 Scal = Vector3.one;
                                Vector3 SourPos = Vector3.one;

                                LocalResult._SprRank.gameObject.SetActive(true);
                                Scal = LocalResult._SprRank.gameObject.transform.localScale;
                                LocalResult._SprRank.gameObject.transform.localScale = Scal * fScale;
                                TweenScale.Begin(LocalResult._SprRank.gameObject, fTpTime, Scal);

                                SourPos = LocalResult._SprRank.gameObject.transform.localPosition;
                                LocalResult._SprRank.gameObject.transform.localPosition = new Vector3(LocalResult._SprRank.gameObject.transform.localPosition.x + fTpX, LocalResult._SprRank.gameObject.transform.localPosition.y + fTpY, LocalResult._SprRank.gameObject.transform.localPosition.z);
                                TweenPosition.Begin(LocalResult._SprRank.gameObject, fTpTime, SourPos);
                            }

                            if (LocalResult._SprGrade != null)
                            {
                                float fScale = _DataLoader.DefaultIniReader.GetFloat("stat_time", "selfgradescale", 10.0f);
                                float fTpX = _DataLoader.DefaultIniReader.GetFloat("stat_time", "selfgradetpx", 200.0f);
                                float fTpY = _DataLoader.DefaultIniReader.GetFloat("stat_time", "selfgradetpy", 200.0f);
                                Vector3 Scal = Vector3.one;
                                Vector3 SourPos = Vector3.one;
                                LocalResult._SprGrade.gameObject.SetActive(true);

                                Scal = LocalResult._SprGrade.gameObject.transform.localScale;
                                LocalResult._SprGrade.gameObject.transform.localScale = Scal * fScale;
                                TweenScale.Begin(LocalResult._SprGrade.gameObject, fTpTime, Scal);

                                SourPos = LocalResult._SprGrade.gameObject.transform.localPosition;
                                LocalResult._SprGrade.gameObject.transform.localPosition = new Vector3(LocalResult._SprGrade.gameObject.transform.localPosition.x + fTpX, LocalResult._SprGrade.gameObject.transform.localPosition.y + fTpY, LocalResult._SprGrade.gameObject.transform.localPosition.z);
                                TweenPosition.Begin(LocalResult._SprGrade.gameObject, fTpTime, SourPos);
                            }
                        }
                    }
                }
                break;
            case EUpdateState.SHOWBUTTONGROUP:
                // Shows the rank panel only when the server has sent a rank above 0 through
                // Recv_UpdataMusicRank. Inside an invite room only the match-room button appears.
                // Otherwise the quick-start button appears, and re-select-music appears only
                // outside pass-mode quick start.
                if(fNow >= GetStateEndTime1())
                {
                    SetState(EUpdateState.COUNTDOWN);
                    // Sets a deadline of now, so COUNTDOWN starts acting on the very next frame.
                    SetStateEndTime1(fNow);

                    if (m_Rank > 0)
                    {
                        _DynamicUI.PlayStatUI.VisRankInfo(true);
                        _DynamicUI.PlayStatUI.TSRankGroup();
                        _DynamicUI.PlayStatUI.SetRank(m_Rank);
                    }

                    if(MatchRoom.Instance.InInviteRoom)
                    {
                        _DynamicUI.PlayStatUI.VisMatchRoomButton(true);
                    }
                    else
                    {
                        _DynamicUI.PlayStatUI.VisQuickStartButton(true);
                        _DynamicUI.PlayStatUI.VisReSelMusicButton(MusicDemoMain.isPassModeQuickStart == false);
                    }

                    // The exit deadline is set whether or not the player is in an invite room, but
                    // only COUNTDOWN inside an invite room uses it. The counter text is the
                    // truncated seconds, so 11.0 shows "11".
                    float BackCounter = _DataLoader.DefaultIniReader.GetFloat("stat_time", "countdowntime", 11.0f);
                    SetExitTime(fNow + BackCounter);

                    _DynamicUI.PlayStatUI.MatchRoomCounter = ((int)BackCounter).ToString();
                    _DynamicUI.PlayStatUI.VisMark(false);
                }
                
                break;
            case EUpdateState.COUNTDOWN:
                if (fNow >= GetStateEndTime1())
                {
                    // Outside an invite room there is no automatic exit, and the machine simply
                    // stops, leaving the buttons up.
                    if(!MatchRoom.Instance.InInviteRoom ||  GetExitTime() == 0.0f)
                    {
                        SetState(EUpdateState.NONE);
                        SetStateEndTime1(0.0f);
                        return;
                    }

                    // The truncated remaining time is shown. For example, 3.7s left shows "3", and
                    // the screen leaves once the time reaches 0 or below.
                    float fTimeRemain = GetExitTime() - fNow;
                    if(fTimeRemain > 0.0f)
                    {
                        _DynamicUI.PlayStatUI.MatchRoomCounter = ((int)fTimeRemain).ToString();
                    }
                    else
                    {
                        SetState(EUpdateState.NONE);
                        // Leaves for the invite room as if the button had been pressed. This runs
                        // Retrun and with it ShutDown.
                        OnRetrunClick(StatusUIButtonEvent.eReturnType.INVITE_ROOM);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Stops the state machine, clears the timers and the received rank, destroys the music info
    /// object and deletes the three effect ids, then unregisters Update. Begin has to be called
    /// again to restart the screen.
    /// </summary>
    public void ShutDown()
    {
        m_Rank =  0;
        SetState(EUpdateState.NONE);
        SetStateEndTime1(0.0f);
        SetExitTime(0.0f);

        if(m_iMusicInfoObj != null)
        {
            UnityEngine.Object.DestroyImmediate(m_iMusicInfoObj);
            m_iMusicInfoObj = null;
        }

        EffectTools.Instance.Delete(m_iMusicInfoEffUId);
        EffectTools.Instance.Delete(m_iGradeEffUId);
        EffectTools.Instance.Delete(m_iRoomGradeEffUId);

        MainLoopScript.DelUpdateHandler(Update);
    }

    /// <summary>
    /// Shared handler for the return buttons and the countdown exit. The screen is torn down first.
    /// After that, the pass-mode award UI opens for pass-mode quick start, or for a pass-mode room
    /// leader returning to the invite room.
    /// </summary>
    public void OnRetrunClick(StatusUIButtonEvent.eReturnType eType)
    {
        Retrun(eType);
        if(MusicDemoMain.isPassModeQuickStart)
        {
            PassModeAwardMgr.Instance.OpenAwardUI( eType );
        }
        else if ( MatchRoom.Instance.IsPassModeRoom && eType == StatusUIButtonEvent.eReturnType.INVITE_ROOM && MatchRoom.Instance.IsLeader() )
        {
            PassModeAwardMgr.Instance.OpenAwardUI( eType );
        }
    }

    /// <summary>
    /// Tears down the screen and stores the chosen return type on the music object. Only
    /// RETURN_GAMEMAIN loads the main stage, with a boy or girl index depending on IsMale.
    /// </summary>
    public void Retrun(StatusUIButtonEvent.eReturnType eType)
    {
        ShutDown();
        if(_MusicMain == null || _DataLoader == null)
            return;

        _MusicMain.StatUIReturnType = eType;
        EMainStageIndex MainIndex = _MusicMain.IsMale() ? EMainStageIndex.Boy : EMainStageIndex.Girl;
        
        if (eType == StatusUIButtonEvent.eReturnType.RETURN_GAMEMAIN)
        {
            StageMgr.Instance.EnterStage(_DataLoader.GetDefaultMainStage(), _DataLoader.GetDefaultMainStageLightMap(), new ParamData(new LoadStageParam(EStageType.Main, (int)MainIndex)));
        }

        // A real exit request is sent only when online and not in an invite room. An invite room
        // keeps its members together.
        if(OfflinePlay.Offline == false && !MatchRoom.Instance.InInviteRoom)
        {
            CSExitRoomMsg Msg = new CSExitRoomMsg();
            GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(Msg);
        }


        // Passes a locally built exit message carrying the player's own id to the room exit
        // handler. The local room state is therefore cleared without waiting for the server. What
        // the false argument does is decided by Recv_ExitRoom.
        if ( _PlayerControl != null && _PlayerControl.ControlPlayer != null )
        {
            SCExitRoomMsg data = new SCExitRoomMsg();
            data.CharId = _PlayerControl.ControlPlayer.CharId;
            _MusicMain.Recv_ExitRoom(data, false);
        }
    }

    /// <summary>
    /// Returns a random number with the same digit count as iFinal, so the label width matches the
    /// final value. The count is found by dividing by growing powers of ten. For 345: 345/10=34,
    /// then 345/100=3, then 345/1000=0, which gives 3 digits. Three random digits 0-9 then make a
    /// value from 0 to 999. Leading zeros can make the result shorter. A zero or negative input
    /// counts as one digit.
    /// </summary>
    public int RollValue(int iFinal)
    {
        int iLen = 1;
        if(iFinal != 0)
        {
            int iTemp = 1;
            do
            {
                iTemp = iFinal / (int)Mathf.Pow(10.0f, iLen);
                if (iTemp > 0) ++iLen;
            }while (iTemp > 0);
        }

        int iResult = 0;
        // A single static generator is shared, so the digits keep varying from call to call.
        System.Random r = m_RollRandom;
        for(int i = 0; i < iLen; ++i)
        {
            int iRandom = r.Next(0, 10);
            iResult += iRandom * (int)Mathf.Pow(10.0f, i);
        }
        return iResult;
    }

    /// <summary>
    /// Stores the server's rank for this song. It takes effect only if it arrives before
    /// SHOWBUTTONGROUP runs, and ShutDown clears it.
    /// </summary>
    public void Recv_UpdataMusicRank(SCUpdateMusicRankInfoMsg Msg)
    {
        if (Msg == null)
            return;

        m_Rank = Msg.CurretRank;
    }

    private DynamicUI _DynamicUI;
    private MusicDemoMain _MusicMain;
    private ClientDataLoader _DataLoader;
    private PlayerControl _PlayerControl;

    /// <summary>
    /// Rank from the server. A value of 0 or below means no rank is shown.
    /// </summary>
    private short m_Rank = 0;
    private float m_fExitTime = 0.0f;
    private float m_fUpdateEndTime1 = 0.0f;
    private float m_fUpdateEndTime2 = 0.0f;
    private EUpdateState m_eUpdateState = EUpdateState.NONE;

    /// <summary>
    /// The music info effect object, kept so that ShutDown can destroy it immediately.
    /// </summary>
    private GameObject m_iMusicInfoObj = null;
    private int m_iMusicInfoEffUId = 0;
    private int m_iGradeEffUId = 0;
    private int m_iRoomGradeEffUId = 0;
    private bool m_bPlayCountdownSound = false;
    private static readonly System.Random m_RollRandom = new System.Random();

    /// <summary>
    /// Phase of the stat screen. NONE makes Update do nothing. The other values are the steps
    /// Update moves between, each with its own deadline.
    /// </summary>
    public enum EUpdateState
    {
        NONE = 0,
        MUSICINFOEFF = 1,
        MUSICINFO = 2,
        GAMERESULT = 3,
        GAMERESULTCOUNTER = 4,
        GAMERANK = 5,
        GAMERANK_SELF = 6,
        SHOWBUTTONGROUP = 7,
        COUNTDOWN = 8,
    }
}
