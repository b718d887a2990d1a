/*
 * Lazily created singleton that holds channel state shared with SouGouChannelEvent: the user id,
 * the login flag and the payment-polling counter. Each SDK wrapper method creates the
 * ChannelSdkController on first use, so any of them can be called first. It also builds server
 * messages: a channel login carrying the stored userid, an order request and a recharge-success
 * query.
 */
using ZenmeTec;
using UnityEngine;

/// <summary>
/// SouGou Sdk 逻辑
/// </summary>
public class SouGouChannelLogic
{

    /// <summary>
    /// Seconds of payment polling, advanced by 10 in each TickPayOrder call and reset once it
    /// reaches 900.
    /// </summary>
    public float m_TickTime = 0f;           // 心跳时间
    public bool m_pay = false;              // 是否支付成功
    /// <summary>
    /// Set by OnLogin; OnSwitchUser reads it to decide whether to force a restart.
    /// </summary>
    public bool m_login = false;            // 游戏内是否已登陆

    // 搜狗Pay 参数
    public string userid = string.Empty;                                                        // 不可编辑 UID
    /// <summary>
    /// Price kept as text; SouGou_Pay parses it only when paying.
    /// </summary>
    public string amount = string.Empty;                                                        // 编辑 商品价格
    public string callback_url = "http://sandbox.payment.example/callback/mobile/sougou";       // 不可编辑

    private int gid = 0;                                                                        // 游戏ID 
    private string gameName = string.Empty;                                                     // 服务器生成
    private string appKey = "YOUR_APP_KEY";                                                     // APPKEY

    // 定义渠道控制器
    private ChannelSdkController m_ChannelSdkController;

    /// <summary>
    /// The first access creates the instance and runs Init.
    /// </summary>
    public static SouGouChannelLogic Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new SouGouChannelLogic();
                s_Instance.Init();
            }

            return s_Instance;
        }
    }
    private static SouGouChannelLogic s_Instance;


	// Loading..
    private void Init()
    {
       m_TickTime = 0f;
    }

    #region 可调用方法

    /// <summary>
    /// must call
    /// </summary>
    public void SouGou_Init()
    {
        if (null == m_ChannelSdkController)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }

        // Passes the private gid, gameName and appKey fields together with two false flags.
        m_ChannelSdkController.SouGou_Init(gid, gameName, appKey, false, false);
    }

    /// <summary>
    /// SouGou Sdk Login
    /// </summary>
    public void SouGou_Login()
    {
        if (null == m_ChannelSdkController)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }

        m_ChannelSdkController.SouGou_Login();
    }

    /// <summary>
    /// SouGou Sdk Pay  after Login
    /// </summary>
    /// <param name="orderid">orderid from server</param>
    public void SouGou_Pay(string orderid)
    {
        if (null == m_ChannelSdkController)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }

        int price = 0;

        float fValue;
        // The float is truncated toward zero, so "6.99" is sent as 6. If the text does not parse,
        // as with an empty amount, no payment call is made.
        if (float.TryParse(amount, out fValue))
        {
            price = (int)fValue;

            m_ChannelSdkController.SouGou_Pay(orderid, price);
        }
    }

    /// <summary>
    /// must call
    /// </summary>
    public void SouGou_SetIsMainUI(bool mainui)
    {
        if (null == m_ChannelSdkController)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.SouGou_SetIsMainUI(mainui);
    }

    /// <summary>
    /// must call
    /// </summary>
    public void SouGou_SetPause(bool pause)
    {
        if (null == m_ChannelSdkController)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }

        m_ChannelSdkController.SouGou_SetPause(pause);
    }

    /// <summary>
    /// Call when close 
    /// </summary>
    public void SouGou_Exit()
    {
        if (null == m_ChannelSdkController)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }

        m_ChannelSdkController.SouGou_Exit();
    }

    #endregion

    #region 发送服务器消息区


    /// <summary>
    /// 发送登录消息
    /// </summary>
    public void SendLoginMsg()
    {
        // Carries the userid from the latest OnLogin or OnSwitchUser and the selected line's GsId,
        // and goes through ChannelCommonControl rather than straight to the network.
        CSChannelUserLoginMsg msg = new CSChannelUserLoginMsg();
        msg.ChannelCode = ZenmeTec.ChannelCode.SOUG;
        msg.SougParam = new ChannelSougLoginParam();
        msg.SougParam.UserId = userid;
        msg.GsId = ClientLogin.SelLineGsId;
        ChannelCommonControl.Instance.SendChannelLoginMsg(msg);
    }

    /// <summary>
    /// 发送支付消息
    /// </summary>
    public void SendPayMessage()
    {
        // Sent with no fields set.
        CSGenerateOrderMsg msg = new CSGenerateOrderMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    /// <summary>
    /// 发送支付成功消息
    /// </summary>
    public void SendPayFinMessage()
    {
        // Sent once per polling tick from TickPayOrder.
        CSQueryRechargeSuccOrderMsg msg = new CSQueryRechargeSuccOrderMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    #endregion
}
