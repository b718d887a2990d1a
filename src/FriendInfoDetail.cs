/*
 * Shows one player's business card in the friend panel: name, head icon, VIP decorations, title,
 * 3D avatar body, and a row of action buttons. Which buttons are shown depends on how that player
 * relates to the local player. Awake finds every child widget by a fixed path and registers five
 * event handlers; OnDestroy releases the head icon widget and unregisters those handlers.
 * ShowFriendDetail fills everything from a BusinessCardInfo and stores its CharId. Later friend
 * updates, close-friend events and body touches are all checked against that stored CharId. Body
 * touches are throttled, reported to the server, and answered locally with an animation, a sound
 * and a function call.
 */
using UnityEngine;

[AddComponentMenu("rrmusic/Friend/FriendInfoDetail")]
public class FriendInfoDetail : MonoBehaviour
{
    //玩家
    private long nCharId = 0;

    /// <summary>
    /// Photo passes this to ChangeUserHeadIconWidget and stores the widget it returns, so the next
    /// call gets it back. OnDestroy releases it.
    /// </summary>
    private UserHeadIconWidget headIconWidget;
    //角色名字和头像公用一个Label
	private UILabel txtNameAvatar = null;
    private UITexture imgPhotoIcon = null;
    //赠送礼物
    private GameObject btnSendPresent = null;
    //删除好友
    private GameObject btnDelFriend = null;
    //个人名片查看
    private GameObject btnCard = null;
    //好友照片
    private GameObject btnPhoto = null;
    //留言
    private GameObject btnVoiceMail = null;
    //私聊
    private GameObject btnWhipsper = null;
    //邀请入帮
    private GameObject btnKickGuild = null;
	//一键购买
	private GameObject btnBuyAll = null;
	//亲蜜好友
	private GameObject btnCloseFriend = null;
	//情侣
	private GameObject btnLover = null;
    //VIP头像框
    private VipHeadIcon vipHead = null;
    //VIP名字
    private VipName vipName = null;
    // 玩家称号
    private UIPlayerTitle PlayerTitle;
	// avantar body
	private PlayerAvatarBodyCtrl playerAvatarBodyCtrl = null;

    //触摸好友上次触摸身体的记录时间
    private float lastTouchTime = -3f;

    /// <summary>
    /// This and the other Visible setters are write-only. Each toggles one button and does nothing
    /// if Awake did not find that button under CtrlInfo.
    /// </summary>
    public bool SendPresentVisible
    {
        set
        {
            if (null != btnSendPresent)
                btnSendPresent.SetActive(value);
        }
    }

    public bool DelFriendVisible
    {
        set
        {
            if (null != btnDelFriend)
                btnDelFriend.SetActive(value);
        }
    }

    public bool CardVisible
    {
        set
        {
            if (null != btnCard)
                btnCard.SetActive(value);
        }
    }

    public bool PhotoVisible
    {
        set
        {
            if (null != btnPhoto)
                btnPhoto.SetActive(value);
        }
    }

    public bool VoiceMailVisible
    {
        set
        {
            if (null != btnVoiceMail)
                btnVoiceMail.SetActive(value);
        }
    }

    public bool WhisperVisible
    {
        set
        {
            if (null != btnWhipsper)
                btnWhipsper.SetActive(value);
        }
    }

    public bool GuildKickVisible
    {
        set
        {
            if (null != btnKickGuild)
                btnKickGuild.SetActive(value);
        }
    }

	public bool BuyAllVisible
	{
		set
		{
			if (null != btnBuyAll)
				btnBuyAll.SetActive(value);
		}
	}

	public bool CloseFriendVisible
	{
		set
		{
			if (null != btnCloseFriend)
				btnCloseFriend.SetActive(value);
		}
	}

	public bool LoverVisible
	{
		set
		{
			if (null != btnLover)
				btnLover.SetActive(value);
		}
	}

    public long CharId
    {
        get
        {
            return nCharId;
        }
        set
        {
            nCharId = value;
        }
    }

    /// <summary>
    /// Has no backing field; it reads and writes the label directly, so it returns an empty string
    /// when the label is missing.
    /// </summary>
    public string Name
    {
        get 
		{
			if (null != txtNameAvatar)
				return txtNameAvatar.text;
			
			return string.Empty;
		}
        set 
		{ 
			if (null != txtNameAvatar)
				txtNameAvatar.text = value;
		}
    }

    public Color NameColor
    {
        set
        {
            if (null != txtNameAvatar)
                txtNameAvatar.color = value;
        }
    }

    /// <summary>
    /// Write-only. The previous widget is handed back so it can be reused or replaced, and the
    /// result is kept for the next call.
    /// </summary>
    public string Photo
    {
        set
		{
            headIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(headIconWidget, value, imgPhotoIcon);
        }
    }

    /// <summary>
    /// The getter uses activeInHierarchy, so it stays false while a parent is inactive even after
    /// setting it to true.
    /// </summary>
    public bool Visible
    {
        get
        {
            return gameObject.activeInHierarchy;
        }
        set
        {
            gameObject.SetActive(value);
        }
    }
    
    //展示好友详细，声音没有展示接口
    public void ShowFriendDetail(ZenmeTec.BusinessCardInfo detail)
    {
		if (detail == null)
		{
			return;
		}

        // True when the card belongs to the local player; in that case every per-friend action
        // button below is hidden.
        bool isSelfFriend = (detail.CharId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId);
        
        CharId = detail.CharId;
        Name = detail.Name;	
		//设置角色名字的颜色和描边
        if (null != txtNameAvatar)
        {
            // The sex-based colour and outline are applied after Name is set, so they override any
            // colour set earlier through NameColor.
            txtNameAvatar.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(detail.Sex);
            txtNameAvatar.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(detail.Sex);
        }
		
        Photo = detail.HeadIconId;
        //头像VIP装饰
        if (null != vipHead)
        {
            vipHead.Reset(DiamondMemberMgr.Instance.GetVipDecalId(detail, EVipResStyle.Head));
        }
        //名字VIP装饰
        if (null != vipName)
        {
            vipName.Reset(DiamondMemberMgr.Instance.GetVipDecalId(detail, EVipResStyle.Name));
        }
        // 玩家称号
        if (null != PlayerTitle)
        {
            PlayerTitle.ResetInfo(detail);
        }

        // Used only to decide the close-friend button below.
        bool isFriend = FriendLogicMain.Instance.HaveThisFriend(detail.CharId);
		bool isSameGender = (detail.Sex == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex);
		SendPresentVisible = (!isSelfFriend);
        DelFriendVisible = (!isSelfFriend);
        WhisperVisible = (!isSelfFriend);
        // The guild button appears only for another player whose GuildId is nonzero.
        GuildKickVisible = (!isSelfFriend) && (0 != detail.GuildId);
        VoiceMailVisible = !isSelfFriend;

		//检测当前好友列表中有没有未接触的装扮
		bool isExistingNewAvatar = false;
		if (null != detail.AvatarList)
		{
			foreach (ZenmeTec.AvatarInfo item in detail.AvatarList)
			{
				Item avatarItem = Bag.Instance.GetAvatarFormAll(item.TemplateId);
				if (null == avatarItem)
				{
					isExistingNewAvatar = true;
				}
			}
		}
		BuyAllVisible = (!isSelfFriend) && isSameGender && isExistingNewAvatar;
		BuyAllVisible = false;
		//检查对象是不是亲蜜好友
		bool ifShowCloseSelect = isFriend && !CloseFriendLogicMain.Instance.HaveThisCloseFriend(detail.CharId);
		//检查对象是不是恋人
		bool ifShowLoverRelationship = LoverLogicMain.Instance.IsLover(detail.CharId);

		// Shown only for an existing friend who is not yet a close friend and is not the local
		// player's lover. For example, a friend who is already the lover gets no close-friend
		// button.
		CloseFriendVisible = ifShowCloseSelect && (!ifShowLoverRelationship);
		// Depends only on whether the local player already has a lover, not on which player is
		// shown.
		LoverVisible = (!LoverLogicMain.Instance.IsHaveLover);
		
		if (null != playerAvatarBodyCtrl)
		{
			playerAvatarBodyCtrl.RefreshAvatar(detail.Sex, detail.ModelId, detail.SkinColor, detail.AvatarList, detail.Stature, detail.VipAvatarList, detail.CharId);
		}
	}

	/// <summary>
	/// Until ShowFriendDetail runs, CharId is 0, so UpdateFriendDetail only reacts to a card whose
	/// CharId is also 0.
	/// </summary>
	void Awake()
	{
		EventMgr.Instance.RegisterEvent(EEventType.Mall_MallsInfo,					new HandleEvent(OnRecvMallInfoMsg));			//一键购买消息
		EventMgr.Instance.RegisterEvent(EEventType.Friend_UpdateFriendInfo,			new HandleEvent(UpdateFriendDetail));
		EventMgr.Instance.RegisterEvent(EEventType.PlayerBodyTouch,					new HandleEvent(OnPlayerBodyTouch));
        EventMgr.Instance.RegisterEvent(EEventType.CloseFriend_BecomCloseFriend,    new HandleEvent(OnBecomCloseFriend));
        EventMgr.Instance.RegisterEvent(EEventType.Lover_BecomLover,                new HandleEvent(OnBecomLover));

		string strFriendInfoCtrl = "CtrlInfo/Params/";
        txtNameAvatar = NGUITools.FindChildComponent<UILabel>(gameObject, strFriendInfoCtrl + "Name");
        imgPhotoIcon = NGUITools.FindChildComponent<UITexture>(gameObject, strFriendInfoCtrl + "Photo");
        vipHead = NGUITools.FindChildComponent<VipHeadIcon>(gameObject, strFriendInfoCtrl + "VipHead");
        vipName = NGUITools.FindChildComponent<VipName>(gameObject, strFriendInfoCtrl + "VipName");
        // 玩家称号
        PlayerTitle = NGUITools.FindChildComponent<UIPlayerTitle>(gameObject, strFriendInfoCtrl + "Player");

        //控制信息
        btnSendPresent = NGUITools.FindChild(gameObject, "CtrlInfo/PresentButton");
        btnDelFriend = NGUITools.FindChild(gameObject, "CtrlInfo/DeleteButton");
        btnCard = NGUITools.FindChild(gameObject, "CtrlInfo/BussinesscardButton");
        btnPhoto = NGUITools.FindChild(gameObject, "CtrlInfo/PhotoButton");
        btnVoiceMail = NGUITools.FindChild(gameObject, "CtrlInfo/VoiceMailButton");
		
		btnBuyAll = NGUITools.FindChild(gameObject, "CtrlInfo/BuyAllButton");
		btnCloseFriend = NGUITools.FindChild(gameObject, "CtrlInfo/CloseButton");
		btnLover = NGUITools.FindChild(gameObject, "CtrlInfo/LoverButton");
		btnWhipsper = NGUITools.FindChild(gameObject, "CtrlInfo/WhisperButton");
        btnKickGuild = NGUITools.FindChild(gameObject, "CtrlInfo/RecruitButton");
        //暂时还没有好友照片，关闭照片按钮
        PhotoVisible = false;
		
		playerAvatarBodyCtrl = NGUITools.FindChildComponent<PlayerAvatarBodyCtrl>(gameObject, "BodyPanel");
    }

	void Start()
	{	
	}
    /// <summary>
    /// Unregisters the same five events, using delegates built from the same handler methods that
    /// Awake registered.
    /// </summary>
    void OnDestroy()
    {
        UserHeadIconWidget.ReleaseUserHeadIconWidget(headIconWidget);
        EventMgr.Instance.UnRegisterEvent(EEventType.Mall_MallsInfo, new HandleEvent(OnRecvMallInfoMsg));
        EventMgr.Instance.UnRegisterEvent(EEventType.Friend_UpdateFriendInfo, new HandleEvent(UpdateFriendDetail));
        EventMgr.Instance.UnRegisterEvent(EEventType.PlayerBodyTouch, new HandleEvent(OnPlayerBodyTouch));
        EventMgr.Instance.UnRegisterEvent(EEventType.CloseFriend_BecomCloseFriend, new HandleEvent(OnBecomCloseFriend));
        EventMgr.Instance.UnRegisterEvent(EEventType.Lover_BecomLover, new HandleEvent(OnBecomLover));
    }
	//接收到一键购买消息
    void OnRecvMallInfoMsg(object param)
    {
		ZenmeTec.SCMallInfosMsg msg = (ZenmeTec.SCMallInfosMsg)param;
		if (msg == null)
		{
			return;
		}

		ShoppingCart.Instance.OpenMenuWithOneKeyBuy(msg.Items);
    }

    /// <summary>
    /// Redraws only when the update's card belongs to the player currently shown; updates for other
    /// players are ignored.
    /// </summary>
    void UpdateFriendDetail(object param)
    {
        FriendInfo f = (FriendInfo)param;
		
		if ((null == f) || (null == f.BusinessCardInfo) || (f.BusinessCardInfo.CharId != CharId))
		{
			return;
		}

        ShowFriendDetail(f.BusinessCardInfo);
    }

    /// <summary>
    /// Ignored while the panel is inactive in the hierarchy, when no body part is given (PartId 0
    /// or below), or when no player is shown.
    /// </summary>
    void OnPlayerBodyTouch(object param)
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }
        PlayerBodyTouchCtrl d = (PlayerBodyTouchCtrl)param;
        if (null == d || 0 >= d.PartId || 0 >= CharId)
        {
            return;
        }

        //加入挨摸处理
        IniReader reader = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader;

        // The throttle length comes from TouchTimeLimit in the Friend section of the default ini,
        // defaulting to 3 seconds.
        float timeSpan = reader.GetFloat("Friend", "TouchTimeLimit", 3.0f);
		// With a 3-second limit, a touch at t=10 sets lastTouchTime to 13. A touch at 12 gives
		// 12-13<0 and is dropped; a touch at 13.5 passes.
		if (Time.realtimeSinceStartup - lastTouchTime < 0.0f)
		{
			return;
		}
        lastTouchTime = Time.realtimeSinceStartup + timeSpan;
        //向服务器发送通知
		ZenmeTec.CSTouchFriendMsg touchFriendMsg = new ZenmeTec.CSTouchFriendMsg();
        touchFriendMsg.Charid = CharId;
        touchFriendMsg.TouchPosition = d.PartId;

        // The server message carries the shown player's CharId and the touched part; it is sent
        // before any local effect plays.
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(touchFriendMsg);
        
        if (null != d.TouchPlayer)
        {
            // PlayerSex 0 is treated as male, which selects the male or female animation and sound
            // of the touched part.
            bool isMale = (d.TouchPlayer.PlayerSex == 0);
            
            TouchAnimation ani = GlobalScriptInstanceMgr.Instance._DataLoader.GetTouchAnimation(d.PartId);
            d.TouchPlayer.PlayTouchAnimation(isMale ? ani.MaleAnimation : ani.FemaleAnimation);
            SoundTools.PlaySound((SOUND_ID)(isMale ? ani.MaleSound : ani.FemaleSound));

            PlayerControl control = GlobalScriptInstanceMgr.Instance._PlayerControl;
            DancePlayer me = control.ControlPlayer;
            DancePlayer target = d.TouchPlayer;
            
            // The local player is the source and the touched player is the only target.
            HandleTarget handeTarget = new HandleTarget(me, new DancePlayer[] { target });

            // The function index is chosen first by whether the local player is VIP, then by the
            // touched player's sex.
            int maleFuncIndex = control.ControlPlayer.IsVip() ? ani.MaleVIPFunc : ani.MaleFunc;
            int femaleFuncIndex = control.ControlPlayer.IsVip() ? ani.FemaleVIPFunc : ani.FemaleFunc;

            FuncMethods.HandleFuncExec(handeTarget, (isMale ? maleFuncIndex : femaleFuncIndex), null, false, 0, null);
        }
    }

    /// <summary>
    /// The parameter is the CharId of the new close friend. The button is hidden if that is the
    /// shown player and made visible for any other id.
    /// </summary>
    private void OnBecomCloseFriend(object param)
	{
		long key = (long)param;
		
		CloseFriendVisible = (CharId != key);
	}
	
	/// <summary>
	/// Hides the lover button whichever player became the lover, consistent with ShowFriendDetail
	/// showing it only while the local player has no lover.
	/// </summary>
	private void OnBecomLover(object param)
	{
		long key = (long)param;
		
		LoverVisible = false;
	}
}
