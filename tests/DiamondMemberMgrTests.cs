/*
 * Tests DiamondMemberMgr's price table and its buy and give screens. The first test calls
 * RecvPrice directly. The screen tests sign in against a TcpListener on the loopback address that
 * plays the server, load red diamond prices for 1 and 3 months, click through the screens and read
 * the client's message back with PlayerChatTests.Expect. The last test sends the server's bag and
 * membership messages and waits for the tip they produce.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using ZenmeTec;

public class DiamondMemberMgrTests
{
    /// <summary>
    /// Only Month is set, and the month lookups below match on it.
    /// </summary>
    private static VIPPrice Price(int month)
    {
        VIPPrice price = new VIPPrice();
        price.Month = month;
        return price;
    }

    [Fact]
    public void PriceMessageFillsTheTableAndNullMessageKeepsIt()
    {
        SCVIPPriceMsg msg = new SCVIPPriceMsg();
        msg.Prices = new Dictionary<VipDiamond, List<VIPPrice>>();
        // A null entry, then prices for 1 and 3 months.
        msg.Prices[VipDiamond.RED] = new List<VIPPrice> { null, Price(1), Price(3) };
        DiamondMemberMgr.Instance.RecvPrice(msg);
        // The null message leaves the table as the first message filled it.
        DiamondMemberMgr.Instance.RecvPrice(null);

        // Month 3 returns the entry at index 2, and month 257 returns the 1-month entry at index
        // 1.
        Assert.Same(msg.Prices[VipDiamond.RED][2], DiamondMemberMgr.Instance.GetMonthPrice(VipDiamond.RED, 3));
        Assert.Same(msg.Prices[VipDiamond.RED][1], DiamondMemberMgr.Instance.GetMonthPrice(VipDiamond.RED, 257));
        // Month 6 has no price and gives null, as does BLUE, which the message gave no list.
        Assert.Null(DiamondMemberMgr.Instance.GetMonthPrice(VipDiamond.RED, 6));
        Assert.Null(DiamondMemberMgr.Instance.GetVipPrice(VipDiamond.BLUE));
    }

    // Signs in; the server's red diamond prices are for 1 and 3 months.
    static void SignInWithPrices(TcpListener listener)
    {
        PlayerChatTests.SignIn(listener);
        SCVIPPriceMsg prices = new SCVIPPriceMsg();
        prices.Prices = new Dictionary<VipDiamond, List<VIPPrice>> { { VipDiamond.RED, new List<VIPPrice> { Price(1), Price(3) } } };
        DiamondMemberMgr.Instance.RecvPrice(prices);
    }

    // The buy screen's give button opens the target choice; the friend chosen there and confirmed is given the
    // months of the price: the server is sent the price's place in the list and the friend.
    [Fact]
    public void GiveButtonGivesTheMonthsToTheFriendChosen()
    {
        const string Root = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/";
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            SignInWithPrices(listener);
            // Friend 82, Tom, is added so the target list shows him as item0.
            ChatContactInfoMgr.Instance.AddContactInfo(EChatType.Friend, 82, 0, "Tom", "1", 0, 0, 0, 0, string.Empty);
            // Up to 200 frames for the main screen to appear. The loop stops early once it is
            // found and goes on without failing if it never is.
            for (int i = 0; i < 200 && GameObject.Find(Root + "GameMain(Clone)") == null; i++)
            {
                ClientLoginTests.Frames(1);
            }
            DiamondMemberMgr.Instance.OpenBuyVipUI();
            // item1 is the second price, 3 months.
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "BuyVip(Clone)/Main/Page1/Time/Panel/Grid/item1/GiveButton") != null);
            UICamera.Click(GameObject.Find(Root + "BuyVip(Clone)/Main/Page1/Time/Panel/Grid/item1/GiveButton"));
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "SelectTarget(Clone)/Main/Panel/Grid/item0/OKButton") != null);
            UICamera.Click(GameObject.Find(Root + "SelectTarget(Clone)/Main/Panel/Grid/item0/OKButton"));
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "MessageBox(Clone)/Main/OKButton") != null);
            UICamera.Click(GameObject.Find(Root + "MessageBox(Clone)/Main/OKButton"));
            CSDonateMsg given = PlayerChatTests.Expect<CSDonateMsg>();
            Assert.Equal(82, given.ReciveCharId);
            // The chosen friend's 82, and 1, the place of the 3-month price in the list of 1 and 3
            // months.
            Assert.Equal(1, given.DiamondIndex);
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }

    // The buy screen's buy button, confirmed, buys the months of its price: the server is sent the price's place in the list.
    [Fact]
    public void BuyButtonBuysTheMonthsOfItsPrice()
    {
        const string Root = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/";
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            SignInWithPrices(listener);
            DiamondMemberMgr.Instance.OpenBuyVipUI();
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "BuyVip(Clone)/Main/Page1/Time/Panel/Grid/item1/BuyButton") != null);
            UICamera.Click(GameObject.Find(Root + "BuyVip(Clone)/Main/Page1/Time/Panel/Grid/item1/BuyButton"));
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "MessageBox(Clone)/Main/OKButton") != null);
            UICamera.Click(GameObject.Find(Root + "MessageBox(Clone)/Main/OKButton"));
            CSBecomeVIPMsg bought = PlayerChatTests.Expect<CSBecomeVIPMsg>();
            Assert.Equal(VipDiamond.RED, bought.VipDiamond);
            // Index 1 again: the second item, 3 months.
            Assert.Equal(1, bought.Index);
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }

    /// <summary>
    /// The system tip area whose labels the last test searches.
    /// </summary>
    const string Tips = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/PublicUI(Clone)/SysTip";

    // The tip of a membership bought tells the card's valid-until date as it is (from 2022 on its digits pass int's range).
    [Fact]
    public void BoughtMembershipsTipTellsTheCardsValidUntilDate()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            ClientLoginTests.RunUntil(() => GameObject.Find(Tips) != null);
            VIPPrice month = Price(1);
            month.ItemId = 60201;
            DiamondMemberMgr.Instance.RecvPrice(new SCVIPPriceMsg { Prices = new Dictionary<VipDiamond, List<VIPPrice>> { { VipDiamond.RED, new List<VIPPrice> { month } } } });
            BaseItemArray items = new BaseItemArray();
            items.VBaseItem = new List<BaseItem> { new BaseItem { NId = 60201, SzName = "Red Diamond" } };
            MatchRoomTests.Loader().ParseThriftBaseItem(TestDataLoader.Bytes(items));
            // The format strings the tip is built from: "{0} {1}" joins "Red" with "until
            // {0}-{1}-{2} {3}:00" filled from the card's date.
            TestDataLoader.Messages(MatchRoomTests.Loader(), "53", "until {0}-{1}-{2} {3}:00", "511", "Red", "556", "{0} {1}");
            System.DateTime until = System.DateTime.Now.AddDays(30);
            // ValidTime is made by WardrobeTests.ValidTime from a time 30 days ahead.
            BaseItemInfo card = new BaseItemInfo { Type = 1, TemplateId = 60201, InstanceId = 904, Count = 1, ValidTime = WardrobeTests.ValidTime(until) };
            MatchRoomTests.Send(server, SCMessageType.SC_ADD_BAG_ITEMS_MSG, new SCAddBagItemsMsg { BaseItems = new List<BaseItemInfo> { card } });
            // The bag message is sent first, so the card is in the bag when the membership message
            // comes.
            MatchRoomTests.Send(server, SCMessageType.SC_BECOME_VIP_MSG, new SCBecomeVIPMsg { VipDiamond = 1 });
            // Month, day and hour go in unpadded: month 3, day 5 and hour 9 give "-3-5 9:00".
            string tip = "Red until " + until.Year + "-" + until.Month + "-" + until.Day + " " + until.Hour + ":00";
            ClientLoginTests.RunUntil(() => System.Array.Exists(GameObject.Find(Tips).GetComponentsInChildren<UILabel>(), l => l.text == tip));
        }
        finally
        {
            // The card added to Bag.Instance is cleared before signing out.
            Bag.Instance.ClearProps();
            MatchRoomTests.SignOut(listener);
        }
    }
}
