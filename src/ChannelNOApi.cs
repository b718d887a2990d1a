/*
 * Bridges the game to an Android store SDK in three layers. NOChannelLogic is a lazily created
 * singleton that holds login and payment state and forwards each request to NOChannelController.
 * NOChannelController creates a ChannelSdkController on first use and passes every call on to it.
 * NOChannelEvent is a MonoBehaviour whose callback methods take the SDK's reply strings. A
 * successful login requests the session id, and the session reply logs into the game server. A
 * logout drops the connection and quits after a countdown. The same behaviour polls for finished
 * recharge orders every 10 seconds.
 */
using UnityEngine;
using ZenmeTec;
using System;
using LitJson;

//九游接口
public class NOChannelController
{
    /// <summary>
    /// Created by whichever method runs first, then reused by all of them.
    /// </summary>
    ChannelSdkController m_ChannelSdkController;

    public NOChannelController()
    {
    }

    /// <summary>
    /// SDk初始化
    /// </summary>
    /// <param name="Appid">APPID</param>
    /// <param name="AppKey">APP_KEY</param>
    public void NO_InitSDK(int Appid, string AppKey)
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }

        m_ChannelSdkController.NO_InitSDK(Appid, AppKey);
    }


    /// <summary>
    /// 登入
    /// </summary>
    public void NO_Login()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }

        m_ChannelSdkController.NO_Login();
    }

    /// <summary>
    ///  打开用户中心
    /// </summary>
    public void NO_EnterUserCenter()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }

        m_ChannelSdkController.NO_EnterUserCenter();
    }

    /// <summary>
    /// 暂停
    /// </summary>
    public void NO_Pause()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }

        m_ChannelSdkController.NO_Pause();
    }

    /// <summary>
    /// 用户反馈
    /// </summary>
    public void NO_UserFeedBack()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }

        m_ChannelSdkController.NO_UserFeedBack();
    }

    /// <summary>
    /// 进入应用论坛
    /// </summary>
    public void NO_EnterAppBBS()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }

        m_ChannelSdkController.NO_EnterAppBBS();
    }

    /// <summary>
    /// 获取sid
    /// </summary>
    public void NO_GetSid()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }

        m_ChannelSdkController.NO_GetSid();
    }

    /// <summary>
    /// 充值
    /// </summary>
    /// <param name="orderSerial"></param>
    /// <param name="PayDes"></param>
    public void NO_Pay(string orderSerial, string PayDes)
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }

        m_ChannelSdkController.NO_Pay(orderSerial, PayDes);
    }

    /// <summary>
    /// 扩展登陆
    /// </summary>
    public void NO_LoginEx()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }

        m_ChannelSdkController.NO_LoginEx();
    }

    /// <summary>
    /// 显示工具栏
    /// </summary>
    public void NO_ShowToolBar()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }

        m_ChannelSdkController.NO_ShowToolBar();
    }

    /// <summary>
    /// 关闭tooltbar
    /// </summary>
    public void NO_HideToolBar()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }

        m_ChannelSdkController.NO_HideToolBar();
    }

    /// <summary>
    /// 退出
    /// </summary>
    public void No_Exit()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }

        m_ChannelSdkController.No_Exit();
    }
}

/// <summary>
/// Unity calls Start and Update. The public fields are serialized, so values set in the Inspector
/// replace these defaults.
/// </summary>
public class NOChannelEvent : MonoBehaviour
{
    public float m_fTimeLeft;
    public bool m_bStart = false;
    /// <summary>
    /// Seconds between a logout and quitting. Start copies it into m_fTimeLeft, and the countdown
    /// restores it after firing.
    /// </summary>
    public float m_fLimitTime = 5.0f;

    void Start()
    {
        m_fTimeLeft = m_fLimitTime;
        m_bStart = false;
    }

    /// <summary>
    /// Counts down only after CallBack_NOLoginOut sets m_bStart. Application.Quit is ignored in the
    /// Editor, so the reset after it lets play continue there.
    /// </summary>
    void Update()
    {
        if (m_bStart)
        {
            m_fTimeLeft -= Time.deltaTime;
            if (m_fTimeLeft <= 0)
            {
                Application.Quit();
                m_fTimeLeft = m_fLimitTime;
                m_bStart = false;
            }
        }

        // Runs every frame, whether or not the countdown is active.
        ChannelCommonControl.Instance.UpdateTimeer(Time.deltaTime);
    }
    public void CallBack_NOInitFin(string msg)
    {
        // msg must be a JSON object with an integer code. Only 0 marks the SDK as initialised;
        // other codes leave m_bNoInit unchanged.
        JsonData data = JsonMapper.ToObject(msg);
        int code  =(int)(data["code"]);
        if (code == 0)
        {
            NOChannelLogic.Instance.m_bNoInit = true;
        }
    }

    public void CallBack_NOLoginFin(string msg)
    {
        JsonData data = JsonMapper.ToObject(msg);
        int code = (int)(data["code"]);
        if (code == 0)
        {
            // Login success starts the next step, and the session id arrives later in
            // CallBack_NOGetSidFin.
            NOChannelLogic.Instance.NO_DoGetSid();
        }

    }

    public void CallBack_NOGetSidFin(string msg)
    {
        // msg is expected as "sid|uin". Without a '|', data[1] throws IndexOutOfRangeException and
        // the login step never runs.
        string[] data = msg.Split('|');
        NOChannelLogic.Instance.m_NOSid = data[0];
        NOChannelLogic.Instance.m_NOUin = data[1];
        // With no _ClientLogin, the ids are stored but no login is sent.
        if (null != GlobalScriptInstanceMgr.Instance._ClientLogin)
        {

            // On first login the normal login flow starts with the channel login type; on later
            // logins the stored ids go straight to the server.
            if (ClientLogin.FirstLogin)
            {

              GlobalScriptInstanceMgr.Instance._ClientLogin.OnStartLoginClick(ClientLogin.LoginType.LOGIN_TYPE_CHANNEL, string.Empty, string.Empty, 0);
              ChannelCommonControl.Instance.StartTimer(); 

            }
            else
            {
                NOChannelLogic.Instance.SendLoginMsg();
            }
        }
    }

    public void CallBack_NOLoginOut()
    {
    }

    public void CallBack_NOLoginOut(string msg)
    {
        // Drops the game connection, shows the logout tip for 5 seconds and arms the countdown in
        // Update that quits the app.
        GlobalScriptInstanceMgr.Instance._NetWork.CloseConnect();
        MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.CHANNEL_LOGINOUT, 5.0f);

        m_bStart = true;
    }


    public void CallBack_ExitClient()
    {
    }

    /// <summary>
    /// 游戏退出回调
    /// </summary>
    /// <param name="msg">-51退出固定码</param>
    public void OnAndroidExit(string msg)
    {
        JsonData data = JsonMapper.ToObject(msg);
        int code = (int)(data["code"]);
        // Any code other than -51 leaves the game running.
        if (code == -51)
        {
            Application.Quit();
        }
    }

    public void TickPayOrder()
    {

        // Each call adds 10 to match the 10-second repeat, so m_TickTime roughly counts the
        // seconds spent polling.
        NOChannelLogic.Instance.m_TickTime = NOChannelLogic.Instance.m_TickTime+10;
        NOChannelLogic.Instance.SendPayFinMessage();
        // Starting from zero, the 90th call reaches 900. Because the first call runs immediately,
        // that is about 890 seconds after StartTick; polling then stops and m_bNOPay is cleared.
        if (NOChannelLogic.Instance.m_TickTime >= 900)
        {
            CloseTick();
            NOChannelLogic.Instance.m_TickTime = 0.0f;
            NOChannelLogic.Instance.m_bNOPay = false;
        }
    }

    public void StartTick()
    {
        // Cancelling first stops repeated StartTick calls from stacking several pollers.
        // m_TickTime is reset here, so a restarted run polls for the full count.
        this.CloseTick();
        NOChannelLogic.Instance.m_TickTime = 0.0f;

        InvokeRepeating("TickPayOrder",0,10f);
    }

    public void CloseTick()
    {
        // CancelInvoke with no name stops every Invoke on this behaviour, which here is only
        // TickPayOrder.
        base.CancelInvoke();
    }
}

/// <summary>
/// Singleton holding the session id, the user id and the payment-poll state that the event
/// callbacks fill in and read.
/// </summary>
public class NOChannelLogic
{
    private NOChannelController m_NOController;

    /// <summary>
    /// Set only by CallBack_NOInitFin; none of the Do methods check it.
    /// </summary>
    public bool m_bNoInit = false;
    public string m_NOSid;
    public string m_NOUin;

    public bool m_bNOPay = false;
    public float m_TickTime = 0.0f;


    /// <summary>
    /// The same id and key go to the SDK in NO_DoInitSDK and to the server in SendLoginMsg.
    /// </summary>
    private int m_NOappId = 0;
    private string m_NOappKey = "YOUR_APP_KEY";

    private static NOChannelLogic s_Instance = null;
    /// <summary>
    /// First access also runs Init, which sets the same defaults as the field initialisers.
    /// </summary>
    public static NOChannelLogic Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new NOChannelLogic();
                s_Instance.Init();
            }
            return s_Instance;
        }
    }


    public void Init()
    {
        m_bNoInit = false;
        m_bNOPay = false;
        m_TickTime = 0.0f;

        m_NOappId = 0;
        m_NOappKey = "YOUR_APP_KEY";

    }

    /// <summary>
    /// SDK init
    /// </summary>
    public void NO_DoInitSDK()
    {

        if (m_NOController == null)
        {
            m_NOController = new NOChannelController();
        }

        m_NOController.NO_InitSDK(m_NOappId, m_NOappKey);

    }

    /// <summary>
    /// SDK登陆
    /// </summary>
    public void NO_DoLogin()
    {

        if (m_NOController == null)
        {
            m_NOController = new NOChannelController();
        }

        m_NOController.NO_Login();

    }

    /// <summary>
    /// SDK 用户中心
    /// </summary>
    public void NO_DoEnterUserCenter()
    {
        if (m_NOController == null)
        {
            m_NOController = new NOChannelController();
        }

        m_NOController.NO_EnterUserCenter();

    }

    /// <summary>
    /// SDK 暂停函数
    /// </summary>
    public void NO_DoPause()
    {
        if (m_NOController == null)
        {
            m_NOController = new NOChannelController();
        }

        m_NOController.NO_Pause();

    }

    /// <summary>
    /// SDK 反馈
    /// </summary>
    public void NO_DoUserFeedBack()
    {
        if (m_NOController == null)
        {
            m_NOController = new NOChannelController();
        }

        m_NOController.NO_UserFeedBack();

    }



    /// <summary>
    /// SDK 进入应用论坛
    /// </summary>
    public void NO_DoEnterAppBBS()
    {
        if (m_NOController == null)
        {
            m_NOController = new NOChannelController();
        }

        m_NOController.NO_EnterAppBBS();

    }


    /// <summary>
    /// SDK 获取sid
    /// </summary>
    public void NO_DoGetSid()
    {
        if (m_NOController == null)
        {
            m_NOController = new NOChannelController();
        }

        m_NOController.NO_GetSid();

    }

    /// <summary>
    /// SDK 充值接口
    /// </summary>
    public void NO_OnPay(string orderSerial)
    {
        if (m_NOController == null)
        {
            m_NOController = new NOChannelController();
        }

        // The payment description is always empty on this path.
        m_NOController.NO_Pay(orderSerial, string.Empty);

    }

    public void NO_OnLoginEx()
    {

        if (m_NOController == null)
        {
            m_NOController = new NOChannelController();
        }

        m_NOController.NO_LoginEx();

    }

    /// <summary>
    /// 显示 悬浮窗
    /// </summary>
    public void NO_ShowToolBar()
    {
        if (m_NOController == null)
        {
            m_NOController = new NOChannelController();
        }

        m_NOController.NO_ShowToolBar();
    }


    /// <summary>
    /// 关闭悬浮窗
    /// </summary>
    public void NO_HideTooBar()
    {
        if (m_NOController == null)
        {
            m_NOController = new NOChannelController();
        }

        m_NOController.NO_HideToolBar();
    }


    /// <summary>
    /// SDK退出--必须要退出 不然过不了审核
    /// </summary>
    public void No_Exit()
    {
        if (m_NOController == null)
        {
            m_NOController = new NOChannelController();
        }

        m_NOController.No_Exit();
    }

    public void SendLoginMsg()
    {
        // Needs m_NOSid and m_NOUin from CallBack_NOGetSidFin; if called before that, the message
        // carries null ids.
        ZenmeTec.CSChannelUserLoginMsg Msg = new ZenmeTec.CSChannelUserLoginMsg();
        Msg.ChannelCode = ChannelCode.C_91;
        Msg.C91Param = new Channel91LoginParam();
        Msg.C91Param.AppId = m_NOappId;
        Msg.C91Param.AppKey = m_NOappKey;
        Msg.C91Param.SessionId = m_NOSid;
        Msg.C91Param.Uin = m_NOUin;
        Msg.GsId = ClientLogin.SelLineGsId;
        ChannelCommonControl.Instance.SendChannelLoginMsg(Msg);
    }

    public void SendPayMessage()
    {
        // Sent with no fields set.
        CSGenerateOrderMsg Msg = new CSGenerateOrderMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(Msg);
    }

    public void SendPayFinMessage()
    {
        // Called by NOChannelEvent.TickPayOrder on every poll.
        CSQueryRechargeSuccOrderMsg Msg = new CSQueryRechargeSuccOrderMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(Msg);
    }
}
