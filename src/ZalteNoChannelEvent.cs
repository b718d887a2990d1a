/*
 * Handles login, logout and payment callbacks that arrive as JSON strings. A login while already
 * logged in, or any logout, shows a tip and arms a countdown, and Update restarts the app when it
 * reaches zero. A payment starts a repeating report to the server that runs until a fixed total of
 * time has been counted. Update also advances ChannelCommonControl's timer every frame.
 */
using UnityEngine;
using LitJson;

public class ZalteNoChannelEvent : MonoBehaviour
{
    public float m_fTimeLeft;
    public bool m_bStart;
    public float m_fLimitTime = 5.0f;
    void Start()
    {
        m_fTimeLeft = m_fLimitTime;
        m_bStart = false;
    }

	void Update () {
        // The countdown starts at m_fLimitTime (5 seconds by default) and is reset after the
        // restart call.
        if (m_bStart)
        {
            m_fTimeLeft -= Time.deltaTime;
            if (m_fTimeLeft <= 0.0f)
            {
                PlatformControl.ReBootApplication();
                m_fTimeLeft = m_fLimitTime;
                m_bStart = false;
            }
        }

        ChannelCommonControl.Instance.UpdateTimeer(Time.deltaTime);
    }

    void OnLogin(string msg)
    {
        Debug.Log("android logcat OnLogin");
        if (string.IsNullOrEmpty(msg))
            return;

        //JSON数据解析
        var jo = JsonMapper.ToObject(msg);
        // The credentials are read from the "uname", "uid" and "token" fields.
        string name = (string)jo["uname"];
        string id = (string)jo["uid"];
        string token = (string)jo["token"];

        // Only the first login stores credentials. A later one is treated as an account change and
        // restarts the app.
        if(ZalteNoChannelLogic.Instance.m_login)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.CHANNEL_CHANGEACCOUNT, 5.0f);
            m_bStart = true;
            return;
        }
        else
        {
            ZalteNoChannelLogic.Instance.userid = id;
            ZalteNoChannelLogic.Instance.uname = name;
            ZalteNoChannelLogic.Instance.token = token;
            ZalteNoChannelLogic.Instance.m_login = true;

            if (null != GlobalScriptInstanceMgr.Instance._ClientLogin)
            {
                // The first login starts the full channel login flow and a timer, while later ones
                // only resend the stored login message.
                if(ClientLogin.FirstLogin)
                {
                    GlobalScriptInstanceMgr.Instance._ClientLogin.OnStartLoginClick(ClientLogin.LoginType.LOGIN_TYPE_CHANNEL, string.Empty, string.Empty, 0);
                    ChannelCommonControl.Instance.StartTimer();
                }
                else
                {
                    ZalteNoChannelLogic.Instance.SendLoginMsg();
                }
            }
        }
    }

    void OnLogout(string msg)
    {
        MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.CHANNEL_CHANGEACCOUNT, 5.0f);
        m_bStart = true;
    }

    void OnPay(string msg)
    {
        Debug.Log("android logcat OnPay msg=" + msg);
        if (string.IsNullOrEmpty(msg))
            return;
        //JSON数据解析
        var jo = JsonMapper.ToObject(msg);
        string productName = (string)jo["productName"];
        string productPrice = (string)jo["productPrice"];
        string productDesc = (string)jo["productDesc"];
        string orderId = (string)jo["orderId"];

        //向服务器发送订单号
        StartTick();
    }

    public void TickPayOrder()
    {
        // Each call adds 10 to the counter and reports again. The first call runs at once, so the
        // 90th call reaches 900 and stops about 890 seconds after the start.
        ZalteNoChannelLogic.Instance.m_TickTime += 10;
        ZalteNoChannelLogic.Instance.SendPayFinMessage();
        if(ZalteNoChannelLogic.Instance.m_TickTime >= 900)
        {
            CloseTick();
            ZalteNoChannelLogic.Instance.m_TickTime = 0;
            ZalteNoChannelLogic.Instance.m_pay = false;
        }
    }

    public void StartTick()
    {
        // Cancelling first keeps repeated payments from stacking two polling loops. CancelInvoke
        // stops every pending Invoke on this component.
        CloseTick();
        ZalteNoChannelLogic.Instance.m_TickTime = 0;
        InvokeRepeating("TickPayOrder", 0.0f, 10.0f);
    }

    public void CloseTick()
    {
        CancelInvoke();
    }
}
