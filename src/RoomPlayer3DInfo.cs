/*
 * Shows one player's seat in a match room. The seat has two parts: a name plate under the 3D root
 * (name, photo, title, VIP, team, leader, loading progress) and a 2D panel holding a scalable menu
 * of action buttons and chat bubbles. Init must run first to find every widget by path; any object
 * it cannot find leaves a null field, and that field's setter then does nothing. SetPlayerInfo
 * binds a DancePlayer, fills in the plate, and calls UpdataRight to choose which buttons apply.
 * Clear undoes the binding. Update is called every frame to advance the loading percentage and to
 * hide a chat bubble after five seconds.
 */
using UnityEngine;

public class RoomPlayer3DInfo {
	/// <summary>
	/// m_Object is the 2D panel that Visiable toggles. A null m_Player means the seat is empty;
	/// Update and UpdataRight then do nothing.
	/// </summary>
	GameObject m_Object = null;
	DancePlayer m_Player = null;

	GameObject m_objVip = null;
	GameObject m_objTeamGroup = null;
	GameObject m_objLeader = null;
	UITexture m_HeadTex = null;
	UILabel m_TitleLabel = null;
	UILabel m_NameLabel = null;
	UISprite m_WeddingLabel = null;
	UILabel m_ReadyInfoLabel = null;

	PlayerChatCtrl m_TextChatMsg = null;
	PlayerChatCtrl m_VoiceChatMsg = null;

    GameObject m_objTextGroup = null;
    GameObject m_objVoiceGroup = null;
    /// <summary>
    /// m_objChat is the chat group shown last, text or voice. ShowChatMsg chooses it, and Update or
    /// Clear hides it.
    /// </summary>
    GameObject m_objChat = null;
    GameObject m_objDetail = null;
    /// <summary>
    /// m_fTime is the real time when the current chat appeared. m_fDelayTime is how many seconds
    /// the chat stays on screen.
    /// </summary>
    bool m_bShowChat = false;
    float m_fTime = 0.0f;
    float m_fDelayTime = 0.0f;
    bool m_bExpand = false;

	UserHeadIconWidget m_headIconWidget = null;

    private UISprite m_TeamSprite = null;

    private VipName m_vipName = null;

    private VipHeadIcon m_vipHead = null;

    UIPlayerTitle m_PlayerTitle = null;

	GameObject m_objAddFriendBtn = null;
	GameObject m_objChatBtn = null;
	GameObject m_objCardBtn = null;
	GameObject m_objKickBtn = null;
	GameObject m_objStandupBtn = null;		//观察席
	GameObject m_objChangeTeam = null;		//交换团队
	GameObject m_objLoading = null;
	GameObject m_ObjWardrobe = null;		//衣橱
    GameObject m_objInstall = null; // 安装
    GameObject m_ObjCompose = null;
	UILabel m_ProgressLoading = null;
	/// <summary>
	/// This flag is kept apart from the loading object, so Update still tracks progress even when
	/// the object was not found.
	/// </summary>
	bool m_bVisiableLoding = false;

	public string ProgressLoading {
		set {
			if(null == m_ProgressLoading) {
				return;
			}
			m_ProgressLoading.text = value;
		}
	}

	/// <summary>
	/// The flag is stored before the null check, so Update's polling follows this value whether or
	/// not the loading widget exists.
	/// </summary>
	public bool VisiableLoading {
		set {
			m_bVisiableLoding = value;
			if(null == m_objLoading) {
				return;
			}
			m_objLoading.SetActive(value);
		}
	}
    /// <summary>
    /// The sprite name is the team id plus one, as text: team 0 uses sprite "1" and team 2 uses
    /// sprite "3".
    /// </summary>
    public void SetTeamIcon(byte bTeamId)
    {
        if (null != m_TeamSprite)
        {		
            m_TeamSprite.spriteName = (bTeamId + 1).ToString();
        }
    }
	public void Visiable(bool bShow){
		if(null == m_Object) {
			return;
		}
		m_Object.SetActive(bShow);
	}

	/// <summary>
	/// Menu buttons and chat groups are found under str2DRoot. The plate, loading and indicator
	/// widgets are found under str3DRoot.
	/// </summary>
	public void Init(string str3DRoot, string str2DRoot){
		m_Object = GameObject.Find(str2DRoot);
        m_objDetail = GameObject.Find(str2DRoot + "/Detail");
        m_objTextGroup = GameObject.Find(str2DRoot + "/ChatMsg/OtherTextInfo");
        m_objVoiceGroup = GameObject.Find(str2DRoot + "/ChatMsg/OtherVoiceInfo");
        m_objAddFriendBtn = GameObject.Find(str2DRoot + "/Detail/AddFriendButton");
        m_objChatBtn = GameObject.Find(str2DRoot + "/Detail/Chat");
        m_objCardBtn = GameObject.Find(str2DRoot + "/Detail/Card");
        m_objKickBtn = GameObject.Find(str2DRoot + "/Detail/Kick");
		m_objStandupBtn = GameObject.Find(str2DRoot + "/Detail/Standup");		//观察席
		m_objChangeTeam = GameObject.Find(str2DRoot + "/Detail/Team");		//交换团队
		m_objLoading = GameObject.Find(str3DRoot + "/Loading");
		m_ObjWardrobe = GameObject.Find(str2DRoot + "/Detail/WardrobeButton");		//衣橱
        m_objInstall = GameObject.Find(str2DRoot + "/Detail/Install");
        m_ObjCompose = GameObject.Find(str2DRoot + "/Detail/Compose");

		// Scaling the menu to zero hides it without turning it off, so IsExpand can later tween it
		// back to full scale.
		if(null != m_objDetail){
			m_objDetail.transform.localScale = Vector3.zero;
		}

        // Both chat groups start hidden. Their controllers are cached so ShowChatMsg can pick one
        // without another lookup.
        if (null != m_objTextGroup)
        {
            m_TextChatMsg = m_objTextGroup.GetComponent<PlayerChatCtrl>();
            m_objTextGroup.SetActive(false);
        }

        if (null != m_objVoiceGroup)
        {
            m_VoiceChatMsg = m_objVoiceGroup.GetComponent<PlayerChatCtrl>();
            m_objVoiceGroup.SetActive(false);
        }

        m_objLeader = GameObject.Find(str3DRoot + "/LoaderLabel");
		m_objVip = GameObject.Find(str3DRoot + "/VIP");
		m_objTeamGroup = GameObject.Find(str3DRoot + "/Team");
		GameObject tempObj = null;

        tempObj = GameObject.Find(str3DRoot+ "/Loading/Label");
        if (null != tempObj)
        {
            m_ProgressLoading = tempObj.GetComponent<UILabel>();
        }

		tempObj = GameObject.Find(str3DRoot + "/Team/Team");
        if (null != tempObj)
        {
            m_TeamSprite = tempObj.GetComponent<UISprite>();
        }
		tempObj = GameObject.Find(str3DRoot + "/Chenghao");
		if(null != tempObj){
			m_TitleLabel = tempObj.GetComponent<UILabel>();
		}
		tempObj = GameObject.Find(str3DRoot + "/Photo");
		if(null != tempObj){
			m_HeadTex = tempObj.GetComponent<UITexture>();
		}
		tempObj = GameObject.Find(str3DRoot + "/Name");
		if(null != tempObj){
			m_NameLabel = tempObj.GetComponent<UILabel>();
		}
        tempObj = GameObject.Find(str3DRoot + "/Player/WeddingRole");
        if (null != tempObj)
        {
            m_WeddingLabel = tempObj.GetComponent<UISprite>();
        }
		tempObj = GameObject.Find(str3DRoot + "/ReadyInfo");
		if(null != tempObj){
			m_ReadyInfoLabel = tempObj.GetComponent<UILabel>();
		}
	
        tempObj = GameObject.Find(str3DRoot + "/VipHead");
        if (null != tempObj)
        {
            m_vipHead = tempObj.GetComponent<VipHeadIcon>();
        }

        tempObj = GameObject.Find(str3DRoot + "/VipName");
        if (null != tempObj)
        {
            m_vipName = tempObj.GetComponent<VipName>();
        }

        tempObj = GameObject.Find(str3DRoot + "/Player");
        if (null != tempObj)
        {
            m_PlayerTitle = tempObj.GetComponent<UIPlayerTitle>();
        }

        // Optional markers and buttons start hidden until a player is bound and UpdataRight runs.
        IsShowWardrobeBtn = false;
		VisiableLoading = false;
		IsShowVip = false;
		IsShowLeader = false;
		IsShowStandup = false;
        IsShowInstall = false;
        IsShowWedding = false;
	}
	
	public void UpdataRight (){
		if(null == m_Player){
			return;
		}

        // The add-friend button shows only for other players who are not already friends. Chat and
        // card show for anyone except the local player. Kick shows only when the local player
        // leads the room and this seat belongs to someone else.
        IsShowFriendBtn = !FriendLogicMain.Instance.HaveThisFriend(m_Player.CharId) && !MatchRoom.Instance.IsSelf(m_Player.CharId);
        IsShowChat = !(MatchRoom.Instance.IsSelf(m_Player.CharId));
		IsShowCard = !MatchRoom.Instance.IsSelf (m_Player.CharId);
		IsShowKick = MatchRoom.Instance.IsLeader() && !MatchRoom.Instance.IsSelf(m_Player.CharId);
        // In a wedding room, standup is hidden. In other rooms, standup shows only on the local
        // player's own seat, and only while that player is watching.
        if (MatchRoom.Instance.bWeddingRoom)
        {
            IsShowStandup = false;
            IsShowChangeTeam = false;
        }
        else
        {
            IsShowStandup = MatchRoom.Instance.IsSelf(m_Player.CharId) && MatchRoom.Instance.IsWatch;
            IsShowChangeTeam = (MatchRoom.Instance.MusicMode == (int)EMatchMode.EMatchMode_Group);
        }
        if (MatchRoom.Instance.bWeddingRoom)
        {
            IsShowWedding = true;
        }
        else
        {
            IsShowWedding = false;
        }
        // Compose and wardrobe show only on the local player's seat. Install, like kick, needs
        // leader rights and a seat belonging to another player.
        IsShowCompose = MatchRoom.Instance.IsSelf(m_Player.CharId);
		IsShowWardrobeBtn = MatchRoom.Instance.IsSelf(m_Player.CharId);
        IsShowInstall = MatchRoom.Instance.IsLeader() && !MatchRoom.Instance.IsSelf(m_Player.CharId);
        // This last assignment decides the team button in every room type, replacing the value set
        // above. The button shows only to the leader, and only in group, wedding or forward mode.
        IsShowChangeTeam = MatchRoom.Instance.IsLeader() && (MatchRoom.Instance.MusicMode == (int)EMatchMode.EMatchMode_Group || MatchRoom.Instance.MusicMode == (int)EMatchMode.EMatchMode_Wedding || MatchRoom.Instance.MusicMode == (int)EMatchMode.EMatchMode_Forward);
	}

	/// <summary>
	/// A null player leaves the seat as it is. Otherwise the photo is switched on, and the name
	/// color and outline color are chosen by the player's sex.
	/// </summary>
	public void SetPlayerInfo(DancePlayer player){
		if(null == player){
			return;
		}
		if(null != m_HeadTex) {
			m_HeadTex.gameObject.SetActive(true);
		}
		m_Player = player;
		NameLabel = player.PlayerName;
        if (null != m_NameLabel)
        {

            m_NameLabel.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(player.PlayerSex);
            m_NameLabel.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(player.PlayerSex);
        }
		// The returned widget is stored so that Clear can release it later.
		m_headIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(m_headIconWidget, player.HeadIconId, m_HeadTex);
        if (null != m_vipHead)
        {
            m_vipHead.Reset(DiamondMemberMgr.Instance.GetVipDecalId(player, EVipResStyle.Head));
        }
        if (null != m_vipName)
        {
            m_vipName.Reset(DiamondMemberMgr.Instance.GetVipDecalId(player, EVipResStyle.Name));
        }
        if (null != m_PlayerTitle)
        {
            m_PlayerTitle.ResetInfo(player.PlayerName, player.PlayerSex, player.VipLvl, (int)player.TagID, player.GuildName);
        }

     
		RoomPlayerInfo tRoomPlayerInfo = MatchRoom.Instance.GetRoomPlayerInfo(player.CharId);
		// Button visibility is worked out again every time a player is bound, because it depends
		// on who the player is compared with the local player.
		UpdataRight ();
	}

	/// <summary>
	/// Returns the seat to empty. It hides the markers, resets the VIP decorations to id 0, blanks
	/// the title, releases the head icon and hides the photo. It also collapses the menu with a
	/// tween, hides the loader and stops any chat bubble.
	/// </summary>
	public void Clear(){
		m_Player = null;
		NameLabel = string.Empty;
		IsShowVip = false;
		IsShowLeader = false;
		IsShowTeam = false;
		TitleLabel = string.Empty;
        if (null != m_vipHead)
        {
            m_vipHead.Reset(0);
        }
        if (null != m_vipName)
        {
            m_vipName.Reset(0);
        }
        if (null != m_PlayerTitle)
        {
            m_PlayerTitle.ResetInfo(string.Empty, 0, 0, 0, string.Empty);
        }

        // The head icon widget is released only when the photo texture exists.
        if (null != m_HeadTex)
        {
            UserHeadIconWidget.ReleaseUserHeadIconWidget(m_headIconWidget);
            m_HeadTex.gameObject.SetActive(false);
        }
		ReadyInfoLabel = string.Empty;
		IsExpand = false;
		VisiableLoading = false;

		if(null != m_objChat){
			m_objChat.SetActive(false);
		}
		m_bShowChat = false;
	}

	public DancePlayer Player{
		get{ return m_Player;}
	}

	/// <summary>
	/// Compares references. An empty seat never matches, and neither does a null argument.
	/// </summary>
	public bool IsPlayer(DancePlayer player){
		if(null == player || null == m_Player){
			return false;
		}
		return (m_Player == player);
	}

	bool IsShowInstall{
		set{
			if(null != m_objInstall){
				m_objInstall.SetActive(value);
			}
		}
	}

	/// <summary>
	/// The visibility properties below share one pattern: the getter returns the object's
	/// activeSelf, or false if the object is missing, and the setter does nothing when the object
	/// is missing.
	/// </summary>
	bool IsShowStandup{
		get{
			if(null == m_objStandupBtn){
				return false;
			}
			return m_objStandupBtn.activeSelf;
		}
		set{
			if(null == m_objStandupBtn){
				return;
			}
			m_objStandupBtn.SetActive(value);
		}
	}

    bool IsShowWedding
    {
        set
        {
            if (null == m_WeddingLabel)
            {
                return;
            }
            m_WeddingLabel.gameObject.SetActive(value);
        }
    }

	bool IsShowChangeTeam{
		get{
			if(null == m_objChangeTeam){
				return false;
			}
			return m_objChangeTeam.activeSelf;
		}
		set{
			if(null == m_objChangeTeam){
				return;
			}
			m_objChangeTeam.SetActive(value);
		}
	}
    bool IsShowChat
    {
        get
        {
            if (null == m_objChatBtn)
            {
                return false;
            }
            return m_objChatBtn.activeSelf;
        }
        set
        {
            if (null == m_objChatBtn)
            {
                return;
            }
            m_objChatBtn.SetActive(value);
        }
    }

    bool IsShowCard
    {
        get
        {
            if (null == m_objCardBtn)
            {
                return false;
            }
            return m_objCardBtn.activeSelf;
        }
        set
        {
            if (null == m_objCardBtn)
            {
                return;
            }
            m_objCardBtn.SetActive(value);
        }
    }

    bool IsShowKick
    {
        get
        {
            if (null == m_objKickBtn)
            {
                return false;
            }
            return m_objKickBtn.activeSelf;
        }
        set
        {
            if (null == m_objKickBtn)
            {
                return;
            }
            m_objKickBtn.SetActive(value);
        }
    }

	public bool IsShowCompose{
		get{
			if(null == m_ObjCompose){
				return false;
			}
			return m_ObjCompose.activeSelf;
		}
		set{
			if(null == m_ObjCompose){
				return;
			}
			m_ObjCompose.SetActive(value);
		}
	}

	public bool IsShowWardrobeBtn{
		get{
            if (null == m_ObjWardrobe)
            {
                return false;
            }
            return m_ObjWardrobe.activeSelf;
		}
		set{
            if (null == m_ObjWardrobe)
            {
                return;
            }
            m_ObjWardrobe.SetActive(value);
		}
	}

	public bool IsShowFriendBtn{
		get{
			if(null == m_objAddFriendBtn){
				return false;
			}
			return m_objAddFriendBtn.activeSelf;
		}
		set{
			if(null == m_objAddFriendBtn){
				return;
			}
			m_objAddFriendBtn.SetActive(value);
		}
	}

    void ExpandDetail() {
		if(null == m_objDetail) {
			return;
		}
        // Opening tweens the menu to full scale over 0.3 s.
        TweenScale.Begin(m_objDetail, 0.3f, Vector3.one);
    }

    void UnexpandDetail() {
		if(null == m_objDetail) {
			return;
		}
        // Closing keeps Z at 1 and tweens only X and Y down to zero.
        TweenScale.Begin(m_objDetail, 0.3f, new Vector3(0.0f, 0.0f, 1.0f));
    }

    /// <summary>
    /// Setting this always starts a new 0.3 s tween, even when the value does not change.
    /// </summary>
    public bool IsExpand {
        get {
            return m_bExpand;
        }
        set {
            m_bExpand = value;
            if(m_bExpand) {
                ExpandDetail();
            } else {
                UnexpandDetail();
            }
        }
    }

    public bool IsShowTeam {
		get {
			if(null == m_objTeamGroup) {
				return false;
			}
			return m_objTeamGroup.activeSelf;
		}
		set {
			if(null == m_objTeamGroup) {
				return;
			}
			m_objTeamGroup.SetActive(value);
		}
	}

	public bool IsShowLeader {
		get {
			if(null == m_objLeader) {
				return false;
			}
			return m_objLeader.activeSelf;
		}
		set {
			if(null == m_objLeader) {
				return;
			}
			m_objLeader.SetActive(value);
		}
	}

	public bool IsShowVip {
		get {
			if(null == m_objVip) {
				return false;
			}
			return m_objVip.activeSelf;
		}
		set {
			if(null == m_objVip) {
				return;
			}
			m_objVip.SetActive(value);
		}
	}
	
	Color NameColor {
		set {
			if(null == m_NameLabel) {
				return;
			}
			m_NameLabel.color = value;
		}
	}
	
	string NameLabel {
		set {
			if(null == m_NameLabel) {
				return;
			}
			m_NameLabel.text = value;
		}
	}

	public string ReadyInfoLabel {
		set {
			if(null == m_ReadyInfoLabel) {
				return;
			}
			m_ReadyInfoLabel.text = value;
		}
	}
	
	string TitleLabel {
		set {
			if(null == m_TitleLabel) {
				return;
			}
			m_TitleLabel.text = value;
		}
	}

	/// <summary>
	/// Does nothing during any wedding process state other than WPS_NONE. An empty soundNameKey
	/// marks a text message; anything else is a voice message. Only the matching group stays
	/// visible.
	/// </summary>
	public void ShowChatMsg(ChatMsgRecord ChatInfo) {
		if(ChatInfo == null || null == m_objVoiceGroup || null == m_objTextGroup || WeddingProcessLogic.Instance.eWeddingProcessState != WeddingProcessState.WPS_NONE) {
			return;
		}

		bool IsText = string.IsNullOrEmpty (ChatInfo.soundNameKey);
		
		m_objTextGroup.gameObject.SetActive(IsText);
		m_objVoiceGroup.gameObject.SetActive(!IsText);
		
		PlayerChatCtrl tPlayerChatCtrl = null;
		tPlayerChatCtrl = IsText ? m_TextChatMsg : m_VoiceChatMsg;
		m_objChat = IsText ? m_objTextGroup : m_objVoiceGroup;

		if(null != tPlayerChatCtrl){
			tPlayerChatCtrl.SetMsg(ChatInfo, true, false);
		}
		// The timer restarts here, so a new message gets the full five seconds even if an earlier
		// bubble was still showing.
		m_fTime = Time.realtimeSinceStartup;
		m_bShowChat = true;
		m_fDelayTime = 5.0f;
	}

    /// <summary>
    /// The loading percentage is cut off, not rounded: a progress of 0.456 shows "45%". When
    /// progress reaches 1.0, the loader is hidden and the player's progress goes back to 0 for the
    /// next load.
    /// </summary>
    public void Update()
    {
		if(null != m_Player && m_bVisiableLoding) {
			if(m_Player.LoadAspectProgress >= 1.0f) {
				VisiableLoading = false;
				m_Player.LoadAspectProgress = 0.0f;
			} else {
				ProgressLoading = ((int)(m_Player.LoadAspectProgress * 100.0f)) + "%";
			}
		}
		// With no player bound, Update returns here, so a chat bubble shown on an empty seat is
		// not hidden by the timer.
		if(!m_bShowChat || null == m_Player) {
			return;
		}

		// The bubble hides only after more than m_fDelayTime seconds. A bubble shown at 100.0
		// disappears on the first frame after 105.0.
		if(Time.realtimeSinceStartup - m_fDelayTime > m_fTime && null != m_objChat) {
			m_objChat.SetActive(false);
			m_bShowChat = false;
		}
    }
}
