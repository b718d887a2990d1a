/*
 * Lists point-shop exchange orders. OderCheckInfoData wraps one order as a list item, and
 * UIOrderCheckInfo is the row that displays it. When the list hands a row an item, OnLoadData
 * fills the time, order id, cost and a localized status text. It also passes the order to the
 * row's button handler and shows that button only for orders that are not settled. Both classes
 * use the order id as the unique id and return 0 when no order is held.
 */
using System;
using UnityEngine;

public class OderCheckInfoData:OptListCtrl.OptListItem
{
	
	private ZenmeTec.PointOrderInfo m_Order;


	public OderCheckInfoData(ZenmeTec.PointOrderInfo order)
	{
		m_Order = order;
	}

	public ZenmeTec.PointOrderInfo Data
	{
		get
		{
			return m_Order;
		}
	}

    public long UniqueId
    {
        get
        {
            if (null == m_Order)
                return 0;
            return m_Order.OrderId;
        }
    }
}

public class UIOrderCheckInfo : OptListCtrl.OptListSummary
{
    private UILabel m_TimeLabel;
    private UILabel m_IDLabel;
    private UILabel m_PriceLabel;
    private UILabel m_StatusLabel;
    private GameObject m_objBtn;
    private OrederCheckEvent m_Event;
    private OderCheckInfoData m_Data;

    /// <summary>
    /// The labels and button are looked up by child path. A missing child leaves its field null,
    /// and OnLoadData then skips that part.
    /// </summary>
    private void Awake()
    {
        m_objBtn = NGUITools.FindChild(gameObject, "RechargeAgainBtn");
        m_TimeLabel = NGUITools.FindChildComponent<UILabel>(gameObject, "InfoGroup/Time");
        m_IDLabel = NGUITools.FindChildComponent<UILabel>(gameObject, "InfoGroup/Number");
        m_PriceLabel = NGUITools.FindChildComponent<UILabel>(gameObject, "InfoGroup/Price");
        m_StatusLabel = NGUITools.FindChildComponent<UILabel>(gameObject, "InfoGroup/State");
        m_Event = NGUITools.FindChildComponent<OrederCheckEvent>(gameObject, "RechargeAgainBtn/Button");
    }

    public override void OnSelectItem(bool select)
    {
    }

    public override void OnClick()
    {
    }

    public override long UniqueId 
    {
        get
        {
            if (null == m_Data)
                return 0;

            return m_Data.UniqueId;
        }
    }

    public override void OnLoadData(OptListCtrl.OptListItem item)
    {
        // Items of another type, or without an order, are ignored, and the row keeps whatever it
        // showed before.
        OderCheckInfoData data = item as OderCheckInfoData;
        if (null == data || null == data.Data)
            return;

        m_Data = data;

        if (null != m_TimeLabel)
        {
            DateTime time = GUICompose.GetTime(data.Data.CreateTime);
            // The quoted separators make the text always read as year-month-day
            // hour:minute:second, whatever the culture's date separators are.
            m_TimeLabel.text = time.ToString("yyyy'-'MM'-'dd' 'HH':'mm':'ss");
        }
        if (null != m_IDLabel)
        {
            m_IDLabel.text = data.Data.OrderId.ToString();
        }
        if (null != m_PriceLabel)
        {
            m_PriceLabel.text = data.Data.CostPoint.ToString();
        }
        if (null != m_StatusLabel)
        {
            // In debug mode the raw enum name is shown instead of a localized message.
            if (ScoreExchangeMgr.bDebug)
            {
                m_StatusLabel.text = ((ZenmeTec.PointOrderStatus)data.Data.Status).ToString();
            }
            else
            {
                MESSAGE_ID msg = MESSAGE_ID.MAX;
                switch ((ZenmeTec.PointOrderStatus)data.Data.Status)
                {
                    // Both failure states share the exception message. DISCARD keeps MAX as its
                    // id, and its text is looked up like the others.
                    case ZenmeTec.PointOrderStatus.SUCCESS:
                        msg = MESSAGE_ID.SCORE_MALL_COMPLETE;
                        break;
                    case ZenmeTec.PointOrderStatus.RECHARGE_FAILE:
                        msg = MESSAGE_ID.SCORE_MALL_EXCPETION;
                        break;
                    case ZenmeTec.PointOrderStatus.SEND_MAIL_FAILE:
                        msg = MESSAGE_ID.SCORE_MALL_EXCPETION;
                        break;
                    case ZenmeTec.PointOrderStatus.INIT:
                        msg = MESSAGE_ID.SCORE_MALL_NOT_COMPLETE;
                        break;
                    case ZenmeTec.PointOrderStatus.DISCARD:
                        break;
                    case ZenmeTec.PointOrderStatus.APPEAL:
                        msg = MESSAGE_ID.SCORE_MALL_APPEALING;
                        break;
                    case ZenmeTec.PointOrderStatus.DEALED:
                        msg = MESSAGE_ID.SCORE_MALL_APPEALSCUESS;
                        break;
                }

                string txt = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(msg);
                // A missing message gives an empty label rather than stale text.
                m_StatusLabel.text = string.IsNullOrEmpty(txt) ? string.Empty : txt;

            }
        }
        if (null != m_Event)
        {
            m_Event.info = data.Data;
        }

        if (null != m_objBtn)
        {
            // The button is hidden for SUCCESS, RECHARGE_FAILE, APPEAL and DEALED. It is shown for
            // any other status, such as INIT, SEND_MAIL_FAILE or DISCARD.
            bool bShow = (data.Data.Status == (int)ZenmeTec.PointOrderStatus.SUCCESS
                || data.Data.Status == (int)ZenmeTec.PointOrderStatus.RECHARGE_FAILE
                || data.Data.Status == (int)ZenmeTec.PointOrderStatus.APPEAL
                || data.Data.Status == (int)ZenmeTec.PointOrderStatus.DEALED);
            m_objBtn.SetActive(!bShow);
        }
    }
}
