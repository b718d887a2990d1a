/*
 * Top-one summary variant with an extra public sex field that defaults to 2.
 */
using UnityEngine;

[AddComponentMenu("rrmusic/Ranking/RankingTopOneBySexSummary")]
public class RankingTopOneBySexSummary : RankingTopOneSummary  {
    public int mSex = 2;

}
