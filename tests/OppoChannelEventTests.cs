/*
 * Sends the user-info JSON twice. With an empty tokenSecret, nothing is stored and userId stays
 * empty. With all three values filled, the id, key and secret are copied onto the logic singleton.
 */
using UnityEngine;
using Xunit;

// The channel SDK's user-info callback, which hands the login credentials to the channel logic.
public class OppoChannelEventTests
{
    [Fact]
    public void UserInfoIsStoredOnlyWhenAllThreeValuesCame()
    {
        EngineLoop.Reset();
        OppoChannelEvent events = new GameObject("OppoChannel").AddComponent<OppoChannelEvent>();
        OppoChannelLogic logic = OppoChannelLogic.Instance;

        events.OnGetUserInfo("{\"userid\":\"u1\",\"tokenKey\":\"k1\",\"tokenSecret\":\"\"}");
        Assert.Equal(string.Empty, logic.userId);

        events.OnGetUserInfo("{\"userid\":\"u1\",\"tokenKey\":\"k1\",\"tokenSecret\":\"s1\"}");
        Assert.Equal("u1", logic.userId);
        Assert.Equal("k1", logic.tokenkey);
        Assert.Equal("s1", logic.tokenSecret);

        // The three fields are emptied afterwards, because the empty-userId check above depends on
        // them starting empty.
        logic.userId = logic.tokenkey = logic.tokenSecret = string.Empty;
        EngineLoop.Reset();
    }
}
