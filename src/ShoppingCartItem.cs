/*
 * One line of the shopping cart: a mall item and how many of it.
 */
using ZenmeTec;

public class ShoppingCartItem
{
    public MallItem MallItem;
    public int Count = 1;

    public ShoppingCartItem(MallItem item)
    {
        MallItem = item;
    }
}
