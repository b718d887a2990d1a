/*
 * Validates one field of the registration form, chosen by type: 0 for account, 1 for password, 2
 * for password confirmation. Checks run when the input loses focus or is submitted, and they write
 * their verdicts into ClientLogin's Register…Right and PasswordRight flags. A valid submit on the
 * account or password field moves focus to the next input.
 */
using UnityEngine;
using System.CodeDom.Compiler;
using System.Text.RegularExpressions;

public class RegisterAccEvent: MonoBehaviour
{
	public int type;

	private DynamicUI m_DynamicUI;
	private ClientLogin m_ClientLogin;
	void Start()
	{
		GameObject entireObj = GameObject.Find("/CommonScript/GameLogic");
		if (null != entireObj)
		{
			m_DynamicUI = entireObj.GetComponent<DynamicUI>();
		}

		GameObject clientNetWork = GameObject.Find("/CommonScript/ClientNetwork");
		if (null != clientNetWork)
		{
			m_ClientLogin = clientNetWork.GetComponent<ClientLogin>();
		}

		// Hooks focus changes so that leaving the field also validates it.
		UIInput currInput = currUIInput;
		if (null != currInput)
		{
			currInput.onFocus = OnFocus;
		}
	}

	UIInput currUIInput
	{
		get
		{
			return gameObject.GetComponent<UIInput>();
		}
	}

	void OnInputProcess(string szText, bool isSubmit)
	{
		UIInput currInput = currUIInput;
		if (type == 0)
		{
			CheckAccount(szText);
			// Assumes m_ClientLogin was found, since it is read here without a check. For type 2
			// focus never moves.
			if (isSubmit && m_ClientLogin.RegisterAccRight && null != currInput && null != currInput.nextFocusInput)
			{
				currInput.nextFocusInput.selected = true;
			}
		}
		else if (type == 1)
		{
			CheckPassword(szText);
			if (isSubmit && m_ClientLogin.RegisterPswRight && null != currInput && null != currInput.nextFocusInput)
			{
				currInput.nextFocusInput.selected = true;
			}
		}
		else if (type == 2)
		{
			CheckPasswordConfirm(szText);
		}
	}

	void OnSubmit(string szText)
	{
		OnInputProcess(szText, true);
	}

	void OnFocus(bool bIsSelect, string szText)
	{
		// Only losing focus triggers validation; gaining focus does nothing.
		if (!bIsSelect)
		{
			OnInputProcess(szText, false);
		}
	}

#region 检测合法性
	
	void CheckAccount(string szAccount)
	{
		// Empty input shows a tip and leaves the flags as they were.
		if (string.IsNullOrEmpty(szAccount))
		{
			MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.ACCOUNT_EMPTY);
			return;
		}

		// Accepts 6 to 20 lowercase letters, digits or underscores: "player_01" passes, while
		// "Player1" fails on the capital. A format match sets the flag before the server's
		// availability reply arrives through CheckAccountCallback.
		Regex reg = new Regex(@"^[a-z0-9_]{6,20}$");
		if (reg.IsMatch(szAccount))
		{
			m_ClientLogin.RegisterAccRight = true;
			URLParams Params = new URLParams();
			Params.Callback = m_ClientLogin.CheckAccountCallback;
			HttpUtil.Instance.RequestUrl("http://passport.game.example/user/verify?name=" + szAccount, Params);
		}
		else
		{
			m_ClientLogin.RegisterAccRight = false;
			m_ClientLogin.ShowError(GUILogin.REGISTER_ERROR_CODE.AccFromatErr);
		}
	}

	void CheckPassword(string szPassword)
	{
		if (string.IsNullOrEmpty(szPassword))
		{
			MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.PASSWORD_EMPTY);
			return;
		}

		// Uses the same format rule as accounts. The verdict also sets PasswordRight, which the
		// confirmation check later overwrites.
		Regex reg = new Regex(@"^[a-z0-9_]{6,20}$");
		if (reg.IsMatch(szPassword))
		{
			if (m_ClientLogin)
			{
				m_ClientLogin.RegisterPswRight = true;
				m_ClientLogin.PasswordRight = true;
			}
		}
		else
		{
			if (m_ClientLogin)
			{
				m_ClientLogin.RegisterPswRight = false;
				m_ClientLogin.PasswordRight = false;
				m_ClientLogin.ShowError(GUILogin.REGISTER_ERROR_CODE.PswFromatErr);
			}
		}
	}

	void OnPasswordConfirmSubmit(string szText)
	{
		if (null == m_DynamicUI || m_DynamicUI.LoginUI == null)
		{
			return;
		}

		// The check is skipped while LoginUI's repeated password is empty.
		if (string.IsNullOrEmpty(m_DynamicUI.LoginUI.RegisterRePsw))
			return;
		
		CheckPasswordConfirm(szText);
	}

	void CheckPasswordConfirm(string szPassword)
	{
		if (null == m_DynamicUI || m_DynamicUI.LoginUI == null)
		{
			return;
		}

		if (string.IsNullOrEmpty(szPassword))
		{
			MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.PASSWORD_EMPTY);
			return;
		}

		// Compares against the password currently in LoginUI, so a later edit of the first
		// password is not rechecked here.
		if (m_DynamicUI.LoginUI.RegisterPsw == szPassword)
		{
			if (m_ClientLogin)
			{
				m_ClientLogin.RegisterRePswRight = true;
				m_ClientLogin.PasswordRight = true;
			}
		}
		else
		{
			if (m_ClientLogin)
			{
				m_ClientLogin.PasswordRight = false;
				m_ClientLogin.RegisterRePswRight = false;
				m_ClientLogin.ShowError(GUILogin.REGISTER_ERROR_CODE.RePswFromatErr);
			}
		}
	}

	#endregion
}
