/*
 * Receives the channel SDK's JSON callbacks. It stores the login ids on the G3ChannelLogic
 * singleton and starts the game login, and after a successful payment it polls the server for the
 * paid order every ten seconds for fifteen minutes. G3ChannelLogic creates one
 * ChannelSdkController on demand, forwards the SDK calls to it, and builds the login, order and
 * paid-order messages. The polling counter and Pay flag are shared through that singleton.
 */
using UnityEngine;
using LitJson;
public class G3ChannelEvent : MonoBehaviour
{
	void Update ()
	{
		// Advances the channel timestamp every frame. The timer itself is started only on a first
		// login.
		ChannelCommonControl.Instance.UpdateTimeer(Time.deltaTime);//刷新时间戳
	}
	public void OnInit(string msg)
	{
		JsonData mJsonData = JsonMapper.ToObject(msg);
		int code = (int)mJsonData["code"];
	}
	public void OnLogin(string msg)
	{
		JsonData mJsonData = JsonMapper.ToObject(msg);
		int code = (int)mJsonData["code"];
		string uid = (string)mJsonData["uid"];
		string sid = (string)mJsonData["sid"];

		// Login goes ahead only when both uid and sid are non-empty; otherwise the callback does
		// nothing.
		if( !string.IsNullOrEmpty(uid) && !string.IsNullOrEmpty(sid) )
		{
			G3ChannelLogic.Instance.Uid = uid;
			G3ChannelLogic.Instance.Sid = sid;

			if( null != GlobalScriptInstanceMgr.Instance._ClientLogin )
			{
				// A first login runs the normal login-screen flow and starts the timestamp timer.
				// Later logins resend the channel login message with the stored ids.
				if( ClientLogin.FirstLogin )
				{
					GlobalScriptInstanceMgr.Instance._ClientLogin.OnStartLoginClick( ClientLogin.LoginType.LOGIN_TYPE_CHANNEL, string.Empty, string.Empty, 0 );

					ChannelCommonControl.Instance.StartTimer();//启动时间戳计时器
				}
				else
				{
					G3ChannelLogic.Instance.SendLoginMsg();
				}
			}
		}
	}
	public void OnPay(string msg)
	{
		JsonData mJsonData = JsonMapper.ToObject(msg);
		int code = (int)mJsonData["code"];
		string orderid = (string)mJsonData["orderid"];

		// Only code 0 starts polling for the paid order.
		if( code == 0 )
		{
			StartTick();
		}

	}
	public void TickPayOrder()
	{
		// Each tick adds the ten-second interval. With the first tick at zero delay, 90 queries
		// run before the total reaches 900, and then polling stops and the counter and Pay reset.
		G3ChannelLogic.Instance.m_TickTime += 10.0f;

		G3ChannelLogic.Instance.SendPayFinMessage();

		if( G3ChannelLogic.Instance.m_TickTime >= 900.0f )
		{
			CloseTick();
			G3ChannelLogic.Instance.m_TickTime = 0;
			G3ChannelLogic.Instance.Pay = false;
		}

	}
	public void StartTick()
	{
		// Cancelling first keeps a second successful payment from stacking another repeating
		// invoke. The call without arguments cancels every pending invoke on this behaviour.
		CloseTick();
		G3ChannelLogic.Instance.m_TickTime = 0;
		InvokeRepeating("TickPayOrder", 0.0f, 10.0f);
	}
	public void CloseTick()
	{
		CancelInvoke ();
	}
}
//渠道接入逻辑
public class G3ChannelLogic
{
	public float m_TickTime;
	
	private static G3ChannelLogic s_Instance;
	private ChannelSdkController m_ChannelSdkController;

	private bool m_pay;

	int gameId = 0;//GAME_ID_PLACEHOLDER
	int cpId = 0;//CP_ID_PLACEHOLDER
	void Init()
	{
		 m_TickTime = 0;
	}

	private string m_Uid;
	private string m_Sid;
	private string m_Price;

	public static G3ChannelLogic Instance
	{
		get 
		{
			if( s_Instance == null )
			{
				s_Instance = new G3ChannelLogic();
				s_Instance.Init();
			}
			return s_Instance; 
		}
	}

	public bool	Pay
	{
		get { return m_pay; }
		set { m_pay = value; }
	}

	public string Sid
    {
        get { return m_Sid; }
        set { m_Sid = value; }
    }

	public string Uid
    {
        get { return m_Uid; }
        set { m_Uid = value; }
    }

	public string Price
    {
        get { return m_Price; }
        set { m_Price = value; }
    }

	public int GameId
	{
		get{ return gameId ; }
	}

	public int CpId
	{
		get{ return cpId ; }
	}

	public void G3_Init()
	{
		// Every forwarder creates the controller on demand, so any of them can be called first.
		if( m_ChannelSdkController == null )
		{
			m_ChannelSdkController = new ChannelSdkController();
		}
		m_ChannelSdkController.G3_Init(GameId, CpId);
	}

	public void G3_Login()
	{
		if( m_ChannelSdkController == null )
		{
			m_ChannelSdkController = new ChannelSdkController();
		}
		m_ChannelSdkController.G3_Login();
	}

	public void G3_Pay(string orderid)
	{
		if( m_ChannelSdkController == null )
		{
			m_ChannelSdkController = new ChannelSdkController();
		}
		// Price has to be set before paying, since it is passed along with the order id.
		m_ChannelSdkController.G3_Pay(orderid, Price);
	}

	public void G3_Exit()
	{
		if( m_ChannelSdkController == null )
		{
			m_ChannelSdkController = new ChannelSdkController();
		}
		m_ChannelSdkController.G3_Exit();
	}

	public void G3_bbs()
	{
		if( m_ChannelSdkController == null )
		{
			m_ChannelSdkController = new ChannelSdkController();
		}
		m_ChannelSdkController.G3_Bbs();
	}
			
	public void SendLoginMsg()
	{
		ZenmeTec.CSChannelUserLoginMsg msg = new ZenmeTec.CSChannelUserLoginMsg();
		msg.ChannelCode = ZenmeTec.ChannelCode.G3DOOR;
		msg.G3Param = new ZenmeTec.Channel3GLoginParam();
		msg.G3Param.Sid = Sid;
		msg.G3Param.UseId = Uid;
		msg.GsId = ClientLogin.SelLineGsId;
		
		ChannelCommonControl.Instance.SendChannelLoginMsg(msg);
	}
			
	public void SendPayMessage()
				
	{
		ZenmeTec.CSGenerateOrderMsg msg = new ZenmeTec.CSGenerateOrderMsg();
		GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
	}
			
	public void SendPayFinMessage()
	{
		ZenmeTec.CSQueryRechargeSuccOrderMsg msg = new ZenmeTec.CSQueryRechargeSuccOrderMsg();
		GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
	}	
}
