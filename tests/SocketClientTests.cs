/*
 * Tests SocketClient over a real loopback TCP connection. The first test sends a Thrift message
 * and decodes its frame on the server side, then queues a framed reply and checks how the client
 * reports the server closing the connection. The second test checks that a refused connect leaves
 * the client free to try again. WaitFor polls every 10 ms for up to ten seconds and then asserts
 * the condition, so a timeout fails the test instead of hanging it.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;
using ZenmeTec;

public class SocketClientTests
{
    private static void WaitFor(Func<bool> done)
    {
        DateTime end = DateTime.Now.AddSeconds(10);
        while (!done() && DateTime.Now < end)
        {
            Thread.Sleep(10);
        }
        Assert.True(done());
    }

    [Fact]
    public void SendsFramedMessageAndQueuesTheOneReceived()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            // The port is passed as a string, taken from the listener's automatically chosen
            // endpoint.
            SocketClient client = new SocketClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
            client.ResetServerAddressStatus();
            client.TryConnect();
            Socket server = listener.AcceptSocket();
            WaitFor(client.IsConnected);

            CSChatMsg cs = new CSChatMsg();
            cs.Content = "hello";
            cs.Scope = 2;
            client.SendMessage(cs);

            List<byte> received = new List<byte>();
            byte[] buffer = new byte[256];
            short msgType;
            byte[] body;
            // ReadFrame returns false until the buffered bytes hold a whole frame, so the loop
            // keeps receiving. A return of 0 from Receive would mean the peer closed, which the
            // check rejects.
            while (!SocketClient.ReadFrame(received, out msgType, out body))
            {
                int n = server.Receive(buffer);
                Assert.True(n > 0);
                received.AddRange(new ArraySegment<byte>(buffer, 0, n));
            }
            Assert.Equal(CSMessageHelper.getMessageType(typeof(CSChatMsg)), msgType);
            CSChatMsg decoded = new CSChatMsg();
            ClientThriftSerialize.DeSerialize(decoded, body);
            Assert.Equal("hello", decoded.Content);
            Assert.Equal(2, decoded.Scope);
            // soundNameKey was never set, so the decoded message reports it as unset.
            Assert.False(decoded.__isset.soundNameKey);

            SCChatMsg sc = new SCChatMsg();
            sc.FromCharId = 42;
            server.Send(SocketClient.BuildFrame(SCMessageType.SC_CHAT_MSG, sc));
            // HandleReceiveMsgs is called on every poll, because it moves received frames into the
            // queue that GetHandleMsgCount counts.
            WaitFor(() => { client.HandleReceiveMsgs(); return client.GetHandleMsgCount() > 0; });

            ThriftSCMessage msg = client.PopHandleMsg();
            Assert.Equal(SCMessageType.SC_CHAT_MSG, msg.GetMsgType());
            Assert.Equal(42, ((SCChatMsg)msg.getContent()).FromCharId);
            // Only one frame was sent, so the queue is now empty and PopHandleMsg returns null.
            Assert.Null(client.PopHandleMsg());

            server.Close();
            WaitFor(() => !client.IsConnected());
            // After the peer closes, IsConnected turns false while ClientConnectState still reads
            // CONNECTED.
            Assert.Equal(EClientConnectState.CONNECT_STATE_CONNECTED, client.ClientConnectState);
        }
        finally
        {
            listener.Stop();
        }
    }

    [Fact]
    public void RefusedConnectionLetsTheCallerTryAgain()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        string port = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
        // Stopping the listener right after taking its port leaves that port closed, so the
        // connect is refused.
        listener.Stop();

        SocketClient client = new SocketClient("127.0.0.1", port);
        client.TryConnect();
        WaitFor(client.CanTryConnect);

        Assert.Equal(EClientConnectState.CONNECT_STATE_CAN_RECONNECT, client.ClientConnectState);
        Assert.False(client.IsConnected());
    }
}
