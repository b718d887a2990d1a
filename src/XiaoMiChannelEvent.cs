/*
 * Receives channel SDK callbacks as JSON strings and runs a timer that polls for payment results.
 * A login callback with code 0 asks for the session id, and a payment callback with code 0 starts
 * polling the server every 10 seconds. Update passes the frame time to ChannelCommonControl every
 * frame.
 */
using UnityEngine;
using LitJson;

public class XiaoMiChannelEvent : MonoBehaviour {
  
    // Update is called once per frame
    void Update()
    {
        ChannelCommonControl.Instance.UpdateTimeer(Time.deltaTime);
    }

    void Start()
    {

    }
    public void OnXiaoMiLogin(string msg)
    {
        JsonData json = JsonMapper.ToObject(msg);
        // The code field is read as an integer; any nonzero code is ignored.
        int code = (int)json["code"];
        if (code == 0)
        { //成功
            //获取sid
            XiaoMiChannelLogic.Instance.XiaoMi_GetSid();
        }
        else
        {
            //失败
        }
    }

    public void OnXiaoMiPay(string msg)
    {
        JsonData json = JsonMapper.ToObject(msg);
        int code = (int)json["code"];
        if (code == 0)
        { //成功
            //启动定时器，轮训服务器，获取支付结果
            StartTick();
        }
        else
        {
        }
    }

    //定时查询订单是否已经支付完成
    public void TickPayOrder()
    {
        // Each tick adds 10 seconds and sends a query. Because the first tick runs at once, the
        // counter reaches 900 on the 90th tick, about 15 minutes in; it then stops polling, resets
        // the counter and clears XMPay.
        XiaoMiChannelLogic.Instance.m_TickTime = XiaoMiChannelLogic.Instance.m_TickTime + 10;
        XiaoMiChannelLogic.Instance.SendPayFinMessage();

        //15分钟超时
        if (XiaoMiChannelLogic.Instance.m_TickTime >= 15*60)
        {
            CloseTick();
            XiaoMiChannelLogic.Instance.m_TickTime = 0;
            XiaoMiChannelLogic.Instance.XMPay = false;
        }
    }

    //开始轮训
    public void StartTick()
    {
        // Cancelling first keeps a second payment from stacking a second timer on this component,
        // and the counter restarts from zero.
        CancelInvoke();
        XiaoMiChannelLogic.Instance.m_TickTime = 0;
        InvokeRepeating("TickPayOrder", 0, 10);
    }

    //关闭轮训
    public void CloseTick()
    {
        CancelInvoke();
    }
   
}
