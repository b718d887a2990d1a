/*
 * Attached to the buttons of the shopping cart menu; a row's buttons carry the row's item.
 * Forwards each click to ShoppingCart.
 */
using UnityEngine;

public class ShoppingCartEvent : MonoBehaviour
{
    public ShoppingCartItem mItem;

    private void OnBuy()
    {
        ShoppingCart.Instance.Buy();
    }

    private void OnClose()
    {
        ShoppingCart.Instance.CloseMenu();
    }

    private void OnSelect7()
    {
        ShoppingCart.Instance.BuyTime = EShopBuyTime.Seven;
    }

    private void OnSelectForever()
    {
        ShoppingCart.Instance.BuyTime = EShopBuyTime.Forever;
    }

    private void OnDelete()
    {
        ShoppingCart.Instance.DeleteItem(mItem);
    }
}
