using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using ZenmeTec;

public class UcChannelEventTests
{
    // A successful channel login asks the SDK (its stand-in, reached through the engine's Java bridge) for the
    // session id, and the game login then sends that id to the server as the channel login (here a later login, which
    // sends it at once, and then on connecting); a failed one asks nothing.
    [Fact]
    public void ChannelSignInSendsTheSdksSessionIdToTheServer()
    {
        System.Reflection.Assembly.Load("UcSdk");
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        Environment.SetEnvironmentVariable("GAME_ACCOUNT", "carol");
        try
        {
            ClientLogin login = ClientLoginTests.BuildScene();
            TestDataLoader.FindObjects();
            ClientLogin.FirstLogin = false;
            UcChannelEvent events = new GameObject("UCChannel").AddComponent<UcChannelEvent>();
            int before = UcChannelLogic.Instance.m_InvokingUcCount;

            events.CallBack_Loginfin("{\"code\":1}");
            Assert.Equal(before, UcChannelLogic.Instance.m_InvokingUcCount);
            Assert.True(string.IsNullOrEmpty(UcChannelLogic.Instance.m_Sid));

            events.CallBack_Loginfin("{\"code\":0}");
            Assert.Equal("carol", UcChannelLogic.Instance.m_Sid);

            ClientLoginTests.Frames(70);
            login.eLoginType = ClientLogin.LoginType.LOGIN_TYPE_CHANNEL;
            login.OnLogin("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port.ToString(), "localhost");
            ClientLoginTests.RunUntil(listener.Pending);
            Socket server = listener.AcceptSocket();
            CSChannelUserLoginMsg sent = ClientLoginTests.Read<CSChannelUserLoginMsg>(server, new List<byte>(), 200);
            Assert.Equal(ChannelCode.UC, sent.ChannelCode);
            Assert.Equal("carol", sent.UcParam.Sid);
        }
        finally
        {
            listener.Stop();
            Environment.SetEnvironmentVariable("GAME_ACCOUNT", null);
            UcChannelLogic.Instance.m_Sid = null;
            ClientLoginTests.CleanUp();
        }
    }
}
