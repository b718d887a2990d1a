using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Xunit;
using ZenmeTec;

public class LotteryMgrTests
{
    static readonly FieldInfo Single = typeof(LotteryMgr).GetField("s_Instance", BindingFlags.NonPublic | BindingFlags.Static);
    static readonly FieldInfo Atlases = typeof(GUILottery).GetField("m_AtlasAssetList", BindingFlags.NonPublic | BindingFlags.Static);

    private static LotteryPool Gift(int nItemId)
    {
        LotteryPool gift = new LotteryPool();
        gift.ItemID = nItemId;
        return gift;
    }

    // An egg item (601) of the given kind, and its lottery: item 11 in the men's pool, 22 in the women's.
    private static void Tables(ItemFirstType eType)
    {
        BaseItem egg = new BaseItem();
        egg.NId = 601;
        egg.EFirstType = eType;
        BaseItemArray items = new BaseItemArray();
        items.VBaseItem = new List<BaseItem> { egg };
        MatchRoomTests.Loader().ParseThriftBaseItem(TestDataLoader.Bytes(items));
        LotteryData lottery = new LotteryData();
        lottery.ID = 3;
        lottery.ItemID = 601;
        lottery.VLotteryPoolMale = new List<LotteryPool> { Gift(11) };
        lottery.VLotteryPoolFemale = new List<LotteryPool> { Gift(22) };
        LotteryDataArray lotteries = new LotteryDataArray();
        lotteries.VLotteryData = new List<LotteryData> { lottery };
        MatchRoomTests.Loader().ParseThriftLotteryData(TestDataLoader.Bytes(lotteries));
    }

    [Fact]
    public void UsingAWomensEggShowsAManTheWomensPoolAndAsksForItsFreeDraws()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        object saved = Single.GetValue(null);
        List<int> atlases = (List<int>)Atlases.GetValue(null);
        int nAtlases = atlases.Count;
        Single.SetValue(null, null);
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            Tables(ItemFirstType.ItemFirstType_LotteryFemale);

            LotteryMgr.Instance.UseLotteryItem(601);

            CSGetFreeLotteryCountMsg ask = MatchRoomTests.Read<CSGetFreeLotteryCountMsg>(server);
            Assert.Equal(LotteryType.LOTTERY, ask.Type);
            Assert.Equal(601, ask.ItemId);
            Assert.Equal(0, GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex);
            Assert.Equal(22, Assert.Single(LotteryMgr.Instance.GetLotteryPool()).ItemID);
        }
        finally
        {
            LotteryMgr mgr = (LotteryMgr)Single.GetValue(null);
            if (mgr != null)
            {
                EventMgr.Instance.UnRegisterEvent(EEventType.UpdateItemCount, (HandleEvent)Delegate.CreateDelegate(typeof(HandleEvent), mgr, "UpdateItemCount"));
                EventMgr.Instance.UnRegisterEvent(EEventType.UpdateDeleteItem, (HandleEvent)Delegate.CreateDelegate(typeof(HandleEvent), mgr, "UpdateDeleteItem"));
            }
            Single.SetValue(null, saved);
            atlases.RemoveRange(nAtlases, atlases.Count - nAtlases);
            MatchRoomTests.SignOut(listener);
        }
    }
}
