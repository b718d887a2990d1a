/*
 * Drives the main chat window: a contact list on the left, message content in the middle, and an
 * input bar at the bottom with channel, voice/text and emotion controls. OnInitMainUI subscribes
 * to chat and match-room events, caches scene objects and their initial positions and scales, and
 * sets the starting visibility of each part. OnDestroyUI restores the chat widget and mini-chat
 * flags, saves contacts and removes the same subscriptions. Most event handlers forward to the
 * ChatFriendPanel or edit the shared UIInput. Layout helpers move the bottom bar, the name label
 * and the channel list relative to those cached initial values.
 */
using UnityEngine;

/*
 * 聊天主窗口
 * 左边: 碰友列表
 * 右边：聊天内容
 * 下边：输入聊天内容
 */
public class GUIChatMain : GUIBase 
{
    /// <summary>
    /// Runs once when the window is built. It registers every handler that OnDestroyUI later
    /// unregisters, then looks up scene objects. Initial positions and scales are cached before
    /// anything moves, because MoveChatTo and ShowRoomChannel rebuild the layout from these values
    /// instead of shifting it step by step.
    /// </summary>
    public override void OnInitMainUI(AssetBundle AssetData)
    {
		EventMgr.Instance.RegisterEvent(EEventType.ChatPanelSizeChange,OnSizeChange);
		EventMgr.Instance.RegisterEvent(EEventType.Chat_UpdateTitle, new HandleEvent(UpdateChatTo));
		EventMgr.Instance.RegisterEvent(EEventType.MatchRoom_UpdateLeaderRight, new HandleEvent(UpdateLeader));
        EventMgr.Instance.RegisterEvent(EEventType.HelpUIOpen, new HandleEvent(SliderHelpOpen));
        EventMgr.Instance.RegisterEvent(EEventType.HelpUIClose, new HandleEvent(SliderClose));
        EventMgr.Instance.RegisterEvent(EEventType.Chat_SwitchSoundTest, new HandleEvent(SwitchSoundTest));
		EventMgr.Instance.RegisterEvent(EEventType.Chat_SelectInput, new HandleEvent(SelectInput));
		EventMgr.Instance.RegisterEvent(EEventType.Chat_SetInput, new HandleEvent(SetInput));
		EventMgr.Instance.RegisterEvent(EEventType.Chat_ClearInput, new HandleEvent(ClearInput));
		EventMgr.Instance.RegisterEvent(EEventType.Chat_UpdateLeaderInfo, new HandleEvent(UpdateLorderInfo));
		EventMgr.Instance.RegisterEvent(EEventType.Chat_DelEmotionInput, new HandleEvent(DelEmotionInput));
        EventMgr.Instance.RegisterEvent(EEventType.MatchRoom_UpdateObserverCount, new HandleEvent(UpdateObserverCount));
		EventMgr.Instance.RegisterEvent(EEventType.Chat_ChatToList, new HandleEvent(UpdateChatToList));
		EventMgr.Instance.RegisterEvent(EEventType.Chat_AddChatToList, new HandleEvent(AddChatTolist));
		EventMgr.Instance.RegisterEvent(EEventType.Chat_DelChatToList, new HandleEvent(DelChatToList));
		EventMgr.Instance.RegisterEvent(EEventType.Chat_UpdateChatToList, new HandleEvent(UpdateChatList));
		EventMgr.Instance.RegisterEvent(EEventType.Chat_SelectChatToList, new HandleEvent(SelectChatList));
		EventMgr.Instance.RegisterEvent(EEventType.Chat_ChatToType, new HandleEvent(OnSetChatToType));
		EventMgr.Instance.RegisterEvent(EEventType.Chat_RefreshChatToListPostion, new HandleEvent(OnRefreshChatToListPostion));
		EventMgr.Instance.RegisterEvent(EEventType.Chat_SendMsg, new HandleEvent(OnSendMsg));
		EventMgr.Instance.RegisterEvent(EEventType.Chat_LockMsgUpdate, new HandleEvent(OnLockMsgUpdate));
		// The bottom bar starts in its resting position, so the first UpKeyboardByEmotion call is
		// the one that takes effect.
		m_bKeyboardUp = false;

        m_BottomChatPanel = GameObject.Find(m_strUIRoot + "/Main/Bottom");
        m_DetailGroup = GameObject.Find(m_strUIRoot + "/Main/DetailGroup");
        m_DetailUpGroup = GameObject.Find(m_strUIRoot + "/Main/DetailGroup/UpGroup");
        m_DetailDownGroup = GameObject.Find(m_strUIRoot + "/Main/DetailGroup/DownGroup");
        m_ListAddFriendBtn = GameObject.Find(m_strUIRoot + "/Main/DetailGroup/DownGroup/Button2");

        m_BSwitchText = GameObject.Find(m_strUIRoot + "/Main/Bottom/SoundButton/Text");
        m_BSwitchSound = GameObject.Find(m_strUIRoot + "/Main/Bottom/SoundButton/Sound");
        m_BPrivateChatText = GameObject.Find(m_strUIRoot + "/Main/Bottom/PrivateChat");
        m_BWorldChatText = GameObject.Find(m_strUIRoot + "/Main/Bottom/WorldChat");
        m_BTextInputBtn = GameObject.Find(m_strUIRoot + "/Main/Bottom/Input");
        m_BSoundInputBtn = GameObject.Find(m_strUIRoot + "/Main/Bottom/SpeakButton");
		m_objLorderGroup = GameObject.Find(m_strUIRoot + "/Main/FriendsArea/LorderGroup");
		m_objStaticBack = GameObject.Find(m_strUIRoot + "/Main/Back");
		m_BSendMsgBtn = GameObject.Find(m_strUIRoot + "/Main/Bottom/Chat/DeliverButton");
		m_BEmotionBtn = GameObject.Find(m_strUIRoot + "/Main/Bottom/Chat/ExpressionButton");
		m_SliderBtn = GameObject.Find(m_strUIRoot+"/Main/SlideButton");
		m_LeaderButtons = GameObject.Find(m_strUIRoot + "/Main/FriendsArea/LorderGroup/Lorder/Buttons");
		m_ChatType_Buttons = GameObject.Find(m_strUIRoot + "/Main/RightButtons");
        m_objChatChannelList = GameObject.Find(m_strUIRoot + "/Main/Bottom/Channel");
		m_objRoomChannel = GameObject.Find(m_strUIRoot + "/Main/Bottom/Channel/Grid/2Room");

        // The input label's starting local position is the base that MoveChatTo offsets when a
        // whisper target name is shown.
        m_InputLabelObj = GameObject.Find(m_strUIRoot + "/Main/Bottom/Input/Obj");
        if (null != m_InputLabelObj)
        {
            m_InitInputLabelPos = m_InputLabelObj.transform.localPosition;
        }

        if (null != m_BTextInputBtn)
        {
            m_InitInputPos = m_BTextInputBtn.transform.localPosition;
        }

		// The background array is indexed by the int value of EChatType. Only slots 0, 1, 3 and 4
		// are filled here, and they map to buttons in a different order (slot 1 is Button3, slot 3
		// is Button1). Slots 2 and 5 stay null and are skipped by the null checks in
		// ClearChatTypeState and SetCurrentChatType.
		m_bgChatType[0] = NGUITools.FindChildComponent<UISlicedSprite>(m_UIObject, "Main/RightButtons/Button0/Background");
		m_bgChatType[1] = NGUITools.FindChildComponent<UISlicedSprite>(m_UIObject, "Main/RightButtons/Button3/Background");
		m_bgChatType[3] = NGUITools.FindChildComponent<UISlicedSprite>(m_UIObject, "Main/RightButtons/Button1/Background");
		m_bgChatType[4] = NGUITools.FindChildComponent<UISlicedSprite>(m_UIObject, "Main/RightButtons/Button2/Background");
		// Each filled slot has a normal sprite name and a selected sprite name at the same index.
		m_bgChatTypeNor[0] = "Button1";
		m_bgChatTypeNor[1] = "Button4";
		m_bgChatTypeNor[3] = "Button2";
		m_bgChatTypeNor[4] = "Button3";
		m_bgChatTypeSel[0] = "Button1_1";
		m_bgChatTypeSel[1] = "Button4_1";
		m_bgChatTypeSel[3] = "Button2_1";
		m_bgChatTypeSel[4] = "Button3_1";

        m_LorderInfo.Init(m_strUIRoot + "/Main/FriendsArea/LorderGroup/Lorder");

		GameObject obj = null;

		obj = GameObject.Find(m_strUIRoot + "/Main/Bottom/Input/Background");
		if(null != obj)
		{
			m_InputBackSprite = obj.GetComponent<UISlicedSprite>();
			if(null != m_InputBackSprite)
			{
				m_InitInputBackScale = m_InputBackSprite.gameObject.transform.localScale;
			}
		}

        obj = GameObject.Find(m_strUIRoot + "/Main/FriendsArea/LorderGroup/Lorder/Top/ObserverCount");
        if (null != obj)
        {
            m_ObserverCount = obj.GetComponent<UILabel>();
        }

		// The grid's starting position and the background's starting scale are the full-size
		// layout. ShowRoomChannel shrinks the list from these values.
		obj = GameObject.Find(m_strUIRoot + "/Main/Bottom/Channel/Grid");
		if(null != obj)
		{
			m_InitChannelGridPos = obj.transform.localPosition;
			m_ChannelGrid = obj.GetComponent<UIGrid>();
		}

		obj = GameObject.Find(m_strUIRoot + "/Main/Bottom/Channel/Back/FriendsBack");
		if(null != obj)
		{
			m_ChannelListBack = obj.GetComponent<UISprite>();
			m_InitChannelBackScale = obj.transform.localScale;
		}

		obj = GameObject.Find(m_strUIRoot + "/Main/Bottom/CurrChatPanel/ChatChannel");
		if(null != obj)
		{
			m_ChannelSprite = obj.GetComponent<UISprite>();
		}

        obj = GameObject.Find(m_strUIRoot + "/Main/FriendsArea/MatchRoomPos/FriendListClipPanelMatchRoom");
        if (null != obj)
        {
            UIPanel FriendPanel = obj.GetComponent<UIPanel>();
            if (null != FriendPanel)
            {
                GUIChatMain.vFriendPanelOrigClipRangeMatchRoom = FriendPanel.clipRange;
            }
        }

		obj = GameObject.Find("/CommonScript/Chat");
		if(null != obj)
		{
			m_PlayerChat = obj.GetComponent<PlayerChat>();
		}

		obj = GameObject.Find(m_strUIRoot + "/Main/Bottom/Input/Name");
		if(null != obj)
		{
			m_ChatToLabel = obj.GetComponent<UILabel>();
		}

        if (null != m_BTextInputBtn)
        {
            m_TChatInput = m_BTextInputBtn.GetComponent<UIInput>();
            
        }

        if (null != m_TChatInput)
        {
            m_TChatInput.onFocus = OnFocus;
            // Typed input is capped at 50 characters.
            m_TChatInput.maxChars = 50;
        }

		m_PlayerChatPanel = NGUITools.FindChildComponent<PlayerChatPanel>(m_UIObject,"Main/MiddleArea");
		if(null != m_PlayerChatPanel)
		{
			m_PlayerChatPanel.InitCtrl();
		}

		m_ChatFriendPanel = NGUITools.FindChildComponent<ChatFriendPanel>(m_UIObject, "Main/FriendsArea");
		if (null != m_ChatFriendPanel)
		{
			m_ChatFriendPanel.InitCtrl();
		}

		m_LockFlagObj = NGUITools.FindChild(m_UIObject, "Main/Lock");
		m_LockFlag = NGUITools.FindChildComponent<UISprite>(m_UIObject, "Main/Lock/LockButton/Sprite");

		m_ChatSliderCtrlDir = NGUITools.FindChild(m_UIObject, "Main/SlideButton");
		m_vChatSliderCtrlClosePos = NGUITools.FindChild(m_UIObject, "Main/SlideButtonClosePos").transform.localPosition;
		m_vMatchSliderCtrlPos = NGUITools.FindChild(m_UIObject, "Main/MatchSlideButtonClosePos").transform.localPosition;
		m_ChatSliderCtrl = NGUITools.FindChildComponent<ChatSliderCtrl>(m_UIObject, "Main/SlideButton");
        if (null != m_ChatSliderCtrl)
        {
            m_ChatSliderCtrl.InitCtrl();
        }

        // The chat widget flag is saved here and then forced off while this window is open.
        // OnDestroyUI writes the saved value back.
        m_bIsShowChatWidget = PublicUIMgr.Instance.ShowChatWidget;
        m_ChatReturnFunc = PublicUIMgr.Instance.FunReturn;
        PublicUIMgr.Instance.ShowChatWidget = false;
		if (null != m_BottomChatPanel)
		{
			m_BottomChatPanelOffset = m_BottomChatPanel.transform.localPosition;
		}

        // Send and emotion buttons start hidden. SwitchSoundTest shows them only in text-input
        // mode.
        if (null != m_BSendMsgBtn)
        {
            m_BSendMsgBtn.SetActive(false);
        }
        if (null != m_BEmotionBtn)
        {
            m_BEmotionBtn.SetActive(false);
        }

        if (null != m_DetailGroup)
        {
            m_DetailGroup.SetActive(false);
        }

		// In an invite room the room chat group and the leader info are prepared. Otherwise the
		// room channel entry and the leader group are hidden, which also shrinks the channel list
		// to three rows.
		if (MatchRoom.Instance.InInviteRoom)
		{
            MatchRoom.Instance.InitChatGroup();
            UpdateLorderInfo(null);
		}
		else
		{
			ShowRoomChannel = false;
			ShowLorderGroup = false;
		}

        // The dance-group channel entry is hidden when the server's guild switch is off.
        obj = GameObject.Find(m_strUIRoot + "/Main/Bottom/Channel/Grid/6DanceGroup");
        if (null != obj && !ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.Guild))
        {
            obj.SetActive(false);
        }
        
        if (null != m_PlayerChat)
        {
            m_PlayerChat.OnInitChatMainUI();
        }

        PublicUIMgr.Instance.ShowMiniChat = false;

		// UpdateLeader runs after the channel is known, so the leader group's visibility matches
		// the current channel. The position updates that follow align the side groups with the
		// slider control.
		UpdateLeader(null);

        // With the web setting on, chat power is announced as on. OnDestroyUI sends the matching
        // off.
        if (SysSettingsLogic.Instance.SysSettingData.IsSwitch(ESysSwitch.Web))
        {
            SysSettingsLogic.Instance.SendChatPower(true);
        }

		UpdateChannelPos();
		UpdateLorderPos();
        UpdateObserverCount(null);
    }

	/// <summary>
	/// Tears the window down in the reverse direction from OnInitMainUI: it restores the saved
	/// widget flag, deselects the input, saves contact info, releases the leader info, decides
	/// whether the mini chat should reappear, clears the default whisper target and unregisters
	/// every event handler.
	/// </summary>
	public override void OnDestroyUI()
	{
        PublicUIMgr.Instance.ShowChatWidget = m_bIsShowChatWidget;

		if(null != TChatInput)
		{
			// Sends OnSelect(false) to the input object so that it leaves the selected state.
			// DontRequireReceiver stops the call from failing when nothing handles it.
			TChatInput.SendMessage("OnSelect", false, SendMessageOptions.DontRequireReceiver);
		}

		ChatContactInfoMgr.Instance.SaveAllContactInfo();

		m_LorderInfo.Destory();

		// Inside an invite room, the mini chat comes back for an observer. For a non-observer it
		// comes back only when the room is not dancing and the match-room main UI exists and is
		// showing.
		if(MatchRoom.Instance.InInviteRoom)
		{
			if(m_PlayerControl.IsObserver(m_PlayerControl.ControlPlayer.CharId))
			{
				PublicUIMgr.Instance.ShowMiniChat = true;
			}
            else if (MatchRoom.Instance.RoomState != MatchRoom.ERoomState.Dancing
                && null != GlobalScriptInstanceMgr.Instance._DynamicUI.MatchRoomMainUI
                && GlobalScriptInstanceMgr.Instance._DynamicUI.MatchRoomMainUI.IsShow())
            {
				PublicUIMgr.Instance.ShowMiniChat = true;
			}
		}

		PlayerChat.Instance.DefaultChatId = 0;
		PlayerChat.Instance.defWhisperName = string.Empty;

		EventMgr.Instance.UnRegisterEvent(EEventType.Chat_ChatToList, new HandleEvent(UpdateChatToList));
		EventMgr.Instance.UnRegisterEvent(EEventType.Chat_AddChatToList, new HandleEvent(AddChatTolist));
		EventMgr.Instance.UnRegisterEvent(EEventType.Chat_DelChatToList, new HandleEvent(DelChatToList));
        EventMgr.Instance.UnRegisterEvent(EEventType.HelpUIOpen, new HandleEvent(SliderHelpOpen));
        EventMgr.Instance.UnRegisterEvent(EEventType.HelpUIClose, new HandleEvent(SliderClose));
		EventMgr.Instance.UnRegisterEvent(EEventType.ChatPanelSizeChange, new HandleEvent(OnSizeChange));
		EventMgr.Instance.UnRegisterEvent(EEventType.Chat_UpdateTitle, new HandleEvent(UpdateChatTo));
		EventMgr.Instance.UnRegisterEvent(EEventType.MatchRoom_UpdateLeaderRight, new HandleEvent(UpdateLeader));
        EventMgr.Instance.UnRegisterEvent(EEventType.Chat_SwitchSoundTest, new HandleEvent(SwitchSoundTest));
		EventMgr.Instance.UnRegisterEvent(EEventType.Chat_SelectInput, new HandleEvent(SelectInput));
		EventMgr.Instance.UnRegisterEvent(EEventType.Chat_DelEmotionInput, new HandleEvent(DelEmotionInput));
        EventMgr.Instance.UnRegisterEvent(EEventType.MatchRoom_UpdateObserverCount, new HandleEvent(UpdateObserverCount));
		EventMgr.Instance.UnRegisterEvent(EEventType.Chat_SetInput, new HandleEvent(SetInput));
		EventMgr.Instance.UnRegisterEvent(EEventType.Chat_UpdateChatToList, new HandleEvent(UpdateChatList));
		EventMgr.Instance.UnRegisterEvent(EEventType.Chat_SelectChatToList, new HandleEvent(SelectChatList));
		EventMgr.Instance.UnRegisterEvent(EEventType.Chat_ClearInput, new HandleEvent(ClearInput));
		EventMgr.Instance.UnRegisterEvent(EEventType.Chat_UpdateLeaderInfo, new HandleEvent(UpdateLorderInfo));
		EventMgr.Instance.UnRegisterEvent(EEventType.Chat_ChatToType, new HandleEvent(OnSetChatToType));
		EventMgr.Instance.UnRegisterEvent(EEventType.Chat_RefreshChatToListPostion, new HandleEvent(OnRefreshChatToListPostion));
		EventMgr.Instance.UnRegisterEvent(EEventType.Chat_SendMsg, new HandleEvent(OnSendMsg));
		EventMgr.Instance.UnRegisterEvent(EEventType.Chat_LockMsgUpdate, new HandleEvent(OnLockMsgUpdate));

        if (SysSettingsLogic.Instance.SysSettingData.IsSwitch(ESysSwitch.Web))
        {
            SysSettingsLogic.Instance.SendChatPower(false);
        }
	}

	/// <summary>
	/// A static flag, so IsVisiableChannelList reports the last requested channel-list visibility
	/// across instances.
	/// </summary>
	private static bool m_bVisiableChannelList = false;

    /// <summary>
    /// Selecting the window keeps the floating chat widget switched off.
    /// </summary>
    public override void OnFocus(object obj)
    {
        PublicUIMgr.Instance.ShowChatWidget = false;
    }

	void UpdateChatToList(object obj)
	{
		if(null == m_ChatFriendPanel)
		{
			return;
		}

		m_ChatFriendPanel.UpdateChatToList(obj);
	}

    void UpdateObserverCount(object obj)
    {
        if (null == m_ObserverCount)
        {
            return;
        }

        // Formats the observer count as current over maximum, for example "3/8".
        m_ObserverCount.text = MatchRoom.Instance.GetObserverCount().ToString() + "/"
            + MatchRoom.Instance.MaxMemberCount.ToString();
    }

	void AddChatTolist(object obj)
	{
		if(null == m_ChatFriendPanel)
		{
			return;
		}

		m_ChatFriendPanel.AddChatToList(obj);
	}

	void UpdateChatList(object obj)
	{
		if(null == m_ChatFriendPanel)
		{
			return;
		}

		m_ChatFriendPanel.UpdateChaToList(obj);
	}

	void SelectChatList(object obj)
	{
		if(null == m_ChatFriendPanel)
		{
			return;
		}

		m_ChatFriendPanel.SelectChaToList(obj);
	}

    /// <summary>
    /// Handles the help UI closing. It currently does nothing.
    /// </summary>
    void SliderClose(object obj)
    {

    }

    void SliderHelpOpen(object obj)
    {
        if (null == m_ChatSliderCtrl)
        {
            return;
        }

        m_ChatSliderCtrl.OnHelpUIOpen(obj);
    }

	void DelChatToList(object obj)
	{
		if(null == m_ChatFriendPanel)
		{
			return;
		}

		m_ChatFriendPanel.DelChatToList(obj);
	}

    /// <summary>
    /// The input's focus callback is assigned in OnInitMainUI. It currently does nothing.
    /// </summary>
    void OnFocus(bool bIsSelect, string input)
    {
    }

	void SelectInput(object obj)
	{
		if(null == m_TChatInput)
		{
			return;
		}

		m_TChatInput.selected = true;
	}

	/// <summary>
	/// The event argument must be a boxed bool. False switches the bar to voice mode: the speak
	/// button and the switch's Text icon are shown, and the text input, send and emotion buttons
	/// are hidden. True does the opposite.
	/// </summary>
	void SwitchSoundTest(object obj)
	{
		bool bInput = (bool)obj;

		if(!bInput)
		{
			if( null != m_BSwitchSound )
			{
				m_BSwitchSound.SetActive(false);
			}

			if( null != m_BSwitchText )
			{
				m_BSwitchText.SetActive(true);
			}

			if( null != m_BSoundInputBtn )
			{
				m_BSoundInputBtn.SetActive(true);
			}

			if( null != m_BTextInputBtn )
			{
				m_BTextInputBtn.SetActive(false);
			}

            if (null != m_BSendMsgBtn)
            {
                m_BSendMsgBtn.SetActive(false);
            }
            if (null != m_BEmotionBtn)
            {
                m_BEmotionBtn.SetActive(false);
            }
		}
		else
		{
			if( null != m_BSwitchSound )
			{
				m_BSwitchSound.SetActive(true);
			}

			if( null != m_BSwitchText )
			{
				m_BSwitchText.SetActive(false);
			}

			if( null != m_BSoundInputBtn )
			{
				m_BSoundInputBtn.SetActive(false);
			}

			if( null != m_BTextInputBtn )
			{
				m_BTextInputBtn.SetActive(true);
			}

            if (null != m_BSendMsgBtn)
            {
                m_BSendMsgBtn.SetActive(true);
            }
            if (null != m_BEmotionBtn)
            {
                m_BEmotionBtn.SetActive(true);
            }
		}

		// Only the whisper channel shows a target name beside the input, so only then does the
		// input label need to shift. A true argument shifts it and a false argument resets it.
		if(PlayerChat.Instance.ChatChannel == ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER)
		{
			MoveChatTo(bInput);
		}
	}

	/// <summary>
	/// Refreshes the leader info, but only while the player is in an invite room.
	/// </summary>
	void UpdateLorderInfo(object obj)
	{
		if(null == m_LorderInfo)
		{
			return;
		}

		if(MatchRoom.Instance.InInviteRoom)
		{
			m_LorderInfo.SetInfo();
		}
	}

    public GameObject DetailGroup
    {
        get { return m_DetailGroup; }
    }

    public GameObject UpDetail
    {
        get { return m_DetailUpGroup; }
    }

    public GameObject ListAddFriendBtn
    {
        get { return m_ListAddFriendBtn; }
    }

    public GameObject DownDetail
    {
        get { return m_DetailDownGroup; }
    }

	public PlayerChatPanel chatPanel
	{
		get { return m_PlayerChatPanel; }
	}

	public ChatFriendPanel contactPanel
	{
		get { return m_ChatFriendPanel; }
	}

    public GameObject BottomChatPanel
    {
        get { return m_BottomChatPanel; }
    }

	public Vector3 BottomChatPanelOffset
	{
		get { return m_BottomChatPanelOffset; }
	}

    public GameObject BPrivateChatText
    {
        get { return m_BPrivateChatText; }
    }

    public GameObject BWorldChatText
    {
        get { return m_BWorldChatText; }
    }

	public bool isChatChannelPanelShow
	{
		get { return m_bIsChatChannelPanelShow; }
		set { m_bIsChatChannelPanelShow = value; }
	}

	public Vector3 ChatSliderCtrlClosePos
	{
		get { return m_vChatSliderCtrlClosePos; }
	}

	public Vector3 MatchSliderCtrlPos
	{
		get { return m_vMatchSliderCtrlPos; }
	}

	public ChatSliderCtrl chatSliderCtrl
	{
		get { return m_ChatSliderCtrl; }
	}

	/// <summary>
	/// Write-only setter. True rotates the slider's direction arrow 180 degrees around z, and false
	/// resets the rotation to 0.
	/// </summary>
	public bool charSliderMinimum
	{
		set 
		{ 
			float angle = value ? 180 : 0;
			if(m_ChatSliderCtrlDir)
			{
				m_ChatSliderCtrlDir.transform.localRotation = Quaternion.Euler(0, 0, angle);
			}
		}
	}

    public UIInput TChatInput
    {
        get { return m_TChatInput; }
    }

	/// <summary>
	/// Only stores the open flag. The channel argument is not used.
	/// </summary>
	public void ShowChatChannel(ECHAT_CHANNEL ch, bool bShow)
	{
		m_bIsChatChannelPanelShow = bShow;
	}

	//将所有选中状态清空
	private void ClearChatTypeState()
	{
		// Resets all six slots to their normal sprite. Null slots are skipped.
		for(int i = 0; i < 6; ++i)
		{
			if(null != m_bgChatType[i])
			{
				m_bgChatType[i].spriteName = m_bgChatTypeNor[i];
			}
		}
	}

	//设置当前频道状态
	public void SetCurrentChatType(EChatType eType)
	{
		// Values at or above Max are ignored. Otherwise every button is reset first, so only the
		// chosen type shows its selected sprite.
		if(eType >= EChatType.Max)
		{
			return;
		}

		ClearChatTypeState();
		int type = (int)eType;

		if(null != m_bgChatType[type])
		{
			m_bgChatType[type].spriteName = m_bgChatTypeSel[type];
		}
	}

	//设置频道完成
	void OnSetChatToType(object param)
	{
		// The event parameter arrives as a boxed int and is converted to EChatType.
		EChatType eType = (EChatType)(int)param;
		SetCurrentChatType(eType);
	}

	void OnRefreshChatToListPostion(object param)
	{
		m_ChatFriendPanel.UpdateChatToListPostion();
	}

	/// <summary>
	/// Sends only while the input exists and the window is shown. It passes the raw input text and
	/// the current channel to PlayerChat, then closes the emotion selector.
	/// </summary>
	void OnSendMsg(object param)
	{
		if(null == TChatInput || !IsShow())
		{
			return;
		}

		string strInput = TChatInput.text;
		PlayerChat.Instance.OnChatInputOver(strInput, PlayerChat.Instance.ChatChannel);
		EmotionSelector.GetInstance().Show(false);
	}

	/// <summary>
	/// After a size change, each side group is re-aligned with the slider control's vertical
	/// position.
	/// </summary>
	public void OnSizeChange(object objParam)
	{
		UpdateChannelPos();
		UpdateLorderPos();
		UpdateRightButtonsPos();
		UpdateLockButtonsPos();
	}

	void OnLockMsgUpdate(object param)
	{
		bool bLocked = (bool)param;
		if(null != m_LockFlag)
		{
			m_LockFlag.spriteName = bLocked ? "Locked" : "UnLocked";
		}
	}

	void UpdateChannelPos()
	{
	}

	void UpdateLorderPos()
	{
		// Each Update...Pos helper copies the world y of the slider direction object onto a group
		// and keeps that group's own x and z, so the groups move vertically together with the
		// slider.
		if(null != m_objLorderGroup && null != m_ChatSliderCtrlDir)
		{
			m_objLorderGroup.transform.position = new Vector3(m_objLorderGroup.transform.position.x, m_ChatSliderCtrlDir.transform.position.y, m_objLorderGroup.transform.position.z);
		}

		if(null != m_objStaticBack && null != m_ChatSliderCtrlDir)
		{
			m_objStaticBack.transform.position = new Vector3(m_objStaticBack.transform.position.x, m_ChatSliderCtrlDir.transform.position.y, m_objStaticBack.transform.position.z);
		}
	}

	void UpdateRightButtonsPos()
	{
		if(null != m_ChatType_Buttons && null != m_ChatSliderCtrlDir)
		{
			m_ChatType_Buttons.transform.position = new Vector3(m_ChatType_Buttons.transform.position.x, m_ChatSliderCtrlDir.transform.position.y, m_ChatType_Buttons.transform.position.z);
		}
	}

	void UpdateLockButtonsPos()
	{
		if(null != m_LockFlagObj && null != m_ChatSliderCtrlDir)
		{
			Vector3 pos = m_LockFlagObj.transform.position;
			pos.y = m_ChatSliderCtrlDir.transform.position.y;
			m_LockFlagObj.transform.position = pos;
		}
	}

	/// <summary>
	/// The leader group is visible only when the current channel is the room channel and the player
	/// is in an invite room.
	/// </summary>
	void UpdateLeader(object obj)
	{
		if (PlayerChat.Instance.ChatChannel != ECHAT_CHANNEL.CHAT_CHANNEL_ROOM)
        {
            ShowLorderGroup = false;
        }
        else
        {
		    ShowLorderGroup = MatchRoom.Instance.InInviteRoom;
        }
		UpdateChannelPos();
		UpdateLorderPos();
	}

	void ClearInput(object obj)
	{
		if(null == m_TChatInput)
		{
			return;
		}

		m_TChatInput.text = string.Empty;
	}

	void SetInput(object obj)
	{
		if(null == m_TChatInput)
		{
			return;
		}

		string strInputEmt = (string)obj;
		// Appends the event string to the existing input text, for example an emotion tag, rather
		// than replacing the text.
		m_TChatInput.text += strInputEmt;
	}

	/// <summary>
	/// Deletes one trailing bracketed tag. The text must end with ']', and everything from the last
	/// '[' onward is removed. For example, "hi[12]" becomes "hi". Text that does not end in ']', or
	/// has no '[', is left unchanged.
	/// </summary>
	void DelEmotionInput(object obj)
	{
		string strLastInput = m_TChatInput.text;

		if (string.IsNullOrEmpty(strLastInput) || strLastInput[strLastInput.Length - 1] != ']')
		{
			return;
		}

		int id = strLastInput.LastIndexOf('[');
		if (id < 0)
		{
			return;
		}
		strLastInput = strLastInput.Substring(0, id);

		m_TChatInput.text = strLastInput;
	}
	
	void SetMsgCount(object obj)                    
	{

	}

	bool ShowLorderGroup
	{
		get
		{
			if(null == m_objLorderGroup)
			{
				return false;
			}

			return m_objLorderGroup.activeSelf;
		}

		// Setting the group visible also sets the leader buttons' active state to the opposite of
		// MatchRoom.IsLeader(). Every set, visible or not, resets the friend panel so that its
		// layout follows the change.
		set
		{
			if(null == m_objLorderGroup)
			{
				return ;
			}

			m_objLorderGroup.SetActive(value);

			if(value && null != m_LeaderButtons)
			{
				m_LeaderButtons.SetActive(!MatchRoom.Instance.IsLeader());
			}

			if(null != m_ChatFriendPanel)
			{
				m_ChatFriendPanel.ResetPannel();
			}
		}
	}

	/// <summary>
	/// Raises the bottom bar by the emotion panel height and hides the emotion button. The
	/// m_bKeyboardUp guard applies the offset only once. The height is stored so that
	/// DownKeyboardByEmotion subtracts the same amount: with height 200, y rises by 200 and later
	/// falls by 200.
	/// </summary>
	public void UpKeyboardByEmotion(float height)
	{
		if(!m_bKeyboardUp && (UnityEngine.Object)m_BottomChatPanel != (UnityEngine.Object)null)
		{
			m_EmotionHeight = height;
			Vector3 vOffset = m_BottomChatPanel.transform.localPosition;
			vOffset.y += height;
			m_BottomChatPanel.transform.localPosition = vOffset;
			m_bKeyboardUp = true;
			if((UnityEngine.Object)m_BEmotionBtn != (UnityEngine.Object)null)
				m_BEmotionBtn.SetActive(false);
		}
	}

	/// <summary>
	/// Reverses UpKeyboardByEmotion only if it took effect, then shows the emotion button again.
	/// </summary>
	public void DownKeyboardByEmotion()
	{
		if(m_bKeyboardUp)
		{
			Vector3 vOffset = m_BottomChatPanel.transform.localPosition;
			vOffset.y -= m_EmotionHeight;
			m_BottomChatPanel.transform.localPosition = vOffset;
			m_bKeyboardUp = false;			
			if((UnityEngine.Object)m_BEmotionBtn != (UnityEngine.Object)null)
				m_BEmotionBtn.SetActive(true);
		}
	}

	void VisiableChatTypeButn(bool bVisiable)
	{
		if(null == m_ChatType_Buttons)
		{
			return;
		}

		NGUITools.SetActive(m_ChatType_Buttons, bVisiable);
	}

	public static bool IsVisiableChannelList
	{
		get { return m_bVisiableChannelList; }
	}

	/// <summary>
	/// The static flag is updated even when the list object is missing, so IsVisiableChannelList
	/// still reflects the request.
	/// </summary>
	public void VisiableChannelList(bool bVisialbe)
	{
		m_bVisiableChannelList = bVisialbe;

		if(null == m_objChatChannelList)
		{
			return;
		}

		m_objChatChannelList.SetActive(m_bVisiableChannelList);
	}

	/// <summary>
	/// Picks the current-channel sprite, and shows the right-side chat type buttons only for the
	/// world and whisper channels. A channel outside this switch leaves the sprite as it was. The
	/// channel list is closed in every case.
	/// </summary>
	public void SetCurrChannel(ECHAT_CHANNEL ch)
	{
		string strSpriteName = string.Empty;

		switch(ch)
		{
		case ECHAT_CHANNEL.CHAT_CHANNEL_WORLD:
			VisiableChatTypeButn(true);
			strSpriteName = "World";
			break;

		case ECHAT_CHANNEL.CHAT_CHANNEL_ROOM:
			VisiableChatTypeButn(false);
			strSpriteName = "Room";
			break;

		case ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER:
			VisiableChatTypeButn(true);
			strSpriteName = "PrivateChat";
			break;

		case ECHAT_CHANNEL.CHAT_CHANNEL_SYSTEM:
			VisiableChatTypeButn(false);
			strSpriteName = "System";
			break;

		case ECHAT_CHANNEL.CHAT_CHANNEL_SPEAKER:
			VisiableChatTypeButn(false);
			strSpriteName = "Horn";
			break;

		case ECHAT_CHANNEL.CHAT_CHANNEL_COMPANY:
			VisiableChatTypeButn(false);
			strSpriteName = "DanceGroup";
			break;
		}

		if(!string.IsNullOrEmpty(strSpriteName))
		{
			m_ChannelSprite.spriteName = strSpriteName;
		}

		VisiableChannelList(false);
	}

	/// <summary>
	/// The event argument is the target name as a string. On the whisper channel the label shows
	/// it, colored by the target's sex when PlayerChat has info for CurrChatToName, and the input
	/// is shifted right. On any other channel the label is cleared and the input goes back to its
	/// starting position.
	/// </summary>
	void UpdateChatTo(object obj)
	{
		if(null == m_ChatToLabel)
		{
			return;
		}

		string strName = (string)obj;

		if(PlayerChat.Instance.ChatChannel == ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER)
		{
			m_ChatToLabel.text = strName;

			ChatPlayerInfo info = PlayerChat.Instance.GetChatPlayerInfo(PlayerChat.Instance.CurrChatToName);
			if(null != info)
			{
				m_ChatToLabel.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(info.sex);
				m_ChatToLabel.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(info.sex);
				MoveChatTo(true);
			}
		}
		else
		{
			m_ChatToLabel.text = string.Empty;
			MoveChatTo(false);
		}
	}

	void MoveChatTo(bool bPrivate)
	{
		// In voice-input mode the text label is not laid out.
		if(m_PlayerChat.ChatInputSound)
			return;

		if(null == m_BTextInputBtn || null == m_ChatToLabel || null == m_InputLabelObj)
		{
			return;
		}


		if(bPrivate)
		{
			// Shifts the input label right by the name label's visible width (relativeSize.x times
			// its x scale) from the cached start. For example, a relative width of 3 at scale 20
			// moves it 60 units right of m_InitInputLabelPos.x.
			float fNameWidth = m_ChatToLabel.relativeSize.x * m_ChatToLabel.gameObject.transform.localScale.x;
			m_InputLabelObj.transform.localPosition = new Vector3(m_InitInputLabelPos.x + fNameWidth, m_InitInputLabelPos.y, m_InitInputLabelPos.z);
		}
		else
		{
			m_InputLabelObj.transform.localPosition = m_InitInputLabelPos;
		}
	}

	/// <summary>
	/// Showing the room entry uses the full channel count. Hiding it uses 3 rows, and the list
	/// background and grid are resized from their cached start values.
	/// </summary>
	bool ShowRoomChannel
	{
		set
		{
			if(null == m_objRoomChannel)
			{
				return;
			}

			m_objRoomChannel.SetActive(value);

			int nChannelCount = 0;

			if(value)
			{
				nChannelCount = m_nChannelCount;
			}
			else
			{
				nChannelCount = 3;
			}

			if(null != m_ChannelGrid && null != m_ChannelListBack)
			{
				// With the default count of 4 and the room entry hidden, the background's y scale
				// becomes 3/4 = 0.75 of its start, and the grid's y drops by (4 - 3) times the
				// cell height. With the entry shown, the scale is 1 and the offset is 0. The grid
				// is then marked for repositioning.
				float fYScale = (float)nChannelCount / (float)m_nChannelCount;
				m_ChannelListBack.transform.localScale = new Vector3(m_InitChannelBackScale.x, m_InitChannelBackScale.y * fYScale, m_InitChannelBackScale.z);

				m_ChannelGrid.gameObject.transform.localPosition = new Vector3(m_InitChannelGridPos.x, m_InitChannelGridPos.y - (m_nChannelCount - nChannelCount) * m_ChannelGrid.cellHeight, m_InitChannelGridPos.z);
				m_ChannelGrid.repositionNow = true;
			}

		}
	}

    /// <summary>
    /// Found under /CommonScript/Chat. Its ChatInputSound flag stops MoveChatTo from laying out the
    /// label in voice mode.
    /// </summary>
    private PlayerChat m_PlayerChat;
    GameObject m_ChatChannelPanel;
    //update bottom panel 
    GameObject m_BottomChatPanel;
    GameObject m_BSwitchText;
    GameObject m_BSwitchSound;
    GameObject m_BPrivateChatText;
    GameObject m_BWorldChatText;
    GameObject m_BTextInputBtn;
    GameObject m_BSoundInputBtn;
    GameObject m_BSendMsgBtn;
    GameObject m_BEmotionBtn;
	GameObject m_objLorderGroup;
	GameObject m_objStaticBack;

    GameObject m_DetailGroup;
    GameObject m_DetailUpGroup;
    GameObject m_DetailDownGroup;
    GameObject m_ListAddFriendBtn;

	GameObject m_ChatType_Buttons;		//右边的聊天通道选择按钮

    UIInput m_TChatInput;
	public static Vector4 vFriendPanelOrigClipRangeMatchRoom;	//房内好友滑动条
	UISprite m_BCurrentChatChannel;	//当前聊天频道按钮
	bool m_bIsChatChannelPanelShow;	//是否打开了聊天频道滑动条

	PlayerChatPanel  m_PlayerChatPanel;	//中间的聊天内容
	ChatFriendPanel m_ChatFriendPanel;	//左边的好友列表

	GameObject m_ChatSliderCtrlDir;	//主界面聊天APP控制方向
	Vector3 m_vChatSliderCtrlClosePos = Vector3.zero;	//聊天APP: slider关闭时的位置
	Vector3 m_vMatchSliderCtrlPos;
	ChatSliderCtrl m_ChatSliderCtrl;	//当前聊天APP控件

	GameObject m_LockFlagObj;	//互动消息锁
	UISprite m_LockFlag;

    /// <summary>
    /// Holds the ShowChatWidget value read at init. OnDestroyUI writes it back.
    /// </summary>
    bool m_bIsShowChatWidget; // before GUIChatMain are created state.
    PublicUIMgr.Return m_ChatReturnFunc;

	GameObject m_SliderBtn;	//聊天的滑动按钮
	GameObject m_LeaderButtons;	//房间界面中队长的邀请合影按钮，不是队长不显示，是队长才显示
	float m_EmotionHeight;	//表情条高度

	UILabel m_ObserverCount;	//房间观众数量

	GameObject m_objChatChannelList;//聊天频道集合
	UISprite m_ChannelSprite;
	UILabel m_ChatToLabel;
	GameObject m_objRoomChannel;
	/// <summary>
	/// The full number of rows in the channel list. ShowRoomChannel compares the visible row count
	/// against it.
	/// </summary>
	int m_nChannelCount = 4;	//聊天频道总数
	UIGrid m_ChannelGrid;
	UISprite m_ChannelListBack;

	Vector3 m_InitChannelGridPos;
	Vector3 m_InitChannelBackScale;

	/// <summary>
	/// True while the bottom bar is raised for the emotion panel.
	/// </summary>
	bool m_bKeyboardUp;

	UISlicedSprite m_InputBackSprite;
	Vector3 m_InitInputPos;
	Vector3 m_InitInputBackScale;

	string m_szWhisperSpriteName = string.Empty;
	string m_szRoomSpriteName = string.Empty;
	string m_szWorldSpriteName = string.Empty;

	/// <summary>
	/// These three arrays are indexed by the int value of EChatType and are sized to 6.
	/// </summary>
	UISlicedSprite[] m_bgChatType = new UISlicedSprite[6];	//频道按钮
	string[] m_bgChatTypeNor = new string[6];	//频道按钮常态
	string[] m_bgChatTypeSel = new string[6];	//频道按钮按下状态

	GameObject m_InputLabelObj;
	Vector3 m_InitInputLabelPos;

    /// <summary>
    /// Initialised in OnInitMainUI with the leader panel path, and released in OnDestroyUI.
    /// </summary>
    LorderInfo m_LorderInfo = new LorderInfo();	//队长信息
    Vector3 m_BottomChatPanelOffset = Vector3.zero;
}
