using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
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

    const string Root = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/";
    const string Path = Root + "Bind(Clone)/Main/BindUI/";
}
