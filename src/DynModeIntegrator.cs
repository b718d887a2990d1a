/*
 * Keeps one dancer's running score outside DynamicLogicMain: the score of the last input, the
 * total, the combo counts and the last result. Each Add call reads the score options from the data
 * loader and passes them to AddInput. AddInput updates the combos first and then scores the input
 * with the updated counts.
 */
using System.Collections.Generic;

/// <summary>
/// 分数累计: scores one dancer's inputs by the score options, as TraditionMode.CalculateScore does:
/// base score of the input * judge power * (1000 + combo power + perfect combo power), in thousandths.
/// </summary>
public class DynModeIntegrator
{
    private int m_iScore = 0;
    private int m_iTotalScore = 0;
    private int m_iCombo = 0;
    private int m_iPerfectCombo = 0;
    private EInputResult m_eLastInputResult = EInputResult.EInputResult_None;

    // 动感输入: the base score is taken by the input type; nHitCount is the number of hits the note
    // counts for, nBonus a score added to it
    public void AddDynNoteInput(EActiveInputType eInputType, EInputResult eResult, int nHitCount, int nBonus)
    {
        ScoreOption option = GlobalScriptInstanceMgr.Instance._DataLoader.GetScoreOption();
        // A hit count of zero or less is treated as a single hit.
        AddInput(option, false, (int)eInputType, eResult, nHitCount > 0 ? nHitCount : 1);
        // The bonus is added after AddInput has set m_iScore, so Score includes it. It is only
        // given to results ordered above Miss.
        if (eResult > EInputResult.EInputResult_Miss)
        {
            m_iScore += nBonus;
            m_iTotalScore += nBonus;
        }
    }

    // 传统输入
    public void AddTrdNoteInput(EInputResult eResult)
    {
        ScoreOption option = GlobalScriptInstanceMgr.Instance._DataLoader.GetScoreOption();
        // Traditional inputs always use the first entry of Tra2InputBase.
        AddInput(option, true, 0, eResult, 1);
    }

    private void AddInput(ScoreOption option, bool bTrd, int iBaseIndex, EInputResult eResult, int nHitCount)
    {
        m_eLastInputResult = eResult;
        // A miss or no result clears both combos and the last score. The total keeps what it has.
        if (eResult == EInputResult.EInputResult_Miss || eResult == EInputResult.EInputResult_None)
        {
            m_iCombo = 0;
            m_iPerfectCombo = 0;
            m_iScore = 0;
            return;
        }

        // The combo grows by the hit count, so a 3-hit input adds 3. Any result below Perfect
        // breaks only the perfect combo.
        m_iCombo += nHitCount;
        if (eResult >= EInputResult.EInputResult_Perfect)
        {
            m_iPerfectCombo += nHitCount;
        }
        else
        {
            m_iPerfectCombo = 0;
        }

        // The score is cleared before the option checks, so missing options or an index out of
        // range score 0 while the combos still count.
        m_iScore = 0;
        if (null == option)
        {
            return;
        }
        List<int> inputBase = bTrd ? option.Tra2InputBase : option.DYNInputBase;
        if (null == inputBase || iBaseIndex < 0 || iBaseIndex >= inputBase.Count)
        {
            return;
        }
        // This is the index into the judge power list: 2 for Perfect and above, 1 for Great, 0 for
        // anything else.
        int iJudge = (eResult >= EInputResult.EInputResult_Perfect ? 2 : (eResult == EInputResult.EInputResult_Great ? 1 : 0));
        List<int> judgePower = bTrd ? option.Tra2JudgePower : option.DYNJudgePower;
        int iBaseScale = (null != judgePower && iJudge < judgePower.Count) ? judgePower[iJudge] : 0;
        int iComboScale = DynamicLogicMain.GetPower(bTrd ? option.Tra2ComboPower : option.DYNComboPower, m_iCombo);
        int iPerfectComboScale = DynamicLogicMain.GetPower(bTrd ? option.Tra2PerfectComboPower : option.DYNPerfectComboPower, m_iPerfectCombo);

        // The score is truncated before it is multiplied by the hit count. Example: base 100,
        // judge 1200, combo 50, perfect combo 30 gives 100*1.2=120, then 120*1.08=129.6, truncated
        // to 129, then 129*3 hits = 387.
        m_iScore = (int)(inputBase[iBaseIndex] * iBaseScale * 0.001f * (1000 + iComboScale + iPerfectComboScale) * 0.001f) * nHitCount;
        m_iTotalScore += m_iScore;
    }

    // 最后一次输入的得分
    public int Score { get { return m_iScore; } }
    public int TotalScore { get { return m_iTotalScore; } }
    public EInputResult LastInputResult { get { return m_eLastInputResult; } }
}
