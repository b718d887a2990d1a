/*
 * A button on the play-result screen. It can return to another screen, send a friend request to
 * the player in CharId, or page the result carousel. Start caches components and subscribes to
 * BecomeFrien. When that event shows CharId is now a friend, the button hides itself. OnDestroy
 * removes the subscription.
 */
using UnityEngine;

public class StatusUIButtonEvent : MonoBehaviour {

	public enum eReturnType
	{
		RETURN_SELECT_MUSIC = 0,
		RETURN_GAMEMAIN		= 1,
		/// <summary>
		/// Implicitly 2.
		/// </summary>
		INVITE_ROOM,
	};

	private ClientNetwork m_ClientNetWork;
	private MusicDemoMain m_MusicDemoMain;
	private DynamicUI m_DynamicUI;
	private PlayerControl m_PlayerControl;

	private long m_lCharId = 0;

	/// <summary>
	/// Guards against subscribing twice and unsubscribing without a subscription.
	/// </summary>
	private bool m_bRegEvent = false;

	public eReturnType eType;
	
	// Use this for initialization
	void Start () {
		GameObject gameObject = GameObject.Find("/CommonScript/ClientNetwork");
		if( null != gameObject )
		{
			m_ClientNetWork = gameObject.GetComponent<ClientNetwork>();
		}
		
		gameObject = GameObject.Find("/CommonScript/GameLogic");
		if( null != gameObject )
		{
			m_MusicDemoMain = gameObject.GetComponent<MusicDemoMain>();
			m_DynamicUI = gameObject.GetComponent<DynamicUI>();
			m_PlayerControl = gameObject.GetComponent<PlayerControl>();
		}

		if( !m_bRegEvent )
		{
			EventMgr.Instance.RegisterEvent(EEventType.BecomeFrien,OnRefresh);
			m_bRegEvent = true;
		}
	}

	void OnDestroy()
	{
		if ( m_bRegEvent )
		{
			EventMgr.Instance.UnRegisterEvent(EEventType.BecomeFrien,OnRefresh);
			m_bRegEvent = false;
		}
	}

	public void RetrunClick()
	{
		PlayStatLogic.Instance.OnRetrunClick(eType);
	}

	private void StatusUI_OnAddFriend()
	{
		// CharId defaults to 0 until set, so it must be assigned before this is used.
		FriendLogicMain.Instance.AddNewFriend(CharId,EAddFriendUI.PlayStat);
	}
	
	public void OnRefresh(object param)
	{
		// 添加成功
		if (FriendLogicMain.Instance.HaveThisFriend(CharId))
		{
			this.gameObject.SetActive(false);
		}
	}

	private void MoveNext()
	{
		if( null == m_DynamicUI
			|| null == m_DynamicUI.PlayStatUI
			|| null == m_DynamicUI.PlayStatUI.ResultCenter )
		{
			return ;
		}

		// The index is incremented before MoveIndex receives it; for example, 2 becomes 3, and
		// MovePrevious likewise turns 3 into 2.
		m_DynamicUI.PlayStatUI.ResultCenter.MoveIndex(++m_DynamicUI.PlayStatUI.ResultCenter.CenterIndex);
	}
	
	private void MovePrevious()
	{
		if( null == m_DynamicUI
			|| null == m_DynamicUI.PlayStatUI
			|| null == m_DynamicUI.PlayStatUI.ResultCenter )
		{
			return ;
		}

		m_DynamicUI.PlayStatUI.ResultCenter.MoveIndex(--m_DynamicUI.PlayStatUI.ResultCenter.CenterIndex);
	}

	private void OnScrollEnd(int centerIndex)
	{
		if( null == m_DynamicUI
			|| null == m_DynamicUI.PlayStatUI
			|| null == m_DynamicUI.PlayStatUI.DotScrollBar)
		{
			return ;
		}

		// Keeps the dot indicator in step with the page the carousel settled on.
		m_DynamicUI.PlayStatUI.DotScrollBar.scrollValue = centerIndex;
	}

	public long CharId
	{
		get
		{
			return m_lCharId;
		}

		set
		{
			m_lCharId = value;
		}
	}
}
