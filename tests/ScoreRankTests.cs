/*
 * Checks ScoreRank.GetScoreRank, which picks a rank from the perfect count, the miss count and the
 * total inputs. The thresholds are perfect and miss rates from a ScoreOption that TestDataLoader
 * installs at the start of each test and removes at the end.
 */
using Xunit;

public class ScoreRankTests
{
    static ScoreOption Option()
    {
        ScoreOption option = new ScoreOption();
        option.DYNRank_0_PerfectRate = 0.95;
        option.DYNRank_0_MissRate = 0;
        option.DYNRank_1_PerfectRate = 0.9;
        option.DYNRank_1_MissRate = 0.02;
        option.DYNRank_2_PerfectRate = 0.8;
        option.DYNRank_2_MissRate = 0.05;
        return option;
    }

    [Fact]
    public void RankIsTheFirstWhosePerfectRateIsReachedAndMissRateKept()
    {
        TestDataLoader.Install().ParseThriftScoreOption(TestDataLoader.Bytes(Option()));

        // 96 perfects of 100 is 0.96, at least the 0.95 needed for SSS, with 0 misses.
        Assert.Equal(EScoreRank.EScoreRank_SSS, ScoreRank.GetScoreRank(EDanceMode.DANCE_MODE_DYNAMIC, 96, 0, 100));
        // perfect enough for SSS, but a miss
        Assert.Equal(EScoreRank.EScoreRank_SS, ScoreRank.GetScoreRank(EDanceMode.DANCE_MODE_DYNAMIC, 96, 1, 100));
        // 4 misses of 100 is 0.04, above the 0.02 allowed for SS but within the 0.05 allowed for
        // S.
        Assert.Equal(EScoreRank.EScoreRank_S, ScoreRank.GetScoreRank(EDanceMode.DANCE_MODE_DYNAMIC, 96, 4, 100));
        TestDataLoader.Remove();
    }

    [Fact]
    public void NoInputsOrAModeWithoutRanksGivesC()
    {
        TestDataLoader.Install().ParseThriftScoreOption(TestDataLoader.Bytes(Option()));

        // With zero total inputs there are no rates to compare, and the rank is C.
        Assert.Equal(EScoreRank.EScoreRank_C, ScoreRank.GetScoreRank(EDanceMode.DANCE_MODE_DYNAMIC, 0, 0, 0));
        // No thresholds were set for the lovers dynamic mode, so even 100 perfects of 100 give C.
        Assert.Equal(EScoreRank.EScoreRank_C, ScoreRank.GetScoreRank(EDanceMode.DANCE_MODE_LOVERS_DYNAMIC, 100, 0, 100));
        TestDataLoader.Remove();
    }
}
