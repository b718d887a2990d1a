/*
 * A lazy singleton for the second channel keeps the SDK user id, pay amount and login and pay
 * flags, and forwards SDK calls to a ChannelSdkController created on first use. The event script
 * stores Uid from the login callback before SendLoginMsg runs, and sets bPPsPay to false when its
 * polling ends. Calls that pass the character id need a controlled player to exist.
 */
using UnityEngine;
using ZenmeTec;

public class PPSChannelLogic
{
    private ChannelSdkController m_ChannelSdkController;

    /// <summary>
    /// The event script's polling counts this up in steps of 10 and resets it to 0 at 900.
    /// </summary>
    public float m_TickTime;
    public bool m_bPPsPay;
    string m_Uid;
    /// <summary>
    /// The pay amount is sent to the SDK as given; callers set it before PPS_Pay.
    /// </summary>
    string m_sPaycount;
    bool m_bLogin;

    string m_Serverid = "ppsmobile_s1";
    string m_GameId = "YOUR_PPS_GAME_ID";
    string m_QuDaoId = "YOUR_PPS_CHANNEL_ID";

    private static PPSChannelLogic s_Instance = null;

    public bool bLogin
    {
        get { return m_bLogin; }
        set { m_bLogin = value; }
    }

    public string sPaycount
    {
        get { return m_sPaycount; }
        set { m_sPaycount = value; }
    }

    public bool bPPsPay
    {
        get { return m_bPPsPay; }
        set { m_bPPsPay = value; }
    }

    public string Uid
    {
        get { return m_Uid; }
        set { m_Uid = value; }
    }
    public static PPSChannelLogic Instance
    {
        get
        {
            // Init runs once on first access and clears the tick counter and both flags.
            if (s_Instance == null)
            {
                s_Instance = new PPSChannelLogic();
                s_Instance.Init();
            }
            return s_Instance;
        }
    }

    public void Init()
    {
        m_TickTime = 0.0f;
        m_bPPsPay = false;
        m_bLogin = false;
    }

    public void PPS_InitSDK()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.PPS_InitSDK(m_GameId, m_QuDaoId);
    }

    public void PPS_Login()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.PPS_Login();
    }
    public void PPS_EnterUserCenter()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        // Needs a controlled player. Marking the session as logged in is what lets the logout
        // callback close the connection and quit.
        string charid = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId.ToString();
        m_ChannelSdkController.PPS_EnterUserCenter(charid, m_Serverid);
        m_bLogin = true;
    }
    public void PPS_Pay(string orderid)
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        // The order id comes from the caller, and m_sPaycount must already hold the amount.
        string charid = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId.ToString();
        m_ChannelSdkController.PPS_Pay(charid, m_Serverid, orderid, m_sPaycount);
    }
    public void PPS_SendCreatePlayerMsgToServer()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.PPS_SendCreatePlayerMsgToServer();
    }
    public void PPS_SendEnerMainMsgToServer()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.PPS_SendEnerMainMsgToServer();
    }

    public void SendLoginMsg()
    {
        ZenmeTec.CSChannelUserLoginMsg loginMessage = new ZenmeTec.CSChannelUserLoginMsg();
        loginMessage.ChannelCode = ZenmeTec.ChannelCode.PPS;
        loginMessage.PpsParam = new ZenmeTec.ChannelPPSLoginParam();
        // Null until the login callback has set Uid.
        loginMessage.PpsParam.UserId = m_Uid;
        // GsId comes from the chosen server line, which must be selected before sending.
        loginMessage.GsId = ClientLogin.SelLineGsId;
        ChannelCommonControl.Instance.SendChannelLoginMsg(loginMessage);
    }

    public void SendPayMessage()
    {
        // Sent with no fields set from here.
        ZenmeTec.CSGenerateOrderMsg generateOrderMessage = new ZenmeTec.CSGenerateOrderMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(generateOrderMessage);
    }

    public void SendPayFinMessage()
    {
        //为了解决服务器充值结果系统错误,做成了轮询
        ZenmeTec.CSQueryRechargeSuccOrderMsg queryRechargeSuccOrderMessage =
            new ZenmeTec.CSQueryRechargeSuccOrderMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(queryRechargeSuccOrderMessage);
    }
}
