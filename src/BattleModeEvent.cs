/*
 * Turns pointer presses, releases and vertical drags into judge calls on the shared
 * BattleModeLogic singleton. It also defines the on-screen note classes that the logic spawns, and
 * the per-match team and player records. BattleModeEvent keeps one target note from press until it
 * is judged or released. A CLICK note is judged on press. A PRESS (hold) note is marked on press
 * and judged on release. SLIDE notes are judged in Update once the pointer has moved far enough up
 * or down from where the press began. The note classes are placed with InitTouch and re-armed with
 * RefreshTouch on each backward scan-line sweep.
 */
using UnityEngine;

public class BattleModeEvent : MonoBehaviour
{
    /// <summary>
    /// Mirrors the last OnPress state so Update tracks slide distance only while the pointer is
    /// held.
    /// </summary>
    bool m_bPressed = false;
    /// <summary>
    /// Pointer position captured on press; Update measures slide distance from this point.
    /// </summary>
    Vector3 m_vLastTouch;
    /// <summary>
    /// Note chosen on press and shared with Update; null when nothing is pending. It is cleared as
    /// soon as a click or slide is judged, and always on release.
    /// </summary>
    BattleModeNote m_CurrTouchNote;

    /// <summary>
    /// NGUI sends OnPress(true) when the collider is pressed and OnPress(false) on release; both
    /// paths read and reset m_CurrTouchNote.
    /// </summary>
    void OnPress(bool bIsPressed)
    {
        m_bPressed = bIsPressed;

        if (bIsPressed)
        {
            // Keeps a note that is still held; otherwise asks the logic for the nearest judgeable
            // note. That call returns null outside the local player's turn or when no note is in
            // range.
            if (null == m_CurrTouchNote)
            {
                m_CurrTouchNote = BattleModeLogic.Instance.CalculateResponseNote();
            }

            if (null == m_CurrTouchNote)
            {
                return;
            }

            switch (m_CurrTouchNote._eType)
            {
                case EBtlNoteType.CLICK:
                {
                    BattleModeLogic.Instance.OnTouch(m_CurrTouchNote);
                    // A click is judged once, on press, so the note is dropped straight away and
                    // the release path has nothing to do.
                    m_CurrTouchNote = null;
                }
                break;
                case EBtlNoteType.PRESS:
                {
                    BattleHoldNote BattleHoldNote = (BattleHoldNote)m_CurrTouchNote;

                    if (null != BattleHoldNote)
                    {
                        // A hold is only marked here; the judgement happens on release, and
                        // CalculateJudgeResult then measures against the hold's end position on a
                        // forward sweep.
                        BattleHoldNote._bTouch = true;
                    }
                    else
                    {
                        m_CurrTouchNote = null;
                    }
                }
                break;
                case EBtlNoteType.SLIDE_UP:
                case EBtlNoteType.SLIDE_DOWN:
                {
                    // Stores the start point only; Update decides the slide once the drag passes
                    // the threshold.
                    m_vLastTouch = Input.mousePosition;
                }
                break;
            }
        }
        else
        {
            // A release with no pending note (nothing in range, or a click or slide already
            // judged) does nothing.
            if (null == m_CurrTouchNote)
            {
                return;
            }

            switch (m_CurrTouchNote._eType)
            {
                case EBtlNoteType.PRESS:
                {
                    BattleHoldNote BattleHoldNote = (BattleHoldNote)m_CurrTouchNote;
                    // Only a hold that was marked on press is judged; RefreshTouch clears _bTouch
                    // on every backward sweep.
                    if (null != BattleHoldNote && BattleHoldNote._bTouch)
                    {
                        BattleModeLogic.Instance.OnTouch(m_CurrTouchNote);
                    }
                }
                break;
            }

            // Every release drops the note. A slide that never moved far enough is left unjudged
            // here; UpdateNote later breaks the combo once the scan line passes it by more than 35
            // units.
            m_CurrTouchNote = null;
        }
    }

    void Update()
    {
        if (false == m_bPressed)
        {
            return;
        }

        if (null == m_CurrTouchNote)
        {
            return;
        }

        // Screen-space movement since the press. Example: press at y=300, now y=306 gives
        // vdis.y=6, which passes the SLIDE_UP test.
        Vector3 vdis = Input.mousePosition - m_vLastTouch;

        switch (m_CurrTouchNote._eType)
        {
            case EBtlNoteType.SLIDE_UP:
            {
                // Needs more than 5 units of upward movement; sideways movement is ignored.
                if (vdis.y > 5f)
                {
                    BattleModeLogic.Instance.OnTouch(m_CurrTouchNote);
                    m_CurrTouchNote = null;
                }
            }
            break;
            case EBtlNoteType.SLIDE_DOWN:
            {
                // Mirror of the slide-up test: more than 5 units downward.
                if (vdis.y < -5f)
                {
                    BattleModeLogic.Instance.OnTouch(m_CurrTouchNote);
                    m_CurrTouchNote = null;
                }
            }
            break;
        }

    }
}

/// <summary>
/// Base for the three note kinds the logic spawns into its self and other lists. Only notes whose
/// _eState is NORMAL can still be judged.
/// </summary>
public abstract class BattleModeNote
{
    /// <summary>
    /// Input slot 0–15. It selects the note's position from the logic's 16 evenly spaced positions,
    /// and slot 15 counts as the end input.
    /// </summary>
    public byte _bIndex;
    public EBtlNoteType _eType;
    /// <summary>
    /// NORMAL = still judgeable. OnTouch sets CLICKED on a hit and OnComboBreak sets UNCLICK on a
    /// miss; RefreshTouch restores NORMAL.
    /// </summary>
    public BATTLE_MODE_BTN_STATE _eState;
    public GameObject _MainObj;
    /// <summary>
    /// Local x of the note on its root, compared with the scan line's x when finding and judging
    /// notes.
    /// </summary>
    public float _fjudgePosX;

    public abstract void InitTouch(Transform Root, Vector3 vPos, float fPerFrameTime, float fFactor);
    public abstract void RefreshTouch(float fPerFrameTime, float fFactor);
    public abstract void OnTouch();
}

public class BattleHitNote : BattleModeNote
{
    public UISprite _BackgroundSpr;

    /// <summary>
    /// Parents the instantiated object under the side's note root and records its x as the judge
    /// position; then re-arms it through RefreshTouch.
    /// </summary>
    public override void InitTouch(Transform Root, Vector3 vPos, float fPerFrameTime, float fFactor)
    {
        if (null != _MainObj)
        {
            _MainObj.transform.parent = Root;
            _MainObj.transform.localPosition = vPos;
            _fjudgePosX = vPos.x;
        }

        RefreshTouch(fPerFrameTime, fFactor);
    }

    public override void RefreshTouch(float fPerFrameTime, float fFactor)
    {
        _eState = BATTLE_MODE_BTN_STATE.NORMAL;

        if (null != _MainObj)
        {
            _MainObj.transform.localScale = Vector3.one;
        }

        if (null != _BackgroundSpr)
        {
            _BackgroundSpr.gameObject.SetActive(true);
            // Dims the current background colour to 30% × fFactor, then tweens back to white ×
            // fFactor. A fFactor of 0.5 (later entries) keeps notes half-bright; 1 makes them full
            // brightness.
            _BackgroundSpr.color = _BackgroundSpr.color * 0.3f * fFactor;

            // Tween length is fPerFrameTime / 128 (0.125 / 16). Example: a 4 s frame gives a
            // 0.03125 s fade.
            TweenColor tc = TweenColor.Begin(_BackgroundSpr.gameObject, fPerFrameTime * 0.125f / 16f, Color.white * fFactor);
            tc.method = UITweener.Method.EaseInOut;
        }
    }

    public override void OnTouch()
    {
        
    }
};

public class BattleHoldNote : BattleModeNote
{
    public UISlicedSprite _BackgroundSpr;
    public byte _bLastCount;

    /// <summary>
    /// Left and right edges of the hold bar in local x. Which edge is judged depends on the sweep
    /// direction and on _bTouch.
    /// </summary>
    public float _fjudgeBeginPosX;
    public float _fjudgeEndPosX;

    /// <summary>
    /// Set on press by BattleModeEvent; only a touched hold is judged on release.
    /// </summary>
    public bool _bTouch;

    public override void InitTouch(Transform Root, Vector3 vPos, float fPerFrameTime, float fFactor)
    {
        // Each held step spans 35 units. Example: _bLastCount=3 at vPos.x=-210 gives width 105,
        // object centre -157.5, begin -210, end -105.
        float fWidth = (float)_bLastCount * 35;

        if (null != _MainObj)
        {
            _MainObj.transform.parent = Root;
            _MainObj.transform.localPosition = new Vector3(vPos.x + fWidth / 2f, vPos.y, vPos.z);
            _fjudgeBeginPosX = vPos.x ;
            _fjudgeEndPosX = vPos.x + fWidth;
        }

        if (null != _BackgroundSpr)
        {
            // The sliced sprite's x scale is set to the bar width, so the background covers
            // exactly begin..end.
            _BackgroundSpr.transform.localScale = new Vector3(fWidth, _BackgroundSpr.transform.localScale.y, _BackgroundSpr.transform.localScale.z);
        }

        RefreshTouch(fPerFrameTime, fFactor);
    }

    public override void RefreshTouch(float fPerFrameTime, float fFactor)
    {
        _eState = BATTLE_MODE_BTN_STATE.NORMAL;

        if (null != _MainObj)
        {
            _MainObj.transform.localScale = Vector3.one;
        }

        if (null != _BackgroundSpr)
        {
            _BackgroundSpr.gameObject.SetActive(true);
            _BackgroundSpr.color = _BackgroundSpr.color * 0.3f * fFactor;

            TweenColor tc = TweenColor.Begin(_BackgroundSpr.gameObject, fPerFrameTime * 0.125f / 16f, Color.white * fFactor);
            tc.method = UITweener.Method.EaseInOut;
        }

        // Re-arming clears the touch mark, so a hold pressed on an earlier sweep must be pressed
        // again.
        _bTouch = false;
    }

    public override void OnTouch()
    {
        
    }
};

public class BattleSliderNote : BattleModeNote
{
    public UISprite _BackgroundSpr;

    public override void InitTouch(Transform Root, Vector3 vPos, float fPerFrameTime, float fFactor)
    {
        if (null != _MainObj)
        {
            _MainObj.transform.parent = Root;
            _MainObj.transform.localPosition = vPos;
        }

        RefreshTouch(fPerFrameTime, fFactor);
    }

    public override void RefreshTouch(float fPerFrameTime, float fFactor)
    {
        _eState = BATTLE_MODE_BTN_STATE.NORMAL;

        if (null != _MainObj)
        {
            _MainObj.transform.localScale = Vector3.one;
        }

        if (null != _BackgroundSpr)
        {
            _BackgroundSpr.gameObject.SetActive(true);
            _BackgroundSpr.color = _BackgroundSpr.color * 0.3f * fFactor;

            TweenColor tc = TweenColor.Begin(_BackgroundSpr.gameObject, fPerFrameTime * 0.125f / 16f, Color.white * fFactor);
            tc.method = UITweener.Method.EaseInOut;
        }
    }

    public override void OnTouch()
    {
        
    }
};

/// <summary>
/// One team member's score state. _lCharId 0 marks an empty slot, which the logic's lookups rely
/// on.
/// </summary>
public class BattleDancePlayer
{
    public BattleDancePlayer()
    {
        Clear();
    }

    public void Clear()
    {
        _lCharId = 0;
        _iScore = 0;
        _szName = string.Empty;
        _szIcon = string.Empty;
        _bSex = 0;
        _iPartScore = 0;
        _sCurrCombo = 0;
        ResetInputRlt();
    }

    /// <summary>
    /// Zeroes all five result counters; ClearRecord calls this at each section start.
    /// </summary>
    public void ResetInputRlt()
    {
        for (int i = 0; i < 5; i++)
        {
            _bInputRlt[i] = 0;
        }
    }

    public long _lCharId;
    public string _szName;
    public string _szIcon;
    public byte _bSex;

    public int _iPartScore;
    public short _sCurrCombo;
    public int _iScore;
    /// <summary>
    /// Per-result counters. SetPlayerScore increments index result-1 for key results 1–4.
    /// </summary>
    public byte[] _bInputRlt = new byte[5];
};

public class BattleDanceTeam
{
    public eBtlTeamType _eTeam;
    public byte _bRank;
    public EScoreRank _eGrade;
    public BattleDancePlayer[] _Player;
    public byte _Victory;

    /// <summary>
    /// Always exactly two players. _eTeam starts as Nothing and Clear leaves it untouched;
    /// UpdateDanceTeamInfo assigns it.
    /// </summary>
    public BattleDanceTeam()
    {
        _Player = new BattleDancePlayer[2];
        for (int i = 0; i < 2; i++)
        {
            _Player[i] = new BattleDancePlayer();
        }

        _eTeam = eBtlTeamType.Nothing;
        Clear();
    }

    public void Clear()
    {
        _bRank = 0;
        _Victory = 0;
        _eGrade = EScoreRank.EScoreRank_NONE;
        for (int i = 0; i < 2; i++)
        {
            _Player[i].Clear();
        }
    }

    /// <summary>
    /// True if any slot holds lCharId. Empty slots hold 0, so passing 0 returns true while any slot
    /// is empty.
    /// </summary>
    public bool IsHaveTimeMember(long lCharId)
    {
        foreach(BattleDancePlayer Player in _Player)
        {
            if (null == Player)
            {
                continue;
            }

            if (Player._lCharId == lCharId)
            {
                return true;
            }
        }

        return false;
    }

};
