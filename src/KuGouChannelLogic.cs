/*
 * The KuGou channel, in the form of the other channel singletons: forwards SDK calls to a
 * ChannelSdkController created on first use and builds the channel's server messages.
 */

public class KuGouChannelLogic
{
    /// <summary>
    /// KuGouChannelEvent adds 10 per poll and stops once this reaches 900. That is 90 polls, with
    /// the last at 890 s, after which it resets this to 0.
    /// </summary>
    public float m_TickTime;
    /// <summary>
    /// KuGouChannelEvent sets this back to false when its polling limit is reached.
    /// </summary>
    private bool m_pay;
    private int m_ServerId = 0;//SERVER_ID_PLACEHOLDER
    private ChannelSdkController m_ChannelSdkController;

    private static KuGouChannelLogic s_Instance = null;
    public static KuGouChannelLogic Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new KuGouChannelLogic();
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

    public void KuGou_Init()
    {
        // The server id is sent with an empty string as the SDK init call's second argument.
        Sdk.KuGou_Init(m_ServerId, string.Empty);
    }

    public void KuGou_Login()
    {
        Sdk.KuGou_Login();
    }

    public void KuGou_Pay(string orderId)
    {
        // Only the order id reaches the SDK, because this class holds no price.
        Sdk.KuGou_Pay(orderId);
    }

    public void KuGou_UserCenter()
    {
        Sdk.KuGou_UserCenter();
    }

    public void KuGou_ShowTools()
    {
        Sdk.KuGou_ShowTools();
    }

    public void KuGou_HideTools()
    {
        Sdk.KuGou_HideTools();
    }

    public void KuGou_Exit()
    {
        Sdk.KuGou_Exit();
    }

    public void SendLoginMsg()
    {
        ZenmeTec.CSChannelUserLoginMsg msg = new ZenmeTec.CSChannelUserLoginMsg();
        // GsId is taken from ClientLogin when the message is built.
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
        // KuGouChannelEvent sends one of these on each poll tick.
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }
}
