using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;
using ZenmeTec;

public class ClientLoginTests
{
    // /CommonScript/ClientNetwork with ClientNetwork and ClientLogin, and /CommonScript/OfflinePlay, as the first scene has them.
    internal static ClientLogin BuildScene()
    {
        EngineLoop.Reset();
        GameObject common = new GameObject("CommonScript");
        GameObject net = new GameObject("ClientNetwork");
        net.transform.parent = common.transform;
        net.AddComponent<ClientNetwork>();
        GameObject offline = new GameObject("OfflinePlay");
        offline.transform.parent = common.transform;
        offline.AddComponent<OfflinePlay>();
        ClientLogin login = net.AddComponent<ClientLogin>();
        Frames(1);
        return login;
    }

    internal static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
        {
            EngineLoop.RunFrame(1f / 30f);
            Thread.Sleep(5);
        }
    }

    internal static void RunUntil(Func<bool> done)
    {
        for (int i = 0; i < 400 && !done(); i++)
        {
            Frames(1);
        }
        Assert.True(done());
    }

    // Runs frames until the client sends a message of type T (the bytes read kept in received); the ones before it are passed over.
    internal static T Read<T>(Socket server, List<byte> received, int nFrames) where T : Thrift.Protocol.TBase, new()
    {
        short wanted = CSMessageHelper.getMessageType(typeof(T));
        byte[] buffer = new byte[4096];
        for (int i = 0; i < nFrames; i++)
        {
            short msgType;
            byte[] body;
            while (SocketClient.ReadFrame(received, out msgType, out body))
            {
                if (msgType == wanted)
                {
                    T msg = new T();
                    ClientThriftSerialize.DeSerialize(msg, body);
                    return msg;
                }
            }
            Frames(1);
            while (server.Available > 0)
            {
                received.AddRange(new ArraySegment<byte>(buffer, 0, server.Receive(buffer)));
            }
        }
        throw new Exception(typeof(T).Name + " was not sent");
    }

    // Logs in with an account against a server listening on this machine; returns the server's side once the login message is read.
    internal static Socket LoginTo(ClientLogin login, TcpListener listener)
    {
        login.eLoginType = ClientLogin.LoginType.LOGIN_TYPE_NORMAL;
        login.TemporaryAcc = "dancer";
        login.TemporaryPsw = "secret";
        login.OnLogin("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port.ToString(), "localhost");
        RunUntil(listener.Pending);
        Socket server = listener.AcceptSocket();
        server.ReceiveTimeout = 10000;

        List<byte> received = new List<byte>();
        byte[] buffer = new byte[4096];
        short msgType;
        byte[] body;
        while (!SocketClient.ReadFrame(received, out msgType, out body))
        {
            Frames(1);
            if (server.Available > 0)
            {
                received.AddRange(new ArraySegment<byte>(buffer, 0, server.Receive(buffer)));
            }
        }
        Assert.Equal(CSMessageHelper.getMessageType(typeof(CSUserPasswdMsg)), msgType);
        CSUserPasswdMsg cs = new CSUserPasswdMsg();
        ClientThriftSerialize.DeSerialize(cs, body);
        Assert.Equal("dancer", cs.Name);
        Assert.Equal("secret", cs.Passwd);
        Assert.False(cs.Reconnect);
        return server;
    }

    internal static void CleanUp()
    {
        EngineLoop.Reset();
        OfflinePlay.Offline = false;
        ClientLogin.Account = string.Empty;
        ClientLogin.Password = string.Empty;
        ClientLogin.SelSrvName = ClientLogin.SelLineName = ClientLogin.SelLineGsId = string.Empty;
        ClientLogin.GameServerLst.Clear();
        ControlPlayer.UserInfo = null;
        ClientLogin.FirstLogin = true;
        // The login message's send interval, kept per message type on the clock that EngineLoop.Reset restarts.
        ((IDictionary)typeof(CommonHeader).GetField("gMap_SendMsgTick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null)).Clear();
        // The chat contacts that a login makes listen for the friend and guild events, which they can only take in a scene.
        ChatContactInfoMgr contacts = ChatContactInfoMgr.Instance;
        IDictionary map = (IDictionary)typeof(EventMgr).GetField("m_mapHandler", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(EventMgr.Instance);
        foreach (List<HandleEvent> handlers in map.Values)
        {
            handlers.RemoveAll(h => h.Target == contacts);
        }
    }

    // The login message goes out once connected; the server's user info takes the player online under that account.
    [Fact]
    public void LoginSendsTheAccountAndTheServersUserInfoTakesThePlayerOnline()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            ClientLogin login = BuildScene();
            OfflinePlay.Offline = true;
            Socket server = LoginTo(login, listener);

            SCUserInfoMsg info = new SCUserInfoMsg();
            info.CharId = 7;
            info.Name = "Dancer";
            server.Send(SocketClient.BuildFrame(SCMessageType.SC_USER_INFO_MSG, info));
            RunUntil(() => !OfflinePlay.Offline);

            Assert.Equal("dancer", ClientLogin.Account);
            Assert.Equal("secret", ClientLogin.Password);
            Assert.Equal(7, ControlPlayer.UserInfo.CharId);
        }
        finally
        {
            listener.Stop();
            CleanUp();
        }
    }

    // The gateway (the setting GAME_GATEWAY_URL) lists the servers; choosing an open line hands its open login server to
    // ClientNetwork, choosing a closed one starts no login.
    [Fact]
    public void GatewayAnswerHandsTheChosenLinesLoginServerToClientNetwork()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        string gateway = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        HttpListener http = new HttpListener();
        http.Prefixes.Add(gateway + "/");
        http.Start();
        Environment.SetEnvironmentVariable("GAME_GATEWAY_URL", gateway);
        try
        {
            Thread serve = new Thread(() =>
            {
                HttpListenerContext context;
                try { context = http.GetContext(); } catch (Exception) { return; }
                byte[] answer = Encoding.UTF8.GetBytes("{\"status\":0,\"regionList\":[{\"wsName\":\"Local\",\"domain\":\"localhost\"," +
                    "\"gameLines\":[{\"gsId\":\"11\",\"name\":\"Line 1\",\"state\":1},{\"gsId\":\"12\",\"name\":\"Line 2\",\"state\":3}]," +
                    "\"loginServers\":[{\"ip\":\"127.0.0.2\",\"port\":6002,\"isOpen\":false},{\"ip\":\"localhost\",\"port\":6001,\"isOpen\":true}]}]}");
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            });
            serve.Start();
            ClientLogin login = BuildScene();
            login.OnStartLoginClick(ClientLogin.LoginType.LOGIN_TYPE_NORMAL, "dancer", "secret");
            // The answer is read on the request's thread, under the login lock, and marked received after the list is
            // filled; the screen offers the lines once the frames after it have passed that mark.
            RunUntil(() => ClientLogin.GameServerLst.Count == 1);
            lock (typeof(ClientLogin).GetField("_LoginLock", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null))
            {
            }
            RunUntil(login.CanClickLogin);

            // A closed line starts no login: the login can still be clicked.
            login.SelectServerLogin("Local", "Line 2", "12");
            Assert.True(login.CanClickLogin());

            login.SelectServerLogin("Local", "Line 1", "11");

            ClientNetwork network = login.GetComponent<ClientNetwork>();
            Assert.Equal("localhost", network.IPAddr);
            Assert.Equal("6001", network.ServerPort);
            Assert.False(login.CanClickLogin());
        }
        finally
        {
            Environment.SetEnvironmentVariable("GAME_GATEWAY_URL", null);
            http.Close();
            CleanUp();
        }
    }

    // A gateway that takes the request and never answers: at the request's timeout the connection timed out, and the login
    // tells that the server list could not be reached.
    [Fact]
    public void SilentGatewayIsToldAtTheRequestsTimeout()
    {
        TcpListener gateway = new TcpListener(IPAddress.Loopback, 0);
        gateway.Start();
        Environment.SetEnvironmentVariable("GAME_GATEWAY_URL", "http://127.0.0.1:" + ((IPEndPoint)gateway.LocalEndpoint).Port);
        try
        {
            DanceScene.Build(new ScoreOption());
            RunUntil(GlobalScriptInstanceMgr.Instance._DataLoader.IsFirstDataLoad);
            GameObject.Find("/CommonScript/ClientNetwork").GetComponent<ClientLogin>().OnStartLoginClick(ClientLogin.LoginType.LOGIN_TYPE_NORMAL, "dancer", "secret");

            Func<string, bool> tip = text => Array.Exists(GameObject.Find("/UI Root (2D)/UICamera/Anchor/UIRootPanel/PublicUI(Clone)/SysTip")
                .GetComponentsInChildren<UILabel>(true), l => l.text == text);
            RunUntil(() => GameObject.Find("/UI Root (2D)/UICamera/Anchor/UIRootPanel/PublicUI(Clone)/SysTip") != null);
            RunUntil(() => tip("The server list could not be reached.") && tip("The connection timed out."));
        }
        finally
        {
            Environment.SetEnvironmentVariable("GAME_GATEWAY_URL", null);
            gateway.Stop();
            MessageBox.Instance.ForceHideAll(true);
            CleanUp();
            DanceScene.Clear();
        }
    }

    // No server at the address: the login gives up waiting and can be clicked again.
    [Fact]
    public void RefusedConnectionLetsThePlayerLogInAgain()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        string port = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
        listener.Stop();
        try
        {
            ClientLogin login = BuildScene();
            login.eLoginType = ClientLogin.LoginType.LOGIN_TYPE_NORMAL;
            login.OnLogin("127.0.0.1", port, "localhost");
            Assert.False(login.CanClickLogin());

            RunUntil(login.CanClickLogin);
            Assert.False(login.GetComponent<ClientNetwork>().IsConnected());
        }
        finally
        {
            CleanUp();
        }
    }
}
