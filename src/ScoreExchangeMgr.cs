/*
 * Client-side singleton for a points mall: it sends request messages through the network
 * component, then handles the server replies by raising EventMgr events or closing UI assets. The
 * order list is rebuilt on every order query reply and patched in place by appeal replies. Mail
 * binding keeps a status and the time a check code was requested, and saves that time through
 * ConfigDB so CheckBindMailCheckCodeStatus can restore it later. An exchange runs BuyScoreItem,
 * then RecvExchangeCheckCodeResult stores the server order id for the current item, then
 * ExchangeItem sends that id with an optional code, and RecvExchangeResult drops the mapping.
 */
using UnityEngine;
using System.Collections.Generic;
using ZenmeTec;

public class ScoreExchangeMgr
{
    public ScoreExchangeMgr()
    {
    }

    /// <summary>
    /// Created once when the type initializes, so Instance returns the same object on every access.
    /// </summary>
    private static readonly ScoreExchangeMgr s_Instance = new ScoreExchangeMgr();

    /// <summary>
    /// When true, QueryOrderInfo builds fake orders locally instead of sending a request.
    /// </summary>
    public static bool bDebug = false;
    public static ScoreExchangeMgr Instance
    {
        get
        {
            return s_Instance;
        }
    }

    /// <summary>
    /// Only OderCheckInfoData entries are added here, and RecvAppealOrder's foreach casts every
    /// element to that type, so any other OptListItem subtype added here would make that loop
    /// throw.
    /// </summary>
    private List<OptListCtrl.OptListItem> m_lstOrderInfo = new List<OptListCtrl.OptListItem>();

    // 订单编号, 创建订单时间，订单状态，积分数量
    public List<OptListCtrl.OptListItem> OrderList
    {
        get
        {
            return m_lstOrderInfo;
        }
    }

    System.DateTime m_BindMailGetCheckCodeTime;

    /// <summary>
    /// Seconds during which a requested check code counts as pending. The value is 120 when the
    /// default ini reader is null; otherwise it is read from that reader with 120 as the fallback.
    /// </summary>
    public double BIND_MAIL_CHECKCODE_TIMEOUT
    {
        get
        {
            double fTime = 120;
            if (GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader != null)
            {
                fTime = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetDouble("socremall", "bindmaincheckcode", 120);
            }

            return fTime;
        }
    }

    public enum EBindMainStatue
    { 
        Init,       // 初始
        GetCheckCode, // 获取验证码
        StartBind,  // 开始绑定
        BindFisish, // 绑定完成
    }

    /// <summary>
    /// A new enum value is the default 0, which is Init.
    /// </summary>
    private EBindMainStatue m_eBindMailStatus = new EBindMainStatue();

    /// <summary>
    /// 绑定邮件状态
    /// </summary>
    public EBindMainStatue BindMailStatus
    {
        get
        {
            return m_eBindMailStatus;
        }

        set
        {
            m_eBindMailStatus = value;
        }
    }

    /// <summary>
    /// 获取验证码的时间
    /// </summary>
    public System.DateTime BindMailGetCheckCodeTime
    {
        get
        {
            return m_BindMailGetCheckCodeTime;
        }

        set
        {
            m_BindMailGetCheckCodeTime = value;
        }
    }

    /// <summary>
    /// 取得各项订单详细信息，包括订单编号，订单生成时间，订单状态，积分数量
    /// </summary>
    public void QueryOrderInfo()
    {
        if (bDebug)
        {
            SCPointOrderMsg dummyMsg = new SCPointOrderMsg();
            dummyMsg.Orders = new List<PointOrderInfo>();

            for (int i = 0; i < 20; i++)
            {
                PointOrderInfo orderinfo = new PointOrderInfo();
                // The fake orders get ids 0 to 19, status 0 and costs 100 to 119; for example, i =
                // 5 gives cost 105.
                orderinfo.OrderId = i;
                orderinfo.CreateTime = ConvertDateTimeInt(System.DateTime.Now);
                orderinfo.Status = 0;
                orderinfo.CostPoint = 100 + i;
                dummyMsg.Orders.Add(orderinfo);
            }

            // The fake reply goes through the normal receive path, so listeners react to it
            // exactly as they would to a server reply.
            RecvQueryOrderInfo(dummyMsg);
        }
        else
        {
            CSQueryPointOrderMsg msg = new CSQueryPointOrderMsg();
            GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
        }
	}

    public void RecvQueryOrderInfo(SCPointOrderMsg msg)
    {
        // The list is cleared first, so a null message or null Orders leaves it empty, and the
        // event below still fires so views refresh to empty.
        m_lstOrderInfo.Clear();
        if (msg != null && msg.Orders != null)
        {
            for (int i = 0; i < msg.Orders.Count; i++)
            {
                OderCheckInfoData data = new OderCheckInfoData(msg.Orders[i]);
                m_lstOrderInfo.Add(data);
            }
        }

        EventMgr.Instance.FireEvent(EEventType.ScoreMall_OrderInfo);
    }

    /// <summary>
    /// 申请报单
    /// </summary>
    /// <param name="strOrderId">订单id</param>
    public void SendAppealOrder(long strOrderId)
    {
        CSPointOrderAppealMsg msg = new CSPointOrderAppealMsg();
        msg.OrderId = strOrderId;
        // Throttle check keyed by the message type with 2.0f. When it fails, the appeal is dropped
        // and only a warning is logged.
        if (!CommonHeader.CheckSendMsg(CSMessageHelper.getMessageType(msg.GetType()), 2.0f))
        {
            ClientLog.Instance.LogWarningEx("Send Join Room Message So Fast...");
            return;
        }

        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    public void RecvAppealOrder(SCPointOrderAppealMsg msg)
    {
        if (msg == null)
        {
            return;
        }

        // When a loaded order matches, its status is updated in place, the view is told to
        // refresh, and the method returns before the removal below.
        foreach (OderCheckInfoData data in m_lstOrderInfo)
        {
            if (data == null || data.Data == null)
            {
                continue;
            }

            if (data.Data.OrderId == msg.OrderId)
            {
                data.Data.Status = msg.Status;
                EventMgr.Instance.FireEvent(EEventType.ScoreMall_OrderInfo);
                return;
            }
        }

        // Reached only when no loaded order matches; this removes any pending exchange mapping
        // that holds this order id.
        DelOrderId(msg.OrderId);
    }

    /// <summary>
    /// 取得本地时间，精确到毫秒
    /// </summary>
    /// <returns></returns>
    public static long ConvertDateTimeInt(System.DateTime time)
    {
        // Milliseconds from the epoch taken as local time. Ticks are 100 ns, so one second after
        // that start is 10,000,000 ticks / 10000 = 1000.
        System.DateTime dtStar = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970,1,1,0,0,0,0));
        long _num = (time.Ticks - dtStar.Ticks) / 10000;//精确到毫秒 
        return _num;
    }


    /// <summary>
    /// 获取验证码时间差
    /// </summary>
    /// <returns></returns>
    public double GetCheckCodeTime()
    {
        // Uses server time, so the result is negative if the stored request time is later than the
        // server clock.
        return (GlobalValue.ServerSysDateTime - BindMailGetCheckCodeTime).TotalSeconds;
    }

    public void CheckBindMailCheckCodeStatus()
    {
        // A stored value of 0 means no code was ever requested.
        long nLastGetTime = ConfigDB.GetScoreBindMailCheckCodeTime(); // 上次获取时间
        BindMailGetCheckCodeTime = GUICompose.GetTime(nLastGetTime);
        // An empty bound mail means not yet bound. For example, with a 120 s timeout, a request
        // made 90 s ago gives GetCheckCode and one made 150 s ago gives Init.
        if (string.IsNullOrEmpty(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.ScoreBindMail))
        {
            // 未绑定
            if (nLastGetTime == 0)
            {
                BindMailStatus = EBindMainStatue.Init;
            }
            else if ((GlobalValue.ServerSysDateTime - BindMailGetCheckCodeTime).TotalSeconds < BIND_MAIL_CHECKCODE_TIMEOUT)
            {
                BindMailStatus = EBindMainStatue.GetCheckCode;
            }
            else
            {
                BindMailStatus = EBindMainStatue.Init;
            }
        }
        else
        {
            BindMailStatus = EBindMainStatue.BindFisish;
        }

    }

    public bool SendGetCheckCode(string strMail)
    {
        // Re-entering the mail that is already bound is rejected. The IsNullOrEmpty check keeps an
        // empty input from matching an empty bound mail.
        if (strMail == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.ScoreBindMail && !string.IsNullOrEmpty(strMail))
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.SCORE_MALL_MailBinded);   // 已经绑定邮箱
            return false;
        }

        string strBindMail = ConfigDB.GetScoreMail();
        // The same mail as the last saved one, with a code still in progress, is rejected. A
        // different mail always starts a new request.
        if ( strMail == strBindMail && BindMailStatus != EBindMainStatue.Init)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.SCORE_MALL_CheckCodeSended);  // 验证码已经发到邮箱，请查看
            return false;
        }

        // Status, time and saved values are all set before sending, so a later
        // CheckBindMailCheckCodeStatus finds the pending request. The time is saved in the same
        // millisecond units that ConvertDateTimeInt produces.
        BindMailStatus = EBindMainStatue.GetCheckCode;
        BindMailGetCheckCodeTime = GlobalValue.ServerSysDateTime;
        ConfigDB.SetScoreBindMailCheckCodeTime(ConvertDateTimeInt(BindMailGetCheckCodeTime));
        ConfigDB.SetScoreMail(strMail);

        CSEmailCheckCodeMsg msg = new CSEmailCheckCodeMsg();
        msg.Email = strMail;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
        return true;
    }

    public void RecvMailCheckCodeResult(SCEmailCheckCodeMsg msg)
    {
        if (msg == null)
        {
            return;
        }
    }

    public void SendBindMail(string strCheckCode, string strMail)
    {
        // 绑定邮箱
        BindMailStatus = EBindMainStatue.StartBind;
        CSBindEmailMsg msg = new CSBindEmailMsg();
        msg.CheckCode = strCheckCode;
        msg.Email = strMail;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    public void RecvBindMailResult(SCBindEmailMsg msg)
    {
        if (msg == null)
        {
            return;
        }

        // A Result of 1 closes the bind mail UI; any other value fires the failure event and
        // leaves that UI open.
        if (msg.Result == 1)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.Score_Mall_BindMail);
        }
        else
        {
            EventMgr.Instance.FireEvent(EEventType.ScoreMall_BindMailFailed);
        }
    }

    /// <summary>
    /// Shared by the buy, code and exchange steps, so only one item exchange is tracked at a time.
    /// </summary>
    private int m_nCurrItemID;      // 当前请求兑换的物品ID
    /// <summary>
    /// Lets a repeated BuyScoreItem for the same item send the order id the server already issued.
    /// </summary>
    private Dictionary<int, long> m_dicOrder = new Dictionary<int, long>();     // 请求兑换的订单号

    /// <summary>
    /// 向服务器发送兑换请求
    /// </summary>
    public void BuyScoreItem()
    {
        if (Mall.Instance.SelectedMallItem == null)
        {
            return;
        }

        m_nCurrItemID = Mall.Instance.SelectedMallItem.ItemId;

        CSBuyPointItemMsg msg = new CSBuyPointItemMsg();
        msg.PointItem = m_nCurrItemID;

        long nOrderId = 0;
        // With no stored order, OrderId keeps its default.
        if (m_dicOrder.TryGetValue(m_nCurrItemID, out nOrderId))
        {
            msg.OrderId = nOrderId;
        }

        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);

    }

    /// <summary>
    /// 接收兑换积分商品请求验证码的返回消息
    /// </summary>
    /// <param name="msg"></param>
    public void RecvExchangeCheckCodeResult(SCPointOrderIdMsg msg)
    {
        // Stores the server order id for the current item, either replacing an existing entry or
        // adding a new one.
        long nOrderId = 0;
        if (m_dicOrder.TryGetValue(m_nCurrItemID, out nOrderId))
        {
            m_dicOrder[m_nCurrItemID] = msg.OrderId;
        }
        else
        {
            m_dicOrder.Add(m_nCurrItemID, msg.OrderId);
        }

        // With the check-code switch off, the exchange proceeds at once with an empty code. With
        // it on, the UI enables its exchange button so the user can enter a code.
        bool bEnable = ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.ScoreMallCheckCode);
        if (!bEnable)
        {
            ExchangeItem(string.Empty);
        }
        else
        {
            EventMgr.Instance.FireEvent(EEventType.ScoreMall_EnableExchangeBtn);
        }

    }

    public void ExchangeItem(string strCode)
    {
        CSPointOrderCheckMsg msg = new CSPointOrderCheckMsg();
        msg.CheckCode = strCode;
        bool bEnable = ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.ScoreMallCheckCode);
        long nOrderId = 0;
        // The order id comes from the mapping filled by RecvExchangeCheckCodeResult for the
        // current item.
        if (m_dicOrder.TryGetValue(m_nCurrItemID, out nOrderId))
        {
            msg.OrderId = nOrderId;
        }

        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);

    }

    public void RecvExchangeResult(SCPointOrderCheckMsg msg)
    {
        if (msg == null)
        {
            return;
        }

        // On success, the current item and its order mapping are cleared and the exchange UI is
        // closed.
        if (msg.Result == 1)
        {
            m_nCurrItemID = 0;
            DelOrderId(msg.OrderId);
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.Score_Mall_Exchange);
        }
        else
        {
            // For these two errors the item and order are kept, so the user can retry the code on
            // the same order. Any other error is cleaned up the same way as a success.
            if (msg.ErrorCode == PointMallErrorCode.SEND_ORDER_CODE_FAILE || msg.ErrorCode == PointMallErrorCode.ORDER_CODE_ERROR)
            {
                return;
            }
            m_nCurrItemID = 0;
            DelOrderId(msg.OrderId);
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.Score_Mall_Exchange);
        }
    }

    /// <summary>
    /// 删除订单Id切订单关系
    /// </summary>
    /// <param name="orderid"></param>
    private void DelOrderId(long orderid)
    {
        // Removes only the first entry with a matching value. Returning right after Remove means
        // the enumerator is never advanced after the dictionary changes.
        foreach (KeyValuePair<int, long> item in m_dicOrder)
        {
            if (item.Value == orderid)
            {
                m_dicOrder.Remove(item.Key);
                return;
            }
        }
    }

    /// <summary>
    /// 请求积分额度
    /// </summary>
    public void SendExchangeLimit()
    {
        CSServerPointLimitMsg msg = new CSServerPointLimitMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    /// <summary>
    /// 积分额度返回结果
    /// </summary>
    public void RecvExchangeLimit(SCServerPointLimitMsg msg)
    {
        if (msg == null)
        {
            return;
        }

        // The limit value is passed to listeners as the event argument.
        EventMgr.Instance.FireEvent(EEventType.ScoreMall_UpdateLimit, msg.LimitPoint);
    }

}
