/*
 * Checks that Array2Hash, keyed by Id, keeps the earlier of two records sharing an Id rather than
 * overwriting it.
 */
using System.Collections;
using System.Collections.Generic;
using Xunit;

public class PlatformShareReaderTests
{
    [Fact]
    public void Array2HashKeepsTheFirstRecordOfARepeatedId()
    {
        PlatformShareArray shares = new PlatformShareArray();
        shares.VPlatformShare = new List<PlatformShare>();
        shares.VPlatformShare.Add(new PlatformShare { Id = 3, Desc = "first" });
        shares.VPlatformShare.Add(new PlatformShare { Id = 7, Desc = "other" });
        // The repeat of Id 3 makes three records but only two distinct keys.
        shares.VPlatformShare.Add(new PlatformShare { Id = 3, Desc = "second" });
        Hashtable map = new Hashtable();

        PlatformShareReader.Array2Hash(shares, ref map);

        Assert.Equal(2, map.Count);
        Assert.Equal("first", ((PlatformShare)map[3]).Desc);
    }
}
