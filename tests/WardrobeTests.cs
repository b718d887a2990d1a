/*
 * Tests the wardrobe and bag against a loopback server socket. Helpers load avatar or item table
 * rows, push a bag message, and wait until the bag holds the item. The tests then call Wardrobe
 * methods or click its slots and check the request sent, and for some tests answer it and wait for
 * the bag to change. ValidTime builds the packed valid-until number that the bag items carry, so
 * expiry can be set relative to now. CloseWardrobe undoes the UI, wardrobe and prop state that the
 * slot tests leave behind.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using ZenmeTec;

public class WardrobeTests
{
    // A body avatar row (2001) and a bag holding one coat of it, valid until the time given (0: for ever).
    static void Coat(Socket server, long instanceId, int validTime)
    {
        // The avatar table needs a Body row for template 2001, or the bag item has no part to be
        // worn on.
        BaseAvatarArray table = new BaseAvatarArray();
        BaseAvatar row = new BaseAvatar();
        row.NId = 2001;
        row.EPart = EAvatarParts.Body;
        table.VBaseAvatar = new List<BaseAvatar> { row };
        MatchRoomTests.Loader().ParseThriftBaseAvatar(TestDataLoader.Bytes(table));
        SCBagItemsInfoMsg bag = new SCBagItemsInfoMsg();
        BaseItemInfo coat = new BaseItemInfo();
        // Type 2 puts the item among the bag's avatars, where GetAvatarItem finds it.
        coat.Type = 2;
        coat.TemplateId = 2001;
        coat.InstanceId = instanceId;
        coat.Count = 1;
        coat.ValidTime = validTime;
        bag.Items = new List<BaseItemInfo> { coat };
        MatchRoomTests.Send(server, SCMessageType.SC_BAG_ITEMS_INFO_MSG, bag);
        // Bag messages are handled over later frames, so callers can only use the item after this
        // wait.
        ClientLoginTests.RunUntil(() => Bag.Instance.GetAvatarItem(instanceId) != null);
    }

    // A bag avatar put on in the wardrobe is sent as the new outfit; the server's body sync wears it.
    [Fact]
    public void ChangingClothesSendsTheOutfitAndTheServersSyncWearsIt()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            Coat(server, 901, 0);

            // Loads the remaining tables that InitData needs before the wardrobe can be set up.
            MatchRoomTests.Tables();
            Wardrobe.Instance.InitData();
            // Puts the coat on the wardrobe's preview player; SendChangeAvatar then sends the
            // changed instance IDs.
            Wardrobe.Instance.WardrobePlayerEquip.UpdateWardrobePlayerEquip(Bag.Instance.GetAvatarItem(901L));
            Wardrobe.Instance.SendChangeAvatar();
            Assert.Contains(901L, MatchRoomTests.Read<CSChangeAvatarMsg>(server).ChangedAvatarIds);

            SCSyncBodyAvatarMsg sync = new SCSyncBodyAvatarMsg();
            AvatarItemInfo worn = new AvatarItemInfo();
            worn.InstanceId = 901;
            worn.TemplateId = 2001;
            sync.BodyAvatars = new List<AvatarItemInfo> { worn };
            MatchRoomTests.Send(server, SCMessageType.SC_SYNC_BODY_AVATAR_MSG, sync);
            ClientLoginTests.RunUntil(() => Bag.Instance.GetEquipItem(EAvatarParts.Body) != null && Bag.Instance.GetEquipItem(EAvatarParts.Body).ID == 901);
            // Once worn, the coat is the body equip and no longer among the bag's avatars.
            Assert.Null(Bag.Instance.GetAvatarItem(901L));
        }
        finally
        {
            Wardrobe.Instance.ResetData();
            Bag.Instance.ClearEquips();
            Bag.Instance.ClearAvatars();
            MatchRoomTests.SignOut(listener);
        }
    }

    // Renewing an overdue bag avatar for 7 days sends its instance and the time chosen; the server's new valid time
    // makes it current again.
    [Fact]
    public void RenewingAnOverdueItemSendsTheChosenTimeAndTheUpdateMakesItCurrent()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            // Sets the server time to now, so expiry is compared against the current time.
            GlobalValue.RecvServerTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            // A valid time from a day ago makes the coat overdue from the start.
            Coat(server, 902, ValidTime(DateTime.Now.AddDays(-1)));
            Assert.True(Bag.Instance.GetAvatarItem(902L).IsOverDue());

            // Renew acts on RenewItem, so it must be set first.
            Wardrobe.Instance.RenewItem = new WardrobeItemData(Bag.Instance.GetAvatarItem(902L), false, 0);
            // Choosing not forever sends the seven-day time type, as the assert below checks.
            Wardrobe.Instance.IsRenewForever = false;
            Wardrobe.Instance.Renew();
            CSItemRenewMsg renew = MatchRoomTests.Read<CSItemRenewMsg>(server);
            Assert.Equal(902L, renew.ItemInstanceId);
            Assert.Equal((byte)EShopBuyTime.Seven, renew.ValidTimeType);

            SCUpdateItemInfoMsg update = new SCUpdateItemInfoMsg();
            BaseItemInfo renewed = new BaseItemInfo();
            renewed.InstanceId = 902;
            renewed.Count = 1;
            // The update carries only the instance, count and new valid time. Seven days ahead
            // makes the item current again.
            renewed.ValidTime = ValidTime(DateTime.Now.AddDays(7));
            update.UpdateItems = new List<BaseItemInfo> { renewed };
            MatchRoomTests.Send(server, SCMessageType.SC_UPDATE_ITEM_INFO_MSG, update);
            ClientLoginTests.RunUntil(() => !Bag.Instance.GetAvatarItem(902L).IsOverDue());
        }
        finally
        {
            Wardrobe.Instance.RenewItem = null;
            Wardrobe.Instance.IsRenewForever = true;
            Bag.Instance.ClearAvatars();
            MatchRoomTests.SignOut(listener);
        }
    }

    /// <summary>
    /// The slot grid of the first page; items sit in cells named Item0000, Item0001 and so on.
    /// </summary>
    const string Slots = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/WardrobeNew(Clone)/Main/ItemSlot/Pannel/Grid/SmallPage0000/Grid/";
    const string Detail = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/WardrobeNew(Clone)/Main/ItemSlot/DetailInfo/";
    const string BoxOK = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/MessageBox(Clone)/Main/OKButton";

    // The wardrobe opened from the lobby on a bag of that many open cells (of max) holding two horns (a prop row that may be sold and
    // deleted, 903), valid until the time given.
    static void OpenWithHorns(Socket server, DateTime until, int cells, int max)
    {
        BaseItemArray items = new BaseItemArray();
        BaseItem horn = new BaseItem();
        horn.NId = 60101;
        horn.SzName = "Horn";
        horn.Attribute = 1;
        items.VBaseItem = new List<BaseItem> { horn };
        MatchRoomTests.Loader().ParseThriftBaseItem(TestDataLoader.Bytes(items));
        // Message IDs paired with their format texts. For example, with 454 as "points", text 478
        // becomes "Sell Horn for 100 points?".
        TestDataLoader.Messages(MatchRoomTests.Loader(), "53", "Valid until {0}-{1}-{2} {3}:00", "58", "Delete?", "207", "Unlock for {0}?", "454", "points", "478", "Sell {0} for {1} {2}?");
        GlobalValue.RecvServerTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        SCBagItemsInfoMsg bag = new SCBagItemsInfoMsg();
        // Type 1 makes the horns a prop found by FindItem. Both horns share one instance, 903,
        // with a count of 2.
        bag.Items = new List<BaseItemInfo> { new BaseItemInfo { Type = 1, TemplateId = 60101, InstanceId = 903, Count = 2, ValidTime = ValidTime(until) } };
        // BagCount is the number of open cells and MaxBagCount the total. Cells from BagCount up
        // to the maximum show as locked.
        bag.BagCount = cells;
        bag.MaxBagCount = max;
        MatchRoomTests.Send(server, SCMessageType.SC_BAG_ITEMS_INFO_MSG, bag);
        ClientLoginTests.RunUntil(() => Bag.Instance.FindItem(903L) != null);
        Wardrobe.Instance.InitData();
        Wardrobe.Instance.OpenUI();
        // The wardrobe is ready once the first cell's back button exists.
        ClientLoginTests.RunUntil(() => GameObject.Find(Slots + "Item0000/ClothBackButton") != null);
    }

    // The horn's Detail: its use conditions are asked and the detail shows with its valid-until date.
    static void ShowHornsDetail(Socket server)
    {
        // Clicking the cell reveals its Detail button; clicking that button asks the server for
        // the item's use conditions.
        UICamera.Click(GameObject.Find(Slots + "Item0000/ClothBackButton"));
        ClientLoginTests.RunUntil(() => GameObject.Find(Slots + "Item0000/Detail/DetailButton") != null);
        UICamera.Click(GameObject.Find(Slots + "Item0000/Detail/DetailButton"));
        Assert.Equal(60101, MatchRoomTests.Read<CSUseItemConditionMsg>(server).ItemId);
        // An empty condition list is enough for the detail panel to open.
        MatchRoomTests.Send(server, SCMessageType.SC_USE_ITEM_CONDITION_MSG, new SCUseItemConditionMsg { Conditions = new List<UseItemCondition>() });
        ClientLoginTests.RunUntil(() => GameObject.Find(Detail + "SellButton") != null);
    }

    static void CloseWardrobe(TcpListener listener)
    {
        // Destroys every screen, then resets the wardrobe and props, so the next test reopens from
        // scratch.
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
        Wardrobe.Instance.ResetData();
        Bag.Instance.ClearProps();
        MatchRoomTests.SignOut(listener);
    }

    // Detail shows the valid-until date as it is (from 2022 on its digits pass int's range); Sell asks the price and shows
    // it in a box whose OK sells the item.
    [Fact]
    public void DetailShowsTheValidDateAndSellSellsAtThePriceBoxsOK()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            DateTime until = DateTime.Now.AddDays(7);
            OpenWithHorns(server, until, 30, 30);
            ShowHornsDetail(server);
            // The expected text rebuilds the date from the DateTime itself. This way a wrong
            // unpacking of the packed value would show.
            Assert.Equal("Valid until " + until.Year + "-" + until.Month + "-" + until.Day + " " + until.Hour + ":00", GameObject.Find(Detail + "Time/Valied").GetComponent<UILabel>().text);

            UICamera.Click(GameObject.Find(Detail + "SellButton"));
            Assert.Equal(903L, MatchRoomTests.Read<CSQuerySellItemPriceMsg>(server).InstanceId);
            // The price reply gives 100 of currency type 3; the box shows that currency's name as
            // "points".
            MatchRoomTests.Send(server, SCMessageType.SC_SELL_ITEM_PRICE_MSG, new SCSellItemPriceMsg { InstanceId = 903, Count = 100, CurrencyType = 3 });
            ClientLoginTests.RunUntil(() => GameObject.Find(BoxOK) != null);
            Assert.Equal("Sell Horn for 100 points?", GameObject.Find(BoxOK).transform.parent.Find("Label").GetComponent<UILabel>().text);
            UICamera.Click(GameObject.Find(BoxOK));
            // OK sends the sale of the same instance, 903.
            Assert.Equal(903L, MatchRoomTests.Read<CSSellItemMsg>(server).InstanceId);
        }
        finally
        {
            CloseWardrobe(listener);
        }
    }

    // Delete asks first; at OK the item is deleted, and the server's answer takes it from the bag.
    [Fact]
    public void DeleteAtTheBoxsOKTakesTheItemFromTheBag()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            OpenWithHorns(server, DateTime.Now.AddDays(7), 30, 30);
            ShowHornsDetail(server);
            UICamera.Click(GameObject.Find(Detail + "DelButton"));
            ClientLoginTests.RunUntil(() => GameObject.Find(BoxOK) != null);
            UICamera.Click(GameObject.Find(BoxOK));
            Assert.Equal(903L, MatchRoomTests.Read<CSDeleteItemMsg>(server).InstanceId);
            MatchRoomTests.Send(server, SCMessageType.SC_DELETE_ITEM_MSG, new SCDeleteItemMsg { InstanceId = 903 });
            // The item only leaves the bag after the server's delete answer, not at the click.
            ClientLoginTests.RunUntil(() => Bag.Instance.FindItem(903L) == null);
        }
        finally
        {
            CloseWardrobe(listener);
        }
    }

    // The Detail of an item past the first row (the fourth cell, of four props) asks for the detail in its upper place.
    [Fact]
    public void DetailOfAnItemPastTheFirstRowShowsAbove()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            // Waits up to 200 frames for the lobby screen, but goes on even if it never appears.
            for (int i = 0; i < 200 && GameObject.Find("/UI Root (2D)/UICamera/Anchor/UIRootPanel/GameMain(Clone)") == null; i++)
            {
                ClientLoginTests.Frames(1);
            }
            BaseItemArray items = new BaseItemArray();
            items.VBaseItem = new List<BaseItem>();
            SCBagItemsInfoMsg bag = new SCBagItemsInfoMsg();
            bag.Items = new List<BaseItemInfo>();
            // Four distinct props, 60101 to 60104 as instances 903 to 906, fill cells 0 to 3. The
            // fourth cell sits past the first row.
            for (int i = 0; i < 4; ++i)
            {
                items.VBaseItem.Add(new BaseItem { NId = 60101 + i, SzName = "Horn", Attribute = 1 });
                bag.Items.Add(new BaseItemInfo { Type = 1, TemplateId = 60101 + i, InstanceId = 903 + i, Count = 1, ValidTime = -1 });
            }
            MatchRoomTests.Loader().ParseThriftBaseItem(TestDataLoader.Bytes(items));
            bag.BagCount = 30;
            bag.MaxBagCount = 30;
            MatchRoomTests.Send(server, SCMessageType.SC_BAG_ITEMS_INFO_MSG, bag);
            // Waiting for 906, the last one added, means the whole bag has been applied.
            ClientLoginTests.RunUntil(() => Bag.Instance.FindItem(906L) != null);
            Wardrobe.Instance.InitData();
            Wardrobe.Instance.OpenUI();
            ClientLoginTests.RunUntil(() => GameObject.Find(Slots + "Item0003/ClothBackButton") != null);

            UICamera.Click(GameObject.Find(Slots + "Item0003/ClothBackButton"));
            ClientLoginTests.RunUntil(() => GameObject.Find(Slots + "Item0003/Detail/DetailButton") != null);
            UICamera.Click(GameObject.Find(Slots + "Item0003/Detail/DetailButton"));
            MatchRoomTests.Read<CSUseItemConditionMsg>(server);
            MatchRoomTests.Send(server, SCMessageType.SC_USE_ITEM_CONDITION_MSG, new SCUseItemConditionMsg { Conditions = new List<UseItemCondition>() });
            ClientLoginTests.RunUntil(() => GameObject.Find(Detail + "SellButton") != null);
            // Opening the detail from the fourth cell sets IsUpShowDetail, which places the panel
            // above the cell.
            Assert.True(Wardrobe.Instance.IsUpShowDetail);
        }
        finally
        {
            CloseWardrobe(listener);
        }
    }

    // A locked cell, with diamonds enough, is unlocked at the box's OK: one cell more is asked and the answer's count kept; the
    // cells still locked stay locked.
    [Fact]
    public void LockedCellIsUnlockedAtTheBoxsOK()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            // One open cell of three: Item0000 holds the horns, and Item0001 and Item0002 are
            // locked.
            OpenWithHorns(server, DateTime.Now.AddDays(7), 1, 3);
            // Sets diamonds to exactly the unlock cost, the least amount that still allows the
            // unlock.
            Bag.Instance.Diamond = Bag.Instance.UnlockCost;
            UICamera.Click(GameObject.Find(Slots + "Item0001/ClothBackButton"));
            ClientLoginTests.RunUntil(() => GameObject.Find(BoxOK) != null);
            UICamera.Click(GameObject.Find(BoxOK));
            // ExpandCount carries the cell total wanted after the unlock, one more than the
            // current single cell.
            Assert.Equal(2, MatchRoomTests.Read<CSExpandBagMsg>(server).ExpandCount);
            MatchRoomTests.Send(server, SCMessageType.SC_EXPAND_BAG_RESULT_MSG, new SCExpandBagResultMsg { BagCount = 2 });
            // The answer's count becomes CellCount. Item0001 loses its lock while Item0002 keeps
            // its lock.
            ClientLoginTests.RunUntil(() => Bag.Instance.CellCount == 2 && GameObject.Find(Slots + "Item0001/Lock") == null && GameObject.Find(Slots + "Item0002/Lock") != null);
        }
        finally
        {
            // Clears the diamonds given above so later tests start without them.
            Bag.Instance.Diamond = 0;
            CloseWardrobe(listener);
        }
    }

    // A valid-until time as the client reckons it (yyMMddHHmm, wrapping past int's range as its own sum does).
    internal static int ValidTime(DateTime time)
    {
        // Packs the time as digits of yyMMddHHmm. A two-digit year of 22 alone adds 2,200,000,000,
        // which is past int.MaxValue (2,147,483,647), so the unchecked sum wraps to a negative
        // number.
        return time.Minute + time.Hour * 100 + time.Day * 10000 + time.Month * 1000000 + time.Year % 100 * 100000000;
    }
}
