/*
 * Holds login and payment state for a channel SDK and passes calls to a ChannelSdkController that
 * is created lazily, supplying the app ID, key and channel ID fixed here. The session and user
 * IDs, set through the properties, feed SendLoginMsg, which builds the channel login message and
 * hands it to ChannelCommonControl. Paycount feeds the recharge call. The order and order-query
 * messages are sent empty through the global network, and Instance creates the shared object and
 * resets the payment fields on first access.
 */
using UnityEngine;

public class NODJChannelLogic
{
    //软件里面初始化的值
    private int m_AppId = 0;
    private string m_AppKey = "YOUR_APP_KEY";
    private int m_ChannelID = 2038; 
    //软件里面初始化的值

    private ChannelSdkController m_ChannelSdkController = null;
    //超时时间
    public float m_TickTime;
    //是否发送支付信息
    public bool m_bPay;
    //sessionid
    private string m_Sid;
    //用户名
    private string m_Uid;
    //支付数量
    private int m_Paycount;
    //是否登录
    private bool m_bLogin;

    /// <summary>
    /// Public, so other instances can be made; they skip Init, but the fields it sets already start
    /// at the same zero and false defaults.
    /// </summary>
    public NODJChannelLogic() { }


    #region init
    //获取唯一实例
    private static NODJChannelLogic s_Instance = null;

    public static NODJChannelLogic Instance
    {
        get
        {
            // Init runs before the new instance is first returned.
            if (s_Instance == null)
            {
                s_Instance = new NODJChannelLogic();
                s_Instance.Init();
            }
            return s_Instance;
        }
    }

    #endregion

    #region Get   Set
    public bool bLogin
    {
        get { return this.m_bLogin; }
        set { this.m_bLogin = value; }
    }

    public string Sid
    {
        get { return this.m_Sid; }
        set { this.m_Sid = value; }
    }

    public float TickTime
    {
        get { return this.m_TickTime; }
        set { this.m_TickTime = value; }
    }

    public bool bPay
    {
        get { return this.m_bPay; }
        set { this.m_bPay = value; }
    }

    public string Uid
    {
        get { return this.m_Uid; }
        set { this.m_Uid = value; }
    }

    public int Paycount
    {
        get { return this.m_Paycount; }
        set { this.m_Paycount = value; }
    }
    #endregion
    /// <summary>
    /// Resets only the payment count, the pay flag and the timeout; login state, session and user
    /// ID are left as they are.
    /// </summary>
    public void Init()
    {
        this.m_Paycount = 0;
        this.m_bPay = false;
        this.m_TickTime = 0;
    }


    #region yijie 91 Channel
    public void  DJ_dPaySetAppIdAndKey()
    {
        // Each SDK wrapper creates the controller on demand, so any of them may be called first.
        if (m_ChannelSdkController == null)
            m_ChannelSdkController = new ChannelSdkController();

        m_ChannelSdkController.DJ_dPaySetAppIdAndKey(this.m_AppId, this.m_AppKey);

    }

    public void DJ_dPaySetChannelId()
    {
        if (m_ChannelSdkController == null)
            m_ChannelSdkController = new ChannelSdkController();

        m_ChannelSdkController.DJ_dPaySetChannelId(m_ChannelID);
    }

    public void DJ_dPayGetSessionId()
    {
        if (m_ChannelSdkController == null)
            m_ChannelSdkController = new ChannelSdkController();

        m_ChannelSdkController.DJ_dPayGetSessionId();
    }

    public void DJ_dPayLogin()
    {
        if (m_ChannelSdkController == null)
            m_ChannelSdkController = new ChannelSdkController();

        m_ChannelSdkController.DJ_dPayLogin();
    }


    public void DJ_dPayEnterUserCenter()
    {
        if (m_ChannelSdkController == null)
            m_ChannelSdkController = new ChannelSdkController();

        m_ChannelSdkController.DJ_dPayEnterUserCenter();
    }

    public void DJ_dPayIsUserLoggedIn()
    {
        if (m_ChannelSdkController == null)
            m_ChannelSdkController = new ChannelSdkController();

        m_ChannelSdkController.DJ_dPayIsUserLoggedIn();
    }

    public void DJ_dPayGetUserId()
    {
        if (m_ChannelSdkController == null)
            m_ChannelSdkController = new ChannelSdkController();

        m_ChannelSdkController.DJ_dPayGetUserId();
    }

    public void DJ_dPayGetUserName()
    {
        if (m_ChannelSdkController == null)
            m_ChannelSdkController = new ChannelSdkController();

        m_ChannelSdkController.DJ_dPayGetUserName();
    }

    public void DJ_dPaySwitchAccount()
    {
        if (m_ChannelSdkController == null)
            m_ChannelSdkController = new ChannelSdkController();

        m_ChannelSdkController.DJ_dPaySwitchAccount();
    }


    public void DJ_dPayEnterRechargeCenterWithCoin(string uRechargeId)
    {
        if (m_ChannelSdkController == null)
            m_ChannelSdkController = new ChannelSdkController();

        // The recharge uses the current Paycount, so set it before calling; the buy-choice
        // argument is always "1".
        string strBuyChoice = "1";
        m_ChannelSdkController.DJ_dPayEnterRechargeCenterWithCoin(this.Paycount, uRechargeId, strBuyChoice);
    }


    public void DJ_dPayEnterShoppingMall()
    {
        if (m_ChannelSdkController == null)
            m_ChannelSdkController = new ChannelSdkController();

        m_ChannelSdkController.DJ_dPayEnterShoppingMall();
    }
    #endregion





    //发送登录信息 DJ登录
    public void SendLoginMsg()
    {

        // Sid and Uid are copied as they stand, so they must already hold the values from the SDK
        // session; GsId comes from ClientLogin.SelLineGsId.
        ZenmeTec.CSChannelUserLoginMsg msg = new ZenmeTec.CSChannelUserLoginMsg();
        //91DJ
        msg.ChannelCode = ZenmeTec.ChannelCode.DJ91;
        //91DJ登录参数结构体
        msg.Dj91Param = new ZenmeTec.Channel91DJLoginParam();
        //91DJSDK版本
        msg.Dj91Param.Act = "3";

        //SDK中现实的id
        msg.Dj91Param.AppId = this.m_AppId;
        //SessionId 
        msg.Dj91Param.SessionId = this.m_Sid;
        //用户ID
        msg.Dj91Param.UserId = this.m_Uid;
        //SDK版本号
        msg.Dj91Param.Version = "1.07";
        // 权限账户大区ID
        msg.GsId = ClientLogin.SelLineGsId; 

        // Sent through ChannelCommonControl rather than directly on the network.
        ChannelCommonControl.Instance.SendChannelLoginMsg(msg);
    }
    //发送支付信息
    public void SendPayMessage()
    {
        // No fields are filled in before the order request is sent.
        ZenmeTec.CSGenerateOrderMsg msg = new ZenmeTec.CSGenerateOrderMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    public void SendPayFinMessage()
    {
        // Also sent with no fields set, as a query for completed recharge orders.
        ZenmeTec.CSQueryRechargeSuccOrderMsg msg = new ZenmeTec.CSQueryRechargeSuccOrderMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }
}
