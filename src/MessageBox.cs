/*
 * Queues modal and timed message boxes and shows one at a time through the DynamicUI component
 * found on the GameLogic object. Each create call builds an element with a fresh ID. The first
 * element becomes current and is shown at once, and later ones wait in a first-in, first-out list.
 * OK and Cancel, forwarded from UI events, run the current box's callbacks and then promote the
 * next queued box. Update polls live text and counts down auto-fade timers, and does nothing until
 * Init has run.
 */
using UnityEngine;
using System.Collections.Generic;

public class MessageBox
{
	public delegate void MsgBoxCallback( bool bOK, object param );
	public delegate void MsgBoxCheckCallback( bool bOK, bool bCheck, object param );
	public delegate void MsgBoxInfoCallback( out string szInfo, int iMsgBoxId );

	/// <summary>
	/// One queued or displayed box. It carries its callbacks, the caller's userData passed back to
	/// them, and display flags for the UI.
	/// </summary>
	class MessageBoxElement
	{
		public int					iMsgBoxId		= 0;
		public MsgBoxCallback		Callback		= null;
		public MsgBoxCheckCallback	CheckCallback	= null;
		public MsgBoxInfoCallback	InfoCallback	= null;
		public object				userData		= null;
		public string				strInfo			= string.Empty;
		public bool					bSpriteBox		= false;
		public bool					bTipBox			= false;
		public bool					bOnlyOkBtn		= false;
		public float				fFadeoutTime	= 0.0f;
	}

	private DynamicUI		m_DynamicUI		= null;
	private bool			m_bInited		= false;

	/// <summary>
	/// The ID counter is pre-incremented, so the first box gets ID 1 and later IDs keep rising.
	/// </summary>
	private int				m_iMsgBoxCountId	= 0;
	/// <summary>
	/// While a box is current, every other pending box sits in m_listMessageBox. The list is only
	/// drained when the current box closes.
	/// </summary>
	private MessageBoxElement m_CurMessageBox	= null;
	private List<MessageBoxElement> m_listMessageBox = new List<MessageBoxElement>();

	/// <summary>
	/// Auto-fade time for level 2 tip boxes. It falls back to 5 seconds if the "lev3" key in
	/// "sysinfo_tip_time" is missing.
	/// </summary>
	private float			m_fSysTipLev3Time = 5.0f;

	private static readonly MessageBox s_Insance = new MessageBox();
	public static MessageBox Instance
	{
		get
		{
			return s_Insance;
		}
	}
	/// <summary>
	/// Also creates the message box UI as a pop child. If the GameLogic object or its DynamicUI is
	/// absent, m_DynamicUI stays null and boxes are tracked but never drawn.
	/// </summary>
	public void Init()
	{
		m_bInited = true;
		m_fSysTipLev3Time = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat( "sysinfo_tip_time", "lev3", 5.0f );

		// for console message box dialog
		GameObject go = GameObject.Find( "/CommonScript/GameLogic" );
		if( null != go )
		{
			m_DynamicUI = go.GetComponent<DynamicUI>();

			if( null != m_DynamicUI )
				m_DynamicUI.CreateUI( GUIDefines.UI_ASSET_ID.MESSAGEBOX, GUIBase.EUIShowType.PopChild );
		}
	}

	public void	Update()
	{
		if( !m_bInited || null == m_CurMessageBox )
			return;

		// update message
		if( null != m_CurMessageBox.InfoCallback &&
			null != m_DynamicUI && null != m_DynamicUI.MessageBoxUI )
		{
			// The callback overwrites the stored text each frame, so a box can show a changing
			// value such as a countdown.
			m_CurMessageBox.InfoCallback( out m_CurMessageBox.strInfo, m_CurMessageBox.iMsgBoxId );
			m_DynamicUI.MessageBoxUI.UpdateBoxInfo( m_CurMessageBox.strInfo );
		}

		// A zero fade time means the box stays until the user acts. For example, with 5.0 seconds
		// at 60 frames per second, Cancel fires after about 300 frames.
		if( m_CurMessageBox.fFadeoutTime > 0.0f )
		{
			m_CurMessageBox.fFadeoutTime -= Time.deltaTime;

			if( m_CurMessageBox.fFadeoutTime <= 0.0f )
				this.Cancel();
		}
	}

	// 消息窗
	public int	CreateMsgBox( string strInfo, MsgBoxCallback Callback, object param )
	{
		// Every public create overload funnels into the private eight-argument CreateMsgBox. They
		// differ only in which callbacks and flags they set.
		return CreateMsgBox( strInfo, Callback, null, null, false, false, 0.0f, param );
	}
	public int CreateMsgBox( string strInfo, MsgBoxCallback Callback, MsgBoxInfoCallback InfoCallback, object param )
	{
		return CreateMsgBox( strInfo, Callback, InfoCallback, null, false, false, 0.0f, param );
	}
	public int	CreateMsgBoxOnlyBtn( string strInfo, MsgBoxCallback Callback, object param )
	{
		return CreateMsgBox( strInfo, Callback, null, null, true, false, 0.0f, param );
	}
	public int	CreateMsgBoxCheck( string strInfo, MsgBoxCallback Callback, MsgBoxCheckCallback CheckCallback, object param )
	{
		return CreateMsgBox( strInfo, Callback, null, CheckCallback, false, false, 0.0f, param );
	}
	public void CreateTipIdBox( MESSAGE_ID nMsgId )
	{
		CreateTipIdBox( nMsgId, 0.0f );
	}
	public void CreateTipIdBox( MESSAGE_ID nMsgId, float fFadeoutTime )
	{
		// A missing message entry silently produces no tip.
		MessageTxt tTip = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxtData( nMsgId );
		if( tTip == null )
		{
			return;
		}
		CreateTipBox( tTip.SzMessage, tTip );
	}
	public void CreateTipIdBox( MESSAGE_ID nMsgId, float fFadeoutTime, params object[] args )
	{
		MessageTxt tTip = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxtData( nMsgId );
		if( tTip == null )
		{
			return;
		}
		// The message text is treated as a format template and filled with args before it is
		// routed by its level.
		string msg = StringFormat.Format( tTip.SzMessage, args );
		CreateTipBox( msg, tTip );
	}

	// 浮动提示
	public void CreateTipBox( string strInfo, MessageTxt msgData )
	{
		// Without message data, the text is routed as a level 1 tip.
		int level = 1;
		if( msgData != null )
		{
			level = msgData.Level;
		}

		// Every tip is echoed to the chat as a system message, whatever its level.
		PlayerChat.Instance.AddSystemMsg( strInfo  );

		// 参考[ TipIni.xml的显示 ]
		switch( level )
		{
		case 1:
			EventMgr.Instance.FireEvent( EEventType.Add_SysTip, strInfo );
			break;
		case 2:
			// Level 2 becomes a queued tip box that closes itself via Cancel after
			// m_fSysTipLev3Time seconds.
			CreateMsgBox( strInfo, null, null, null, false, true, m_fSysTipLev3Time, null );
			break;
		case 3:
			// Level 3 becomes an OK-only box with no timer, so it waits for the user.
			CreateMsgBox( strInfo, null, null, null, true, false, 0.0f, null );
			break;
		default:
			// Unknown levels fall back to the level 1 event path.
			EventMgr.Instance.FireEvent( EEventType.Add_SysTip, strInfo );
			break;
		}
	}

	public int CreateMessageIdBox( MESSAGE_ID ID, MsgBoxCallback Callback )
	{
		return this.CreateMessageIdBox( ID, Callback, null );
	}
	public int CreateMessageIdBox( MESSAGE_ID ID, MsgBoxCallback Callback, object param )
	{
		string szInfo = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt( ID );
		return this.CreateMsgBox( szInfo, Callback, param );
	}
	public int CreateMessageIdBox( MESSAGE_ID ID, MsgBoxCallback Callback, object param, params object[] args )
	{
		// The looked-up text is formatted with args before the box is created, so placeholders are
		// filled at creation time.
		string szInfo = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt( ID );
		szInfo = StringFormat.Format( szInfo, args );
		return this.CreateMsgBox( szInfo, Callback, param );
	}
	public int CreateMessageIdBoxOnlyOk( MESSAGE_ID ID, MsgBoxCallback Callback, object param )
	{
		string szInfo = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt( ID );
		return this.CreateMsgBoxOnlyBtn( szInfo, Callback, param );
	}
	public int CreateMessageIdBoxOnlyOk( MESSAGE_ID ID, MsgBoxCallback Callback, object param, params object[] args )
	{
		string szInfo = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt( ID );
		szInfo = StringFormat.Format( szInfo, args );
		return this.CreateMsgBoxOnlyBtn( szInfo, Callback, param );
	}

	/// <summary>
	/// Closes a box by the ID a create call returned, without invoking its callbacks. A current box
	/// is replaced by the next queued one. A queued box is just dropped, and an unknown ID does
	/// nothing.
	/// </summary>
	public void CloseMessageBox_NoCallback( int iMsgBoxId )
	{
		if( null != m_CurMessageBox && m_CurMessageBox.iMsgBoxId == iMsgBoxId )
		{
			this.ShowNextMessageBox();
		}
		else
		{
			foreach( MessageBoxElement elem in m_listMessageBox )
			{
				if( elem.iMsgBoxId == iMsgBoxId )
				{
					// The break right after Remove leaves the foreach before the modified list is
					// enumerated again.
					m_listMessageBox.Remove( elem );
					break;
				}
			}
		}
	}

	private int MakeUniqueMessageBoxId()
	{
		++m_iMsgBoxCountId;
		return m_iMsgBoxCountId;
	}

	private int	CreateMsgBox( string strInfo, MsgBoxCallback Callback, MsgBoxInfoCallback InfoCallback, MsgBoxCheckCallback CheckCallback, bool bOkOnly, bool bTipBox, float fFadeOutTime, object param )
	{
		MessageBoxElement elem = new MessageBoxElement();
		// IDs come from the counter, so a later close request can find this exact box.
		elem.iMsgBoxId		= this.MakeUniqueMessageBoxId();
		elem.strInfo		= strInfo;
		elem.Callback		= Callback;
		elem.InfoCallback	= InfoCallback;
		elem.CheckCallback	= CheckCallback;
		elem.bSpriteBox		= false;
		elem.fFadeoutTime	= fFadeOutTime;
		elem.bTipBox		= bTipBox;
		elem.bOnlyOkBtn		= bOkOnly;
		elem.userData		= param;

		// no message box
		if( null == m_CurMessageBox )
		{
			m_CurMessageBox = elem;
			this.ShowMessageBoxUI( true );
		}
		else
		{
			m_listMessageBox.Add( elem );
		}

		return elem.iMsgBoxId;
	}
	private void ShowMessageBoxUI( bool bVisible )
	{
		if( null != m_DynamicUI && null != m_DynamicUI.MessageBoxUI )
		{
			// 是否需要弹窗"本日不再"
			bool bNoticeOnceBox = false;
			// A check callback switches on the "don't show again today" checkbox for this box.
			if( null != m_CurMessageBox && null != m_CurMessageBox.CheckCallback )
				bNoticeOnceBox = true;

			if( !bVisible )
			{
				m_DynamicUI.MessageBoxUI.ShowMessageBoxUI( bVisible );
			}
			else if( null != m_CurMessageBox )
			{
				// Passes the current box's text and flags so the UI can pick its tip, OK-only or
				// checkbox layout.
				m_DynamicUI.MessageBoxUI.ShowMessageBoxUI(
					bVisible, m_CurMessageBox.bSpriteBox,
					m_CurMessageBox.strInfo,
					m_CurMessageBox.bTipBox,
					m_CurMessageBox.bOnlyOkBtn,
					bNoticeOnceBox );
			}
		}
	}

	/// <summary>
	/// Takes the oldest queued box, so boxes appear in creation order. When the list is empty, the
	/// UI is hidden and no box is current.
	/// </summary>
	private void ShowNextMessageBox()
	{
		if( m_listMessageBox.Count > 0 )
		{
			m_CurMessageBox = m_listMessageBox[0];
			m_listMessageBox.RemoveAt( 0 );

			this.ShowMessageBoxUI( true );
		}
		else
		{
			m_CurMessageBox = null;
			this.ShowMessageBoxUI( false );
		}
	}

	public void OK()
	{
		// The check callback runs before the main callback, with the checkbox state and the same
		// userData.
		if( null != m_CurMessageBox )
		{
			// "本日不再"回调
			if( null != m_CurMessageBox.CheckCallback )
				m_CurMessageBox.CheckCallback( true, m_DynamicUI.MessageBoxUI.IsNoticeOnceChecked(), m_CurMessageBox.userData );

			// 消息框回调
			if( null != m_CurMessageBox.Callback )
				m_CurMessageBox.Callback( true, m_CurMessageBox.userData );
		}

		this.ShowNextMessageBox();
	}
	public void Hide()
	{
		// Only tip boxes can be dismissed this way, and no callbacks run.
		if( null == m_CurMessageBox || !m_CurMessageBox.bTipBox )
			return;

		this.ShowNextMessageBox();
	}
	/// <summary>
	/// 消息窗被遮挡了
	/// </summary>
	/// <param name="cancelAll"> 非提示消息窗： true则取消，false则仅隐藏 </param>
	public void ForceHideAll( bool cancelAll )
	{
		// Hiding alone keeps the current box and its fade timer alive in Update, so it can still
		// time out while hidden.
		if( null == m_CurMessageBox )
			return;

		// 隐藏
		this.ShowMessageBoxUI( false );

		// 取消
		if( cancelAll )
		{
			// The loop walks backward so RemoveAt does not shift indices still to be visited.
			// Queued tip boxes survive.
			for( int i = m_listMessageBox.Count-1; i >= 0; --i )
			{
				if( m_listMessageBox[i].bTipBox )
					continue;
				m_listMessageBox.RemoveAt( i );
			}
			// The current box is replaced without its callbacks running.
			this.ShowNextMessageBox();
		}
	}
	/// <summary>
	/// Reports false to both callbacks. Update also calls this when a fade timer expires.
	/// </summary>
	public void Cancel()
	{
		if( null != m_CurMessageBox )
		{
			// "本日不再"回调
			if( null != m_CurMessageBox.CheckCallback )
				m_CurMessageBox.CheckCallback( false, m_DynamicUI.MessageBoxUI.IsNoticeOnceChecked(), m_CurMessageBox.userData );

			// 消息框回调
			if( null != m_CurMessageBox.Callback )
				m_CurMessageBox.Callback( false, m_CurMessageBox.userData );
		}

		// 显示下一条消息窗
		this.ShowNextMessageBox();
	}
}
