/*
 * Callback methods take string messages and drive the channel login. A login result of 0 requests
 * a session id, and receiving the id either starts a first login with a timer or resends the login
 * message. A logout while logged in closes the connection, shows a tip and starts a countdown in
 * Update that quits the application after m_fLimitTime seconds.
 */
using UnityEngine;

public class TbChannelEvent : MonoBehaviour
{
    public float m_fLimitTime = 5.0f;
    public float m_fTimeLeft;

    public bool m_bStart;

    public int aaa;

	void Start ()
    {
        m_fTimeLeft = m_fLimitTime;
        m_bStart = false;
	}
	
	void Update ()
    {
        if (m_bStart)
        {
            // With the default 5 s limit, Quit is called on the first frame after 5 s of
            // accumulated deltaTime.
            m_fTimeLeft -= Time.deltaTime;
            if (m_fTimeLeft <= 0)
            {
                Application.Quit();
                m_fTimeLeft = m_fLimitTime;
                m_bStart = false;
            }
        }
        // Runs every frame, whether or not the quit countdown is active.
        ChannelCommonControl.Instance.UpdateTimeer(Time.deltaTime);
	}

    public void CallBack_TbLoginFin(string Msg)
    {
       
        // int.Parse throws on a non-numeric message, and nothing here catches it.
        int result = int.Parse(Msg);
        if (0 == result)
        {
            TbChannelLogic.Instance.TB_GetSid();
        }
    }

    public void CallBack_TbGetSidFin(string Msg)
    {
        TbChannelLogic.Instance.Sid = Msg;
        if (null != GlobalScriptInstanceMgr.Instance._ClientLogin)
        {
            if (ClientLogin.FirstLogin)
            {
                GlobalScriptInstanceMgr.Instance._ClientLogin.OnStartLoginClick(ClientLogin.LoginType.LOGIN_TYPE_CHANNEL, string.Empty, string.Empty,0);
                ChannelCommonControl.Instance.StartTimer();
            }
            else
            {
                TbChannelLogic.Instance.SendLoginMsg();
            }
        }
    }

    public void TickPayOrder()
    {
        // Adds 10 per call, so the 900 limit is reached on the 90th call.
        TbChannelLogic.Instance.m_TickTime += 10f;
        TbChannelLogic.Instance.SendPayFinMessage();
        if(TbChannelLogic.Instance.m_TickTime >= 900f)
        {
            CloseTick();
            TbChannelLogic.Instance.m_TickTime = 0f;
            TbChannelLogic.Instance.m_bTbPay = false;
        }
    }

    public void StartTick()
    {
    }

    public void CloseTick()
    {
        // CancelInvoke stops every pending Invoke on this component, not only the payment tick.
        CancelInvoke();
    }

    public void CallBack_TBLoginOut(string msg)
    {
        if (TbChannelLogic.Instance.bTbLogin)
        {
            GlobalScriptInstanceMgr.Instance._NetWork.CloseConnect();
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.CHANNEL_LOGINOUT, 5.0f);
            m_bStart = true;
        }
    }
}
