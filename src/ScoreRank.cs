/*
 * Grades a song result for a dance mode. Reads rank thresholds from the ScoreOption held by the
 * global data loader, converts perfect and miss counts into rates over all inputs, then walks the
 * mode's tiers from SSS down to C. The first tier whose minimum perfect rate and maximum miss rate
 * are both met decides the grade, and C is returned whenever nothing matches.
 */
using System.Xml.Serialization;

//每首歌的评级要求
public class ScoreRank
{

    public ScoreRank()
    {

    }

    public static EScoreRank GetScoreRank(EDanceMode eMode, int iPerfectTotal, int iMissTotal, int iInputTotal)
    {
        ScoreOption option = GlobalScriptInstanceMgr.Instance._DataLoader.GetScoreOption();
        // Without loaded thresholds there is nothing to compare against, so the lowest grade is
        // returned instead of failing.
        if (option == null)
        {
            return EScoreRank.EScoreRank_C;
        }

        // Guards the division below; zero inputs would otherwise give NaN or infinite rates.
        if (iInputTotal==0)
        {
            return EScoreRank.EScoreRank_C;
        }

        // Float casts avoid integer division; 90 perfects and 5 misses out of 100 inputs give
        // PerfectRate 0.9 and MissRate 0.05.
        float PerfectRate = (float)iPerfectTotal / (float)iInputTotal;
        float MissRate = (float)iMissTotal / (float)iInputTotal;

        switch (eMode)
        {
            case EDanceMode.DANCE_MODE_DYNAMIC:
                {

                    // Tier order matters: a result meeting several tiers gets the highest one
                    // checked first.
                    if (PerfectRate >= option.DYNRank_0_PerfectRate && MissRate <= option.DYNRank_0_MissRate)
                    {
                        return EScoreRank.EScoreRank_SSS;
                    }
                    if (PerfectRate >= option.DYNRank_1_PerfectRate && MissRate <= option.DYNRank_1_MissRate)
                    {
                        return EScoreRank.EScoreRank_SS;
                    }
                    if (PerfectRate >= option.DYNRank_2_PerfectRate && MissRate <= option.DYNRank_2_MissRate)
                    {
                        return EScoreRank.EScoreRank_S;
                    }
                    if (PerfectRate >= option.DYNRank_3_PerfectRate && MissRate <= option.DYNRank_3_MissRate)
                    {
                        return EScoreRank.EScoreRank_A;
                    }
                    if (PerfectRate >= option.DYNRank_4_PerfectRate && MissRate <= option.DYNRank_4_MissRate)
                    {
                        return EScoreRank.EScoreRank_B;
                    }
                    if (PerfectRate >= option.DYNRank_5_PerfectRate && MissRate <= option.DYNRank_5_MissRate)
                    {
                        return EScoreRank.EScoreRank_C;
                    }
                   }
                // Reached when no dynamic tier matched; control falls through to the final C.
                break;
            case EDanceMode.DANCE_MODE_TRADITIONAL:
                {

                        // Traditional mode uses the TRA2 thresholds in the same best-to-worst
                        // order.
                        if (PerfectRate >= option.TRA2Rank_0_PerfectRate && MissRate <= option.TRA2Rank_0_MissRate)
                        {
                        return EScoreRank.EScoreRank_SSS;
                    }
                    if (PerfectRate >= option.TRA2Rank_1_PerfectRate && MissRate <= option.TRA2Rank_1_MissRate)
                    {
                        return EScoreRank.EScoreRank_SS;
                    }
                    if (PerfectRate >= option.TRA2Rank_2_PerfectRate && MissRate <= option.TRA2Rank_2_MissRate)
                    {
                        return EScoreRank.EScoreRank_S;
                    }
                    if (PerfectRate >= option.TRA2Rank_3_PerfectRate && MissRate <= option.TRA2Rank_3_MissRate)
                    {
                        return EScoreRank.EScoreRank_A;
                    }
                    if (PerfectRate >= option.TRA2Rank_4_PerfectRate && MissRate <= option.TRA2Rank_4_MissRate)
                    {
                        return EScoreRank.EScoreRank_B;
                    }
                    if (PerfectRate >= option.TRA2Rank_5_PerfectRate && MissRate <= option.TRA2Rank_5_MissRate)
                    {
                        return EScoreRank.EScoreRank_C;
                    }

                }
                break;
            // Any other mode gets C without looking at the rates.
            default:
                {
                    return EScoreRank.EScoreRank_C;
                }
        }
        return EScoreRank.EScoreRank_C;
    }
}
