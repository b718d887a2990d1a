/*
 * Walks through one score-mall exchange with the check-code switch on. The client buys the
 * selected good, receives an order id from the loopback server, and waits for the enable-exchange
 * event. It then sends the typed code together with that order id. The finally block removes the
 * event handler, the selected good, the saved switches and the sign-in.
 */
using System.Net;
using System.Reflection;
using System.Net.Sockets;
using Xunit;
using ZenmeTec;

// The score mall's exchange (the order check code switched on): the chosen good is
// ordered, and the code typed is sent for the order id the server gave.
public class ScoreMallJobTests
{
    static readonly FieldInfo SystemSwitch = typeof(ServerInfoMgr).GetField("m_nSystemSwitch", BindingFlags.NonPublic | BindingFlags.Instance);

    [Fact]
    public void AnExchangeSendsTheTypedCodeForTheOrderTheServerGave()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        object switches = SystemSwitch.GetValue(ServerInfoMgr.Instance);
        bool enabled = false;
        // The flag turns true when the client raises ScoreMall_EnableExchangeBtn, which RunUntil
        // waits for after the order id is sent.
        HandleEvent handler = delegate(object obj) { enabled = true; };
        EventMgr.Instance.RegisterEvent(EEventType.ScoreMall_EnableExchangeBtn, handler);
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            // Only the check-code bit is set, so every other switch is off during the test.
            SystemSwitch.SetValue(ServerInfoMgr.Instance, 1L << (int)ESystemSwitch.ScoreMallCheckCode);
            MallItem goods = new MallItem();
            goods.ItemId = 60101;
            Mall.Instance.SelectedMallItem = goods;

            ScoreExchangeMgr.Instance.BuyScoreItem();
            // The buy request carries the selected good's item id, 60101.
            Assert.Equal(60101, MatchRoomTests.Read<CSBuyPointItemMsg>(server).PointItem);
            SCPointOrderIdMsg order = new SCPointOrderIdMsg();
            order.OrderId = 77;
            MatchRoomTests.Send(server, SCMessageType.SC_POINT_ORDER_ID_MSG, order);
            ClientLoginTests.RunUntil(() => enabled);

            ScoreExchangeMgr.Instance.ExchangeItem("4321");
            CSPointOrderCheckMsg check = MatchRoomTests.Read<CSPointOrderCheckMsg>(server);
            // The check request must carry the order id 77 that the server sent, not anything from
            // the buy request.
            Assert.Equal(77, check.OrderId);
            Assert.Equal("4321", check.CheckCode);
        }
        finally
        {
            EventMgr.Instance.UnRegisterEvent(EEventType.ScoreMall_EnableExchangeBtn, handler);
            Mall.Instance.SelectedMallItem = null;
            SystemSwitch.SetValue(ServerInfoMgr.Instance, switches);
            MatchRoomTests.SignOut(listener);
        }
    }
}
