/*
 * The PP channel (iOS), in the form of the other channel singletons: forwards SDK calls to a
 * ChannelSdkController created on first use and builds the channel's server messages.
 */

public class PPChannelLogic
{
    /// <summary>
    /// Seconds of order polling so far. PPChannelEvent adds 10 on each tick and stops polling once
    /// the total reaches 900, which is 90 ticks.
    /// </summary>
    public float m_TickTime;
    /// <summary>
    /// Init starts this as false. It is cleared again when polling runs out of time.
    /// </summary>
    public bool m_bPPPay;
    /// <summary>
    /// Decimal text, set before each payment.
    /// </summary>
    public string m_ppPrice = string.Empty;
    private int m_AppId = 0;//APP_ID_PLACEHOLDER
    private string m_AppKey = "YOUR_APP_KEY";
    private int m_ServerId = 0;//SERVER_ID_PLACEHOLDER
    private ChannelSdkController m_ChannelSdkController;

    private static PPChannelLogic s_Instance = null;
    /// <summary>
    /// The instance is created on first access, and Init runs before it is returned.
    /// </summary>
    public static PPChannelLogic Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new PPChannelLogic();
                s_Instance.Init();
            }
            return s_Instance;
        }
    }

    private void Init()
    {
        m_TickTime = 0;
        m_bPPPay = false;
    }

    /// <summary>
    /// The controller is built on the first SDK call, so nothing touches the SDK until one of the
    /// PP_On methods runs.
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

    public void PP_OnInitSDK()
    {
        Sdk.PP_InitSDK(m_AppId, m_AppKey);
    }

    public void PP_OnLogin()
    {
        Sdk.PP_Login();
    }

    public void PP_OnEnterUserCenter()
    {
        Sdk.PP_EnterUserCenter();
    }

    /// <summary>
    /// m_ppPrice must already hold this payment's price. The character id goes to the SDK as text,
    /// and the second argument is always empty.
    /// </summary>
    public void PP_OnPay(string orderId)
    {
        string charId = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId.ToString();
        Sdk.PP_Pay(orderId, string.Empty, m_ppPrice, charId, m_ServerId);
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

    /// <summary>
    /// PPChannelEvent.TickPayOrder sends this once per 10 second tick while polling. The message
    /// carries no fields.
    /// </summary>
    public void SendPayFinMessage()
    {
        ZenmeTec.CSQueryRechargeSuccOrderMsg msg = new ZenmeTec.CSQueryRechargeSuccOrderMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }
}
