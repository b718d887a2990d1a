/*
 * Client-side state for one invite dance room, kept in an eagerly built singleton. It holds four
 * seat slots (RoomPlayerInfo), a list of room members that both seated and watching members are
 * added to, the leader id, the chosen song, mode and level, lock and password, and a three-slot
 * prop array. Server messages arrive through the Recv* methods, which overwrite this state,
 * create, place or clear seated avatars, and fire EventMgr events for the UI. User actions go
 * through methods that check leader, self and seat rules before sending CS* messages. RoomState
 * drives the flow: Max means not in a room, RecvJoinRoomMsg sets InRoom, RecvStart sets
 * StartReady, RecvStartCountDown sets CountDown, PrepareStartDancing sets Dancing, and ExitRoom
 * and Reset go back to Max.
 */
using System;
using System.Collections.Generic;
using ZenmeTec;
using UnityEngine;

public class MatchRoom
{
	public const int MAX_OBSERVER_COUNT = 100;
	/// <summary>
	/// The props array and ClearAthleticProps are sized with a literal 3, so this value has to stay
	/// equal to them.
	/// </summary>
	public const int MAX_ATHLETIC_COUNT = 3;

	/// <summary>
	/// Max doubles as "not in any room": InInviteRoom tests against it, and Reset and ExitRoom set
	/// it.
	/// </summary>
	public enum ERoomState
	{
		InRoom,
		StartReady,
		CountDown,
		Dancing,
		OtherUI,
		Max,
	}

    // 道具
    int[] m_AthleticProps = new int[3];

	List<string> m_lstTip = new List<string>();

	/// <summary>
	/// Runs once when the static instance is built. It keeps the player control in m_PlayerControl,
	/// hooks the friend and business-card events, and creates the four seat objects. Later code
	/// clears and refills these seat objects rather than replacing them.
	/// </summary>
	public MatchRoom()
	{
		m_PlayerControl = GlobalScriptInstanceMgr.Instance._PlayerControl;

		EventMgr.Instance.RegisterEvent(EEventType.BecomeFrien, new HandleEvent(BecomeFiend));

		// Four seats, indices 0 to 3; every seat range check in this class uses the same bounds.
		for (int i = 0; i < 4; ++i)
		{
			m_RoomDancePlayerInfo[i] = new RoomPlayerInfo();
		}

        // Loads the saved hide preference into the field directly, so RefreshHide is not run here.
        // ExitRoom writes the value back to ConfigDB.
        m_eHideType = (EHideType)ConfigDB.ReadDataInt(RRM_SAVEDATA.RRM_InviteRoom_HideType);
		EventMgr.Instance.RegisterEvent(EEventType.BusinessCardInfo, new HandleEvent(UpdateBusinessCardInfo));
    }

	PlayerControl m_PlayerControl;

    /// <summary>
    /// Zero marks an empty prop slot. Reset calls this, so leaving or rejoining a room empties all
    /// props.
    /// </summary>
    public void ClearAthleticProps()
    {
        for (int i = 0; i < 3; i++)
        {
            m_AthleticProps[i] = 0;
        }
    }

    /// <summary>
    /// Counts the non-zero slots; for example {5, 0, 7} gives 2.
    /// </summary>
    public int GetAthleticPropsCount()
    {
        int count = 0;
        for (int i = 0; i < MatchRoom.MAX_ATHLETIC_COUNT; i++)
        {
            if (m_AthleticProps[i] != 0)
            {
                count++;
            }
        }

        return count;
    }

    /// <summary>
    /// Because 0 marks an empty slot, HasAthleticProps(0) is true whenever any slot is free.
    /// </summary>
    public bool HasAthleticProps(int id)
    {
        for (int i = 0; i < MatchRoom.MAX_ATHLETIC_COUNT; i++)
        {
            if (m_AthleticProps[i] == id)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Fails only when all three slots are non-zero. Otherwise the id goes into the lowest empty
    /// slot, so {5, 0, 7} plus 9 becomes {5, 9, 7}. The same id is not rejected, so it can fill two
    /// slots.
    /// </summary>
    public bool AddAthleticProps(int id)
    {
        if (GetAthleticPropsCount() >= MAX_ATHLETIC_COUNT)
        {
            return false;
        }

        for (int i = 0; i < MAX_ATHLETIC_COUNT; i++)
        {
            if( m_AthleticProps[i] == 0 )
            {
                m_AthleticProps[i] = id;
                break;
            }
        }
        return true;
    }

    /// <summary>
    /// Zeroes every slot that holds the id, so duplicates are all removed. Gaps stay where they are
    /// and are reused lowest-first by AddAthleticProps.
    /// </summary>
    public void DelAthleticProps(int id)
    {
        for (int i = 0; i < MAX_ATHLETIC_COUNT; i++)
        {
            if (m_AthleticProps[i] == id)
            {
                m_AthleticProps[i] = 0;
            }
        }
    }

    /// <summary>
    /// Built during type initialisation, so the constructor's reads of GlobalScriptInstanceMgr
    /// happen on first access to MatchRoom.
    /// </summary>
    static readonly MatchRoom s_Insance = new MatchRoom();
	public static MatchRoom Instance
	{
		get { return s_Insance; }
	}
	/// <summary>
	/// Default mode 1, restored by Reset; exposed as MusicMode and cast to EDanceMode by the music
	/// and random-song calls.
	/// </summary>
	int m_nModeIndex = 1;

	ZenmeTec.CreateRoomType m_eRoomType;
	public ZenmeTec.CreateRoomType RoomType
	{
		get { return m_eRoomType; }
	}

    EHideType m_eHideType;
    public EHideType HideType
    {
        get { return m_eHideType; }
        // Assigning through the property applies the change to the scene at once via RefreshHide.
        set
		{
			m_eHideType = value;
            RefreshHide(m_eHideType);
		}
    }

    /// <summary>
    /// None shows everything. HideStage hides only the stage object. HideWing hides the stage and
    /// also each seated avatar's attachments and particles. Any other value returns before anything
    /// is touched. The main room UI, if present, is told which mode is now applied. This method
    /// does not store the type in m_eHideType.
    /// </summary>
    public void RefreshHide(EHideType type)
    {
		bool VisiableStage = true;
		bool VisiableAttach = true;
        switch (type)
        {
            case EHideType.None:
                break;
            case EHideType.HideStage:
				VisiableStage = false;
                break;
            case EHideType.HideWing:
				VisiableAttach = false;
                VisiableStage = false;
                break;
            default:
                return;
        }

        if (null != StageMgr.Instance.StageObject)
        {
			StageMgr.Instance.StageObject.SetActive(VisiableStage);
        }

        // i is an int, so this calls the seat-index overload of GetRoomPlayer, not the
        // character-id one.
        for (int i = 0; i < 4; i++)
        {
            DancePlayer player = GetRoomPlayer(i);
            if (null == player)
            {
                continue;
            }

            player.ActiveAttachAndParticle(VisiableAttach);
        }

        if( null != GlobalScriptInstanceMgr.Instance._DynamicUI && GlobalScriptInstanceMgr.Instance._DynamicUI.MatchRoomMainUI != null)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.MatchRoomMainUI.SetHideType(type);
        }
    }

	/// <summary>
	/// Answers the query issued from the LeaderID setter. A card is kept only if its CharId equals
	/// LeaderID at the time it arrives, so cards for other players are ignored.
	/// </summary>
	void UpdateBusinessCardInfo(object obj)
	{
		ZenmeTec.BusinessCardInfo info = obj as ZenmeTec.BusinessCardInfo;
		if (info == null)
			return;
		if (info.CharId != LeaderID)
			return;
		LeaderCardInfo = info;

		EventMgr.Instance.FireEvent(EEventType.Chat_UpdateLeaderInfo, 0);
	}

	ZenmeTec.BusinessCardInfo m_LeaderBusinessInfo;
	public ZenmeTec.BusinessCardInfo LeaderCardInfo
	{
		get { return m_LeaderBusinessInfo; }
		set { m_LeaderBusinessInfo = value; }
	}

	long m_lClickRoomListID = 0;
	public long ClickRoomListID
	{
		get { return m_lClickRoomListID; }
		set {m_lClickRoomListID = value;}
	}

	ZenmeTec.RoomChannel m_eRoomChannel;
	public ZenmeTec.RoomChannel RoomChannel
	{
		get { return m_eRoomChannel; }
		set { m_eRoomChannel = value;}
	}

	int m_nStageID;
	public int RoomStageID
	{
		get { return m_nStageID; }
		set { m_nStageID = value; }
	}

	int m_nAthStageID;
	public int AthliceStageID
	{
		get { return m_nAthStageID; }
		set { m_nAthStageID = value; }
	}

	int m_nMaxMemberCount;
	public int MaxMemberCount
	{
		get{ return m_nMaxMemberCount; }
		set { m_nMaxMemberCount = value;}
	}

	/// <summary>
	/// Mirrors the Watch flag from the join and lock messages; Reset sets it back to true. It is
	/// separate from IsObserver(), which checks whether the local player has a seated avatar.
	/// </summary>
	bool m_bObserver=true;
	public bool IsWatch
	{
		get { return m_bObserver; }
		set { m_bObserver = value; }
	}

	/// <summary>
	/// Kept empty while the room is unlocked; RecvLock and RecvMusicID keep the two in step.
	/// </summary>
	string m_strPassword = string.Empty;
	public string RoomPassword
	{
		get { return m_strPassword; }
		set { m_strPassword = value; }
	}

	public void resetWeddingRoomToNormalRoom()
	{
		m_eRoomType = CreateRoomType.NORMAL;
	}

	public bool bWeddingRoom
	{
		get { return m_eRoomType == CreateRoomType.WEDDING; }
	}

	public bool IsPassModeRoom
	{
		get { return m_eRoomType == CreateRoomType.CHAPTER; }
	}


	/// <summary>
	/// Looks the seat up by member CharId. A member who is only watching gives -1, so nothing is
	/// cleared and no event fires.
	/// </summary>
	private void RoomMemberExitRoom(long id)
	{
		int index = GetRoomPlayerIndex(id);
		if (index >= 0 && index < 4)
		{
			if (m_RoomDancePlayerInfo[index] != null)
			{
				m_RoomDancePlayerInfo[index].Clear();
			}

			EventMgr.Instance.FireEvent(EEventType.MatchRoom_ClearPlayerInfo, index );
		}
	}

	long m_lLeaderID;
	public long LeaderID
	{
		get { return m_lLeaderID; }
		// Asks for the new leader's business card unless the cached card already belongs to that
		// id. The field is assigned after the query, and UpdateBusinessCardInfo later compares
		// incoming cards against it.
		set
		{
			if (m_LeaderBusinessInfo == null)
			{
				BusinessCardMgr.Instance.QueryBusinessCardInfo(value);
			}
			else
			{
				if (m_LeaderBusinessInfo.CharId != value)
				{
					BusinessCardMgr.Instance.QueryBusinessCardInfo(value);
				}
			}
			
			m_lLeaderID = value;
		}
	}

	/// <summary>
	/// Every non-null seat must report ready; one seat that is not ready makes the whole check
	/// fail.
	/// </summary>
	private bool IsAllReady()
	{
		for (int i = 0; i < 4; ++i )
		{
			if (m_RoomDancePlayerInfo[i] == null)
				continue;
			if (!m_RoomDancePlayerInfo[i].IsReady())
				return false;
		}

		return true;
	}


	/// <summary>
	/// Null when the local player holds no seat, as when watching.
	/// </summary>
	public RoomPlayerInfo GetSelfInfo()
	{
		return GetRoomPlayerInfo(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId);
	}

	public RoomPlayerInfo GetLeaderInfo()
	{
		return GetRoomPlayerInfo(LeaderID);
	}

	/// <summary>
	/// Matches on MemInfo.CharId. GetRoomPlayer(long) matches on the avatar instead, so a seat
	/// whose member info is set but whose avatar has not been created yet is found here and not
	/// there.
	/// </summary>
	public RoomPlayerInfo GetRoomPlayerInfo(long id)
	{
		for(int i = 0; i < 4;++i)
		{
			if (m_RoomDancePlayerInfo[i] == null)
				continue;

			if (m_RoomDancePlayerInfo[i].MemInfo == null)
				continue;

			if (m_RoomDancePlayerInfo[i].MemInfo.CharId == id)
			{
				return m_RoomDancePlayerInfo[i];
			} 
		}

		return null;
	}

	/// <summary>
	/// Null for members whose avatar does not exist yet, even if their seat is filled in.
	/// </summary>
	public DancePlayer GetRoomPlayer(long id)
	{
		for (int i = 0; i < 4; ++i)
		{
			if (m_RoomDancePlayerInfo[i] == null)
				continue;

			if (null == m_RoomDancePlayerInfo[i].Player)
				continue;

			if (m_RoomDancePlayerInfo[i].Player.CharId == id)
			{
				return m_RoomDancePlayerInfo[i].Player;
			} 
		}

		return null;
	}

	/// <summary>
	/// Returns -1 when the id holds no seat; GetAniGroup and RoomMemberExitRoom depend on this
	/// value.
	/// </summary>
	public int GetRoomPlayerIndex(long id)
	{
		for (int i = 0; i < 4; ++i)
		{
			if(m_RoomDancePlayerInfo[i] == null)
				continue;
			if (m_RoomDancePlayerInfo[i].MemInfo == null)
				continue;

			if (m_RoomDancePlayerInfo[i].MemInfo.CharId == id)
				return i;
		}
		return -1;
	}

	/// <summary>
	/// Shows or hides name boards only on seats that already have an avatar.
	/// </summary>
	public void VisiableName(bool bVisiable)
	{
		for(int i = 0; i < 4;++i)
		{
			if (m_RoomDancePlayerInfo[i] == null)
				continue;

			if (null == m_RoomDancePlayerInfo[i].Player)
				continue;

			m_RoomDancePlayerInfo[i].Player.EnableNameBoard(bVisiable);
		}
	}

	/// <summary>
	/// Returns false without touching anything for an index outside 0 to 3. Otherwise the slot is
	/// cleared and refilled with the new member info. The avatar is created only in InRoom; in
	/// other states PlacePlayer creates it later. It indexes the slot without a null check and
	/// relies on the constructor having filled every seat.
	/// </summary>
	bool SetRoomPlayer(int nIndex, ZenmeTec.RoomMemberInfo info)
	{
		bool bCreate = false;
		if (nIndex < 0 || nIndex >= 4)
			return bCreate;

		m_RoomDancePlayerInfo[nIndex].Clear();
		m_RoomDancePlayerInfo[nIndex].MemInfo = info;
		if (RoomState == MatchRoom.ERoomState.InRoom )
		{
			bCreate = m_RoomDancePlayerInfo[nIndex].CreatePlayer();
		}
		
		return bCreate;
	} 

	/// <summary>
	/// Private int overload. Calls that pass an int seat index (KickPlayer, PlacePlayer, InstallOf)
	/// bind here rather than to the public long overload that searches by character id.
	/// </summary>
	RoomPlayerInfo GetRoomPlayerInfo(int nIndex)
	{
		if (nIndex < 0 || nIndex >= 4)
			return null;
		return m_RoomDancePlayerInfo[nIndex];
	}

	/// <summary>
	/// Public form of the seat lookup; null for an out-of-range index.
	/// </summary>
	public RoomPlayerInfo GetRoomPlayerInfoByIndex(int nIndex)
	{
		if (nIndex < 0 || nIndex >= 4)
			return null;

		if (m_RoomDancePlayerInfo[nIndex] == null)
			return null;

		return m_RoomDancePlayerInfo[nIndex];
	}

	/// <summary>
	/// Returns the seat's avatar, or null when the index is out of range or the seat has no avatar.
	/// </summary>
	public DancePlayer GetRoomPlayer(int nIndex)
	{
		if (nIndex < 0 || nIndex >= 4)
			return null;

		if (m_RoomDancePlayerInfo[nIndex] == null)
			return null;

		return m_RoomDancePlayerInfo[nIndex].Player;
	}

	/// <summary>
	/// A Time.realtimeSinceStartup stamp. Start refuses a new start until RESET_START seconds have
	/// passed since it.
	/// </summary>
	float m_fMatchEndTime = 0f;
	public float MatchEndTime
	{
		get { return m_fMatchEndTime; }
		set {m_fMatchEndTime = value;}
	}

	int m_nRoomID;
	int m_nRoomIDChat = -1;
	/// <summary>
	/// Backed by m_nRoomIDChat, where -1 means no room; Reset sets it back to -1.
	/// </summary>
	public int RoomID
	{
		get { return m_nRoomIDChat; }
		set { m_nRoomIDChat = value; }
	}

	/// <summary>
	/// Starts at Max, so a fresh instance counts as outside any room.
	/// </summary>
	private ERoomState m_eRoomState = ERoomState.Max;
	public ERoomState RoomState
	{
		get { return m_eRoomState; }
		set { m_eRoomState = value; }
	}

	/// <summary>
	/// True for every state except Max, including OtherUI while a sub-screen is open.
	/// </summary>
	public bool InInviteRoom
	{
		get
		{
			return !(RoomState == ERoomState.Max);
		}
	}

	public bool IsDancing
	{
		get
		{
			return RoomState == ERoomState.Dancing;
		}
	}

	public bool InInviteRoomNotDancing
	{
		get
		{
			return InInviteRoom && !IsDancing;
		}
	}

	public bool IsCountDown
	{
		get
		{
			return RoomState == ERoomState.CountDown;
		}
	}

	/// <summary>
	/// The local player counts as an observer whenever GetRoomPlayer finds no avatar for them. That
	/// also covers a seat whose avatar has not been created yet.
	/// </summary>
	public bool IsObserver()
	{
		
		DancePlayer player = GetRoomPlayer(m_PlayerControl.ControlPlayer.CharId);
		if (null == player)
		{
			// 不在邀请房间一定是观察者，防止有几率没收到弹出的错误
			return true;
		}

		return false;
	}

    public bool IsLeader()
    {
        return GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId == LeaderID;
    }

	public bool IsSelf(long lCharId)
	{
		return m_PlayerControl.ControlPlayer.CharId == lCharId;
	}

	/// <summary>
	/// Returns the room fields to the out-of-room defaults. It also clears the player list, every
	/// seat slot and the member list. Hide type, password, channel, stage ids and maximum member
	/// count keep their values. RecvJoinRoomMsg calls this before reading a new room, and ExitRoom
	/// calls it when leaving.
	/// </summary>
	public void Reset()
	{
        ClearAthleticProps();

		m_fCountDownTime = 0f;

		m_LeaderBusinessInfo = null;

		// Goes through the setter, so after the cached card was nulled just above this also issues
		// a card query for id 0.
		LeaderID = 0;
		IsWatch = true;

		RoomID = -1;
		RoomState = ERoomState.Max;
		m_bLock = 0;
        m_nModeIndex = 1;
		m_nMusicID = -1;
        m_nLev= -1;
		OpenModeSelect = false;

		m_PosIndex = 0;

		m_PlayerControl.ClearPlayerList(true);
		m_eRoomType = ZenmeTec.CreateRoomType.NORMAL;

		for(int i = 0; i < 4;++i)
		{
			if (m_RoomDancePlayerInfo[i] == null)
				continue;

			m_RoomDancePlayerInfo[i].Clear();
		}

		m_lstObserver.Clear();
	}



	/// <summary>
	/// Set to true whenever the room UI is closed for a sub-screen (compose, mode, song, wardrobe);
	/// the return handlers set it back to false.
	/// </summary>
	bool m_bOpenModeSelect = false;
	public bool OpenModeSelect
	{
		get { return m_bOpenModeSelect; }
		set { m_bOpenModeSelect = value; }
	}

	bool m_bOpenMusicSelect = false;

	/// <summary>
	/// 0 means unlocked and any other value locked; RecvMusicID sets it to 0 or 1 from whether a
	/// password is present.
	/// </summary>
	byte m_bLock = 0;
	public byte IsLock
	{
		get { return m_bLock; }
		set { m_bLock = value; }
	}
	
	public int MusicMode
	{
		get { return m_nModeIndex; }
		set { m_nModeIndex = value; }
	}

	/// <summary>
	/// -1 means no song chosen; the download callbacks stop early on -1.
	/// </summary>
	int m_nMusicID = -1;
	public int MusicID
	{
		get { return m_nMusicID; }
		set { m_nMusicID = value; }
	}

	int m_nLev = -1;
	public int MusicLev
	{
		get{ return m_nLev; }
		set { m_nLev = value; }
	}

	int m_PosIndex = 0;

	/// <summary>
	/// Seat slots, indexed by seat id 0 to 3.
	/// </summary>
	RoomPlayerInfo[] m_RoomDancePlayerInfo = new RoomPlayerInfo[4];

	/// <summary>
	/// Builds the room from the server's join message. It is ignored while dancing or offline.
	/// Reset runs before the Members null check, so a message without members leaves the client in
	/// the reset, out-of-room state.
	/// </summary>
	public void RecvJoinRoomMsg(SCJoinDanceRoomMsg msg)
	{
		if (RoomState == ERoomState.Dancing)
			return;

        //离线状态,断线重连
        if (OfflinePlay.Offline)
        {
            return;
        }            

        if (null == msg)
			return;

		Reset();

		if (null == msg.Members)
			return;

		m_eRoomType = msg.RoomType;
		AthliceStageID = msg.StageId;

		// InRoom has to be set before the member loop so that SetRoomPlayer creates avatars
		// instead of only storing member info.
		RoomState = ERoomState.InRoom;
		RoomStageID = msg.SceneId;

		MusicMode = msg.Mode;
		MusicID = msg.SongId;
		MusicLev = msg.SongLvl;
		IsLock = msg.LockState;

		RoomID = msg.RoomId;

		// Goes through the setter, which also requests the leader's business card.
		LeaderID = msg.LeaderCharId;

		IsWatch = msg.Watch;

		RoomChannel = msg.Channel;

		DancePlayer player = null;
		MaxMemberCount = msg.MaxMemberSize;
		m_eRoomType = msg.RoomType;
		// Chapter rooms hand their chapter data to PassModeMgr and mark that no dance has been
		// played yet.
		if (m_eRoomType == CreateRoomType.CHAPTER)
		{
			PassModeMgr.Instance.Recv_QueryChapterInfo(msg.ChapterInfo);
			PassModeMgr.Instance.IsPlayedDance = false;
		}

		// A stage id of 0 from the server is replaced by the default room stage from the base
		// config, when that config loads.
		if (RoomStageID == 0)
		{
			BaseCfg cfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg();
			if (cfg != null)
			{
				RoomStageID = cfg.DefaultRoomStageId;
			}
		}

        // When QuickStart is false, all UI is rebuilt as the room screen with its return handler,
        // and the local player is set to breathe.
        if (!msg.QuickStart)
        {//正常进房间
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
            GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.MatchRoom, GUIBase.EUIShowType.Main);

            PublicUIMgr.Instance.SetPublicUIParam(new PublicUIMgr.Return(InviteRoomEvent.OnReturn), null, true);

            GlobalScriptInstanceMgr.Instance._PlayerControl.ClearFootEffect();

            Instance.PlayAni(m_PlayerControl.ControlPlayer.CharId, ERoomAction.Breath);
        }

		for (int i = 0; i < msg.Members.Count; i++)
		{
			ZenmeTec.RoomMemberInfo roomInfo = msg.Members[i];
			if (null == roomInfo)
				continue;

			// Only seat ids 0 to 3 are placed. A local player sent with seat -1 is logged and
			// hidden instead.
			if (roomInfo.SeatId >= 0 && roomInfo.SeatId <= 3)
			{
				SetRoomPlayer(roomInfo.SeatId, msg.Members[i]);
				PlacePlayer(roomInfo.SeatId);
			}

			if (roomInfo.SeatId == -1 && m_PlayerControl.ControlPlayer.CharId == roomInfo.CharId)
			{
                ClientLog.Instance.LogErrorEx("Match room recv seat id is -1");
				m_PlayerControl.ControlPlayer.Visiable(false);
			}

			// Every member, seated or not, goes into the member list, so its count includes the
			// seated dancers.
			AddObserver(roomInfo);
		}

		GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.SetupMatchRoomAni();
	}

	/// <summary>
	/// Adds a member who joined after us. If the target seat already has an avatar, the whole
	/// message is dropped, including the member list and chat updates. bUpdateChatList is false
	/// when RecvSitDown reuses this for a member who is already in the list.
	/// </summary>
	public void RecvAddMember(SCAddRoomMemberMsg msg, bool bUpdateChatList)
	{
		if( null == msg || null == msg.MemberInfo )
			return;

		if (null != GetRoomPlayer(msg.MemberInfo.SeatId))
			return;

		DancePlayer player = null;

		if (msg.MemberInfo.SeatId >= 0 && msg.MemberInfo.SeatId <= 3)
		{
			bool bCreate = SetRoomPlayer(msg.MemberInfo.SeatId, msg.MemberInfo);

			int nSeatID = msg.MemberInfo.SeatId;

			EventMgr.Instance.FireEvent(EEventType.MatchRoom_ClearPlayerInfo, nSeatID);
			EventMgr.Instance.FireEvent(EEventType.MatchRoom_SetPlayer, nSeatID);

			// The avatar is placed only in InRoom. The loading event fires only when SetRoomPlayer
			// reports that an avatar was created.
			if (RoomState == ERoomState.InRoom)
			{
				PlacePlayer(nSeatID);

				if (bCreate)
				{
					EventMgr.Instance.FireEvent(EEventType.MatchRoom_VisiableLoading, msg.MemberInfo.CharId);
				}
			}
		}

		// Added to the member list before the chat contact, so the member exists before the room
		// chat lists them.
		if (bUpdateChatList)
		{
			AddObserver(msg.MemberInfo);

			// 等位置加入 player， 再加 chat 信息
			ChatContactInfo info =ChatContactInfoMgr.Instance.AddContactInfo(EChatType.Room, msg.MemberInfo.CharId, msg.MemberInfo.Sex, msg.MemberInfo.Name, msg.MemberInfo.HeadIconId, 
				DiamondMemberMgr.Instance.GetVipDecalId(msg.MemberInfo.PlayerBaseInfo, EVipResStyle.Head), DiamondMemberMgr.Instance.GetVipDecalId(msg.MemberInfo.PlayerBaseInfo, EVipResStyle.Name), msg.MemberInfo.PlayerBaseInfo.VipLevel,
                msg.MemberInfo.PlayerBaseInfo.TagId, msg.MemberInfo.PlayerBaseInfo.GuildName);
			EventMgr.Instance.FireEvent(EEventType.MatchRoom_AddMember, info);
		}
	}

	
	/// <summary>
	/// Does nothing if RoomStageID has no stage config. Wedding rooms load the Wedding stage type
	/// and all others the InviteRoom type.
	/// </summary>
	public void EnterInvitStage(string strPerAsset)
	{
		// 进入舞台
		StageCfg cfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetStageCfg(RoomStageID);
		if (cfg != null)
        {
			EStageType eType = EStageType.Max;
			if (bWeddingRoom)
				eType = EStageType.Wedding;
			else
				eType = EStageType.InviteRoom;

			ParamData param = new ParamData(new LoadStageParam(eType, 4));
			param.szPreAsset = strPerAsset;
            StageMgr.Instance.EnterStage(cfg.StageId, cfg.DefaultLightMapId, param);
        }
	}

	/// <summary>
	/// Clears the selection highlight on each seated avatar.
	/// </summary>
	public void ResetSelectPlayer()
	{
		DancePlayer player = null;
		for (int i = 0; i < 4; ++i)
		{
			player = GetRoomPlayer(i);
			if (null == player)
				continue;

			player.ShowSelect(false);
		}
	}

	/// <summary>
	/// Seats that have both an avatar and member info are marked Dancing and their name boards
	/// hidden. RoomState then becomes Dancing, which makes RecvJoinRoomMsg ignore joins, and the
	/// room UI is destroyed.
	/// </summary>
	public void PrepareStartDancing()
	{
		for (int i = 0; i < 4; ++i )
		{
			RoomPlayerInfo info = GetRoomPlayerInfoByIndex(i);
			if (info == null || null == info.Player || info.MemInfo == null)
				continue;

            info.SetStatus(RoomPlayerInfo.ERoomPlayerStatus.Dancing);

			info.Player.EnableNameBoard(false);
		}
		RoomState = ERoomState.Dancing;
		GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
	}

	/// <summary>
	/// Puts every filled seat back to status None, refreshes the UI, then lets the leader pick a
	/// random next song. RoomState is not changed here.
	/// </summary>
	public void DanceEndResult(SCDanceMarkResultMsg msg)
	{
		for (int i = 0; i < 4; ++i)
		{
			RoomPlayerInfo info = GetRoomPlayerInfoByIndex(i);
			if (info == null || null == info.Player || info.MemInfo == null)
				continue;

			info.SetStatus(RoomPlayerInfo.ERoomPlayerStatus.None);
		}

		// 更新界面
		EventMgr.Instance.FireEvent(EEventType.MatchRoom_UpdatePlayerStatus, null);

		RandMusic();
	}
	/// <summary>
	/// Only the leader, and only with random songs turned on. RandMusic fills id and level by ref,
	/// and SendMusicID then broadcasts them and marks the leader ready.
	/// </summary>
	public void RandMusic()
	{
		if (IsLeader() && RandSelectMusic.Instance.IsUseRandMusic)
		{
			int id = 0;
			EMusicLevel eLevel = EMusicLevel.EMusicLevel_Easy;
			RandSelectMusic.Instance.RandMusic((EDanceMode)MusicMode, ref id, ref eLevel);
			SendMusicID(id, (int)eLevel, MusicMode);
		}		
	}

	/// <summary>
	/// Coming back from StartReady, it first rechecks the current song without marking ready or
	/// playing it. It then forces InRoom, creates any missing avatars, shows them and plays the
	/// breathing animation. The nIndex argument is not read.
	/// </summary>
	public void PlacePlayer(int nIndex)
	{
		if (RoomState == ERoomState.StartReady)
		{
			UpdateMusicInfo(false, false);
		}

		RoomState = ERoomState.InRoom;

		for (int i = 0; i < 4; ++i )
		{
			RoomPlayerInfo info = GetRoomPlayerInfo(i);
			if (info == null)
				continue;

			if (info.MemInfo == null)
				continue;

			// 创建
			if (null == info.Player)
				info.CreatePlayer();

			// 显示
			info.Player.Visiable(true);

			MatchRoom.Instance.PlayAni(info.Player.CharId,ERoomAction.Breath);
		}

		// Always holds exactly four entries in seat order, with null for an empty seat, so each
		// list position matches a seat index when SetStartPos places the avatars.
		List<DancePlayer> lstPlayer = new List<DancePlayer>();
		for (int i = 0; i < 4; ++i)
		{
			DancePlayer player = null;
			RoomPlayerInfo info = GetRoomPlayerInfo(i);
			if (info != null)
			{
				player = info.Player;	
			}

			lstPlayer.Add(player);
		}
		StageMgr.Instance.SetStartPos(EStageType.InviteRoom, EDanceMode.DANCE_MODE_DEFAULT, false, EPointType.EPointType_None, lstPlayer, 0f, 0f);
	}


	/// <summary>
	/// Plays breathing on every seated avatar. PlayAni does not broadcast Breath, so nothing is
	/// sent to the server.
	/// </summary>
	public void PlayBreathAction()
	{
		DancePlayer player = null;
		for (int i = 0; i < 4; ++i)
		{
			player = GetRoomPlayer(i);
			if (null == player)
				continue;

			PlayAni(player.CharId, ERoomAction.Breath);
		}
	}

	// 退出发歌界面
	public void OpenMatchRoomUI()
	{
		// Rebuilds the room main UI and sets InviteRoomEvent.OnReturn as the back action; both
		// return-from-sub-screen handlers call this.
		GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.MatchRoom, GUIBase.EUIShowType.Main);
		//下层返回
		PublicUIMgr.Instance.SetPublicUIParam(new PublicUIMgr.Return(InviteRoomEvent.OnReturn), null,true);
		GlobalScriptInstanceMgr.Instance._PlayerControl.ClearFootEffect(); 
    }

    public void CloseMatchRoomUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
    }

	/// <summary>
	/// Only the leader, online, may kick, and only a filled seat other than their own. A target
	/// whose diamond-member rights include RoomKick gets a tip instead. Otherwise a kick request is
	/// sent with the target's char id.
	/// </summary>
	public void KickPlayer(int nIndex)
	{
        if (OfflinePlay.Offline)
            return;

		if (m_PlayerControl.ControlPlayer.CharId != LeaderID)
			return;

		if (nIndex < 0 || nIndex >= 4)
			return;

		RoomPlayerInfo info = GetRoomPlayerInfo(nIndex);
		if ( info == null || null == info.Player || info.MemInfo == null)
			return;

		if (info.Player.CharId == m_PlayerControl.ControlPlayer.CharId) // 自己
		{
            ClientLog.Instance.LogErrorEx("wrong , wrong");
			return;
		}

		if(info.MemInfo.VipRight != null && DancePlayer.IsDiamondMemberRight(info.MemInfo.VipRight.VipFunc, EDiamondMemberRight.RoomKick))
		{
			MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.DIAMONDMEMBER_ROOM_KICK_TIP, 1f);
			return;
		}

		CSKickOutRoomMemberMsg msg = new CSKickOutRoomMemberMsg();
		msg.MemberCharId = info.Player.CharId;
		GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
	}

	/// <summary>
	/// Opens a private chat with the seated player at the index; empty seats are ignored.
	/// </summary>
	public void Chat(int nIndex)
	{
		if (nIndex < 0 || nIndex >= 4)
			return;

		DancePlayer player = GetRoomPlayer(nIndex);
		if (null == player)
			return;

 		PlayerChat.Instance.OpenChat(player.CharId, player.PlayerName);
	}

	public void BussCard(int nIndex)
	{
		if (nIndex < 0 || nIndex >= 4)
			return;

		DancePlayer player = GetRoomPlayer(nIndex);
		if (null == player)
			return;

		BusinessCardMgr.Instance.ShowBusinessCard(player.CharId, true);
	}

	/// <summary>
	/// Shows the leader's card only when the leader is seated with an avatar.
	/// </summary>
	public void BussCardLeader()
	{
		DancePlayer player = GetRoomPlayer(LeaderID);
		if (null == player)
			return;

		BusinessCardMgr.Instance.ShowBusinessCard(player.CharId, true);
	}

	/// <summary>
	/// Only for another seated player; the local player's avatar equipment list is handed to the
	/// gift screen.
	/// </summary>
	public void PresentTo(long id)
	{
		DancePlayer player = GetRoomPlayer(id);
		if (null == player)
			return;

		if (player.CharId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId) // 自己
			return;

		List<AvatarEquip> vEquipList = Bag.Instance.GetAvatarEquipList();
		PresentSystem.Instance.ShowBeginSendPresentUI(player.CharId, player.PlayerName, player.PlayerSex, player.HeadIconId, vEquipList, null);
	}

	void VisiableRoomPlayer(bool bVisiable)
	{
		for(int i = 0; i < 4;++i)
		{
			if (m_RoomDancePlayerInfo[i] == null)
				continue;

			if (null == m_RoomDancePlayerInfo[i].Player)
				continue;

			m_RoomDancePlayerInfo[i].Player.Visiable(bVisiable);
		}
	}

	/// <summary>
	/// Out-of-range indices return 0, the same value an empty slot holds.
	/// </summary>
	public int GetAthleticProp(int nIndex)
	{
		if (nIndex < 0 || nIndex >= MAX_ATHLETIC_COUNT)
		{
			return 0;
		}
		return m_AthleticProps[nIndex];
	}

	/// <summary>
	/// Another player's quit goes through RecvExitRoom with bServer true; a quit notice for the
	/// local id is ignored.
	/// </summary>
	public void RecvPlayerQuit(long id)
	{
		if (m_PlayerControl.ControlPlayer.CharId == id)
		{
			;
		}
		else
		{
			RecvExitRoom(id, true, false);
		}
	}

	public void RecvNotice(SCDanceRoomNoticeMsg msg)
	{
	}

	/// <summary>
	/// Status 1 maps to ReadyOK and any other value to None. The update event fires whenever the
	/// character holds a seat, passing its avatar, which may be null.
	/// </summary>
	public void RecvStatue(SCPrepareDanceStatusMsg msg)
	{
		if (null == msg)
			return;
        ClientLog.Instance.LogErrorEx("============================================RecvStatue " +msg.CharId.ToString() + "   " + msg.Status.ToString());

		RoomPlayerInfo info = GetRoomPlayerInfo(msg.CharId);
        if (info != null && info.MemInfo != null)
        {
            if (msg.Status == 1)
            {
                info.SetStatus(RoomPlayerInfo.ERoomPlayerStatus.ReadyOK);
            }
            else
            {
                info.SetStatus(RoomPlayerInfo.ERoomPlayerStatus.None);
            }
        }
        if (info != null)
		    EventMgr.Instance.FireEvent(EEventType.MatchRoom_UpdatePlayerStatus, info.Player);
	}

	/// <summary>
	/// Does nothing offline; ExitRoom calls it before clearing local state.
	/// </summary>
	void SendExitRoom()
	{
        if (OfflinePlay.Offline)
            return;

		CSExitRoomMsg msg = new CSExitRoomMsg();
		GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg( msg );
	}

	/// <summary>
	/// The LeaderID setter fetches the new leader's card. RefreshChat rebuilds the room contact
	/// list, which leaves out the leader. The event tells the UI whether the local player is now
	/// the leader.
	/// </summary>
	public void RecvUpdateLeader(SCReplaceLeaderMsg msg)
	{
		if (null == msg)
			return;

		LeaderID = msg.NewLeaderCharId;

		RefreshChat();

		EventMgr.Instance.FireEvent(EEventType.MatchRoom_UpdateLeaderRight, IsLeader());
	}

	/// <summary>
	/// Our own exit runs the full ExitRoom teardown. For another player, their seat, chat contact
	/// and member-list entry are removed before the UI is told.
	/// </summary>
	public void RecvExitRoom(long lCharId, bool bServer, bool bObserver)
	{
		if (lCharId == m_PlayerControl.ControlPlayer.CharId)  // 自己
		{
			ExitRoom(true, bObserver);
		}
		else
		{
			RoomMemberExitRoom(lCharId);

			ChatContactInfoMgr.Instance.DelContactInfo(EChatType.Room, lCharId);

			RemoveObserver(lCharId);
		
			EventMgr.Instance.FireEvent(EEventType.MatchRoom_DelMember, lCharId);
		}
	}

	/// <summary>
	/// Refused while the music game is loading its resources. Otherwise the visuals are restored,
	/// the server is told, local room state is torn down and the screen changes.
	/// </summary>
	public void ExitRoom(bool bMainUI, bool bObserver)
	{
		// 正在进入音乐游戏时，退出了房间
		if (GlobalScriptInstanceMgr.Instance._MusicMain.LoadingRes == EGAMEPLAY_LOADRES_STATE.Loading )
		{
			return;
		}

		// RefreshHide does not change m_eHideType, so the value saved on the next line is still
		// the player's chosen hide mode, applied again on the next join.
		RefreshHide(EHideType.None);
		ConfigDB.SaveDataInt(RRM_SAVEDATA.RRM_InviteRoom_HideType, (int)HideType);

		GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.DeleteMatchRoomAni();

		SendExitRoom();

		RoomState = ERoomState.Max;

		PlayerChat.Instance.ClearRoomMsg();

		// Fired before Reset, which sets RoomID back to -1, so listeners get the room just left.
		EventMgr.Instance.FireEvent(EEventType.RoomList_ExitRoom, RoomID);

		ChatContactInfoMgr.Instance.ClearRoomContact();

		m_PlayerControl.ControlPlayer.PlayAnimation(m_PlayerControl.ControlPlayer.GetUIRelaxAction(), 8, m_PlayerControl.ControlPlayer.GetCrossFadeTime());

		ResetSelectPlayer();

		// 清除婚礼房的一些连接
		WeddingProcessLogic.Instance.resetData();
		// 删除特效
		WeddingProcessLogic.Instance.DelWeddingLoversEffectAsset();
		// 清除链路特效
		WeddingProcessLogic.Instance.clearWeddingLoversEffectLst();

		// 大厅Reset
		Reset();

		// 清除大厅数据
		ChatContactInfoMgr.Instance.ClearRoomContact();
        GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.Visiable(true);
        PublicUIMgr.Instance.ShowMiniChat = false;
        PublicUIMgr.Instance.ShowChatMsg = false;
        
		// With the room UI showing: observers, or calls with bMainUI false, go to the room list;
		// bMainUI true goes to the main scene. Without it: observers go to the room list and
		// everyone else to the main scene.
		if (GlobalScriptInstanceMgr.Instance._DynamicUI.MatchRoomMainUI != null && GlobalScriptInstanceMgr.Instance._DynamicUI.MatchRoomMainUI.IsShow())
		{
			if (bObserver)
			{
				RoomListMgrNew.Instance.OpenInviteMatchUI();
			}
			else if( bMainUI)
			{
				GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
				GameMainUILogic.EnterGameMainScene();
			}
			else
			{
				RoomListMgrNew.Instance.OpenInviteMatchUI();
			}
			
			return;
		}

        if (bObserver)
        {
            RoomListMgrNew.Instance.OpenInviteMatchUI();
        }
        else
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
            GameMainUILogic.EnterGameMainScene();
        }
	}

	/// <summary>
	/// Offline this just leaves the room; without enough stamina a notice is shown. Within
	/// RESET_START seconds of MatchEndTime a "still preparing" tip is shown instead. For example, a
	/// match ending at 100.0 blocks a click at 105.0 (5 is not above 8) but allows one at 108.5.
	/// Past that, every seat must be ready. Wedding rooms then move the wedding flow forward, and
	/// other rooms send the start request.
	/// </summary>
	public void Start()
	{
		if (OfflinePlay.Offline)
		{
			ExitRoom(true, false);
			return;
		}

		if (!PhysicalSystemLogic.Instance.bCanPlayDance())
		{
			PhysicalSystemLogic.Instance.showNotEnoughMessageBox();
			return;
		}

		if (Time.realtimeSinceStartup - MatchEndTime > RESET_START)
		{
			if (!IsAllReady())
			{
				MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.ROOM_NO_READY, 1.2f);
				return;
			}

			if (Instance.bWeddingRoom)
			{
				WeddingProcessLogic.Instance.ClickNextBtn();
			}
			else
			{
				CSReqStartRoomDanceMsg msg = new CSReqStartRoomDanceMsg();
				GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
			}
		}
		else
		{
			MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.ROOM_READYING, SEND_MUSIC_PROCESS_INTERVAL);
		}
	}

	/// <summary>
	/// Seconds that must pass after MatchEndTime before Start will act.
	/// </summary>
	const float RESET_START = 8.0f;
    /// <summary>
    /// Stamp of the last progress report sent to the server, used to throttle
    /// DownloadMusicCallBack.
    /// </summary>
    float m_fLastReportProcessTime = 0.0f;
	/// <summary>
	/// Minimum seconds between progress reports to the server; Start also uses it as the duration
	/// of its tip.
	/// </summary>
	const float SEND_MUSIC_PROCESS_INTERVAL = 1.5f;
	public void Invite()
	{
		// Wedding rooms open the target picker in wedding-invite mode; other rooms open the normal
		// invite screen.
		if (Instance.bWeddingRoom)
		{
			GUISelectTarget.SetType(ESelectTargetType.Wedding_Invite);
			GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.SelectTarget, GUIBase.EUIShowType.Child);
		}
		else
		{
			InvitePlayerMgr.Instance.OpenInviteUI();
		}
	}

	/// <summary>
	/// Observers send nothing. 1 means ready and 0 not ready, as RecvStatue reads it. The local
	/// seat's status is not changed here; callers set it.
	/// </summary>
	public void SendPreStatue(int statue)
	{
        if (m_PlayerControl.IsObserver(m_PlayerControl.ControlPlayer.CharId))
            return;

		ClientLog.Instance.LogErrorEx("============================================SendStatue " + statue.ToString());
		CSPrepareDanceStatusMsg msg = new CSPrepareDanceStatusMsg();
		msg.Status = (byte)statue;
		GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);

		RoomPlayerInfo info = GetRoomPlayerInfo(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId);

        EventMgr.Instance.FireEvent(EEventType.MatchRoom_UpdatePlayerStatus, m_PlayerControl.ControlPlayer);
	}

	/// <summary>
	/// Unless already dancing, the song is checked and the local player marked ready if it is
	/// present. The state then moves to StartReady, the current dancers are saved as Dance chat
	/// contacts, and leader controls are hidden.
	/// </summary>
	public void RecvStart(SCBeginLoadMusicMsg msg)
	{
		if (RoomState != ERoomState.Dancing)
		{
			UpdateMusicInfo(true, false);
		}

		RoomState = ERoomState.StartReady;

        AddDancingList();

		EventMgr.Instance.FireEvent(EEventType.MatchRoom_UpdateLeaderRight, false);
	}

    /// <summary>
    /// Saves only seats with an avatar, then stores the Dance contact list once after the loop.
    /// </summary>
    void AddDancingList()
    {
        for (int i = 0; i < 4; ++i )
        {
            if (m_RoomDancePlayerInfo[i] == null)
                continue;

            if (null == m_RoomDancePlayerInfo[i].Player)
                continue;

            RoomPlayerInfo playerInfo = m_RoomDancePlayerInfo[i];
            ChatContactInfoMgr.Instance.AddContactInfo(
				EChatType.Dance,
                playerInfo.Player.CharId, 
                playerInfo.Player.PlayerSex, 
                playerInfo.Player.PlayerName, 
                playerInfo.Player.HeadIconId, 
                DiamondMemberMgr.Instance.GetVipDecalId(playerInfo.Player, EVipResStyle.Head),
                DiamondMemberMgr.Instance.GetVipDecalId(playerInfo.Player, EVipResStyle.Name),
                playerInfo.Player.VipLvl,
                playerInfo.Player.TagID,
				playerInfo.Player.GuildName);
        }

        ChatContactInfoMgr.Instance.SaveContactInfo(EChatType.Dance);
    }

	/// <summary>
	/// 0 means no countdown is running; Update clears it back to 0 after firing.
	/// </summary>
	float m_fCountDownTime = 0f;
	/// <summary>
	/// The 5 sent to the UI matches the 5.0 seconds Update waits before showing the loading screen.
	/// </summary>
	public void RecvStartCountDown(SCBeginCountDownMsg msg)
	{
		RoomState = ERoomState.CountDown;

		m_fCountDownTime = Time.realtimeSinceStartup;
		EventMgr.Instance.FireEvent(EEventType.MatchRoom_UpdateCountDown, 5);
	}

	/// <summary>
	/// Fires once per countdown. A countdown started at 20.0 shows the wait UI on the first Update
	/// at or after 25.0, then the stamp is zeroed so it does not repeat.
	/// </summary>
	public void Update()
	{
		// 0 -- 数字
		if (m_fCountDownTime > 0.00001f && Time.realtimeSinceStartup - m_fCountDownTime >= 5.0f)
		{
			GlobalScriptInstanceMgr.Instance._DynamicUI.ShowLoadWaitUI(true);
			m_fCountDownTime = 0;
		}

		InvitePlayerMgr.Instance.Update();
	}

	/// <summary>
	/// An empty seat asks to sit there; an occupied seat toggles that player's selection.
	/// </summary>
	public void ClickPlayer(int nIndex)
	{
		if (nIndex < 0 || nIndex >= 4)
			return;

		DancePlayer player = GetRoomPlayer(nIndex);
		if (null == player)
		{
			SitDown(nIndex);
			return;
		}

		Expand(nIndex);
	}

	/// <summary>
	/// Selecting a player first clears every other selection, so at most one seated player is
	/// highlighted; clicking a selected player deselects them.
	/// </summary>
	public void Expand(int nIndex)
	{
		if (nIndex < 0 || nIndex >= 4)
			return;

		DancePlayer player = GetRoomPlayer(nIndex);
		if (null == player)
			return;

		if (player.IsSelect)
		{
			player.ShowSelect(false);
		}
		else
		{
			ResetSelectPlayer();
			player.ShowSelect(true);
		}

		EventMgr.Instance.FireEvent(EEventType.MatchRoom_Expand, nIndex);
	}


	/// <summary>
	/// The password is kept only while locked; an unlocked room always stores an empty password.
	/// </summary>
	public void RecvLock(SCUpdateRoomLockStateMsg msg)
	{
		if (null == msg)
			return;

		IsLock = msg.LockState;
		IsWatch = msg.Watch;
		AthliceStageID = msg.StageId;

		if (IsLock == 0)
		{	RoomPassword = string.Empty;	}
		else
		{	RoomPassword = msg.Pswd;	}

		EventMgr.Instance.FireEvent(EEventType.MatchRoom_UpdateLockInfo, null);
	}

	/// <summary>
	/// Empty string when MusicID has no music table entry, including the default -1.
	/// </summary>
	public string GetMusicName()
	{
		MusicListTabLine data = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicData(MusicID);
		if (data != null)
		{
			return data.M_szName;
		}

		return string.Empty;
	}

	public bool HasMusicData(int nMode)
	{
        if (GlobalScriptInstanceMgr.Instance._MusicMain.HasMusicData((EDanceMode)nMode, MusicID, (EMusicLevel)MusicLev))
        {
            return true;
        }

		return false;
	}

    // 编曲时用到
    public void SendMusicID(int nMusicID, int nLev, int nMode, int stageid = 0, string strPwd="")
    {
        // Stored locally before sending. The message narrows the id to short and the level and
        // mode to byte, so out-of-range values wrap, for example mode 300 becomes 44. A stageid of
        // 0 or an empty password leaves those message fields unset. The sender is then marked
        // ReadyOK and status 1 is broadcast.
        MusicID = nMusicID;
        MusicLev = nLev;
        MusicMode = nMode;

        CSSetRoomMusicMsg msg = new CSSetRoomMusicMsg();
        msg.SongId = (short)MusicID;
        msg.SongLvl = (byte)MusicLev;
        msg.Mode = (byte)MusicMode;
        if (stageid != 0)
            msg.StageId = stageid;
        if (string.Empty != strPwd)
            msg.Pswd = strPwd;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
        RoomPlayerInfo info = GetSelfInfo();
        if (info != null)
        {
            info.SetStatus(RoomPlayerInfo.ERoomPlayerStatus.ReadyOK);
        }

        SendPreStatue(1);

        EventMgr.Instance.FireEvent(EEventType.MatchRoom_UpdateMode, null);
        EventMgr.Instance.FireEvent(EEventType.MatchRoom_UpdateMusicInfo, null);

        ClientLog.Instance.LogErrorEx("send change invite room music id " + MusicID.ToString());
    }

	/// <summary>
	/// Lock state is worked out from whether a password is present rather than read from the
	/// message. After the UI events, UpdateMusicInfo(true, true) marks the local player ready and
	/// plays a preview if the song is local, or starts a download otherwise.
	/// </summary>
	public void RecvMusicID(SCUpdateRoomMusicMsg msg)
	{
		if (null == msg)
			return;

		MusicMode = msg.Mode;
		MusicID = msg.SongId;
		MusicLev = msg.SongLvl;
		AthliceStageID = msg.StageId;

		RoomPassword = msg.Pswd;
		if (string.IsNullOrEmpty(RoomPassword))
		{
			IsLock = 0;
		}
		else
		{
			IsLock = 1;
		}

		EventMgr.Instance.FireEvent(EEventType.MatchRoom_UpdateMode, null);
		EventMgr.Instance.FireEvent(EEventType.MatchRoom_UpdateMusicInfo, null);
		EventMgr.Instance.FireEvent(EEventType.MatchRoom_ShowTeamIcon, null);
		
		UpdateMusicInfo(true, true);

		EventMgr.Instance.FireEvent(EEventType.MatchRoom_UpdateLockInfo, null);
		
	}

	/// <summary>
	/// Sub-screens all follow one pattern: set OtherUI, flag OpenModeSelect, close the room UI,
	/// open the other screen. The return handlers reopen the room UI but leave RoomState at OtherUI
	/// until something such as PlacePlayer sets it.
	/// </summary>
	public void OpenCompose()
	{
		RoomState = ERoomState.OtherUI;
		OpenModeSelect = true;

		CloseMatchRoomUI();

		ComposeMgr.Instance.OpenComposeUI();
	}

	public void SelectMode()
	{
		RoomState = ERoomState.OtherUI;
		OpenModeSelect = true;

		CloseMatchRoomUI();

        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.MODESELECTMAIN, GUIBase.EUIShowType.Main);
		// Pressing back on the mode screen runs FromSelecModeReturn.
		PublicUIMgr.Instance.SetPublicUIParam(new PublicUIMgr.Return(FromSelecModeReturn), null, true);
	}

	public void FromSelecModeReturn()
	{
		OpenModeSelect = false;
		GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
		OpenMatchRoomUI();
	}

    public void SelectMusic()
    {
        RoomState = ERoomState.OtherUI;
        OpenModeSelect = true;

        CloseMatchRoomUI();

        SelectMuscMgr.Instance.OpenSelectMusicUI((EDanceMode)m_nModeIndex);

        // Pressing back on the song screen runs FromMusicSelectReturnRoom.
        PublicUIMgr.Instance.SetPublicUIParam(new PublicUIMgr.Return(FromMusicSelectReturnRoom), null, true);
    }

	public void OpenWardrobe()
	{
		RoomState = ERoomState.OtherUI;
		OpenModeSelect = true;

		CloseMatchRoomUI();

		Wardrobe.Instance.OpenUI();
	}

    public void FromMusicSelectReturnRoom()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
        OpenMatchRoomUI();

        OpenModeSelect = false;
    }

	public void AddFriend(int nIndex)
	{
		// nIndex is an int, so this is the seat lookup; empty seats are ignored.
		DancePlayer player = GetRoomPlayer(nIndex);
		if (null == player)
			return;

		FriendLogicMain.Instance.AddNewFriend(player.CharId, EAddFriendUI.Unused);
	}

	/// <summary>
	/// Marks the seated avatar of the new friend and refreshes its friend button. Friends who are
	/// not seated are ignored.
	/// </summary>
	public void BecomeFiend(object obj)
	{
		BusinessCardInfo info = (BusinessCardInfo)obj;
		if (null == obj)
			return;

		DancePlayer player = GetRoomPlayer(info.CharId);
		if (null == player)
			return;

        player.IsMyFriend = true;

		EventMgr.Instance.FireEvent(EEventType.MatchRoom_UpdateFriendBtn, player);
	}

	/// <summary>
	/// Carried by MatchRoom_UpdateDownloadInfo; Process is a percentage from 0 to 100, and Player
	/// may be null for a sender with no seat.
	/// </summary>
	public class PlayerDownloadInfo
	{
		public PlayerDownloadInfo(DancePlayer player, float process)
		{
			m_Player = player;
			m_fProcess = process;
		}

		DancePlayer m_Player;
		public DancePlayer Player
		{
			get { return m_Player; }
		}

		float m_fProcess;
		public float Process
		{
			get { return m_fProcess; }
		}
	}

    /// <summary>
    /// fper is a fraction from 0 to 1. The UI gets the float percentage and the server a truncated
    /// byte, so 0.456 gives 45.6 locally and 45 on the wire.
    /// </summary>
    private void SendMusicProcess(float fper)
    {
        EventMgr.Instance.FireEvent(EEventType.MatchRoom_UpdateDownloadInfo, new PlayerDownloadInfo(m_PlayerControl.ControlPlayer, fper * 100));
        CSRoomLoadMusicProcessMsg msg = new CSRoomLoadMusicProcessMsg();
        msg.Process = (byte)(fper * 100);
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

	/// <summary>
	/// Our own reports are skipped because the UI was already updated when they were sent. Process
	/// arrives as a percentage, so it is passed on unscaled.
	/// </summary>
	public void RecvMusicPrecess(SCRoomLoadMusicProcessMsg msg)
	{
        ClientLog.Instance.LogErrorEx("============================================Recv Music Process " + msg.Process.ToString());
		if (IsSelf(msg.CharId))
			return;

		DancePlayer player = GetRoomPlayer(msg.CharId);
		EventMgr.Instance.FireEvent(EEventType.MatchRoom_UpdateDownloadInfo, new PlayerDownloadInfo(player, (float)msg.Process));
	}

	/// <summary>
	/// A mode or song id of 0 falls through to PlayDefaultMusic. A song that is not local starts a
	/// download, and the player is marked not ready (status 0, Download) with 0 progress reported.
	/// A local song is marked ready only when bCheck is set and played as a preview only when
	/// bPlayMusic is set.
	/// </summary>
	public void UpdateMusicInfo(bool bCheck, bool bPlayMusic)
	{
		if (MusicMode != 0 && MusicID != 0)
		{
			if (!AssetDownloader.IsFileExistLocal(GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicPrefabName(MusicID), AssetLoader.EAssetType.ASSET_MUSIC))
			{
				// 下载指定编号得歌曲
				MusicMgr.Instance.DownloadMusic(MusicID, OnDownloadMusicEnd, DownloadMusicCallBack, 0);
				SendPreStatue(0);
				RoomPlayerInfo info = GetSelfInfo();
				if (info != null)
				{
					info.SetStatus(RoomPlayerInfo.ERoomPlayerStatus.Download);
				}
                SendMusicProcess(0);
			}
			else
			{
				if (bCheck)
				{
					SendPreStatue(1);
					RoomPlayerInfo info = GetSelfInfo();
					if (info != null)
					{
						info.SetStatus(RoomPlayerInfo.ERoomPlayerStatus.ReadyOK);
					}
				}
				
				if (bPlayMusic)
				{ 
					SoundTools.StopMusic();
					SoundTools.PlayMusic(MusicID, 0, true, SoundTools.EMusicPlayType.Audition);
				}
			}
		}
		else
		{
			PlayDefaultMusic();
		}
	}

	public void PlayDefaultMusic()
	{
	}

	/// <summary>
	/// Reports 100 percent and ready, then adds the song to the server's song list. The preview
	/// plays only if the player is still in the room screen and the finished asset is the current
	/// song's asset.
	/// </summary>
	private void MusicDownloadEnd(string strName)
	{
        ClientLog.Instance.LogErrorEx("=======MusicDownloadEnd ");
		SendMusicProcess(1);

		SendPreStatue(1);

		EventMgr.Instance.FireEvent(EEventType.DownloadMusicOK, strName);

		RoomPlayerInfo info = GetSelfInfo();
		if (info != null)
		{
			info.SetStatus(RoomPlayerInfo.ERoomPlayerStatus.ReadyOK);
		}

		// 需要同步到服务器歌曲列表中
		List<short> idlist = new List<short>();
		idlist.Add((short)MusicID);
		SelectMuscMgr.SendAppendMusicList(idlist);

		// 同时播放音乐
		string szAssetName = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicPrefabName(MusicID);

		if (RoomState == ERoomState.InRoom && !string.IsNullOrEmpty(strName) && strName == szAssetName
			&& GlobalScriptInstanceMgr.Instance._DynamicUI.MatchRoomMainUI != null 
			&& GlobalScriptInstanceMgr.Instance._DynamicUI.MatchRoomMainUI.IsShow())
		{
			SoundTools.StopMusic();
			SoundTools.PlayMusic(MusicID, 0, true, SoundTools.EMusicPlayType.Audition);

			// 清理当前已经下载音乐记录
			GlobalScriptInstanceMgr.Instance._DynamicUI.MatchRoomMainUI.SelfDownloadInObserver = string.Empty;
		}
	}

	/// <summary>
	/// Results are dropped after leaving the room, when no song is set, or when the finished asset
	/// is not the current song, such as after the leader changed songs mid-download. A failed
	/// download changes nothing.
	/// </summary>
	public void OnDownloadMusicEnd(bool bDownloadError, ParamData Param)
	{
		if (!InInviteRoom)
			return;
		if (MusicID == -1)
			return;

		// 如果下载成功， 则继续
		MusicListTabLine musicInfo = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicData(MusicID);
		if (musicInfo == null || Param == null)
			return;

		if (Param.szAssetName != musicInfo.M_PrefabsName)
			return;

		if (!bDownloadError)
		{
			MusicDownloadEnd(Param.szAssetName);
		}
	}

	/// <summary>
	/// Uses the same filters as OnDownloadMusicEnd. The local UI gets every progress tick, but the
	/// server gets at most one report per SEND_MUSIC_PROCESS_INTERVAL: with the last report at
	/// 10.0, a tick at 11.0 is not sent and one at 11.6 is.
	/// </summary>
	public void DownloadMusicCallBack(string szName, float fProgress, bool bBeginDown)
	{
		if (!InInviteRoom)
			return;
		if (MusicID == -1)
			return;

		MusicListTabLine musicInfo = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicData(MusicID);
		if (musicInfo == null)
			return;
        ClientLog.Instance.LogErrorEx("=======DownloadMusicCallBack====== " + szName + "info.M_PrefabsName: " + musicInfo.M_PrefabsName + "  " + musicInfo.M_szName);

		if (szName != musicInfo.M_PrefabsName)
			return;
         
        EventMgr.Instance.FireEvent(EEventType.MatchRoom_UpdateDownloadInfo, new PlayerDownloadInfo(m_PlayerControl.ControlPlayer, fProgress * 100));

        if( Time.realtimeSinceStartup - m_fLastReportProcessTime >= SEND_MUSIC_PROCESS_INTERVAL )
        {
            SendMusicProcess(fProgress);
            m_fLastReportProcessTime = Time.realtimeSinceStartup;
        }
	}

	/// <summary>
	/// Values are sent as ActionId and cast back in RecvPlayAction, so the order and numbering must
	/// stay the same on every client.
	/// </summary>
	public enum ERoomAction
	{
		Breath = 0,		// 呼吸 测试用动作
		Say,	// 说话 测试动作
		RenShu,		//忍受
		SaJiao,		//撒娇
		TiaoXin,	//挑逗
		TiaoPi,		//调皮
		JingYa,		//惊讶
		ShengQi,	//生气
		JingGao,	//警告
		KaiXin,		//开心
		BengKui,	//崩溃
		KunLe,		//困了
		KeAi,		//可爱
		DaZhaoHu,	//打招呼
		Max
	}

	/// <summary>
	/// Needs a current stage and a seated character, since the seat index picks the stage's default
	/// animation list. Breath uses entry 0 only when the list has more than one entry, and Say uses
	/// entry 3 only when it has more than three. Other actions use fixed animation ids. For
	/// non-Breath actions with at least three entries the core is wrapped: with list {a, b, c, d},
	/// KaiXin gives {b, 305, c, a}.
	/// </summary>
	List<int> GetAniGroup(long lCharId, ERoomAction etype)
	{
		StageCfg curStage = StageMgr.Instance.CurStage;
		if (curStage == null)
			return null;

		int nIndex = GetRoomPlayerIndex(lCharId);
		if (nIndex == -1)
			return null;
		
		List<int> lstGroup = new List<int>();

		List<int> lstAllAni = curStage.GetDefaultAnimList(nIndex);
		if (lstAllAni == null)
			return null;

		switch (etype)
		{
		case ERoomAction.Breath:
			{
				if (lstAllAni.Count > 1)
				{
					lstGroup.Add(lstAllAni[0]);
				}
			}
			break;
		case ERoomAction.Say:
			{
				if (lstAllAni.Count > 3)
					lstGroup.Add(lstAllAni[3]);
			}
			break;
		case ERoomAction.RenShu:
			lstGroup.Add(308);
			break;
		case ERoomAction.SaJiao:
			lstGroup.Add(310);
			break;
		case ERoomAction.TiaoXin:
			lstGroup.Add(309);
			break;
		case ERoomAction.TiaoPi:
			lstGroup.Add(314);
			break;
		case ERoomAction.JingYa:
			lstGroup.Add(307);
			break;
		case ERoomAction.ShengQi:
			lstGroup.Add(313);
			break;
		case ERoomAction.JingGao:
			lstGroup.Add(311);
			break;
		case ERoomAction.KaiXin:
			lstGroup.Add(305);
			break;
		case ERoomAction.BengKui:
			lstGroup.Add(312);
			break;
		case ERoomAction.KunLe:
			lstGroup.Add(316);
			break;
		case ERoomAction.KeAi:
			lstGroup.Add(315);
			break;
		case ERoomAction.DaZhaoHu:
			lstGroup.Add(304);
			break;
		}

		// 如果，当前是交替动作时，需要播放动作动作 出场 --》 表演 --》 谢幕
		if (lstAllAni.Count >= 3 && etype != ERoomAction.Breath)
		{
			lstGroup.Insert(0, lstAllAni[1]);
			lstGroup.Add(lstAllAni[2]);
			lstGroup.Add(lstAllAni[0]);
		}

		return lstGroup;
	}

	/// <summary>
	/// Skipped while the wedding process is running. The local player's non-Breath actions are sent
	/// to the server so other clients replay them through RecvPlayAction.
	/// </summary>
	public void PlayAni(long charId, ERoomAction eAni)
	{
		if (WeddingProcessLogic.Instance.bStart || WeddingProcessLogic.Instance.eWeddingProcessState != WeddingProcessState.WPS_NONE)
			return;


		List<int> lstAni = GetAniGroup(charId, eAni);
		if (lstAni == null)
			return;

		DancePlayer player = GetRoomPlayer(charId);
		if (null != player)
		{
			player.PlayAnimation(lstAni, player.GetCrossFadeTime());
		}

		if (IsSelf(charId) && eAni != ERoomAction.Breath)
		{
			SendPlayAction((int)eAni);
		}
	}

	void SendPlayAction(int nID)
	{
		CSRoomActionMsg msg = new CSRoomActionMsg();
		msg.ActionId = nID;
		GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
	}

	public void RecvPlayAction(SCRoomActionMsg msg)
	{
		if (null == msg)
			return;

		// The server echoes our own actions back; they are skipped because PlayAni already played
		// them locally.
		if (IsSelf(msg.CharId))
			return;

		PlayAni(msg.CharId, (ERoomAction)msg.ActionId);
	}

	public void AddTutoPlayer(InvitedPlayerInfo info)
	{
		ZenmeTec.RoomMemberInfo roomInfo = new ZenmeTec.RoomMemberInfo();
		roomInfo.Sex = info._sex;
		roomInfo.ModelId = 1;
		roomInfo.Name = info._name;
		roomInfo.HeadIconId = info._headIconId;
		roomInfo.Relation = info._relation;

		// Rechecks the current song and marks the player ready before closing the invite-friend
		// screen.
		UpdateMusicInfo(true, false);

		GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.InviteFriend, false);
	}

	public void DelTutoPlayer()
	{
		m_PlayerControl.ExitDanceRoom(201, false, false);
	}

	/// <summary>
	/// Only the local player's own seat can be vacated, and only while the member list holds more
	/// than one entry. Because seated dancers are in that list too, someone alone in the room
	/// cannot stand up.
	/// </summary>
	public void StandUp(int nIndex)
	{
		if (nIndex < 0 || nIndex >= 4)
		{
            return;
		}

		DancePlayer player = GetRoomPlayer(nIndex);
		if (null == player)
        {
            return;
		}

		if (!IsSelf(player.CharId))
		{
			return;
		}

		if (this.m_lstObserver.Count <= 1)
		{
			return;
		}

        CSStandUpMsg msg = new CSStandUpMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
	}

	/// <summary>
	/// Clears the seat by character id. The member stays in the member list, which RecvSitDown
	/// later needs.
	/// </summary>
	public void RecvStandUp(SCStandUpMsg msg)
	{
		if (null == msg)
			return;
		RoomMemberExitRoom(msg.CharId);

		EventMgr.Instance.FireEvent(EEventType.MatchRoom_ClearPlayerInfo, msg.SeatId);

		EventMgr.Instance.FireEvent(EEventType.MatchRoom_UpdateLeaderRight, IsLeader());

		EventMgr.Instance.FireEvent(EEventType.MatchRoom_ShowTeamIcon, null);
	}

	/// <summary>
	/// Needs a seated leader who is not dancing, a free seat in range and a non-wedding room. Sit
	/// requests are rate-limited to one per 3 seconds, with a tip shown when one comes too soon.
	/// </summary>
	public void SitDown(int nIndex)
	{
		RoomPlayerInfo leader = GetLeaderInfo();
		if (leader == null)
		{
			return;
		}

		if (leader.Status == RoomPlayerInfo.ERoomPlayerStatus.Dancing)
		{
			MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.DANCING_NOT_SITDOWN, 1.0f);
			return;
		}

		if (nIndex < 0 || nIndex >= 4)
		{
			return;
		}

		DancePlayer player = GetRoomPlayer(nIndex);
		if (null != player)
		{
			return;
		}

		if (bWeddingRoom)
		{
			return;
		}

        CSSitDownMsg msg = new CSSitDownMsg();
        if (!CommonHeader.CheckSendMsg(CSMessageHelper.getMessageType(msg.GetType()), 3f))
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.MATCH_ROOM_SITDOWN, 1.0f);
            ClientLog.Instance.LogWarningEx("Send SitDown Room Message So Fast...");
            return;
        }
		msg.SeatId = (byte)nIndex;
		GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
	}

	/// <summary>
	/// The member must already be in the member list. Their stored RoomMemberInfo object gets the
	/// new seat id in place and is passed to RecvAddMember with false, so they are not added to the
	/// list or chat a second time.
	/// </summary>
	public void RecvSitDown(SCSitDownMsg msg)
	{
		if (null == msg)
			return;

		ZenmeTec.RoomMemberInfo RoomInfo = GetObserver(msg.CharId);
		if (null == RoomInfo)
			return;

		SCAddRoomMemberMsg AddMsg = new SCAddRoomMemberMsg();
		AddMsg.MemberInfo = RoomInfo;
		AddMsg.MemberInfo.SeatId = msg.SeatId;
		RecvAddMember(AddMsg, false);

		UpdateMusicInfo(true, false);

		EventMgr.Instance.FireEvent(EEventType.MatchRoom_UpdateLeaderRight, IsLeader());

		EventMgr.Instance.FireEvent(EEventType.MatchRoom_ShowTeamIcon, null);
    }

	/// <summary>
	/// Leader only. The int index picks the seat, whose member is handed to the observer list as
	/// the one to swap out.
	/// </summary>
	public void InstallOf(int nIndex)
	{
		if (!IsLeader())
			return;

		RoomPlayerInfo info = GetRoomPlayerInfo(nIndex);
		if ( null == info || info.MemInfo == null)
			return;

        GUIObserverList.OpenUI(info.MemInfo);
	}

	/// <summary>
	/// Asks the server to swap the seated member picked in InstallOf with the chosen member;
	/// choosing the same character does nothing.
	/// </summary>
	public void SendInstallOfMsg(ZenmeTec.RoomMemberInfo info)
	{
        if (GUIObserverList.InstallMember == null || info == null)
			return;

		if (info.CharId == GUIObserverList.InstallMember.CharId)
			return;

		// Send to sever
		CSExchangePosMsg msg = new CSExchangePosMsg();
		msg.DanceCharId = GUIObserverList.InstallMember.CharId;
		msg.WatchCharId = info.CharId;
		GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);

		GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.OberverList);
	}

	void RefreshChat()
	{
		InitChatGroup();
	}

	/// <summary>
	/// Moves the local player's entry to the front of the member list, which changes its order for
	/// everyone reading ObserverList. It then adds every member except the leader as a Room chat
	/// contact.
	/// </summary>
	public void InitChatGroup()
	{
		ChatContactInfoMgr.Instance.ClearRoomContact();

		for (int i = 0; i < m_lstObserver.Count; ++i)
		{
			RoomMemberInfo info = m_lstObserver[i];
			if (info == null)
				continue;

			if (info.CharId == m_PlayerControl.ControlPlayer.CharId)
			{
				m_lstObserver.RemoveAt(i);
				m_lstObserver.Insert(0, info);
				break;
			}
		}

		foreach (RoomMemberInfo info in m_lstObserver)
		{
			if (info == null)
				continue;

			if (info.CharId == LeaderID)
				continue;

			ChatContactInfoMgr.Instance.AddContactInfo(EChatType.Room, info.CharId, info.Sex, info.Name, info.HeadIconId, DiamondMemberMgr.Instance.GetVipDecalId(info.PlayerBaseInfo, EVipResStyle.Head), DiamondMemberMgr.Instance.GetVipDecalId(info.PlayerBaseInfo, EVipResStyle.Name), 
                info.PlayerBaseInfo.VipLevel,info.PlayerBaseInfo.TagId,info.PlayerBaseInfo.GuildName);
		}
	}
	public ZenmeTec.RoomMemberInfo GetObserver(long id)
	{
		foreach (ZenmeTec.RoomMemberInfo info in m_lstObserver)
		{
			if (info == null)
				continue;

			if (info.CharId == id)
				return info;
		}

		return null;
	}

	/// <summary>
	/// Removes only the first matching entry; the count event fires even when nothing was removed.
	/// </summary>
	void RemoveObserver(long id)
	{
		for (int i = 0; i < m_lstObserver.Count; ++i)
		{
			if (m_lstObserver[i] == null)
				continue;

			if (m_lstObserver[i].CharId == id)
			{
				m_lstObserver.RemoveAt(i);
				break;
			}
		}

		EventMgr.Instance.FireEvent(EEventType.MatchRoom_UpdateObserverCount, null);
	}
	/// <summary>
	/// Does not check for duplicates; callers keep a member from being added twice.
	/// </summary>
	void AddObserver(ZenmeTec.RoomMemberInfo info)
	{
		m_lstObserver.Add(info);
		
		EventMgr.Instance.FireEvent(EEventType.MatchRoom_UpdateObserverCount, null);
	}

    public int GetObserverCount()
    {
        return m_lstObserver.Count;
    }
	
	public static int SortObserver(RoomMemberInfo item1, RoomMemberInfo item2)
	{
		return 1;
	}

	List<ZenmeTec.RoomMemberInfo> m_lstObserver = new List<ZenmeTec.RoomMemberInfo>();
	/// <summary>
	/// Returns the live list, so changes made by callers affect this room's state.
	/// </summary>
	public List<ZenmeTec.RoomMemberInfo> ObserverList
	{
		get { return m_lstObserver; }
	}

	/// <summary>
	/// True for the local player and for anyone who holds a seat.
	/// </summary>
	public bool IsExcludeObserver(long id)
	{
		if(IsSelf(id))
			return true;

		RoomPlayerInfo RoomInfo = GetRoomPlayerInfo(id);
		if(RoomInfo != null)
			return true;

		return false;
	}

	public void ReturnRoomFromAthl()
	{
		// Acts only when the player control considers the local player an observer.
		if( null == m_PlayerControl )
			return;

		if ( !m_PlayerControl.IsObserver( m_PlayerControl.ControlPlayer.CharId ) )
			return;

		GlobalScriptInstanceMgr.Instance._PlayerControl.ExitDanceRoom( GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId, true, true );
		
		PublicUIMgr.Instance.ShowMiniChat = false;
	}

	//换组
	public void ChangeTeam(byte bPlayerIndex)
	{
		// Leader only, and only while MusicMode is 3, 4 or 5. The byte index is widened to int so
		// the seat lookup is used.
		if( !IsLeader() )
			return;
			
		if( MatchRoom.Instance.MusicMode != 3 &&
			MatchRoom.Instance.MusicMode != 4 &&
			MatchRoom.Instance.MusicMode != 5 )
		{
			return;
		}

		DancePlayer player = GetRoomPlayer((int)bPlayerIndex);
		if( null == player )
			return;

		TeamMgr.Instace.Send_ChangeTeam(player.CharId);
	}
}
