/*
 * Fills one summary row from a SimpleMallItem. Awake finds the child widgets by path, and
 * SetItemInfo then writes the name from the item or avatar table, the icon, the currency sprite,
 * the total price and the count. SetItemInfo must run after Awake, since the setters write to the
 * widgets found there. OnDestroy releases the loaded icon under the same type and id.
 */
using System;
using ZenmeTec;

/// <summary>
/// 赠送的发送信息界面
/// </summary>
[UnityEngine.AddComponentMenu("rrmusic/Present/SimpleMallItemSummary")]
public class SimpleMallItemSummary : UnityEngine.MonoBehaviour
{
    #region 成员变量

    private UILabel txtPresentName;                 //赠送道具名称组件
    private UILabel txtPresentPrice;                //赠送道具价格组件
    private UILabel txtPresentCount;                //赠送道具数量组件
    private UISprite sprinteCurrencyType;            //赠送道具货币类型组件
    private UITexture iconTexture;                 //赠送道具图标组件

    private SimpleMallItem mallItem;

    /// <summary>
    /// Kept so OnDestroy can release the icon under the type it was loaded with.
    /// </summary>
    private EBagItemType itemType;
    #endregion 成员变量

    public SimpleMallItem simpleMallItem { get { return mallItem; } }

    /// <summary>
    /// 设置赠送信息
    /// </summary>
    /// <param name="itemInfo">赠送道具信息</param>
    public void SetItemInfo(SimpleMallItem itemInfo)
    {
        mallItem = itemInfo;

        // Any type other than BaseItem is looked up in the avatar table.
        EBagItemType bagType = Item.GetBagType(mallItem.ItemId);
        itemType = bagType;
        // 道具类型
        if (EBagItemType.EBagItemType_BaseItem == bagType)
        {
            BaseItem baseItem = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(mallItem.ItemId);
            this.Name = baseItem.SzName;
        }
        else
        {
            BaseAvatar avatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(mallItem.ItemId);
            this.Name = avatar.szName;
        }

        /// Icon 图片
        ItemIconLoader.Instance.LoadIcon(bagType, mallItem.ItemId, iconTexture);

        this.CurrencyTimeType = mallItem.CurrencyType;
        // Shows the total, not the unit price: a price of 30 and a count of 3 display 90.
        this.Price = mallItem.Price * mallItem.Count;
        this.Count = mallItem.Count;
    }

    #region 属性设置

    public int Count
    {
        set
        {
            // Text setters skip widgets that Awake did not find.
            if (null != this.txtPresentCount)
            {
                this.txtPresentCount.text = value.ToString();
            }
        }
    }

    string Name
    {
        set
        {
            if (null != this.txtPresentName)
            {
                this.txtPresentName.text = value;
            }
        }
    }

    int Price
    {
        set
        {
            if (null != this.txtPresentPrice)
            {
                this.txtPresentPrice.text = value.ToString();
            }
        }
    }

    public byte CurrencyTimeType
    {
        set
        {
            //钱币类型：0 金币， 1 赠点， 2 永久金币， 3 永久赠点
            if (0 == value)
            {
                this.sprinteCurrencyType.spriteName = "GoldCoin";
            }
            else if (1 == value)
            {
                this.sprinteCurrencyType.spriteName = "Ticket";
            }
            else if (2 == value)
            {
                this.sprinteCurrencyType.spriteName = "GoldCoin";
            }
            else if (3 == value)
            {
                this.sprinteCurrencyType.spriteName = "Charm";
            }
        }
    }
    #endregion
    #region Unity事件处理函数
    void Awake()
    {
        // Paths are relative to this object. A missing child leaves its field null.
        this.txtPresentName = NGUITools.FindChildComponent<UILabel>(this.gameObject, "NewName");
        this.txtPresentPrice = NGUITools.FindChildComponent<UILabel>(this.gameObject, "Price/Label");
        this.txtPresentCount = NGUITools.FindChildComponent<UILabel>(this.gameObject, "Count/Count");
        this.sprinteCurrencyType = NGUITools.FindChildComponent<UISprite>(this.gameObject, "Price/Ticket");
        this.iconTexture = NGUITools.FindChildComponent<UITexture>(this.gameObject, "Cloth/Texture");
    }

    void OnDestroy()
    {
        if (mallItem != null)
        {   //图片加载器需要清除
            // Deletes by the same type and id passed to LoadIcon, and only when an item was ever
            // set.
            ItemIconLoader.Instance.Delete(itemType, mallItem.ItemId);
        }
    }

    #endregion 消息函数
}
