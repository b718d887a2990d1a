using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using ZenmeTec;

public class DiamondMemberMgrTests
{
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
        msg.Prices[VipDiamond.RED] = new List<VIPPrice> { null, Price(1), Price(3) };
        DiamondMemberMgr.Instance.RecvPrice(msg);
        DiamondMemberMgr.Instance.RecvPrice(null);

        Assert.Same(msg.Prices[VipDiamond.RED][2], DiamondMemberMgr.Instance.GetMonthPrice(VipDiamond.RED, 3));
        Assert.Same(msg.Prices[VipDiamond.RED][1], DiamondMemberMgr.Instance.GetMonthPrice(VipDiamond.RED, 257));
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
            ChatContactInfoMgr.Instance.AddContactInfo(EChatType.Friend, 82, 0, "Tom", "1", 0, 0, 0, 0, string.Empty);
            for (int i = 0; i < 200 && GameObject.Find(Root + "GameMain(Clone)") == null; i++)
            {
                ClientLoginTests.Frames(1);
            }
            DiamondMemberMgr.Instance.OpenBuyVipUI();
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "BuyVip(Clone)/Main/Page1/Time/Panel/Grid/item1/GiveButton") != null);
            UICamera.Click(GameObject.Find(Root + "BuyVip(Clone)/Main/Page1/Time/Panel/Grid/item1/GiveButton"));
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "SelectTarget(Clone)/Main/Panel/Grid/item0/OKButton") != null);
            UICamera.Click(GameObject.Find(Root + "SelectTarget(Clone)/Main/Panel/Grid/item0/OKButton"));
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "MessageBox(Clone)/Main/OKButton") != null);
            UICamera.Click(GameObject.Find(Root + "MessageBox(Clone)/Main/OKButton"));
            CSDonateMsg given = PlayerChatTests.Expect<CSDonateMsg>();
            Assert.Equal(82, given.ReciveCharId);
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
            Assert.Equal(1, bought.Index);
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }
}
