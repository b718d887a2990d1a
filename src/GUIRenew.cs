/*
 * Drives a renewal panel for the wardrobe's current renew item, showing its name, icon, available
 * rental periods and price once mall data for that item is known. OnInitMainUI hides the period
 * groups and the renew button, calls UpdateItemPrice at once, and registers for Mall_MallsInfo so
 * the same method runs again when mall info arrives. UpdateItemPrice picks a default period
 * through SelectForever, which stores the choice in Wardrobe.Instance.IsRenewForever. UpadetMoney
 * then reads that flag back to price the selected period.
 */
using System;
using ZenmeTec;
using UnityEngine;


public class GUIRenew : GUIBase
{
    UILabel m_NameLabel;
    UITexture m_Tex;
    UILabel m_MoneyLabel;
    UISprite m_MoneySprite;


    GameObject m_objSelect7;
    GameObject m_objSelectForever;
    GameObject m_objTime7Group;
    GameObject m_objTimeForeverGroup;
    GameObject m_objRenewBtn;
    GameObject m_objTip;

    GameObject m_objFind;

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        if (null == m_UIObject)
            return;

        // Registering first means that a later mall-info event still fills the panel if the
        // immediate UpdateItemPrice call below finds no data.
        EventMgr.Instance.RegisterEvent(EEventType.Mall_MallsInfo, UpdateItemInfo);

        m_objSelect7 = GameObject.Find(m_strUIRoot + "/Main/InfoArea/Time2/Checkbox/Checkmark");
        m_objSelectForever = GameObject.Find(m_strUIRoot + "/Main/InfoArea/Time1/Checkbox/Checkmark");
        m_objTime7Group = GameObject.Find(m_strUIRoot + "/Main/InfoArea/Time2");
        m_objTimeForeverGroup = GameObject.Find(m_strUIRoot + "/Main/InfoArea/Time1");
        m_objRenewBtn = GameObject.Find(m_strUIRoot + "/Main/InfoArea/RenewButton");
        m_objTip = GameObject.Find(m_strUIRoot + "/Main/InfoArea/Label");
        m_objFind = GameObject.Find(m_strUIRoot + "/Main/InfoArea/ClotheInfo/Label");

        if (null != m_objTip)
            m_objTip.SetActive(false);

        GameObject objTemp = null;
        objTemp = GameObject.Find(m_strUIRoot + "/Main/InfoArea/ClotheInfo/ClotheButton/NewName");
        if (null != objTemp)
        {
            m_NameLabel = objTemp.GetComponent<UILabel>();
            if (null != m_NameLabel)
                m_NameLabel.text = string.Empty;
        }

        objTemp = GameObject.Find(m_strUIRoot + "/Main/InfoArea/ClotheInfo/ClotheButton/Tex");
        if (null != objTemp)
        {
            m_Tex = objTemp.GetComponent<UITexture>();
        }


        objTemp = GameObject.Find(m_strUIRoot + "/Main/InfoArea/ClotheInfo/MoneyArea/GoldCoin1/Label");
        if (null != objTemp)
        {
            m_MoneyLabel = objTemp.GetComponent<UILabel>();
            if (null != m_MoneyLabel)
                m_MoneyLabel.text = string.Empty;
        }
        objTemp = GameObject.Find(m_strUIRoot + "/Main/InfoArea/ClotheInfo/MoneyArea/GoldCoin1/GoldCoin");
        if (null != objTemp)
        {
            m_MoneySprite = objTemp.GetComponent<UISprite>();
        }

        // Everything that depends on mall data starts hidden and is shown only by UpdateItemPrice.
        VisiableRenewBtn(false);
        VisiableTimeForever(false);
        VisiableTime7(false);


        UpdateItemPrice(0);

        if (Wardrobe.Instance.RenewItem != null && Wardrobe.Instance.RenewItem.BagItem != null)
        {
            // The icon needs only the bag item, so it loads even when mall data is not yet
            // available.
            ItemIconLoader.Instance.LoadIcon(Wardrobe.Instance.RenewItem.BagItem, m_Tex);
        }
    }

    public override void OnDestroyUI()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.Mall_MallsInfo, UpdateItemInfo);
    }

    public override void OnFocus(System.Object obj)
    {
    }


    /// <summary>
    /// Expects Wardrobe.Instance.RenewItem and its BagItem to be set, because the lookup
    /// dereferences both. When the item has no mall entry yet, it returns and the panel stays
    /// hidden.
    /// </summary>
    void UpdateItemPrice(System.Object obj)
    {
        ZenmeTec.MallItem mallItem = ShoppingCart.Instance.GetMallItemInfo(Wardrobe.Instance.RenewItem.BagItem.ItemTableID);
        if (mallItem == null)
        {
            return;
        }

        // m_objFind is hidden only once the item has been found in the mall data.
        if (null != m_objFind)
            m_objFind.SetActive(false);

        NameLabel = Item.GetItemName(mallItem.ItemId);

        VisiableTimeForever(mallItem.HaveCurrencyType(EShopBuyTime.Forever));
        VisiableTime7(mallItem.HaveCurrencyType(EShopBuyTime.Seven));
        
        //是否显示背包使用额外提示
        if (null != m_objTip)
            m_objTip.SetActive(mallItem.UseBindIb);

        // Defaults to the seven-day option whenever the item offers it and to forever otherwise;
        // an item offering both periods opens on seven days.
        SelectForever(!mallItem.HaveCurrencyType(EShopBuyTime.Seven));

        VisiableRenewBtn(true);
    }

    /// <summary>
    /// Records the choice in shared Wardrobe state, shows exactly one of the two checkmarks, then
    /// reprices. Does nothing when the item has no mall entry.
    /// </summary>
    public void SelectForever(bool bForever)
    {
        ZenmeTec.MallItem mallItem = ShoppingCart.Instance.GetMallItemInfo(Wardrobe.Instance.RenewItem.BagItem.ItemTableID);
        if (mallItem == null)
        {
            return;
        }

        Wardrobe.Instance.IsRenewForever = bForever;
        if (null != m_objSelect7)
            m_objSelect7.SetActive(!bForever);

        if (null != m_objSelectForever)
            m_objSelectForever.SetActive(bForever);

        UpadetMoney();
    }

    void UpadetMoney()
    {
        ZenmeTec.MallItem mallItem = ShoppingCart.Instance.GetMallItemInfo(Wardrobe.Instance.RenewItem.BagItem.ItemTableID);
        if (mallItem == null)
        {
            return;
        }
        EShopBuyTime t = Wardrobe.Instance.IsRenewForever ? EShopBuyTime.Forever : EShopBuyTime.Seven;

        // The price is computed from the item's discount and the base price of whichever period
        // the shared flag selects. The currency icon below follows the same period.
        int nPrice = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GetShopItemPrice(
            mallItem.Discount, mallItem.GetPrice(t));

        MoneySprite = mallItem.GetSpriteName(t);
        MoneyLabel = nPrice.ToString();
    }

    void UpdateItemInfo(System.Object obj)
    {
        UpdateItemPrice(0);
    }


    void VisiableTime7(bool bVisiable)
    {
        if (null == m_objTime7Group)
            return;

        m_objTime7Group.SetActive(bVisiable);

    }

    void VisiableTimeForever(bool bVisiable)
    {
        if (null == m_objTimeForeverGroup)
            return;

        m_objTimeForeverGroup.SetActive(bVisiable);

    }

    string NameLabel
    {
        set
        {
            if (null == m_NameLabel)
                return;

            m_NameLabel.text = value;
        }
    }
    string MoneyLabel
    {
        set
        {
            if (null == m_MoneyLabel)
                return;

            m_MoneyLabel.text = value;
        }
    }

    string MoneySprite
    {
        set
        {
            if (null == m_MoneySprite)
                return;

            m_MoneySprite.spriteName = value;
            // The sprite name is set first so that .sprite refers to the new sprite. The transform
            // is then scaled to that sprite's inner rectangle; for example, a 24 by 20 inner rect
            // gives localScale (24, 20, 1).
            m_MoneySprite.gameObject.transform.localScale = new Vector3(m_MoneySprite.sprite.inner.width,
                    m_MoneySprite.sprite.inner.height, 1);
        }
    }

    void VisiableRenewBtn(bool bVisiable)
    {
        if (null == m_objRenewBtn)
            return;

        m_objRenewBtn.SetActive(bVisiable);

    }
}
