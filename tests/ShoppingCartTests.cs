using System.Collections.Generic;
using Xunit;
using ZenmeTec;

public class ShoppingCartTests
{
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
        Assert.True(ShoppingCart.Instance.AddItem(Prop(60001)));

        ShoppingCartItem line = ShoppingCart.Instance.MenuItems.Find(x => x.MallItem.ItemId == 60001);
        Assert.Equal(2, line.Count);

        ShoppingCart.Instance.DeleteItem(line);
        Assert.Null(ShoppingCart.Instance.MenuItems.Find(x => x.MallItem.ItemId == 60001));
    }

    [Fact]
    public void ItemBoughtAloneLeavesTheCart()
    {
        MallItem item = Prop(60002);
        ShoppingCart.Instance.AddItem(item);
        ShoppingCart.Instance.SelectItem = item;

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
        EventMgr.Instance.UnRegisterEvent(EEventType.Mall_MallsInfo, handler);

        Assert.Same(msg, handed);
        Assert.Same(msg.Items[0], ShoppingCart.Instance.GetMallItemInfo(60003));
        ShoppingCart.Instance.ClearMallItemCache();
        Assert.Null(ShoppingCart.Instance.GetMallItemInfo(60003));
    }
}
