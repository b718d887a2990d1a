using System.Collections.Generic;
using ZenmeTec;

public class RoomListMgrNew
{
	private static readonly RoomListMgrNew s_Insance = new RoomListMgrNew();
	private static bool s_bInit = false;

	public static RoomListMgrNew Instance
	{
		get
		{
			return s_Insance;
		}
	}

	public const int ROOM_COUNT_PERPAGE = 6;
	public const int CACHE_ROOM_COUNT = 4 * ROOM_COUNT_PERPAGE;

	private int m_nCurrPage = 0;
	private int m_nRoomTotal;
	private int m_nAthleticsRoomCount;

	private EMusicLevel m_eDefaultLev;
	private int m_nDefaultMusicID = 10;
	private EDanceMode m_eDefaultMode = EDanceMode.DANCE_MODE_DYNAMIC;

	public void Init()
	{
		if (s_bInit)
		{
			return;
		}
		s_bInit = true;


		int nMusicID = ConfigDB.GetInviteMatchMusicID();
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

	List<CachePage> m_lstCachePage = new List<CachePage>();
	public CachePage GetCachePageByIndex(int nIndex)
	{
		if (nIndex < 0 || nIndex >= m_lstCachePage.Count)
		{
			return null;
		}

		return m_lstCachePage[nIndex];
	}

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

		UIRoomListMain main = GlobalScriptInstanceMgr.Instance._DynamicUI.RoomListMainUI;

        if (main == null)
        {
            return;
        }
		string strID = main.InputRoomID;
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
		if (InputPasswordMgr.Instance.Password == string.Empty)
		{
			MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.INPUT_ROOM_PWD, 1f);
			return;
		}

		int nRoomID = (int)param;
        SendJoinRoom(nRoomID, InputPasswordMgr.Instance.Password);
    }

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

		GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
	}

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
		msg.PageIndex = (short)nPage;
		GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
	}

	public void RecvFriendRoomMsg(SCFriendDanceRoomInfosMsg msg)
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
		
	}

	public void Update()
	{

	}
}
