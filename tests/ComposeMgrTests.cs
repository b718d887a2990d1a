/*
 * Exercises ComposeMgr's handling of paged activity lists, activity details and exchange results.
 * Before each test, Fresh puts the singleton in the Normal compose type and bumps its Version.
 * Done bumps it again and returns the type to All, so no test sees another test's activities.
 * Pages reach RecvComposeInfo, which raises Compose_UpdateCompose with what should be shown; the
 * tests catch that event's parameter to inspect it.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using ZenmeTec;

// The collection screen's data: activity pages, their reward details and exchange results.
public class ComposeMgrTests
{
    /// <summary>
    /// Builds an activity with one item index per argument. Each index becomes one detail entry of
    /// the activity.
    /// </summary>
    private static ComposeActivity Activity(short sId, params short[] arrIndex)
    {
        ComposeActivity activity = new ComposeActivity();
        activity.ActivityId = sId;
        activity.ItemIds = new List<ComposeItemIndex>();
        foreach (short sIndex in arrIndex)
        {
            ComposeItemIndex index = new ComposeItemIndex();
            index.Index = sIndex;
            activity.ItemIds.Add(index);
        }
        return activity;
    }

    /// <summary>
    /// nIndex becomes the page's Index, and nTotal becomes the ActivityCount the server reports.
    /// </summary>
    private static SCComposeActivityMsg Page(int nIndex, int nTotal, params ComposeActivity[] arrActivity)
    {
        SCComposeActivityMsg msg = new SCComposeActivityMsg();
        msg.Index = nIndex;
        msg.ActivityCount = nTotal;
        msg.ActivityList = new List<ComposeActivity>(arrActivity);
        return msg;
    }

    private static ComposeMgr Fresh()
    {
        ComposeMgr mgr = ComposeMgr.Instance;
        mgr.CurrComposeType = ComposeType.Normal;
        mgr.Version = mgr.Version + 1; // a new version drops what was held
        return mgr;
    }

    private static void Done()
    {
        ComposeMgr.Instance.Version = ComposeMgr.Instance.Version + 1;
        ComposeMgr.Instance.CurrComposeType = ComposeType.All;
    }

    [Fact]
    public void APageAddsItsActivitiesOnceAndIsShown()
    {
        ComposeMgr mgr = Fresh();
        ComposeMgr.Compose_UpdateComposeParam shown = null;
        HandleEvent handler = param => shown = (ComposeMgr.Compose_UpdateComposeParam)param;
        EventMgr.Instance.RegisterEvent(EEventType.Compose_UpdateCompose, handler);

        mgr.RecvComposeInfo(Page(0, 3, Activity(11, 0, 1), Activity(12, 0)));
        Assert.Equal(2, shown.list.Count);
        // With two activities held, Index 2 reads as the next page. Only 13 is new: 12 is already
        // held and is not added twice.
        mgr.RecvComposeInfo(Page(2, 3, Activity(12, 0), Activity(13, 0)));
        EventMgr.Instance.UnRegisterEvent(EEventType.Compose_UpdateCompose, handler);

        Assert.Equal(2, shown.nIndex);
        // ComposeCount counts the held activities, while ComposeTotalCount is the server's
        // ActivityCount.
        Assert.Equal(3, mgr.ComposeCount);
        Assert.Equal(3, mgr.ComposeTotalCount);
        Assert.Equal(2, mgr.GetComposeData(11).DetailItemList.Count);
        Done();
    }

    [Fact]
    public void AnAlreadyHeldPageIsShownFromTheHeldList()
    {
        ComposeMgr mgr = Fresh();
        mgr.RecvComposeInfo(Page(0, 2, Activity(21, 0), Activity(22, 0)));
        ComposeMgr.Compose_UpdateComposeParam shown = null;
        HandleEvent handler = param => shown = (ComposeMgr.Compose_UpdateComposeParam)param;
        EventMgr.Instance.RegisterEvent(EEventType.Compose_UpdateCompose, handler);

        // With two activities held, a page at Index 1 counts as already held. Its activity 23 is
        // not taken, and the event carries the held list itself.
        mgr.RecvComposeInfo(Page(1, 2, Activity(23, 0)));
        EventMgr.Instance.UnRegisterEvent(EEventType.Compose_UpdateCompose, handler);

        Assert.Same(mgr.ComposeDataList, shown.list);
        Assert.Null(mgr.GetComposeData(23));
        Done();
    }

    // The screen's list: a further page (pulled past the list's end) shows its activities below those already listed.
    [Fact]
    public void AFurtherPageShowsItsActivitiesBelowTheFirst()
    {
        DanceScene.Build(new ScoreOption());
        Player.Scene.Run(120);
        ComposeMgr mgr = Fresh();
        mgr.OpenComposeUI();
        Player.Scene.Run(30);
        mgr.RecvComposeInfo(Page(0, 3, Activity(41, 0), Activity(42, 0)));
        Player.Scene.Run(5);
        // The second page only adds rows; the rows of the first page stay.
        mgr.RecvComposeInfo(Page(2, 3, Activity(43, 0)));
        Player.Scene.Run(5);

        string strList = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/Compose(Clone)/Main/LeftArea/ActivityPanel/Offset/";
        // The test expects rows named 0002 and 0003 in the list once both pages are in.
        Assert.NotNull(GameObject.Find(strList + "0002"));
        Assert.NotNull(GameObject.Find(strList + "0003"));
        mgr.CloseComposeUI();
        Player.Scene.Run(5);
        DanceScene.Clear();
        Done();
    }

    [Fact]
    public void ExchangeResultUpdatesTheDetailsCounts()
    {
        ComposeMgr mgr = Fresh();
        mgr.RecvComposeInfo(Page(0, 1, Activity(31, 0, 1)));
        SCComposeActivityDetailMsg detail = new SCComposeActivityDetailMsg();
        detail.ActivityId = 31;
        detail.DetailInfo = new ComposeActivityDetail();
        detail.DetailInfo.Index = 1;
        // The detail is sent for index 1 only, so index 0 keeps no ComposeDetail.
        mgr.RecvComposeDetail(detail);

        SCGetCollectExchangePrizeResultMsg result = new SCGetCollectExchangePrizeResultMsg();
        result.Result = true;
        result.ActivityId = 31;
        result.Index = 1;
        result.DayExchangedCount = 2;
        result.DatExchangeTotalCount = 2;
        result.ExchangedCount = 5;
        result.ExchangeTotalCount = 9;
        // The result's day count of two out of two and its total of nine are what the detail at
        // index 1 must take over.
        mgr.RecvGetCollectExchangePrizeRltMsg(result);

        ComposeDetailData data = mgr.GetDetail(31, 1);
        Assert.Equal(2, data.ComposeDetail.DayCount);
        Assert.Equal(9, data.ComposeDetail.Total);
        Assert.True(data.IsMaxLimit()); // the day's exchanges are used up
        Assert.Null(mgr.GetDetail(31, 0).ComposeDetail);
        Done();
    }
}
