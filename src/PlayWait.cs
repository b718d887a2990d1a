/*
 * A singleton that shows the public waiting overlay and closes it when its time-out expires. Init
 * must run first to cache DynamicUI; until then both Create methods and Destroy do nothing.
 * Update, driven each frame by PlayWaitEvent, checks the time-out for the current mode.
 */
using UnityEngine;

public class PlayWait
{
	public enum EWAITUI_TYPE
	{
		NORMAL,
		TIME_OUT,
		SEX,
	}

	private const float JOIN_GAME_TIME_OUT = 35.0f;

	DynamicUI m_DynamicUI;
	string m_szTipSprite;
	/// <summary>
	/// For TIME_OUT this holds a duration in seconds; for SEX it holds an absolute deadline on the
	/// realtimeSinceStartup clock.
	/// </summary>
	float  m_fTimeOut;
	float m_fStartTime;
	EWAITUI_TYPE m_eWaitType;
	private static readonly PlayWait s_Insance = new PlayWait();

	public static PlayWait Instance
	{
		get
		{
			return s_Insance;
		}
	}

	public void Init()
	{
		m_DynamicUI = GlobalScriptInstanceMgr.Instance._DynamicUI;
	}

	public void Destroy()
	{
		if( null == m_DynamicUI || null == m_DynamicUI.PublicUI )
		{
			return ;
		}

		// Setting the time-out to 0 stops both time-out branches in Update from firing again until
		// a new Create call.
		m_fTimeOut         = 0.0f;
		m_DynamicUI.PublicUI.VisiablePlayWaitUI( false, string.Empty );

		//关闭比赛等待界面
		RandMatchPlayer.Instance.CloseUI();
	}

	public void Update()
	{
		switch( m_eWaitType )
		{
		default:
		case EWAITUI_TYPE.NORMAL:
		{
			break;
		}
		case EWAITUI_TYPE.TIME_OUT:
		{
			// A duration under 0.1 s means no time-out, so the overlay stays until Destroy is
			// called elsewhere.
			if( m_fTimeOut < 0.1f )
			{
				return ;
			}
			
			if( Time.realtimeSinceStartup - m_fStartTime >= m_fTimeOut )
			{
				Destroy();
			}

			break;
		}
		case EWAITUI_TYPE.SEX:
		{
			// Example: created at 100 s, the deadline is 135 s; from then on a 2-second connect
			// time-out tip is shown and the overlay closes.
			if( m_fTimeOut > 0.1f && Time.realtimeSinceStartup >= m_fTimeOut )
			{
				MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.CONNECT_TIME_OUT, 2.0f);
				Destroy();
			}
			break;
		}
		}
	}

	public void CreateWithTimeOutAndSprite( string szName, float fTimeout )
	{
		if( null == m_DynamicUI || null == m_DynamicUI.PublicUI )
		{
			return ;
		}

		m_fStartTime       = Time.realtimeSinceStartup;
		m_szTipSprite      = szName;
		m_fTimeOut         = fTimeout;
		m_eWaitType        = EWAITUI_TYPE.TIME_OUT;
		m_DynamicUI.PublicUI.VisiablePlayWaitUI( true, szName );
	}

	public void CreateWithSexInfo( string szName )
	{
		if( null == m_DynamicUI || null == m_DynamicUI.PublicUI )
		{
			return ;
		}

		m_fStartTime       = Time.realtimeSinceStartup;
		m_fTimeOut         = Time.realtimeSinceStartup + JOIN_GAME_TIME_OUT;
		m_szTipSprite      = szName;
		m_eWaitType        = EWAITUI_TYPE.SEX;
		m_DynamicUI.PublicUI.VisiablePlayWaitUI( true, szName );
	}
}
