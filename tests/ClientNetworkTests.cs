/*
 * Checks that a logged-in client drops its connection and falls back to offline play when it
 * receives a system-info frame whose tip is CLIENT_VERSION_INVALID. The listener on port 0 takes a
 * free local port and acts as the server.
 */
using System.Net;
using System.Net.Sockets;
using Xunit;
using ZenmeTec;

public class ClientNetworkTests
{
    [Fact]
    public void ServerRefusingTheLoginClosesTheConnectionAndLeavesThePlayerOffline()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            ClientLogin login = ClientLoginTests.BuildScene();
            Socket server = ClientLoginTests.LoginTo(login, listener);
            ClientNetwork network = login.GetComponent<ClientNetwork>();
            Assert.True(network.IsConnected());

            SCSystemInfoMsg refusal = new SCSystemInfoMsg();
            refusal.TipId = (short)MESSAGE_ID.CLIENT_VERSION_INVALID;
            server.Send(SocketClient.BuildFrame(SCMessageType.SC_SYSTEM_INFO_MSG, refusal));
            // The test waits until the login button can be clicked again and treats that as the
            // point where the refusal has been handled.
            ClientLoginTests.RunUntil(login.CanClickLogin);

            Assert.False(network.IsConnected());
            Assert.True(OfflinePlay.Offline);
        }
        finally
        {
            listener.Stop();
            ClientLoginTests.CleanUp();
        }
    }
}
