using UnityEngine;
using Xunit;

// The channel SDK's login callback: only code 0 hands the account and token to the channel logic.
public class DownjoyChannelEventTests
{
    [Fact]
    public void OnlyASuccessfulLoginStoresTheAccount()
    {
        EngineLoop.Reset();
        DownjoyChannelEvent events = new GameObject("DownjoyChannel").AddComponent<DownjoyChannelEvent>();
        DownjoyChannelLogic logic = DownjoyChannelLogic.Instance;

        events.OnLogin("{\"code\":-100,\"errorMsg\":\"cancelled\"}");
        Assert.Equal(string.Empty, logic.mid);

        events.OnLogin("{\"code\":0,\"mid\":\"m7\",\"username\":\"a\",\"nickname\":\"b\",\"token\":\"t7\"}");
        Assert.Equal("m7", logic.mid);
        Assert.Equal("t7", logic.token);

        logic.mid = logic.token = string.Empty;
        EngineLoop.Reset();
    }
}
