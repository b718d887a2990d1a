/*
 * Drives the limited-time sale screen as a lazily created singleton. Opening the screen replaces
 * all UI. Once the UI reports it has loaded, the manager requests the activity list, stores the
 * reply and passes it to the UI. It then requests an activity's items and remembers that activity
 * id for the later buy request. Buying first opens the shared shop buy popup with a MallItem built
 * from the sale item, and the confirmed purchase is sent with the remembered activity id. Detail
 * and selection changes go out as events through EventMgr.
 */
using ZenmeTec;
using UnityEngine;
public class LimitBuyMgr
{
    public bool IsUpShowDetail
    {
        get { return m_bUpShowDetail; }
        set { m_bUpShowDetail = value; }
    }

    public LimitSaleItem SelectedMallItem
    {
        get { return m_SelectedMallItem; }
        set { m_SelectedMallItem = value; }
    }

    private bool m_bUpShowDetail = false; //是否上部显示详细
    /// <summary>
    /// Toggled by ShowDetail and reset to false by OnSelect, so the first ShowDetail after a new
    /// selection always shows the detail.
    /// </summary>
    private bool m_bShowDetail = false;
    private ClientNetwork mClientNetwork;
    private GUILimitBuy m_LimitBuyUI;
    private SCLimitSaleActivityMsg m_ActivityMsg;
    /// <summary>
    /// Set only by Send_LimitSaleActivityItemMsg and starts at 0, so a buy sent before any item
    /// request carries activity 0.
    /// </summary>
    private int m_ActivityId;
    private LimitSaleItem m_SelectedMallItem;
    // ======= 静态方法开始
    private static LimitBuyMgr s_Instance = null;
    public static LimitBuyMgr Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new LimitBuyMgr();
                s_Instance.Init();
            }

            return s_Instance;
        }
    }

    public void Init()
    {
        // Every Send_ method returns silently while this lookup has found nothing. A manager
        // created before the network object exists therefore sends nothing until Init runs again.
        GameObject obj = GameObject.Find("/CommonScript/ClientNetwork");
        if (null != obj)
        {
            this.mClientNetwork = obj.GetComponent<ClientNetwork>();
        }
    }
    
    public void Send_LimitSaleActivityMsg()
    {
        if (null == this.mClientNetwork)
        {
            return;
        }
        CSLimitSaleActivityMsg msg = new CSLimitSaleActivityMsg();
        this.mClientNetwork.StartSendMsg(msg);
    }

    public void Recv_LimitSaleActivityMsg(SCLimitSaleActivityMsg msg)
    {
        if (null == msg || null == msg.LimitSaleActivity)
        {
            return;
        }
        this.m_ActivityMsg = msg;
        // A reply that arrives before UiLoadFinish has fetched the UI is still stored for later
        // lookups but is not shown.
        if (null != m_LimitBuyUI)
        {
            m_LimitBuyUI.SetActivityLiftInfo(msg.LimitSaleActivity);
        }
    }

    public void Send_LimitSaleActivityItemMsg(int activityId)
    {
        if (null == this.mClientNetwork)
        {
            return;
        }
        m_ActivityId = activityId;
        CSLimitSaleActivityItemMsg msg = new CSLimitSaleActivityItemMsg();
        msg.ActivityId = activityId;
        this.mClientNetwork.StartSendMsg(msg);
    }

    public void Recv_LimitSaleActivityItemMsg(SCLimitSaleActivityItemMsg msg)
    {
        if (null == msg || null == msg.LimitSaleItems)
        {
            return;
        }
        if (null != m_LimitBuyUI)
        {
            m_LimitBuyUI.SetItemListInfo(msg.LimitSaleItems);
        }
    }

    public void Send_LimitSaleActivityBuyMsg(int activityId, int itemId, int count)
    {
        if (null == this.mClientNetwork)
        {
            return;
        }
        CSLimitSaleActivityBuyMsg msg = new CSLimitSaleActivityBuyMsg();
        msg.ActivityId = activityId;
        msg.ItemId = itemId;
        msg.Count = count;
        this.mClientNetwork.StartSendMsg(msg);
    }

    public void Recv_LimitSaleActivityBuyMsg(SCLimitSaleActivityBuyMsg msg)
    {

    }

    public void ShowDetail(bool bUp)
    {
        //详细是否显示
        m_bShowDetail = !m_bShowDetail;
        this.IsUpShowDetail = bUp;
        // Each call flips visibility. After OnSelect a call shows the detail, and OnHideDetail's
        // call with the same side hides it again.
        EventMgr.Instance.FireEvent(EEventType.LimitBuy_ShowDetail, m_bShowDetail);
    }
    public void OnActivityItemClick(int nIndex)
    {
        if (null == m_ActivityMsg)
        {
            return;
        }
        m_LimitBuyUI.OnActivityItemClick(nIndex);
    }

    public LimitSaleActivity GetActivityInfoByActivityId(int activityID)
    {
        foreach (LimitSaleActivity activityInfo in m_ActivityMsg.LimitSaleActivity)
        {
            if (activityInfo.ActivityId == activityID)
            {
                return activityInfo;
            }
        }
        return null;
    }

    /// <summary>
    /// 确认购买物品
    /// </summary>
    /// <param name="itemID"></param>
    /// <param name="nCount"></param>
    public void OnSureBuyItem(int itemID, int nCount)
    {
        if (itemID <= 0)
        {
            return;
        }
        // The activity id comes from the last item-list request, not from the item itself.
        Send_LimitSaleActivityBuyMsg(m_ActivityId, itemID, nCount);
    }

    public void OnBuyItem(LimitSaleItem itemInfo)
    {
        if (null == itemInfo)
        {
            return;
        }
        MallItem itemMallInfo = new MallItem();
        itemMallInfo.ItemId = itemInfo.ItemId;
        // Only the Forever currency fields are filled from the sale item. The popup reads this
        // object through GUIBuyshopItem.BuyItem together with the LimitBuy buy type.
        itemMallInfo.ItemType = (int)Item.GetBagType(itemMallInfo.ItemId);
        itemMallInfo.Sex = itemInfo.Sex;
        itemMallInfo.ForeverCurrencyCount = itemInfo.Price;
        itemMallInfo.ForeverCurrencyType = itemInfo.PriceType;
        GUIBuyshopItem.BuyItem = itemMallInfo;
        GUIBuyshopItem.ShowBuyType = GUIBuyshopItem.BuyType.LimitBuy;
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.ShopBuyItem
            , GUIBase.EUIShowType.PopChild);
    }

    public void OpenLimitBuyUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.LimitBuyUI
            , GUIBase.EUIShowType.Main);
    }

    /// <summary>
    /// 界面加载完成
    /// </summary>
    public void UiLoadFinish()
    {
        // Init runs again here because the network object may not have existed when the singleton
        // was first created.
        this.Init();
        m_LimitBuyUI = GlobalScriptInstanceMgr.Instance._DynamicUI.LimitBuyUI;
        Send_LimitSaleActivityMsg();
    }

    /// <summary>
    /// 点击一个item事件
    /// </summary>
    /// <param name="MallItem"></param>
    public void OnSelect(LimitSaleItem MallItem)
    {
        if (null == MallItem)
        {
            return;
        }
        m_bShowDetail = false;
        SelectedMallItem = MallItem;
        EventMgr.Instance.FireEvent(EEventType.LimitBuy_UpdateSelect, null);
    }
}
