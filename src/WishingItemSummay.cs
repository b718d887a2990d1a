/*
 * Shows one mall item of a wish as a row with its name, icon, total price, count and a currency
 * sprite. Awake finds the child widgets by path, so SetItemInfo and the write-only setters work
 * only after Awake has run. SetItemInfo looks the item up as either a base item or an avatar,
 * depending on its bag type, then passes the values to the labels through the private setters.
 */
using UnityEngine;


[AddComponentMenu("welroro/Wishing/WishingItemSummay")]
public class WishingItemSummay : MonoBehaviour
{
    UILabel txtPresentName;
    UILabel txtPresentPrice;
    UILabel txtPresentCount;
    UISprite sprinteCurrencyType;
    UITexture iconTexture;
    ZenmeTec.SimpleMallItem wishItem;

    public ZenmeTec.SimpleMallItem WishItem
    {
        get
        {
            return wishItem;
        }
    }

    /// <summary>
    /// Any bag type other than base item is read as an avatar. The price label gets the total, not
    /// the unit price: a count of 3 at a unit price of 20 shows 60, and the count label shows 3.
    /// </summary>
    public void SetItemInfo(ZenmeTec.SimpleMallItem itemInfo) {
        wishItem = itemInfo;

        EBagItemType bagType = Item.GetBagType(wishItem.ItemId);
        if (bagType == EBagItemType.EBagItemType_BaseItem)
        {
            // The looked-up record is used without a null check, so the item id must exist in the
            // loaded data of the matching kind.
            BaseItem baseItem = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(wishItem.ItemId);
            Name = baseItem.SzName;
        }
        else
        {
            BaseAvatar baseAvatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(wishItem.ItemId);
            Name = baseAvatar.szName;
        }
        // The icon goes into the texture found in Awake, under the same bag type that chose the
        // name lookup.
        ItemIconLoader.Instance.LoadIcon(bagType, wishItem.ItemId, iconTexture);

        CurrencyTimeType = wishItem.CurrencyType;
        Price = wishItem.Count * wishItem.Price;
        Count = wishItem.Count;
    }
    void Awake() {
        txtPresentName = NGUITools.FindChildComponent<UILabel>(gameObject, "NewName");
        txtPresentPrice = NGUITools.FindChildComponent<UILabel>(gameObject, "Price/Label");
        txtPresentCount = NGUITools.FindChildComponent<UILabel>(gameObject, "Count/Count");
        sprinteCurrencyType = NGUITools.FindChildComponent<UISprite>(gameObject, "Price/Ticket");
        iconTexture = NGUITools.FindChildComponent<UITexture>(gameObject, "Cloth/Texture");

    }

    public int Count
    {
        set
        {
            txtPresentCount.text = string.Format("{0}", value);
        }
    }
    string Name
    {
        set
        {
            txtPresentName.text = value;
        }
    }

    int Price
    {
        set
        {
            txtPresentPrice.text = string.Format("{0}", value);
        }
    }
    /// <summary>
    /// Values 0 and 2 both give the gold coin sprite, 1 the ticket and 3 the charm; any other value
    /// leaves the sprite unchanged.
    /// </summary>
    public byte CurrencyTimeType
    {
        set
        {
            if (value == 0)
                sprinteCurrencyType.spriteName = "GoldCoin";
            else if (value == 1)
                sprinteCurrencyType.spriteName = "Ticket";
            else if (value == 2)
                sprinteCurrencyType.spriteName = "GoldCoin";
            else if (value == 3)
                sprinteCurrencyType.spriteName = "Charm";
        }
    }


}
