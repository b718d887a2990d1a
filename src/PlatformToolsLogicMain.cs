/*
 * Manages the in-game web view. When a page must appear in the WebViewUI and none is shown yet,
 * OpenWebUrl first asks the server for the URL list. Recv_GetUrlMsg then creates the UI, and
 * OnWebUIOpen marks the page shown and calls OpenCurrentUrl. OpenCurrentUrl opens the explicit URL
 * or the list entry whose id matches, using the pending URL, id and need-UI flag stored by
 * OpenWebUrl. Recharge pages put user values into a payment URL and send a query for successful
 * orders when the page closes.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

using ZenmeTec;
using GUIDefines;


public class PlatformToolsLogicMain  {
	
	public List<URLInfo> m_UrlInfoList = null;
	GUIWebView m_WebviewUI = null;
	
	/// <summary>
	/// Used only when m_CallBackUrl is empty.
	/// </summary>
	int m_CallBackUrlId = 0;
	string m_CallBackUrl = string.Empty;

	static PlatformToolsLogicMain s_Instance = null;
	
	/// <summary>
	/// Created lazily; Init runs once on first access and looks up the CommonScript scene objects,
	/// so those must exist by then.
	/// </summary>
	public static PlatformToolsLogicMain Instance {
		get {
			if( s_Instance == null ) {
				s_Instance = new PlatformToolsLogicMain();
				s_Instance.Init();
			}
			return s_Instance;
		}
	}
	
	int m_Left;
	int m_Top;
	int m_Right;
	int m_Bottom;
	/// <summary>
	/// True from OnWebUIOpen until OnDestroyWebPage.
	/// </summary>
	bool m_bWebPageShow = false;

	/// <summary>
	/// When false, OpenCurrentUrl opens the page without needing or updating the WebViewUI.
	/// </summary>
	bool m_bNeedUI = false;
	
	/// <summary>
	/// Set by OpenRechargeUrl; CloseWebPage sends an order query while it is set and then clears
	/// it.
	/// </summary>
	bool m_bOpenRecharge = false;
	
	WeiboPlatform m_WeiboPlatform = null;
	
	ClientNetwork m_ClientNetwork = null;
	
	DynamicUI m_DynamicUI = null;
			
	public bool OpenRecharge{
		set{
			m_bOpenRecharge = value;
		}
		get{
			return m_bOpenRecharge;
		}
	}
	
	public void Init() {
		
		// 获取公用的GameLogic
		GameObject _gameobj = GameObject.Find("/CommonScript/GameLogic");
		if(_gameobj != null)
		{
			m_DynamicUI = _gameobj.GetComponent<DynamicUI>();
			m_WebviewUI = m_DynamicUI.WebViewUI;
		}
		
		// 获取ClientNetwork的引用
		GameObject clientNetworkObj = GameObject.Find("/CommonScript/ClientNetwork");
		if(clientNetworkObj != null)
		{
			m_ClientNetwork = clientNetworkObj.GetComponent<ClientNetwork>();
		}
		if(m_WeiboPlatform == null)
		{
			m_WeiboPlatform = new WeiboPlatform();
			m_WeiboPlatform.Init();
		}
	}
	
	void SetMargin(int left, int top, int right, int bottom)
	{

		m_Left = left;
		m_Top = top;
		m_Right = right;
		m_Bottom = bottom;
		// The platform wrapper is created here as well if Init did not create it.
		if(m_WeiboPlatform == null)
		{
			m_WeiboPlatform = new WeiboPlatform();
			m_WeiboPlatform.Init();
		}
		
		m_WeiboPlatform.SetMargin(m_Left,m_Top,m_Right,m_Bottom);
	}
	
	// 发送获取Url的协议。
	public void Send_GetUrlMsg()
	{
		if(null == m_ClientNetwork)
		{
			return;
		}
		CSGetUrlInfoMsg msg = new CSGetUrlInfoMsg();
		m_ClientNetwork.StartSendMsg(msg);
	}
	
	// 接收字符url的回调
	public void Recv_GetUrlMsg(SCUrlInfoMsg msg)
	{
		// A missing or empty server list falls back to the client config's URL list.
		if(null == msg.UrlInfoList || msg.UrlInfoList.Count == 0)
		{
			m_UrlInfoList = GlobalScriptInstanceMgr.Instance._DataLoader.GetClientCfg().GetUrlList();
		}else{
			m_UrlInfoList = msg.UrlInfoList;
		}
		
		m_DynamicUI.CreateUI(UI_ASSET_ID.WebViewUI, GUIBase.EUIShowType.PopChild);
	}
	
	// 打开相应Url
	public void OpenWebUrl(string url,bool bOpenUI)
	{
		m_CallBackUrl = url;
		m_CallBackUrlId = 0;
		m_bNeedUI = bOpenUI;
		//如果网页没有打开则发送协议获取Url
		if(!m_bWebPageShow && m_bNeedUI)
		{
			Send_GetUrlMsg();
		}else{
			OpenCurrentUrl();
		}
	}
	
	public void OpenWebUrl(int id)
	{
		m_CallBackUrl = string.Empty;
		m_CallBackUrlId = id;
		m_bNeedUI = true;
		//如果网页没有打开则发送协议获取Url
		if(!m_bWebPageShow)
		{
			Send_GetUrlMsg();
		}else{
			OpenCurrentUrl();
		}
	}
	
	public void OnWebUIOpen()
	{
		m_WebviewUI = m_DynamicUI.WebViewUI;
		
		if(m_WebviewUI == null)
		{
			return;
		}
		
		m_bWebPageShow = true;
		
		m_WebviewUI.RefreshUrlBtns(m_UrlInfoList);
		OpenCurrentUrl();
	}
	
	public void OpenCurrentUrl()
	{
		if(m_WeiboPlatform == null)
		{
			return;
		}
		
		// Nothing opens while the UI is needed but not created yet; OnWebUIOpen calls this again
		// later.
		if(m_bNeedUI && m_WebviewUI == null)
		{
			return;
		}
		
		if(!string.IsNullOrEmpty(m_CallBackUrl))
		{
			m_WeiboPlatform.OpenWebUrl(m_CallBackUrl);
			
			if(m_bNeedUI)
			{
				// -1 leaves no list button selected for an explicit URL.
				m_WebviewUI.SetCurrentIndex(-1);
			}
		}else{
			if(null != m_UrlInfoList)
			{
				//设置当前选中的url按钮
				if(m_bNeedUI)
					m_WebviewUI.SetCurrentIndex(m_CallBackUrlId);
				
				//打开相应的Url
				URLInfo url = null;
				// If several entries share the id, the last one wins.
				foreach(URLInfo info in m_UrlInfoList)
				{
					if(info.Id == m_CallBackUrlId)
					{
						url = info;
					}
				}
				
				if(null != url)
				{
					m_WeiboPlatform.OpenWebUrl(url.Url);
				}
			}
		}
	}
	
	public void OpenRechargeUrl(string price)
	{
		GameObject pObj = GameObject.Find("/CommonScript/UCChannel");
		if(null != pObj)
		{
			UcChannelEvent webEvent = pObj.GetComponent<UcChannelEvent>();
			if(webEvent != null)
			{	
				webEvent.StartTick();
			}
		}
		
		string url = string.Empty;
		// 非正式的地址
		if(!CommonDefines.IsDevVersion())
		{
			url = "https://mpay.dancegame.example/pay/display?uid=[userId]&sid=[tCookie]&terminal=[terminal]&amount=[amount]&serverDomain=[serverDomain]";
		}else{
			url = "https://beta.dancegame.example/pay/display?uid=[userId]&sid=[tCookie]&terminal=[terminal]&amount=[amount]&serverDomain=[serverDomain]";
		}
		// A cookie and a nonzero account id are required; without them the method returns after
		// starting the tick and opens nothing.
		if(null == ControlPlayer.UserInfo ||
			string.IsNullOrEmpty(ControlPlayer.UserInfo.Cookie) ||
			ControlPlayer.UserInfo.AccountId == 0)
			return;
			
		url = url.Replace("[tCookie]", ControlPlayer.UserInfo.Cookie);
		url = url.Replace("[userId]", ControlPlayer.UserInfo.AccountId.ToString());
		url = url.Replace("[serverDomain]", GlobalValue.Domain);
		url = url.Replace("[terminal]", "android");

		if( !string.IsNullOrEmpty(price) ){
			url = url.Replace("[amount]", price);
		}else{
			// An empty price removes the whole amount parameter.
			url = url.Replace("&amount=[amount]", string.Empty);
		}
		
		OpenWebUrl(url, true);
		
		OpenRecharge = true;
	}
	
	// 关闭当前打开的网页
	public void CloseWebPage()
	{
		if(OpenRecharge){
			CSQueryRechargeSuccOrderMsg msg = new CSQueryRechargeSuccOrderMsg();
			GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
			
		}
		OpenRecharge = false;
		m_DynamicUI.DestroyUI(UI_ASSET_ID.WebViewUI);
	}
	
	// 当网页关闭时
	public void OnDestroyWebPage()
	{
		if(m_WeiboPlatform != null)
		{
			m_WeiboPlatform.CloseWebView();
		}
		
		m_bWebPageShow = false;
	}
	
	// 查询网页是否打开
	public bool IsWebPageShow()
	{
		return m_bWebPageShow;
	}
	
	// 重置Webview的位置
	public void ResetMargin(Transform webTrans)
	{
		if(webTrans != null)
		{
			int screenHeight = GlobalScriptInstanceMgr.Instance._UIAutoAlignRoot.GetRootHeight();
			int screenWidth = GlobalScriptInstanceMgr.Instance._UIAutoAlignRoot.GetRootWidth();
			
			//得到Position
			Vector3 pos = webTrans.localPosition;
			//得到大小
			Vector3 size = webTrans.localScale;
			//计算Webview的边界
			int left = screenWidth/2 + (int)pos.x - (int)size.x/2;
			int right = screenWidth/2+ (int)pos.x + (int)size.x/2;
			int top = screenHeight/2 - (int)pos.y - (int)size.y/2;
			int bottom = screenHeight/2 - (int)pos.y + (int)size.y/2;
			
			//由于分辨率和实际界面在屏幕之间有一定的距离，所以除去距离得到准确的值
			float scale = (size.x-size.y)/size.x;
			left = (left );
			right = (screenWidth - right);
			
			top = (top);
			bottom = (screenHeight - bottom);
			
			//设置边界
			SetMargin(left,top,right,bottom);
		}
	}
	
}
