using System.Collections.Generic;
using Xunit;
using ZenmeTec;

// The limited-time sale: the activity list the server sends and the detail view's toggling.
public class LimitBuyMgrTests
{
    private static LimitSaleActivity Activity(int nId)
    {
        LimitSaleActivity activity = new LimitSaleActivity();
        activity.ActivityId = nId;
        return activity;
    }

    [Fact]
    public void ActivityListIsKeptUntilAListArrives()
    {
        SCLimitSaleActivityMsg msg = new SCLimitSaleActivityMsg();
        msg.LimitSaleActivity = new List<LimitSaleActivity> { Activity(41), Activity(42) };
        LimitBuyMgr.Instance.Recv_LimitSaleActivityMsg(msg);
        LimitBuyMgr.Instance.Recv_LimitSaleActivityMsg(new SCLimitSaleActivityMsg());

        Assert.Same(msg.LimitSaleActivity[1], LimitBuyMgr.Instance.GetActivityInfoByActivityId(42));
        Assert.Null(LimitBuyMgr.Instance.GetActivityInfoByActivityId(43));
    }

    [Fact]
    public void DetailTogglesAndANewSelectionShowsItAgain()
    {
        List<bool> shown = new List<bool>();
        HandleEvent handler = param => shown.Add((bool)param);
        EventMgr.Instance.RegisterEvent(EEventType.LimitBuy_ShowDetail, handler);

        LimitBuyMgr mgr = LimitBuyMgr.Instance;
        mgr.OnSelect(new LimitSaleItem());
        mgr.ShowDetail(true);
        mgr.ShowDetail(true);
        LimitSaleItem item = new LimitSaleItem();
        mgr.ShowDetail(false);
        mgr.OnSelect(item);
        mgr.ShowDetail(false);
        EventMgr.Instance.UnRegisterEvent(EEventType.LimitBuy_ShowDetail, handler);

        Assert.Equal(new[] { true, false, true, true }, shown);
        Assert.Same(item, mgr.SelectedMallItem);
        Assert.False(mgr.IsUpShowDetail);
        mgr.SelectedMallItem = null;
    }
}
