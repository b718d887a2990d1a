/*
 * The KKKWan channel, in the form of the other channel singletons: forwards SDK calls to a
 * ChannelSdkController created on first use and builds the channel's server messages. The server's
 * token message hands the client secret, token and user id on to the SDK through KKKSetToken.
 */

public class KKKWanChannelLogic
{
    /// <summary>
    /// Public so an event component can advance and reset it; Init starts it at 0 and nothing else
    /// in this class touches it.
    /// </summary>
    public float m_TickTime;
    private bool m_pay;
    private string m_Price = string.Empty;
    /// <summary>
    /// These init values go to the SDK init call in this order, followed by an empty string as its
    /// last argument.
    /// </summary>
    private string m_FromId = "YOUR_FROM_ID";
    private string m_ClientId = "YOUR_CLIENT_ID";
    private string m_AreaId = "1";
    private string m_AreaName = string.Empty;
    private string m_NotifyUrl = "http://pay.example/callback/kkkwan";
    private ChannelSdkController m_ChannelSdkController;

    private static KKKWanChannelLogic s_Instance = null;
    public static KKKWanChannelLogic Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new KKKWanChannelLogic();
                s_Instance.Init();
            }
            return s_Instance;
        }
    }

    private void Init()
    {
        m_TickTime = 0;
    }

    public bool Pay
    {
        get { return m_pay; }
        set { m_pay = value; }
    }

    /// <summary>
    /// Decimal text, set before each payment.
    /// </summary>
    public string Price
    {
        get { return m_Price; }
        set { m_Price = value; }
    }

    /// <summary>
    /// Created on first use, so only calls that reach the SDK create the controller, and later
    /// calls reuse the same one.
    /// </summary>
    private ChannelSdkController Sdk
    {
        get
        {
            if (m_ChannelSdkController == null)
            {
                m_ChannelSdkController = new ChannelSdkController();
            }
            return m_ChannelSdkController;
        }
    }

    public void KKKWan_init()
    {
        Sdk.KKKWan_DoInit(m_FromId, m_ClientId, m_AreaId, m_AreaName, m_NotifyUrl, string.Empty);
    }

    public void KKKWan_Login()
    {
        Sdk.KKKWan_DoLogin();
    }

    public void KKKWanUserCenter()
    {
        Sdk.KKKWanUserCenter();
    }

    public void KKKWanPay(string orderId)
    {
        float price;
        // If Price is empty or does not parse as a float, the SDK is not called and nothing
        // reports it. For example, "6.00" gives 6 and the call goes ahead.
        if (float.TryParse(m_Price, out price))
        {
            Sdk.KKKWanPay(price, orderId);
        }
    }

    /// <summary>
    /// The three values pass straight through without any check here.
    /// </summary>
    public void KKKSetToken(string clientSecret, string token, string userId)
    {
        Sdk.KKKSetToken(clientSecret, token, userId);
    }

    public void KKKExit()
    {
        Sdk.KKKExit();
    }

    public void SendLoginMsg()
    {
        // GsId is read from ClientLogin when the method runs, so the message carries whatever line
        // is selected at that moment.
        ZenmeTec.CSChannelUserLoginMsg msg = new ZenmeTec.CSChannelUserLoginMsg();
        msg.GsId = ClientLogin.SelLineGsId;
        ChannelCommonControl.Instance.SendChannelLoginMsg(msg);
    }

    public void SendPayMessage()
    {
        // No fields are set on the order request before it is sent.
        ZenmeTec.CSGenerateOrderMsg msg = new ZenmeTec.CSGenerateOrderMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    public void SendPayFinMessage()
    {
        // This is the paid-order query that a polling timer repeats on each tick.
        ZenmeTec.CSQueryRechargeSuccOrderMsg msg = new ZenmeTec.CSQueryRechargeSuccOrderMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }
}
