using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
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
        TakeOver();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            // The test's lottery rows go in after the second table load's shipped ones (ids 1 to 4), which would replace them.
            ClientLoginTests.RunUntil(GlobalScriptInstanceMgr.Instance._DataLoader.IsSecondDataLoad);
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
            PutBack();
            MatchRoomTests.SignOut(listener);
        }
    }

    // A man's lottery with a women's egg shows a stand-in woman and moves the player out of sight; closing the lottery
    // puts the player back where he stood.
    [Fact]
    public void ClosingTheLotteryOfAnOtherSexsEggPutsThePlayerBack()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        TakeOver();
        try
        {
            MatchRoomTests.SignIn(listener);
            ClientLoginTests.RunUntil(GlobalScriptInstanceMgr.Instance._DataLoader.IsSecondDataLoad);
            Tables(ItemFirstType.ItemFirstType_LotteryFemale);
            // One initial look of a woman (the test tables have none), for the stand-in.
            GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().InitAvatar.vAvatar = new List<AvatarSettings> { new AvatarSettings { nSex = 1, nId = 2 } };
            Transform player = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.transform;
            Vector3 stood = player.localPosition;

            LotteryMgr.Instance.UseLotteryItem(601);
            ClientLoginTests.RunUntil(() => player.localPosition != stood);
            LotteryMgr.Instance.OnCloseUI();
            Player.Scene.Run(5);

            Assert.Equal(stood, player.localPosition);
        }
        finally
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.LotteryUI);
            Player.Scene.Run(5);
            PutBack();
            MatchRoomTests.SignOut(listener);
        }
    }

    static object s_Saved;
    static int s_nAtlases;

    // The test gets a lottery manager of its own; the one before it and the atlases are kept.
    static void TakeOver()
    {
        s_Saved = Single.GetValue(null);
        s_nAtlases = ((List<int>)Atlases.GetValue(null)).Count;
        Single.SetValue(null, null);
    }

    // The test's lottery manager leaves (deaf to the bag's events) and the one before it comes back, with the atlases.
    static void PutBack()
    {
        LotteryMgr mgr = (LotteryMgr)Single.GetValue(null);
        if (mgr != null)
        {
            EventMgr.Instance.UnRegisterEvent(EEventType.UpdateItemCount, (HandleEvent)Delegate.CreateDelegate(typeof(HandleEvent), mgr, "UpdateItemCount"));
            EventMgr.Instance.UnRegisterEvent(EEventType.UpdateDeleteItem, (HandleEvent)Delegate.CreateDelegate(typeof(HandleEvent), mgr, "UpdateDeleteItem"));
        }
        Single.SetValue(null, s_Saved);
        List<int> atlases = (List<int>)Atlases.GetValue(null);
        atlases.RemoveRange(s_nAtlases, atlases.Count - s_nAtlases);
    }

    // The egg list: the lottery opens on the first egg in the bag; Eggs lists the bag's eggs, a click on
    // the other egg shows its Use, and after Use the lottery shows that egg and draws with its lottery.
    [Fact]
    public void TheEggChosenInTheEggListIsShownAndDrawnWith()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        TakeOver();
        const string Main = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/LotteryUI(Clone)/Main/";
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            // The test's lottery rows go in after the second table load's shipped ones (ids 1 to 4), which would replace them.
            ClientLoginTests.RunUntil(GlobalScriptInstanceMgr.Instance._DataLoader.IsSecondDataLoad);
            BaseCfg cfg = new BaseCfg();
            cfg.InitAvatar = new InitAvatar();
            cfg.InitAvatar.vAvatar = new List<AvatarSettings>();
            cfg.LotteryCfg = new LotteryCfg();
            MatchRoomTests.Loader().ParseThriftBaseCfg(TestDataLoader.Bytes(cfg));
            BaseItemArray items = new BaseItemArray();
            items.VBaseItem = new List<BaseItem>();
            LotteryDataArray lotteries = new LotteryDataArray();
            lotteries.VLotteryData = new List<LotteryData>();
            SCBagItemsInfoMsg bag = new SCBagItemsInfoMsg { BagCount = 18, MaxBagCount = 60, Items = new List<BaseItemInfo>() };
            foreach (int egg in new[] { 601, 602 })
            {
                items.VBaseItem.Add(new BaseItem { NId = egg, SzName = "Egg" + egg, EFirstType = ItemFirstType.ItemFirstType_Lottery });
                lotteries.VLotteryData.Add(new LotteryData { ID = egg - 600, ItemID = egg, VLotteryPoolMale = new List<LotteryPool> { Gift(11) }, VLotteryPoolFemale = new List<LotteryPool> { Gift(22) } });
                bag.Items.Add(new BaseItemInfo { Type = 1, TemplateId = egg, InstanceId = egg, Count = 1 });
            }
            MatchRoomTests.Loader().ParseThriftBaseItem(TestDataLoader.Bytes(items));
            MatchRoomTests.Loader().ParseThriftLotteryData(TestDataLoader.Bytes(lotteries));
            MatchRoomTests.Send(server, SCMessageType.SC_BAG_ITEMS_INFO_MSG, bag);
            ClientLoginTests.RunUntil(() => Bag.Instance.GetItemCount(602, false) == 1);

            LotteryMgr.Instance.RamdonItemOpenLotteryUI();
            ClientLoginTests.RunUntil(() => GameObject.Find(Main + "Page2/Top/Label") != null);
            Player.Scene.Run(2);
            Assert.Equal("Egg601", GameObject.Find(Main + "Page2/Top/Label").GetComponent<UILabel>().text);
            UICamera.Click(GameObject.Find(Main + "Page2/SelectButton"));
            Transform other = null;
            foreach (Transform prop in GameObject.Find(Main + "SelectPanel/Award/Grid").transform)
            {
                if (prop.Find("NewName").GetComponent<UILabel>().text == "Egg602")
                {
                    other = prop;
                }
            }
            UICamera.Click(other.gameObject);
            UICamera.Click(other.Find("Button").gameObject);
            UICamera.Click(GameObject.Find(Main + "SelectPanel/CloseButton"));

            Assert.Equal("Egg602", GameObject.Find(Main + "Page2/Top/Label").GetComponent<UILabel>().text);
            UICamera.Click(GameObject.Find(Main + "Page2/Eggs/Egg1"));
            UICamera.Click(GameObject.Find(Main + "Page2/HitButton"));
            Assert.Equal(2, MatchRoomTests.Read<CSLotteryMsg>(server).LotteryId);
        }
        finally
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.LotteryUI);
            Player.Scene.Run(5);
            PutBack();
            Bag.Instance.ClearProps();
            MatchRoomTests.SignOut(listener);
        }
    }
}
