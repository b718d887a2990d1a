/*
 * Runs the friends screen: on init it registers two event handlers, finds its tab buttons, panels
 * and tip widgets under the MainUI object by hierarchy path, and hides the voice mail, search, tag
 * and no-info views. It then notifies FriendLogicMain and moves the controlled player away.
 * OnDestroyUI undoes these steps. The visibility properties are its working interface: showing a
 * list or panel also fires the matching tab button's OnClick, while hiding only hides. Every
 * member null-checks the looked-up widgets, so a missing child makes that member do nothing rather
 * than throw.
 */
using UnityEngine;

public class GUIFriendMain : GUIBase
{
	//--------------主界面背景-----
	private GameObject cboMainUI;
	
	/// <summary>
	/// Filled in OnInitMainUI with MainUI's local position raised by 100 on y.
	/// </summary>
	private Vector3 vBackgroundPos;

	//---------------按钮---------------
	private FriendMainBtnEvent btnAttentionMain;	//关注按钮
	private FriendMainBtnEvent btnFriendMain;		//好友按钮
	private FriendMainBtnEvent btnRelationMain;	//关系按钮
	private FriendMainBtnEvent btnDanceMain;		//舞伴按钮
	private FriendMainBtnEvent btnClsoeFriend;    //密友按钮
	private FriendMainBtnEvent btnLover;		    //情侣按钮
	private FriendMainBtnEvent btnSearchMain;		//搜索按钮
	private FriendMainBtnEvent btnVoiceMain;		//语音箱按钮
	
	//---------------界面部分-----------
	private FriendListPanel cboFriendListPanel;
	private NewFriendVoiceMailCountTip newVoiceCount;
    
    /// <summary>
    /// Static, so it outlives this screen instance; OnSelectFriendTag writes it whenever a
    /// PlayerTagSelectTag event arrives.
    /// </summary>
    public static int SearchFriendTag;
    public static string SearchFriendName;
	
	private FriendVoiceMailBoxPanel cboFriendVoiceMailBox;
	
	private FriendSearchPanel cboFriendSearchPanel;

	private FriendInfoDetail cboFriendInfoDetails;
	
	//--------------标签--------------
	private PlayerTagSummary cboMyTag;
	private PlayerTagSelectPanel cboPlayerTagSelectPanel;
	
	//--------------无信息提示-------
	private GameObject objNoInfoTip;
	private UILabel txtNoInfoTip;
	private UISprite spNoInfoTip;
	
	/// <summary>
	/// Holds the controlled player's position from before this screen opened, so OnDestroyUI can
	/// put the player back.
	/// </summary>
	private Vector3 vOldControlPlayerPos = Vector3.zero;
	
	public override void OnInitMainUI (AssetBundle AssetData)
	{
		// These two registrations are paired with the UnRegisterEvent calls in OnDestroyUI, which
		// pass the same handlers.
		EventMgr.Instance.RegisterEvent(EEventType.PlayerTagSelectTag, OnSelectFriendTag);
		EventMgr.Instance.RegisterEvent(EEventType.Friend_ShowNoInfoTip, OnShowNoInfoTip);
		cboMainUI = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + ((UnityEngine.Object)m_UIObject).name + "/MainUI");

		if (null != cboMainUI)
		{
			vBackgroundPos = cboMainUI.transform.localPosition;
			//-------appear pos---------
			vBackgroundPos.y += 100f;
		}
		
		// Each path must match the prefab hierarchy exactly, spelling included; a wrong path
		// leaves the field null and that tab's button is never clicked.
		btnFriendMain = NGUITools.FindChildComponent<FriendMainBtnEvent>(cboMainUI, "SelectionArea/BtnPanel/Grid/01Friends/Button");
		btnAttentionMain = NGUITools.FindChildComponent<FriendMainBtnEvent>(cboMainUI, "SelectionArea/BtnPanel/Grid/02Attention/Button");
		btnDanceMain = NGUITools.FindChildComponent<FriendMainBtnEvent>(cboMainUI, "SelectionArea/BtnPanel/Grid/03Dance/Button");
		btnRelationMain = NGUITools.FindChildComponent<FriendMainBtnEvent>(cboMainUI, "SelectionArea/BtnPanel/Grid/04Jiaohu/Button");
		btnClsoeFriend = NGUITools.FindChildComponent<FriendMainBtnEvent>(cboMainUI, "SelectionArea/BtnPanel/Grid/05CloseFriend/Button");
		btnLover = NGUITools.FindChildComponent<FriendMainBtnEvent>(cboMainUI, "SelectionArea/BtnPanel/Grid/06Lover/Button");
		btnSearchMain = NGUITools.FindChildComponent<FriendMainBtnEvent>(cboMainUI, "SelectionArea/BtnPanel/Grid/05Search/Button");
		btnVoiceMain = NGUITools.FindChildComponent<FriendMainBtnEvent>(cboMainUI, "SelectionArea/BtnPanel/Grid/06VioceBox/Button");
		
		cboFriendListPanel = NGUITools.FindChildComponent<FriendListPanel>(cboMainUI, "FriendPanel");
		cboFriendInfoDetails = NGUITools.FindChildComponent<FriendInfoDetail>(cboMainUI, "FriendPanel/Detail");
		cboFriendVoiceMailBox = NGUITools.FindChildComponent<FriendVoiceMailBoxPanel>(cboMainUI, "VoiceMailPanel");
		newVoiceCount = NGUITools.FindChildComponent<NewFriendVoiceMailCountTip>(cboMainUI, "SelectionArea/BtnPanel/Grid/06VioceBox/CountTip");
		// Hiding goes through the property, and a false value never triggers the voice button's
		// OnClick, so initialisation selects no tab.
		VoiceMailBoxVisible = false;
		
		cboFriendSearchPanel = NGUITools.FindChildComponent<FriendSearchPanel>(cboMainUI, "SearchPanel");
		SearchPanelVisible = false;
		
		//---------------标签相关----------------
		cboMyTag = NGUITools.FindChildComponent<PlayerTagSummary>(cboMainUI, "FriendTagPanel/MyTagGroup/Tag");
		cboPlayerTagSelectPanel = NGUITools.FindChildComponent<PlayerTagSelectPanel>(cboMainUI, "FriendTagPanel");
		FriendTagSelectVisible = false;
		
		//------------无信息提示-------------------
		objNoInfoTip = NGUITools.FindChild(cboMainUI, "NoInfoTip");
		txtNoInfoTip = NGUITools.FindChildComponent<UILabel>(cboMainUI, "NoInfoTip/TxtTip");
		spNoInfoTip = NGUITools.FindChildComponent<UISprite>(cboMainUI, "NoInfoTip/SpriteTip");
		if (null != objNoInfoTip)
		{
			objNoInfoTip.SetActive(false);
		}
		
		// Called only after all widgets are looked up, so logic callbacks that reach back into
		// this screen find them.
		FriendLogicMain.Instance.OnUIInit();
	
		vOldControlPlayerPos = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.gameObject.transform.localPosition;
		GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.gameObject.transform.localPosition = new Vector3(0, 0, 1000);
	}
	
	public override void OnDestroyUI()
	{
		EventMgr.Instance.UnRegisterEvent(EEventType.PlayerTagSelectTag, OnSelectFriendTag);
		EventMgr.Instance.UnRegisterEvent(EEventType.Friend_ShowNoInfoTip, OnShowNoInfoTip);
		
		GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.gameObject.transform.localPosition = vOldControlPlayerPos;
	
		cboMainUI = null;
		cboFriendListPanel = null;
		cboFriendVoiceMailBox = null;
		cboFriendSearchPanel = null;
		cboFriendInfoDetails = null;
		
		// The voice message cache is saved before FriendLogicMain is told the UI closed.
		FriendLogicMain.Instance.SaveVoiceMsgCache(false);
		
		FriendLogicMain.Instance.OnUIClose();
	}
	
	public override void OnFocus (object obj)
	{
		// The shared chat widget is shown only while the chat UI is not open.
		if (GUIBase.m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT))
		{
			PublicUIMgr.Instance.ShowChatWidget = false;
		}
		else
		{
			PublicUIMgr.Instance.ShowChatWidget = true;
		}
	}

	public override EBackgroundState showBackgroundState {
		get {
			return EBackgroundState.Show;
		}
	}
	
	// 好友列表相关
	public bool FriendListPanelVisible
	{
		get
		{
			// A missing panel reads as hidden.
			return null == cboFriendListPanel ? false : cboFriendListPanel.Visible;
		}
		
		set
		{
			if (null != cboFriendListPanel)
			{
				cboFriendListPanel.Visible = value;
			}
		}
	}
	
	//点击关注头像框后相关
	public bool AttentionListVisible
	{
		// Setter only: showing clicks the Attention tab button first, then shows the list filtered
		// to Attention; hiding skips the click.
		set
		{
			//隐藏/显示好友列表
			if (value && null != btnAttentionMain)
			{
				btnAttentionMain.OnClick();
			}
			
			//显示/好友列表
			if (null != cboFriendListPanel)
			{
				cboFriendListPanel.SetFriendListVisible(value, EFriendType.Attention);
			}
		}
	}
	
	//点击好友头像框后相关
	public bool FriendListVisible
	{
		set
		{
			//隐藏/显示好友列表
			if (value && null != btnFriendMain)
			{
				btnFriendMain.OnClick();
			}
			
			//显示/好友列表
			if (null != cboFriendListPanel)
			{
				cboFriendListPanel.SetFriendListVisible(value, EFriendType.Friend);
			}
		}
	}
	
	//点击舞伴头像框后相关
	public bool DanceListVisible
	{
		set
		{
			//隐藏/显示好友列表
			if (value && null != btnDanceMain)
			{
				btnDanceMain.OnClick();
			}
			
			//显示/好友列表
			if (null != cboFriendListPanel)
			{
				cboFriendListPanel.SetFriendListVisible(value, EFriendType.Dance);
			}
		}
	}
	
	//点击关系头像框后相关
	public bool RelationListVisible
	{
		set
		{
			//隐藏/显示好友列表
			if (value && null != btnRelationMain)
			{
				btnRelationMain.OnClick();
			}
			
			//显示/好友列表
			if (null != cboFriendListPanel)
			{
				cboFriendListPanel.SetFriendListVisible(value, EFriendType.Relation);
			}
		}
	}
    
    public bool CloseFriendVisible
    {
        set
        {
			// Showing clicks the close-friend tab, but the close-friend UI opens only when the
			// count is above zero; with a count of 0 only the tab is selected. Hiding always calls
			// CloseUI.
			if (value)
			{
				if (null != btnClsoeFriend)
				{
					btnClsoeFriend.OnClick();
				}
				
				if (CloseFriendLogicMain.Instance.MyCloseFreiendCount > 0)
				{
					CloseFriendLogicMain.Instance.OpenUI();
				}
			}
			else
			{
				CloseFriendLogicMain.Instance.CloseUI();
			}
        }
    }
    
    public bool LoverVisible
    {
        set
        {
			if (value)
			{
				if (null != btnLover)
				{
					btnLover.OnClick();
				}
				
				// As with close friends, the lover UI opens only when IsHaveLover is true.
				if (LoverLogicMain.Instance.IsHaveLover)
				{
					LoverLogicMain.Instance.OpenUI();
				}
			}
			else
			{
				LoverLogicMain.Instance.CloseUI();
			}
        }
    }
	
	/// <summary>
	/// Every assignment here is false, so no tab button OnClick fires; this only hides the list
	/// views and closes the close-friend and lover UIs.
	/// </summary>
	public void HideAll()
	{
		FriendListPanelVisible = false;
		
		AttentionListVisible = false;
		FriendListVisible = false;
		DanceListVisible = false;
		RelationListVisible = false;
		CloseFriendVisible = false;
		LoverVisible = false;
	}
	
	public bool FriendDetailVisible
	{
		get
		{
			// Reads activeInHierarchy rather than Visible, so this is false while any parent is
			// inactive, even after Visible was set to true.
			return null == cboFriendInfoDetails ? false : cboFriendInfoDetails.gameObject.activeInHierarchy;
		}
		
		set
		{
			if (null != cboFriendInfoDetails)
			{
				cboFriendInfoDetails.Visible = value;
			}
		}
	}
	
	public bool FriendTagSelectVisible
	{
		get
		{
			return null == cboPlayerTagSelectPanel ? false : cboPlayerTagSelectPanel.gameObject.activeInHierarchy;
		}
		
		set
		{
			if (null != cboPlayerTagSelectPanel)
			{
				if (value)
				{
					// The tag panel is rebuilt before it becomes visible, so it shows current data
					// when it appears.
					cboPlayerTagSelectPanel.InitTagPanel();
				}
				cboPlayerTagSelectPanel.Visible = value;
			}
			
			if (value && null != cboMyTag)
			{	
				ZenmeTec.BusinessCardInfo selfBusinessCardInfo = GlobalScriptInstanceMgr.selfBusinessCardInfo;
				
				if (selfBusinessCardInfo != null)
                {
                    // A TagId of 0 means no tag, so the summary is hidden; for TagId 5 it is shown
                    // with the PlayerTag that the data loader returns for 5.
                    if (selfBusinessCardInfo.TagId == 0)
                    {
                        cboMyTag.gameObject.SetActive(false);
                    }                
                    else
                    {
                        cboMyTag.gameObject.SetActive(true);
                        PlayerTag cboPlayerTag = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerTag((int)selfBusinessCardInfo.TagId);
                        cboMyTag.SetTag(cboPlayerTag, true);
                    }                
                }			
			}
		}
	}
	
	public FriendVoiceMailBoxPanel voiceMailBoxPanel
	{
		get
		{
			return cboFriendVoiceMailBox;
		}
	}
	
	public bool VoiceMailBoxVisible
	{
		get
		{
			return null == cboFriendVoiceMailBox ? false : cboFriendVoiceMailBox.gameObject.activeInHierarchy;
		}
		
		set
		{
			if (null != cboFriendVoiceMailBox)
			{
				// The panel is shown or hidden first, and the voice tab is clicked only when
				// showing.
				cboFriendVoiceMailBox.SetVisible(value);
			}
			
			if (value && null != btnVoiceMain)
			{
				btnVoiceMain.OnClick();
			}
		}
	}
	
	public int newVoiceMsgCount
	{
		set
		{
			if (null != newVoiceCount)
			{
				newVoiceCount.Count = value;
			}
			
			if (null != newVoiceCount)
			{
				// The tip shows only for positive counts: 3 shows "3", while 0 or a negative value
				// hides it.
				newVoiceCount.Visible = 0 < value;
			}
		}
	}
	
	public FriendSearchPanel searchPanel
	{
		get
		{
			return cboFriendSearchPanel;
		}
	}
	
	public bool SearchPanelVisible
	{
		get
		{
			return null == cboFriendSearchPanel ? false : cboFriendSearchPanel.gameObject.activeInHierarchy;
		}
		
		set
		{
			if (null != cboFriendSearchPanel)
			{
				cboFriendSearchPanel.Visible = value;
			}
			
			if (value && null != btnSearchMain)
			{
				btnSearchMain.OnClick();
			}
		}
	}
	
	public long CurrSelFriendCharId
	{
		get
		{
			// 0 when there is no detail panel.
			return null == cboFriendInfoDetails ? 0 : cboFriendInfoDetails.CharId;
		}
	}
	
	public string CurrSelFriendName
	{
		get
		{
			return null == cboFriendInfoDetails ? string.Empty : cboFriendInfoDetails.Name;
		}
	}
	
	public void SetFriendDetails(ZenmeTec.BusinessCardInfo detail)
	{
		if (null != cboFriendInfoDetails)
		{
			// A null detail hides the panel, but ShowFriendDetail is still called with that null.
			cboFriendInfoDetails.Visible = (null != detail);
			cboFriendInfoDetails.ShowFriendDetail(detail);
		}
	}
	
	public void ShowNoInfoTip(bool show, EFriendUIPage page)
	{
		if (objNoInfoTip != null)
		{
			objNoInfoTip.SetActive(show);
		}
		
		if (show)
		{
			// Defaults to the Attention message, so a page not matched below shows that text. The
			// sprite name is fixed for every page.
			MESSAGE_ID msgId = MESSAGE_ID.FRIEND_NO_ATTENTION_TIP;
			EFriendType friendType = FriendLogicMain.Instance.CurrentFriendType;
			string spriteName = "Emotion1";
			if (page == EFriendUIPage.Attention)
			{
				msgId = MESSAGE_ID.FRIEND_NO_ATTENTION_TIP;
			}
			else if (page == EFriendUIPage.Friend)
			{
				msgId = MESSAGE_ID.FRIEND_NO_FRIEND_TIP;
			}
			else if (page == EFriendUIPage.VoiceMailBox)
			{
				msgId = MESSAGE_ID.FRIEND_NO_VOICE_BOX_TIP;
			}
			else if (page == EFriendUIPage.Relation)
			{
				msgId = MESSAGE_ID.FRIEND_NO_RELATION_TIP;
			}
			else if (page == EFriendUIPage.Dance)
			{
				msgId = MESSAGE_ID.FRIEND_NO_DANCE_TIP;
			}
			else if (page == EFriendUIPage.Search)
			{
				msgId = MESSAGE_ID.FRIEND_SEARCH_FRIEND_TIP;
			}
			else if (page == EFriendUIPage.CloseFriend)
			{
				msgId = MESSAGE_ID.CLOSE_FRIEND_NO_FREIEND_TIP;
			}
			else if (page == EFriendUIPage.Lover)
			{
				msgId = MESSAGE_ID.LOVER_NO_FREIEND_TIP;
			}
			
			if (null != txtNoInfoTip)
			{
				txtNoInfoTip.text = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(msgId);
			}
			
			if (null != spNoInfoTip && null != txtNoInfoTip)
			{
				// Places the sprite left of the label: with a relative width of 10, label scale x
				// 20 (width 200), label x 0 and sprite scale x 40, xpos = 0 - (100 + 40) = -140.
				Vector2 relativeSize = txtNoInfoTip.textRelativeSize;
				float txtWidth = relativeSize.x * txtNoInfoTip.cachedTransform.localScale.x;
				float xpos = txtNoInfoTip.gameObject.transform.localPosition.x;
				xpos -= (txtWidth / 2 + spNoInfoTip.gameObject.transform.localScale.x);
				
				// The sprite's scale was read above, before MakePixelPerfect runs, so the offset
				// uses the size from before this sprite name was applied.
				spNoInfoTip.spriteName = spriteName;
				spNoInfoTip.MakePixelPerfect();
				Vector3 vPos = spNoInfoTip.gameObject.transform.localPosition;
				vPos.x = xpos;
				spNoInfoTip.gameObject.transform.localPosition = vPos;
			}
		}
	}
	
	private void OnShowNoInfoTip(object param)
	{
		// The event parameter must be a boxed bool; any other type makes this cast throw
		// InvalidCastException.
		bool show = (bool)param;
		ShowNoInfoTip(show, FriendLogicMain.Instance.CurrentFriendPage);
		if (show)
		{
			// Showing the tip also clears and hides the friend detail panel.
			SetFriendDetails(null);
		}
	}
	
	public void DestroyFriendDetails()
	{
	}
	
	private void OnSelectFriendTag(object param)
	{
		// The event parameter must be a boxed int.
		SearchFriendTag = (int)param;
	}
}
