using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using ZenmeTec;

// The limited-time sale: the activity list the server sends, the detail view's toggling and buying.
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

    // A buy confirmed goes to the server with the sale whose goods were listed, the item and the count; a refused buy
    // shows the server's tip.
    [Fact]
    public void BuyGoesOutWithTheSaleItemAndCountAndARefusalShowsTheTip()
    {
        const string Root = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/";
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            PlayerChatTests.SignIn(listener);
            MessageTxt tip = new MessageTxt();
            tip.NId = (int)MESSAGE_ID.NO_MONEY;
            tip.SzMessage = "Not enough money.";
            tip.Level = 2;
            MessageTxtArray messages = new MessageTxtArray();
            messages.VMessageTxt = new List<MessageTxt> { tip };
            MatchRoomTests.Loader().ParseThriftMessageTxt(TestDataLoader.Bytes(messages));
            for (int i = 0; i < 200 && GameObject.Find(Root + "GameMain(Clone)") == null; i++)
            {
                ClientLoginTests.Frames(1);
            }
            LimitBuyMgr.Instance.Init();
            LimitBuyMgr.Instance.Send_LimitSaleActivityItemMsg(3);
            LimitBuyMgr.Instance.OnSureBuyItem(60103, 21);

            CSLimitSaleActivityBuyMsg sent = PlayerChatTests.Expect<CSLimitSaleActivityBuyMsg>();
            Assert.Equal(3, sent.ActivityId);
            Assert.Equal(60103, sent.ItemId);
            Assert.Equal(21, sent.Count);
            SCOperResultMsg refused = new SCOperResultMsg();
            refused.OperType = ResultOperType.BUY_ITEM_FAILED;
            refused.LangId = (short)(MESSAGE_ID.NO_MONEY - 1000);
            PlayerChatTests.Receive(SCMessageType.SC_OPER_RESULT_MSG, refused, () => GameObject.Find(Root + "MessageBox(Clone)/Main/Label") != null);
            Assert.Equal("Not enough money.", GameObject.Find(Root + "MessageBox(Clone)/Main/Label").GetComponent<UILabel>().text);
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }
}
