/*
 * Feeds the login-state callback "1" and then "2", and checks that only "1" leaves the logic
 * singleton's logged-in flag set.
 */
using UnityEngine;
using Xunit;

// The channel SDK's login-state callbacks, which arrive as plain strings.
public class NODJChannelEventTests
{
    [Fact]
    public void OnlyOneMeansLoggedIn()
    {
        // The engine loop is reset before and after, so each test starts from the same loop state.
        EngineLoop.Reset();
        NODJChannelEvent events = new GameObject("NODJChannel").AddComponent<NODJChannelEvent>();

        events.CallBack_DJIsLogin("1");
        Assert.True(NODJChannelLogic.Instance.bLogin);
        events.CallBack_DJIsLogin("2");
        Assert.False(NODJChannelLogic.Instance.bLogin);

        EngineLoop.Reset();
    }
}
