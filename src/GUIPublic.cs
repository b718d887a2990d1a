/*
 * Drives the shared overlay UI that sits above the other screens. OnInitMainUI registers eight
 * EventMgr handlers, finds child widgets under m_strUIRoot and hides most of them. Update then
 * ticks the level-up, tip, course and loading helpers every frame, and OnDestroyUI destroys the
 * helpers and unregisters the same eight handlers. Incoming events are routed to the chat list,
 * the horn (speaker) control and the two scrolling notices. Horn visibility decides whether chat
 * messages show. A visible world notice hides the game notice until its scroll ends. Callers drive
 * the present effect (text, icon, scale tween, particle effect) through the public methods.
 */
using UnityEngine;
using ZenmeTec;

/// <summary>
/// 界面公共逻辑
/// </summary>
public  class GUIPublic : GUIBase
{
    /// <summary>
    /// Helper UIs are created with the object but do nothing until OnInitMainUI binds each one to
    /// its child path under m_strUIRoot.
    /// </summary>
    DestopSystip m_SysTip = new DestopSystip();
	MiniChatUI   m_MiniUI     = new MiniChatUI();
    LoadingWaitUI m_LoadingWaitUI = new LoadingWaitUI();
    PlayWaitUI   m_PlayWaitUI = new PlayWaitUI();
    ChatMsgShow  m_ChatMsgShow = new ChatMsgShow();
    PlayerPosition m_PlayerPosition = new PlayerPosition();
    ChatWidgetPublic m_ChatWidget = new ChatWidgetPublic();
	AttrTip     m_AttrTip = new AttrTip();
	CoursePublic m_CoursePublic = new CoursePublic();

	HornCtrl m_ChatHornCtrl;//喇叭控制
	/// <summary>
	/// Captured once at init, after InitCtrl. ResetHornCtrlPos restores it, and the HornCtrlPos
	/// getter falls back to it when no horn control was found.
	/// </summary>
	Vector3 m_vChatHornCtrlPos;//喇叭控制原来的位置
    //等级提升
    UILabel m_LevTitleLabel;
    UILabel m_LevUpLabel;
    GameObject m_objEffectParent;


    //礼物出现
    UILabel  m_txtPresentText;
    UILabel  m_txtPresentMsgText;
    Transform m_objPresentEffectParent;
    UITexture m_texPresentUI;
    UILabel  m_lblPresentName;
    /// <summary>
    /// Set by PlayPresentTexture so that DeletePresentTexture can release that same icon; it stays
    /// 0 until the first texture is played.
    /// </summary>
    int   m_iPresentItemID;
    GameObject m_objPresentEffect;

	GameObject objChatBtn;//聊天按键
	GameObject objChangeButton;//切换聊天按键
    GameObject objInputPanelMoveTo;//INPUT PANEL位移置父节点
    GameObject objInputText;//聊天按键
    GameObject objInputSound;//聊天按键

    //PresentEffect
    PresentEffectCtrl m_PresentEffectCtrl;
    //系统公告
    ScrollTextCtrl m_WorldNotice;
    ScrollTextCtrl m_GameNotice;

    GameObject m_objCountMobile;//车次信息

    GameObject m_objSysInfo;
    /// <summary>
    /// World position of TopSystemInfo taken at init; ResetSysPos moves the node back here after
    /// SetSysPos has moved it.
    /// </summary>
    Vector3 m_vOldSysInfoPos;

    //聊天消息控件模板
    PlayerChatCtrl cboSelfChatMsgCtrlTemplate;
    //聊天消息控件模板
    PlayerChatCtrl cboOtherChatMsgCtrlTemplate;
    //聊天消息控件模板
    PlayerChatCtrl cboSelfChatVoiceCtrlTemplate;
    //聊天消息控件模板
    PlayerChatCtrl cboOtherChatVoiceCtrlTemplate;

	/// <summary>
	/// Read-only access to the attribute tip helper, which AddAttrTip feeds and Update processes
	/// every frame.
	/// </summary>
	public AttrTip _AttrYip
	{
		get	{
			return m_AttrTip;
		}
	}

    /// <summary>
    /// Returns before registering any event or binding any widget when m_UIObject is null, so every
    /// field stays unassigned in that case.
    /// </summary>
    public override void  OnInitMainUI(AssetBundle AssetData)
    {
        if (null == m_UIObject)
            return;

        // Each handler registered here is removed in OnDestroyUI; a new registration needs a
        // matching UnRegisterEvent there.
        EventMgr.Instance.RegisterEvent(EEventType.Chat_ShowMiniChat, ShowMiniChat);
        EventMgr.Instance.RegisterEvent(EEventType.Recv_Chat_Msg, OnRecvChatMsg);
        EventMgr.Instance.RegisterEvent(EEventType.Add_SysTip, OnAddSysTip);
        EventMgr.Instance.RegisterEvent(EEventType.Chat_AddNewHornMsg, OnRecvHornMsg);
        EventMgr.Instance.RegisterEvent(EEventType.PublicUI_WorldNotice, OnRecvWorldNotice);
        EventMgr.Instance.RegisterEvent(EEventType.PublicUI_GameNotice, OnRecvGameNotice);
        EventMgr.Instance.RegisterEvent(EEventType.PublicUI_CheckChatMsg, OnCheckChatMsg);
        EventMgr.Instance.RegisterEvent(EEventType.RoomList_ExitRoom, OnExitRoom);

		// GameObject.Find takes absolute paths built from m_strUIRoot and returns null when the
		// path is missing; only objChangeButton and objInputPanelMoveTo are null-checked before
		// use in visbleTextChatUI.
		objChangeButton = GameObject.Find(m_strUIRoot + "/MiniChat/ChangeButton");
        objInputPanelMoveTo = GameObject.Find(m_strUIRoot + "/MiniChat/InputPanel/ChatTo");
        objInputText = GameObject.Find(m_strUIRoot + "/MiniChat/InputPanel/Move/Text");
        objInputSound = GameObject.Find(m_strUIRoot + "/MiniChat/InputPanel/Move/Sound");
		m_SysTip.Init(m_strUIRoot + "/SysTip");
        m_MiniUI.Init(m_strUIRoot + "/MiniChat");
		m_MiniUI.Visiable(false);
        m_LoadingWaitUI.Init(m_strUIRoot + "/LoadWaitUI");
        m_LoadingWaitUI.Visiable(false);
        m_PlayWaitUI.Init(m_strUIRoot + "/PlayWaitUI");
        m_PlayWaitUI.Visiable(false);
        m_ChatMsgShow.Init(m_strUIRoot + "/ChatMsgShow");
        m_ChatMsgShow.Visiable(false);
        m_PlayerPosition.Init(m_strUIRoot + "/PlayerPosition");
		// Looked up relative to m_UIObject. The `if` uses Unity's object truth test, so a missing
		// or destroyed component skips setup and leaves m_vChatHornCtrlPos at Vector3.zero.
		m_ChatHornCtrl = NGUITools.FindChildComponent<HornCtrl>(m_UIObject, "Speaker");
		if (m_ChatHornCtrl)
		{
			m_ChatHornCtrl.InitCtrl();
			m_ChatHornCtrl.Visible = false;
			m_vChatHornCtrlPos     = m_ChatHornCtrl.transform.position;
		}

        m_ChatWidget.Init(m_strUIRoot + "/ChatButtonArea");
        m_ChatWidget.Visiable(false);

		m_AttrTip.Init(m_strUIRoot + "/AttrTip");

		m_CoursePublic.Init(m_strUIRoot + "/CourseInfo");
		m_CoursePublic.Visble (false, false);

        m_objSysInfo = GameObject.Find(m_strUIRoot + "/TopSystemInfo");
        if (null != m_objSysInfo) 
        {
            m_vOldSysInfoPos = m_objSysInfo.transform.position;
        }
        // Keeps PublicUIMgr's flags in step with the chat widget and mini chat, which were both
        // hidden above.
        PublicUIMgr.Instance.ShowChatWidget = false;
        PublicUIMgr.Instance.ShowMiniChat = false;

        //升级
        GameObject go = null;
        go = GameObject.Find(m_strUIRoot + "/LevUp/Title");
        if (null != go)
        {
            m_LevTitleLabel = go.GetComponent<UILabel>();
        }
        go = GameObject.Find(m_strUIRoot + "/LevUp/LevUp");
        if (null != go)
        {
            m_LevUpLabel = go.GetComponent<UILabel>();
        }
        m_objEffectParent =  GameObject.Find(m_strUIRoot + "/LevUp/EffectParent");

        //礼物
        m_objPresentEffect = GameObject.Find(m_strUIRoot + "/PresentEffect/Present");
        m_txtPresentText = NGUITools.FindChildComponent<UILabel>(m_UIObject, "PresentEffect/Text");
        m_texPresentUI = NGUITools.FindChildComponent<UITexture>(m_UIObject, "PresentEffect/Present/Clothes");
        m_lblPresentName = NGUITools.FindChildComponent<UILabel>(m_UIObject,"PresentEffect/Present/NewName");
        m_txtPresentMsgText = NGUITools.FindChildComponent<UILabel>(m_UIObject, "PresentEffect/MsgText");
        go = GameObject.Find(m_strUIRoot + "/PresentEffect/EffectParent");
        if(null!=go)
        {
            m_objPresentEffectParent = go.transform;
        }

        //显示PresentText
        m_PresentEffectCtrl = NGUITools.FindChildComponent<PresentEffectCtrl>(m_UIObject, "PresentEffect");
        if (null != m_PresentEffectCtrl)
        {
            m_PresentEffectCtrl.Visible = false;
        }

        //系统公告
        m_WorldNotice = NGUITools.FindChildComponent<ScrollTextCtrl>(m_UIObject, "TopSystemInfo/WorldNotice");
        if (null != m_WorldNotice)
        {
            m_WorldNotice.Visible = false;
            // Both notices scroll at the configured fNoticeSpeed. Only the world notice gets a
            // scroll-end callback, and that callback is what brings the game notice back.
            m_WorldNotice.moveSpeedPixel = (float)GlobalScriptInstanceMgr.Instance._DataLoader.GetClientCfg().chatOption.fNoticeSpeed;
            m_WorldNotice.onScrollEndCallBack = OnWorldNoticeScrollEnd;
        }
        m_GameNotice = NGUITools.FindChildComponent<ScrollTextCtrl>(m_UIObject, "TopSystemInfo/GameNotice");
        if (null != m_GameNotice)
        {
            m_GameNotice.Visible = false;
            m_GameNotice.moveSpeedPixel = (float)GlobalScriptInstanceMgr.Instance._DataLoader.GetClientCfg().chatOption.fNoticeSpeed;
        }

        m_objCountMobile = NGUITools.FindChild(m_UIObject, "CountMobile");
        if(null!= m_objCountMobile)
        {
            m_objCountMobile.SetActive(false);
        }
        // These four controls are used only as measuring templates by GetChatMsgHeight; they may
        // be null when the ChatMsgCtrlCalculater children are absent.
        cboSelfChatMsgCtrlTemplate = NGUITools.FindChildComponent<PlayerChatCtrl>(m_UIObject, "ChatMsgCtrlCalculater/SelfTextInfo");
        cboOtherChatMsgCtrlTemplate = NGUITools.FindChildComponent<PlayerChatCtrl>(m_UIObject, "ChatMsgCtrlCalculater/OtherTextInfo");
        cboSelfChatVoiceCtrlTemplate = NGUITools.FindChildComponent<PlayerChatCtrl>(m_UIObject, "ChatMsgCtrlCalculater/SelfVoiceInfo");
        cboOtherChatVoiceCtrlTemplate = NGUITools.FindChildComponent<PlayerChatCtrl>(m_UIObject, "ChatMsgCtrlCalculater/OtherVoiceInfo");
    }

    /// <summary>
    /// Helper UIs are torn down first, then the present icon is released, then all eight event
    /// handlers are unregistered.
    /// </summary>
    public override void OnDestroyUI()
    {		
		m_MiniUI.Destory();
        m_LoadingWaitUI.Destory();
        m_PlayWaitUI.Destory();
        m_ChatMsgShow.Destory();
        m_ChatWidget.Destory();
		m_AttrTip.Destroy();
		m_CoursePublic.Destory();
        DeletePresentTexture();

		EventMgr.Instance.UnRegisterEvent(EEventType.Add_SysTip, OnAddSysTip);
        EventMgr.Instance.UnRegisterEvent(EEventType.Recv_Chat_Msg, OnRecvChatMsg);
        EventMgr.Instance.UnRegisterEvent(EEventType.Chat_ShowMiniChat, ShowMiniChat);
        EventMgr.Instance.UnRegisterEvent(EEventType.Chat_AddNewHornMsg, OnRecvHornMsg);
        EventMgr.Instance.UnRegisterEvent(EEventType.PublicUI_WorldNotice, OnRecvWorldNotice);
        EventMgr.Instance.UnRegisterEvent(EEventType.PublicUI_GameNotice, OnRecvGameNotice);
        EventMgr.Instance.UnRegisterEvent(EEventType.PublicUI_CheckChatMsg, OnCheckChatMsg);
        EventMgr.Instance.UnRegisterEvent(EEventType.RoomList_ExitRoom, OnExitRoom);
    }


    public override void OnFocus(object obj)
    {

    }

    /// <summary>
    /// Called every frame: level-up processing, queued system tips, attribute tips, course info and
    /// loading progress, in that order.
    /// </summary>
    public override void Update()
    {
        LevUpMgr.Instance.Process();
		m_SysTip.Update();
		m_AttrTip.ProcessAttr();
		m_CoursePublic.Update();
        m_LoadingWaitUI.Update();
    }
    /// <summary>
    /// 重置喇叭控制坐标
    /// </summary>
    public void ResetHornCtrlPos()
    {
        if (null != m_ChatHornCtrl)
        {
            m_ChatHornCtrl.transform.position = m_vChatHornCtrlPos;
        }
    }

    /// <summary>
    /// The getter returns the horn control's live position, or the cached start position when the
    /// control is missing. The setter does nothing without a control.
    /// </summary>
    public Vector3 HornCtrlPos
    {
        get
        {
            Vector3 p = m_vChatHornCtrlPos;
            if (null != m_ChatHornCtrl)
            {
                p = m_ChatHornCtrl.transform.position;
            }
            return p;
        }
        set
        {
            if (null != m_ChatHornCtrl)
            {
                m_ChatHornCtrl.transform.position = value;
            }
        }
    }

    public void LoadEff()
    {
		if (m_CoursePublic != null)
		{
			m_CoursePublic.LoadEff();
		}
    }
    public UILabel LevUpLabel
    {
        get { return m_LevUpLabel; }
    }
    public UILabel TitleLabel
    {
        get { return m_LevTitleLabel; }
    }
    public GameObject EffectParent
    {
        get { return m_objEffectParent; }
    }

    public PlayerPosition PlayerPos
    {
        get { return m_PlayerPosition; }
    }
    /// <summary>
    /// Hiding also clears the info text, so the next show never displays stale text.
    /// </summary>
    public void VisiablePlayWaitUI(bool bVisiable, string strInfo)
    {
        if (bVisiable)
        {
            m_PlayWaitUI.SetInfo(strInfo);
            m_PlayWaitUI.Visiable(true);
        }
        else
        {
            m_PlayWaitUI.SetInfo(string.Empty);
            m_PlayWaitUI.Visiable(false);
        }
    }

    /// <summary>
    /// Progress is forced to 0 on show and 1 on hide before the visibility changes, so the bar
    /// starts empty each time it appears.
    /// </summary>
    public void VisiableLoadingWaitUI(bool bVisiable)
    {
        if (m_LoadingWaitUI == null)
            return;

        if (bVisiable)
        {
            m_LoadingWaitUI.UpdateLoadingProgress(0f);
        }
        else
        {
            m_LoadingWaitUI.UpdateLoadingProgress(1f);
        }
        m_LoadingWaitUI.Visiable(bVisiable);
    }

    /// <summary>
    /// Attribute tips are dropped inside the dance room and while any of four dynamic UIs is
    /// showing: the play statistics screen, the action editor, TrdtMainUI or the battle mode UI.
    /// Each UI is null-checked before IsShow, and the first match returns.
    /// </summary>
    public void AddAttrTip(EAttrType eType, long lValue )
    {
        if (MusicDemoMain.InDanceRoom )
        {
            return ;
        }

        // 统计场景
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.PlayStatUI != null && GlobalScriptInstanceMgr.Instance._DynamicUI.PlayStatUI.IsShow())
        {
            return ;
        }

        // 动作编辑器隐藏
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.DynamicMainUI != null && GlobalScriptInstanceMgr.Instance._DynamicUI.DynamicMainUI.IsShow())
        {
            return ;
        }

        if ( GlobalScriptInstanceMgr.Instance._DynamicUI.TrdtMainUI != null && GlobalScriptInstanceMgr.Instance._DynamicUI.TrdtMainUI.IsShow ())
        {
            return ;
        }

        if(GlobalScriptInstanceMgr.Instance._DynamicUI.BattleModeUI != null && GlobalScriptInstanceMgr.Instance._DynamicUI.BattleModeUI.IsShow())
        {
            return;
        }

		m_AttrTip.AddAttrTip( eType, lValue );
    }

    /// <summary>
    /// Null is ignored. Any other payload must be a string, because the cast throws
    /// InvalidCastException otherwise.
    /// </summary>
    void OnAddSysTip(object obj)
    {
        if (obj == null)
            return;

        string strTip = (string)obj;
        m_SysTip.AddTip(strTip);
    }

    /// <summary>
    /// The message goes to the chat list first, then chat visibility is rechecked against the
    /// horn's state.
    /// </summary>
    void OnRecvChatMsg(object objParam)
    {
        m_ChatMsgShow.OnRecvChatMsg(objParam);
        CheckChatMsgVisible();
    }
    void OnRecvHornMsg(object param)
    {
        CheckHornMsg();
    }

    /// <summary>
    /// Pops one horn message from PlayerChat. If there is one, it is shown for HornShowTime seconds
    /// with HornFadeTime seconds of fade; both are read from the "Chat" ini section with defaults
    /// 10 and 2. CheckHornMsg itself is passed to ShowHorn as the callback. Chat visibility is
    /// rechecked even when the queue was empty.
    /// </summary>
    void CheckHornMsg()
    {
        if (null == m_ChatHornCtrl)
            return;
        ChatMsgRecord msg = PlayerChat.Instance.PopHornMsg();
        if (msg != null)
        {
            float fShowTime = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("Chat", "HornShowTime", 10);
            float fFadeTime = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("Chat", "HornFadeTime", 2);
            m_ChatHornCtrl.ShowHorn(msg, fShowTime, fFadeTime, CheckHornMsg);
        }

        CheckChatMsgVisible();

    }

    /// <summary>
    /// Skipped while dancing. With the horn visible, the chat list is offset by the horn's widget
    /// bounds height truncated to int (for example, 48.7 becomes 48); otherwise the list position
    /// is reset.
    /// </summary>
    void CheckChatMsgPos()
    {
        if (null != m_ChatHornCtrl && null != m_ChatMsgShow && !MusicDemoMain.isDancing)
        {
            if (m_ChatHornCtrl.Visible)
            {
                Bounds hornSize = NGUIMath.CalculateRelativeWidgetBounds(m_ChatHornCtrl.gameObject.transform);
                m_ChatMsgShow.SetExtChatMsgPos((int)hornSize.size.y);
            }
            else
            {
                m_ChatMsgShow.ResetChatMsgPos();
            }
        }

    }
    /// <summary>
    /// Applies only in an invite room while not dancing: there the chat list shows exactly when the
    /// horn is hidden, so the two never overlap.
    /// </summary>
    void CheckChatMsgVisible()
    {
        if (null != m_ChatHornCtrl && null != m_ChatMsgShow && MatchRoom.Instance.InInviteRoomNotDancing)
        {
            m_ChatMsgShow.Visiable(!m_ChatHornCtrl.Visible);
        }
    }

    void OnCheckChatMsg(object param)
    {
        if (null != m_ChatMsgShow)
        {
            m_ChatMsgShow.ResetTimer();
        }    
    }

    /// <summary>
    /// Leaving a room empties the chat list so messages from that room do not carry over.
    /// </summary>
    void OnExitRoom(object param)
    {
        if (null != m_ChatMsgShow)
        {
            m_ChatMsgShow.ClearMsg();
        }
    }

    /// <summary>
    /// Builds the notice text from the message id and arguments through MakeSystemInfo and queues
    /// it with a repeat count of 1. Non-SCWorldNoticeMsg payloads are ignored.
    /// </summary>
    void OnRecvWorldNotice(object param)
    {
        if (null == m_WorldNotice)
        {
            return;
        }
        SCWorldNoticeMsg worldMsg = param as SCWorldNoticeMsg;
        if (worldMsg == null)
        {
            return ;
        }

        MessageTxt msgInfo = null;
        string text = ClientNetwork.MakeSystemInfo(worldMsg.MessageId, worldMsg.Argv, ref msgInfo); 

        m_WorldNotice.AddText(worldMsg.Type, text, 1);
        // Visibility follows the queue size, and the game notice is hidden because only one of the
        // two TopSystemInfo notices is shown at a time.
        m_WorldNotice.Visible = (m_WorldNotice.textCount > 0);

        if (null != m_GameNotice)
        {
            m_GameNotice.Visible = false;
        }
    }

    /// <summary>
    /// Once the world notice finishes scrolling, the game notice reappears only if it still has
    /// queued text.
    /// </summary>
    void OnWorldNoticeScrollEnd()
    {
        if (null != m_GameNotice)
        {
            m_GameNotice.Visible = (m_GameNotice.textCount > 0);
        }
    }

    /// <summary>
    /// Requires both notice controls. The text repeats nNoticeRepeat times from the client config.
    /// A non-string payload reaches AddText as null through the `as` cast.
    /// </summary>
    void OnRecvGameNotice(object param)
    {
        if (null == m_WorldNotice || null == m_GameNotice)
        {
            return;
        }

        m_GameNotice.AddText(0, param as string, GlobalScriptInstanceMgr.Instance._DataLoader.GetClientCfg().chatOption.nNoticeRepeat);
        // While a world notice is visible, game notice text is only queued; OnWorldNoticeScrollEnd
        // shows it later.
        m_GameNotice.Visible = ((!m_WorldNotice.Visible) && (0 < m_GameNotice.textCount));
    }

    void OnRecvPresentMsg()
    {
    }

	public void ShowChatWidget(bool bShow)
	{
        m_ChatMsgShow.Visiable(bShow);
		m_ChatWidget.Visiable(bShow);
	}

    public void ShowChatMsg(bool bVisiable)
    {
        m_ChatMsgShow.Visiable(bVisiable);
    }

    /// <summary>
    /// The payload must be a boxed bool. Opening moves the chat list and restarts its timer only
    /// outside an invite room; closing always moves it back and restarts the timer.
    /// </summary>
    void ShowMiniChat(object obj)
    {
        bool bShow = (bool)obj;
        if (bShow)
        {//打开
            m_MiniUI.Visiable(bShow);
            m_ChatMsgShow.SetPos(true);
            if (!MatchRoom.Instance.InInviteRoom)
            {
                m_ChatMsgShow.ResetTimer();         
            }
        }
        else
        {//关闭
            m_MiniUI.Visiable(bShow);
            m_ChatMsgShow.SetPos(false);
            m_ChatMsgShow.ResetTimer();
        }
    }
    public void ResetSysPos()
    {
        if (null == m_objSysInfo)
            return;
        m_objSysInfo.transform.position = m_vOldSysInfoPos;
    }

    /// <summary>
    /// Only x and y are taken from pos; the node keeps its own z so its depth ordering does not
    /// change.
    /// </summary>
    public void SetSysPos(Vector3 pos)
    {
        if (null == m_objSysInfo)
            return;
        m_objSysInfo.transform.position = new Vector3(pos.x, pos.y, m_objSysInfo.transform.position.z);
    }

    public void ShowSysInfo( bool bShow)
    {
        if (null == m_objSysInfo)
            return;
        m_objSysInfo.SetActive(bShow);
    }   

    public void UpKeyboardByEmotion(float height)
    {
        if (null != m_MiniUI)
        {
            m_MiniUI.UpKeyboardByEmotion(height);
        }
    }

    public void DownKeyboardByEmotion()
    {
        if (null != m_MiniUI)
        {
            m_MiniUI.DownKeyboardByEmotion();
        }
    }

    public  void ShowPresentEffectGroup(float showTime)
    {
        if (null != m_PresentEffectCtrl)
        {
            m_PresentEffectCtrl.ShowPresentGroup(showTime);
        }
    }

    /// <summary>
    /// This overload toggles the present control directly, while the float overload asks it to show
    /// the group for a given time.
    /// </summary>
    public void ShowPresentEffectGroup(bool show)
    {
        m_PresentEffectCtrl.Visible = show;
    }
    public void PlayPresentText(string text)
    {
        if (null != m_txtPresentText)
        {
            m_txtPresentText.text = text;
        }
    }

    public void PlayPresentName(string text)
    {
        if (null == m_lblPresentName)
            return;
        m_lblPresentName.text = text;
    }
    /// <summary>
    /// An icon is loaded only for base avatar and base item types; other types leave the texture
    /// unchanged. The ID is still recorded for DeletePresentTexture. The present node then scales
    /// to Vector3.one over 1 second.
    /// </summary>
    public void PlayPresentTexture(int ItemID)
    {
        if (null == m_texPresentUI)
            return;
        EBagItemType ebagItemType = Item.GetBagType(ItemID);
        if (ebagItemType == EBagItemType.EBagItemType_BaseAvatar)
        {
            ItemIconLoader.Instance.LoadIcon(ItemID, m_texPresentUI);
        }
        if (ebagItemType == EBagItemType.EBagItemType_BaseItem)
        {
            ItemIconLoader.Instance.LoadIcon(ItemID, m_texPresentUI);
        }
        m_iPresentItemID = ItemID;
        TweenScale.Begin(m_objPresentEffect, 1f, Vector3.one);
    }

    public void visablePresentEffect(bool bvisable)
    {
        if (null == m_objPresentEffect)
            return;
        m_objPresentEffect.SetActive(bvisable);
    }

    /// <summary>
    /// Releases the icon of the last played item and collapses the present node to zero scale,
    /// which is where the next PlayPresentTexture tween starts from.
    /// </summary>
    public void DeletePresentTexture()
    {
        if (null == m_objPresentEffect)
            return;
        ItemIconLoader.Instance.Delete(m_iPresentItemID);
        m_objPresentEffect.transform.localScale = Vector3.zero;
    }
    public void PlayPresentMsgText(string text)
    {
        if (null != m_txtPresentMsgText)
        {
            m_txtPresentMsgText.text = text;
        }
    }

    /// <summary>
    /// Plays the effect under the present effect parent with the given time and unit scale, and
    /// returns AutoPlayAndDel's result. It returns 0 when the parent node was not found.
    /// </summary>
    public int PlayPresentEffect(int effectId,float time)
    {
        if (null != m_objPresentEffectParent)
        {
            EffLoadParam EffectParam = new EffLoadParam(time,true, m_objPresentEffectParent, Vector3.one, Vector3.zero);
            return EffectTools.AutoPlayAndDel((EFFECT_ID)effectId, EffectParam);
        }
        return 0;
    }

    /// <summary>
    /// Measures a message's display height by loading it into an off-screen template and reading
    /// Height. Text messages use the self or other template without changing the template's
    /// message. Voice messages read the self voice template's height without loading the message. A
    /// null message or a missing template gives 0.
    /// </summary>
    public float GetChatMsgHeight(ChatMsgRecord msg)
    {
        float height = 0f;
        if (msg == null)
            return height;

        if (msg.isText)
        {
            if (msg.self)
            {
                if (null != cboSelfChatMsgCtrlTemplate)
                {
                    cboSelfChatMsgCtrlTemplate.SetMsg(msg, false, false);
                    height = cboSelfChatMsgCtrlTemplate.Height;
                }
            }
            else
            {
                if (null != cboOtherChatMsgCtrlTemplate)
                {
                    cboOtherChatMsgCtrlTemplate.SetMsg(msg, false, false);
                    height = cboOtherChatMsgCtrlTemplate.Height;
                }
            }
        }
        else
        {
            if (null != cboSelfChatVoiceCtrlTemplate)
            {
                height = cboSelfChatVoiceCtrlTemplate.Height;
            }
        }
        return height;
    }

	/// <summary>
	/// The chat widget and change button follow bShow. The input panel's ChatTo node and text input
	/// are always hidden and the sound input is always shown, whatever bShow is.
	/// </summary>
	public void visbleTextChatUI(bool bShow)
	{
        m_ChatWidget.Visiable(bShow);

		if(null != objChangeButton)
		{
			objChangeButton.SetActive(bShow);
		}
        if (null != objInputPanelMoveTo)
        {
            objInputPanelMoveTo.SetActive(false);
        }
        objInputText.SetActive(false);
        objInputSound.SetActive(true);
	}

	/// <summary>
	/// The same flag is passed for both arguments of Visble.
	/// </summary>
	public void visbleCourseBtn(bool bVisble)
	{
		m_CoursePublic.Visble (bVisble, bVisble);
	}
}
