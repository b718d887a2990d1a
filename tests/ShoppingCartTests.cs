/*
 * Tests the ShoppingCart singleton. Adding the same ItemId twice merges it into one line with a
 * count, and a successful single buy removes the selected line. A mall info reply is cached by
 * ItemId and handed on through EventMgr. Buying the whole cart is tested over a loopback socket
 * signed in by MatchRoomTests. Because the cart outlives each test, every test uses its own item
 * id and removes what it added.
 */
using System.Linq;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Xunit;
using ZenmeTec;

public class ShoppingCartTests
{
    /// <summary>
    /// Each call builds a new object of the Props type; callers rely on separate objects that share
    /// an id.
    /// </summary>
    private static MallItem Prop(int nItemId)
    {
        MallItem item = new MallItem();
        item.ItemId = nItemId;
        item.ItemType = (int)EBagItemType.Props;
        return item;
    }

    [Fact]
    public void AnItemAlreadyInTheCartCountsOneMore()
    {
        MallItem item = Prop(60001);
        Assert.True(ShoppingCart.Instance.AddItem(item));
        // The second item is a different object with the same id, so the cart matches items by
        // ItemId and not by reference.
        Assert.True(ShoppingCart.Instance.AddItem(Prop(60001)));

        ShoppingCartItem line = ShoppingCart.Instance.MenuItems.Find(x => x.MallItem.ItemId == 60001);
        Assert.Equal(2, line.Count);

        // DeleteItem removes the whole line even though its count is 2.
        ShoppingCart.Instance.DeleteItem(line);
        Assert.Null(ShoppingCart.Instance.MenuItems.Find(x => x.MallItem.ItemId == 60001));
    }

    [Fact]
    public void ItemBoughtAloneLeavesTheCart()
    {
        MallItem item = Prop(60002);
        ShoppingCart.Instance.AddItem(item);
        // The selected item marks which line the single-buy success applies to.
        ShoppingCart.Instance.SelectItem = item;

        // An empty success message is enough to remove the line and clear the selection.
        ShoppingCart.Instance.RecvBuySingleSucess(new SCBuySingleItemSuccMsg());

        Assert.Null(ShoppingCart.Instance.MenuItems.Find(x => x.MallItem.ItemId == 60002));
        Assert.Null(ShoppingCart.Instance.SelectItem);
    }

    [Fact]
    public void MallInfoReplyIsCachedAndHandedOn()
    {
        SCMallInfosMsg msg = new SCMallInfosMsg();
        msg.Items = new List<MallItem> { Prop(60003) };
        object handed = null;
        HandleEvent handler = param => handed = param;
        EventMgr.Instance.RegisterEvent(EEventType.Mall_MallsInfo, handler);

        ShoppingCart.Instance.OnRecvMallInfoMsg(msg);
        // The handler is unregistered before the checks, so a failing check does not leave it
        // attached to the event.
        EventMgr.Instance.UnRegisterEvent(EEventType.Mall_MallsInfo, handler);

        Assert.Same(msg, handed);
        Assert.Same(msg.Items[0], ShoppingCart.Instance.GetMallItemInfo(60003));
        // Once the cache is cleared, the same lookup returns null.
        ShoppingCart.Instance.ClearMallItemCache();
        Assert.Null(ShoppingCart.Instance.GetMallItemInfo(60003));
    }

    /// <summary>
    /// The result is tagged BUY_FROM_CART; the tests treat 1 as success and 0 as failure.
    /// </summary>
    private static SCOperResultMsg CartResult(int nResult)
    {
        SCOperResultMsg msg = new SCOperResultMsg();
        msg.OperType = ResultOperType.BUY_FROM_CART;
        msg.Result = nResult;
        return msg;
    }

    // The cart is bought in one message; the server puts the items in the bag and its success empties the cart.
    [Fact]
    public void BuyingTheCartSendsItsItemsAndTheServersSuccessEmptiesItIntoTheBag()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            // A row for 60010 is parsed into the item table before the buy, so the item id has a
            // row there.
            BaseItemArray table = new BaseItemArray();
            BaseItem row = new BaseItem();
            row.NId = 60010;
            table.VBaseItem = new List<BaseItem> { row };
            MatchRoomTests.Loader().ParseThriftBaseItem(TestDataLoader.Bytes(table));
            ShoppingCart.Instance.AddItem(Prop(60010));
            // Two adds of 60010 make one line with count 2, and that line is sent as a single
            // entry.
            ShoppingCart.Instance.AddItem(Prop(60010));

            ShoppingCart.Instance.Buy();
            CSBuyMultiItemsMsg cs = MatchRoomTests.Read<CSBuyMultiItemsMsg>(server);
            Assert.Equal(60010, cs.Items[0].ItemId);
            Assert.Equal(2, cs.Items[0].Count);

            SCAddBagItemsMsg add = new SCAddBagItemsMsg();
            BaseItemInfo bought = new BaseItemInfo();
            bought.Type = 1;
            bought.TemplateId = 60010;
            bought.InstanceId = 900;
            bought.Count = 2;
            add.BaseItems = new List<BaseItemInfo> { bought };
            // The bag items are sent before the success result. The cart empties only once the
            // result arrives, and by then the two items are in the bag.
            MatchRoomTests.Send(server, SCMessageType.SC_ADD_BAG_ITEMS_MSG, add);
            MatchRoomTests.Send(server, SCMessageType.SC_OPER_RESULT_MSG, CartResult(1));
            ClientLoginTests.RunUntil(() => ShoppingCart.Instance.ShoppingCartCount == 0);
            Assert.Equal(2, Bag.Instance.GetItemCount(60010, false));
        }
        finally
        {
            Bag.Instance.ClearProps();
            MatchRoomTests.SignOut(listener);
        }
    }

    [Fact]
    public void AFailedCartBuyKeepsTheCart()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            ShoppingCart.Instance.AddItem(Prop(60011));
            ShoppingCart.Instance.Buy();
            MatchRoomTests.Read<CSBuyMultiItemsMsg>(server);

            MatchRoomTests.Send(server, SCMessageType.SC_OPER_RESULT_MSG, CartResult(0));
            // A failure changes nothing, so there is no condition to wait for; the test runs ten
            // frames and then checks the cart.
            ClientLoginTests.Frames(10);
            Assert.Equal(1, ShoppingCart.Instance.ShoppingCartCount);
        }
        finally
        {
            // ToList takes a copy because DeleteItem changes MenuItems while the loop runs.
            ShoppingCart.Instance.MenuItems.ToList().ForEach(ShoppingCart.Instance.DeleteItem);
            MatchRoomTests.SignOut(listener);
        }
    }
}
