/*
 * Picks a random index with probability proportional to its weight, with one overload for an int
 * array and one for an int list.
 */
using System;
using System.Collections.Generic;




public static class CalWeight {
    //权重值相加的合为一个区间
    //在权重总值的区间产生一个随机值
    //返回区间对应的值
    public static int GetWeightResult(params int[] WeightLst)
    {
        // A null list returns -1 and draws no random number.
        if (WeightLst == null)
            return -1;

        int iWeightMax = 0;
        for (int i = 0; i < WeightLst.Length; i++)
            iWeightMax += WeightLst[i];

        // Unity's integer Random.Range excludes its upper bound, so the draw runs from 1 to the
        // total. For weights {2,3} the total is 5: a draw of 1–2 returns 0 and 3–5 returns 1.
        int iRandWeight = UnityEngine.Random.Range(1, iWeightMax + 1);

        int i1 = 0;
        for (int i = 0; i < WeightLst.Length; i++) {
            i1 += WeightLst[i];
            if (i1 >= iRandWeight)
                return i;
        }

        // Reached when the total is zero, for example with an empty list or all-zero weights.
        return -1;
    }




    public static int GetWeightResult(List<int> WeightLst)
    {
        if (WeightLst == null)
            return -1;

        int iWeightMax = 0;
        for (int i = 0; i < WeightLst.Count; i++)
            iWeightMax += WeightLst[i];

        int iRandWeight = UnityEngine.Random.Range(1, iWeightMax + 1);

        int i1 = 0;
        for (int i = 0; i < WeightLst.Count; i++)
        {
            i1 += WeightLst[i];
            if (i1 >= iRandWeight)
                return i;
        }

        return -1;
    }
}
