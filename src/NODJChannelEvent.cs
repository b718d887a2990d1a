/*
 * Receives callbacks for a second channel SDK and drives its login chain. Login success requests
 * the session id, the session id reply requests the user id, and the user id reply logs into the
 * game server. An account change drops the connection and quits after a countdown. Recharge orders
 * are polled every 10 seconds until 900 counted seconds, as in NOChannelEvent. State lives on
 * NODJChannelLogic.
 */
using UnityEngine;
using ZenmeTec;

public class NODJChannelEvent : MonoBehaviour
{
    public float m_fTimeLeft;
    public bool m_bStart = false;
    public float m_fLimitTime = 5.0f;

    void Start()
    {
        m_fTimeLeft = m_fLimitTime;
        m_bStart = false;
    }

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

        ChannelCommonControl.Instance.UpdateTimeer(Time.deltaTime);
    }
    public void TickPayOrder()
    {
        NODJChannelLogic.Instance.TickTime =  NODJChannelLogic.Instance.TickTime+10;
        NODJChannelLogic.Instance.SendPayFinMessage();
        if (NODJChannelLogic.Instance.TickTime >= 900)
        {
            CloseTick();
            NODJChannelLogic.Instance.TickTime = 0.0f;
            NODJChannelLogic.Instance.bPay = false;
        }
    }

    public void StartTick()
    {
        this.CloseTick();
        NODJChannelLogic.Instance.TickTime = 0.0f;

        InvokeRepeating("TickPayOrder", 0, 10f);
    }

    public void CloseTick()
    {
        base.CancelInvoke();
    }

    public void CallBack_DJLoginSuc(string Msg)
    {
        // int.Parse throws FormatException on a non-numeric msg; only "0" continues the chain.
        int CallBack = int.Parse(Msg);

        if(0 == CallBack)
        {
            ClientLog.Instance.LogError("91DJ Login!!!!!suCC!!!!!!");
            
            NODJChannelLogic.Instance.DJ_dPayGetSessionId();
        }
    }

    public void CallBack_DJLoginOut(string Msg)
    {
    }

    public void CallBack_DJChangeAccount(string Msg)
    {
        // In this behaviour it is an account change, not a logout, that arms the quit countdown.
        GlobalScriptInstanceMgr.Instance._NetWork.CloseConnect();

        MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.CHANNEL_CHANGEACCOUNT, 5.0f);

        m_bStart = true;
    }


    //退出函数
    public void CallBack_DJExitPlatform(string Msg)
    {
    }

    public void CallBack_DJGetSid(string Msg)
    {
        NODJChannelLogic.Instance.Sid = Msg;
        NODJChannelLogic.Instance.DJ_dPayGetUserId();
    }

    public void CallBack_DJIsLogin(string Msg)
    {
        int CallBack = int.Parse(Msg);

        // Any value other than 1, such as 0 or 2, clears bLogin.
        if (1 == CallBack)
        {
            NODJChannelLogic.Instance.bLogin = true;
        }
        else
        {
            NODJChannelLogic.Instance.bLogin = false;
        }
    }

    public void CallBack_DJGetUserName(string Msg)
    {

    }

    public void CallBack_DJGetUserId(string Msg)
    {
        NODJChannelLogic.Instance.Uid = Msg;
        
        if (null != GlobalScriptInstanceMgr.Instance._ClientLogin)
        {
            
            // Same branching as CallBack_NOGetSidFin: a first login starts the login flow, and
            // later ones send the stored ids directly.
            if (ClientLogin.FirstLogin)
            {
                GlobalScriptInstanceMgr.Instance._ClientLogin.OnStartLoginClick(ClientLogin.LoginType.LOGIN_TYPE_CHANNEL, string.Empty, string.Empty, 0);
                Debug.LogError("NODJ!!!!!!!!!!!!!111111111111111111111111");
                ChannelCommonControl.Instance.StartTimer(); 

            }
            else
            {
                NODJChannelLogic.Instance.SendLoginMsg();
            }
        }


    }
}
