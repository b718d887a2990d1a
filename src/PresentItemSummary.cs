/*
 * One present entry in the send-present form. It shows the item's name, icon and price for the
 * selected purchase period, and keeps the count input in sync. Whenever the typed count text
 * changes, or the input loses focus, it fires Present_SetSendPresentCount so listeners can
 * recompute totals. SetPresentInfo must be called before TotalPrice or CurrencyTimeType are used,
 * because both read presentItem.
 */
using UnityEngine;
using ZenmeTec;

[AddComponentMenu("rrmusic/Present/PresentItemSummary")]
public class PresentItemSummary : MonoBehaviour 
{
    EShopBuyTime  eCurrencyTimeType = EShopBuyTime.Max;
    int nPresentCount = 0;
    MallItem presentItem = null;
    public MallItem PresentItem
    {
        get
        {
            return presentItem;
        }
    }
    public int Count
    {
        get
        {
            return nPresentCount;
        }

        // Clamps to at least 1, so 0 or negatives become 1. lastText is updated too, so Update
        // does not treat this programmatic change as user typing.
        set
        {
            nPresentCount = value;
            if (nPresentCount < 1)
            {
                nPresentCount = 1;
            }
            if (null != inputPresentCount)
            {
                inputPresentCount.text = nPresentCount.ToString();
                if (null != inputPresentCount.label)
                {
                    inputPresentCount.label.text = Count.ToString();
                }
                lastText = inputPresentCount.text;
            }
        }
    }
    
    /// <summary>
    /// Reads the raw text rather than Count; text that is not a number gives 0, because TryParse
    /// writes 0 on failure.
    /// </summary>
    public int InputCount
    {
        get
        {
            if (null == inputPresentCount)
            {
                return 0;
            }

            int count = 0;
            int.TryParse(inputPresentCount.text, out count);

            return count;
        }
    }

    public bool CountCanInput
    {
        set
        {
            if (null != inputPresentCount)
            {
                inputPresentCount.enabled = value;
            }
        }
    }

    public long TotalPrice
    {
        get
        {
            // The price is cast to long before multiplying so the product does not overflow int;
            // for example, a price of 3000 with a count of 1,000,000 gives 3,000,000,000.
            return ((long)presentItem.GetPrice(eCurrencyTimeType) * Count);
        }
    }

    UILabel txtPresentName;
    string Name
    {
        set
        {
            if (null != txtPresentName)
            {
                txtPresentName.text = value;
            }
        }
    }

    UILabel txtPresentPrice;
    public long Price
    {
        set
        {
            if (null != txtPresentPrice)
            {
                txtPresentPrice.text = value.ToString();
            }
        }
    }

    UIInput inputPresentCount;
    
    UISprite sprinteCurrencyType;
    public EShopBuyTime CurrencyTimeType
	{ 
        get
        {
            return eCurrencyTimeType;
        }

        set
        {
            // The price and currency icon are refreshed only when the value changes. Currency
            // codes 0 and 2 show GoldCoin, 1 shows Ticket and 3 shows Charm; any other code leaves
            // the icon unchanged.
            if (eCurrencyTimeType != value)
            {
                eCurrencyTimeType = value;
                this.Price = presentItem.GetPrice(eCurrencyTimeType);
                int nCurrencyType = presentItem.GetCurrencyType(eCurrencyTimeType);

                if (nCurrencyType == 0)
                {
                    sprinteCurrencyType.spriteName = "GoldCoin";
                }
                else if (nCurrencyType == 1)
                {
                    sprinteCurrencyType.spriteName = "Ticket";
                }
                else if (nCurrencyType == 2)
                {
                    sprinteCurrencyType.spriteName = "GoldCoin";
                }
                else if (nCurrencyType == 3)
                {
                    sprinteCurrencyType.spriteName = "Charm";
                }
            }
        }
    }

    UICheckbox ckCurrencyTimeTypeMonth;
    UICheckbox ckCurrencyTimeTypeForever;

    UITexture iconTexture;
    public void SetPresentInfo(MallItem present, EShopBuyTime time)
    {
        if (present == null)
        {
            return;
        }
        presentItem = present;
        this.Name = presentItem.ItemName;
        ItemIconLoader.Instance.LoadIcon ((EBagItemType)presentItem.ItemType, presentItem.ItemId, iconTexture, null,null);
        // Resetting to Max first makes the setter below run even when time equals the previous
        // value, so the new item's price and icon are always applied.
        eCurrencyTimeType = EShopBuyTime.Max;
	    this.CurrencyTimeType = time;
    }

    private void Awake() 
	{
        txtPresentName = NGUITools.FindChildComponent<UILabel>(gameObject, "Info/Present/NewName");
        txtPresentPrice = NGUITools.FindChildComponent<UILabel>(gameObject, "Info/Price/Label");

        inputPresentCount = NGUITools.FindChildComponent<UIInput>(gameObject, "Info/Number/Number/Input");
	    this.sprinteCurrencyType = NGUITools.FindChildComponent<UISprite> (gameObject, "Info/Price/GoldCoin");
        iconTexture = NGUITools.FindChildComponent<UITexture>(gameObject, "Info/Present/Texture");
        //添加赠送数量的焦点消息
        if (null != inputPresentCount)
        {
            inputPresentCount.onFocus += OnFocus;
        }

    }

    /// <summary>
    /// Releases the icon loaded in SetPresentInfo for this item's type and ID.
    /// </summary>
    void OnDestroy()
    {
        if (null != presentItem)
        {
            ItemIconLoader.Instance.Delete((EBagItemType)presentItem.ItemType, presentItem.ItemId);
        }
    }

	//无边框输入框处理焦点消息  	按下入手柄边框为true，离开手柄区域false
    void OnFocus(bool sel, string str)
    {
        if (null == inputPresentCount)
        {
            return;
        }
        
        // On losing focus, the text is put back to the clamped Count, discarding whatever was
        // typed, and listeners are told to recompute.
        if (!sel)
        {
            inputPresentCount.text = Count.ToString();
            EventMgr.Instance.FireEvent(EEventType.Present_SetSendPresentCount,0);
        }
    }

    /// <summary>
    /// Any text change since the last frame that did not come through the Count setter is reported
    /// once per change.
    /// </summary>
    void Update()
    {
        if (null != inputPresentCount && lastText != inputPresentCount.text)
        {
            lastText = inputPresentCount.text;
            EventMgr.Instance.FireEvent(EEventType.Present_SetSendPresentCount,0);
            
        }
    }

    
    string lastText = string.Empty;

}
