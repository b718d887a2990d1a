using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using UnityEngine;
using Xunit;
using ZenmeTec;

public class ChannelJobTests
{
    // Once the server's user info takes the player in, the game tells the UC SDK (its stand-in, reached
    // through the engine's Java bridge) the zone it entered: server name, role id and role name.
    [Fact]
    public void EnteringTheGameSendsTheZoneNoticeToTheChannelSdk()
    {
        System.Reflection.Assembly.Load("UcSdk");
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        TextWriter log = Console.Error;
        StringWriter written = new StringWriter();
        Console.SetError(written);
        try
        {
            ClientLogin.SelSrvName = "Local";
            PlayerChatTests.SignIn(listener);
        }
        finally
        {
            Console.SetError(log);
            PlayerChatTests.SignOut(listener);
        }
        Assert.Contains("UC zone: Local 7 Dancer", written.ToString());
    }
}

public class BindJobTests
{
    // The bind screen sends nothing while the account is empty; with an account and a password typed it
    // sends both, and the server's yes makes them the account that the next login uses.
    [Fact]
    public void BindScreenSendsTheTypedAccountAndPassword()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            PlayerChatTests.SignIn(listener);
            // The lobby that the sign-in leads to replaces the screens open then: it comes first.
            for (int i = 0; i < 200 && GameObject.Find(Root + "GameMain(Clone)") == null; i++)
            {
                ClientLoginTests.Frames(1);
            }
            // The logic keeps the scene's objects that it finds when made: made again in this scene.
            typeof(BindLogic).GetConstructor(Type.EmptyTypes).Invoke(BindLogic.Instance, null);
            BindLogic.Instance.OpenBindUI();
            ClientLoginTests.RunUntil(() => GameObject.Find(Path + "BindButton") != null);

            UICamera.Click(GameObject.Find(Path + "BindButton"));
            UICamera.Type(GameObject.Find(Path + "Middle/AccountInput"), "nova_dancer\n");
            UICamera.Type(GameObject.Find(Path + "Middle/PasswordInput"), "secret1\n");
            UICamera.Click(GameObject.Find(Path + "BindButton"));
            CSTempUserBindMsg sent = PlayerChatTests.Expect<CSTempUserBindMsg>();
            Assert.Equal("nova_dancer", sent.UserName);
            Assert.Equal("secret1", sent.Pswd);

            SCTempUserBindResMsg answer = new SCTempUserBindResMsg();
            answer.Result = 1;
            PlayerChatTests.Receive(SCMessageType.SC_TEMP_USER_BIND_RES_MSG, answer, () => BindLogic.Instance.IsCanBind);
            Assert.Equal("nova_dancer", GlobalScriptInstanceMgr.Instance._ClientLogin.TemporaryAcc);
            Assert.Equal("secret1", GlobalScriptInstanceMgr.Instance._ClientLogin.TemporaryPsw);
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }

    // A confirmation that differs from the password stops the register screen: no register request leaves for the
    // passport host until the two agree.
    [Fact]
    public void RegisterWaitsForTheConfirmationToMatchThePassword()
    {
        OnRegisterScreen(asked =>
        {
            UICamera.Type(GameObject.Find(RegisterPath + "Middle/AccountInput"), "nova_dancer\n");
            UICamera.Type(GameObject.Find(RegisterPath + "Middle/PasswordInput"), "secret1\n");
            UICamera.Type(GameObject.Find(RegisterPath + "Middle/ConfirmPasswordInput"), "secret2\n");
            UICamera.Click(GameObject.Find(RegisterPath + "OKButton"));
            UICamera.Type(GameObject.Find(RegisterPath + "Middle/PasswordInput"), "\b2\n");
            UICamera.Click(GameObject.Find(RegisterPath + "OKButton"));
            ClientLoginTests.RunUntil(() => Registers(asked).Count == 1);
            ClientLoginTests.Frames(30);
            Assert.Equal(new[] { "secret2" }, Registers(asked).ConvertAll(query => query["password"]));
        });
    }

    // The register request carries the account and password as typed: a plus sign in the password reaches the
    // passport host as a plus, not as a space.
    [Fact]
    public void RegisterSendsThePasswordAsTyped()
    {
        OnRegisterScreen(asked =>
        {
            UICamera.Type(GameObject.Find(RegisterPath + "Middle/AccountInput"), "nova_dancer\n");
            UICamera.Type(GameObject.Find(RegisterPath + "Middle/PasswordInput"), "dance+1\n");
            UICamera.Type(GameObject.Find(RegisterPath + "Middle/ConfirmPasswordInput"), "dance+1\n");
            UICamera.Click(GameObject.Find(RegisterPath + "OKButton"));
            ClientLoginTests.RunUntil(() => Registers(asked).Count == 1);
            Assert.Equal("nova_dancer", Registers(asked)[0]["name"]);
            Assert.Equal("dance+1", Registers(asked)[0]["password"]);
        });
    }

    // The job on the register part of the bind screen, signed in, with the passport host's requests noted in asked.
    static void OnRegisterScreen(Action<List<string>> job)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        TcpListener passport = new TcpListener(IPAddress.Loopback, 0);
        IWebProxy direct = WebRequest.DefaultWebProxy;
        List<string> asked = Passport(passport);
        try
        {
            OpenRegister(listener);
            job(asked);
        }
        finally
        {
            WebRequest.DefaultWebProxy = direct;
            passport.Stop();
            PlayerChatTests.SignOut(listener);
        }
    }

    // Signed in, the lobby up, the bind screen opened and switched to its register part.
    static void OpenRegister(TcpListener listener)
    {
        PlayerChatTests.SignIn(listener);
        for (int i = 0; i < 200 && GameObject.Find(Root + "GameMain(Clone)") == null; i++)
        {
            ClientLoginTests.Frames(1);
        }
        typeof(BindLogic).GetConstructor(Type.EmptyTypes).Invoke(BindLogic.Instance, null);
        BindLogic.Instance.OpenBindUI();
        ClientLoginTests.RunUntil(() => GameObject.Find(Path + "RegisterButton") != null);
        UICamera.Click(GameObject.Find(Path + "RegisterButton"));
        ClientLoginTests.RunUntil(() => GameObject.Find(RegisterPath + "OKButton") != null);
        ClientLoginTests.Frames(1);
    }

    // The passport host, reached through a proxy on this machine (the game's web requests take the default proxy):
    // each request's address is noted, and each is answered as the host answers a free name and a done register.
    static List<string> Passport(TcpListener proxy)
    {
        proxy.Start();
        List<string> asked = new List<string>();
        new Thread(() =>
        {
            while (true)
            {
                TcpClient client;
                try { client = proxy.AcceptTcpClient(); } catch (Exception) { return; }
                using (client)
                {
                    StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII);
                    string request = reader.ReadLine() ?? "";
                    while (!string.IsNullOrEmpty(reader.ReadLine()))
                    {
                    }
                    lock (asked)
                    {
                        asked.Add(request.Split(' ').Length > 1 ? request.Split(' ')[1] : request);
                    }
                    byte[] body = Encoding.UTF8.GetBytes("{\"valid\":\"Y\",\"result\":true,\"msg\":\"\"}");
                    byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: application/json\r\nContent-Length: " +
                        body.Length + "\r\nConnection: close\r\n\r\n");
                    client.GetStream().Write(head, 0, head.Length);
                    client.GetStream().Write(body, 0, body.Length);
                }
            }
        }) { IsBackground = true }.Start();
        WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)proxy.LocalEndpoint).Port);
        return asked;
    }

    // The register requests noted so far, each as the host reads its query.
    static List<System.Collections.Specialized.NameValueCollection> Registers(List<string> asked)
    {
        lock (asked)
        {
            return asked.FindAll(url => new Uri(url).AbsolutePath == "/user/lpRegister").ConvertAll(url => HttpUtility.ParseQueryString(new Uri(url).Query));
        }
    }

    const string Root = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/";
    const string Path = Root + "Bind(Clone)/Main/BindUI/";
    const string RegisterPath = Root + "Bind(Clone)/Main/RegisterUI/";
}
