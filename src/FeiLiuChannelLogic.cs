/*
 * The FeiLiu channel, in the form of the other channel singletons: forwards SDK calls to a
 * ChannelSdkController created on first use and builds the channel's server messages.
 */

public class FeiLiuChannelLogic
{
    /// <summary>
    /// Seconds of order polling so far. FeiLiuChannelEvent adds 10 per tick and resets this to 0
    /// once it reaches 900.
    /// </summary>
    public float m_TickTime;
    /// <summary>
    /// Not set anywhere in this class. FeiLiuChannelEvent clears it when polling stops.
    /// </summary>
    public bool m_pay;
    /// <summary>
    /// Decimal text, set before each payment.
    /// </summary>
    public string amount = string.Empty;
    private ChannelSdkController m_ChannelSdkController;

    private static FeiLiuChannelLogic s_Instance = null;
    /// <summary>
    /// Built on first access, and Init runs once before the instance is returned.
    /// </summary>
    public static FeiLiuChannelLogic Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new FeiLiuChannelLogic();
                s_Instance.Init();
            }
            return s_Instance;
        }
    }

    private void Init()
    {
        m_TickTime = 0;
    }

    /// <summary>
    /// The SDK controller is created only when a FeiLiu_ call first needs it.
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

    public void FeiLiu_Init()
    {
        Sdk.FeiLiu_Init();
    }

    public void FeiLiu_Login()
    {
        Sdk.FeiLiu_Login();
    }

    /// <summary>
    /// Pays only when amount parses as a number. The value is truncated toward zero to an int, so
    /// "6.9" pays 6, and empty or unparseable text sends nothing.
    /// </summary>
    public void FeiLiu_Pay(string orderid)
    {
        float fValue;
        if (float.TryParse(amount, out fValue))
        {
            Sdk.FeiLiu_Pay(orderid, (int)fValue);
        }
    }

    public void FeiLiu_AccountManager()
    {
        Sdk.FeiLiu_AccountManager();
    }

    public void FeiLiu_Bbs()
    {
        Sdk.FeiLiu_Bbs();
    }

    public void FeiLiu_Announcement()
    {
        Sdk.FeiLiu_Announcement();
    }

    public void FeiLiu_CustomService()
    {
        Sdk.FeiLiu_CustomService();
    }

    /// <summary>
    /// Sends through the common channel control, with GsId copied from ClientLogin.SelLineGsId at
    /// the time of the call.
    /// </summary>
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
    /// FeiLiuChannelEvent.TickPayOrder sends this on every 10-second tick while polling.
    /// </summary>
    public void SendPayFinMessage()
    {
        ZenmeTec.CSQueryRechargeSuccOrderMsg msg = new ZenmeTec.CSQueryRechargeSuccOrderMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }
}
