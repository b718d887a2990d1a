/*
 * Checks how TrieFilter finds the keys added to it in a text, and how it masks, lists and detects
 * them.
 */
using System.Collections.Generic;
using Xunit;
using Zentetra.Util;

public class TrieFilterTests
{
    private static TrieFilter Filter(params string[] keys)
    {
        TrieFilter filter = new TrieFilter();
        foreach (string key in keys)
        {
            filter.AddKey(key);
        }
        return filter;
    }

    [Fact]
    public void ReplaceMasksTheLongestKeyAtEachPlace()
    {
        TrieFilter filter = Filter("ab", "abcd", "x");
        // At 0 the longer "abcd" is masked, not just "ab". Then e stays and x and ab are masked.
        // In "abc" only "ab" matches, so c is kept.
        Assert.Equal("****e***", filter.Replace("abcdexab", '*'));
        Assert.Equal("**c", filter.Replace("abc", '*'));
    }

    [Fact]
    public void FindAllGivesEachMatchOnceWithoutOverlap()
    {
        TrieFilter filter = Filter("aa", "aab");
        // aab matches at 0 and aa at 3; the last a alone is too short to match.
        Assert.Equal(new List<string> { "aab", "aa" }, filter.FindAll("aabaaa"));
        Assert.Equal("aab", filter.FindOne("xaabq"));
    }

    [Fact]
    public void TextWithoutKeysIsClean()
    {
        TrieFilter filter = Filter("bad");
        // The space inside "ba d" splits the key, so it does not match.
        Assert.False(filter.HasBadWord("ba d"));
        Assert.True(filter.HasBadWord("so bad"));
        Assert.Null(filter.FindOne(""));
        Assert.Equal("fine", filter.Replace("fine", '*'));
    }
}
