/*
 * Client-side wrapper around the UC channel SDK controller and the channel's login and payment
 * messages. A lazily created singleton holds the SDK parameters, session id and pay price, which
 * other code fills in before SendLoginMessage or Uc_OnPay read them. Every SDK call goes through a
 * UcChannelController that the first wrapper to run creates on demand, so no separate setup step
 * is needed. Payment forwards an order id with the truncated price, then starts the tick on the
 * scene's UcChannelEvent.
 */
using UnityEngine;
using System.Collections.Generic;

public class UcChannelLogic
{
    /// <summary>
    /// Init clears this flag. UcEventClickBtn.AllChannelLogin treats a true value as a one-shot
    /// flag, clearing it instead of calling UC_Login.
    /// </summary>
    public bool m_isInitSDK;
    private UcChannelController m_UcController;
    public string m_Sid;
    public int m_Uccpid = 0;
    public int m_Ucgameid = 0;
    public int m_Ucserverid = 0;
    public string m_sGamename = "examplestudio";
    public int m_UcLevel = 2;
    public string m_sUcApiKey = "YOUR_UC_API_KEY";
    public string m_sChannelId = "2";
    public bool m_bDebug;
    public bool m_bGameUserLogin;
    public float m_TickTime;
    public bool m_bUCPay;
    public int m_InvokingUcCount;
    /// <summary>
    /// Price text read by Uc_OnPay. It must parse as a float, or the payment is not started.
    /// </summary>
    public string m_ucPayPrice;
    public List<PayOrder> m_PayOrderList = new List<PayOrder>();

    /// <summary>
    /// 订单信息类
    /// </summary>
    public class PayOrder
    {
        public string OrderId;
        public bool bDeal = false;
        public float CurTime = 0f;
    }

    private static UcChannelLogic s_Instance = null;
    /// <summary>
    /// Creates the instance on first access and runs Init before returning it, so m_isInitSDK
    /// starts false.
    /// </summary>
    public static UcChannelLogic Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new UcChannelLogic();
                s_Instance.Init();
            }
            return s_Instance;
        }
    }

    public void Init()
    {
        m_isInitSDK = false;
    }

    /// <summary>
    /// Each SDK wrapper creates the controller if it is still null and then forwards its arguments
    /// unchanged, so any of them can be the first call.
    /// </summary>
    public void UC_InitSDK(int cpid, int gameid, int severid, bool isDebug, int logLevel, bool allowGameUserLogin, string cpServiceContact)
    {
        if (m_UcController == null)
        {
            m_UcController = new UcChannelController();
        }
        m_UcController.UC_OnInitSDK(cpid, gameid, severid, isDebug, logLevel, allowGameUserLogin, cpServiceContact);
    }

    public void UC_Login()
    {
        if (m_UcController == null)
        {
            m_UcController = new UcChannelController();
        }
        m_UcController.UC_OnLogin();
    }

    public void UC_GetSid()
    {
        if (m_UcController == null)
        {
            m_UcController = new UcChannelController();
        }
        m_UcController.UC_OnGetSid();
    }

    /// <summary>
    /// 提交玩家游戏数据(进入游戏后)
    /// </summary>
    public void UC_SumitPlayerInfo(string roleid, string rolename, string serverid, string servername)
    {
        if (m_UcController == null)
        {
            m_UcController = new UcChannelController();
        }
        m_UcController.UC_OnSumitPlayerInfo(roleid, rolename, serverid, servername);
    }

    public void UC_ShowToolsBar()
    {
        if (m_UcController == null)
        {
            m_UcController = new UcChannelController();
        }
        m_UcController.UC_ShowToolsBar();
    }

    public void UC_HideToolsBar()
    {
        if (m_UcController == null)
        {
            m_UcController = new UcChannelController();
        }
        m_UcController.UC_HideToolsBar();
    }

    
    public void SendLoginMessage()
    {
        ClientLog.Instance.LogErrorEx("gmdspgmndpsgnipngpdsngdpsgdopsngopdnpdsngpdsnpgdsngpnsipgndipsgndsngioerwngiorngioernerngernr");

        
            ZenmeTec.CSChannelUserLoginMsg msg = new ZenmeTec.CSChannelUserLoginMsg();

            // Asks CommonHeader whether this message type may be sent again within a 2 second
            // window. If not, a tip is shown and nothing is sent.
            if(!CommonHeader.CheckSendMsg(ZenmeTec.CSMessageHelper.getMessageType( msg.GetType() ),2.0f ) )
            {
                MessageBox.Instance.CreateTipIdBox( MESSAGE_ID.LOGIN_LINK_LIMIT , 2.0f );
                return;
            }
            

            msg.ChannelCode = ZenmeTec.ChannelCode.UC;

            msg.UcParam = new ZenmeTec.ChannelUCLoginParam();
            msg.UcParam.CpId = m_Uccpid;
            msg.UcParam.GameId = m_Ucgameid;
            msg.UcParam.ApiKey = m_sUcApiKey;
            msg.UcParam.ChannelId = m_sChannelId;
            // The fields are copied as they are at call time, so the session id must already be
            // stored before this runs.
            msg.UcParam.Sid = m_Sid;
            msg.UcParam.ServerId = m_Ucserverid;
            msg.GsId = ClientLogin.SelLineGsId;

            ChannelCommonControl.Instance.SendChannelLoginMsg(msg);
    }

    /// <summary>
    /// 用户中心
    /// </summary>
    public void EnterIUserCenter()
    {
        if (m_UcController == null)
        {
            m_UcController = new UcChannelController();
        }
        m_UcController.UC_OnUserCenter();
    }

    /// <summary>
    /// 退出
    /// </summary>
    public void exitSDK()
    {
        if (m_UcController == null)
        {
            m_UcController = new UcChannelController();
        }
        m_UcController.UC_ExitSDK();
    }

    /// <summary>
    /// 充吧币(支付)
    /// </summary>
    /// <param name="OrderId"></param>
    public void Uc_OnPay(string OrderId)
    {
        Debug.LogError("Orderid:" + OrderId);
        if (m_UcController == null)
        {
            m_UcController = new UcChannelController();
        }

        // The player name and character id are read before the price check, so ControlPlayer must
        // exist even when the price is invalid.
        string playerName = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerName;
        string charId = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId.ToString();

        Debug.LogError(" pirice!!!!!!!!!!!!!!!!!!!:::::" + m_ucPayPrice + "");
        float price = 0f;
        // The price is parsed as a float and truncated toward zero, so "6.99" becomes 6 and "0.5"
        // becomes 0. Text that does not parse skips the payment and only logs an error.
        if (float.TryParse(m_ucPayPrice, out price))
        {
            int rmb = (int)price;
            Debug.LogError(" pirice!!!!!!!!!!!!!!!!!!!:::::" + rmb + "");
            m_UcController.UC_OnPayWithPaymentInfo(false, OrderId, charId, playerName, string.Empty, rmb, Instance.m_Ucserverid);
            Debug.LogError(" piriceice!!!!!!!!!!!!!!!ice!!!!!!!!!!!!!!!ice!!!!!!!!!!!!!!!ice!!!!!!!!!!!!!!!ice!!!!!!!!!!!!!!!ice!!!!!!	!!!!!!!!!ice!!!!!!!!!!!!!!!");

            // The tick only starts if both the object at /CommonScript/UCChannel and its
            // UcChannelEvent exist.
            GameObject EventObj = GameObject.Find("/CommonScript/UCChannel");
            if (null != EventObj)
            {
                UcChannelEvent uce = EventObj.GetComponent<UcChannelEvent>();
                if (uce != null) uce.StartTick();
            }

        }
        else
        {
            ClientLog.Instance.LogError("UCPay data Error!");
        }
    }

    public void SendPayMessage()
    {
        // The order request is sent with no fields set.
        ZenmeTec.CSGenerateOrderMsg msg = new ZenmeTec.CSGenerateOrderMsg();

        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }
    

    public void SendPayFinMessage()
    {
        // The success-order query is also sent with no fields set.
        ZenmeTec.CSQueryRechargeSuccOrderMsg msg = new ZenmeTec.CSQueryRechargeSuccOrderMsg();

        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }
}
