/*
 * Handles focus and button events for the account bind and register panels, showing errors through
 * the bind UI reached from the GameLogic object's DynamicUI. When an input field loses focus, the
 * public type field selects which check runs. Account availability checks and registrations go out
 * as HTTP requests. Their callbacks only record a result kind and a success flag. Update then
 * passes that result to the BindLogic singleton on a later frame and resets both fields. Button
 * handlers forward straight to BindLogic.
 */
using UnityEngine;
using System.Collections;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using System.Net;

public class BindEvent : MonoBehaviour
{
	/// <summary>
	/// Selects the check run on focus loss: 2 is the account name, 3 the password, 4 the password
	/// confirmation; any other value runs no check.
	/// </summary>
	public int type;

	private DynamicUI m_DynamicUI = null;
	/// <summary>
	/// Pending result written by the HTTP callbacks and consumed by Update, which resets it to NONE
	/// and m_bSucc to false.
	/// </summary>
	private EBindEventType m_eBindType = EBindEventType.NONE;
	private bool m_bSucc = false;
	public enum EBindEventType
	{
		NONE,
		CHECK_ACCOUNT,
		REGISTER_ACCOUNT,
	};

	void Start()
	{
		
		GameObject gameLogic = GameObject.Find("/CommonScript/GameLogic");
		if (null!=gameLogic){
			m_DynamicUI = gameLogic.GetComponent<DynamicUI>();
		}

		UIInput input = gameObject.GetComponent<UIInput>();
		if (null != input){
			// Checks run through OnFocus, which ignores focus gain.
			input.onFocus = OnFocus;
		}
	}

	void OnFocus(bool bIsSelect, string szText)
	{
		if (!bIsSelect){
			if (2 == type){
				CheckRegisterAccount(szText);
			}else if (3 == type){
				CheckRegisterPassword(szText);
			}else if (4 == type){
				CheckRegisterRePassword(szText);
			}
		}
	}
	
	void CheckRegisterAccount(string szText)
	{
		// Without DynamicUI or its BindUI there is nowhere to show errors, so no check runs.
		if (null == m_DynamicUI || null == m_DynamicUI.BindUI){
				return;
		}
		if (string.IsNullOrEmpty(szText)){
			m_DynamicUI.BindUI.ShowError(GUIBindMain.EBindRegisterErrorCode.AccountEmpty);
			return;
		}
		
		// Accepts 6 to 20 lowercase letters, digits or underscores: "abc_12" passes, while "Abc"
		// fails on both case and length.
		Regex regexAccount = new Regex("^[a-z0-9_]{6,20}$");
		if (regexAccount.IsMatch(szText)){
			URLParams urlParams = new URLParams();
			urlParams.Callback = CheckAccountCallback;
			// The reply goes to CheckAccountCallback, which only stores it for Update.
			HttpUtil.Instance.RequestUrl("http://passport.example/user/verify?name=" + szText, urlParams);
		}else{
			m_DynamicUI.BindUI.ShowError(GUIBindMain.EBindRegisterErrorCode.AccountFormError);
		}
	}

	public void CheckAccountCallback(HttpStatusCode statusCode,Hashtable tabel, ArrayList list)
	{
		// A null table leaves no pending result, so BindLogic never hears about this check.
		if (null == tabel){
			return;
		}
		m_bSucc = false;
		string key = "valid";
		if (tabel.ContainsKey(key)){
			// Only the text "Y" counts as valid. A missing key leaves the flag false.
			m_bSucc = tabel[key].ToString() == "Y" ? true : false;
		}

		m_eBindType = EBindEventType.CHECK_ACCOUNT;
	}

	void Update()
	{
		// Forwards at most one pending result per frame. A second callback before the next frame
		// overwrites the first.
		switch(m_eBindType){
			case EBindEventType.CHECK_ACCOUNT:
				BindLogic.Instance.RecvCheckRegisterAccount(m_bSucc);
				m_eBindType = EBindEventType.NONE;
				m_bSucc = false;
				break;

			case EBindEventType.REGISTER_ACCOUNT:
				BindLogic.Instance.RecvRegisterAccount(m_bSucc);
				m_eBindType = EBindEventType.NONE;
				m_bSucc = false;
				break;

			default:
				break;
		}
	}
	
	void CheckRegisterPassword(string szText)
	{
		if (null == m_DynamicUI || null == m_DynamicUI.BindUI){
				return;
		}
		if (string.IsNullOrEmpty(szText)){
			m_DynamicUI.BindUI.ShowError(GUIBindMain.EBindRegisterErrorCode.PasswordEmpty);
			return;
		}
		
		// Passwords use the same 6 to 20 lowercase, digit or underscore rule as account names.
		Regex regexAccount = new Regex("^[a-z0-9_]{6,20}$");
		if (!regexAccount.IsMatch(szText)){
			m_DynamicUI.BindUI.ShowError(GUIBindMain.EBindRegisterErrorCode.PasswordFormError);
		}
		
	}

	void CheckRegisterRePassword(string szText)
	{
		if (null == m_DynamicUI || null == m_DynamicUI.BindUI){
				return;
		}
		if (string.IsNullOrEmpty(szText)){
			m_DynamicUI.BindUI.ShowError(GUIBindMain.EBindRegisterErrorCode.PasswordEmpty);
			return;
		}
		
		// Compares the confirmation with the password currently held by the bind UI.
		if (m_DynamicUI.BindUI.RegisterPassword != szText){
			m_DynamicUI.BindUI.ShowError(GUIBindMain.EBindRegisterErrorCode.RePasswordError);
		}
	}

	void OnClickBindAccount()
	{
		BindLogic.Instance.Send_TempUserBind();
	}
	
	void OnClickRegisterAccount()
	{
		BindLogic.Instance.OnChangeUI(BindLogic.BindUIType.Register);
	}

	void OnCloseUI()
	{
		BindLogic.Instance.OnCloseUI();
	}

	/// <summary>
	/// Submit checks emptiness and matching again, because the focus-loss checks only show errors
	/// and do not stop this click.
	/// </summary>
	void OnClickRegister()
	{
		if (null == m_DynamicUI || null == m_DynamicUI.BindUI){
			return;
		}
		
		if (string.IsNullOrEmpty(m_DynamicUI.BindUI.RegisterAccount)){
			m_DynamicUI.BindUI.ShowError(GUIBindMain.EBindRegisterErrorCode.AccountEmpty);
			return;
		}
		if (string.IsNullOrEmpty(m_DynamicUI.BindUI.RegisterPassword) || 
			string.IsNullOrEmpty(m_DynamicUI.BindUI.RegisterRePassword)){
			m_DynamicUI.BindUI.ShowError(GUIBindMain.EBindRegisterErrorCode.PasswordEmpty);
			return;
		}

		if (m_DynamicUI.BindUI.RegisterPassword != m_DynamicUI.BindUI.RegisterRePassword){
			m_DynamicUI.BindUI.ShowError(GUIBindMain.EBindRegisterErrorCode.RePasswordError);
			return;
		}

		// Both password and repassword take RegisterPassword, which the check above has already
		// found equal to RegisterRePassword.
		string strUrl = "http://passport.example/user/lpRegister?" +
			"name=" + System.Uri.EscapeDataString(m_DynamicUI.BindUI.RegisterAccount) +
			"&password=" + System.Uri.EscapeDataString(m_DynamicUI.BindUI.RegisterPassword) +
			"&repassword=" + System.Uri.EscapeDataString(m_DynamicUI.BindUI.RegisterPassword) +
			"&user_agree=1" +
			"&needCaptcha=N" +
			"&f=" + GlobalValue.GameFValue;

		URLParams urlParams = new URLParams();
		urlParams.Callback = RegisterAccountCallback;
		HttpUtil.Instance.RequestUrl(strUrl, urlParams);
	}

	public void RegisterAccountCallback(HttpStatusCode statusCode, Hashtable tabel, ArrayList list)
	{
		// Unlike the account check, a null table is passed on as a failed registration.
		if (null == tabel){
			m_bSucc = false;
			m_eBindType = EBindEventType.REGISTER_ACCOUNT;
			return;
		}

		m_bSucc = false;
		string key = "result";
		if (tabel.ContainsKey(key)){
			// Only the text "true" counts as success.
			m_bSucc = tabel[key].ToString() == "true" ? true : false;
		}

		m_eBindType = EBindEventType.REGISTER_ACCOUNT;
	}
	
	void OnClickCancel()
	{
		BindLogic.Instance.OnChangeUI(BindLogic.BindUIType.Bind);
	}
}
