/*
 * Receives string callbacks from the Android channel SDK by method name and drives the channel
 * login and recharge polling. Login runs OnLogin, then a user-info request, then OnGetUserInfo,
 * which stores the credentials in the channel logic singleton and starts or resends the server
 * login. StartTick polls the server for completed orders every 10 seconds until 900 seconds of
 * ticks have been counted.
 */
using UnityEngine;
using LitJson;

public class OppoChannelEvent : MonoBehaviour
{
    void Update()
    {
        // Advances the shared channel timer every frame; the StartTimer call below depends on this
        // ticking.
        ChannelCommonControl.Instance.UpdateTimeer(Time.deltaTime);
    }

    public void OnInit(string msg)
    {
        Debug.Log("android logcat OnInit msg=" + msg);
    }
    public void OnLogin(string msg)
    {
        Debug.Log("android logcat OnLogin msg=" + msg);
        //有登录回调
        //保存登录的fun seesion info
        OppoChannelLogic.Instance.Oppo_GetUserInfo();
    }

    public void OnPay(string msg)
    {
    }

    //模型据老版.
    public void OnGetUserInfo(string msg)
    {
        Debug.Log("android logcat OnGetUserInfo msg=" + msg);
        JsonData jd = JsonMapper.ToObject(msg);
        // UserInfo:{userid, username, tokenKey, tokenSecret, realNameStatus}
        string userid = (string)jd["userid"];
        string tokenKey = (string)jd["tokenKey"];
        string tokenSecret = (string)jd["tokenSecret"];
        // All three values must be non-empty, otherwise the callback is dropped and nothing is
        // stored.
        if (string.IsNullOrEmpty(userid)
             || string.IsNullOrEmpty(tokenKey) || string.IsNullOrEmpty(tokenSecret))
            return;
        OppoChannelLogic.Instance.userId = userid;
        OppoChannelLogic.Instance.tokenkey = tokenKey;
        OppoChannelLogic.Instance.tokenSecret = tokenSecret;
        if (null != GlobalScriptInstanceMgr.Instance._ClientLogin)
        {
            // The first login goes through the login screen flow and starts the shared timer;
            // later logins send the channel login message directly with the stored credentials.
            if (ClientLogin.FirstLogin)
            {
                GlobalScriptInstanceMgr.Instance._ClientLogin.OnStartLoginClick(ClientLogin.LoginType.LOGIN_TYPE_CHANNEL, string.Empty, string.Empty, 0);
                ChannelCommonControl.Instance.StartTimer();
            }
            else
            {
                OppoChannelLogic.Instance.SendLoginMsg();
            }
        }
    }

    public void OnForceReLogin(string msg)
    {
    }
    public void OnForceUpgradeCancel(string msg)
    {
    }

    public void OnReLogin(string msg)
    {
    }

    public void TickPayOrder()
    {
        OppoChannelLogic.Instance.m_TickTime += 10;
        OppoChannelLogic.Instance.SendPayFinMessage();
        
		// m_TickTime grows by 10 per call and the first call is immediate, so polling stops after
		// the 90th query, about 890 seconds in, and clears the Pay flag.
		if (OppoChannelLogic.Instance.m_TickTime >= 900)
        {
            CloseTick();
            OppoChannelLogic.Instance.m_TickTime = 0.0f;
            OppoChannelLogic.Instance.Pay = false;
        }
                   
    }
    public void StartTick()
    {
        CloseTick();
        OppoChannelLogic.Instance.m_TickTime = 0.0f;
        InvokeRepeating("TickPayOrder", 0.0f, 10.0f);
    }

    public void CloseTick()
    {
        // CancelInvoke with no arguments cancels every pending Invoke on this component, not only
        // TickPayOrder.
        CancelInvoke();
    }
}
