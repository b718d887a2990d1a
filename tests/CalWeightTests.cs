/*
 * Checks CalWeight.GetWeightResult, which picks an index by weight from separate arguments or a
 * list: zero-weight entries never come out, every positive one can, and null input or all-zero
 * weights give -1.
 */
using System.Collections.Generic;
using Xunit;

public class CalWeightTests
{
    [Fact]
    public void EntriesWithoutWeightAreNeverPicked()
    {
        for (int i = 0; i < 50; ++i)
        {
            Assert.Equal(1, CalWeight.GetWeightResult(0, 3, 0));
            Assert.Equal(2, CalWeight.GetWeightResult(new List<int> { 0, 0, 5 }));
        }
    }

    [Fact]
    public void EveryWeightedEntryCanBePicked()
    {
        HashSet<int> picked = new HashSet<int>();
        // Draws until both weighted indices, 0 and 2, have appeared, at most 2000 times.
        for (int i = 0; i < 2000 && picked.Count < 2; ++i)
        {
            picked.Add(CalWeight.GetWeightResult(1, 0, 1));
        }
        Assert.Equal(new HashSet<int> { 0, 2 }, picked);
    }

    [Fact]
    public void NoListOrNoWeightGivesMinusOne()
    {
        Assert.Equal(-1, CalWeight.GetWeightResult((int[])null));
        Assert.Equal(-1, CalWeight.GetWeightResult((List<int>)null));
        Assert.Equal(-1, CalWeight.GetWeightResult(0, 0));
    }
}
