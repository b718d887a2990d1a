/*
 * Checks two wish-related flows against a loopback fake server. The first puts the mall into
 * wishing use and fills the shopping cart, so that Buy sends a make-wish message; the server's
 * reply then leads the client to query and count the player's own wishes. The second swaps in a
 * fresh constellation-swap singleton, feeds it star states and clicks stars, so that only a lit
 * star sends a swap request. Private fields are reached by reflection, saved before each test and
 * put back in finally.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Xunit;
using ZenmeTec;

public class WishSwapJobTests
{
    /// <summary>
    /// Private shop-usage field of the mall; setting it to Wishing makes the cart's Buy send a wish
    /// instead of a purchase.
    /// </summary>
    static readonly FieldInfo ShopUsage = typeof(Mall).GetField("m_eShopUsage", BindingFlags.NonPublic | BindingFlags.Instance);
    /// <summary>
    /// Private static singleton field; setting it to null makes Instance build a fresh object for
    /// the test.
    /// </summary>
    static readonly FieldInfo SwapSingle = typeof(ConstellationSwapLogicMain).GetField("s_Instance", BindingFlags.NonPublic | BindingFlags.Static);

    /// <summary>
    /// Builds a props-type mall item that carries only an id, which is all the wish message is
    /// checked for.
    /// </summary>
    private static MallItem Goods(int nItemId)
    {
        MallItem item = new MallItem();
        item.ItemId = nItemId;
        item.ItemType = (int)EBagItemType.Props;
        return item;
    }

    // In the wishing mall the cart's OK makes a wish of its goods; the server's yes opens the player's own wish list.
    [Fact]
    public void AWishFromTheWishingCartSendsItsGoodsAndTheServersWishJoinsTheList()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // The old usage is kept as a plain object so finally can restore it unchanged.
        object usage = ShopUsage.GetValue(Mall.Instance);
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            ShopUsage.SetValue(Mall.Instance, EShopUsage.Wishing);
            // Two adds of 60020 and one of 60021 should reach the server as two entries with
            // counts 2 and 1, in the order first added.
            ShoppingCart.Instance.AddItem(Goods(60020));
            ShoppingCart.Instance.AddItem(Goods(60020));
            ShoppingCart.Instance.AddItem(Goods(60021));
            ShoppingCart.Instance.BuyTime = EShopBuyTime.Forever;

            ShoppingCart.Instance.Buy();
            CSMakeWishMsg make = MatchRoomTests.Read<CSMakeWishMsg>(server);
            // 60020 comes before 60021 and is counted twice, so the ids read 60020, 60021 and the
            // counts 2, 1.
            Assert.Equal(new[] { 60020, 60021 }, make.Items.Select(i => i.ItemId));
            Assert.Equal(new[] { 2, 1 }, make.Items.Select(i => i.Count));
            // Every item carries the cart's buy time as a byte.
            Assert.All(make.Items, i => Assert.Equal((byte)EShopBuyTime.Forever, i.ValidTimeType));

            Wish wish = new Wish();
            wish.WishId = 5;
            wish.Items = new List<SimpleMallItem>();
            SCMakeWishOkMsg ok = new SCMakeWishOkMsg();
            ok.Wish = wish;
            MatchRoomTests.Send(server, SCMessageType.SC_MAKE_WISH_OK_MSG, ok);
            // The make-wish OK makes the client query the made wishes of player 7.
            CSQueryWishMsg query = MatchRoomTests.Read<CSQueryWishMsg>(server);
            Assert.Equal(7, query.CharId);
            Assert.Equal(WishType.MAKED, query.Type);

            SCWishListMsg list = new SCWishListMsg();
            list.CharId = 7;
            list.Type = WishType.MAKED;
            list.Wishes = new List<Wish> { wish };
            MatchRoomTests.Send(server, SCMessageType.SC_WISH_LIST_MSG, list);
            // The wish keeps isOver false, so it counts as unrealized and the count reaches 1.
            ClientLoginTests.RunUntil(() => WishingSystem.Instance.UnRealizedWishCount == 1);
        }
        finally
        {
            // ToList takes a copy first, because DeleteItem changes MenuItems while the items are
            // walked.
            ShoppingCart.Instance.MenuItems.ToList().ForEach(ShoppingCart.Instance.DeleteItem);
            ShopUsage.SetValue(Mall.Instance, usage);
            WishingSystem.Instance.CloseWishingUI();
            typeof(WishingSystem).GetField("currShowCharId", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(WishingSystem.Instance, 0L);
            MatchRoomTests.SignOut(listener);
        }
    }

    // On the swap screen a star not yet lit swaps nothing; a lit one asks to swap for the goods picked.
    [Fact]
    public void ALitStarIsSwappedForTheGoodsPickedAndAnUnlitOneIsNot()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        object saved = SwapSingle.GetValue(null);
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            // Clearing the singleton makes the next Instance call build a fresh one.
            SwapSingle.SetValue(null, null);
            ConstellationSwapLogicMain swap = ConstellationSwapLogicMain.Instance;
            swap.ConsSwapUI = new GUIConstellationSwap();
            swap.CurrentConstellation = Constellation.SAGITTARIUS;
            SCConstellationItemsMsg items = new SCConstellationItemsMsg();
            items.ConstellationId = (byte)Constellation.SAGITTARIUS;
            // Star 0 can be swapped and star 1 cannot.
            items.DataList = new List<ConstellationData>
            {
                new ConstellationData { Star = 0, ItemState = StarItemState.EnableExcharge },
                new ConstellationData { Star = 1, ItemState = StarItemState.NotExcharge },
            };
            swap.Recv_SwapItems(items);

            // Star 1 is not lit, so this swap click sends nothing; the first message read below
            // has to belong to star 0.
            swap.OnStarClick(1);
            swap.OnSwapItemClick();
            swap.OnStarClick(0);
            // Picks item index 1 for the lit star.
            swap.OnSelectItemClick(1, null);
            swap.OnSwapItemClick();

            // The first swap request on the socket must be the lit star's: Sagittarius, star 0,
            // item 1.
            CSConstellationSwapItemMsg sent = MatchRoomTests.Read<CSConstellationSwapItemMsg>(server);
            Assert.Equal((byte)Constellation.SAGITTARIUS, sent.ConstellationId);
            Assert.Equal(0, sent.Star);
            Assert.Equal(1, sent.ItemIndex);
        }
        finally
        {
            // Puts the saved singleton back, even if it was null.
            SwapSingle.SetValue(null, saved);
            MatchRoomTests.SignOut(listener);
        }
    }
}
