/*
 * Binds one shop grid cell's widgets to a MallItem and shows its price, currency sprite, badges,
 * name and icon, and animates the cart and money area when the cell is picked. UIMallItem.Init
 * finds each widget by a path under the cell's root and then calls SetInfo to fill them and start
 * the icon load. ShowAddBtn tweens the cart group in or out, and OnShowBtnDetailFinished sets its
 * final visibility when the tween ends. UIMallSmallPage keeps the cells of one page, passes icon
 * download progress to each cell, looks cells up by item ID and destroys them in Clear. Shared
 * state in Mall.Instance (Lv1Type, shopUsage, MallSex, SelectedMallItem) decides which buttons and
 * badges appear.
 */
using System.Collections.Generic;
using UnityEngine;
using ZenmeTec;

public class UIMallItem
{
    /// <summary>
    /// The item this cell shows; it is null until Init runs, and while it is null MallItemID
    /// reports -1.
    /// </summary>
    private MallItem m_MallItem;                    // 商品（背包中的物品）
    private GameObject m_objMallItem;               // 商品UI(Item)
    /// <summary>
    /// This field is public, but Init overwrites it with the result of a Find under the root path.
    /// </summary>
    public GameObject m_objHot;                     // 热
    public GameObject m_objDiscounts;               // 折扣
    private GameObject m_objSkill;                  // 技
    //UI控件
    private GameObject m_objMoneyGroup;             // 钱
    private GameObject m_objBack;                   // 背景
    private UISprite m_MoneySprite;                 // 价格货币图片
    private UILabel m_MoneyLabel;                   // Money Area Label
    private UITexture m_IconTex;                    // Icon
    private ShopMainUIEvent m_Event;                // Event
    private ShopMainUIEvent m_DetailBtnEvent;       // 详情按键
    private ShopMainUIEvent m_AddBtnEvent;          // 加入购物车
    private ShopMainUIEvent m_ExchangeEvent;        // 积分兑换
    /// <summary>
    /// Init copies the MoneyArea local position here, and ShowAddBtn(false) tweens the money group
    /// back to it.
    /// </summary>
    private Vector3 m_OldPos;                        // 缩小后位置
    /// <summary>
    /// Init copies the position of the sibling MoneyAreaNew object here, and ShowAddBtn(true)
    /// tweens the money group to it.
    /// </summary>
    private Vector3 m_NewPos;                        // 放大后位置
    // 详情向上显示 
    private bool m_bShowDetailUp = false;
    // 添加至购物车
    private GameObject m_objAddShoppingCart;        // 购物车
    private UISprite m_AddShoppingCartSprite;       // 购物车图片
    // 商品详情
    private GameObject m_objDetail;                 // 详情
    private bool m_bShowDetail = false;             // 详情显示
    // 下载进度
    private GameObject m_objLoadGroup;              // 控件
    private UILabel m_LoadingProcessLabel;          // 下载进度
    /// <summary>
    /// SetInfo sets this to the item's icon field. SetDownloadProgress updates the label only when
    /// the reported asset name equals it, so each cell ignores progress for other cells' icons.
    /// </summary>
    private string m_strAssetName;              // 当前ICON资源名

    private UISprite m_UIBackSprite;
    private GameObject m_Gift;
    private GameObject m_BtnDIY;
    private UILabel m_NameLabel;
    private GameObject m_ExchangeBtn;
    private GameObject m_AddShoppcartBtn;
    private GameObject m_BuyItemBtn;
    // 背景
    public GameObject BackGround
    {
        get { return m_objBack; }
    }

    // Icon GameObject;
    public GameObject IconObj
    {
        get
        {
            // Returns null when Init found no Clothes texture under the root.
            if (null == m_IconTex)
            {
                return null;
            }

            return m_IconTex.gameObject;
        }
    }

    // GameItemID
    public int MallItemID
    {
        get
        {
            if (m_MallItem == null)
            {
                return -1;
            }

            return m_MallItem.ItemId;
        }
    }

    public bool VisiableHot
    {
        set
        {
            if (null != m_objHot)
            {
                m_objHot.SetActive(value);
            }
        }
    }

    public bool VisableDiscounts
    {
        set
        {
            if (null != m_objDiscounts)
            {
                m_objDiscounts.SetActive(value);
            }
        }
    }


    public bool VisiableDiy
    {
        set
        {
            if (null != m_BtnDIY)
            {
                m_BtnDIY.SetActive(value);
            }
        }
    }
	/// <summary>
	/// GameObject.Find returns only active objects, so every lookup runs before the later
	/// SetActive(false) calls. If those objects were hidden first, the lookups would return null
	/// and the references would stay empty. bUp is later handed to the detail button event in
	/// SetInfo.
	/// </summary>
	public void Init ( GameObject objItem, MallItem Item, string strRoot, bool bUp   )
	{
        GameObject objControl = null;

        m_objMallItem = objItem;
        m_MallItem = Item;
        m_bShowDetailUp = bUp;

        // 热
        m_objHot = GameObject.Find(strRoot + "/HotLabel");
        m_objDiscounts = GameObject.Find(strRoot + "/Discount");
        m_BtnDIY = GameObject.Find(strRoot + "/DIYButton");

        // 技
        m_objSkill = GameObject.Find(strRoot + "/Ji");
        // 添加至购物车
        m_objAddShoppingCart = GameObject.Find(strRoot + "/Add");
        // 钱
        m_objMoneyGroup = GameObject.Find(strRoot + "/MoneyArea");
        // 商品详情
        m_objDetail = GameObject.Find(strRoot + "/ShowDetail/DetailButton");
        // 下载进度
        m_objLoadGroup = GameObject.Find(strRoot + "/LoadingProcess");
        m_Gift = GameObject.Find(strRoot + "/Gift");
        m_ExchangeBtn = GameObject.Find(strRoot + "/Add/ExchangeButton");
        m_AddShoppcartBtn = GameObject.Find(strRoot + "/Add/AddButton");
        m_BuyItemBtn = GameObject.Find(strRoot + "/Add/BuyImm");
        if (null != m_ExchangeBtn)
        {
            // In the Score top category the exchange button shows and the buy and add-to-cart
            // buttons hide; in every other category it is the reverse.
            m_ExchangeBtn.SetActive(Mall.Instance.Lv1Type == (int)EFirstCategory.Score);
            m_ExchangeEvent = m_ExchangeBtn.GetComponent<ShopMainUIEvent>();
        }

        // The buy button and the add-to-cart button are toggled only when the exchange button was
        // also found.
        if (null != m_ExchangeBtn && null != m_BuyItemBtn)
        {
            m_BuyItemBtn.SetActive(Mall.Instance.Lv1Type != (int)EFirstCategory.Score);
        }

        if (null != m_ExchangeBtn && null != m_AddShoppcartBtn)
        {
            m_AddShoppcartBtn.SetActive(Mall.Instance.Lv1Type != (int)EFirstCategory.Score);
        }

        if (null != m_BtnDIY)
        {
            m_BtnDIY.SetActive(false);
        }

        if (null != m_Gift)
        {
            m_Gift.SetActive(false);
        }

        if (null != m_objDetail)
        {
            m_DetailBtnEvent = m_objDetail.GetComponent<ShopMainUIEvent>();
        }

        // 背景
        m_objBack = GameObject.Find(strRoot + "/ClothBackButton/Background");
        // 下载进度
        objControl = GameObject.Find(strRoot + "/LoadingProcess/Label");
        if (null != objControl)
        {
            m_LoadingProcessLabel = objControl.GetComponent<UILabel>();
        }

        // 添加至购物车按钮
        objControl = GameObject.Find(strRoot + "/Add/AddButton");
        if (null != objControl)
        {
            m_AddBtnEvent = objControl.GetComponent<ShopMainUIEvent>();
            m_AddShoppingCartSprite = objControl.GetComponentInChildren<UISprite>();
            if (null != m_AddShoppingCartSprite)
            {
                // Shopping usage shows the add-to-cart sprite; any other usage shows the wish
                // sprite.
                m_AddShoppingCartSprite.spriteName = (Mall.Instance.shopUsage == EShopUsage.Shopping) ? "AddShopCart" : "AddWish";
            }
        }

        // 购物车
        if (null != m_objAddShoppingCart)
        {
            // The cart group starts hidden and at zero scale, so the first ShowAddBtn(true) tween
            // grows it from nothing.
            m_objAddShoppingCart.SetActive(false);
            m_objAddShoppingCart.transform.localScale = Vector3.zero;
        }

        // 钱
        if (null != m_objMoneyGroup)
        {
            m_OldPos = m_objMoneyGroup.transform.localPosition;
        }

        objControl = GameObject.Find(strRoot + "/MoneyAreaNew");
        if (null != objControl)
        {
            m_NewPos = objControl.transform.localPosition;
        }


        // 头像
        objControl = GameObject.Find(strRoot + "/Clothes");
        if (null != objControl)
        {
            m_IconTex = objControl.GetComponent<UITexture>();
        }
        //名字
        objControl = GameObject.Find(strRoot + "/NewName");
        if (null != objControl)
        {
            m_NameLabel = objControl.GetComponent<UILabel>();
        }
        // 金钱数量
        objControl = GameObject.Find(strRoot + "/MoneyArea/Label");
        if (null != objControl)
        {
            m_MoneyLabel = objControl.GetComponent<UILabel>();
        }

        objControl = GameObject.Find(strRoot + "/MoneyArea/Sprite");
        if (null != objControl)
        {
            m_MoneySprite = objControl.GetComponent<UISprite>();
        }

        // 蓝色按钮背景
        objControl = GameObject.Find(strRoot + "/ClothBackButton");
        if (null != objControl)
        {
            m_Event = objControl.GetComponent<ShopMainUIEvent>();
        }

        objControl = GameObject.Find(strRoot + "/ClothBackButton/Background");
        if (null != objControl)
        {
            m_UIBackSprite = objControl.GetComponent<UISprite>();
        }

        if (null != m_objDetail)
        {
            // The detail button is hidden only after its event component has been read.
            m_objDetail.SetActive(false);
        }

        


        // Runs last because it writes into the labels, sprites and event components found above.
        SetInfo();
	}

    /// <summary>
    /// Destroys the cell object at once and tells the icon loader to drop the icon for this item's
    /// type and ID. It then clears the asset name, so any later progress report hits the empty-name
    /// check in SetDownloadProgress and is ignored.
    /// </summary>
    public void Destory()
    {
        if (null != m_objMallItem)
        {
            GameObject.DestroyImmediate(m_objMallItem);
        }

        if (m_MallItem != null)
        {
            ItemIconLoader.Instance.Delete((EBagItemType) m_MallItem.ItemType, m_MallItem.ItemId);
        }

        m_strAssetName = string.Empty;
    }

    

    /// <summary>
    /// Only swaps in the blue background; ShowAddBtn(false) puts back the normal one.
    /// </summary>
    public void SetSelect()
    {
      
        // 显示选中背景
        if (null != m_UIBackSprite)
        {
            m_UIBackSprite.spriteName = "ClothBlueSlice";
        }
    }






    // 下载进度数值
    string LoadingProcess
    {
        set
        {
            if (null == m_LoadingProcessLabel)
            {
                return;
            }

            m_LoadingProcessLabel.text = value;
        }
    }

    // 下载进度显示
    bool VisiableLoadingGroup
    {
        set
        {
            if (null == m_objLoadGroup)
            {
                return;
            }

            m_objLoadGroup.SetActive(value);
        }
    }

    // 弹出详情回调
    public void OnShowBtnDetailFinished(UITweener tween)
    {
        // ShowAddBtn passes a bool as the last argument of TweenScale.Begin, and it comes back
        // here as mUserParam. When that value is missing the method returns without changing
        // anything.
        if (null == tween
            || tween.mUserParam == null
            || null == m_objAddShoppingCart)
        {
            return;
        }


        bool bShow = (bool)tween.mUserParam;
        if (bShow)
        {
            // After the grow tween the scale is forced to exactly one and the group shown; after
            // the shrink tween the group is only hidden.
            m_objAddShoppingCart.transform.localScale = Vector3.one;
        }
        m_objAddShoppingCart.SetActive(bShow);
    }

    // 是否显示添加至购物车
    public void ShowAddBtn(bool bShow)
    {
        // Does nothing unless both the cart group and the money group exist.
        if (null == m_objAddShoppingCart || null == m_objMoneyGroup)
        {
            return;
        }

        if (null != m_objDetail)
        {
            // The detail button follows the requested flag before that flag is narrowed below. For
            // example, in Donate usage ShowAddBtn(true) still shows the detail button but then
            // takes the hide branch, shrinking the cart and restoring the normal background.
            m_objDetail.SetActive(bShow);
        }

        if (bShow)
        {
            // The cart can appear only in Shopping or Wishing usage.
            bShow = (EShopUsage.Shopping == Mall.Instance.shopUsage || EShopUsage.Wishing == Mall.Instance.shopUsage);
        }

       if (bShow)
        {
            // When the player's sex differs from the mall's sex, the cart group is deactivated and
            // the money group stays where it is. The scale tween below starts in both cases.
            if (GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex != Mall.Instance.MallSex)
            {
                m_objAddShoppingCart.SetActive(false);

            }
            else
            {
                m_objAddShoppingCart.SetActive(true);
                TweenPosition.Begin(m_objMoneyGroup, 0.2f, m_NewPos);
            }
            TweenScale.Begin(m_objAddShoppingCart, 0.2f, Vector3.one, OnShowBtnDetailFinished, true);

        }
        else
        {
            if (null != m_BtnDIY)
            {
                m_BtnDIY.SetActive(false);
            }

            // The money group is moved back only when the sexes match, which mirrors the show
            // branch where it only moved out in that case.
            if (GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex == Mall.Instance.MallSex)
            {
                TweenPosition.Begin(m_objMoneyGroup, 0.2f, m_OldPos);
            }

            TweenScale.Begin(m_objAddShoppingCart, 0.2f, Vector3.zero, OnShowBtnDetailFinished, false);

            // 显示选中背景
            if (null != m_UIBackSprite)
            {
                m_UIBackSprite.spriteName = "ClothNormalSlice";
            }
        }
    }

    /// <summary>
    /// Returns early without an item or cell object, and leaves every widget as Init set it.
    /// </summary>
    private void SetInfo()
    {
        if (m_MallItem == null || null == m_objMallItem)
        {
            return;
        }

        // 赠送
        if (null != m_Gift
            && Mall.Instance.shopUsage == EShopUsage.Donate)
        {
            if ( !Mall.GetMallItemState( m_MallItem, ZenmeTec.MallItemState.GIFT ) )
            {
                m_Gift.SetActive(true);
            }
            else
            {
              m_Gift.SetActive(false);
            }
        }

        bool bDiscounts = false;
        if (Mall.GetMallItemState(m_MallItem, ZenmeTec.MallItemState.DISCOUNT))
        {
            bDiscounts = true;
        }
        VisableDiscounts = bDiscounts;

        // 热
        if (null != m_objHot)
        {
            // Discount wins over hot: the hot badge shows only when HOT is set and DISCOUNT is
            // not.
            if (Mall.GetMallItemState(m_MallItem, ZenmeTec.MallItemState.HOT) && !bDiscounts)
            {
                m_objHot.SetActive(true);
            }
            else
            {
                m_objHot.SetActive(false);
            }
        }


        // 技
        if (null != m_objSkill)
        {
            m_objSkill.SetActive(false);
        }

        if (null != m_objAddShoppingCart)
        {
            m_objAddShoppingCart.SetActive(false);
        }

        // 包裹头像显示事件
        if (null != m_Event)
        {
            // Each click handler gets this item so it can act on it; the detail handler also gets
            // the up-or-down flag from Init.
            m_Event.mMallItem = m_MallItem;
        }

        // 添加至购物车事件
        if (null != m_AddBtnEvent)
        {
            m_AddBtnEvent.mMallItem = m_MallItem;
        }
        if (null != m_ExchangeEvent)
        {
            m_ExchangeEvent.mMallItem = m_MallItem;
        }
        // 商品详情事件
        if (null != m_DetailBtnEvent)
        {
            m_DetailBtnEvent.mMallItem = m_MallItem;
            m_DetailBtnEvent.mbUpShowDetail = m_bShowDetailUp;
        }


        if (null != m_MoneySprite)
        {
            // The currency sprite comes from the seven-day price. GoldCoin is swapped for
            // Diamond_B when the item uses bound currency, unless the usage is Donate.
            string strSprite = m_MallItem.GetSpriteName(EShopBuyTime.Seven, true);
            if ("GoldCoin" == strSprite && m_MallItem.UseBindIb && Mall.Instance.shopUsage != EShopUsage.Donate)
            {
                strSprite = "Diamond_B";
            }
            m_MoneySprite.spriteName = strSprite;
        }

        // 金钱数量
        if (null != m_MoneyLabel)
        {
            // Shows the seven-day price when the item has a currency for that period, and the
            // Forever price otherwise.
            if (m_MallItem.HaveCurrencyType(EShopBuyTime.Seven))
            {
                m_MoneyLabel.text = m_MallItem.GetPrice(EShopBuyTime.Seven).ToString();
            }
            else
            {
                m_MoneyLabel.text = m_MallItem.GetPrice(EShopBuyTime.Forever).ToString();
            }
        }



        m_strAssetName = string.Empty;
        string strName = string.Empty;
        // The icon asset name and the display name come from the data loader for the two item
        // types listed. Any other type leaves both empty, so the name label is blank and no
        // progress report will match this cell.
        switch ((EBagItemType) m_MallItem.ItemType)
        {
            case EBagItemType.EBagItemType_BaseItem:
                BaseItem objItem = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(m_MallItem.ItemId);
                if (objItem != null)
                {
                    m_strAssetName = objItem.SzIcon;
                    strName = objItem.SzName;
                }
                break;
            case EBagItemType.EBagItemType_BaseAvatar:
                BaseAvatar objAvatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(m_MallItem.ItemId);
                if (objAvatar != null)
                {
                    m_strAssetName = objAvatar.szIcon;
                    strName = objAvatar.szName;
                }
                break;
        }

        
        if (null != m_NameLabel)
        {
            m_NameLabel.text = strName;
        }

        // IconLoadedCallback hides the loading group once the texture arrives. Progress reports go
        // to GUIShopMain, which can route them back through the page to SetDownloadProgress.
        ItemIconLoader.Instance.LoadIcon((EBagItemType) m_MallItem.ItemType, m_MallItem.ItemId, m_IconTex, IconLoadedCallback, new AssetLoader.AssetDownloadProgress( GUIShopMain.AssetDownloadProgress ) );
    
        // 重新刷新
        if (Mall.Instance.SelectedMallItem != null
            && Mall.Instance.SelectedMallItem.ItemId == m_MallItem.ItemId)
        {
            EventMgr.Instance.PushEvent(EEventType.Mall_UpdateSelect);
        }

    }

    /// <summary>
    /// Ignores reports when either name is empty or the names differ.
    /// </summary>
    public void SetDownloadProgress(string strName, float fProgress )
    {
        if (string.IsNullOrEmpty(strName) || string.IsNullOrEmpty(m_strAssetName))
        {
            return;
        }

        if (m_strAssetName != strName)
        {
            return;
        }

        // The int cast truncates: 0.456 becomes 45.6, then 45, then "45%".
        LoadingProcess = ((int)(fProgress * 100)).ToString() + "%";
    }

	//图片加载回调
	private void IconLoadedCallback(object obj)
	{
		// Hides the loading group whatever object the loader passes in.
		VisiableLoadingGroup = false;
	}

}



/// <summary>
/// Holds one grid page of cells and whether its cells have been built.
/// </summary>
public class UIMallSmallPage
{
    private GameObject m_objSmallPage;                  // 小页(Grid)
    /// <summary>
    /// While this is false, the loading object is shown (see the IsLoaded setter).
    /// </summary>
    private bool m_bIsLoaded;                           // 判断该页是否已加载
    private GameObject m_objLoading;                // 正在加载图片

    private List<UIMallItem> m_lstMallItem = new List<UIMallItem>();        // 商品列表

    /// <summary>
    /// The loading object's visibility is not touched here, only when IsLoaded is first assigned.
    /// </summary>
    public UIMallSmallPage(GameObject obj,GameObject loading )
    {
        m_objSmallPage = obj;
        m_objLoading = loading;
    }

    private void ShowLoading(bool bShow)
    {
        if (null == m_objLoading)
        {
            return;
        }

        m_objLoading.SetActive( bShow);
    }

    public GameObject SmallPageObj
    {
        get { return m_objSmallPage; }
    }

    public bool IsLoaded
    {
        get { return m_bIsLoaded; }
        set
        {
            m_bIsLoaded = value;
            // The loading object shows exactly when the page is not loaded.
            ShowLoading(!m_bIsLoaded);
        }
    }

    public List<UIMallItem> MallItemList
    {
        get { return m_lstMallItem; }
    }

    /// <summary>
    /// Destroys every cell and empties the list. bReal also destroys the grid object and nulls it;
    /// false keeps the grid for reuse. Ending with IsLoaded = false shows the loading object again.
    /// </summary>
    public void Clear(bool bReal)
    {
        foreach (UIMallItem itemMall in m_lstMallItem)
        {
            if (itemMall == null)
            {
                continue;
            }

            itemMall.Destory();
        }

        m_lstMallItem.Clear();

        if (null != m_objSmallPage && bReal)
        {
            GameObject.DestroyImmediate(m_objSmallPage);
            m_objSmallPage = null;
        }

        IsLoaded = false;
    }

    // 通过ID找到UIMallItem类
    public UIMallItem GetUIMallItem(int nID)
    {
        if (m_lstMallItem == null)
        {
            return null;
        }

        foreach (UIMallItem item in m_lstMallItem)
        {
            if (item == null)
            {
                continue;
            }

            // Cells without an item report -1 and are skipped. The first cell with a matching ID
            // is returned, so any later duplicate is never found.
            if (item.MallItemID == -1)
            {
                continue;
            }

            if (nID == item.MallItemID )
            {
                return item;
            }
        }

        return null;
    }

    // 更新进度
    public void UpdateItemDownloadProgress(string strName, float fProgress)
    {
        // Every cell receives the report and compares the asset name itself, so only the cell
        // whose icon is loading updates its label.
        foreach (UIMallItem item in m_lstMallItem)
        {
            if (item == null)
            {
                continue;
            }

            if (item.MallItemID == -1)
            {
                continue;
            }

            item.SetDownloadProgress(strName, fProgress);
        }
    }
}
