/*
 * Runs the traditional key-sequence rhythm mode through one shared instance. Each frame,
 * UpdateTraditionMode steps through the sections of the loaded chart. In an input section,
 * ProcessInput waits until the music is one beat past the current input's offset, counts any
 * unfinished sequence as a miss, restarts the scanning line, and has CreateNotes fill two queues
 * with a new key sequence. Presses arrive through OnPress and PressKey, which match them in order
 * against the head of m_queNote and restore the sequence from m_queNoteBackup on a wrong key. The
 * final key is judged by how far the scanning line is from the judge area, which picks OnPerfect,
 * OnGreat, OnGood or the miss path before combo and score are updated; section index and combo
 * counters live on MusicDemoMain and are shared with it.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class TraditionMode
{
    /// --------- 传统模式常量 -------------

    // 重置按钮的压力时间
    public const float RESET_BTN_PRESS_TIME = 0.1f;

    // 可创建音符的最大数量
    public const int MAX_NOTE_COUNT = 11;

    /// ---------- 传统模式 类型定义 ---------------

    // 传统模式中按键类型
    public enum EKeyValue
    {
        /// <summary>
        /// The numeric values double as indexes into m_bKeyState and into the Tra2InputBase table
        /// read by GetBtnBaseScore; any value from EKeyType_Error upward is dropped when note
        /// queues are built, and the offline closing key in CreateNotes is drawn only from values 0
        /// to 2.
        /// </summary>
        EKeyType_Left = 0,      // 丁字左
        EKeyType_Right,         // 丁字右
        EKeyType_LeftAndRight,  // 丁字左 和 丁字右
        EKeyType_LeftDown,      // 丁字下
        EKeyType_RightDown,     // 方形下
        EKeyType_Error,         // 输入错误
        /// <summary>
        /// Sizes m_bKeyState, is returned by GetInputKeyValue when no key is waiting, and is passed
        /// by ComboBreak to clear the combo display, so it must stay the last member.
        /// </summary>
        EKeyType_Max
    }

    // 传统模式中，音符对象类型
    public enum ENotesType
    {
        Normal = 0,     // 普通音符
        Last,           // 最后一个音符
        Combo100,       // combo=100开始的最后一个音符
        Gray,
        Effect,
        LastGray,
        LastEffect,
        Erupt,
        Heart,
        HeartGray,
        Burst,
        BurstGray,
        Max
    }

    // 音符飞行效果类型
    public enum ENotesFlyEffectType
    {
        Normal = 0,     // 普通按键
        Liver,          // 盘丝连击按键
        Max
    }

    // 传统模式-状态机
    public enum ETrdtKeyMode
    {
        /// <summary>
        /// After ResetData the mode is ETrdtKeyMode_Max, so IsTwoKeyMode and IsFourKeyMode both
        /// return false until InitTrdtMode stores a real mode.
        /// </summary>
        ETrdtKeyMode_Two = 0,   // 两个按钮，丁字左右
        ETrdtKeyMode_Four,      // 四个按钮，丁字左 + 丁字右 + 丁字下 + 方形下
        ETrdtKeyMode_Max
    }

    /// <summary>
    /// ResetData and ProcessInput set Create, and CreateNotes switches to Show after clearing and
    /// refilling the queues.
    /// </summary>
    public enum ETrdtNoteStatus
    {
        ETrdtNoteStatus_Create = 0,
        ETrdtNoteStatus_Show,
        ETrdtNoteStatus_Max
    }

    // 按键信息
    public class KeyNoteInfo
    {
        /// <summary>
        /// CreateNotes enqueues the same instance into both queues, so the judging queue and the
        /// display queue share each object rather than holding copies.
        /// </summary>
        public EKeyValue eKeyValue;
        public bool bHeart; //盘丝判定音符
        public bool bBurst; //盘丝爆发音符
        public KeyNoteInfo(EKeyValue eValue, bool bH, bool bB)
        {
            eKeyValue = eValue;
            bHeart = bH;
            bBurst = bB;
        }
    };

    /// <summary>
    /// GetComboLev maps the running combo count onto these levels through the NTRAComboRank
    /// thresholds, and AddCombo hands the level to the combo display.
    /// </summary>
    public enum EComboLev
    {
        EComboLev_1 = 0,        // eff_score03
        EComboLev_2,            // eff_score05
        EComboLev_3,
        EComboLev_4,
        EComboLev_Max
    }

    // 音符管理队列，同样的对象浪费的内存。因此将其分成两个队列
    // 只存储按键id序列，用于判定按键是否正确
    private Queue<KeyNoteInfo> m_queNote = new Queue<KeyNoteInfo>();
    // 存储的队列，用于生成UI对象
    private Queue<KeyNoteInfo> m_queNoteBackup = new Queue<KeyNoteInfo>();

    // 判定按键状态，避免重复判定
    private ETrdtKeyMode m_eTrdtKeyMode = ETrdtKeyMode.ETrdtKeyMode_Max;
    /// <summary>
    /// Indexed directly by the raw button number in OnPress, so that number must lie between 0 and
    /// EKeyType_Max minus one.
    /// </summary>
    private bool[] m_bKeyState = new bool[(int)EKeyValue.EKeyType_Max];
    /// <summary>
    /// Travel lengths for the scanning line in UpdateHeartBeat: the 8 value serves inputs with more
    /// than 4 beats per cycle, the 4 value all others; InitTrdtMode overwrites both from the ini
    /// file.
    /// </summary>
    private float m_fBeatLength8 = 0.745f;
    private float m_fBeatLength4 = 0.745f;

    // 传统模式 - 状态机
    private ETrdtNoteStatus m_eTrdtNoteStatus = ETrdtNoteStatus.ETrdtNoteStatus_Max;

    // 构造函数
    private TraditionMode()
    {
        // Runs once, from the static s_Instance initializer, so the GameLogic object must already
        // exist the first time TraditionMode is touched; otherwise the three references stay null,
        // because nothing else in the class assigns them.
        GameObject obj = GameObject.Find("/CommonScript/GameLogic");
        if (null != obj)
        {
            m_ClientDataLoader = obj.GetComponent<ClientDataLoader>();
            m_DynamicUI = obj.GetComponent<DynamicUI>();
            m_MusicDemoMain = obj.GetComponent<MusicDemoMain>();
        }

        // Leaves the singleton in the same cleared state a new song starts from.
        ResetData();
    }

    //////////////////////////////////////////
    /// static ///////////////////////////////
    //////////////////////////////////////////
    private static readonly TraditionMode s_Instance = new TraditionMode();

    /// <summary>
    /// 获取单例
    /// </summary>
    public static TraditionMode Instance { get { return s_Instance; } }

    /// <summary>
    /// 重置数据
    /// </summary>
    public void ResetData()
    {
        // 重置网络协议数据
        m_eTrdtKeyMode = ETrdtKeyMode.ETrdtKeyMode_Max;

        // 重置按钮按下状态
        for (int i = 0; i < (int)EKeyValue.EKeyType_Max; ++i)
        {
            m_bKeyState[i] = false;
        }

        // 设置按钮状态
        m_eTrdtNoteStatus = ETrdtNoteStatus.ETrdtNoteStatus_Create;

        // 重置段落id、节奏id、音符id
        m_nInputIndex = 0;
        // Counts inputs across every section and feeds the lovers-mode heart and burst lookups in
        // CreateNotes, so it must restart at 0 for each song.
        m_nInputIndexOfTotal = 0;
        m_nNoteIndex = 0;

        // 重置移动音符的时间
        m_bMoveHeartBeat = false;
        m_fCurrBeatTime = 0;
        m_fBeatJudgeTime = 0;

        // 清空音符队列
        m_queNote.Clear();
        // The two queues are cleared together, which keeps m_queNote the tail of m_queNoteBackup
        // starting at m_nNoteIndex, the relation PressKey and ResetNotes rely on.
        m_queNoteBackup.Clear();

        // m_bIsEnd limits ChangeEnd's cleanup to one run per song.
        m_bIsEnd = false;
    }

    public bool InitTrdtMode(ETrdtKeyMode mode)
    {
        // Both beat lengths are read from the trad section with 0.792 passed as the default, so
        // the 0.745 field initialiser only applies until this runs.
        m_fBeatLength4 = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("trad", "beat4", 0.792f);
        m_fBeatLength8 = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("trad", "beat8", 0.792f);
        m_eTrdtKeyMode = mode;

        // Input and the player's head word are enabled before judge areas are computed; MusicEnd
        // turns input off again.
        m_MusicDemoMain.m_bCanInput = true;
        m_MusicDemoMain.Player.ControlPlayer.EnableHeadWord();

        string MusicName = m_ClientDataLoader.GetMusicName(m_MusicDemoMain.SongId);

        InitEnergyData();  // 加载能量槽信息

        // 设置判定区域
        float fRadius = (float)m_ClientDataLoader.GetScoreOption().TRAExactPerfectRadius;
        // Judge radii accumulate, each band adding its radius to the previous ones before scaling
        // by JudgeArea. E.g. JudgeArea 100 with radii 0.1, 0.2, 0.3 and 0.4 gives areas of 10, 30,
        // 60 and 100, nested bands that GetTraditionInputState tests from MasterPerfect outward.
        m_fTouchMasterPerfectArea = m_DynamicUI.TrdtMainUI.JudgeArea * fRadius;
        fRadius += (float)m_ClientDataLoader.GetScoreOption().FTRAPerfectRadius;
        m_fTouchPerfectArea = m_DynamicUI.TrdtMainUI.JudgeArea * fRadius;
        fRadius += (float)m_ClientDataLoader.GetScoreOption().FTRAGreatRadius;
        m_fTouchGreatArea = m_DynamicUI.TrdtMainUI.JudgeArea * fRadius;
        fRadius += (float)m_ClientDataLoader.GetScoreOption().FTRAGoodRadius;
        m_fTouchGoodArea = m_DynamicUI.TrdtMainUI.JudgeArea * fRadius;

        // 加载音符飞行特效管理器
        BaseCfg baseCfg = m_MusicDemoMain.ClientLoader.GetBaseCfg();
        EffectParam eEffParam = null;
        if (baseCfg != null)
        {
            // Without a base config m_EffParamData keeps its earlier value, and CreateNotes falls
            // back to a combo threshold of 100 while it is null.
            m_EffParamData = baseCfg.EffectParam;
        }

        return true;
    }

    public void StartTrd()
    {
        if (null != m_DynamicUI && null != m_DynamicUI.TrdtMainUI)
        {
            // Slides the main UI in; MusicEnd slides it out with the same call and false.
            m_DynamicUI.TrdtMainUI.MoveMainUI(true, 0);
        }
    }

    // 设置音符
    public bool SetMusicData(int nMusicID, int iMusicLevel, bool bIsLoversMode)
    {
        // Loads the chart for this song, level and lovers flag. A null result still replaces the
        // previous chart, and the return value only says whether a chart was found.
        m_TrdtData = m_ClientDataLoader.GetTrdInputData(nMusicID, (EMusicLevel)iMusicLevel, bIsLoversMode);
        if (m_TrdtData != null)
        {
            return true;
        }

        return false;
    }

    public void Update()
    {
        // Per-frame hook: the UI updates itself first, then the scanning line is placed from
        // m_fCurrBeatTime, which UpdateTraditionMode advances.
        if (m_DynamicUI != null && null != m_DynamicUI.TrdtMainUI)
        {
            m_DynamicUI.TrdtMainUI.Update();
        }
        UpdateHeartBeat();
    }


    // 判断音乐部分是否结束
    private bool IsMusicEnd()
    {
        // A missing chart counts as ended; otherwise the song ends once SectionIndex has moved
        // past the last section.
        if (m_TrdtData == null || m_TrdtData.vSection == null)
        {
            return true;
        }
        if (m_MusicDemoMain.SectionIndex >= m_TrdtData.vSection.Length)
        {
            return true;
        }

        return false;
    }

    // 结束音乐
    private void MusicEnd()
    {
        if (null == m_MusicDemoMain || null == m_DynamicUI || null == m_DynamicUI.TrdtMainUI)
        {
            return;
        }
        // The match is put into its end-wait state and input is blocked before the scanning line
        // is cleared, so no press is judged after the last section.
        m_MusicDemoMain.SetAthleticsState(EAthleticsState.END_STATE_WAIT);
        m_MusicDemoMain.m_bCanInput = false;

        // 结束Ui
        m_DynamicUI.TrdtMainUI.ScanningLineValue(0f);
        m_DynamicUI.TrdtMainUI.MoveMainUI(false, 0f);
        SetMoveScanningLine(false);
    }

    // 判断小节是否结束
    private bool IsSectionEnd()
    {
        if (null == m_MusicDemoMain || m_TrdtData == null || m_TrdtData.vSection == null || m_MusicDemoMain.SectionIndex >= m_TrdtData.vSection.Length)
        {
            return true;
        }

        // nEndTime is in milliseconds and SpecialMuiscTime in seconds; e.g. nEndTime 32000 ends
        // the section once the music passes 32.0 seconds.
        if (m_MusicDemoMain.SpecialMuiscTime > m_TrdtData.vSection[m_MusicDemoMain.SectionIndex].nEndTime * 0.001f)
        {
            return true;
        }

        return false;
    }

    // 当前小节结束
    private void SectionEnd()
    {
        // Advances exactly one section per call and restarts the per-section input index; the next
        // section is initialised only if it exists, leaving the overrun to IsMusicEnd.
        m_MusicDemoMain.SectionIndex++;
        m_nInputIndex = 0;
        if (null != m_MusicDemoMain && m_TrdtData != null && m_TrdtData.vSection != null && m_MusicDemoMain.SectionIndex < m_TrdtData.vSection.Length)
            m_MusicDemoMain.InitSection(m_TrdtData.vSection[m_MusicDemoMain.SectionIndex].eType);
    }

    // 判断过度部分，改变背景是否结束
    private bool IsChangeEnd()
    {
        if (m_TrdtData == null || m_TrdtData.vSection == null)
        {
            return false;
        }
        if (m_MusicDemoMain.SectionIndex >= m_TrdtData.vSection.Length)
        {
            return false;
        }
        if (m_TrdtData.vSection[m_MusicDemoMain.SectionIndex].vInput == null)
        {
            return false;
        }
        // True only in the last section once m_nInputIndex equals vInput.Length; e.g. with 12
        // inputs it fires after ProcessInput has moved past index 11.
        if (m_MusicDemoMain.SectionIndex == (m_TrdtData.vSection.Length - 1) && m_nInputIndex == m_TrdtData.vSection[m_MusicDemoMain.SectionIndex].vInput.Length)
        {
            return true;
        }

        return false;
    }

    // 切换为绿色背景
    private void ChangeEnd()
    {
        // m_bIsEnd is needed because UpdateTraditionMode calls this every frame while IsChangeEnd
        // stays true.
        if (!m_bIsEnd)
        {
            // 清空音符队列
            m_queNoteBackup.Clear();
            m_queNote.Clear();
            m_bIsEnd = true;
            m_DynamicUI.TrdtMainUI.ChangeBKEnd();

            //GSP移动结束,删除音符和按钮特效，追击模式的特效直接主场景释放
            foreach (Transform Child in m_MusicDemoMain.MusicParticleRoot.transform)
            {
                // Unity defers Destroy to the end of the frame, so iterating the transform while
                // destroying its children does not skip any of them.
                GameObject.Destroy(Child.gameObject);
            }
            foreach (Transform Child in m_MusicDemoMain.MusicUIRoot.transform)
            {
                GameObject.Destroy(Child.gameObject);
            }
            m_DynamicUI.TrdtMainUI.DestoryNotes();
        }
    }

    // 处理输入
    private void ProcessInput()
    {
        if (null == m_ClientDataLoader || m_ClientDataLoader.GetScoreOption() == null)
        {
            return;
        }
        if (m_MusicDemoMain.SectionIndex < 0 || m_MusicDemoMain.SectionIndex >= m_TrdtData.vSection.Length)
        {
            return;
        }
        if (m_TrdtData.vSection[m_MusicDemoMain.SectionIndex].vInput == null)
        {
            return;
        }
        // Once the section's inputs are used up nothing more happens, and m_nInputIndex stays at
        // vInput.Length, which IsChangeEnd checks.
        if (m_nInputIndex >= m_TrdtData.vSection[m_MusicDemoMain.SectionIndex].vInput.Length)
        {
            return;
        }

        // m_nBpc keeps the current input's beats per cycle for UpdateHeartBeat.
        int iBpc = m_TrdtData.vSection[m_MusicDemoMain.SectionIndex].vInput[m_nInputIndex].nBPC;
        m_nBpc = iBpc;
        // BeatTime is seconds per beat and FrameTime the length of the whole input; e.g. 120 BPM
        // gives 0.5 s per beat, and 8 beats per cycle give a 4 s frame.
        m_MusicDemoMain.BeatTime = 60f / m_TrdtData.vSection[m_MusicDemoMain.SectionIndex].nBPM;
        m_MusicDemoMain.FrameTime = iBpc * m_MusicDemoMain.BeatTime;

        float fInputWordTime = m_TrdtData.vSection[m_MusicDemoMain.SectionIndex].vInput[m_nInputIndex].nOffset * 0.001f;
        // A new input starts once the music is one beat past the current input's offset, given in
        // milliseconds; e.g. offset 10000 at 120 BPM fires after 10.5 s. The index advances first,
        // so CreateNotes reads the notes of the following input.
        if (m_MusicDemoMain.SpecialMuiscTime > fInputWordTime + m_MusicDemoMain.BeatTime)
        {
            m_eTrdtNoteStatus = ETrdtNoteStatus.ETrdtNoteStatus_Create;
            ++m_nInputIndex;

            SetMoveScanningLine(true);
            m_DynamicUI.TrdtMainUI.EnableSThumb(true);
            m_DynamicUI.TrdtMainUI.ResetScanningLine();

            // 重置时间，准备下一帧移动音符
            m_fCurrBeatTime = 0f;
            // Misses judged before 87.5% of the frame has passed skip OnMiss in PressBeatNote;
            // e.g. a 4 s frame sets this to 3.5 s.
            m_fBeatJudgeTime = m_MusicDemoMain.FrameTime * 0.875f;
            m_eTrdtNoteStatus = ETrdtNoteStatus.ETrdtNoteStatus_Create;

            // 移动编辑器上的扫描线
            m_DynamicUI.TrdtMainUI.BeatScanningLint(true, m_MusicDemoMain.BeatTime / 2);


            // Per-input UI children are destroyed before the new sequence is shown.
            foreach (Transform Child in m_MusicDemoMain.MusicUIRoot.transform)
            {
                GameObject.Destroy(Child.gameObject);
            }

            // 创建音符
            if (m_queNoteBackup.Count > 0)
            {
                // Keys still left in m_queNote mean the previous sequence was not finished, so it
                // counts as a miss; its feedback is silenced when ProcessRemainInput flagged this
                // switch.
                if (m_queNote.Count > 0)
                {
                    OnMiss(!m_bNotShowNextMiss);
                }
                // The dance sync is sent only when a sequence was actually on screen.
                m_MusicDemoMain.Send_SyncDanceInfo();
            }
            m_DynamicUI.TrdtMainUI.DestoryNotes();
            CreateNotes();
        }
        // The silence flag lasts only until the end of this call, whether or not a new input
        // started.
        m_bNotShowNextMiss = false;
    }

    /// <summary>
    /// 输入进入休息部分或跳变部分前，隐藏miss提示
    /// </summary>
    public void ProcessRemainInput()
    {
        // Marks a pending, unfinished sequence so that the miss raised at the next input switch
        // shows no feedback; ProcessInput clears the mark again.
        if (m_queNoteBackup.Count > 0 && m_queNote.Count > 0)
        {
            m_bNotShowNextMiss = true;
        }
    }

    /// <summary>
    /// 输入进入休息部分或跳变部分后，scaningUI重置
    /// </summary>
    public void ResetScaningUI()
    {
        // Stops UpdateHeartBeat from moving the line and hides the thumb and notes until
        // ProcessInput starts the next input.
        SetMoveScanningLine(false);
        m_DynamicUI.TrdtMainUI.EnableSThumb(false);
        m_DynamicUI.TrdtMainUI.DestoryNotes();
        m_DynamicUI.TrdtMainUI.ResetScanningLine();
    }

    public void UpdateTraditionMode(float fDeltaTime, float fMusicTime)
    {
        if (m_TrdtData == null || m_TrdtData.vSection == null || m_MusicDemoMain.SectionIndex >= m_TrdtData.vSection.Length)
        {
            return;
        }

        // Observers never reach ProcessInput, so no notes are created or judged for them, while
        // sections still advance below.
        if (m_TrdtData.vSection[m_MusicDemoMain.SectionIndex].eType == ESectionType.ESectionType_Input
            && !m_MusicDemoMain.Player.IsObserver(m_MusicDemoMain.Player.ControlPlayer.CharId))
        {
            ProcessInput();
        }

        // Accumulates even outside input sections; ProcessInput resets it to 0 at each new input,
        // so it measures time since the current sequence appeared.
        m_fCurrBeatTime += fDeltaTime;

        // 判断小节是否结束
        if (IsSectionEnd())
        {
            SectionEnd();
        }
        // 判断音乐是否结束
        if (IsMusicEnd())
        {
            MusicEnd();
            return;
        }

        if (m_DynamicUI == null || null == m_DynamicUI.TrdtMainUI || m_MusicDemoMain.SectionIndex >= m_TrdtData.vSection.Length)
        {
            return;
        }

        // 背景替换为陪练色
        if (IsChangeEnd())
        {
            ChangeEnd();
        }
    }

    private void ProcessChangeSection()
    {
        // An unfinished sequence counts as a miss without sound, vibration or shake, and both
        // queues are emptied.
        if (m_queNoteBackup.Count > 0 && m_queNote.Count > 0)
        {
            OnMiss(false);
        }
        m_queNote.Clear();
        m_queNoteBackup.Clear();
    }

    public void SetSectionIndex()
    {
        if (null == m_MusicDemoMain || m_TrdtData == null || m_TrdtData.vSection == null || m_MusicDemoMain.SectionIndex >= m_TrdtData.vSection.Length)
        {
            return;
        }

        // 跨越多个部分
        while (m_MusicDemoMain.SectionIndex < m_TrdtData.vSection.Length && m_MusicDemoMain.SpecialMuiscTime > m_TrdtData.vSection[m_MusicDemoMain.SectionIndex].nEndTime * 0.001f)
        {
            m_MusicDemoMain.SectionIndex++;
        }
    }

    public void UpdateSongProgressBar(float fTime)
    {
        if (null != m_DynamicUI && null != m_DynamicUI.TrdtMainUI && null != m_DynamicUI.TrdtMainUI.SongProcessBarSlider)
        {
            // The slider stops moving once playback time reaches the total and keeps its last
            // value, while the time text keeps updating from fTime.
            if (SoundTools.GetMusicPlayTime() < m_MusicDemoMain.MusicTotalTime)
            {
                m_DynamicUI.TrdtMainUI.SongProcessBarSlider.sliderValue = m_MusicDemoMain.SpecialMuiscTime / m_MusicDemoMain.MusicTotalTime;
            }

            m_DynamicUI.TrdtMainUI.SetMusicPlayTime(fTime.ToString());
        }
    }

    public void UpdateHeartBeat()
    {
        if (!IsMoveScanningLine())
        {
            return;
        }

        // 移动心跳
        float fBeatLength = m_nBpc > 4 ? m_fBeatLength8 : m_fBeatLength4;
        // Scales elapsed time so the line covers fBeatLength over (n-1)/n of the frame. E.g. 8
        // beats, a 4 s frame and length 0.792 give a 3.5 s span and a scale of about 0.226, so the
        // line reaches 0.792 at 3.5 s.
        float fScale = fBeatLength / (m_MusicDemoMain.FrameTime * (m_nBpc - 1) / m_nBpc);
        m_DynamicUI.TrdtMainUI.ScanningLineValue(fScale * m_fCurrBeatTime);
    }

    // 设置移动扫描线
    private void SetMoveScanningLine(bool bMove)
    {
        m_bMoveHeartBeat = bMove;
    }

    // 是否移动扫描线
    private bool IsMoveScanningLine()
    {
        return m_bMoveHeartBeat;
    }

    /// <summary>
    /// 初始化能量槽信息
    /// </summary>
    public void InitEnergyData()
    {
    }

    // 增加能量
    public void IncEnergy(short iIncNum)
    {
    }

    // 降低能量
    public void DecEnergy(short iDec)
    {
    }

    // 能量槽增长
    public void UpdateEnergy(short iCount)
    {
    }

    public void Recv_TraInputs(ZenmeTec.SCGenerateTraditionalInputMsg Msg)
    {
        if (Msg == null) return;

        // The previous list is cleared and then replaced by the message's list; online, each byte
        // array is one key sequence that CreateNotes takes from the front.
        if(null != m_LstNoteData)
            m_LstNoteData.Clear();
        m_LstNoteData = Msg.InputKeyList;
    }


    // 创建音符
    private void CreateNotes()
    {
        // 先把队列清空
        m_queNote.Clear();
        m_queNoteBackup.Clear();
        m_eTrdtNoteStatus = ETrdtNoteStatus.ETrdtNoteStatus_Show;

        // Offline, the keys come from the local note-level table for the input's nLevel; online,
        // they come from the first sequence the server sent.
        if (OfflinePlay.Offline)
        {
            if (m_ClientDataLoader == null || m_DynamicUI == null || m_TrdtData == null || m_TrdtData.vSection == null ||
            m_MusicDemoMain == null || m_DynamicUI.TrdtMainUI == null)
            {
                return;
            }
            if (m_MusicDemoMain.SectionIndex < 0 || m_MusicDemoMain.SectionIndex >= m_TrdtData.vSection.Length)
            {
                return;
            }
            if (m_nInputIndex >= m_TrdtData.vSection[m_MusicDemoMain.SectionIndex].vInput.Length)
            {
                return;
            }

            int iNoteLevel = m_TrdtData.vSection[m_MusicDemoMain.SectionIndex].vInput[m_nInputIndex].nLevel;
            NoteLevData NoteLevelData = m_ClientDataLoader.GetNoteLevData(iNoteLevel);
            if (NoteLevelData == null || NoteLevelData.VNoteLevData == null)
            {
                return;
            }

            if (NoteLevelData.VNoteLevData.Count <= 0)
            {
                return;
            }
            // The int overload of Random.Range excludes its upper bound, so the pattern index lies
            // in 0 to Count minus one.
            int iNoteIndex = UnityEngine.Random.Range(0, NoteLevelData.VNoteLevData.Count);
                m_nNoteIndex = 0;
            for (int i = 0; i < NoteLevelData.VNoteLevData[iNoteIndex].VNote.Count; ++i)
            {
                int iNoteType = NoteLevelData.VNoteLevData[iNoteIndex].VNote[i];
                // Values from EKeyType_Error upward are dropped, so the queues hold only real
                // keys.
                if (iNoteType >= (int)EKeyValue.EKeyType_Error)
                {
                    continue;
                }
                KeyNoteInfo TempInfo = new KeyNoteInfo((EKeyValue)iNoteType, false, false);
                m_queNoteBackup.Enqueue(TempInfo);
                m_queNote.Enqueue(TempInfo);
            }

            // 增加Normal音符
            int iType = UnityEngine.Random.Range(0, 3);
            KeyNoteInfo Info = new KeyNoteInfo((EKeyValue)iType, false, false);
            m_queNote.Enqueue(Info);
            m_queNoteBackup.Enqueue(Info);
        }
        else
        {
            if (null == m_LstNoteData || m_LstNoteData.Count <= 0 || null == m_LstNoteData[0])
            {
                return;
            }
            m_nNoteIndex = 0;
            for (int i = 0; i < m_LstNoteData[0].Length; ++i)
            {
                EKeyValue Type = (EKeyValue)m_LstNoteData[0][i];
                if ((int)Type >= (int)EKeyValue.EKeyType_Error)
                {
                    continue;
                }

                // Burst state is looked up by the overall input index and applied to every key,
                // while heart state is looked up per key position i.
                m_MusicDemoMain.BurstTime = m_MusicDemoMain.IsLoversModeBurstNode(m_nInputIndexOfTotal);
                if (m_MusicDemoMain.BurstTime)
                {
                    m_MusicDemoMain.PlayBurstEff();
                }
                else
                {
                    m_MusicDemoMain.DelBurstEff();
                }

                KeyNoteInfo TempInfo = new KeyNoteInfo(Type,
                    m_MusicDemoMain.IsLoversModeHeartNode(m_nInputIndexOfTotal, i), m_MusicDemoMain.BurstTime);
                m_queNoteBackup.Enqueue(TempInfo);
                m_queNote.Enqueue(TempInfo);
            }

            // Consumes this sequence, so the next input reads the following entry of the server
            // list.
            m_LstNoteData.RemoveAt(0);
        }




        // Notes use their high-combo style once ComboCount reaches ComboValve2, or 100 when no
        // effect parameters were loaded.
        int iComboResetNum = 100;
        if (m_EffParamData != null)
        {
            iComboResetNum = m_EffParamData.ComboValve2;
        }
        m_DynamicUI.TrdtMainUI.ShowNotes(m_queNoteBackup.ToArray(), false,
            (m_MusicDemoMain.ComboCount >= iComboResetNum), true);


        // Incremented only when no early return fired; the lovers-mode lookups above use its value
        // before the increment.
        ++m_nInputIndexOfTotal;
    }

    // 音符还原
    private void ResetNotes()
    {
        // Redraws the whole sequence in normal style and refills m_queNote from the backup, so the
        // player restarts the same sequence from its first key.
        m_DynamicUI.TrdtMainUI.DestoryNotes();
        m_DynamicUI.TrdtMainUI.ShowNotes(m_queNoteBackup.ToArray(), false, false, true);
        m_nNoteIndex = 0;
        m_queNote.Clear();
        foreach (KeyNoteInfo info in m_queNoteBackup)
        {
            m_queNote.Enqueue(info);
        }
    }

    // 获取当前队列中msg
    public EKeyValue GetInputKeyValue()
    {
        // Returns EKeyType_Max when no key is waiting; otherwise the next expected key, left in
        // the queue.
        if (null == m_queNote)
        {
            return EKeyValue.EKeyType_Max;
        }
        if (m_queNote.Count <= 0)
        {
            return EKeyValue.EKeyType_Max;
        }
        KeyNoteInfo Info = m_queNote.Peek();
        return Info.eKeyValue;
    }

    // 处理按键输入
    public void OnPress(bool bPress, int nBtnType)
    {
        // nBtnType indexes m_bKeyState directly; a release only records the state, and only a
        // press goes on to be judged.
        m_bKeyState[nBtnType] = bPress;

        if (bPress)
        {
            PressKey((EKeyValue)nBtnType);
        }
    }

    // 处理按键输入
    public void PressKey(EKeyValue Type)
    {
        if (null == m_DynamicUI || null == m_DynamicUI.TrdtMainUI)
        {
            return;
        }
        if (Type == EKeyValue.EKeyType_Error || Type == EKeyValue.EKeyType_Max)
        {
            return;
        }

        // For 新手引导.
        if (TutorialLogicMain.GetInstance().IsDoingTutorial())
        {
            TutorialLogicMain.GetInstance().onPressTrdNote(Type);
            return;
        }

        if (null == m_queNote || m_queNote.Count <= 0)
        {
            return;
        }

        KeyNoteInfo KeyInfo = m_queNote.Peek();
        if (null == KeyInfo)
        {
            return;
        }

        // 检查按键类型
        if (KeyInfo.eKeyValue != Type)
        {
            ResetNotes();
            ComboBreak(true);
            return;
        }

        // 处理拍子音符，拍子音符表示 m_queNote 中只有一个音符
        if (m_queNote.Count == 1)
        {
            if (!PressBeatNote(Type, KeyInfo))
            {
                return;
            }
        }
        else if (m_queNote.Count > 1)
        {
            m_MusicDemoMain.PlayBeatSound((int)SOUND_ID.TRD_PLAY_INPUT_ERR);

            // 设置音符已经被点击过了
            m_DynamicUI.TrdtMainUI.TouchNote(m_nNoteIndex, KeyInfo.eKeyValue);
            AddCombo(Type);
        }

        // m_nNoteIndex is the on-screen position passed to TouchNote; dequeuing the last key
        // leaves m_queNote empty, which ProcessInput reads as a finished sequence.
        ++m_nNoteIndex;
        m_queNote.Dequeue();
    }
    
    // 计算得分
    private int CalculateScore(EInputResult eInputRlt)
    {
        int iBaseScale = 0;
        int iComboScale = 0;
        int iPerfectComboScale = 0;
        float fBonusScale = 0;
        int iTotalScore = 0;

        ScoreOption ScoreOption = m_MusicDemoMain.ClientLoader.GetScoreOption();
        if (ScoreOption == null)
        {
            return iTotalScore;
        }

        // Tra2JudgePower holds the Good, Great and Perfect weights at indexes 0, 1 and 2.
        // MasterPerfect shares the Perfect weight and adds TRAExactPerfectBonus as a multiplier,
        // and a list that is too short leaves the weight at 0.
        if (ScoreOption.Tra2JudgePower != null)
        {
            switch (eInputRlt)
            {
                case EInputResult.EInputResult_MasterPerfect:
                    {
                        if (ScoreOption.Tra2JudgePower.Count > 2)
                        {
                            iBaseScale = ScoreOption.Tra2JudgePower[2];
                        }
                        fBonusScale = (float)ScoreOption.TRAExactPerfectBonus;
                        break;
                    }
                case EInputResult.EInputResult_Perfect:
                    {
                        if (ScoreOption.Tra2JudgePower.Count > 2)
                        {
                            iBaseScale = ScoreOption.Tra2JudgePower[2];
                        }
                        break;
                    }
                case EInputResult.EInputResult_Great:
                    {
                        if (ScoreOption.Tra2JudgePower.Count > 1)
                        {
                            iBaseScale = ScoreOption.Tra2JudgePower[1];
                        }
                        break;
                    }
                case EInputResult.EInputResult_Good:
                    {
                        if (ScoreOption.Tra2JudgePower.Count > 0)
                        {
                            iBaseScale = ScoreOption.Tra2JudgePower[0];
                        }
                        break;
                    }
                default:
                    {
                        iBaseScale = 0;
                        break;
                    }
            }
        }

        if (ScoreOption.Tra2ComboPower != null)
        {
            // Tiers are scanned from the last down, and the first whose RankMin to RankMax range
            // contains ComboCount wins, so later tiers take priority where ranges overlap.
            for (int i = ScoreOption.Tra2ComboPower.Count - 1; i >= 0; i--)
            {
                if (ScoreOption.Tra2ComboPower[i] == null)
                    continue;
                if (m_MusicDemoMain.ComboCount >= ScoreOption.Tra2ComboPower[i].RankMin &&
                    m_MusicDemoMain.ComboCount <= ScoreOption.Tra2ComboPower[i].RankMax)
                {
                    iComboScale = ScoreOption.Tra2ComboPower[i].Value;
                    break;
                }
            }
        }

        if (ScoreOption.Tra2PerfectComboPower != null)
        {
            for (int i = ScoreOption.Tra2PerfectComboPower.Count - 1; i >= 0; i--)
            {
                if (ScoreOption.Tra2PerfectComboPower[i] == null)
                    continue;
                if (m_MusicDemoMain.PerfectCombo >= ScoreOption.Tra2PerfectComboPower[i].RankMin &&
                    m_MusicDemoMain.PerfectCombo <= ScoreOption.Tra2PerfectComboPower[i].RankMax)
                {
                    iPerfectComboScale = ScoreOption.Tra2PerfectComboPower[i].Value;
                    break;
                }
            }
        }

        if (m_queNoteBackup != null)
        {
            foreach (KeyNoteInfo Info in m_queNoteBackup)
            {
                int iBaseScore = GetBtnBaseScore(Info.eKeyValue);
                // Per key: base times weight divided by 1000, times (1000 plus combo and
                // perfect-combo values) divided by 1000, truncated. E.g. base 100, weight 1000 and
                // combo value 200 give 120; a 0.5 bonus adds 60 on MasterPerfect. The loop covers
                // the whole backup queue, so the final judgement scores every key.
                int iRoundScore = (int)(iBaseScore * iBaseScale * 0.001f * (1000 + iComboScale + iPerfectComboScale) * 0.001f);
                int iBonusScore = (int)(iRoundScore * fBonusScale);
                iTotalScore += (iRoundScore + iBonusScore);
                // Bonus points are also tallied separately; for results other than MasterPerfect
                // fBonusScale is 0, so nothing is added.
                m_MusicDemoMain.MasterPerfectScore += iBonusScore;
            }
        }
        return iTotalScore;
    }

    // 处理拍子音符
    private bool PressBeatNote(EKeyValue Type, KeyNoteInfo keyInfo)
    {
        if (keyInfo == null)
        {
            return false;
        }
        bool bIsShowFeild = true;                   // 是否显示场地效果

        // The judgement depends only on where the scanning line is when the final key is pressed.
        EInputResult eInputResult = GetTraditionInputState();
        switch (eInputResult)
        {
            case EInputResult.EInputResult_Good:
                {
                    // 设置音符已经被点击过了
                    m_DynamicUI.TrdtMainUI.TouchNote(m_nNoteIndex, keyInfo.eKeyValue);
                    OnGood(keyInfo);            // 完成成功操作
                    break;
                }
            case EInputResult.EInputResult_Great:
                {
                    m_DynamicUI.TrdtMainUI.TouchNote(m_nNoteIndex, keyInfo.eKeyValue);
                    OnGreat(keyInfo);           // 完成成功操作
                    break;
                }
            case EInputResult.EInputResult_Perfect:
                {
                    m_DynamicUI.TrdtMainUI.TouchNote(m_nNoteIndex, keyInfo.eKeyValue);
                    OnPerfect(keyInfo);         // 完成成功操作
                    break;
                }
            case EInputResult.EInputResult_MasterPerfect:
                {
                    m_DynamicUI.TrdtMainUI.TouchNote(m_nNoteIndex, keyInfo.eKeyValue);
                    OnPerfect(keyInfo, true);   // 完成成功操作
                    break;
                }
            case EInputResult.EInputResult_Miss:
                {
                    // Early misses, before m_fBeatJudgeTime, skip OnMiss's counters and feedback
                    // but still break the combo and restart the sequence.
                    if (!IsCanSetNotesWhenPressBeatNote())
                    {
                        OnMiss();               // 设置miss状态
                    }

                    ComboBreak(true);           // combo打断
                    ResetNotes();
                    // Returning false stops PressKey from dequeuing, since the queue was just
                    // refilled.
                    bIsShowFeild = false;       // 不显示场地特效
                    break;
                }
        }

        if (bIsShowFeild)
        {
            OfflinePlay.OnControlPlayerTrdInput();
            m_MusicDemoMain.PlayBeatSound((int)SOUND_ID.TRD_PLAY_INPUT_ERR);
            m_DynamicUI.TrdtMainUI.ShowPressKeyEffect();

            // 相关判断
            AddCombo(Type);

            int iScore = CalculateScore(eInputResult);
            UpdateEnergy((short)m_queNoteBackup.Count);
            // The score is added to the game value only in the lovers traditional dance mode.
            if (m_MusicDemoMain.DanceMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
            {
                m_MusicDemoMain.IncGameValue(iScore);
                m_MusicDemoMain.UpdateGameScore();
            }            
        }
        return bIsShowFeild;
    }
    
    // 获取按键基础分
    public int GetBtnBaseScore(EKeyValue eType)
    {
        int iValue = 0;
        ScoreOption ScoreOption = m_MusicDemoMain.ClientLoader.GetScoreOption();
        if (ScoreOption == null || ScoreOption.Tra2InputBase == null)
        {
            return iValue;
        }

        // The key enum is used as an index, and an out-of-range index or a missing table scores 0.
        int iType = (int)eType;
        if (iType < 0 || iType >= ScoreOption.Tra2InputBase.Count)
        {
            return iValue;
        }

        return ScoreOption.Tra2InputBase[iType];
    }

    // 是否能设置音符
    private bool IsCanSetNotesWhenPressBeatNote()
    {
        // True while less than 87.5% of the frame, as set in ProcessInput, has passed since the
        // input started.
        if (m_fCurrBeatTime >= m_fBeatJudgeTime)
        {
            return false;
        }

        return true;
    }

    // 获取输入的状态
    public EInputResult GetTraditionInputState()
    {
        // Only horizontal distance counts, and the first nested band that contains it wins; with
        // the example areas 10, 30, 60 and 100, a distance of 45 is Great and 120 is Miss.
        float fDistance = Mathf.Abs(m_DynamicUI.TrdtMainUI.ScanLinePosX - m_DynamicUI.TrdtMainUI.JudgeAreaPosX);

        if (fDistance <= m_fTouchMasterPerfectArea)
        {
            return EInputResult.EInputResult_MasterPerfect;
        }
        else if (fDistance <= m_fTouchPerfectArea)
        {
            return EInputResult.EInputResult_Perfect;
        }
        else if (fDistance <= m_fTouchGreatArea)
        {
            return EInputResult.EInputResult_Great;
        }
        else if (fDistance <= m_fTouchGoodArea)
        {
            return EInputResult.EInputResult_Good;
        }

        return EInputResult.EInputResult_Miss;
    }

    // 获取当前连击等级
    private EComboLev GetComboLev(int nCount)
    {
        ScoreOption ScoreOption = m_MusicDemoMain.ClientLoader.GetScoreOption();
        if (ScoreOption == null)
        {
            return EComboLev.EComboLev_1;
        }

        // Thresholds are checked from the highest down, so the largest one not above nCount
        // decides, and counts below Rank1Max also give level 1; e.g. thresholds 10, 30, 50 and 100
        // with 60 combos give level 3.
        if (nCount >= ScoreOption.NTRAComboRank4Max)
        {
            return EComboLev.EComboLev_4;
        }
        else if (nCount >= ScoreOption.NTRAComboRank3Max)
        {
            return EComboLev.EComboLev_3;
        }
        else if (nCount >= ScoreOption.NTRAComboRank2Max)
        {
            return EComboLev.EComboLev_2;
        }
        else if (nCount >= ScoreOption.NTRAComboRank1Max)
        {
            return EComboLev.EComboLev_1;
        }

        return EComboLev.EComboLev_1;
    }

    // 完成Perfec操作
    private void OnPerfect(KeyNoteInfo keyInfo,bool bIsMasterPerfect = false)
    {
        if (m_MusicDemoMain == null || keyInfo == null)
        {
            return;
        }

        // 计算当前共完成了多少个Perfect
        ++m_MusicDemoMain.PerfectTotal;
        ++m_MusicDemoMain.PerfectCombo;

        // 统计最大连击数
        if (m_MusicDemoMain.PerfectCombo > m_MusicDemoMain.PerfectMaxCombo)
        {
            m_MusicDemoMain.PerfectMaxCombo = m_MusicDemoMain.PerfectCombo;
        }

        // 设置音效Key,名字太长了
        if (0 < m_MusicDemoMain.PerfectCombo && 5 > m_MusicDemoMain.PerfectCombo)
        {
            m_MusicDemoMain.m_iLastBeatStyle = m_MusicDemoMain.PerfectCombo - 1;
        }
        else
        {
            m_MusicDemoMain.m_iLastBeatStyle = 4;
        }
        m_MusicDemoMain.SelfInputSuccess();
        // Stops the scanning line until ProcessInput starts the next input.
        SetMoveScanningLine(false);
        m_DynamicUI.TrdtMainUI.BeatScanningLint(false, 1);

        // 角色身上特效
        int iResultType = 0;
        if(bIsMasterPerfect)
        {
            // MasterPerfect uses its own effect, while ordinary Perfects switch to the stronger
            // effect from the third in a row.
            m_MusicDemoMain.MasterPerfectTotal++;
            iResultType = (int)EFFECT_ID.EFFECT_ID_TRADI_MASTERPERFECT;
        }
        else
        {
            if (m_MusicDemoMain.PerfectCombo >= 3)
            {
                iResultType = (int)EFFECT_ID.EFFECT_ID_TRADI_PERFECT2;
            }
            else
            {
                iResultType = (int)EFFECT_ID.EFFECT_ID_TRADI_PERFECT1;
            }
        }

        GlobalScriptInstanceMgr.Instance._DynamicUI.TrdtMainUI.ShowPerfectEffect(iResultType);

        // The light-beam effect plays only at exactly 8 Perfects in a row, and only when stage and
        // athletics effects are not hidden.
        if (m_MusicDemoMain.PerfectCombo == 8)
        {
            if (m_MusicDemoMain.HideType < EHideType.HideStage
                && !CommonHeader.HIDE_ATHLETICSEFF)
            {
                EffLoadParam Param = new EffLoadParam(3.0f, false,
                        m_MusicDemoMain.Player.ControlPlayer.FootTrans,
                        Vector3.one, Vector3.zero);
                EffectTools.AutoPlayAndDel(EFFECT_ID.EFFECT_ID_PLAYER_LIGHTBEAMS, Param);
            }
        }

        m_MusicDemoMain.PlayBeatSound(m_MusicDemoMain.m_iLastBeatStyle);

        // The head marker shows Perfect in both cases, while the judge word and the recorded
        // result keep MasterPerfect distinct.
        m_MusicDemoMain.Player.ControlPlayer.SetHeadInputResult(EInputResult.EInputResult_Perfect);
        m_DynamicUI.TrdtMainUI.ShowJudgeWord(bIsMasterPerfect ? EInputResult.EInputResult_MasterPerfect : EInputResult.EInputResult_Perfect);
        m_MusicDemoMain.SetTraInputResult(bIsMasterPerfect ? EInputResult.EInputResult_MasterPerfect : EInputResult.EInputResult_Perfect);

        // Burst notes skip the gas fly effect, here and in OnGood and OnGreat.
        if (!keyInfo.bBurst)
        {
            m_MusicDemoMain.PlayAddGasFlyEff(m_DynamicUI.TrdtMainUI.LoversModeAddGasRoot, 0.3f);
        }
    }

    // 完成Good操作
    private void OnGood(KeyNoteInfo keyInfo)
    {
        if (m_MusicDemoMain == null || keyInfo == null)
        {
            return;
        }
        // Good and Great both end the Perfect streak but keep ComboCount, which PressBeatNote then
        // raises through AddCombo.
        m_MusicDemoMain.SelfInputSuccess();
        SetMoveScanningLine(false);
        m_DynamicUI.TrdtMainUI.BeatScanningLint(false, 1);

        // 增加goodtotal
        ++m_MusicDemoMain.GoodTotal;

        // 打断connect
        m_MusicDemoMain.PerfectCombo = 0;

        GlobalScriptInstanceMgr.Instance._DynamicUI.TrdtMainUI.ShowGoodEffect();

        m_MusicDemoMain.m_iLastBeatStyle = (int)SOUND_ID.TRD_PLAY_INPUT_GOOD;
        m_MusicDemoMain.PlayBeatSound(m_MusicDemoMain.m_iLastBeatStyle);
        m_MusicDemoMain.Player.ControlPlayer.SetHeadInputResult(EInputResult.EInputResult_Good);
        m_DynamicUI.TrdtMainUI.ShowJudgeWord(EInputResult.EInputResult_Good);
        m_MusicDemoMain.SetTraInputResult(EInputResult.EInputResult_Good);

        if (!keyInfo.bBurst)
        {
            m_MusicDemoMain.PlayAddGasFlyEff(m_DynamicUI.TrdtMainUI.LoversModeAddGasRoot, 0.3f);
        }
    }

    // 完成Great操作
    private void OnGreat(KeyNoteInfo keyInfo)
    {
        if (m_MusicDemoMain == null || keyInfo == null)
        {
            return;
        }

        // 增加greatTotal
        ++m_MusicDemoMain.GreatTotal;

        // 打断connect
        m_MusicDemoMain.PerfectCombo = 0;

        // Here the beat style is a sound id, whereas OnPerfect stores a streak index from 0 to 4;
        // both are passed to PlayBeatSound.
        m_MusicDemoMain.m_iLastBeatStyle = (int)SOUND_ID.TRD_PLAY_INPUT_GREAT;
        m_MusicDemoMain.SelfInputSuccess();
        SetMoveScanningLine(false);
        m_DynamicUI.TrdtMainUI.BeatScanningLint(false, 1);

        GlobalScriptInstanceMgr.Instance._DynamicUI.TrdtMainUI.ShowGreatEffect();

        m_MusicDemoMain.PlayBeatSound(m_MusicDemoMain.m_iLastBeatStyle);
        m_MusicDemoMain.Player.ControlPlayer.SetHeadInputResult(EInputResult.EInputResult_Great);
        m_DynamicUI.TrdtMainUI.ShowJudgeWord(EInputResult.EInputResult_Great);
        m_MusicDemoMain.SetTraInputResult(EInputResult.EInputResult_Great);

        if (!keyInfo.bBurst)
        {
            m_MusicDemoMain.PlayAddGasFlyEff(m_DynamicUI.TrdtMainUI.LoversModeAddGasRoot, 0.3f);
        }
    }

    // 设置连击次数
    private void AddCombo(EKeyValue Type)
    {
        ++m_MusicDemoMain.ComboCount;
        // The pressed key and the derived combo level drive the display, and MaxTotal keeps the
        // best combo of the song.
        m_DynamicUI.TrdtMainUI.SetComboCount(Type, m_MusicDemoMain.ComboCount, GetComboLev(m_MusicDemoMain.ComboCount));

        // 更新最大连击数
        if (m_MusicDemoMain.MaxTotal < m_MusicDemoMain.ComboCount)
        {
            m_MusicDemoMain.MaxTotal = m_MusicDemoMain.ComboCount;
        }

        // 播放combo震动
        m_DynamicUI.TrdtMainUI.PlayComboShow(m_MusicDemoMain.ComboCount);
    }

    // 中断combo
    private void ComboBreak(bool bShow)
    {
        // Resets both streaks; bShow controls only the NG sound, while the display reset, effect
        // clearing and miss flag happen regardless.
        m_MusicDemoMain.ComboCount = 0;
        m_MusicDemoMain.PerfectCombo = 0;

        m_DynamicUI.TrdtMainUI.SetComboCount(EKeyValue.EKeyType_Max, 0, EComboLev.EComboLev_1);
        if (bShow)
        {
            m_MusicDemoMain.PlayBeatSound((int)SOUND_ID.TRD_PLAY_INPUT_NG);
        }
        m_MusicDemoMain.ClearComboEff();
        m_MusicDemoMain.SetTraInputIsMiss(true);
    }

    // 完成Miss操作
    private void OnMiss(bool bShow = true)
    {
        if (m_MusicDemoMain == null)
        {
            return;
        }

        // The miss is counted even when bShow is false; only vibration, shake and the judge word
        // depend on it.
        OfflinePlay.OnControlPlayerTrdInput();
        m_MusicDemoMain.SelfInputFail();
        // 调用Miss次数
        ++m_MusicDemoMain.MissTotal;

        // 中断连击
        m_MusicDemoMain.PerfectCombo = 0;
        ComboBreak(bShow);
        DecEnergy((short)m_queNoteBackup.Count);

        m_MusicDemoMain.Player.ControlPlayer.SetHeadInputResult(EInputResult.EInputResult_Miss);

        if (bShow)
        {
            CommonHeader.Vibrate(); 
            m_DynamicUI.TrdtMainUI.Shake(new Vector3(0.01f, 0.01f, 0f), 0.5f);
            m_DynamicUI.TrdtMainUI.ShowJudgeWord(EInputResult.EInputResult_Miss);
        }

        m_MusicDemoMain.SetTraInputResult(EInputResult.EInputResult_Miss);
    }

    //////////////////////////////////////////////////////////
    /// interface for other class
    //////////////////////////////////////////////////////////
    public TrdInputData TrdtData
    {
        get { return m_TrdtData; }
    }

    public ETrdtKeyMode KeyMode
    {
        get { return m_eTrdtKeyMode; }
    }

    public bool IsTwoKeyMode()
    {
        return m_eTrdtKeyMode == ETrdtKeyMode.ETrdtKeyMode_Two;
    }

    public bool IsFourKeyMode()
    {
        return m_eTrdtKeyMode == ETrdtKeyMode.ETrdtKeyMode_Four;
    }

    /// <summary>
    /// Like the other section queries, returns false when no chart is loaded or the index is out of
    /// range.
    /// </summary>
    public bool IsInputSection()
    {
        if (m_TrdtData == null || m_TrdtData.vSection == null)
        {
            return false;
        }

        if (m_MusicDemoMain.SectionIndex < 0 || m_MusicDemoMain.SectionIndex >= m_TrdtData.vSection.Length ||
            m_TrdtData.vSection[m_MusicDemoMain.SectionIndex] == null)
        {
            return false;
        }

        return m_TrdtData.vSection[m_MusicDemoMain.SectionIndex].eType == ESectionType.ESectionType_Input;
    }

    public bool IsShowTimeSection()
    {
        if (m_TrdtData == null || m_TrdtData.vSection == null)
        {
            return false;
        }

        if (m_MusicDemoMain.SectionIndex < 0 || m_MusicDemoMain.SectionIndex >= m_TrdtData.vSection.Length ||
            m_TrdtData.vSection[m_MusicDemoMain.SectionIndex] == null)
        {
            return false;
        }

        return m_TrdtData.vSection[m_MusicDemoMain.SectionIndex].eType == ESectionType.ESectionType_ShowTime;
    }

    public bool IsRestSection()
    {
        if (m_TrdtData == null || m_TrdtData.vSection == null)
        {
            return false;
        }

        if (m_MusicDemoMain.SectionIndex < 0 || m_MusicDemoMain.SectionIndex >= m_TrdtData.vSection.Length ||
            m_TrdtData.vSection[m_MusicDemoMain.SectionIndex] == null)
        {
            return false;
        }

        return m_TrdtData.vSection[m_MusicDemoMain.SectionIndex].eType == ESectionType.ESectionType_Rest;
    }

    //////////////////////////////////////////////////////////
    /// 开始传统模式后一直需要的数据
    //////////////////////////////////////////////////////////

    /// <summary>
    /// 单次数据
    /// </summary>
    /// 
    private List<byte[]> m_LstNoteData;
    private TrdInputData m_TrdtData = null;         // Json数据
    private DynamicUI m_DynamicUI = null;           // 动态UI
    private ClientDataLoader m_ClientDataLoader = null; // 客户端数据,音节信息
    // 音符队列,队尾入队，依次按顺序提出队列判断按键正确性
    public Queue<KeyNoteInfo> QueNoteBackup
    {
        get { return m_queNoteBackup; }
    }
    /// <summary>
    /// Counts inputs across the whole song, while m_nInputIndex restarts at 0 in each section.
    /// </summary>
    private int m_nInputIndexOfTotal = 0;          // 音符小节索引
    private int m_nInputIndex = 0;                  // 当前没小节中，音符小节索引

    /// <summary>
    /// Equals the number of keys dequeued in the current attempt; CreateNotes and ResetNotes set it
    /// back to 0.
    /// </summary>
    private int m_nNoteIndex = 0;                   // 目前按键的序列id
    private MusicDemoMain m_MusicDemoMain = null;   // 音乐流程引用

    /// <summary>
    /// 扫描线移动相关逻辑
    /// </summary>
    // 扫描线移动
    private bool m_bMoveHeartBeat = false;
    /// <summary>
    /// Seconds since the current input started; it drives both the scanning line position and the
    /// early-miss check.
    /// </summary>
    private float m_fCurrBeatTime = 0.0f;

    // 判断输入结果相关内容
    private float m_fBeatJudgeTime = 0;             // 音符判定时间
    /// <summary>
    /// The four areas are cumulative distances computed in InitTrdtMode, so with non-negative radii
    /// Good covers Great, Great covers Perfect and Perfect covers MasterPerfect.
    /// </summary>
    private float m_fTouchGoodArea = 0.0f;          // 触发为Good的区域大小
    private float m_fTouchMasterPerfectArea = 0.0f; // 触发为MasterPerfect的区域大小
    private float m_fTouchPerfectArea = 0.0f;       // 触发为Perfect的区域大小
    private float m_fTouchGreatArea = 0.0f;         // 触发为Great的区域大小

    /// <summary>
    /// 陪练模式相关数据
    /// </summary>
    private bool m_bIsEnd = false;                  // 是否处理完

    /// <summary>
    /// 追击模式沿用的一些数据
    /// </summary>
    private int m_nBpc = 0;

    /// <summary>
    /// 变速模式专用数据
    /// </summary>
    float m_fRandomSongStartTime = 0f;
    float m_fRandomSongChangeStartTime = 0f;
    float m_fRandomSongRound1ChangeTime = 0f;
    float m_fRandomSongRound2ChangeTime = 0f;
    int m_iRandomSongIndex = 0;
    bool m_bRandomSongDec = false;
    int m_iRandomSelectIndex = 0; //  0 or 1
    bool m_bSelected = false;


    ///------------ 传统模式能量槽 ------------
    //当前能量槽能量值
    short m_iEnergyValue;
    //当前能量槽能量极值
    short m_iEnergyComboMax;
    //当前连击数激活暴走的值
    short m_iEnergyEruptNum;
    //当前连击数激活暴走最大的值
    short m_iEnergyEruptNumMax;
    //判断暴走状态
    bool m_bEnergyErupt;
    EffectParam m_EffParamData;
    bool m_bNotShowNextMiss;  //true-不显示下一个小节输入时的miss提示
    public bool EnergyErupt { get { return m_bEnergyErupt; } }
    /// <summary>
    /// 方案表演特效ID,位置三个参数
    /// </summary>
    public void ShowTraditionEffect(int id, Vector3 pos, float fDestoryTime)
    {
        if (m_MusicDemoMain == null || m_MusicDemoMain.MusicParticleRoot == null)
        {
            return;
        }
        // Skipped when the stage is hidden and HIDE_ATHLETICSEFF is set at the same time.
        if (m_MusicDemoMain.HideType >= EHideType.HideStage && CommonHeader.HIDE_ATHLETICSEFF)
        {
            return;
        }

        // The effect is parented under MusicParticleRoot, whose children ChangeEnd destroys.
        EffLoadParam Param = new EffLoadParam(
            1000000f, true,
            m_MusicDemoMain.MusicParticleRoot.transform,
            Vector3.one, pos);

        EffectTools.AutoPlayAndDel((EFFECT_ID)id, Param);
    }
}
