/*
 * Shows a purchase dialog for the single mall item held in the static s_Item, and sends the
 * purchase. OnInitMainUI looks up widgets under m_strUIRoot, subscribes Add and Dec to the number
 * events, hides the optional rows, and calls UpdateItemPrice to show what the item supports. The
 * quantity lives only as the text of m_NumberLabel, and every write through InputCount reprices
 * through UpadetMoney. The chosen term is kept in Mall.Instance.BuyForever and is read by both
 * UpadetMoney and the static SendBuy. OnDestroyUI clears s_Item, so BuyItem has to be assigned
 * before the dialog is opened.
 */
using System.Collections.Generic;
using UnityEngine;
using ZenmeTec;

public class GUIBuyshopItem : GUIBase
{
    /// <summary>
    /// Chooses both the pricing and the purchase path: LimitBuy prices at the forever cost with no
    /// discount and hands off to LimitBuyMgr, while Mall applies player discounts and sends a
    /// network buy message.
    /// </summary>
    public enum BuyType
    {
        Mall,
        LimitBuy
    }

    /// <summary>
    /// Static so that the static SendBuy can reach the item without an instance; OnDestroyUI resets
    /// it to null.
    /// </summary>
    public static MallItem s_Item = null;
    public static BuyType s_ShowBuyType = BuyType.Mall;

    //----Control

    private UILabel m_NameLabel = null;
    private UITexture m_Tex = null;
    private UILabel m_MoneyLabel = null;
    private UISprite m_MoneySprite = null;
    private UILabel m_NumberLabel = null;
    private UILabel m_DiscountsLabel = null;

    // 期限选择
    private GameObject m_objSelect7 = null;
    private GameObject m_objSelectForever = null;

    // 期限
    private GameObject m_objTime7Group = null;
    private GameObject m_objTimeForeverGroup = null;

    // 按钮
    private GameObject m_objRenewBtn = null;
    private GameObject m_objTip = null;
    private GameObject m_objNumber = null;
    /// <summary>
    /// Its onFocus callback is set to OnFocus(bool, string) so the price refreshes once the field
    /// loses focus.
    /// </summary>
    private UIInput m_Input = null;



    // Static Property

    public static MallItem BuyItem  // 购买对象
    {
        get { return s_Item; }
        set { s_Item = value; }
    }

    public static BuyType ShowBuyType // 显示类型
    {
        get { return s_ShowBuyType; }
        set { s_ShowBuyType = value; }
    }



    // Overwrite GUIBase Method

    //加载UI资源文件以后执行
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        //注册事件
        EventMgr.Instance.RegisterEvent(EEventType.InputNumberAdd, Add);
        EventMgr.Instance.RegisterEvent(EEventType.InputNumberDec, Dec);

        m_objSelect7 = GameObject.Find(m_strUIRoot + "/Main/InfoArea/Time2/Checkbox/Checkmark");
        m_objSelectForever = GameObject.Find(m_strUIRoot + "/Main/InfoArea/Time1/Checkbox/Checkmark");

        m_objTime7Group = GameObject.Find(m_strUIRoot + "/Main/InfoArea/Time2");
        m_objTimeForeverGroup = GameObject.Find(m_strUIRoot + "/Main/InfoArea/Time1");

        m_objRenewBtn = GameObject.Find(m_strUIRoot + "/Main/InfoArea/BuyButton");
        m_objTip = GameObject.Find(m_strUIRoot + "/Main/InfoArea/Label");
        m_objNumber = GameObject.Find(m_strUIRoot + "/Main/InfoArea/Number");
        // Stays hidden until UpdateItemPrice shows it for items with UseBindIb set.
        if (null != m_objTip)
            m_objTip.SetActive(false);

        GameObject objTemp = null;
        objTemp = GameObject.Find(m_strUIRoot + "/Main/InfoArea/ClotheInfo/ClotheButton/NewName");
        if (null != objTemp)
            m_NameLabel = objTemp.GetComponent<UILabel>();
        objTemp = GameObject.Find(m_strUIRoot + "/Main/InfoArea/ClotheInfo/ClotheButton/Tex");
        if (null != objTemp)
            m_Tex = objTemp.GetComponent<UITexture>();
        objTemp = GameObject.Find(m_strUIRoot + "/Main/InfoArea/ClotheInfo/MoneyArea/GoldCoin1/Label");
        if (null != objTemp)
            m_MoneyLabel = objTemp.GetComponent<UILabel>();
        objTemp = GameObject.Find(m_strUIRoot + "/Main/InfoArea/ClotheInfo/MoneyArea/GoldCoin1/GoldCoin");
        if (null != objTemp)
            m_MoneySprite = objTemp.GetComponent<UISprite>();
        objTemp = GameObject.Find(m_strUIRoot + "/Main/InfoArea/Number/Number/Input/Label");
        if (null != objTemp)
            m_NumberLabel = objTemp.GetComponent<UILabel>();
        objTemp = GameObject.Find(m_strUIRoot + "/Main/InfoArea/VipDiscountLabel");
        if (null != objTemp)
            m_DiscountsLabel = objTemp.GetComponent<UILabel>();

        objTemp = GameObject.Find(m_strUIRoot + "/Main/InfoArea/Number/Number/Input");
        if (null != objTemp)
        {
            m_Input = objTemp.GetComponent<UIInput>();
            if (null != m_Input)
                m_Input.onFocus = OnFocus;
        }

        // Hidden here; UpdateItemPrice shows it only for items whose type is Props.
        if (null != m_objNumber)
            m_objNumber.SetActive(false);

        if (BuyItem != null)
        {
            ItemIconLoader.Instance.LoadIcon((EBagItemType)BuyItem.ItemType, BuyItem.ItemId, m_Tex);
        }

        // Everything optional is hidden first and UpdateItemPrice re-shows what the item supports;
        // if BuyItem is null it returns early, so the buy button stays hidden.
        VisiableRenewBtn(false);
        VisiableTimeForever(false);
        VisiableTime7(false);
        // The argument is not read by UpdateItemPrice.
        UpdateItemPrice(0);

        // UpdateItemPrice may have shown the term rows, so they are hidden again for LimitBuy; the
        // term choice stored in Mall.Instance.BuyForever is ignored by LimitBuy pricing.
        if (s_ShowBuyType == BuyType.LimitBuy)
        {
            VisiableTimeForever(false);
            VisiableTime7(false);
            DiscountsLabel = string.Empty;
        }
    }

    //释放UI
    public override void OnDestroyUI()
    {
        // Once s_Item is null, SendBuy returns without doing anything.
        s_Item = null;
        EventMgr.Instance.UnRegisterEvent(EEventType.InputNumberAdd, Add);
        EventMgr.Instance.UnRegisterEvent(EEventType.InputNumberDec, Dec);
    }

    public override void OnFocus(object obj)
    {
    }

    public override void Update()
    {
        // Caps typed quantities each frame, e.g. 1500 becomes 999; the setter also reprices, and
        // the input text is overwritten so the field matches.
        if (InputCount > 999)
        {
            InputCount = 999;
            if (null != m_Input)
                m_Input.text = (999).ToString();
        }
    }


    /// <summary>
    /// Works on a fresh item in this order: name, term rows, default term, quantity 1, tip and
    /// number rows, then the buy button.
    /// </summary>
    private void UpdateItemPrice(object obj)
    {
        MallItem vi = BuyItem;
        if (vi == null)
        {
            return;
        }

        this.NameLabel = Item.GetItemName(vi.ItemId);

        // 终身
        VisiableTimeForever(vi.HaveCurrencyType(EShopBuyTime.Forever));

        // 7天
        VisiableTime7(vi.HaveCurrencyType(EShopBuyTime.Seven));

        // Forever is preselected only when no seven-day option exists, so an item offering both
        // terms opens on seven days.
        SelectForever(!vi.HaveCurrencyType(EShopBuyTime.Seven));

        // Resets the quantity; the setter recomputes the price for the term just chosen.
        InputCount = 1;

        if (null != m_objTip)
            m_objTip.SetActive(vi.UseBindIb);

        if (null != m_objNumber)
            m_objNumber.SetActive(vi.ItemType == (int)EBagItemType.Props);

        VisiableRenewBtn(true);
    }

    // 按钮选择
    public void SelectForever(bool bForever)
    {
        MallItem vi = BuyItem;
        if (vi == null)
        {
            return;
        }

        // Stored on the Mall singleton rather than on this dialog so that SendBuy and UpadetMoney
        // read the same choice.
        Mall.Instance.BuyForever = bForever;

        if (null != m_objSelect7)
            m_objSelect7.SetActive(!bForever);

        if (null != m_objSelectForever)
            m_objSelectForever.SetActive(bForever);

        UpadetMoney();
    }

    /// <summary>
    /// Does nothing while the field gains focus, so the price is recomputed only when editing ends;
    /// Add, Dec and Update reprice on their own.
    /// </summary>
    public void OnFocus(bool bIsSelect, string input)
    {
        if (bIsSelect)
            return;
        UpadetMoney(); // 首选更新价格
    }

    // 更新价格
    private void UpadetMoney()
    {
        MallItem vi = BuyItem;
        if (vi == null)
        {
            return;
        }

        if (s_ShowBuyType == BuyType.LimitBuy)
        {
            // LimitBuy total is the forever cost times the quantity, e.g. 50 × 3 = 150, with the
            // discount tip emptied and hidden.
            MoneySprite = vi.GetSpriteName(EShopBuyTime.Forever);
            int Price = vi.ForeverCurrencyCount * InputCount;
            MoneyLabel = Price.ToString();
            DiscountsLabel = string.Empty;
            ActiveDiscountsLabel = false;
            return;
        }

        int iPrice = 0;
        MESSAGE_ID messageDisc = MESSAGE_ID.NONE;  // 折扣信息描述

        // The price, sprite and currency all follow the term stored by SelectForever.
        EShopBuyTime eBuyTime = Mall.Instance.BuyForever ? EShopBuyTime.Forever : EShopBuyTime.Seven;

        // The currency only picks the name text used in the VIP tip; NewFree and MM leave it at
        // NONE.
        int iCurrencyType = vi.GetCurrencyType(eBuyTime);
        switch (iCurrencyType)
        {
            case (int)ECurrencyType.EShopCurrencyIB:
                messageDisc = MESSAGE_ID.COURSE_IB;
                break;

            case (int)ECurrencyType.EShopCurrencyLottery:
                messageDisc = MESSAGE_ID.COURSE_COUPON;
                break;

            case (int)ECurrencyType.EShopCurrencyNewFree:
                break;
            case (int)ECurrencyType.EShopCurrencyMM:
                break;
        }

        // The unit price is the item's base price for the term after the player's discount, and
        // the total is that times the quantity, e.g. 80 × 2 = 160.
        int price = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GetShopItemPrice(vi.Discount, vi.GetPrice(eBuyTime));
        MoneySprite = vi.GetSpriteName(eBuyTime);
        iPrice = price * InputCount;
        MoneyLabel = iPrice.ToString();

        // The VIP saving is worked out from the undiscounted base price and scaled by the
        // quantity; zero or less hides the tip.
        int vipPrice = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GetShopItemVipDiscount(vi.GetPrice(eBuyTime));
        if (vipPrice > 0)
        {
            // Only the first two placeholders get values, the total saving and the currency name
            // with a trailing comma; the rest are filled with empty strings.
            DiscountsLabel = StringFormat.Format(GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxtString(MESSAGE_ID.VIP_DISCOUNT_TIP), (vipPrice * InputCount).ToString(),
                GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxtString(messageDisc) + ",",
                string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty); // 会员优惠为： 1465青豆, 
            ActiveDiscountsLabel = true;
        }
        else
        {
            ActiveDiscountsLabel = false;
        }
    }

    private void VisiableTime7(bool bVisiable)
    {
        if (null == m_objTime7Group)
            return;

        m_objTime7Group.SetActive(bVisiable);
    }

    private void VisiableTimeForever(bool bVisiable)
    {
        if (null == m_objTimeForeverGroup)
            return;

        m_objTimeForeverGroup.SetActive(bVisiable);
    }

    /// <summary>
    /// Write-only setters like this one ignore the value when the widget was not found.
    /// </summary>
    private string NameLabel
    {
        set
        {
            if (null == m_NameLabel)
                return;
            m_NameLabel.text = value;
        }
    }

    private string MoneyLabel
    {
        set
        {
            if (null == m_MoneyLabel)
                return;
            m_MoneyLabel.text = value;
        }
    }

    private string MoneySprite
    {
        set
        {
            if (null == m_MoneySprite)
                return;
            m_MoneySprite.spriteName = value;
            // Resizes the sprite object to the new sprite's inner rect, so the icon keeps the
            // pixel size of whichever currency sprite was assigned.
            m_MoneySprite.gameObject.transform.localScale = new Vector3(m_MoneySprite.sprite.inner.width, m_MoneySprite.sprite.inner.height, 1);
        }
    }

    private string DiscountsLabel
    {
        set
        {
            if (null == m_DiscountsLabel)
                return;
            m_DiscountsLabel.text = value;
        }
    }

    /// <summary>
    /// Reads and writes the active state of the tip object; with no label both do nothing and the
    /// getter reports false.
    /// </summary>
    private bool ActiveDiscountsLabel
    {
        set
        {
            if (null != m_DiscountsLabel && null != m_DiscountsLabel.gameObject)
            {
                m_DiscountsLabel.gameObject.SetActive(value);
            }
        }
        get
        {
            if (null != m_DiscountsLabel && null != m_DiscountsLabel.gameObject)
            {
                return m_DiscountsLabel.gameObject.activeSelf;
            }
            return false;
        }
    }

    private void VisiableRenewBtn(bool bVisiable)
    {
        if (null == m_objRenewBtn)
            return;

        m_objRenewBtn.SetActive(bVisiable);
    }


    /// <summary>
    /// Static entry for the buy button. The quantity comes from the open ShopBuy dialog, or 1 if
    /// there is none, and the purchase path follows s_ShowBuyType.
    /// </summary>
    public static void SendBuy()
    {
        if (s_Item == null)
        {
            return;
        }

        int count = 1;
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.ShopBuy != null)
            count = GlobalScriptInstanceMgr.Instance._DynamicUI.ShopBuy.InputCount;

        // 限时购
        if (s_ShowBuyType == BuyType.LimitBuy)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.ShopBuyItem);
            LimitBuyMgr.Instance.OnSureBuyItem(s_Item.ItemId, count);
            return;
        }

        CSBuySingleItemMsg pBuySingleItem = new CSBuySingleItemMsg();

        // The term is sent as the byte value of the EShopBuyTime chosen in SelectForever.
        pBuySingleItem.ValidTimeType = Mall.Instance.BuyForever ? (byte)EShopBuyTime.Forever : (byte)EShopBuyTime.Seven;
        pBuySingleItem.ItemId = s_Item.ItemId;
        // Update caps the quantity at 999, so the cast to short keeps the value.
        pBuySingleItem.Count = (short)count;

        // A DIY record for the item means its three customised areas travel with the purchase;
        // without one, Diyareas is sent as null instead of an empty list.
        DIYDataManager DiyArea = DIYLogic.Instance.FindDIYDataByID(s_Item.ItemId);

        pBuySingleItem.Diyareas = new AvatarDiyArea();
        pBuySingleItem.Diyareas.DiyAreas = new List<AvatarDiyAreaItem>();

        AvatarDiyAreaItem item0 = new AvatarDiyAreaItem();
        AvatarDiyAreaItem item1 = new AvatarDiyAreaItem();
        AvatarDiyAreaItem item2 = new AvatarDiyAreaItem();



        if (DiyArea != null)
        {
            // Reads indices 0 to 2 of each DIY array, so every array has to hold at least three
            // entries.
            item0.ColorId = DiyArea.ColorID[0];
            item0.TexId = DiyArea.TexID[0];
            item0.Change = DiyArea.bChange[0];
            item0.Brightness = DiyArea.fBrightness[0];
            item0.Aplha = DiyArea.fAplha[0];
            pBuySingleItem.Diyareas.DiyAreas.Add(item0);

            item1.ColorId = DiyArea.ColorID[1];
            item1.TexId = DiyArea.TexID[1];
            item1.Change = DiyArea.bChange[1];
            item1.Brightness = DiyArea.fBrightness[1];
            item1.Aplha = DiyArea.fAplha[1];
            pBuySingleItem.Diyareas.DiyAreas.Add(item1);

            item2.ColorId = DiyArea.ColorID[2];
            item2.TexId = DiyArea.TexID[2];
            item2.Change = DiyArea.bChange[2];
            item2.Brightness = DiyArea.fBrightness[2];
            item2.Aplha = DiyArea.fAplha[2];
            pBuySingleItem.Diyareas.DiyAreas.Add(item2);

            pBuySingleItem.Diyareas.AllBrightness = DiyArea.AllColorBrightness;
        }
        else
            pBuySingleItem.Diyareas = null;

        //先给服务器发送
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(pBuySingleItem);
        //关闭UI
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.ShopBuyItem);
    }

    /// <summary>
    /// No upper bound here; Update clamps anything above 999 on the next frame.
    /// </summary>
    private void Add(object obj)
    {
        int count = InputCount;
        count++;
        InputCount = count;
    }

    /// <summary>
    /// Never drops below 1, so pressing minus at quantity 1 leaves it at 1.
    /// </summary>
    private void Dec(object obj)
    {
        int count = InputCount;
        count--;
        if (count < 1)
            count = 1;
        InputCount = count;
    }

    /// <summary>
    /// The label text is the only store for the quantity: reading gives 0 when the label is missing
    /// or its text is not an integer. Every write reprices, even when the label is missing.
    /// </summary>
    public int InputCount
    {
        get
        {
            if (null == m_NumberLabel)
                return 0;
            int count = 0;
            int.TryParse(m_NumberLabel.text, out count);

            return count;
        }
        set
        {
            if (null != m_NumberLabel)
                m_NumberLabel.text = value.ToString();
            UpadetMoney();
        }
    }
}
