/*
 * Feeds judged notes to the dynamic-mode integrator under one score option and checks its per-note
 * Score, running TotalScore and last result. The option gives a click a base of 100 and a many-hit
 * note a base of 600. It sets judge powers of 500, 800 and 1000, and from a combo rank of 2 it
 * adds combo powers of 100 and 50.
 */
using System.Collections.Generic;
using Xunit;

public class DynModeIntegratorTests
{
    /// <summary>
    /// Builds the score option used by both tests. The combo and perfect-combo powers apply only
    /// from rank 2, so the first note of a streak gets neither.
    /// </summary>
    static ScoreOption Option()
    {
        ScoreOption option = new ScoreOption();
        option.DYNInputBase = new List<int> { 100, 200, 300, 400, 500, 600 };
        option.DYNJudgePower = new List<int> { 500, 800, 1000 };
        ScoreComboPower combo = new ScoreComboPower();
        combo.RankMin = 2;
        combo.RankMax = 99;
        combo.Value = 100;
        ScoreComboPower perfectCombo = new ScoreComboPower();
        perfectCombo.RankMin = 2;
        perfectCombo.RankMax = 99;
        perfectCombo.Value = 50;
        option.DYNComboPower = new List<ScoreComboPower> { combo };
        option.DYNPerfectComboPower = new List<ScoreComboPower> { perfectCombo };
        return option;
    }

    [Fact]
    public void PerfectStreakGainsTheComboPowersAndAMissStartsItAgain()
    {
        // The option is serialised and parsed into the installed loader, which is where the
        // integrator reads its powers. Remove at the end takes it away again.
        TestDataLoader.Install().ParseThriftScoreOption(TestDataLoader.Bytes(Option()));
        DynModeIntegrator integrator = new DynModeIntegrator();

        integrator.AddDynNoteInput(EActiveInputType.EAIT_Click, EInputResult.EInputResult_Perfect, 1, 0);
        Assert.Equal(100, integrator.Score);
        integrator.AddDynNoteInput(EActiveInputType.EAIT_Click, EInputResult.EInputResult_Perfect, 1, 0);
        // The second perfect in a row reaches rank 2: 100 × 1000/1000 × (1000 + 100 + 50)/1000 =
        // 115.
        Assert.Equal(115, integrator.Score);
        integrator.AddDynNoteInput(EActiveInputType.EAIT_Click, EInputResult.EInputResult_Miss, 1, 0);
        // A miss scores nothing and ends the streak.
        Assert.Equal(0, integrator.Score);
        integrator.AddDynNoteInput(EActiveInputType.EAIT_Click, EInputResult.EInputResult_Perfect, 1, 0);

        // The streak started again, so this perfect is back at 100 with no combo power. The total
        // is 100 + 115 + 0 + 100 = 315.
        Assert.Equal(100, integrator.Score);
        Assert.Equal(315, integrator.TotalScore);
        TestDataLoader.Remove();
    }

    [Fact]
    public void NoteOfManyHitsCountsEachHitAndItsBonusOnlyWhenHit()
    {
        TestDataLoader.Install().ParseThriftScoreOption(TestDataLoader.Bytes(Option()));
        DynModeIntegrator integrator = new DynModeIntegrator();

        // 600 * 800/1000 * (1000 + 100)/1000 for each of 3 hits, then the bonus
        integrator.AddDynNoteInput(EActiveInputType.EAIT_ConsecutiveHits, EInputResult.EInputResult_Great, 3, 20);
        // Each hit is 600 × 800/1000 = 480, then 480 × 1100/1000 = 528. Three hits give 1584, and
        // the bonus of 20 makes 1604.
        Assert.Equal(1604, integrator.Score);
        integrator.AddDynNoteInput(EActiveInputType.EAIT_ConsecutiveHits, EInputResult.EInputResult_Miss, 3, 20);

        // The missed note adds neither its hits nor its bonus, so the total is still only the
        // first note's 1604.
        Assert.Equal(1604, integrator.TotalScore);
        Assert.Equal(EInputResult.EInputResult_Miss, integrator.LastInputResult);
        TestDataLoader.Remove();
    }
}
