/*
 * Singleton that drives the account bind and register panels and the temporary-user bind exchange
 * with the server. Its constructor looks up DynamicUI and ClientNetwork by scene path once per
 * instance. If those objects are missing at that moment, the references stay null for that
 * instance. Send_TempUserBind validates the bind fields, sends the message and clears IsCanBind.
 * Recv_TempUserBind sets it again. On success it stores the new credentials and asks the player to
 * reconnect; on failure it maps server error codes to UI errors. Register-side results arrive from
 * BindEvent through RecvCheckRegisterAccount and RecvRegisterAccount.
 */
using UnityEngine;
using ZenmeTec;

public class BindLogic 
{
	private DynamicUI m_DynamicUI = null;
	private ClientNetwork m_ClienNetwork = null;

	/// <summary>
	/// False from the moment a bind message is sent until any bind reply is received.
	/// </summary>
	private bool m_bCanBind = true;
	public bool IsCanBind
	{
		get{return m_bCanBind;}
		set{m_bCanBind = value;}
	}

	public enum BindUIType
	{
		None,
		Bind,
		Register,
	};
	
	#region singleton
	/// <summary>
	/// Created during type initialization, so the scene objects looked up in the constructor must
	/// already exist when Instance is first used.
	/// </summary>
	private static readonly  BindLogic g_BindLogic = new BindLogic();
	public static BindLogic Instance {
		get { return g_BindLogic; }
	}
	#endregion

	public BindLogic()
	{
		GameObject gameLogic = GameObject.Find("/CommonScript/GameLogic");
		if (null != gameLogic){
			m_DynamicUI = gameLogic.GetComponent<DynamicUI>();
		}

		GameObject clientNetwork = GameObject.Find("/CommonScript/ClientNetwork");
		if (null != clientNetwork){
			m_ClienNetwork = clientNetwork.GetComponent<ClientNetwork>();
		}
	}

	public void OpenBindUI()
	{
		if (null != m_DynamicUI){
			m_DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.BIND,GUIBase.EUIShowType.PopChild);
		}
	}

	/// <summary>
	/// Shows one panel and hides the other; None hides both. Expects DynamicUI and its BindUI to be
	/// present.
	/// </summary>
	public void OnChangeUI(BindUIType eType)
	{
		if (BindUIType.Bind == eType){
			m_DynamicUI.BindUI.ShowBindUI(true);
			m_DynamicUI.BindUI.ShowRegisterUI(false);
		}else if (BindUIType.Register == eType){
			m_DynamicUI.BindUI.ShowRegisterUI(true);
			m_DynamicUI.BindUI.ShowBindUI(false);
		}else{
			m_DynamicUI.BindUI.ShowBindUI(false);
			m_DynamicUI.BindUI.ShowRegisterUI(false);
		}
	}

	public void OnCloseUI()
	{
		if (null != m_DynamicUI){
			m_DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.BIND);
		}
	}

	public void ShowBindSucc()
	{
		if (null != m_DynamicUI){
			if (null != m_DynamicUI.BindUI){
				if (null != m_DynamicUI.BindUI.Mono){
					// Closes the bind UI 2 seconds later through BindMono's delayed invoke.
					m_DynamicUI.BindUI.Mono.Intervalometer(BindMono.BindMonoInvokeType.CloseUI, 
						2f);
				}
				
			}
		}
	}

	public void ShowRegisterSucc()
	{
		if (null != m_DynamicUI){
			if (null != m_DynamicUI.BindUI){
				// Shows a 2-second tip, then switches back to the bind panel after the same delay.
				MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.REGISTER_SUCC, 2f);
				if (null != m_DynamicUI.BindUI.Mono){
					m_DynamicUI.BindUI.Mono.Intervalometer(BindMono.BindMonoInvokeType.ChangeToBind, 
						2f);
				}
			}
		}
	}

#region ApplyDataToLogic
	public void Send_TempUserBind()
	{
		if (null == m_DynamicUI || null == m_DynamicUI.BindUI){
			return;
		}

		if (string.IsNullOrEmpty(m_DynamicUI.BindUI.BindAccount)){
			m_DynamicUI.BindUI.ShowError(GUIBindMain.EBindRegisterErrorCode.AccountEmpty);
			return;
		}
		if (string.IsNullOrEmpty(m_DynamicUI.BindUI.BindPassword)){
			m_DynamicUI.BindUI.ShowError(GUIBindMain.EBindRegisterErrorCode.PasswordInputError);
			return;
		}

		CSTempUserBindMsg sendMsg = new CSTempUserBindMsg();
		sendMsg.UserName = m_DynamicUI.BindUI.BindAccount;
		sendMsg.Pswd = m_DynamicUI.BindUI.BindPassword;

		// Without a ClientNetwork nothing is sent and IsCanBind stays true.
		if(m_ClienNetwork){
			IsCanBind = false;
			m_ClienNetwork.StartSendMsg(sendMsg);
		}
	}
	
	public void Recv_TempUserBind(Thrift.Protocol.TBase Msg)
	{
		IsCanBind = true;
		// The cast expects the dispatcher to deliver a SCTempUserBindResMsg.
		SCTempUserBindResMsg message = (SCTempUserBindResMsg)Msg;

		// A Result of 1 means the bind succeeded.
		if (message.Result == 1){
			// An immediate-login session becomes a normal login once the temporary account is
			// bound.
			if (GlobalScriptInstanceMgr.Instance._ClientLogin.eLoginType == ClientLogin.LoginType.LOGIN_TYPE_IMMEDIATELY)
			{
				GlobalScriptInstanceMgr.Instance._ClientLogin.eLoginType = ClientLogin.LoginType.LOGIN_TYPE_NORMAL; 
			}

			ShowBindSucc();

			if (null != GlobalScriptInstanceMgr.Instance._ClientLogin)
			{
				GlobalScriptInstanceMgr.Instance._ClientLogin.TemporaryAcc = m_DynamicUI.BindUI.BindAccount;
				GlobalScriptInstanceMgr.Instance._ClientLogin.TemporaryPsw = m_DynamicUI.BindUI.BindPassword;
			}

			// Replaces the last saved login with the bound credentials and persists all user info.
			SaveUserData oSaveUserData = ClientLogin.LastLoginUserData;
			if (oSaveUserData != null)
			{
				oSaveUserData._szAccount = m_DynamicUI.BindUI.BindAccount;
				oSaveUserData._szPassword = m_DynamicUI.BindUI.BindPassword;

				ClientLogin.SaveAllUserInfo();
			}

			if (ControlPlayer.UserInfo != null)
			{
				ControlPlayer.UserInfo.TempUser = false;
			}

			// Pressing OK calls ReconnectCallBack, which starts an automatic reconnect.
			MessageBox.Instance.CreateMessageIdBoxOnlyOk(
				MESSAGE_ID.BIND_RECONNECT, 
				ReconnectCallBack, 
				null);
		}else{
			// Error codes 1 and 2 both show HaveBind. Codes outside 0 to 3 show nothing.
			if (0 == message.ErrorCode){
				m_DynamicUI.BindUI.ShowError(GUIBindMain.EBindRegisterErrorCode.AccountOrPasswordError);
			}else if (1 == message.ErrorCode){
				m_DynamicUI.BindUI.ShowError(GUIBindMain.EBindRegisterErrorCode.HaveBind);
			}else if (2 == message.ErrorCode){
				m_DynamicUI.BindUI.ShowError(GUIBindMain.EBindRegisterErrorCode.HaveBind);
			}else if (3 == message.ErrorCode){
				m_DynamicUI.BindUI.ShowError(GUIBindMain.EBindRegisterErrorCode.BindFaild);
			}
		}

	}

	public void ReconnectCallBack(bool bOK, object param)
	{
		if (null != GlobalScriptInstanceMgr.Instance._ClientLogin){
			GlobalScriptInstanceMgr.Instance._ClientLogin.TryAutoReconnect();
		}
	}

	public void RecvCheckRegisterAccount(bool bIsSucc)
	{
		if (null == m_DynamicUI || null == m_DynamicUI.BindUI){
				return;
		}

		// A false availability result is shown as the name being already registered.
		if (!bIsSucc){
			m_DynamicUI.BindUI.ShowError(GUIBindMain.EBindRegisterErrorCode.Registered);
		}
		
	}

	public void RecvRegisterAccount(bool bIsSucc)
	{
		// Success skips the BindUI check because ShowRegisterSucc runs its own null checks.
		if (bIsSucc){
			ShowRegisterSucc();
		}else{
			if (null == m_DynamicUI || null == m_DynamicUI.BindUI){
				return;
			}
			m_DynamicUI.BindUI.ShowError(GUIBindMain.EBindRegisterErrorCode.RegisterFaild);
		}
	}
	
#endregion
}
