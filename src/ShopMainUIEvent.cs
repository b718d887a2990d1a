/*
 * Attached to the buttons of one mall item cell (the cell, its detail button, add-to-cart and
 * score exchange). Each carries the cell's item and forwards its click to Mall or ShoppingCart.
 */
using ZenmeTec;
using UnityEngine;

public class ShopMainUIEvent : MonoBehaviour
{
    public MallItem mMallItem;
    //代表详细在上面还是下面
    public bool mbUpShowDetail = false;

    private void OnClickSlot()
    {
        ShoppingCart.Instance.SelectItem = mMallItem;
        Mall.Instance.ClickSlot(mMallItem);
    }

    private void OnShowDetail()
    {
        Mall.Instance.ShowDetail(mbUpShowDetail);
    }

    private void OnAddShoppingCart()
    {
        if (OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_MODE, 2.0f);
            return;
        }
        ShoppingCart.Instance.AddItem(mMallItem);
    }

    private void OnOpenShoppingCart()
    {
        Mall.Instance.OpenShoppingCart();
    }

    private void OnExchange()
    {
        if (OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_MODE, 2.0f);
            return;
        }
        Mall.Instance.ExchangeScore();
    }
}
