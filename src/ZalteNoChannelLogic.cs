/*
 * Wraps one app-store channel SDK behind a singleton. The ZalteNo_ methods forward init, login,
 * payment, profile completion and user center calls to a ChannelSdkController, which is created on
 * first use. The Send methods build game-server messages. Login credentials (userid, token, uname)
 * and the payment amount are public fields that other code must fill in before SendLoginMsg or
 * ZalteNo_Pay reads them, because nothing in this class sets them.
 */
using UnityEngine;

public class ZalteNoChannelLogic
{
    private ChannelSdkController m_ChannelSdkController;
    private static ZalteNoChannelLogic s_Instance;
    public float m_TickTime;
    public bool m_login;
    public bool m_pay;
    public string userid = string.Empty;
    public string token = string.Empty;
    public string uname = string.Empty;
    public string amount = string.Empty;
    private string appkey = "YOUR_APP_KEY";

    public ZalteNoChannelLogic()
    {

    }

    /// <summary>
    /// Builds the single instance and runs Init on the first read; later reads return the same
    /// object.
    /// </summary>
    public static ZalteNoChannelLogic Instance
    {
        get
        {
            if (null == s_Instance)
            {
                s_Instance = new ZalteNoChannelLogic();
                s_Instance.Init();
            }

            return s_Instance;
        }
    }

    private void Init()
    {
        m_TickTime = 0;
    }
    // ZalteNo
    public void ZalteNo_Init()
    {
        // Every SDK entry point creates the controller if it is missing, so any of them can be the
        // first call made.
        if (null == m_ChannelSdkController)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.ZalteNo_Init(false, appkey);


    }

    public void ZalteNo_Login()
    {
        if (null == m_ChannelSdkController)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.ZalteNo_Login();
    }

    /// <summary>
    /// The amount comes from the public field, not a parameter, so it must be set before this call;
    /// if it is still empty, the empty string is passed on as it is.
    /// </summary>
    public void ZalteNo_Pay(string orderid)
    {
        if (null == m_ChannelSdkController)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.ZalteNo_Pay(orderid,amount);
    }

    public void ZalteNo_CompleteInfo()
    {
        if (null == m_ChannelSdkController)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.ZalteNo_CompleteInfo();
    }

    public void ZalteNo_UserCenter()
    {
        if (null == m_ChannelSdkController)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.ZalteNo_UserCenter();

    }

    /// <summary>
    /// Copies the stored uid, token and name into a channel login message, adds the game-server id
    /// taken from ClientLogin.SelLineGsId, and hands the message to ChannelCommonControl to send.
    /// </summary>
    public void SendLoginMsg()
    {
        ZenmeTec.CSChannelUserLoginMsg msg = new ZenmeTec.CSChannelUserLoginMsg();
        msg.ChannelCode = ZenmeTec.ChannelCode.MUYAYI;
        msg.ZaltenoParam = new ZenmeTec.ChannelZaltenoLoginParam();
        msg.ZaltenoParam.Uid = userid;
        msg.ZaltenoParam.Token =token;
        msg.ZaltenoParam.Uname = uname;
        msg.GsId = ClientLogin.SelLineGsId;
        ChannelCommonControl.Instance.SendChannelLoginMsg(msg);
    }


    /// <summary>
    /// Sends the order-creation request with no fields filled in.
    /// </summary>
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
