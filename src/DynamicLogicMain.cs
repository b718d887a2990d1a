/*
 * Runs the dynamic mode as a lazily created singleton. Each frame UpdateDynMode creates the
 * current section's notes one fly time ahead, makes them touchable once inside the Good radius,
 * and settles them when they time out. It also moves MusicDemoMain to the next section or to its
 * end state. Touch components call OnTouchBtn, which only finds active notes, judges the time
 * difference and hands the note to OnNoteResult. OnNoteResult removes and destroys the note and
 * updates MusicDemoMain's totals, combos, score and input list. m_DynNoteList and the section and
 * note indices are shared by all of these steps.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 动感模式逻辑: brings the notes of DynData's sections onto the dynamic UI ahead of their time,
/// judges a touch by its distance in time from the note (the score options' dynamic radii) and
/// counts the result into MusicDemoMain's totals, combo and score; a note not touched in time is a miss.
/// </summary>
public class DynamicLogicMain
{
    /// <summary>
    /// A note is created FLYING and turns ACTIVE once the time comes within the Good radius of
    /// fTime. Only ACTIVE notes can be found by GetDynNote or time out.
    /// </summary>
    public enum DYN_NOTE_STATE
    {
        DYN_NOTE_STATE_FLYING,      // 飞入中, not yet touchable
        DYN_NOTE_STATE_ACTIVE,      // 可点击
    }

    public enum DYN_NORMALNOTE_SURFACETYPE
    {
        Normal0 = 0,
        Normal1 = 1,
        Combo100 = 2,
    }

    /// <summary>
    /// fTime and fEndTime are in seconds, taken from millisecond values of the input data.
    /// </summary>
    public class BaseNote
    {
        public EActiveInputType eType;
        public GameObject Obj;
        public GameObject ScaleObj;
        public byte Id;
        public float fCreateTime;
        public float fTime;         // 音符时间(秒)
        public float fEndTime;      // 按住/滑动结束时间(秒)
        public DYN_NOTE_STATE iState;
        public Vector3 vFirstPos;
        public DYN_NORMALNOTE_SURFACETYPE eSurface;
        public UILabel NumText;
        public bool bIsStop;
        public bool bIsPlayedBtnScaleEffct;
        public bool bNewPlayerEff;
        public bool bIsPlayedBtnAlphaEnd;

        public void Destroy(float fDelay)
        {
            if (null != Obj)
            {
                Object.Destroy(Obj, fDelay);
            }
            if (null != ScaleObj)
            {
                Object.Destroy(ScaleObj, fDelay);
            }
        }
    }

    public class HitNote : BaseNote
    {
    }

    public class HoldNote : BaseNote
    {
        public GameObject HoldScaleObj;
        public byte bMaxCombo;
    }

    public class SliderNote : BaseNote
    {
        public GameObject[] ArrowSpr;
        public int iSliderAngle;
    }

    public class ConsecutiveHitsNote : BaseNote
    {
        public float fTouchTime;
        /// <summary>
        /// nHitCount is raised by OnTouchBtn for each accepted press. When the note times out, it
        /// is scored as a Perfect with that many hits.
        /// </summary>
        public int nHitCount;
    }

    private static DynamicLogicMain m_Instance = null;
    /// <summary>
    /// The instance is created on first access and is never replaced. ResetData and ClearDynData
    /// only clear its state.
    /// </summary>
    public static DynamicLogicMain Instance
    {
        get
        {
            if (null == m_Instance)
            {
                m_Instance = new DynamicLogicMain();
            }
            return m_Instance;
        }
    }

    private DynInputData m_DynData = null;
    private List<BaseNote> m_DynNoteList = new List<BaseNote>();
    /// <summary>
    /// m_iSectionIndex selects the section of DynData whose notes are created. m_iNoteIndex is the
    /// next input of that section still to be created.
    /// </summary>
    private int m_iSectionIndex = 0;
    private int m_iNoteIndex = 0;
    private int m_iComboCount = 0;
    /// <summary>
    /// LoadCommonEffect sets this flag and nothing here clears it, so the effects load once per
    /// run.
    /// </summary>
    private bool m_bCommonEffectLoaded = false;

    // 音符提前出现的时间(秒)
    public const float DYN_NOTE_FLY_TIME = 1.0f;

    public DynInputData DynData
    {
        get { return m_DynData; }
        set { m_DynData = value; }
    }

    // 连续点击音符的点击数
    public int ComboCount
    {
        get { return m_iComboCount; }
        set { m_iComboCount = value; }
    }

    private MusicDemoMain MusicMain
    {
        get { return GlobalScriptInstanceMgr.Instance._MusicMain; }
    }

    private GUIDynamicMain DynamicMainUI
    {
        get
        {
            DynamicUI ui = GlobalScriptInstanceMgr.Instance._DynamicUI;
            return null != ui ? ui.DynamicMainUI : null;
        }
    }

    public void InitDynMode()
    {
        ResetData();
    }

    public void ResetData()
    {
        // Notes still on screen are destroyed at once, without the 0.5 s delay used for judged
        // notes.
        RemoveAllNote();
        m_iSectionIndex = 0;
        m_iNoteIndex = 0;
        m_iComboCount = 0;
    }

    public void ClearDynData()
    {
        ResetData();
        // With no data, UpdateDynMode returns early until DynData is set again.
        m_DynData = null;
    }

    // 进入下一段: the notes are taken from the section MusicDemoMain is in
    public void SetSectionIndex()
    {
        if (null == MusicMain)
        {
            return;
        }
        m_iSectionIndex = MusicMain.SectionIndex;
        // Note creation restarts from the first input of the new section.
        m_iNoteIndex = 0;
    }

    public void LoadCommonEffect()
    {
        if (m_bCommonEffectLoaded)
        {
            return;
        }
        // The flag is set before loading, so a row that fails to load is not tried again.
        m_bCommonEffectLoaded = true;
        // 点击特效: the particle rows of the touch effects
        ClientDataLoader dataLoader = GlobalScriptInstanceMgr.Instance._DataLoader;
        int[] vParIdx = { 5, 7, 2, 4, 6 };
        for (int i = 0; i < vParIdx.Length; ++i)
        {
            ParticleTabLine TabLine = dataLoader.GetParData(vParIdx[i]);
            if (TabLine != null)
            {
                // Rows that GetParData does not return are skipped. The id is cast through int
                // into EFFECT_ID.
                EffectTools.LoadAsset(TabLine.M_szPKGName, (EFFECT_ID)((int)TabLine.M_wId), TabLine.M_szName, true);
            }
        }
    }

    public void UpdateDynMode(float fDeltaTime)
    {
        if (null == m_DynData || null == m_DynData.vSection || null == MusicMain)
        {
            return;
        }
        // All timing below compares this music time in seconds with millisecond offsets scaled by
        // 0.001.
        float fNow = MusicMain.SpecialMuiscTime;

        // 创建到时的音符
        if (m_iSectionIndex >= 0 && m_iSectionIndex < m_DynData.vSection.Length)
        {
            ActiveSectionInfo section = m_DynData.vSection[m_iSectionIndex];
            while (null != section && null != section.vInput && m_iNoteIndex < section.vInput.Length)
            {
                ActiveNoteInputData input = section.vInput[m_iNoteIndex];
                // The loop stops at the first input not yet due, so after a long frame several
                // notes may be created at once. A null input is passed to CreateNote, which
                // returns null, and the index still moves on.
                if (null != input && input.nOffset * 0.001f - DYN_NOTE_FLY_TIME > fNow)
                {
                    break;
                }
                BaseNote note = CreateNote(input, fNow);
                if (null != note)
                {
                    m_DynNoteList.Add(note);
                }
                ++m_iNoteIndex;
            }
        }

        // 激活到时的音符, 超时的为Miss
        float fGood = GetRadius(EInputResult.EInputResult_Good);
        // The index only moves on when the note stays. OnNoteResult removes the note from the
        // list, so continue looks at the same index again.
        for (int i = 0; i < m_DynNoteList.Count;)
        {
            BaseNote note = m_DynNoteList[i];
            // Example: fTime 5.0 with a Good radius of 0.25 makes the note touchable from 4.75.
            if (note.iState == DYN_NOTE_STATE.DYN_NOTE_STATE_FLYING && fNow >= note.fTime - fGood)
            {
                note.iState = DYN_NOTE_STATE.DYN_NOTE_STATE_ACTIVE;
            }
            // A hold note whose fEndTime is 6.0 times out once the time passes 6.25.
            if (note.iState == DYN_NOTE_STATE.DYN_NOTE_STATE_ACTIVE && fNow > note.fEndTime + fGood)
            {
                // A consecutive-hits note with at least one hit ends as a Perfect counted
                // nHitCount times. With no hits it is a miss.
                if (note is ConsecutiveHitsNote && ((ConsecutiveHitsNote)note).nHitCount > 0)
                {
                    OnNoteResult(note, EInputResult.EInputResult_Perfect);
                }
                else
                {
                    OnNoteResult(note, EInputResult.EInputResult_Miss);
                }
                continue;
            }
            ++i;
        }

        // 小节结束进入下一段, 最后一段结束音乐结束
        if (MusicMain.SectionIndex < m_DynData.vSection.Length && fNow > m_DynData.vSection[MusicMain.SectionIndex].nEndTime * 0.001f)
        {
            ++MusicMain.SectionIndex;
            if (MusicMain.SectionIndex < m_DynData.vSection.Length)
            {
                // InitSection runs before SetSectionIndex copies the new index, so the next frame
                // creates notes from the new section.
                MusicMain.InitSection(m_DynData.vSection[MusicMain.SectionIndex].eType);
                SetSectionIndex();
            }
            else
            {
                // After the last section the game waits for its end and takes no more input.
                MusicMain.SetAthleticsState(EAthleticsState.END_STATE_WAIT);
                MusicMain.m_bCanInput = false;
            }
        }
    }

    /// <summary>
    /// Every note gets the Normal0 surface. Without a UI the note is still created with a null Obj.
    /// GetDynNote cannot find such a note, so it can only end by timing out as a miss.
    /// </summary>
    private BaseNote CreateNote(ActiveNoteInputData input, float fNow)
    {
        GUIDynamicMain ui = DynamicMainUI;
        if (null == input)
        {
            return null;
        }

        BaseNote note;
        GameObject obj = null;
        int iSurface = (int)DYN_NORMALNOTE_SURFACETYPE.Normal0;
        switch (input.eStyle)
        {
            case EActiveInputType.EAIT_Press:
                note = new HoldNote();
                obj = null != ui ? ui.GetDynHold(iSurface) : null;
                break;
            case EActiveInputType.EAIT_Slide:
            case EActiveInputType.EAIT_LongSlide:
                note = new SliderNote();
                obj = null != ui ? ui.GetDynSlider(iSurface) : null;
                break;
            case EActiveInputType.EAIT_ConsecutiveHits:
                note = new ConsecutiveHitsNote();
                obj = null != ui ? ui.GetDynConsecutiveHits(iSurface) : null;
                if (null != obj)
                {
                    obj.AddComponent<DynConsecutiveHitsEvent>();
                }
                break;
            default:
                note = new HitNote();
                obj = null != ui ? ui.GetDynPoint(iSurface) : null;
                break;
        }
        // Hold notes get no DynTouchEvent here. A DynHoldEvent on a child reports the parent
        // object instead.
        if (null != obj && (note is HitNote || note is SliderNote))
        {
            obj.AddComponent<DynTouchEvent>();
        }
        note.eType = input.eStyle;
        note.Obj = obj;
        // The id is truncated to a byte, so an nID of 300 becomes 44.
        note.Id = (byte)input.nID;
        note.fCreateTime = fNow;
        note.fTime = input.nOffset * 0.001f;
        note.fEndTime = note.fTime;
        // Without a non-null first input point, the note keeps fEndTime = fTime, a zero position
        // and an object that is not reparented.
        if (null != input.vInputPoint && input.vInputPoint.Length > 0 && null != input.vInputPoint[0])
        {
            ActiveInputPoint last = input.vInputPoint[input.vInputPoint.Length - 1];
            // The end time only grows. For an offset of 5000 and a last point at 6500 the note
            // spans 5.0 to 6.5 s.
            if (null != last && last.nTime * 0.001f > note.fTime)
            {
                note.fEndTime = last.nTime * 0.001f;
            }
            note.vFirstPos = new Vector3(input.vInputPoint[0].nPosX, input.vInputPoint[0].nPosY, input.nID * 10);
            if (null != obj)
            {
                if (null != MusicMain.MusicUIRoot)
                {
                    obj.transform.parent = MusicMain.MusicUIRoot.transform;
                }
                obj.transform.localPosition = note.vFirstPos;
            }
        }
        note.iState = DYN_NOTE_STATE.DYN_NOTE_STATE_FLYING;
        note.eSurface = (DYN_NORMALNOTE_SURFACETYPE)iSurface;
        return note;
    }

    /// <summary>
    /// This is a linear search by object. A note that is still flying returns null, so presses
    /// before its window are ignored.
    /// </summary>
    public BaseNote GetDynNote(GameObject Obj)
    {
        if (null == Obj)
        {
            return null;
        }
        for (int i = 0; i < m_DynNoteList.Count; ++i)
        {
            if (Obj == m_DynNoteList[i].Obj)
            {
                if (m_DynNoteList[i].iState != DYN_NOTE_STATE.DYN_NOTE_STATE_ACTIVE)
                {
                    return null;
                }
                return m_DynNoteList[i];
            }
        }
        return null;
    }

    // 是否在判定时间内
    public bool IsCanTouch(BaseNote note)
    {
        if (null == note || null == MusicMain || note.iState != DYN_NOTE_STATE.DYN_NOTE_STATE_ACTIVE)
        {
            return false;
        }
        float fNow = MusicMain.SpecialMuiscTime;
        float fGood = GetRadius(EInputResult.EInputResult_Good);
        return fNow >= note.fTime - fGood && fNow <= note.fEndTime + fGood;
    }

    public void TouchFaild(BaseNote note)
    {
        // The note is removed and counted as a miss right away.
        OnNoteResult(note, EInputResult.EInputResult_Miss);
    }

    public void OnTouchBtn(GameObject Obj, bool bImperfect)
    {
        BaseNote note = GetDynNote(Obj);
        if (null == note || null == MusicMain)
        {
            return;
        }
        // A press on a consecutive-hits note is counted but not judged. The note is scored when it
        // times out.
        ConsecutiveHitsNote conNote = note as ConsecutiveHitsNote;
        if (null != conNote)
        {
            // 连续点击: every accepted hit counts, the note ends with its time
            ++conNote.nHitCount;
            return;
        }

        // The judgement uses the distance from fTime only, so for hold and slide notes it depends
        // on their start.
        EInputResult eResult = JudgeTouch(Mathf.Abs(MusicMain.SpecialMuiscTime - note.fTime));
        // An imperfect touch is capped at Great and can still rate lower.
        if (bImperfect && eResult > EInputResult.EInputResult_Great)
        {
            eResult = EInputResult.EInputResult_Great;
        }
        OnNoteResult(note, eResult);
    }

    // 判定半径(秒): the perfect, great and good radii of the score options add up outwards
    public float GetRadius(EInputResult eResult)
    {
        ScoreOption option = GlobalScriptInstanceMgr.Instance._DataLoader.GetScoreOption();
        if (null == option)
        {
            return 0f;
        }
        float fRadius = (float)option.DYNExactPerfectRadius;
        if (eResult == EInputResult.EInputResult_MasterPerfect)
        {
            return fRadius;
        }
        fRadius += (float)option.FDYNPerfectRadius;
        if (eResult == EInputResult.EInputResult_Perfect)
        {
            return fRadius;
        }
        fRadius += (float)option.FDYNGreatRadius;
        if (eResult == EInputResult.EInputResult_Great)
        {
            return fRadius;
        }
        return fRadius + (float)option.FDYNGoodRadius;
    }

    /// <summary>
    /// Example with the windows above: a difference of 0.1 passes 0.03 and 0.08 but falls within
    /// 0.15, giving Great. A difference of 0.3 gives Miss.
    /// </summary>
    public EInputResult JudgeTouch(float fTimeDiff)
    {
        if (fTimeDiff <= GetRadius(EInputResult.EInputResult_MasterPerfect))
        {
            return EInputResult.EInputResult_MasterPerfect;
        }
        if (fTimeDiff <= GetRadius(EInputResult.EInputResult_Perfect))
        {
            return EInputResult.EInputResult_Perfect;
        }
        if (fTimeDiff <= GetRadius(EInputResult.EInputResult_Great))
        {
            return EInputResult.EInputResult_Great;
        }
        if (fTimeDiff <= GetRadius(EInputResult.EInputResult_Good))
        {
            return EInputResult.EInputResult_Good;
        }
        return EInputResult.EInputResult_Miss;
    }

    // 记录结果: totals, combo, score, and the input list MusicDemoMain sends on
    private void OnNoteResult(BaseNote note, EInputResult eResult)
    {
        MusicDemoMain main = MusicMain;
        // The note leaves the list and its objects are destroyed after 0.5 s even when there is no
        // MusicDemoMain.
        m_DynNoteList.Remove(note);
        note.Destroy(0.5f);
        if (null == main)
        {
            return;
        }

        int nHits = 1;
        ConsecutiveHitsNote conNote = note as ConsecutiveHitsNote;
        if (null != conNote && conNote.nHitCount > 0)
        {
            nHits = conNote.nHitCount;
        }
        // Each total grows by one per note, whatever its hit count.
        switch (eResult)
        {
            case EInputResult.EInputResult_MasterPerfect:
                ++main.MasterPerfectTotal;
                break;
            case EInputResult.EInputResult_Perfect:
                ++main.PerfectTotal;
                break;
            case EInputResult.EInputResult_Great:
                ++main.GreatTotal;
                break;
            case EInputResult.EInputResult_Good:
                ++main.GoodTotal;
                break;
            default:
                ++main.MissTotal;
                break;
        }

        // Only Miss itself clears both combos and reports a failure.
        if (eResult == EInputResult.EInputResult_Miss)
        {
            main.ComboCount = 0;
            main.PerfectCombo = 0;
            main.SelfInputFail();
        }
        else
        {
            // The combo grows by the note's hit count, and the highest combo is tracked in
            // MaxTotal.
            main.ComboCount += nHits;
            if (main.ComboCount > main.MaxTotal)
            {
                main.MaxTotal = main.ComboCount;
            }
            if (eResult >= EInputResult.EInputResult_Perfect)
            {
                main.PerfectCombo += nHits;
                if (main.PerfectCombo > main.PerfectMaxCombo)
                {
                    main.PerfectMaxCombo = main.PerfectCombo;
                }
            }
            else
            {
                main.PerfectCombo = 0;
            }
            // The score is computed from the already updated combos and then multiplied by the hit
            // count.
            main.IncGameValue(CalculateScore(note.eType, eResult, main.ComboCount, main.PerfectCombo) * nHits);
            main.SelfInputSuccess();
        }
        // The combo is clamped to fit the byte, so a combo of 300 is sent as 255.
        main.AddDynInputResult(note.eType, eResult, (byte)Mathf.Min(main.ComboCount, 255));
        main.UpdateGameScore();
        if (OfflinePlay.Offline)
        {
            OfflinePlay.OnControlPlayerDynInput(note.eType, nHits);
        }
    }

    // 得分: base score of the input type * judge power * (1000 + combo power + perfect combo power), in thousandths
    public int CalculateScore(EActiveInputType eType, EInputResult eResult, int iCombo, int iPerfectCombo)
    {
        ScoreOption option = GlobalScriptInstanceMgr.Instance._DataLoader.GetScoreOption();
        if (null == option || null == option.DYNInputBase || (int)eType >= option.DYNInputBase.Count)
        {
            return 0;
        }
        int iJudge = eResult >= EInputResult.EInputResult_Perfect ? 2 : (eResult == EInputResult.EInputResult_Great ? 1 : 0);
        int iBaseScale = (null != option.DYNJudgePower && iJudge < option.DYNJudgePower.Count) ? option.DYNJudgePower[iJudge] : 0;
        int iComboScale = GetPower(option.DYNComboPower, iCombo);
        int iPerfectComboScale = GetPower(option.DYNPerfectComboPower, iPerfectCombo);
        int iScore = (int)(option.DYNInputBase[(int)eType] * iBaseScale * 0.001f * (1000 + iComboScale + iPerfectComboScale) * 0.001f);
        if (eResult == EInputResult.EInputResult_MasterPerfect)
        {
            iScore += (int)(iScore * option.DYNExactPerfectBonus);
        }
        return iScore;
    }

    // 连击加成: the power of the rank the count falls in
    public static int GetPower(List<ScoreComboPower> powers, int iCount)
    {
        if (null == powers)
        {
            return 0;
        }
        for (int i = powers.Count - 1; i >= 0; i--)
        {
            if (null != powers[i] && iCount >= powers[i].RankMin && iCount <= powers[i].RankMax)
            {
                return powers[i].Value;
            }
        }
        return 0;
    }

    public void ChangeBtnAlpha(GameObject Obj, float fDuration, float fFromAlpha, float fToAlpha)
    {
        if (null == Obj)
        {
            return;
        }
        // Every widget under Obj starts at fFromAlpha. Then a TweenColor on Obj moves toward white
        // at fToAlpha over fDuration.
        UIWidget[] widgets = Obj.GetComponentsInChildren<UIWidget>();
        for (int i = 0; i < widgets.Length; ++i)
        {
            widgets[i].alpha = fFromAlpha;
        }
        TweenColor.Begin(Obj, fDuration, new Color(1f, 1f, 1f, fToAlpha));
    }

    private void RemoveAllNote()
    {
        for (int i = 0; i < m_DynNoteList.Count; ++i)
        {
            m_DynNoteList[i].Destroy(0f);
        }
        // The list is cleared after every note's objects are destroyed without delay.
        m_DynNoteList.Clear();
    }
}
