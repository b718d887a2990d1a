/*
 * Handles the channel SDK's login and logout callbacks and the recharge polling timer. A login
 * callback stores the user id and then either starts the login screen flow or sends the channel
 * login message. A logout after the user center was entered closes the connection, shows a
 * 5-second tip and arms a countdown in Update that quits once m_fLimitTime runs out.
 */
using UnityEngine;

public class PPSChannelEvent : MonoBehaviour
{
    public float m_fTimeLeft;
    public bool m_bStart;
    public float m_fLimitTime = 5f;


	// Use this for initialization
	void Start () 
    {
        m_fTimeLeft = m_fLimitTime;
        m_bStart  = false;
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Only the logout callback sets m_bStart. The countdown is reset after Application.Quit
        // because Quit is ignored in the editor, and without the reset Quit would be called again
        // every frame.
        if (m_bStart == true)
        {
            m_fTimeLeft -= Time.deltaTime;
            if (m_fTimeLeft <= 0)
            {
                Application.Quit();
                m_fTimeLeft = m_fLimitTime;
                m_bStart = false;     
                
            }
        }
        // Runs every frame whether or not the quit countdown is active, feeding the shared channel
        // timer.
        ChannelCommonControl.Instance.UpdateTimeer(Time.deltaTime);		        
	}

	public void CallBack_PPSSendLoginMsgToFWQ(string Uid)
    {
        PPSChannelLogic.Instance.Uid = Uid;
        if (null != GlobalScriptInstanceMgr.Instance._ClientLogin)
        {
            if (ClientLogin.FirstLogin)
            {
                GlobalScriptInstanceMgr.Instance._ClientLogin.OnStartLoginClick(ClientLogin.LoginType.LOGIN_TYPE_CHANNEL, string.Empty, string.Empty, 0);                
                ChannelCommonControl.Instance.StartTimer(); 
            }
            else
            {
                PPSChannelLogic.Instance.SendLoginMsg();
            }
        }
    }
	

    public void TickPayOrder()
    {
        PPSChannelLogic.Instance.m_TickTime += 10;
        PPSChannelLogic.Instance.SendPayFinMessage();

        // Follows the same schedule as the other channel: an immediate first query, then one every
        // 10 seconds, stopping after 90 queries and clearing bPPsPay.
        if (PPSChannelLogic.Instance.m_TickTime >= 900)
        {
            CloseTick();
            PPSChannelLogic.Instance.m_TickTime = 0.0f;
            PPSChannelLogic.Instance.bPPsPay = false;
        }
    }
    public void StartTick()
    {
        CloseTick();
        PPSChannelLogic.Instance.m_TickTime = 0.0f;
        InvokeRepeating("TickPayOrder", 0.0f, 10.0f);
    }

    public void CloseTick()
    {
        CancelInvoke();
    }

    public void CallBack_PPSLoginOut(string msg)
    {
        // bLogin is set only once the user center has been entered, so a logout callback before
        // that is ignored.
        if (PPSChannelLogic.Instance.bLogin == true)
        {
            //退出游戏
            //异步、短线方式退出. 不可显示PANEL界面！
            GlobalScriptInstanceMgr.Instance._NetWork.CloseConnect();
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.CHANNEL_LOGINOUT, 5f);
            m_bStart = true; 
        }
    }
}
