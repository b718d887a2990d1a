using System.Collections;
using System.Net;
using Xunit;

public class IntegralWallLogicTests
{
    static ArrayList OneAd()
    {
        Hashtable ad = new Hashtable();
        ad["adid"] = "a1";
        ad["ad_copy"] = "copy";
        ad["point"] = "25";
        ad["pkg_size"] = 1024;
        ad["os_targeting"] = new ArrayList { "ios6", "ios7" };
        return new ArrayList { ad };
    }

    [Fact]
    public void AnAnsweredListReplacesTheAdsWithTheParsedOnes()
    {
        IntegralWallLogic logic = IntegralWallLogic.Instance;
        logic.mAdData.Clear();
        logic.mAdData.Add(new IntegralWallLogic.AdData());

        logic.RevAdLst(HttpStatusCode.OK, null, OneAd());

        IntegralWallLogic.AdData ad = Assert.Single(logic.mAdData);
        Assert.Equal("a1", ad.adid);
        Assert.Equal("copy", ad.adCopy);
        Assert.Equal(25, ad.point);
        Assert.Equal(1024, ad.pkgSize);
        Assert.Equal(new[] { "ios6", "ios7" }, ad.osTargeting);
        Assert.Equal(string.Empty, ad.clickUrl);
    }

    [Fact]
    public void AFailedRequestKeepsTheAdsItHad()
    {
        IntegralWallLogic logic = IntegralWallLogic.Instance;
        logic.mAdData.Clear();
        logic.mAdData.Add(new IntegralWallLogic.AdData());

        logic.RevAdLst(HttpStatusCode.NotFound, null, OneAd());

        Assert.Equal(string.Empty, Assert.Single(logic.mAdData).adid);
    }
}
