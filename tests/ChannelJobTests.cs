using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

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
