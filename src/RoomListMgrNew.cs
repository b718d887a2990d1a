/*
 * Runs the room list screen as one shared instance. It sends join, create, random-join and
 * room-query requests. It caches the pages of rooms the server returns, filters them by the chosen
 * channel and filter, and cuts the result into display pages of six, firing EventMgr events so the
 * UI redraws. Queries go out through SendQueryFriendDanceRoom, come back in RecvRoomInfo and pass
 * through UpdateCachePage to UpdateUIRoomInfo, which recomputes page and room counts that
 * GetRoomPage and the properties then read. Init loads the saved filter and the default music that
 * CreateRoom and SureCreateRoom send. The id of the last join request is kept so a later watch
 * prompt can offer that room.
 */
using System;
using System.Collections.Generic;
using ZenmeTec;

public class RoomListMgrNew
{
    // Room list filters; the value is kept in the player's settings (ConfigDB), FILTER_INVITING is the last one kept.
    public enum ERoomFilter
    {
        All,
        Dy,
        Trdt,
        Near,
        DynLovers,
        TrdLovers,
        FILTER_INVITING,
        Max,
    }

	/// <summary>
	/// Created when the class loads; Instance always returns this same object.
	/// </summary>
	private static readonly RoomListMgrNew s_Insance = new RoomListMgrNew();
	/// <summary>
	/// Static, so only the first Init call reads settings; Destory does not clear it.
	/// </summary>
	private static bool s_bInit = false;

	public static RoomListMgrNew Instance
	{
		get
		{
			return s_Insance;
		}
	}

	public const int ROOM_COUNT_PERPAGE = 6;
	/// <summary>
	/// One server cache page counts as full at 24 rooms, which is four display pages; a shorter
	/// page is taken as the last one.
	/// </summary>
	public const int CACHE_ROOM_COUNT = 4 * ROOM_COUNT_PERPAGE;

	/// <summary>
	/// Index of the display page, not of a cache page; it is clamped against m_nTotalPage, and
	/// CurrCachePage and CurrPage both expose it.
	/// </summary>
	private int m_nCurrPage = 0;
	private int m_nRoomTotal;
	private int m_nAthleticsRoomCount;

	private EMusicLevel m_eDefaultLev;
	private int m_nDefaultMusicID = 10;
	private EDanceMode m_eDefaultMode = EDanceMode.DANCE_MODE_DYNAMIC;

	/// <summary>
	/// A music id saved earlier wins, together with its saved mode and level. Without one, the
	/// first non-null unlocked song is taken, and mode and level keep their field defaults.
	/// </summary>
	public void Init()
	{
		if (s_bInit)
		{
			return;
		}
		s_bInit = true;
		ConfigDB.GetRoomListFilter(ref m_eRoomChannel, ref m_eRoomFilter);

		int nMusicID = ConfigDB.GetInviteMatchMusicID();
		// Zero means no invite-match music has been saved yet.
		if (nMusicID != 0)
		{
			m_nDefaultMusicID = nMusicID;
			m_eDefaultMode = ConfigDB.GetInviteMatchMusicMode();
			m_eDefaultLev = ConfigDB.GetInviteMatchMusicLev();
			return;
		}

		List<MusicListTabLine> lstUnlockMusic = SelectMuscMgr.Instance.DefauleUnlockMusic;
		if (lstUnlockMusic != null && lstUnlockMusic.Count > 0)
		{
			for (int i = 0; i < lstUnlockMusic.Count; ++i)
			{
				if (lstUnlockMusic[i] == null)
				{
					continue;
				}
				m_nDefaultMusicID = lstUnlockMusic[i].M_wId;
				break;
			}
		}
	}

	/// <summary>
	/// Saves all three values, so the next run's Init reads them back instead of picking an
	/// unlocked song.
	/// </summary>
	public void SetDefauleMusicInfo(int nId, EMusicLevel eLev, EDanceMode eMode)
	{
		m_nDefaultMusicID = nId; 
		m_eDefaultLev = eLev;
		m_eDefaultMode = eMode;


		ConfigDB.SaveInviteMatchMusicID(m_nDefaultMusicID);
		ConfigDB.SaveInviteMatchMusicLev(m_eDefaultLev);
		ConfigDB.SaveInviteMatchMusicMode(m_eDefaultMode);
	}

	public int CurrCachePage
	{
		get { return m_nCurrPage; }
		set { m_nCurrPage = value; }
	}

	/// <summary>
	/// Item i holds the rooms of server page i, as long as the pages arrive in order.
	/// </summary>
	List<CachePage> m_lstCachePage = new List<CachePage>();
	public CachePage GetCachePageByIndex(int nIndex)
	{
		// Returning null instead of throwing lets HitBorder pass CacheCount - 1, which is -1 when
		// the cache is empty.
		if (nIndex < 0 || nIndex >= m_lstCachePage.Count)
		{
			return null;
		}

		return m_lstCachePage[nIndex];
	}

	/// <summary>
	/// Empties the cache only; the page and room counters are left as they were.
	/// </summary>
	public void Reset()
	{
		if (m_lstCachePage == null)
		{
			return;
		}
		foreach (CachePage cache in m_lstCachePage)
		{
			if (cache == null)
			{
				continue;
			}
			cache.Clear();
		}
		m_lstCachePage.Clear();
        
	}

	public int CacheCount
	{
		get
		{
			if (m_lstCachePage == null)
			{
				return 0;
			}
			return m_lstCachePage.Count;
		}
	}

    /// <summary>
    /// Counts every cached room, filtered or not, and rounds up to whole pages: 13 rooms give 13/6
    /// + 1 = 3, 12 give 2, 0 give 0.
    /// </summary>
    public int ShowPageCount
    {
        get
        {
            if (m_lstCachePage == null)
            {
                return 0;
            }

            int nShowBtnPageCount = 0;
            for (int i = 0; i < m_lstCachePage.Count; ++i)
            {
                if (m_lstCachePage[i] == null)
                {
                    continue;
                }
                nShowBtnPageCount += m_lstCachePage[i].RoomCount;
            }


            if (nShowBtnPageCount % ROOM_COUNT_PERPAGE == 0)
            {
                nShowBtnPageCount /= ROOM_COUNT_PERPAGE;
            }
            else
            {
                nShowBtnPageCount = nShowBtnPageCount / ROOM_COUNT_PERPAGE + 1;
            }

            return nShowBtnPageCount;
        }
    }

	int Countss = 0;
	/// <summary>
	/// Keeps pages 0..nPage and drops the rest from the end; with 5 pages and nPage 1, pages 4, 3
	/// and 2 are removed.
	/// </summary>
	private void ClearCache(int nPage)
	{
		if (m_lstCachePage == null)
		{
			return;
		}
		while (CacheCount > nPage + 1)
		{
			m_lstCachePage.RemoveAt(CacheCount - 1);
		}
	}

	public void JoinInputRoom()
	{

		GUIRoomListNew main = GlobalScriptInstanceMgr.Instance._DynamicUI.RoomListMainUI;

        if (main == null)
        {
            return;
        }
		string strID = main.InputRoomID;
		// Empty and non-numeric input both get the same error tip, and nothing is sent.
		if (string.IsNullOrEmpty(strID))
		{
			MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.INPUT_ROOMID_ERROR, 1f);
			return;
		}

		int nRoomID = -1;
		if (!int.TryParse(strID, out nRoomID))
		{
			MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.INPUT_ROOMID_ERROR, 1f);
			return;
		}

		SendJoinRoom(nRoomID, string.Empty);
	}

	
	/// <summary>
	/// The room id goes to the password dialog as its parameter, and OnPasswordCallback casts it
	/// back to int.
	/// </summary>
	public void RecvInputPassword(SCInputRoomPasswordMsg msg)
	{
		if (msg == null)
		{
			return;
		}

		InputPasswordMgr.Instance.OpenUI(OnPasswordCallback, msg.RoomId);
	}

    private void OnPasswordCallback(bool bOK, object param)
    {
		// Only the password is checked: if it is empty, a tip is shown and no request is sent.
		if (InputPasswordMgr.Instance.Password == string.Empty)
		{
			MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.INPUT_ROOM_PWD, 1f);
			return;
		}

		int nRoomID = (int)param;
        SendJoinRoom(nRoomID, InputPasswordMgr.Instance.Password);
    }

	/// <summary>
	/// If CheckSendMsg refuses the message, only a warning is logged, and m_nJoinRoomID keeps the
	/// previous id.
	/// </summary>
	private void SendJoinRoom(int nID, string strPwd)
	{
		CSJoinDanceRoomMsg msg = new CSJoinDanceRoomMsg();
		if (!CommonHeader.CheckSendMsg(CSMessageHelper.getMessageType(msg.GetType()), 2))
		{
			ClientLog.Instance.LogWarningEx("Send Join Room Message So Fast...");
			return;
		}



		msg.RoomId = nID;
		msg.Password = strPwd;
		// Recorded before sending so that RecvAskJoinWatchRoom can offer to watch this room.
		m_nJoinRoomID = nID;

		GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
	}

    /// <summary>
    /// Does the same as OnPasswordCallback, but takes the room id from a RoomInfo parameter; any
    /// other parameter type is ignored.
    /// </summary>
    private void OnOKCallback(bool bOK, object param)
    {
        RoomInfo info = param as RoomInfo;
        if (info == null)
        {
            return;
        }

        if (InputPasswordMgr.Instance.Password == string.Empty)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.INPUT_ROOM_PWD, 1f);
            return;
        }
        SendJoinRoom(info.RoomID, InputPasswordMgr.Instance.Password);
    }


    
    public void JoinRoom(RoomInfo info)
    {
		if (OfflinePlay.Offline)
		{
			return;
		}

        if (info == null)
        {
            return;
        }
        SendJoinRoom(info.RoomID, string.Empty);
    }

	/// <summary>
	/// The default music is sent only after the create message passes CheckSendMsg; if it is
	/// refused, neither message goes out.
	/// </summary>
	public void CreateRoom()
	{
		if (OfflinePlay.Offline)
		{
			return;
		}

		CSCreateDanceRoomMsg msg = new CSCreateDanceRoomMsg();
		if (!CommonHeader.CheckSendMsg(CSMessageHelper.getMessageType(msg.GetType()), 2))
		{
			return;
		}
		GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
		MatchRoom.Instance.SendMusicID(m_nDefaultMusicID, (int)m_eDefaultLev, (int)m_eDefaultMode, 0, string.Empty);
	}

	public void RandJoinRoom()
	{
		if (OfflinePlay.Offline)
		{
			return;
		}

		CSRandJoinDanceRoomMsg msg = new CSRandJoinDanceRoomMsg();
		if (!CommonHeader.CheckSendMsg(CSMessageHelper.getMessageType(msg.GetType()), 2))
		{
			return;
		}
		GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
	}

	public void Return()
	{
		GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
		GameMainUILogic.EnterGameMainScene();
	}

	/// <summary>
	/// Rebuilds the screen before asking for server page 0; the reply arrives in RecvRoomInfo and
	/// draws from the first page.
	/// </summary>
	public void OpenInviteMatchUI()
	{
		GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
		GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.ROOMLIST, GUIBase.EUIShowType.Main);
		PublicUIMgr.Instance.SetPublicUIParam(RoomListEvent.OnReturn, null, true);


		SendQueryFriendDanceRoom(0);
	}

	public void SendQueryFriendDanceRoom(int nPage)
	{
        
		CSQueryFriendDanceRoomMsg msg = new CSQueryFriendDanceRoomMsg();
		if (!CommonHeader.CheckSendMsg(CSMessageHelper.getMessageType(msg.GetType()), 2))
		{
			return;
		}
		// The page index is narrowed to short for the message.
		msg.PageIndex = (short)nPage;
		GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
	}

	public void RecvRoomInfo(SCFriendDanceRoomInfosMsg msg)
	{
		if (OfflinePlay.Offline)
		{
			return;
		}

		if (msg == null)
		{
			return;
		}
		
		UpdateCachePage(msg.PageIndex, msg.RoomInfos);
	}

	/// <summary>
	/// For a page already cached, its rooms are replaced; a null or short reply marks it as the
	/// last page, so every later cache page is dropped. A page beyond the cache is appended at the
	/// end, so its list index equals nPage only when nPage equals CacheCount; a null reply for such
	/// a page caches nothing. The UI refresh runs in every case except a negative page.
	/// </summary>
	private void UpdateCachePage(int nPage, List<DanceRoomInfo> RoomInfos)
	{
		if (m_lstCachePage == null || nPage < 0)
		{
			return;
		}

		if (nPage < CacheCount)
		{
			m_lstCachePage[nPage].SetCachePage(RoomInfos);
			if (RoomInfos == null)
			{
				ClearCache(nPage);
			}
			else if (RoomInfos.Count < CACHE_ROOM_COUNT)
			{
				ClearCache(nPage);
			}
		}
		else if (RoomInfos != null)
		{
			CachePage cache = new CachePage();
			cache.SetCachePage(RoomInfos);
			m_lstCachePage.Add(cache);
		}

		UpdateUIRoomInfo(nPage);
	}

	public void UpdateUIRoomInfo(int nCachePage)
	{
		int nOldTotal = m_nTotalPage;
		List<RoomInfo> lstRoom = FilteredRooms();
		// Rounds up: 13 filtered rooms give (13 + 5) / 6 = 3 pages, and 0 rooms give 0.
		m_nTotalPage = (lstRoom.Count + ROOM_COUNT_PERPAGE - 1) / ROOM_COUNT_PERPAGE;

		// These totals count all cached rooms, ignoring the filter; a room counts as athletics
		// when it is not waiting.
		m_nRoomTotal = 0;
		m_nAthleticsRoomCount = 0;
		for (int i = 0; i < m_lstCachePage.Count; ++i)
		{
			foreach (RoomInfo info in m_lstCachePage[i].LstRoomInfo)
			{
				++m_nRoomTotal;
				if (!info.IsWaiting)
				{
					++m_nAthleticsRoomCount;
				}
			}
		}

		// Page 0 means a fresh list, so the view goes back to the first page and the grid is
		// rebuilt.
		if (nCachePage == 0)
		{
			m_nCurrPage = 0;
			EventMgr.Instance.FireEvent(EEventType.RoomList_InitGrid, 0);
		}
		else
		{
			// Keeps the current page in range: current page 4 with 3 pages becomes 2, and with 0
			// pages it becomes 0. UpdateGrid gets the change in page count, which can be negative.
			m_nCurrPage = m_nCurrPage >= m_nTotalPage ? Math.Max(m_nTotalPage - 1, 0) : m_nCurrPage;
			EventMgr.Instance.FireEvent(EEventType.RoomList_UpdateGrid, m_nTotalPage - nOldTotal);
		}
		// These three events fire on both branches.
		EventMgr.Instance.FireEvent(EEventType.RoomList_MovedPage, m_nCurrPage);
		EventMgr.Instance.FireEvent(EEventType.RoomList_UpdatePageCount, null);
		EventMgr.Instance.FireEvent(EEventType.RoomList_UpdateRoomCount, null);
	}

	/// <summary>
	/// Channel and filter are loaded in Init and saved by FilterRoomList.
	/// </summary>
	private RoomChannel m_eRoomChannel = RoomChannel.FREE;
	private ERoomFilter m_eRoomFilter = ERoomFilter.All;
	private int m_nTotalPage = 0;
	private int m_nJoinRoomID = 0;
	private bool m_bShowCreateChannel = false;
	private CreateRoomInfo m_CreateRoomData = new CreateRoomInfo();
	public bool bCreateWeddingRoom = false;

	public RoomChannel RoomChannel { get { return m_eRoomChannel; } }
	public ERoomFilter RoomFilter { get { return m_eRoomFilter; } }
	public int TotalPage { get { return m_nTotalPage; } }
	public int CurrPage { get { return m_nCurrPage; } }
	public int RoomTotalCount { get { return m_nRoomTotal; } }
	public int AthleticsRoomCount { get { return m_nAthleticsRoomCount; } }
	public CreateRoomInfo CreateRoomData { get { return m_CreateRoomData; } }

	// Whether a room shows in the list under the chosen channel and filter.
	public bool IsRoomShown(RoomInfo info)
	{
		if (info == null || !info.IsHasData)
		{
			return false;
		}
		// Wedding rooms show only under the WEDDING channel, and other rooms only under the other
		// channels, whatever the filter.
		if (info.bWedding != (m_eRoomChannel == RoomChannel.WEDDING))
		{
			return false;
		}
		// All, Near and Max reach the final return, so under them every room that passed the
		// checks above is shown.
		switch (m_eRoomFilter)
		{
			case ERoomFilter.Dy:
				return info.MusicMode == (int)EDanceMode.DANCE_MODE_DYNAMIC;
			case ERoomFilter.Trdt:
				return info.MusicMode == (int)EDanceMode.DANCE_MODE_TRADITIONAL;
			case ERoomFilter.DynLovers:
				return info.MusicMode == (int)EDanceMode.DANCE_MODE_LOVERS_DYNAMIC;
			case ERoomFilter.TrdLovers:
				return info.MusicMode == (int)EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL;
			case ERoomFilter.FILTER_INVITING:
				return info.IsWaiting;
		}
		return true;
	}

	/// <summary>
	/// Rebuilt on each call, in cache order, so GetRoomPage cuts the same list that
	/// UpdateUIRoomInfo counted as long as the cache and filter have not changed in between.
	/// </summary>
	private List<RoomInfo> FilteredRooms()
	{
		List<RoomInfo> lstRoom = new List<RoomInfo>();
		for (int i = 0; i < m_lstCachePage.Count; ++i)
		{
			foreach (RoomInfo info in m_lstCachePage[i].LstRoomInfo)
			{
				if (IsRoomShown(info))
				{
					lstRoom.Add(info);
				}
			}
		}
		return lstRoom;
	}

	public RoomPage GetRoomPage(int nIndex)
	{
		// The bound is m_nTotalPage from the last UpdateUIRoomInfo, not the length of the fresh
		// list.
		if (nIndex < 0 || nIndex >= m_nTotalPage)
		{
			return null;
		}
		List<RoomInfo> lstRoom = FilteredRooms();
		RoomPage page = new RoomPage();
		// Page 2 takes filtered rooms 12 to 17; the last page may hold fewer.
		for (int i = nIndex * ROOM_COUNT_PERPAGE; i < lstRoom.Count && i < (nIndex + 1) * ROOM_COUNT_PERPAGE; ++i)
		{
			page.RoomInfoList.Add(lstRoom[i]);
		}
		return page;
	}

	/// <summary>
	/// Redraws from page 0 using the rooms already cached; no new query is sent.
	/// </summary>
	public void FilterRoomList(RoomChannel eChannel, ERoomFilter eFilter)
	{
		m_eRoomChannel = eChannel;
		m_eRoomFilter = eFilter;
		ConfigDB.SetRoomListFilter(m_eRoomChannel, m_eRoomFilter);
		UpdateUIRoomInfo(0);
	}

	/// <summary>
	/// Drops the whole cache first, so the reply for nPage is appended at index 0 even when nPage
	/// is above 0.
	/// </summary>
	public void Refresh(int nPage)
	{
		Reset();
		m_nCurrPage = 0;
		SendQueryFriendDanceRoom(nPage);
	}

	public void RefreshCurr()
	{
		// Asks again for the last cached page, or page 0 when nothing is cached; UpdateCachePage
		// replaces that page in place.
		SendQueryFriendDanceRoom(Math.Max(CacheCount - 1, 0));
	}

	// Dragged past the first page: reload; past the last: ask for the next cache page while the last one was full.
	public void HitBorder(int nPage)
	{
		if (nPage <= 0)
		{
			Refresh(0);
			return;
		}
		CachePage last = GetCachePageByIndex(CacheCount - 1);
		// With a full last cache page and 4 display pages, dragging past page 3 asks for server
		// page CacheCount, which is appended.
		if (nPage >= m_nTotalPage - 1 && last != null && last.RoomCount >= CACHE_ROOM_COUNT)
		{
			SendQueryFriendDanceRoom(CacheCount);
		}
	}

	public void OnMovedPage(int nPage)
	{
		// Out-of-range pages are ignored. The room count event is not fired because the counts do
		// not change.
		if (nPage < 0 || nPage >= m_nTotalPage)
		{
			return;
		}
		m_nCurrPage = nPage;
		EventMgr.Instance.FireEvent(EEventType.RoomList_MovedPage, m_nCurrPage);
		EventMgr.Instance.FireEvent(EEventType.RoomList_UpdatePageCount, null);
	}

	/// <summary>
	/// Channel, filter, default music and s_bInit are kept, so a later Init does not reload them.
	/// </summary>
	public void Destory()
	{
		Reset();
		m_nCurrPage = 0;
		m_nTotalPage = 0;
		m_nRoomTotal = 0;
		m_nAthleticsRoomCount = 0;
	}

	public void RecvAskJoinWatchRoom(SCAskCanWatchMsg msg)
	{
		if (msg == null)
		{
			return;
		}
		// Offers the room from the last join request; OnJoinWatchCallback sends the reply only
		// when the player confirms.
		MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.JOIN_WATCH_ROOM, OnJoinWatchCallback, m_nJoinRoomID);
	}

	private void OnJoinWatchCallback(bool bOK, object param)
	{
		if (!bOK)
		{
			return;
		}
		CSReponseWatchMsg msg = new CSReponseWatchMsg();
		msg.RoomId = (int)param;
		GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
	}

	public void RecvDanceCountDownProcess(SCRoomCountDownProcessMsg msg)
	{
		if (msg == null)
		{
			return;
		}
		EventMgr.Instance.FireEvent(EEventType.RoomList_CountDown, 3);
	}

	public void CreateWeddingRoom()
	{
		// Set both here and on the create window; SureCreateRoom then forces the wedding channel
		// and room type.
		bCreateWeddingRoom = true;
		GUICreateRoom.bCreateWeddingRoom(true);
		m_bShowCreateChannel = false;
		GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.CreateRoomUI, GUIBase.EUIShowType.PopMain);
	}

	public void SelectCreateRoomChannel(RoomChannel eChannel)
	{
		m_CreateRoomData.RoomChannel = eChannel;
		EventMgr.Instance.FireEvent(EEventType.CreateRoom_UpdateChannelText, null);
	}

	public void VisiableCreateRoomChannel()
	{
		m_bShowCreateChannel = !m_bShowCreateChannel;
		EventMgr.Instance.FireEvent(EEventType.CreateRoom_VisiableChannel, m_bShowCreateChannel);
	}

	/// <summary>
	/// Unlocking clears the password. Locking keeps an existing password unless bRand is set or it
	/// is empty, in which case a four-digit number from 1000 to 9999 is drawn. Both events fire
	/// every time.
	/// </summary>
	public void SwitchRoomPassword(bool bLock, bool bRand)
	{
		m_CreateRoomData.LockState = (byte)(bLock ? 1 : 0);
		if (!bLock)
		{
			m_CreateRoomData.Password = string.Empty;
		}
		else if (bRand || string.IsNullOrEmpty(m_CreateRoomData.Password))
		{
			m_CreateRoomData.Password = UnityEngine.Random.Range(1000, 10000).ToString();
		}
		EventMgr.Instance.FireEvent(EEventType.CreateRoom_RandPwd, m_CreateRoomData.Password);
		EventMgr.Instance.FireEvent(EEventType.CreateRoom_UpdateSwitchPassState, null);
	}

	public void CloseCreateRoomUI()
	{
		m_bShowCreateChannel = false;
		GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.CreateRoomUI);
	}

	/// <summary>
	/// When the window is open, the name and, if the room is locked, the password are read from it
	/// first. A locked room with an empty password stops with a tip. The window closes only after
	/// the message has been sent, so a CheckSendMsg refusal leaves it open.
	/// </summary>
	public void SureCreateRoom()
	{
		if (OfflinePlay.Offline)
		{
			return;
		}
		GUICreateRoom ui = GlobalScriptInstanceMgr.Instance._DynamicUI.CreateRoom;
		if (ui != null)
		{
			m_CreateRoomData.RoomName = ui.GetRoomName();
			if (m_CreateRoomData.LockState == 1)
			{
				m_CreateRoomData.Password = ui.GetRandPwd();
			}
		}
		if (m_CreateRoomData.LockState == 1 && string.IsNullOrEmpty(m_CreateRoomData.Password))
		{
			MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.INPUT_ROOM_PWD, 1f);
			return;
		}

		CSCreateDanceRoomMsg msg = new CSCreateDanceRoomMsg();
		if (!CommonHeader.CheckSendMsg(CSMessageHelper.getMessageType(msg.GetType()), 2))
		{
			return;
		}
		msg.Channel = bCreateWeddingRoom ? RoomChannel.WEDDING : m_CreateRoomData.RoomChannel;
		msg.RoomType = bCreateWeddingRoom ? CreateRoomType.WEDDING : CreateRoomType.NORMAL;
		msg.Lvl = (byte)m_eDefaultLev;
		msg.Mode = (byte)m_eDefaultMode;
		// The music id is narrowed to short, and level and mode to byte.
		msg.MusicId = (short)m_nDefaultMusicID;
		msg.Watch = m_CreateRoomData.IsWatch;
		msg.Title = m_CreateRoomData.RoomName;
		if (m_CreateRoomData.LockState == 1)
		{
			msg.Password = m_CreateRoomData.Password;
		}
		GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
		CloseCreateRoomUI();
	}

	// What the create-room window sets before the room is asked for.
	public class CreateRoomInfo
	{
		public RoomChannel RoomChannel = RoomChannel.FREE;
		public byte LockState = 0;
		public string Password = string.Empty;
		public string RoomName = string.Empty;
		/// <summary>
		/// Watching is allowed by default. The setter fires its event on every assignment, even
		/// when the value does not change.
		/// </summary>
		private bool m_bWatch = true;

		public bool IsWatch
		{
			get { return m_bWatch; }
			set
			{
				m_bWatch = value;
				EventMgr.Instance.FireEvent(EEventType.CreateRoom_UpdateSwitchWatch, m_bWatch);
			}
		}

		// true: take the name kept in the settings; false: keep the current one there.
		public void ReadRoomName(bool bRead)
		{
			if (bRead)
			{
				RoomName = ConfigDB.GetCreateRoomName();
				return;
			}
			ConfigDB.SetCreateRoomName(RoomName);
		}

		/// <summary>
		/// Forwards to the manager instance, so the values are stored and saved there, not on this
		/// object.
		/// </summary>
		public void SetDefauleMusicInfo(int nId, EMusicLevel eLev, EDanceMode eMode)
		{
			RoomListMgrNew.Instance.SetDefauleMusicInfo(nId, eLev, eMode);
		}
	}

	public void Update()
	{

	}
}
