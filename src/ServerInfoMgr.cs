/*
 * Eagerly created singleton holding the server info message: male and female counts, server time
 * and four bit masks for activities, shop buy times, systems and rankings. Recv_ServerInfo stores
 * the fields, refreshes the notification object and the activity buttons, and recomputes the
 * female percentage shown to players. Each getter tests the bit at the enum's value, so results
 * depend on the last message received.
 */
using UnityEngine;
using System;
using ZenmeTec;

public class ServerInfoMgr
{
	private float m_fFelmalePercent = 0;
	private int  m_nFemaleCount = 0;
	private int m_nMaleCount = 0;
	private int m_nActiveSwitch = 0;
	private Int16 m_sShopSwitch = 0;	// 购物当前开关
	private Int64 m_nSystemSwitch = 0;
	private long m_nRankSwitch = 0;
	private GameObject m_objNotification = null; 
	/// <summary>
	/// Starts with a random 52 to 60 and cuts it to two decimals, for example 55.678 becomes 5567
	/// and then 55.67.
	/// </summary>
	private ServerInfoMgr()
	{
		// 赋值随机默认。
		m_fFelmalePercent = UnityEngine.Random.Range(52f,60f);
		int nV = (int)(m_fFelmalePercent*100);
		m_fFelmalePercent = nV / 100.0f;
	}

	static readonly ServerInfoMgr s_Instance = new ServerInfoMgr();
	public static ServerInfoMgr Instance
	{
		get
		{
			return s_Instance;
		}
	}

	public float GetFelmalePercent()
	{
		return m_fFelmalePercent;
	}

	public void Recv_ServerInfo(SCServerInfoMsg msg)
	{
		if(null == msg){
			return;
		}
		m_nFemaleCount = msg.FemaleNum;
		m_nMaleCount = msg.MaleNum;
		m_nActiveSwitch = msg.ActivitySwitch;
		m_sShopSwitch = msg.MarketSwitch;
		m_nSystemSwitch = msg.SystemSwitch;
		m_nRankSwitch = msg.RankSwitch;
		GlobalValue.RecvServerTime = msg.ServerTime;

        ClientLog.Instance.LogWarning("Recv Server Info : ServerTime : "
			                              + GlobalValue.ServerSysDateTime.ToString());

		// Runs after m_nSystemSwitch is assigned, since it reads the new system mask.
		UpdateSystemSwitch();
		
		int nTotalCount = m_nFemaleCount+m_nMaleCount;
		// A total of zero gives 0. Any value below 51 is replaced by a random 52 to 60, so 30
		// female and 70 male is replaced, while 60 and 40 stays 60.
		m_fFelmalePercent = nTotalCount > 0 ? (float)m_nFemaleCount * 100f /(float)nTotalCount : 0f;
		if(m_fFelmalePercent < 51){
			m_fFelmalePercent = UnityEngine.Random.Range(52f,60f);
		}
		int nV = (int)(m_fFelmalePercent*100);
		m_fFelmalePercent = nV / 100.0f;

		// 改变活动按钮的状态
		ActiveMgr.Instance.UpdateActiveSwitch();
	}


	/// <summary>
	/// 判断某个活动按钮是否有开关。
	/// </summary>
	public bool GetActiveSwitch(ActiveTitle eActive)
	{
		// An enum value n tests bit 1 << n. The notice button also needs an existing notice to
		// count as on.
		int bit = 1 << (int)eActive;
		if ((m_nActiveSwitch &  bit) != (bit)) 
		{
			return false;
		}

		//如果为公告则判断是否有公告
		if((eActive == ActiveTitle.EActiveTitle_Notice) && !NoticeLogic.Instance.ExistNotice()){
			return false;
		}

		return true;
	}

	public bool GetShopBuyTimeSwitch( EShopBuyTime eTime )
	{
		int bit = 1 << (int)eTime;
		if ((m_sShopSwitch &  bit) == (bit)) 
		{
			return true;
		}
		return false;
	}
	
	public bool GetSystemSwitch( ESystemSwitch eSystem )
	{
		// In debug mode the check code switch reads as on whatever the server sent.
		if ( ScoreExchangeMgr.bDebug
			&& eSystem == ESystemSwitch.ScoreMallCheckCode )
		{
			return true;
		}

		// The system mask is 64 bits wide, so the shift is done on a long.
		long bit = 1L<< (int)eSystem;
		if ((m_nSystemSwitch &  bit) == (bit)) 
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Sets or clears the enum's bit in the ranking mask, then logs the state read back.
	/// </summary>
	private void SetRankSwitch(ERankingType eType,bool open){
		int n =  (int)eType;
		long nBitValue = 1L <<(n);

		if(open)
		{
			m_nRankSwitch = m_nRankSwitch|nBitValue;
		}
		else
		{
			m_nRankSwitch = m_nRankSwitch&(~nBitValue);
		}
		bool bRankOpen = GetRankSwitch(eType);
		Debug.Log("Rank + " + eType.ToString()+(bRankOpen?" Open!!!":" Close!!!"));
	}

	public bool GetRankSwitch(ERankingType eType){
		int n =  (int)eType;
		long nBitValue = 1L <<(n);
		return  (m_nRankSwitch & nBitValue) == nBitValue;
	}

	private void UpdateSystemSwitch(){
		// The lookup is cached and retried on each call while nothing is found.
		if(null == m_objNotification)
		{
			m_objNotification = GameObject.Find ("/CommonScript/Notification");
		}
		if(null != m_objNotification){
			m_objNotification.SetActive(GetSystemSwitch(ESystemSwitch.NotificationPush));
		}
	}
}
