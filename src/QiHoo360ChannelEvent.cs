/*
 * Receives channel SDK callbacks as string messages and turns them into game actions. Login and
 * account switching start the channel login, a successful payment starts polling for completed
 * recharge orders, and anti-addiction results set an age state. Update runs a restart countdown
 * after an account switch and, on the matching Android build only, periodic reminders and queries
 * driven by that age state. The tick time and the switch flag live on the shared channel logic
 * singleton.
 */
using UnityEngine;
using LitJson;

public class QiHoo360ChannelEvent : MonoBehaviour
{
    /// <summary>
    /// Seconds from an account switch to the application restart. m_fTimeLeft counts down from this
    /// value while m_bStart is set.
    /// </summary>
    public float m_fLimitTime = 5;
    public float m_fTimeLeft;
    public bool m_bStart;
    private float lastRemindTime = float.MaxValue;
    private float lastQueryTime = float.MaxValue;
    /// <summary>
    /// While the state is unknown the query repeats, minors get repeated reminders, and an adult
    /// result stops both.
    /// </summary>
    private static int ADULT = 0;
    private static int NOT_ADULT =1;
    private static int NORESULTS = 2;
    
    private int age = NORESULTS;
    /// <summary>
    /// Static guards allow only one dialog of each kind at a time across all instances. The dialog
    /// callbacks clear them.
    /// </summary>
    private static bool hasAntiAddictionBox = false;
    private static bool hasRealNameRegisterBox = false;

    private void Start()
    {
        m_fTimeLeft = m_fLimitTime;
        m_bStart = false;
        lastRemindTime = Time.realtimeSinceStartup;
        lastQueryTime = Time.realtimeSinceStartup;
    }

    private void Update()
    {
        if (m_bStart == true)
        {
            // The countdown uses scaled deltaTime, but the intervals below use real time. At zero
            // the application restarts and the countdown is rearmed.
            m_fTimeLeft -= Time.deltaTime;
            if (m_fTimeLeft <= 0)
            {
                PlatformControl.ReBootApplication();
                m_fTimeLeft = m_fLimitTime;
                m_bStart = false;
            }
        }

        if (CommonDefines.IsQiHoo360AndroidVersion())
        {
            ChannelCommonControl.Instance.UpdateTimeer(Time.deltaTime);
         
            // Every 1800 s a minor gets the reminder. The timestamp resets even when no box is
            // shown.
            if ((Time.realtimeSinceStartup - lastRemindTime) > (30 * 60))
            {
                if (age == NOT_ADULT)
                {
                    CreateRemindAntiAddictionBox();
                }
                lastRemindTime = Time.realtimeSinceStartup;
            }

            // Every 600 s the query is repeated while no usable result has arrived. Result 0 also
            // keeps the state unknown, so the query continues.
            if ((Time.realtimeSinceStartup - lastQueryTime) > (10*60))
            {
                if (age == NORESULTS)
                {
                    QiHoo360ChannelLogic.Instance.QiHooAntiAddictionQuery();
                }       
                lastQueryTime = Time.realtimeSinceStartup;
            }
        }
    }


    /// <summary>
    /// An empty code is ignored. On the first login the normal client login starts with the channel
    /// type; after that the code is sent directly as a channel login message. If the client login
    /// object is missing, nothing is sent, but the code is still stored.
    /// </summary>
    public void OnLogin(string authorizationCode)
    {
        if (string.IsNullOrEmpty(authorizationCode) == false)
        {
            QiHoo360ChannelLogic.Instance.m_SwitchAccount = false;
            QiHoo360ChannelLogic.Instance.Code = authorizationCode;
            if (null != GlobalScriptInstanceMgr.Instance._ClientLogin)
            {
                if (ClientLogin.FirstLogin == true)
                {
                    GlobalScriptInstanceMgr.Instance._ClientLogin.OnStartLoginClick(ClientLogin.LoginType.LOGIN_TYPE_CHANNEL, string.Empty, string.Empty, 0);
                    ChannelCommonControl.Instance.StartTimer();
                }
                else
                {
                    QiHoo360ChannelLogic.Instance.SendLoginMsg();
                }
            }
        }
    }

    public void OnPay(string msg)
    {
        JsonData objData = JsonMapper.ToObject(msg);

        // Any error_code other than 0 leaves polling untouched.
        int state = (int)objData["error_code"];
        if (0 == state)
        {
            //start ticktime
            StartTick();
        }
    }

    /// <summary>
    /// Unlike OnLogin, this drops the network connection and starts the restart countdown. The
    /// application therefore restarts m_fLimitTime seconds later, whichever login path runs.
    /// </summary>
    public void OnSwitchAccount(string authorizationCode)
    {
        if (string.IsNullOrEmpty(authorizationCode) == true)
        {
            return;
        }
        QiHoo360ChannelLogic.Instance.m_SwitchAccount = true;
        m_bStart = true;
        GlobalScriptInstanceMgr.Instance._NetWork.CloseConnect();
       
        MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.CHANNEL_CHANGEACCOUNT, 5.0f);
        QiHoo360ChannelLogic.Instance.Code = authorizationCode;
        
        
        if (null != GlobalScriptInstanceMgr.Instance._ClientLogin)
        {
            if (ClientLogin.FirstLogin == true)
            {
                GlobalScriptInstanceMgr.Instance._ClientLogin.OnStartLoginClick(ClientLogin.LoginType.LOGIN_TYPE_CHANNEL, string.Empty, string.Empty, 0);
                ChannelCommonControl.Instance.StartTimer();
            }
            else
            {
                QiHoo360ChannelLogic.Instance.SendLoginMsg();
            }
        }
    }


    public void OnQuit(string msg)
    {
        JsonData objData = JsonMapper.ToObject(msg);
        int which = (int)objData["which"];
        if (2 == which)//退出游戏
        {
            Application.Quit();
        }
    }


    public void OnRealNameRegister(string msg)
    {

    }

    public void doRegisterCallback(bool bOK, object param)
    {
        QiHoo360ChannelLogic.Instance.QiHooRealNameRegister();
        hasRealNameRegisterBox = false;
    }
    public void doAntiAddictionCallback(bool bOK, object param)
    {
        hasAntiAddictionBox = false;
    }
    private void CreateRemindAntiAddictionBox()
    {
        if (hasAntiAddictionBox == false)
        {
            MessageBox.Instance.CreateMessageIdBoxOnlyOk(MESSAGE_ID.DO_ANTIADDICTIONQUERY, doAntiAddictionCallback, string.Empty);
            hasAntiAddictionBox = true;
        }
    }

    private void CreateRealNameRegisterBox()
    {
        if (hasRealNameRegisterBox == false)
        {
            MessageBox.Instance.CreateMessageIdBoxOnlyOk(MESSAGE_ID.REMIND_USER_REALNAMEREGISTER, doRegisterCallback, string.Empty);
            hasRealNameRegisterBox = true;
        }
    }
    /// <summary>
    /// msg must be a decimal integer, or int.Parse throws. Results 0 and 1 both report addiction to
    /// the server and show a box; 1 marks a minor, 2 an adult, and any other value keeps the
    /// current state.
    /// </summary>
    public void OnAntiAddictionQuery(string msg)
    {
        int iRes = int.Parse(msg);
        if (iRes == 0)
        {
            //19岁以下未实名认证用户第一次提醒实名认证
            QiHoo360ChannelLogic.Instance.SendAddictionMsg();
            CreateRealNameRegisterBox();
            age = NORESULTS;
        }
        else if (iRes == 1)
        {
            //19岁以下已经实名认证但是未成年人用户提醒防沉迷
            QiHoo360ChannelLogic.Instance.SendAddictionMsg();
            CreateRemindAntiAddictionBox();
            age = NOT_ADULT;
        }
        else if (iRes == 2)
        {
            age = ADULT;
            //自己是成人或者已经实名认证 = 成年人
        }
    }

    /// <summary>
    /// Called every 10 s. The first call already counts 10 s, so polling stops after the 90th
    /// query, when the total reaches 900 s, and the pay flag is cleared.
    /// </summary>
    public void TickPayOrder()
    {

        QiHoo360ChannelLogic.Instance.m_TickTime = QiHoo360ChannelLogic.Instance.m_TickTime + 10.0f;

        QiHoo360ChannelLogic.Instance.SendPayFinMessage();


        if (QiHoo360ChannelLogic.Instance.m_TickTime >= 15.0f * 60.0f)
        {
            CloseTick();
            QiHoo360ChannelLogic.Instance.m_TickTime = 0.0f;
            QiHoo360ChannelLogic.Instance.Pay = false;
        }
    }

    /// <summary>
    /// Closes any earlier poller first so repeated payments never run two at once. The first query
    /// goes out immediately.
    /// </summary>
    public void StartTick()
    {
        CloseTick();
        QiHoo360ChannelLogic.Instance.m_TickTime = 0.0f;
        InvokeRepeating("TickPayOrder", 0, 10.0f);
    }

    /// <summary>
    /// CancelInvoke with no name cancels every pending invoke on this component, not only the
    /// poller.
    /// </summary>
    public void CloseTick()
    {
        CancelInvoke();
    }
}
