/*
 * Receives channel SDK callbacks as strings, which are either plain codes or JSON, and pushes
 * their results into the SouGouChannelLogic singleton. A login either starts the client's channel
 * login or sends the channel login message directly. A successful payment starts a repeating query
 * for the recharge result every 10 seconds. A user switch while already logged in shows a tip and
 * arms a countdown, and Update restarts the application when that countdown ends. Update also
 * feeds each frame's delta time to ChannelCommonControl's timer.
 */
using UnityEngine;
using LitJson;

public class SouGouChannelEvent : MonoBehaviour {

    public float m_fLimitTime = 5f;        // 退出倒计时
    public float m_fTimeLeft;              // 退出倒计时
    public bool m_bStart = false;          // 是否运行
    
    // Use this for initialization
    void Start () {
        // The countdown stays idle until OnSwitchUser sets m_bStart.
        m_fTimeLeft = m_fLimitTime;
        m_bStart = false;
    }
	
	// Update is called once per frame
	void Update () {

        // 换账号
        if (m_bStart)
        {
            // Example: with m_fLimitTime 5, the application reboots about 5 seconds after the
            // switch, and the timer and flag are reset.
            m_fTimeLeft -= Time.deltaTime;

            if (m_fTimeLeft <= 0)
            {
                PlatformControl.ReBootApplication();

                m_fTimeLeft = m_fLimitTime;
                m_bStart = false;
            }
        }

        ChannelCommonControl.Instance.UpdateTimeer(Time.deltaTime);
	}

    void OnInit(string msg)
    {
        if (string.IsNullOrEmpty(msg))
        {
            return;
        }

        if (msg == "0")     // 初始化成功
        {
            
        }
        else if (msg == "-1") // 初始化失败
        {
            
        }
    }

    void OnLogin(string msg)
    {
        if (string.IsNullOrEmpty(msg))
        {
            return;
        }

        // Expects JSON whose "userid" field is a string, since the cast requires one.
        JsonData jd = JsonMapper.ToObject(msg);
        string szUserID = (string)jd["userid"];
        string sKey = (string)jd["key"];

        SouGouChannelLogic.Instance.userid = szUserID;
        SouGouChannelLogic.Instance.m_login = true;

        // When _ClientLogin is null, userid and m_login are still set, but no login request is
        // made.
        if (null != GlobalScriptInstanceMgr.Instance._ClientLogin)
        {
            if (ClientLogin.FirstLogin)
            {
                // 登录验证
                GlobalScriptInstanceMgr.Instance._ClientLogin.OnStartLoginClick(ClientLogin.LoginType.LOGIN_TYPE_CHANNEL, string.Empty,
                        string.Empty, 0);

                ChannelCommonControl.Instance.StartTimer();
            }
            else
            {
                SouGouChannelLogic.Instance.SendLoginMsg();
            }
        }
    }

    void OnPay(string msg)
    {
        if (string.IsNullOrEmpty(msg))
        {
            return;
        }

        JsonData jd = JsonMapper.ToObject(msg);
        // The "code" field must be a JSON integer. Only 0 starts polling, and every other code is
        // ignored.
        int code = (int)jd["code"];
        string szOrderID = (string)jd["orderId"];
        string szAppData = (string)jd["appData"];

        if (code == 0)          // 支付成功
        {
            StartTick();
        }
    }

    void OnSwitchUser(string msg)
    {
        if (string.IsNullOrEmpty(msg))
        {
            return;
        }

        JsonData jd = JsonMapper.ToObject(msg);
        var szUserID = (string)jd["userid"];
        var sKey = (string)jd["key"];
        // The new userid is stored even when not logged in. The tip and reboot countdown happen
        // only after a prior login.
        SouGouChannelLogic.Instance.userid = szUserID;

        if (SouGouChannelLogic.Instance.m_login)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.CHANNEL_CHANGEACCOUNT, 5f);
            m_bStart = true;

            return;
        }
    }


    /// <summary>
    /// Is call by device /ui Sent Pay Message 10s 
    /// </summary>
    public void TickPayOrder()
    {
        // Adds 10 on each call to match the InvokeRepeating interval. Calls run at 0, 10, … 890
        // seconds, so the 90th call reaches 900 and stops polling.
        SouGouChannelLogic.Instance.m_TickTime += 10f;
        SouGouChannelLogic.Instance.SendPayFinMessage();

        if (SouGouChannelLogic.Instance.m_TickTime >= 900f)
        {
            CloseTick();                                                // 相当于OnPayBack
            SouGouChannelLogic.Instance.m_TickTime = 0f;                //  计时器清零
            SouGouChannelLogic.Instance.m_pay = false;                  //  停止计时器
        }
    }

    /// <summary>
    /// Open Timer
    /// </summary>
    public void StartTick()
    {
        // Cancels any earlier polling first, so a second successful payment restarts the
        // 900-second window instead of running two repeating invokes.
        CloseTick();
        SouGouChannelLogic.Instance.m_TickTime = 0f;
        InvokeRepeating("TickPayOrder", 0, 10f);
    }

    /// <summary>
    /// Close Timer
    /// </summary>
    public void CloseTick()
    {
        CancelInvoke();
    }
}
