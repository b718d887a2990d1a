/*
 * Checks that a known channel value is named by the F-value manager and that an unknown one gives
 * "Other".
 */
using Xunit;

public class FValueManagerTests
{
    [Fact]
    public void KnownChannelValueGivesItsNameAndAnyOtherGivesOther()
    {
        Assert.Equal("AppStoreChannel", FValueManager.Instance.FindFValue("818000801"));
        Assert.Equal("Other", FValueManager.Instance.FindFValue("818009999"));
    }
}
