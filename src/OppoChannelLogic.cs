/*
 * A lazy singleton holds one channel's login credentials, pay state and price, and forwards SDK
 * calls to a ChannelSdkController that each wrapper creates on first use. Credentials arrive from
 * the event script's user-info callback and go to the server in SendLoginMsg. Payment sets price
 * before Oppo_Pay; the event script's polling then calls SendPayFinMessage and resets m_TickTime
 * and Pay when it ends.
 */
using UnityEngine;
using System.Security.Cryptography;

///需要获取渠道回调配置的 appkey ，appseceret ，SDK初始化信息，和支付Server端获取token的配置

public class OppoChannelLogic
{
    ///支付倒计时
    public float                m_TickTime;
    #region Instance
    private static OppoChannelLogic s_Instance = null;
    public static OppoChannelLogic Instance
    {
        get
        {
            // There is no lock; Init runs once on first access and zeroes the tick counter.
            if (s_Instance == null)
            {
                s_Instance = new OppoChannelLogic();
                s_Instance.Init();
            }
            return s_Instance;
        }
    }
    #endregion

    private void Init()
    {
        m_TickTime = 0;
    }

    /// <summary>
    /// Filled by the user-info callback; SendLoginMsg sends whatever is here, which is empty
    /// strings if no callback has arrived.
    /// </summary>
    public string tokenkey= string.Empty;
    public string tokenSecret= string.Empty;
    public string userId= string.Empty;
    /// <summary>
    /// Decimal text parsed in Oppo_Pay; it must be set before each payment.
    /// </summary>
    public string price= string.Empty;
    public string callBack_url = "http://pay.example/callback/oppo";

    private ChannelSdkController m_ChannelSdkController;
    /// <summary>
    /// Cleared when the polling in the event script reaches its limit; nothing in this class sets
    /// it.
    /// </summary>
    private bool        m_pay;

    public bool Pay
    {
        get { return m_pay; }
        set { m_pay = value; }
    }

    public void Oppo_Init()
    {
        // Every wrapper creates the controller on first use, so any of them can be the first call.
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.Oppo_init();
    }

    public void Oppo_Login()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.Oppo_Login();
    }


    public void Oppo_ShowGameCenter()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.Oppo_ShowGameCenter();
    }

	/// <summary>
	/// Passed unchanged to the SDK pay call.
	/// </summary>
	public int count = 0;
    public void Oppo_Pay(string orderId)
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        //oppo需要传分为单位的up价格 int，且传的call back url必须已在运营平台注册过
        float f_price;
        // A price that does not parse means no pay call is made and nothing is reported. The value
        // is truncated and then scaled by 100, e.g. "12.5" gives 12 and then 1200.
        if (float.TryParse(price, out f_price))
        {
            int i_price = (int)f_price;
            m_ChannelSdkController.Oppo_Pay(callBack_url, orderId,i_price* 100,count);
        }
    }

    public void Oppo_GetUserInfo()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.Oppo_GetUserInfo();
    }
	
    public void Oppo_DismissGameCenter()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.Oppo_DismissGameCenter();
		
    }

    public void Oppo_SetmCurrentContext()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.Oppo_SetmCurrentContext();
    }
    public void SendLoginMsg()
    {
        // GsId comes from the selected server line, so the line must be chosen before this login
        // is sent.
        ZenmeTec.CSChannelUserLoginMsg loginMessage = new ZenmeTec.CSChannelUserLoginMsg();
        loginMessage.ChannelCode = ZenmeTec.ChannelCode.OPPO;
        loginMessage.OppoParam = new ZenmeTec.ChannelOppoLoginParam();
        loginMessage.OppoParam.TokenKey = tokenkey;
        loginMessage.OppoParam.TokenSecret = tokenSecret;
        loginMessage.OppoParam.UseId = userId;
        loginMessage.GsId = ClientLogin.SelLineGsId;
        ChannelCommonControl.Instance.SendChannelLoginMsg(loginMessage);
    }


    public void SendPayMessage()
    {
        // Sent with no fields set; the order request carries no product or price from here.
        ZenmeTec.CSGenerateOrderMsg generateOrderMessage = new ZenmeTec.CSGenerateOrderMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(generateOrderMessage);
    }

    public void SendPayFinMessage()
    {
        //为了解决服务器充值结果系统错误,做成了轮询
        ZenmeTec.CSQueryRechargeSuccOrderMsg queryRechargeSuccOrderMessage =
            new ZenmeTec.CSQueryRechargeSuccOrderMsg();
        // Each call is one query; the event script's timer makes it a repeating poll.
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(queryRechargeSuccOrderMessage);
    }
}
