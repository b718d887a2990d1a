/*
 * Drives the key-exchange manager over a loopback connection that the PlayerChatTests helpers sign
 * in on. The server's key list arrives as a message, then two exchange clicks follow, and only the
 * request that fits is expected on the wire. The finally block sends an empty key list and sets
 * the count back to 1, since the manager is a shared singleton.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Xunit;
using ZenmeTec;

public class ActivityKeyJobTests
{
    static ActiveKeyData Key(int id, string name, int max, int used)
    {
        ActiveKeyData key = new ActiveKeyData();
        key.ActiviyId = id;
        key.ActivityName = name;
        key.NumberMax = max;
        key.NumberRemain = used;
        return key;
    }

    // The key activities come from the server; an exchange of more than are left is refused on the spot, one that fits
    // goes to the server with the activity's id and the count.
    [Fact]
    public void KeyExchangeSendsTheActivityAndCountAndRefusesMoreThanAreLeft()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            PlayerChatTests.SignIn(listener);
            SCGetKeyActiveMsg keys = new SCGetKeyActiveMsg();
            // For key 4 (5 and 4) the test expects an exchange of 2 to be refused and an exchange
            // of 1 to be sent.
            keys.ActiveKeyList = new List<ActiveKeyData> { Key(4, "Golden key", 5, 4), Key(6, "Silver key", 10, 0) };
            // Waits until the manager has stored the key list, so the clicks below see it.
            PlayerChatTests.Receive(SCMessageType.SC_GET_KEY_ACTIVE_MSG, keys, () => ActivityKeyMgr.Instance.KeyData != null);
            // Drain runs before the clicks so that Expect on 235 takes the exchange request.
            PlayerChatTests.Drain();

            ActivityKeyMgr.Instance.ExchangeCount = 2;
            // The test picks no key itself; the id it expects on 236 is that of the first row in
            // the list.
            ActivityKeyMgr.Instance.OnExchangeClick();
            ActivityKeyMgr.Instance.ExchangeCount = 1;
            ActivityKeyMgr.Instance.OnExchangeClick();

            CSExchangeActivityKeyMsg sent = PlayerChatTests.Expect<CSExchangeActivityKeyMsg>();
            Assert.Equal(4, sent.Id);
            Assert.Equal(1, sent.Count);
        }
        finally
        {
            SCGetKeyActiveMsg none = new SCGetKeyActiveMsg();
            none.ActiveKeyList = new List<ActiveKeyData>();
            ActivityKeyMgr.Instance.Recv_GetKeyActiveMsg(none);
            ActivityKeyMgr.Instance.ExchangeCount = 1;
            PlayerChatTests.SignOut(listener);
        }
    }
}
