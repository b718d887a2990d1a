/*
 * Handles the login screen's buttons and inputs: quick start, normal login, role and server
 * selection, registration, and paging through the recent-server list. Start looks up the
 * ClientLogin component once. Each handler then either reads values from the shared LoginUI,
 * reached through GlobalScriptInstanceMgr, and passes them to ClientLogin, or switches and tweens
 * LoginUI groups. Per-entry fields such as CharId, SrvName, LineName, LineGsId and BaseUI are set
 * from outside on each list entry, so that entry's OnSelectRole or OnSelectServer reports its own
 * values. Most handlers return quietly when ClientLogin or LoginUI is missing.
 */
using UnityEngine;
using System.CodeDom.Compiler;

public class LoginEvent : MonoBehaviour
{
	/// <summary>
	/// Stays null when the ClientNetwork object or its ClientLogin component is absent, and the
	/// handlers that check it then do nothing.
	/// </summary>
	private ClientLogin m_ClientLogin;
	private OfflinePlay m_OfflinePlay;
	void Start()
	{
		// The object is found by absolute hierarchy path, so renaming or moving it leaves
		// m_ClientLogin null.
		GameObject clientNetWork = GameObject.Find("/CommonScript/ClientNetwork");
		if (null != clientNetWork)
		{
			m_ClientLogin = clientNetWork.GetComponent<ClientLogin>();
		}

		GameObject offlinePlayObj = GameObject.Find("/CommonScript/OfflinePlay");
		if (null != offlinePlayObj)
		{
			m_OfflinePlay = offlinePlayObj.GetComponent<OfflinePlay>();
		}
	}

#region 一键开始
	public void OnClick_ImmediatelyStart()
	{
		// Demo builds force offline mode before the login call, and the flag is set even when
		// ClientLogin is missing.
		if (CommonDefines.IsDemoVersion())
		{
			OfflinePlay.Offline = true;
		}

		if (null != m_ClientLogin)
		{
			string szAccount = string.Empty;
			string szPassword = string.Empty;
			long nCharId = 0;
			// With no previous login the account and password are empty and the character id is 0.
			// A previous login without a saved message still supplies its account and password,
			// with id 0.
			if (ClientLogin.LastLoginUserData != null)
			{
				szAccount = ClientLogin.LastLoginUserData._szAccount;
				szPassword = ClientLogin.LastLoginUserData._szPassword;
				nCharId = ClientLogin.LastLoginUserData._SaveMsg != null ? ClientLogin.LastLoginUserData._SaveMsg.CharId : 0;
			}

			m_ClientLogin.OnStartLoginClick(ClientLogin.LoginType.LOGIN_TYPE_IMMEDIATELY,
				szAccount, szPassword, nCharId);
		}
	}
	#endregion

	void OnClick_GotoRegister()
	{
		// Without network access a tip is shown and the registration group stays closed.
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.NET_NOT_REACHABLE);
			return;
		}

		if (null != GlobalScriptInstanceMgr.Instance._DynamicUI && GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI != null)
		{
			GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI.SwitchGroup(GUILogin.GROUP_TYPE.GROUP_TYPE_REGISTER);
		}
	}

	void OnClick_GotoLogin()
	{
		if (null != GlobalScriptInstanceMgr.Instance._DynamicUI && GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI != null)
		{
			GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI.SwitchGroup(GUILogin.GROUP_TYPE.GROUP_TYPE_LOGIN);
		}
	}

	void OnClick_GotoSelectRole()
	{
		if (null != GlobalScriptInstanceMgr.Instance._DynamicUI && GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI != null)
		{
			GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI.SwitchGroup(GUILogin.GROUP_TYPE.GROUP_TYPE_SELECTROLE);
		}
	}

	#region 账号管理
	void OnClick_AccountMgr()
	{
		// Assumes _DynamicUI and LoginUI are set, since neither is checked for null here. Both
		// tweens run over 0.3 seconds, showing account management and hiding the start group.
		GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI.TweenAccountMgr(true, 0.3f);
		GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI.TweenStartGroup(false, 0.3f);
	}
	#endregion

	#region 登陆
	void OnClick_LoginStart()
	{
		if (null != m_ClientLogin && null != GlobalScriptInstanceMgr.Instance._DynamicUI && GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI != null)
		{
			// The account is checked before the password, so at most one tip appears per click,
			// and no login starts while either field is empty.
			if (string.IsNullOrEmpty(GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI.LoginAcc))
			{
				MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.ACCOUNT_EMPTY);
				return;
			}

			if (string.IsNullOrEmpty(GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI.LoginPsw))
			{
				MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.PASSWORD_EMPTY);
				return;
			}

			m_ClientLogin.OnStartLoginClick(ClientLogin.LoginType.LOGIN_TYPE_NORMAL,
				GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI.LoginAcc, GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI.LoginPsw);
		}
	}

	void OnSubmit_LoginStart(string text)
	{
		// The submitted text is ignored; the login reads both fields from LoginUI.
		OnClick_LoginStart();
	}
	#endregion

	#region 选择角色
	/// <summary>
	/// Character id of the role entry this component sits on. OnSelectRole sends it together with
	/// the entry's local position.
	/// </summary>
	public long CharId
	{
		get { return m_lCharId; }
		set { m_lCharId = value; }
	}
	private long m_lCharId;
	void OnSelectRole()
	{
		if (m_ClientLogin)
		{
			m_ClientLogin.OnSelectRole(CharId, gameObject.transform.localPosition);
		}
	}

	void OnClick_SelectRoleLogin()
	{
		if (null != m_ClientLogin && ClientLogin.SaveUserLst != null)
		{
			SaveUserData selSaveUserData = null;
			// Takes the first saved user whose character id equals ClientLogin.SelectRoleId,
			// skipping null entries and entries without a saved message. If none matches, no login
			// starts.
			foreach (var item in ClientLogin.SaveUserLst)
			{
				if (item == null || item._SaveMsg == null)
					continue;

				if (item._SaveMsg.CharId == m_ClientLogin.SelectRoleId)
				{
					selSaveUserData = item;
					break;
				}
			}

			if (selSaveUserData == null)
				return;

			m_ClientLogin.OnStartLoginClick(ClientLogin.LoginType.LOGIN_TYPE_IMMEDIATELY,
				selSaveUserData._szAccount, selSaveUserData._szPassword, selSaveUserData._SaveMsg != null ? selSaveUserData._SaveMsg.CharId : 0);
		}
	}
	#endregion
	#region 快速开始
	/// <summary>
	/// Server name, line name and line id of a server entry. OnSelectServer forwards them along
	/// with BaseUI and this transform.
	/// </summary>
	public string SrvName
	{
		get { return m_szSrvName; }
		set { m_szSrvName = value; }
	}
	private string m_szSrvName;
	public string LineName
	{
		get { return m_szLineName; }
		set { m_szLineName = value; }
	}
	private string m_szLineName;
	public string LineGsId
	{
		get { return m_szLineGsId; }
		set { m_szLineGsId = value; }
	}
	private string m_szLineGsId;

	public LineInfoBaseUI BaseUI
	{
		get { return m_LineInfo; }
		set { m_LineInfo = value; }
	}
	private LineInfoBaseUI m_LineInfo;

	void OnSelectServer()
	{
		if (m_ClientLogin)
		{
			m_ClientLogin.OnSelectServer(BaseUI, SrvName, LineName, LineGsId, gameObject.transform);
		}
	}

	
	void OnClick_SelectServerLogin()
	{
		if (null != m_ClientLogin)
		{
			// Logs in with the selection held in ClientLogin's static fields, not with this
			// component's own fields.
			m_ClientLogin.SelectServerLogin(ClientLogin.SelSrvName, ClientLogin.SelLineName, ClientLogin.SelLineGsId);
		}
	}
	#endregion

	#region 注册
	void OnClick_Register()
	{
		if (GlobalScriptInstanceMgr.Instance._DynamicUI)
		{
			Register(m_ClientLogin, GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI);
		}
	}

	/// <summary>
	/// Returns silently when either argument is null. Otherwise it passes the account, password and
	/// repeated password from LoginUI to RegisterAccount.
	/// </summary>
	public static void Register(ClientLogin clientLogin, GUILogin loginUI)
	{
		if (null == clientLogin || loginUI == null)
		{
			return;
		}

		clientLogin.RegisterAccount(
			loginUI.RegisterAcc,
			loginUI.RegisterPsw,
			loginUI.RegisterRePsw);
	}

	void OnClick_GotoQuickStart()
	{
		if (null != GlobalScriptInstanceMgr.Instance._DynamicUI && GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI != null)
		{
			// Reverses OnClick_AccountMgr's tweens over the same 0.3 seconds and also hides server
			// selection.
			GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI.TweenAccountMgr(false, 0.3f);
			GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI.TweenStartGroup(true, 0.3f);

			GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI.VisbleSelectSrv(false);
		}
	}
	#endregion

#region 服务器列表复位

	void OnPrev()
	{
		// Assumes _DynamicUI is set; only LoginUI is checked for null, here and in OnNext.
		if (GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI == null)
			return;
		UICenterOnChild srvUIPanel = GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI.RecentCenter;
		if (null == srvUIPanel)
		{
			return;
		}
		// Steps the recent-server carousel back one, clamped at 0, so a CenterIndex of 0 stays at
		// 0.
		int index = srvUIPanel.CenterIndex - 1;
		if (index < 0)
		{
			index = 0;
		}

		srvUIPanel.MoveIndex(index);
	}

	void OnNext()
	{
		if (GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI == null)
			return;
		UICenterOnChild srvUIPanel = GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI.RecentCenter;
		int count = GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI.RecentSrvCount;
		if (null == srvUIPanel || count <= 0)
		{
			return;
		}
		// Steps forward, clamped to the last index. With 5 servers and CenterIndex 4, index 5
		// becomes 4. With no recent servers the method returns earlier.
		int index = srvUIPanel.CenterIndex + 1;
		if (index >= count)
		{
			index = count - 1;
		}

		srvUIPanel.MoveIndex(index);
	}

	void RepositionSrvLst()
	{
		if ( null == GlobalScriptInstanceMgr.Instance._DynamicUI || GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI == null)
		{
			return;
		}

		GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI.ResetPositionSrvLst();
	}

	#endregion
}
