/*
 * Bind dialog that finds its account and password labels and copies their text into
 * SeverBandLogin.Instance when asked.
 */
using UnityEngine;
using System;

public class GUIBandUI : GUIBase
{
	private UILabel m_AccountUI;
	private UILabel m_PassWordUI;
	
	public override void OnInitMainUI(AssetBundle AssetData)
	{
		m_AccountUI = NGUITools.FindChildComponent<UILabel>(m_UIObject,m_strUIRoot+"/Main/Login/Account/AccountInput/Label");
		m_PassWordUI = NGUITools.FindChildComponent<UILabel>(m_UIObject,m_strUIRoot+"/Main/Login/Password/PasswordInput/Label");
	}
	
	public override void OnDestroyUI()
	{		
	}

	public override void OnFocus(System.Object obj)
	{

	}
	
    #region Bind

	public void getAccount()
	{
		// Each getter does nothing if OnInitMainUI did not find the label, which leaves the
		// earlier stored value in place.
		if (null == m_AccountUI)
			return;
		SeverBandLogin.Instance.BindAccount = m_AccountUI.text;
	}
	
	public void getPassWord()
	{
		if (null == m_PassWordUI)
			return;
		SeverBandLogin.Instance.BindPassWord = m_PassWordUI.text;
	}
	
    #endregion
}
