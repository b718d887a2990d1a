/*
 * Wraps a channel SDK behind a lazily created singleton and builds the related server messages.
 * Each TB_ method first creates the ChannelSdkController if none exists yet, then forwards one
 * call to it, so any of them can be the first one called. The sid, pay count and login flag live
 * in fields that callers set through properties; they are read when the login message or the
 * payment call is built. The Send methods never touch the SDK: each builds a request message and
 * hands it to the network or to the channel common control.
 */
using ZenmeTec;

public class TbChannelLogic
{
    private ChannelSdkController m_ChannelSdkController;

    private static TbChannelLogic s_Instance = null;

    //每秒走的时间
    public float m_TickTime;

    /// <summary>
    /// Cleared by Init; nothing else in this class reads or sets it.
    /// </summary>
    public bool m_bTbPay;

    //应用appkey
    private string m_AppKey;

    //有效sid
    private string m_Sid;

    //支付数量
    private int m_Paycount;
    /// <summary>
    /// Passed unchanged to the SDK init call in TB_InitSdk; nothing in this class assigns it
    /// besides its initializer.
    /// </summary>
    private int m_AppId = 0;

    public bool m_bTbLogin = false;
    public bool bTbLogin
    {
        get { return m_bTbLogin; }
        set { m_bTbLogin = value; }
    }

    public string Sid
    {
        get { return m_Sid; }
        set { m_Sid = value; }
    }

    public int PayCount
    {
        get { return m_Paycount; }
        set { m_Paycount = value; }
    }

    public static TbChannelLogic Instance
    {
        get
        {
            // The instance is built and Init runs on first access, so the flags are already reset
            // before any caller sees the object.
            if (s_Instance == null)
            {
                s_Instance = new TbChannelLogic();
                s_Instance.Init();
            }

            return s_Instance;
        }
    }

    /// <summary>
    /// Resets the tick time and both flags only; the sid, pay count and controller are left as they
    /// are.
    /// </summary>
    public void Init()
    {
        m_TickTime = 0;
        m_bTbPay = false;
        m_bTbLogin = false;
    }

    /// <summary>
    /// 贪玩初始化Sdk
    /// </summary>
    public void TB_InitSdk()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.TB_eInitSdk(m_AppId);
    }
    /// <summary>
    /// 打开贪玩登录界面
    /// </summary>
    public void TB_Login()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.TB_eLogin();
    }
    /// <summary>
    /// 获得Sid
    /// </summary>
    public void TB_GetSid()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.TB_eGetSid();
    }
    /// <summary>
    /// 打开贪玩社区分享界面
    /// </summary>
    public void TB_EnterBBS()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.TB_eEnterBBS();
    }
    /// <summary>
    /// 打开贪玩用户中心界面
    /// </summary>
    public void TB_EnterUserCenter()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.TB_eEnterUserCenter();
    }
    /// <summary>
    /// 打开贪玩首页界面
    /// </summary>
    public void TB_EnterBestGameBBS()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.TB_eEnterBestGameBBS();
    }
    /// <summary>
    /// 支付
    /// </summary>
    public void TB_Pay(string OrderID)
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        // The amount comes from PayCount, which must be set before this call; the third argument
        // is always passed as empty.
        m_ChannelSdkController.TB_ePay(OrderID, m_Paycount, string.Empty);
    }
    /// <summary>
    /// 检查更新
    /// </summary>
    public void TB_CheckUpadate()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.TB_eCheckUpdate();
    }

    /// <summary>
    /// 发送贪玩用户登陆信息
    /// </summary>
    public void SendLoginMsg()
    {
        CSChannelUserLoginMsg csMsg = new CSChannelUserLoginMsg();
        csMsg.ChannelCode = ChannelCode.TBT;
        csMsg.TbtParam = new ChannelTbtLoginParam();
        // Takes the sid stored through the Sid property, so Sid must be assigned before this call,
        // or the message carries null.
        csMsg.TbtParam.SessionId = m_Sid;
        // The server id is taken from ClientLogin's selected line value.
        csMsg.GsId = ClientLogin.SelLineGsId;
        ChannelCommonControl.Instance.SendChannelLoginMsg(csMsg);
    }

    /// <summary>
    /// 发送生成订单信息
    /// </summary>
    public void SendPayMessage()
    {
        CSGenerateOrderMsg csMsg = new CSGenerateOrderMsg();
        // The order request is sent with no fields set here.
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(csMsg);
    }
    /// <summary>
    /// 查询充值成功订单
    /// </summary>
    public void SendPayFinMessage()
    {

        CSQueryRechargeSuccOrderMsg csMsg = new CSQueryRechargeSuccOrderMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(csMsg);
    }

    /// <summary>
    /// 注销账户
    /// </summary>
    public void TB_LoginOut()
    {
        m_bTbLogin = true;
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.TB_eLoginOut();
    }
    /// <summary>
    /// 显示Sdk悬浮工具栏
    /// </summary>
    public void TB_ShowToolsBar()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
    }
    /// <summary>
    /// 关闭Sdk悬浮工具栏
    /// </summary>
    public void TB_HideToolsBar()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
    }
}
