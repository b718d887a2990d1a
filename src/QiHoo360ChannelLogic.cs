/*
 * Lazily created singleton that forwards channel SDK calls to a controller and builds the login,
 * order, recharge query and addiction messages for the game network. Each SDK wrapper creates the
 * controller on first use, so the wrappers can be called in any order. The login, pay and token
 * calls read state that other code must set first: the code, switch flag, price, token and user
 * id.
 */
using UnityEngine;

public class QiHoo360ChannelLogic
{
    private static QiHoo360ChannelLogic s_Instance = null;

    private ChannelSdkController m_ChannelSdkController;

    private bool m_pay;
    /// <summary>
    /// Seconds of recharge polling so far, advanced and reset by the channel event component.
    /// </summary>
    public float m_TickTime = 0.0f;

    /// <summary>
    /// Set true by the account-switch callback and false by a normal login. While it is true, the
    /// login wrapper does nothing.
    /// </summary>
    public bool m_SwitchAccount;
   
    #region property
    private string m_code = string.Empty;

    /// <summary>
    /// Passed as the notify address of every pay request.
    /// </summary>
    public string _notify_url = "http://www.pay.example/callback/360";

    public static QiHoo360ChannelLogic Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new QiHoo360ChannelLogic();
                s_Instance.Init();
            }
            return s_Instance;
        }
    }

    public string Code
    {
        get { return m_code; }
        set { m_code = value; }
    }

    public bool Pay
    {
        get { return m_pay; }
        set { m_pay = value; }
    }

    public string ClientToken
    {
        get;
        set;
    }

    public string Userid
    {
        get;
        set;
    }

    public string Price
    {
        get;
        set;
    }
    #endregion

    private void Init()
    {
        m_TickTime = 0.0f;
    }

    public void QiHoo360_Init()
    {
        if (null == m_ChannelSdkController)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }

        m_ChannelSdkController.QiHoo360_Init();
    }

    /// <summary>
    /// 登录，如果是切换账号，则不做任何事
    /// </summary>
    public void QiHoo360_Login()
    {
        if (null == m_ChannelSdkController)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }

        if (m_SwitchAccount == false)
        {
            m_ChannelSdkController.QiHoo360_Login();
        }
    }

    public void QiHooRealNameRegister()
    {
        if (null == m_ChannelSdkController)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }

        m_ChannelSdkController.QiHooRealNameRegister();
    }

    public void QiHooPay(string orderid)
    {
        if (null == m_ChannelSdkController)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        // Price comes from the property and must be set before this call. The order id comes from
        // the caller.
        m_ChannelSdkController.QiHooPay(Price, orderid, _notify_url);
    }

    public void QiHooSwitchAccount()
    {
        if (null == m_ChannelSdkController)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }

        m_ChannelSdkController.QiHooSwitchAccount();
    }

    public void QiHooQuit()
    {
        if (null == m_ChannelSdkController)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.QiHooQuit();
    }

    public void QiHooAntiAddictionQuery()
    {
        if (null == m_ChannelSdkController)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }

        m_ChannelSdkController.QiHooAntiAddictionQuery();
    }

    public void SetToken()
    {
        if (null == m_ChannelSdkController)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }

        // Sends the stored ClientToken and Userid, both of which are null until set.
        m_ChannelSdkController.QiHoo_SetToken(ClientToken, Userid);
    }

    /// <summary>
    /// Uses the authorization code stored by the login or switch callback and the currently
    /// selected line's GsId.
    /// </summary>
    public void SendLoginMsg()
    {
        ZenmeTec.CSChannelUserLoginMsg Req = new ZenmeTec.CSChannelUserLoginMsg();
        Req.ChannelCode = ZenmeTec.ChannelCode.S360;
        Req.S360Param = new ZenmeTec.Channel360LoginParam();
        Req.S360Param.Code = Code;
        Req.GsId = ClientLogin.SelLineGsId;
        ChannelCommonControl.Instance.SendChannelLoginMsg(Req);
    }

    public void SendPayMessage()
    {
        ZenmeTec.CSGenerateOrderMsg Req = new ZenmeTec.CSGenerateOrderMsg();
        // The order request is sent with no fields set.
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(Req);
    }


    /// <summary>
    /// 充值完成消息
    /// </summary>
    public void SendPayFinMessage()
    {
        ZenmeTec.CSQueryRechargeSuccOrderMsg Req = new ZenmeTec.CSQueryRechargeSuccOrderMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(Req);
    }

    /// <summary>
    /// 防沉迷消息
    /// </summary>
    public void SendAddictionMsg()
    {
        ZenmeTec.CSChannelAddictionMsg Req = new ZenmeTec.CSChannelAddictionMsg();
        Req.IsAddiction = true;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(Req);
    }
}
