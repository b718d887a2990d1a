using UnityEngine;
using Xunit;

public class UcChannelEventTests
{
    [Fact]
    public void OnlyASuccessfulLoginAsksTheSdkForTheSessionId()
    {
        GameObject obj = new GameObject("UCChannel");
        UcChannelEvent events = obj.AddComponent<UcChannelEvent>();
        int before = UcChannelLogic.Instance.m_InvokingUcCount;

        events.CallBack_Loginfin("{\"code\":1}");
        Assert.Equal(before, UcChannelLogic.Instance.m_InvokingUcCount);

        // The SDK stand-in has no session to give, so the sid stays unset and no login follows.
        events.CallBack_Loginfin("{\"code\":0}");
        Assert.Equal(before + 1, UcChannelLogic.Instance.m_InvokingUcCount);
        Assert.True(string.IsNullOrEmpty(UcChannelLogic.Instance.m_Sid));
        Object.DestroyImmediate(obj);
    }
}
