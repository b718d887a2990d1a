/*
 * Binds one limited-sale record to an item widget. The constructor caches child widgets and
 * records two local positions for the money area. SetInfo fills the name, count, time, price, icon
 * and currency sprite, and stores the record on the root's LimitBuyUIEvent. ShowBuyButton tweens
 * the money area between the two recorded positions while scaling the add button in or out, and
 * OnShowBtnDetailFinished settles the button once the scale tween ends. GetItemID reads the item
 * back from that same event component.
 */
using UnityEngine;

public class UILimitBuyItem
{
    // data
    private GameObject m_rootObj;
    UILabel m_nameLbl;
    UILabel m_countLbl;
    UILabel m_remainTimeLbl;
    UILabel m_priceLbl;
    UITexture m_Texturel;
    UISprite m_CostTypeSprite;
    LimitBuyUIEvent m_event;  
    //add like button
    GameObject m_objAddShoppingCart;


    GameObject m_objMoneyGroup;
    GameObject m_objDetail;
    /// <summary>
    /// Money area position captured at construction; the hide branch of ShowBuyButton tweens back
    /// to it.
    /// </summary>
    Vector3 m_OldPos;
    /// <summary>
    /// Copied from the "MoneyAreaNew" placeholder's position, and left at Vector3.zero when that
    /// child is absent.
    /// </summary>
    Vector3 m_NewPos;
    
    /// <summary>
    /// A null root returns at once, leaving every widget field null; later methods then skip those
    /// widgets through their null checks.
    /// </summary>
    public UILimitBuyItem(GameObject Obj)
    {
        m_rootObj = Obj;
        if (m_rootObj == null)
        {
            return;
        }
        m_nameLbl = NGUITools.FindChildComponent<UILabel>(m_rootObj, "NewName");
        m_countLbl = NGUITools.FindChildComponent<UILabel>(m_rootObj, "");
        m_remainTimeLbl = NGUITools.FindChildComponent<UILabel>(m_rootObj, "");
        m_priceLbl = NGUITools.FindChildComponent<UILabel>(m_rootObj, "MoneyArea/Label");
        m_CostTypeSprite = NGUITools.FindChildComponent<UISprite>(m_rootObj, "MoneyArea/Sprite");
        m_Texturel = NGUITools.FindChildComponent<UITexture>(m_rootObj, "Clothes");
        m_event = m_rootObj.GetComponent<LimitBuyUIEvent>();

        //add like button
        m_objAddShoppingCart = NGUITools.FindChild(m_rootObj, "Add");
        if(null != m_objAddShoppingCart)
        {
            //init state is hide
            m_objAddShoppingCart.SetActive(false);
            // Starting at zero scale lets the show tween in ShowBuyButton grow the button from
            // nothing up to Vector3.one.
            m_objAddShoppingCart.transform.localScale = Vector3.zero;
        }

        m_objMoneyGroup = NGUITools.FindChild(m_rootObj, "MoneyArea");
        m_objDetail = NGUITools.FindChild(m_rootObj, "ShowDetail/DetailButton");
        GameObject obj = NGUITools.FindChild(m_rootObj, "MoneyAreaNew");
        if(null != obj)
        {
            m_NewPos = obj.transform.localPosition;
        }
        if(null != m_objMoneyGroup)
        {
            m_OldPos = m_objMoneyGroup.transform.localPosition;
        }
    }

    public void SetInfo(ZenmeTec.LimitSaleItem info)
    {
        string mName = "";
        string iconName = "";
        // The bag type selects the data table for the lookup. Any type other than BaseItem or
        // BaseAvatar leaves the name and icon empty, but count, time, price, icon load and
        // currency are still written below.
        EBagItemType itemType = Item.GetBagType(info.ItemId);
        if (itemType == EBagItemType.EBagItemType_BaseItem)
        {
            BaseItem item = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(info.ItemId);
            if (item != null)
            {
                mName = item.SzName;
                iconName = item.SzIcon;
            }
            else
            {
                ClientLog.Instance.LogErrorEx("item == null  id=" + info.ItemId);
            }
        }
        else if(itemType == EBagItemType.EBagItemType_BaseAvatar)
        {
            BaseAvatar item = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(info.ItemId);
            if (item != null)
            {
                mName = item.szName;
                iconName = item.szIcon;
            }
            else
            {
                ClientLog.Instance.LogErrorEx("item == null  id=" + info.ItemId);
            }
        }

        

        if (m_nameLbl != null)
        {
            m_nameLbl.text = mName;
        }
        if (m_countLbl != null)
        {
            m_countLbl.text = info.Count.ToString();
        }
        if (m_remainTimeLbl != null)
        {
            m_remainTimeLbl.text = info.RemainTime.ToString();
        }
        if (m_priceLbl != null)
        {
            m_priceLbl.text = info.Price.ToString();
        }
        if (m_Texturel != null)
        {
            ItemIconLoader.Instance.LoadIcon(itemType, info.ItemId, m_Texturel);
        }
        if (m_CostTypeSprite != null)
        {
            // PriceType 0, 1 and 2 each select a currency sprite. Any other value leaves the
            // sprite name the widget already had.
            if (info.PriceType == 0)
            {
                m_CostTypeSprite.spriteName = "GoldCoin";
            }
            else if (info.PriceType == 1)
            {
                m_CostTypeSprite.spriteName = "Ticket";
            }
            else if (info.PriceType == 2)
            {
                m_CostTypeSprite.spriteName = "Diamond_B";
            }
        }
        if (m_event != null)
        {
            m_event.mItemInfo = info;
        }

        // GetItemID reads m_event.mItemInfo, which was assigned just above, so the check compares
        // against the new record. With no event component, GetItemID yields 0.
        if(null != LimitBuyMgr.Instance.SelectedMallItem
            && LimitBuyMgr.Instance.SelectedMallItem.ItemId == GetItemID())
        {
            //if the selected item is this item then update
            EventMgr.Instance.PushEvent(EEventType.LimitBuy_UpdateSelect, null);
        }
    }

    public void ShowBuyButton(bool bShow)
    {
        // If either object is missing, the method returns before touching anything, including the
        // detail button.
        if(null == m_objAddShoppingCart || null == m_objMoneyGroup)
        {
            return;
        }
        //whatever show detail button
        if (null != m_objDetail)
        {
            // The detail button follows the caller's flag before bShow is narrowed below.
            m_objDetail.SetActive(bShow);
        }

        if (bShow)
        {
            //if show nor check whether the shopping cart can used
            bShow = (EShopUsage.Shopping == Mall.Instance.shopUsage) || EShopUsage.Wishing == Mall.Instance.shopUsage;
        }

        //play animation
        //show state need wait the money group back to original pos tween finish
        if (bShow)
        {
            // The button must be active before its grow tween starts so that the growth is
            // visible.
            m_objAddShoppingCart.SetActive(true);

            TweenPosition.Begin(m_objMoneyGroup, 0.2f, m_NewPos);

            TweenScale.Begin(m_objAddShoppingCart, 0.2f, Vector3.one, new UITweener.OnFinished(this.OnShowBtnDetailFinished), true);
        }
        else
        {
            // The button is not deactivated in this branch; that is left to
            // OnShowBtnDetailFinished when the shrink tween ends.
            TweenPosition.Begin(m_objMoneyGroup, 0.2f, m_OldPos);

            TweenScale.Begin(m_objAddShoppingCart, 0.2f, Vector3.zero, new UITweener.OnFinished(this.OnShowBtnDetailFinished), false);
        }
    }

    public void OnShowBtnDetailFinished(UITweener tween)
    {
        // Without a tween or its user parameter, the button keeps whatever scale and active state
        // the tween left it in.
        if(null == tween || null == tween.mUserParam || null == m_objAddShoppingCart)
        {
            return;
        }
        bool bShow = (bool)tween.mUserParam;
        if(bShow)
        {
            // Snaps the scale to exactly one after a show, so the button does not stay at an
            // intermediate tween value.
            m_objAddShoppingCart.transform.localScale = Vector3.one;
        }
        m_objAddShoppingCart.SetActive((bool)tween.mUserParam);
    }

    public int GetItemID()
    {
        // Reflects the record last stored by SetInfo on the event component, not a value cached in
        // this class.
        if (null != m_event)
            return m_event.mItemInfo.ItemId;

        return 0;
    }
}
