/*
 * Checks how ActiveExchangeMgr decides whether a card exchange can be made, using cards put into
 * Bag.Instance and exchange data fed in as server messages. Each test builds a DanceScene, fills
 * the bag, hands the manager an SCCollectExcharngeActivityInfoMsg through
 * Recv_GetCollectExchangeInfoMsg, and then asks it. The finally block undoes the bag, the
 * manager's data and the scene, because these Instance objects outlive a single test and would
 * carry state into the next one. The non-public GetCanExchangeCount is reached by reflection.
 */
using System.Collections.Generic;
using System.Reflection;
using Xunit;
using ZenmeTec;

public class ActiveExchangeMgrTests
{
    // Exchange 1 takes 2 of card 301 and 1 of card 302 (at most 5 times); exchange 2 takes 3 of card 302.
    private static void Receive()
    {
        CollectExchangeInfo activity = new CollectExchangeInfo();
        activity.PrizeList = new List<CardExchangePrizeInfo> { Prize(1, 5, 301, 2, 302, 1), Prize(2, 0, 302, 3) };
        SCCollectExcharngeActivityInfoMsg msg = new SCCollectExcharngeActivityInfoMsg();
        msg.Activity = activity;
        ActiveExchangeMgr.Instance.Recv_GetCollectExchangeInfoMsg(msg);
    }

    /// <summary>
    /// cardAndCount is read as pairs of card id and the count needed, and an odd last value is
    /// dropped. For example, Prize(1, 5, 301, 2, 302, 1) gives exchange 1 with a total of 5,
    /// needing 2 of card 301 and 1 of card 302.
    /// </summary>
    private static CardExchangePrizeInfo Prize(byte index, short total, params int[] cardAndCount)
    {
        CardExchangePrizeInfo prize = new CardExchangePrizeInfo();
        prize.Index = index;
        prize.ExchangeTotalCount = total;
        prize.CardList = new List<CardItemInfo>();
        for (int i = 0; i + 1 < cardAndCount.Length; i += 2)
        {
            CardItemInfo card = new CardItemInfo();
            card.ItemId = cardAndCount[i];
            card.LimitCount = cardAndCount[i + 1];
            prize.CardList.Add(card);
        }
        return prize;
    }

    // The bag holds 4 of card 301 and 1 of card 302.
    private static List<PropsItem> FillBag()
    {
        List<PropsItem> added = new List<PropsItem> { Card(301, 4), Card(302, 1) };
        Bag.Instance.PropsItemList.AddRange(added);
        return added;
    }

    private static PropsItem Card(int id, int count)
    {
        PropsItem item = new PropsItem();
        item.ItemBase = new BaseItem();
        item.ItemBase.NId = id;
        item.ItemTableID = id;
        item.Count = count;
        return item;
    }

    private static void Done(List<PropsItem> added)
    {
        // Removes only the items this test added, matched by reference, so anything else in the
        // bag stays.
        added.ForEach(item => Bag.Instance.PropsItemList.Remove(item));
        ActiveExchangeMgr.Instance.ClearData();
        DanceScene.Clear();
    }

    [Fact]
    public void AnExchangeIsPossibleOnlyWithEnoughOfEveryCard()
    {
        DanceScene.Build(new ScoreOption());
        List<PropsItem> added = FillBag();
        try
        {
            Receive();
            // Exchange 1 needs 2 of card 301 and 1 of card 302, and the bag holds 4 and 1.
            // Exchange 2 needs 3 of card 302 but the bag holds 1, and exchange 3 was never sent.
            Assert.True(ActiveExchangeMgr.Instance.CheckCanExchange(1));
            Assert.False(ActiveExchangeMgr.Instance.CheckCanExchange(2));
            Assert.False(ActiveExchangeMgr.Instance.CheckCanExchange(3));
        }
        finally
        {
            Done(added);
        }
    }

    // A successful exchange brings the server's counts: with the limit reached no more exchange; a failure keeps them.
    [Fact]
    public void TheServersCountAfterAnExchangeClosesItAtTheLimit()
    {
        DanceScene.Build(new ScoreOption());
        List<PropsItem> added = FillBag();
        try
        {
            Receive();
            // Result is not set, so it stays false: the reply counts as a failure and its counts
            // of 5 out of 5 are not taken.
            SCGetCollectExchangePrizeResultMsg failed = new SCGetCollectExchangePrizeResultMsg();
            failed.Index = 1;
            failed.ExchangedCount = 5;
            failed.ExchangeTotalCount = 5;
            ActiveExchangeMgr.Instance.Recv_GetCollectExchangePrizeRltMsg(failed);
            Assert.True(ActiveExchangeMgr.Instance.CheckCanExchange(1));

            failed.Result = true;
            ActiveExchangeMgr.Instance.Recv_GetCollectExchangePrizeRltMsg(failed);
            Assert.False(ActiveExchangeMgr.Instance.CheckCanExchange(1));
        }
        finally
        {
            Done(added);
        }
    }

    // The most that may be asked for is what the cards allow, but no more than the exchange's limit leaves.
    [Fact]
    public void TheMostToExchangeIsWhatTheLimitLeaves()
    {
        DanceScene.Build(new ScoreOption());
        List<PropsItem> added = FillBag();
        try
        {
            // Card 301 alone allows 4 exchanges, but 5 minus the 4 already done leaves 1. Exchange
            // 4, with a total of 0, gets the full 4.
            CardExchangePrizeInfo prize = Prize(3, 5, 301, 1);
            prize.ExchangedCount = 4;
            CollectExchangeInfo activity = new CollectExchangeInfo();
            activity.PrizeList = new List<CardExchangePrizeInfo> { prize, Prize(4, 0, 301, 1) };
            SCCollectExcharngeActivityInfoMsg msg = new SCCollectExcharngeActivityInfoMsg();
            msg.Activity = activity;
            ActiveExchangeMgr.Instance.Recv_GetCollectExchangeInfoMsg(msg);

            // If the method is renamed, GetMethod gives null and Invoke throws.
            MethodInfo most = typeof(ActiveExchangeMgr).GetMethod("GetCanExchangeCount", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Equal(1, most.Invoke(ActiveExchangeMgr.Instance, new object[] { (byte)3 }));
            Assert.Equal(4, most.Invoke(ActiveExchangeMgr.Instance, new object[] { (byte)4 }));
        }
        finally
        {
            Done(added);
        }
    }
}
