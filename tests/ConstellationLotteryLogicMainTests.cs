/*
 * Tests how ConstellationLotteryLogicMain keeps the key item's price and how it converts drawn
 * items into LotteryPool entries. The first test swaps in a fresh singleton through the static
 * s_Instance field, feeds a base config naming the key item, and fires mall-info events. Its
 * finally block unregisters the handlers the manager registered and puts the saved singleton back.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Xunit;
using ZenmeTec;

public class ConstellationLotteryLogicMainTests
{
    static readonly FieldInfo Single = typeof(ConstellationLotteryLogicMain).GetField("s_Instance", BindingFlags.NonPublic | BindingFlags.Static);

    private static SCMallInfosMsg Prices(int nItemId)
    {
        MallItem item = new MallItem();
        item.ItemId = nItemId;
        SCMallInfosMsg msg = new SCMallInfosMsg();
        msg.Items = new List<MallItem> { item };
        return msg;
    }

    // Takes back a handler that the manager made for this test registered.
    private static void Off(EEventType eType, ConstellationLotteryLogicMain lottery, string szHandler)
    {
        // Delegates are equal when their target and method match, so a new delegate to the same
        // instance method removes the registered one.
        EventMgr.Instance.UnRegisterEvent(eType, (HandleEvent)Delegate.CreateDelegate(typeof(HandleEvent), lottery, szHandler));
    }

    [Fact]
    public void OnlyThePriceOfTheKeyItemIsKeptForTheOpenScreen()
    {
        DanceScene.Build(new ScoreOption());
        object saved = Single.GetValue(null);
        // Clearing the field makes Instance build a new manager for this test.
        Single.SetValue(null, null);
        ConstellationLotteryLogicMain lottery = ConstellationLotteryLogicMain.Instance;
        try
        {
            ClientLoginTests.RunUntil(GlobalScriptInstanceMgr.Instance._DataLoader.IsFirstDataLoad);
            BaseCfg cfg = new BaseCfg();
            cfg.Constellation = new ConstellationLottery();
            cfg.Constellation.LotteryKeyItemId = 801;
            MatchRoomTests.Loader().ParseThriftBaseCfg(TestDataLoader.Bytes(cfg));
            // LoadUiFinish registers the three handlers that the finally block takes back.
            lottery.LoadUiFinish();

            EventMgr.Instance.FireEvent(EEventType.Mall_MallsInfo, Prices(802));
            // A mall item other than key item 801 is ignored, so KeyMallItem stays null.
            Assert.Null(lottery.KeyMallItem);
            EventMgr.Instance.FireEvent(EEventType.Mall_MallsInfo, Prices(801));
            Assert.Equal(801, lottery.KeyMallItem.ItemId);
        }
        finally
        {
            Off(EEventType.UpdateItemCount, lottery, "UpdateItemCount");
            Off(EEventType.UpdateDeleteItem, lottery, "UpdateDeleteItem");
            Off(EEventType.Mall_MallsInfo, lottery, "Recv_GetKeyPrice");
            Single.SetValue(null, saved);
            DanceScene.Clear();
        }
    }

    [Fact]
    public void DrawnItemsBecomePoolEntriesAndAMissingOneStaysEmpty()
    {
        ConstellationLotteryItem item = new ConstellationLotteryItem();
        item.ItemId = 901;
        item.Count = 3;
        item.ValidTime = 7;
        item.Rare = 2;
        item.Rate = 50;
        item.Affiche = true;

        // The null entry keeps its place, so the result has two entries and the second is null.
        List<LotteryPool> pool = ConstellationLotteryLogicMain.Cast_LotteryData(new List<ConstellationLotteryItem> { item, null });

        Assert.Equal(2, pool.Count);
        Assert.Equal(new object[] { 901, 3, 7, 2, 50, true },
            new object[] { pool[0].ItemID, pool[0].Number, pool[0].Time, pool[0].Rare, pool[0].Rate, pool[0].Affiche });
        Assert.Null(pool[1]);
    }
}
