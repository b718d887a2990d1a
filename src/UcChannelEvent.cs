/*
 * Receives the channel SDK's result messages as strings and drives the payment poll. Init, login
 * and pay results are JSON whose int "code" is 0 on success, and only success triggers follow-up
 * work. A successful login requests the sid; the sid callback stores it and starts or resends the
 * game login; a successful payment starts a repeating result poll.
 */
using UnityEngine;
using LitJson;

public class UcChannelEvent : MonoBehaviour
{

	public UcChannelEvent ()
	{

	}
	void Update()
	{
		// Advances ChannelCommonControl's timer by the frame time on every frame.
		ChannelCommonControl.Instance.UpdateTimeer(Time.deltaTime);
	}
	/// <summary>
	/// 初始化的回调
	/// </summary>
	/// <param name="msg">传入的Json数据 code:0->成功 1->失败 2->退出</param>
	public void CallBack_InitSdkFin(string msg)
	{
		JsonData jdData;
		jdData = JsonMapper.ToObject(msg);
		int errorMsg = (int)jdData["code"];
		if(errorMsg == 0)
		{
			ClientLog.Instance.LogErrorEx("Uc init Sucess");
		}
	}
	/// <summary>
	/// Logins the sucess back.
	/// </summary>
	/// <param name="msg">传入的Json数据 code:0->成功 1->失败</param>
	public void CallBack_Loginfin(string msg)
	{
		JsonData jdData;
		jdData = JsonMapper.ToObject(msg);
		int errorMsg = (int)jdData["code"];
		if(errorMsg == 0)
		{
			UcChannelLogic.Instance.UC_GetSid();
			UcChannelLogic.Instance.m_InvokingUcCount++;
		}
	}
	/// <summary>
	/// Calls the back_ get sid fin.
	/// </summary>
	/// <param name="sid">Message.</param>
	public void CallBack_GetSidFin(string sid)
	{
		ClientLog.Instance.LogErrorEx("UcSid:"+sid);
		UcChannelLogic.Instance.m_Sid = sid;
		if (null != GlobalScriptInstanceMgr.Instance._ClientLogin)
		{
			if (ClientLogin.FirstLogin)
			{
				GlobalScriptInstanceMgr.Instance._ClientLogin.OnStartLoginClick(ClientLogin.LoginType.LOGIN_TYPE_CHANNEL, string.Empty, string.Empty, 0L);
				ChannelCommonControl.Instance.StartTimer();
			}
			else
			{
				UcChannelLogic.Instance.SendLoginMessage();
			}
		}
	}

	public void CallBack_OnPayFin(string Result)
	{
		JsonData jdData;
		jdData = JsonMapper.ToObject(Result);
		int errorMsg = (int)jdData["code"];
		if(errorMsg == 0)
		{
			StartTick();
		}
	}
	
	
	/// <summary>
	/// Ticks the recharge order.
	/// </summary>
	public void TickPayOrder()
	{
		// Called every 10 seconds starting at once, so m_TickTime counts seconds: the 90th call,
		// about 890 seconds in, reaches 900, sends one last query and stops. StartTick resets
		// the count.
		UcChannelLogic.Instance.m_TickTime += 10;
		UcChannelLogic.Instance.SendPayFinMessage();
		if(UcChannelLogic.Instance.m_TickTime >= 900)
		{
			CloseTick();
			UcChannelLogic.Instance.m_TickTime = 0;
			UcChannelLogic.Instance.m_bUCPay = false;
		}
	}
	/// <summary>
	/// Starts the tick.
	/// </summary>
	public void StartTick()
	{
		// CancelInvoke with no name stops every pending Invoke on this component, so a repeated
		// payment restarts the poll rather than doubling it.
		this.CancelInvoke();
		UcChannelLogic.Instance.m_TickTime = 0;
		InvokeRepeating("TickPayOrder",0,10.0f);
	}
	/// <summary>
	/// Closes the tick.
	/// </summary>
	public void CloseTick()
	{
		this.CancelInvoke();
	}
}
