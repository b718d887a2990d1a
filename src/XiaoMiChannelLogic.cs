/*
 * The XiaoMi channel, in the form of the other channel singletons: forwards SDK calls to a
 * XiaoMiChannelController created on first use and builds the channel's server messages.
 * XiaoMiChannelEvent asks for the sid after a successful login and polls for the paid order.
 */

public class XiaoMiChannelLogic
{
    public float m_TickTime;
    public bool XMPay;
    /// <summary>
    /// Decimal text, set before each payment.
    /// </summary>
    public string PayPrice = string.Empty;
    private int m_AppId = 0;//APP_ID_PLACEHOLDER
    private string m_AppKey = "YOUR_APP_KEY";
    private XiaoMiChannelController m_XiaoMiController;

    private static XiaoMiChannelLogic s_Instance = null;
    public static XiaoMiChannelLogic Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new XiaoMiChannelLogic();
                s_Instance.Init();
            }
            return s_Instance;
        }
    }

    private void Init()
    {
        m_TickTime = 0;
        XMPay = false;
    }

    private XiaoMiChannelController Controller
    {
        get
        {
            if (m_XiaoMiController == null)
            {
                m_XiaoMiController = new XiaoMiChannelController();
            }
            return m_XiaoMiController;
        }
    }

    public void XiaoMi_InitSDK()
    {
        Controller.XiaoMi_InitSDK(m_AppId, m_AppKey);
    }

    public void XiaoMi_Login()
    {
        Controller.XiaoMi_Login();
    }

    public void XiaoMi_GetSid()
    {
        Controller.XiaoMi_GetSid();
    }

    public void XiaoMi_Pay(string orderId)
    {
        float fValue;
        if (float.TryParse(PayPrice, out fValue))
        {
            string charId = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId.ToString();
            Controller.XiaoMi_Pay(orderId, charId, (int)fValue);
        }
    }

    public void SendLoginMsg()
    {
        ZenmeTec.CSChannelUserLoginMsg msg = new ZenmeTec.CSChannelUserLoginMsg();
        msg.GsId = ClientLogin.SelLineGsId;
        ChannelCommonControl.Instance.SendChannelLoginMsg(msg);
    }

    public void SendPayMessage()
    {
        ZenmeTec.CSGenerateOrderMsg msg = new ZenmeTec.CSGenerateOrderMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    public void SendPayFinMessage()
    {
        ZenmeTec.CSQueryRechargeSuccOrderMsg msg = new ZenmeTec.CSQueryRechargeSuccOrderMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }
}
