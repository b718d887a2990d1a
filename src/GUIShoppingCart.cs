/*
 * The shopping cart menu: one row per item of ShoppingCart.MenuItems (name, count, price), the
 * totals per currency for the chosen time, and the cart's buttons, which reach ShoppingCart
 * through the ShoppingCartEvent component on each of them.
 */
using System.Collections.Generic;
using UnityEngine;

public class GUIShoppingCart : GUIBase
{
    private GameObject m_objItemTemplate;
    private UIGrid m_Grid;
    private UILabel m_IBLabel;
    private UILabel m_FreeIBLabel;
    private UILabel m_LotteryLabel;
    private UILabel m_GoldLabel;
    private GameObject m_objSelect7;
    private GameObject m_objSelectForever;
    /// <summary>
    /// Rows that UpdateItems cloned from the template, kept so that each rebuild can destroy the
    /// previous ones.
    /// </summary>
    private List<GameObject> m_lstRow = new List<GameObject>();

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        // Without a root object, no handler is registered and no widget is looked up.
        if (null == m_UIObject)
            return;

        EventMgr.Instance.RegisterEvent(EEventType.UpdateShoppingCartMoney, UpdateMoney);
        EventMgr.Instance.RegisterEvent(EEventType.UpdateShoppingVaildTime, UpdateValidTime);
        EventMgr.Instance.RegisterEvent(EEventType.DeleteShoppingCartItem, UpdateItems);

        // Paths are joined to m_strUIRoot and searched with GameObject.Find, which finds only
        // active objects. That is why the template is looked up before it is hidden below.
        m_objItemTemplate = GameObject.Find(m_strUIRoot + "/Main/Grid/Item");
        if (null != m_objItemTemplate)
        {
            m_objItemTemplate.SetActive(false);
            // The grid is the template's parent, and the clones are parented there too.
            m_Grid = m_objItemTemplate.transform.parent.GetComponent<UIGrid>();
        }
        m_IBLabel = FindLabel("/Main/Money/IB");
        m_FreeIBLabel = FindLabel("/Main/Money/FreeIB");
        m_LotteryLabel = FindLabel("/Main/Money/Lottery");
        m_GoldLabel = FindLabel("/Main/Money/Gold");
        m_objSelect7 = GameObject.Find(m_strUIRoot + "/Main/Time7/Checkmark");
        m_objSelectForever = GameObject.Find(m_strUIRoot + "/Main/TimeForever/Checkmark");

        // Builds the rows and totals (UpdateItems ends with UpdateMoney) and sets the time
        // checkmarks once, because the registered events only report later changes.
        UpdateItems(null);
        UpdateValidTime(null);
    }

    private UILabel FindLabel(string strPath)
    {
        GameObject obj = GameObject.Find(m_strUIRoot + strPath);
        return null == obj ? null : obj.GetComponent<UILabel>();
    }

    /// <summary>
    /// Rebuilds from scratch: destroys every earlier row, then clones one active row per
    /// ShoppingCart.MenuItems entry, named by its item id. Serves both init and the
    /// DeleteShoppingCartItem event, whose argument it ignores.
    /// </summary>
    private void UpdateItems(object obj)
    {
        foreach (GameObject row in m_lstRow)
        {
            Object.Destroy(row);
        }
        m_lstRow.Clear();
        if (null == m_objItemTemplate)
            return;

        foreach (ShoppingCartItem cartItem in ShoppingCart.Instance.MenuItems)
        {
            GameObject row = Object.Instantiate(m_objItemTemplate) as GameObject;
            row.transform.parent = m_objItemTemplate.transform.parent;
            // Copying localScale keeps the clone at the template's size after it is moved under
            // the parent.
            row.transform.localScale = m_objItemTemplate.transform.localScale;
            row.name = cartItem.MallItem.ItemId.ToString();
            row.SetActive(true);
            UILabel name = NGUITools.FindChildComponent<UILabel>(row, "Name");
            if (null != name)
                name.text = Item.GetItemName(cartItem.MallItem.ItemId);
            UILabel count = NGUITools.FindChildComponent<UILabel>(row, "Count");
            if (null != count)
                count.text = cartItem.Count.ToString();
            UITexture tex = NGUITools.FindChildComponent<UITexture>(row, "Icon");
            if (null != tex)
                ItemIconLoader.Instance.LoadIcon(cartItem.MallItem.ItemId, tex);
            // Each ShoppingCartEvent under the row, inactive ones included (the true argument),
            // gets this row's cart item, so its button acts on the right entry.
            foreach (ShoppingCartEvent ev in row.GetComponentsInChildren<ShoppingCartEvent>(true))
            {
                ev.mItem = cartItem;
            }
            m_lstRow.Add(row);
        }
        if (null != m_Grid)
            m_Grid.Reposition();
        // Totals are refreshed after every rebuild because the set of items may have changed.
        UpdateMoney(null);
    }

    /// <summary>
    /// Shows one total per currency from ShoppingCart.GetTotalPrice. SetLabel skips any label that
    /// was not found.
    /// </summary>
    private void UpdateMoney(object obj)
    {
        SetLabel(m_IBLabel, ShoppingCart.Instance.GetTotalPrice(ECurrencyType.EShopCurrencyIB));
        SetLabel(m_FreeIBLabel, ShoppingCart.Instance.GetTotalPrice(ECurrencyType.EShopCurrencyNewFree));
        SetLabel(m_LotteryLabel, ShoppingCart.Instance.GetTotalPrice(ECurrencyType.EShopCurrencyLottery));
        SetLabel(m_GoldLabel, ShoppingCart.Instance.GetTotalPrice(ECurrencyType.EShopCurrencyMM));
    }

    private static void SetLabel(UILabel label, int nValue)
    {
        if (null != label)
            label.text = nValue.ToString();
    }

    private void UpdateValidTime(object obj)
    {
        // Any BuyTime other than Forever checks the 7 option, so exactly one of the two checkmarks
        // is active.
        bool bForever = ShoppingCart.Instance.BuyTime == EShopBuyTime.Forever;
        if (null != m_objSelect7)
            m_objSelect7.SetActive(!bForever);
        if (null != m_objSelectForever)
            m_objSelectForever.SetActive(bForever);
    }

    public override void OnDestroyUI()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.UpdateShoppingCartMoney, UpdateMoney);
        EventMgr.Instance.UnRegisterEvent(EEventType.UpdateShoppingVaildTime, UpdateValidTime);
        EventMgr.Instance.UnRegisterEvent(EEventType.DeleteShoppingCartItem, UpdateItems);
        // Releases the icon that UpdateItems requested for each item id still in the cart.
        foreach (ShoppingCartItem cartItem in ShoppingCart.Instance.MenuItems)
        {
            ItemIconLoader.Instance.Delete(cartItem.MallItem.ItemId);
        }
        m_lstRow.Clear();
    }

    public override void OnFocus(object obj)
    {
    }
}
