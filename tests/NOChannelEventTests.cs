/*
 * Checks that the init callback, given its result as JSON, sets the channel logic's ready flag
 * only for code 0.
 */
using UnityEngine;
using Xunit;

public class NOChannelEventTests
{
    [Fact]
    public void InitCallbackMarksTheSdkReadyOnlyForCodeZero()
    {
        GameObject obj = new GameObject("NOChannel");
        NOChannelEvent events = obj.AddComponent<NOChannelEvent>();
        // The flag lives on a shared singleton, so it is cleared first and the code 1 check starts
        // from false.
        NOChannelLogic.Instance.m_bNoInit = false;

        events.CallBack_NOInitFin("{\"code\":1}");
        Assert.False(NOChannelLogic.Instance.m_bNoInit);

        events.CallBack_NOInitFin("{\"code\":0}");
        Assert.True(NOChannelLogic.Instance.m_bNoInit);
        Object.DestroyImmediate(obj);
    }
}
