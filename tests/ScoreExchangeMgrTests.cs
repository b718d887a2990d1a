/*
 * Tests ScoreExchangeMgr's handling of point-order replies. A list reply replaces the order list
 * and an appeal reply updates one order's status. Test-side event handlers count
 * ScoreMall_OrderInfo raises, and ConvertDateTimeInt's epoch arithmetic is also checked.
 */
using System.Collections.Generic;
using Xunit;
using ZenmeTec;

// The point shop's order list and its appeals.
public class ScoreExchangeMgrTests
{
    private static PointOrderInfo Order(int nId, int nStatus)
    {
        PointOrderInfo order = new PointOrderInfo();
        order.OrderId = nId;
        order.Status = nStatus;
        return order;
    }

    [Fact]
    public void OrderReplyReplacesTheListAndAnAppealChangesItsOrder()
    {
        ScoreExchangeMgr mgr = ScoreExchangeMgr.Instance;
        int nShown = 0;
        HandleEvent handler = param => ++nShown;
        EventMgr.Instance.RegisterEvent(EEventType.ScoreMall_OrderInfo, handler);

        SCPointOrderMsg msg = new SCPointOrderMsg();
        msg.Orders = new List<PointOrderInfo> { Order(501, 0), Order(502, 0) };
        mgr.RecvQueryOrderInfo(msg);
        // Each order id becomes the entry's UniqueId as a long.
        Assert.Equal(new long[] { 501, 502 }, mgr.OrderList.ConvertAll(x => x.UniqueId));

        SCPointOrderAppealMsg appeal = new SCPointOrderAppealMsg();
        appeal.OrderId = 502;
        appeal.Status = 3;
        mgr.RecvAppealOrder(appeal);
        appeal.OrderId = 999;
        // Order 999 matches no order in the list, so it changes none.
        mgr.RecvAppealOrder(appeal);
        EventMgr.Instance.UnRegisterEvent(EEventType.ScoreMall_OrderInfo, handler);

        // The entry is cast to OderCheckInfoData to read the raw order status that the appeal set
        // to 3.
        Assert.Equal(3, ((OderCheckInfoData)mgr.OrderList[1]).Data.Status);
        Assert.Equal(2, nShown);

        // A null reply leaves an empty list instead of keeping the earlier orders.
        mgr.RecvQueryOrderInfo(null);
        Assert.Empty(mgr.OrderList);
    }

    [Fact]
    public void OrderTimeCountsMillisecondsFromTheLocalEpoch()
    {
        System.DateTime epoch = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        // A time 1500 ms after the local-time epoch converts to 1500.
        Assert.Equal(1500L, ScoreExchangeMgr.ConvertDateTimeInt(epoch.AddMilliseconds(1500)));
    }
}
