/*
 * The shopping cart of the mall and the cache of mall item prices. Items added from the shop list
 * wait here; the cart menu buys them all in one message (or wishes or gives them, by the shop's
 * usage). One-key buy opens the menu on a list of items alone (another player's outfit, the tried
 * on items), leaving the cart's own items as they are. Prices asked by id come back in
 * SCMallInfosMsg, which is cached and handed on as Mall_MallsInfo.
 */
using System.Collections.Generic;
using ZenmeTec;

public class ShoppingCart
{
    private static readonly ShoppingCart s_Instance = new ShoppingCart();
    public static ShoppingCart Instance
    {
        get { return s_Instance; }
    }

    private List<ShoppingCartItem> m_lstCartItem = new List<ShoppingCartItem>();
    private List<ShoppingCartItem> m_lstOneKeyItem = null;
    private Dictionary<int, MallItem> m_dicMallItem = new Dictionary<int, MallItem>();
    private EShopBuyTime m_eBuyTime = EShopBuyTime.Forever;
    private MallItem m_SelectItem;

    public int ShoppingCartCount
    {
        get { return m_lstCartItem.Count; }
    }

    /// <summary>
    /// What the menu shows: the one-key list while it is open, else the cart.
    /// </summary>
    public List<ShoppingCartItem> MenuItems
    {
        get { return null != m_lstOneKeyItem ? m_lstOneKeyItem : m_lstCartItem; }
    }

    public EShopBuyTime BuyTime
    {
        get { return m_eBuyTime; }
        set
        {
            m_eBuyTime = value;
            EventMgr.Instance.FireEvent(EEventType.UpdateShoppingVaildTime);
            EventMgr.Instance.FireEvent(EEventType.UpdateShoppingCartMoney);
        }
    }

    public MallItem SelectItem
    {
        get { return m_SelectItem; }
        set { m_SelectItem = value; }
    }

    /// <summary>
    /// An avatar goes in once; another item already in the cart counts one more.
    /// </summary>
    public bool AddItem(MallItem item)
    {
        if (null == item)
        {
            return false;
        }
        AddMallItem(item);
        ShoppingCartItem cartItem = FindItem(m_lstCartItem, item.ItemId);
        if (null != cartItem)
        {
            if (item.ItemType == (int)EMallItemType.Avatar)
            {
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.SHOPPINGCART_EXIST_AVATAR, 1.5f);
                return false;
            }
            cartItem.Count++;
        }
        else
        {
            m_lstCartItem.Add(new ShoppingCartItem(item));
        }
        EventMgr.Instance.FireEvent(EEventType.Mall_FlyShoppingCart);
        EventMgr.Instance.FireEvent(EEventType.Mall_UpdateShoppingCartCount);
        EventMgr.Instance.FireEvent(EEventType.UpdateShoppingCartMoney);
        return true;
    }

    public void DeleteItem(ShoppingCartItem item)
    {
        if (!MenuItems.Remove(item))
        {
            return;
        }
        EventMgr.Instance.FireEvent(EEventType.DeleteShoppingCartItem, item);
        EventMgr.Instance.FireEvent(EEventType.Mall_UpdateShoppingCartCount);
        EventMgr.Instance.FireEvent(EEventType.UpdateShoppingCartMoney);
    }

    private static ShoppingCartItem FindItem(List<ShoppingCartItem> lstItem, int nItemId)
    {
        foreach (ShoppingCartItem cartItem in lstItem)
        {
            if (cartItem.MallItem.ItemId == nItemId)
            {
                return cartItem;
            }
        }
        return null;
    }

    /// <summary>
    /// Sum of the menu's items in one currency for the chosen time, each at the player's discounted
    /// price. An item that does not sell for that time is left out.
    /// </summary>
    public int GetTotalPrice(ECurrencyType eCurrency)
    {
        DancePlayer player = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer;
        int nTotal = 0;
        foreach (ShoppingCartItem cartItem in MenuItems)
        {
            MallItem item = cartItem.MallItem;
            if (!item.HaveCurrencyType(BuyTime) || item.GetCurrencyType(BuyTime) != (int)eCurrency)
            {
                continue;
            }
            nTotal += player.GetShopItemPrice(item.Discount, item.GetPrice(BuyTime)) * cartItem.Count;
        }
        return nTotal;
    }

    public void OpenMenu()
    {
        m_lstOneKeyItem = null;
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.SHOPPINGCART, GUIBase.EUIShowType.Child);
    }

    public void OpenMenuWithOneKeyBuy(List<MallItem> lstItem)
    {
        if (null == lstItem || lstItem.Count <= 0)
        {
            return;
        }
        List<ShoppingCartItem> lstOneKey = new List<ShoppingCartItem>();
        foreach (MallItem item in lstItem)
        {
            if (null != item && null == FindItem(lstOneKey, item.ItemId))
            {
                AddMallItem(item);
                lstOneKey.Add(new ShoppingCartItem(item));
            }
        }
        m_lstOneKeyItem = lstOneKey;
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.SHOPPINGCART, GUIBase.EUIShowType.Child);
    }

    public void CloseMenu()
    {
        m_lstOneKeyItem = null;
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.SHOPPINGCART);
    }

    /// <summary>
    /// The menu's buy button: buys the items, or wishes for them, or gives the first one, by the
    /// shop's usage.
    /// </summary>
    public void Buy()
    {
        List<ShoppingCartItem> lstItem = MenuItems;
        if (lstItem.Count <= 0)
        {
            return;
        }
        if (Mall.Instance.shopUsage == EShopUsage.Wishing)
        {
            WishingSystem.Instance.MakeWish(lstItem);
            return;
        }
        if (Mall.Instance.shopUsage == EShopUsage.Donate)
        {
            PresentSystem.Instance.ShowSendPresentUI(lstItem[0].MallItem);
            return;
        }
        CSBuyMultiItemsMsg msg = new CSBuyMultiItemsMsg();
        msg.Items = new List<BuyItemInfo>();
        foreach (ShoppingCartItem cartItem in lstItem)
        {
            BuyItemInfo info = new BuyItemInfo();
            info.ItemId = cartItem.MallItem.ItemId;
            info.ValidTimeType = (byte)BuyTime;
            info.Count = cartItem.Count;
            msg.Items.Add(info);
        }
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    /// <summary>
    /// The server bought what the menu showed: those items leave it and the menu closes.
    /// </summary>
    public void Reset()
    {
        if (null != m_lstOneKeyItem)
        {
            m_lstOneKeyItem = null;
        }
        else
        {
            m_lstCartItem.Clear();
        }
        CloseMenu();
        EventMgr.Instance.FireEvent(EEventType.Mall_UpdateShoppingCartCount);
    }

    /// <summary>
    /// The item bought alone (SelectItem) leaves the cart.
    /// </summary>
    public void RecvBuySingleSucess(SCBuySingleItemSuccMsg msg)
    {
        if (null == m_SelectItem)
        {
            return;
        }
        ShoppingCartItem cartItem = FindItem(m_lstCartItem, m_SelectItem.ItemId);
        m_SelectItem = null;
        if (null != cartItem)
        {
            m_lstCartItem.Remove(cartItem);
            EventMgr.Instance.FireEvent(EEventType.DeleteShoppingCartItem, cartItem);
            EventMgr.Instance.FireEvent(EEventType.Mall_UpdateShoppingCartCount);
            EventMgr.Instance.FireEvent(EEventType.UpdateShoppingCartMoney);
        }
    }

    public MallItem GetMallItemInfo(int nItemId)
    {
        MallItem item = null;
        m_dicMallItem.TryGetValue(nItemId, out item);
        return item;
    }

    public void AddMallItem(MallItem item)
    {
        if (null != item)
        {
            m_dicMallItem[item.ItemId] = item;
        }
    }

    public void ClearMallItemCache()
    {
        m_dicMallItem.Clear();
    }

    public void QueryMallInfosByIds(List<int> lstItemId)
    {
        if (null == lstItemId || lstItemId.Count <= 0)
        {
            return;
        }
        CSQueryMallByIdsMsg msg = new CSQueryMallByIdsMsg();
        msg.ItemIds = lstItemId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    public void QueryAvatarMallInfos(List<AvatarInfo> lstAvatar)
    {
        if (null == lstAvatar)
        {
            return;
        }
        List<int> lstItemId = new List<int>();
        foreach (AvatarInfo avatar in lstAvatar)
        {
            if (null != avatar && 0 != avatar.TemplateId)
            {
                lstItemId.Add(avatar.TemplateId);
            }
        }
        QueryMallInfosByIds(lstItemId);
    }

    public void OnRecvMallInfoMsg(SCMallInfosMsg msg)
    {
        if (null == msg || null == msg.Items)
        {
            return;
        }
        foreach (MallItem item in msg.Items)
        {
            AddMallItem(item);
        }
        EventMgr.Instance.FireEvent(EEventType.Mall_MallsInfo, msg);
    }
}
