/*
 * Receives channel SDK callbacks as JSON strings and drives login and payment confirmation.
 * OnLogin stores mid and token in DownjoyChannelLogic. On first login it starts the client's
 * channel login and the shared timer; otherwise it sends the channel login message directly.
 * onPay, on code 0, starts polling: TickPayOrder queries for completed orders every 10 seconds
 * until its counter reaches 900. Update advances the shared channel timer each frame.
 */
using UnityEngine;
using LitJson;

public class DownjoyChannelEvent : MonoBehaviour
{
    void Update()
    {
        ChannelCommonControl.Instance.UpdateTimeer(Time.deltaTime);
    }
	void Start () {
	
	}

    public void OnLogin(string msg)
    {
        JsonData jd = JsonMapper.ToObject(msg);
        // Code 0 means success. Code -100 and every other code only read errorMsg, so nothing else
        // changes.
        int code = (int)jd["code"];
        if (code == 0)
        {
            string mid = (string)jd["mid"];
            string username = (string)jd["username"];
            string nickname = (string)jd["nickname"];
            string token = (string)jd["token"];
            DownjoyChannelLogic.Instance.mid = mid;
            DownjoyChannelLogic.Instance.token = token;

            if (null != GlobalScriptInstanceMgr.Instance._ClientLogin)
            {
                // FirstLogin picks the path: the full client login flow, or a direct resend of the
                // stored credentials.
                if (ClientLogin.FirstLogin)
                {
                    GlobalScriptInstanceMgr.Instance._ClientLogin.OnStartLoginClick(ClientLogin.LoginType.LOGIN_TYPE_CHANNEL, string.Empty, string.Empty, 0);
                    ChannelCommonControl.Instance.StartTimer();
                }
                else
                {
                    DownjoyChannelLogic.Instance.SendLoginMsg();
                }

            }

        }
        else if (code == -100)
        {
            string errorMsg = (string)jd["errorMsg"];
        }
        else
        {
            string errorMsg = (string)jd["errorMsg"];
        }
    }
    public void onPay(string msg)
    {
        JsonData jd = JsonMapper.ToObject(msg);
        int code = (int)jd["code"];
        if (code == 0)
        {
            StartTick();
        }
        else
        {
        }
    }

    public  void TickPayOrder()
    {
        // Each tick adds 10, matching the 10-second repeat. The first query runs at once, so 90
        // queries bring the counter to 900; polling then stops and the counter and pay flag are
        // cleared.
        DownjoyChannelLogic.Instance.m_TickTime += 10f;
        DownjoyChannelLogic.Instance.SendPayFinMessage();
        if (DownjoyChannelLogic.Instance.m_TickTime >= 900f)
        {
            CloseTick();
            DownjoyChannelLogic.Instance.m_TickTime = 0f;
            DownjoyChannelLogic.Instance.downjor_Pay = false;
        }
    }

    public void StartTick()
    { 
        // Cancelling first keeps a second successful pay from stacking another repeating tick.
        // m_TickTime is reset here, so a restarted poll runs for the full count.
        CancelInvoke(); 
        DownjoyChannelLogic.Instance.m_TickTime = 0f;
        InvokeRepeating("TickPayOrder", 0f, 10f); 
    }
    public void CloseTick()
    {
        // CancelInvoke stops every pending invoke on this component.
        CancelInvoke();
    }
}
