/*
 * A lazily created singleton that holds the channel settings and the session state shared with the
 * callback component: mid and token from login, price for the next payment, and the pay flag and
 * tick counter used while polling. The SDK methods create a DownjoyChannelController on first use
 * and forward to it. SendLoginMsg packs the stored credentials and the selected server id into a
 * channel login message. The order and query messages are sent with no fields set.
 */
using UnityEngine;

public class DownjoyChannelLogic
{
    /// <summary>
    /// appId must be an integer string, because SendLoginMsg parses it with int.Parse.
    /// </summary>
    public string merchantId = "0";
    public string appId = "0";
    public string serverSeqNum = "1";
    public string appKey = "YOUR_APP_KEY";
    public string mid = string.Empty;
    public string token = string.Empty;
    /// <summary>
    /// price must hold a float string before Downjoy_Pay runs; otherwise no pay call is made.
    /// </summary>
    public string price = string.Empty;
    public bool downjor_Pay = false;
    /// <summary>
    /// Counted up by TickPayOrder in 10s, and reset to 0 when it reaches 900.
    /// </summary>
    public float m_TickTime = 0f;
    private DownjoyChannelController downjoy_controller;
    private static DownjoyChannelLogic s_Instance = null;
    public static DownjoyChannelLogic Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new DownjoyChannelLogic();
                // Init has an empty body, so creation only makes the instance.
                s_Instance.Init();
            }
            return s_Instance;
        }
    }

    public void Init() { }
     
    public void Downjoy_Init()
    {
        if (downjoy_controller == null)
        {
            downjoy_controller = new DownjoyChannelController();
        }
        downjoy_controller.Downjoy_Init(merchantId,  appId,   serverSeqNum,  appKey); 
    }

    public void Downjoy_Login()
    {
        if (downjoy_controller == null)
        {
            downjoy_controller = new DownjoyChannelController();
        }
        downjoy_controller.Downjoy_Login();
    }
    public void Downjoy_Pay(string orderid)
    {
        if (downjoy_controller == null)
        {
            downjoy_controller = new DownjoyChannelController();
        }
        // The order id is placed in a JSON object, e.g. "A1" becomes {"orderId":"A1"}.
        string orderId = "{\"orderId\":\"" + orderid + "\"}";
        float f = 0f;
        if (float.TryParse(price, out f))
        {
            downjoy_controller.Downjoy_Pay(f, string.Empty, orderId);
        }
    }

    public void Downjoy_UserCenter()
    {
        if (downjoy_controller == null)
        {
            downjoy_controller = new DownjoyChannelController();
        }
        downjoy_controller.Downjoy_UserCenter();
    }

    public void SendLoginMsg()
    {
        ZenmeTec.CSChannelUserLoginMsg LoginMsg = new ZenmeTec.CSChannelUserLoginMsg();
        LoginMsg.ChannelCode = ZenmeTec.ChannelCode.DJOY;
        LoginMsg.DownjoyParam = new ZenmeTec.ChannelDJOYLoginParam();
        // int.Parse throws a FormatException when appId is not an integer.
        LoginMsg.DownjoyParam.AppId = int.Parse(appId);
        LoginMsg.DownjoyParam.App_key = appKey;
        LoginMsg.DownjoyParam.Token = token;
        LoginMsg.DownjoyParam.UserId = mid;
        // The game server id comes from the line chosen on the login screen.
        LoginMsg.GsId = ClientLogin.SelLineGsId;
        ChannelCommonControl.Instance.SendChannelLoginMsg(LoginMsg);
    }

   
    public void SendPayMessage()
    {
        ZenmeTec.CSGenerateOrderMsg PayMessage = new ZenmeTec.CSGenerateOrderMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(PayMessage);
    }

    /// <summary>
    /// Called on every polling tick from DownjoyChannelEvent.TickPayOrder.
    /// </summary>
    public void SendPayFinMessage()
    {
        ZenmeTec.CSQueryRechargeSuccOrderMsg PayMessage = new ZenmeTec.CSQueryRechargeSuccOrderMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(PayMessage);
    } 
}
