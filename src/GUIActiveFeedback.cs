/*
 * Sets up the feedback page: a feedback text input on one page, and mobile and email inputs on a
 * second page. OnInitMainUI locates each input's label and records its background's final position
 * and scale through GetFinalUIPostion and GetFinalUIScale. It also gives each input's
 * AutoSetCtrlPosByTouchKeyboard the ActiveMenu object as its target. The three string properties
 * read and write the label texts, returning empty and ignoring writes when a label was not found.
 * OnFocus hides the shared chat widget while the chat UI is open.
 */
using System;
using UnityEngine;

public class GUIActiveFeedback : GUIBase
{
	private UILabel m_FeedBackLabel = null;
	private UILabel m_MobileLabel = null;
	private UILabel m_EmailLabel = null;

	private GameObject m_ActiveMenu = null;
	private Vector3    m_FeedBackPos;
	private Vector3    m_FeedBackScale;
	private Vector3    m_MobilePos;
	private Vector3    m_MobileScale;
	private Vector3    m_EMailPos;
	private Vector3    m_EMailScale;
	private Vector3    m_ActiveMenuPos;

	public GUIActiveFeedback()
	{
	}

	public override void OnInitMainUI( AssetBundle AssetData )
	{
		if ( null == m_UIObject ) 
		{
			return;
		}
		    
		// This menu object is passed to each input's AutoSetCtrlPosByTouchKeyboard and may be
		// null.
		m_ActiveMenu = GlobalScriptInstanceMgr.Instance._DynamicUI.GetUIObj( GUIDefines.UI_ASSET_ID.ActiveMenu );

		if( null != m_ActiveMenu )
		{
			m_ActiveMenuPos = m_ActiveMenu.transform.localPosition;
		}

		GameObject    objTemp   = null;
		GameObject    uiInputObj = null;
		UIInput       input     = null;

		m_FeedBackPos = Vector3.zero;
		m_MobilePos   = Vector3.zero;
		m_EMailPos    = Vector3.zero;
		m_ActiveMenuPos = Vector3.zero;

		// Lookups use GameObject.Find on an absolute path built from the UI hierarchy root and
		// this UI object's name, so they find nothing if the object is renamed or placed under a
		// different parent.
		objTemp = GameObject.Find( GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Page1/Input/Label" );
		if (objTemp != null)
		{
			m_FeedBackLabel = objTemp.GetComponent<UILabel>();
		}
		objTemp = GameObject.Find( GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Page1/Input/Background" );
		if( null != objTemp )
		{
			m_FeedBackPos = GetFinalUIPostion( objTemp );
			m_FeedBackScale = GetFinalUIScale( objTemp );
		}
		uiInputObj = GameObject.Find( GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Page1/Input" );
		if (uiInputObj != null)
		{
			// The keyboard target is set only when the object carries both a UIInput and an
			// AutoSetCtrlPosByTouchKeyboard.
			input = uiInputObj.GetComponent<UIInput>();
			if (input != null)
			{
				AutoSetCtrlPosByTouchKeyboard setCtrlPos = uiInputObj.GetComponent<AutoSetCtrlPosByTouchKeyboard>();
				if( setCtrlPos != null )
				{
					setCtrlPos.SetTargetObj( m_ActiveMenu );
				}
			}
		}		

		objTemp = GameObject.Find( GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Page2/Mobile/Input/Label" );
		if (objTemp != null)
		{
			m_MobileLabel = objTemp.GetComponent<UILabel>();
		}
		objTemp = GameObject.Find( GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Page2/Mobile/Input/Background" );
		if( null != objTemp )
		{
			m_MobilePos = GetFinalUIPostion( objTemp );
			m_MobileScale = GetFinalUIScale( objTemp );
		}
		uiInputObj = GameObject.Find( GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Page2/Mobile/Input" );
		if (uiInputObj != null)
		{
			input = uiInputObj.GetComponent<UIInput>();
			if (input != null)
			{
				AutoSetCtrlPosByTouchKeyboard setCtrlPos = uiInputObj.GetComponent<AutoSetCtrlPosByTouchKeyboard>();
				if( setCtrlPos != null )
				{
					setCtrlPos.SetTargetObj( m_ActiveMenu );
				}
			}
		}

		objTemp = GameObject.Find( GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Page2/Email/Input/Label" );
		if (objTemp != null)
		{
			m_EmailLabel = objTemp.GetComponent<UILabel>();
		}
		objTemp = GameObject.Find( GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Page2/Email/Input/Background" );
		if( null != objTemp )
		{
			m_EMailPos = GetFinalUIPostion( objTemp );
			m_EMailScale = GetFinalUIScale( objTemp );
		}
		uiInputObj = GameObject.Find( GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Page2/Email/Input" );
		if (uiInputObj != null)
		{
			input = uiInputObj.GetComponent<UIInput>();
			if (input != null)
			{
				AutoSetCtrlPosByTouchKeyboard setCtrlPos = uiInputObj.GetComponent<AutoSetCtrlPosByTouchKeyboard>();
				if( setCtrlPos != null )
				{
					setCtrlPos.SetTargetObj( m_ActiveMenu );
				}
			}
		}
	}

	/// <summary>
	/// Drops the label references, so the content properties return empty afterwards.
	/// </summary>
	public override void OnDestroyUI()
	{
		m_FeedBackLabel = null;
		m_MobileLabel = null;
		m_EmailLabel = null;
		m_FeedBackPos = Vector3.zero;
		m_MobilePos   = Vector3.zero;
		m_EMailPos    = Vector3.zero;
		m_ActiveMenuPos    = Vector3.zero;
	}

	public override void OnFocus( object obj )
	{
		// The chat widget is shown only while the CHAT UI is not shown.
		if( GUIBase.m_DynamicUI.IsUIShow( GUIDefines.UI_ASSET_ID.CHAT ) )
		{
			PublicUIMgr.Instance.ShowChatWidget = false;
		}
		else
		{
			PublicUIMgr.Instance.ShowChatWidget = true;
		}
	}

	/// <summary>
	/// Text is read from the input's label; it is empty when that label was not found at init.
	/// </summary>
	public String FeedBackContent
	{
		get
		{
			if (m_FeedBackLabel == null)
				return String.Empty;
			return m_FeedBackLabel.text;
		}
		set
		{
			if (m_FeedBackLabel == null)
				return;
			m_FeedBackLabel.text = value;
		}
	}

	public String MobileContent
	{
		get
		{
			if (m_MobileLabel == null)
				return String.Empty;
			return m_MobileLabel.text;
		}
		set
		{
			if (m_MobileLabel == null)
				return;
			m_MobileLabel.text = value;
		}
	}

	public String EmailContent
	{
		get
		{
			if (m_EmailLabel == null)
				return String.Empty;
			return m_EmailLabel.text;
		}
		set
		{
			if (m_EmailLabel == null)
				return;
			m_EmailLabel.text = value;
		}
	}
}
