/*
 * The KW channel, in the form of the other channel singletons: forwards SDK calls to a
 * ChannelSdkController created on first use and builds the channel's server messages.
 */

public class KWChannelLogic
{
    /// <summary>
    /// KWChannelEvent.TickPayOrder adds 10 on each poll and stops at 900. The first poll at 0 s
    /// gives 10, so the 90th poll, at 890 s, reaches 900, ends polling and resets this to 0.
    /// </summary>
    public float m_TickTime;
    /// <summary>
    /// KWChannelEvent clears this when its 900 limit is reached.
    /// </summary>
    private bool m_bKWPay;
    private string m_sPaycount = string.Empty;
    /// <summary>
    /// Game id and server id are passed to the SDK init call in that order.
    /// </summary>
    private string m_GameId = "YOUR_KW_GAME_ID";
    private string m_ServerId = "1";
    private ChannelSdkController m_ChannelSdkController;

    private static KWChannelLogic s_Instance = null;
    public static KWChannelLogic Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new KWChannelLogic();
                s_Instance.Init();
            }
            return s_Instance;
        }
    }

    private void Init()
    {
        m_TickTime = 0;
        m_bKWPay = false;
    }

    public bool bKWPay
    {
        get { return m_bKWPay; }
        set { m_bKWPay = value; }
    }

    /// <summary>
    /// Whole-number price text, set before each payment.
    /// </summary>
    public string sPaycount
    {
        get { return m_sPaycount; }
        set { m_sPaycount = value; }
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

    public void KW_InitSDK()
    {
        Sdk.KW_InitSDK(m_GameId, m_ServerId);
    }

    public void KW_Login()
    {
        Sdk.KW_Login();
    }

    public void KW_EnterUserCenter()
    {
        Sdk.KW_EnterUserCenter();
    }

    public void KW_Pay(string orderId)
    {
        // The order id comes first. The price text follows as a string and is not parsed or
        // checked here.
        Sdk.KW_Pay(orderId, m_sPaycount);
    }

    public void SendLoginMsg()
    {
        ZenmeTec.CSChannelUserLoginMsg msg = new ZenmeTec.CSChannelUserLoginMsg();
        // GsId is read from ClientLogin at call time, so the current line selection is what gets
        // sent.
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
        // KWChannelEvent sends one of these on each 10-second poll.
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }
}
