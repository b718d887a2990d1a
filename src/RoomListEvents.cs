/*
 * Routes button and list events from the room screens to singleton managers, with most handlers
 * forwarding a per-instance value such as a channel, slot number, list index or room record.
 * InvitePlayerMgr holds separate friend, stranger and search lists, points m_lstShow at one of
 * them, and tracks a selection index into that shown list. Outgoing requests are network messages,
 * and their replies come back through RecvInviteList and RecvSearchResult, which rebuild a list
 * and redraw only if the invite window is showing. Incoming invitations form a queue in which only
 * the front item is answered, timed out or described. InputPasswordMgr keeps a callback from
 * OpenUI and calls it when OK is pressed.
 */
using System;
using System.Collections.Generic;
using ZenmeTec;
using UnityEngine;
using GUIDefines;

/// <summary>
/// Handlers for the create-room dialog. RoomChannel is set per instance so each channel option
/// button selects its own channel.
/// </summary>
public class CreateRoomEvent : MonoBehaviour
{
    public RoomChannel          RoomChannel = RoomChannel.FREE;

    void OnClickRoomChannel()
    {
        // Freshman players get no reaction, and the channel list is not shown to them.
        if (GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.IsFreshman)
        {
            return;
        }
	    RoomListMgrNew.Instance.VisiableCreateRoomChannel();
	}

    void OnSelectRoomChannel()
    {
	    // The selection is stored before the same visibility call that OnClickRoomChannel makes.
	    RoomListMgrNew.Instance.SelectCreateRoomChannel(RoomChannel);
	    RoomListMgrNew.Instance.VisiableCreateRoomChannel();
	}

    void OnRandPwd()
    {
	    RoomListMgrNew.Instance.SwitchRoomPassword(true, true);
	}

    void OnLockSwitch()
    {
	    bool bSwitch = false;
	    // Only LockState 1 counts as locked. For example, LockState 1 passes false and LockState 0
	    // passes true, so the lock is inverted. The second argument stays false, unlike OnRandPwd.
	    if (RoomListMgrNew.Instance.CreateRoomData.LockState == 1)
	    {
		    bSwitch = true;
	    }
	    RoomListMgrNew.Instance.SwitchRoomPassword(!bSwitch, false);
	}

    void OnWatchSwitch()
    {
	    bool bOpen = RoomListMgrNew.Instance.CreateRoomData.IsWatch;
	    // Flips the watch setting directly on the shared create-room data.
	    RoomListMgrNew.Instance.CreateRoomData.IsWatch = !bOpen;
	}

    void OnClose()
    {
	    RoomListMgrNew.Instance.CloseCreateRoomUI();
	}

    void OnOK()
    {
        RoomListMgrNew.Instance.SureCreateRoom();
    }
}

public class InputPasswordEvent : MonoBehaviour
{
	void OnClose()
    {
        InputPasswordMgr.Instance.CloseUI();
    }

    void OnOK()
    {
        InputPasswordMgr.Instance.OnOK();
    }
}
/// <summary>
/// A single static instance stores the callback and parameter given to OpenUI. OnOK later calls
/// that callback with true and the stored parameter.
/// </summary>
public class InputPasswordMgr
{
    public delegate void MsgBoxCallback(bool bOK, object param);

    private static readonly InputPasswordMgr s_Insance = new InputPasswordMgr();
    public static InputPasswordMgr Instance { get { return s_Insance; } }

	private string m_strPwd = string.Empty;
    //打开msgbox时的回调
    private MsgBoxCallback m_onOK;
    private object m_param;

    //密码
    public string Password
    {
        get { return m_strPwd; }
        set { m_strPwd = value; }
    }

    public void OpenUI(MsgBoxCallback callback, object obj)
    {
        // A new OpenUI replaces any earlier callback and parameter before the popup is created.
        m_onOK = callback;
        m_param = obj;
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(UI_ASSET_ID.PasswordInputUI, GUIBase.EUIShowType.PopChild);
    }

    public void CloseUI()
    {
        // Closing destroys only the UI; m_onOK and m_param stay stored.
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(UI_ASSET_ID.PasswordInputUI);
    }

    public void OnOK()
    {
        // With no stored callback, OK does nothing and the popup stays open. The callback runs
        // before CloseUI.
        if (m_onOK != null)
        {
            m_onOK(true, m_param);
            CloseUI();
        }
    }
}
public class InviteFriendEvent : MonoBehaviour
{
    /// <summary>
    /// -1 marks an instance that is not a list row. SelectListItem rejects -1 because
    /// GetInvitedPlayerInfo fails its index check.
    /// </summary>
    public int nIndex = -1;

    void OnClose()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(UI_ASSET_ID.InviteFriend);
    }
  
    //刷新
    private void OnRefresh()
    {
        InvitePlayerMgr.Instance.RefreshList();
    }

    //邀请
    private void OnInvite()
    {
        InvitePlayerMgr.Instance.InvitePlayer();
    }

    //添加好友
    private void OnAddFriendOrChat()
    {
        InvitePlayerMgr.Instance.OnAddFriendOrChat();
    }

    private void OnFriendList()
    {
        InvitePlayerMgr.Instance.Switch(EInviteType.Firend);
    }

    private void OnStragerList()
    {
        InvitePlayerMgr.Instance.Switch(EInviteType.Stranger);
    }

    private void OnClickItem()
    {
        InvitePlayerMgr.Instance.SelectListItem(nIndex);
    }

    private void OnSearch()
    {
        InvitePlayerMgr.Instance.Search();
    }
}
/// <summary>
/// Local copy of one player row, filled field by field from the server's InvitePlayerInfo.
/// </summary>
public class InvitedPlayerInfo
{
	public byte _sex;
    public Int64 _charId;
    public string _name;
    public string _headIconId;
	public byte _relation;
}
/// <summary>
/// Singleton behind the invite-player window and incoming room invitations. Its lists, counters and
/// selection are reset by Reset, while pending invitations live in m_lstInviteItem and are handled
/// separately.
/// </summary>
public class InvitePlayerMgr
{
    /// <summary>
    /// One pending incoming invitation. fTime is an absolute deadline in realtimeSinceStartup
    /// seconds, and iMsgBoxId identifies the box to close when it is answered or expires.
    /// </summary>
    public class InviteItem
    {
        public int RoomID;
        public Int64 id;
        public string name;
        public float fTime;
        public int iMsgBoxId;
    }

	/// <summary>
	/// Seconds an incoming invitation stays open before Update declines it.
	/// </summary>
	private const float MAX_INVITE_TIME = 15f;

	private Int64                      m_lInviterID;
    //邀请类型
    private EInviteType m_InviteType;

    private List<InvitedPlayerInfo> m_lstFriend = new List<InvitedPlayerInfo>();
    private List<InvitedPlayerInfo> m_lstStranger = new List<InvitedPlayerInfo>();
    /// <summary>
    /// Holds a reference to the friend, stranger or search list, not a copy, so clearing that list
    /// also empties what is shown. It is null until UpdateListUI first runs.
    /// </summary>
    private List<InvitedPlayerInfo> m_lstShow;
    private List<InvitedPlayerInfo> m_lstSearch = new List<InvitedPlayerInfo>();
    /// <summary>
    /// Per-type query counters. Switch treats a count of zero as "never queried" and sends a query.
    /// </summary>
    private int                      m_nRefeshFriend = 0;
    private int                      m_nRefeshStranger = 0;
    /// <summary>
    /// -1 means no row is selected. Otherwise it is an index into m_lstShow.
    /// </summary>
    private int                      m_nSelectIndex = -1;

    private List<InviteItem> m_lstInviteItem = new List<InviteItem>();

    /// <summary>
    /// The instance is created once as a static readonly field, so the BecomeFrien handler is
    /// registered once.
    /// </summary>
    public InvitePlayerMgr()
    {
        EventMgr.Instance.RegisterEvent(EEventType.BecomeFrien, BecomeFiend);
    }
    private static readonly InvitePlayerMgr s_Insance = new InvitePlayerMgr();
    public static InvitePlayerMgr Instance { get { return s_Insance; } }

    /// <summary>
    /// Clears the lists, counters, selection and inviter id. It leaves m_InviteType, m_lstShow and
    /// the pending invitations untouched, so m_lstShow still points at a list that is now empty.
    /// </summary>
    private void Reset()
    {
        m_nSelectIndex = -1;
        m_nRefeshStranger = 0;
        m_nRefeshFriend = 0;
        m_lInviterID = -1;

        m_lstFriend.Clear();
        m_lstStranger.Clear();
        m_lstSearch.Clear();
    }

    public int SelectIndex
    {
        get { return m_nSelectIndex; }
        set { m_nSelectIndex = value; }
    }

	/// <summary>
	/// During a tutorial, the contents of the shown list are replaced with one fixed entry (id
	/// 100). Because m_lstShow is shared, this also overwrites whichever list it points to. It
	/// expects UpdateListUI to have set m_lstShow already.
	/// </summary>
	public List<InvitedPlayerInfo> GetShowList(bool bSearch) 
    {
        if (TutorialLogicMain.GetInstance().IsDoingTutorial())
        {
            m_lstShow.Clear();
            InvitedPlayerInfo i = new InvitedPlayerInfo();
            i._sex = 0x00;
            i._charId = 100;
            i._headIconId = "2";
            i._name = "小船";
            i._relation = 0;
            m_lstShow.Add(i);
        }
        return m_lstShow; 
    }

    private void AddRefeshCount(EInviteType eType)
    {
        if (eType == EInviteType.Firend)
        {
            m_nRefeshFriend++;
        }
        else if (eType == EInviteType.Stranger)
        {
            m_nRefeshStranger++;
        }
    }

    /// <summary>
    /// Returns 0 for any type other than friend or stranger.
    /// </summary>
    public int GetRefeshCount(EInviteType eType)
    {
        if (eType == EInviteType.Firend)
        {
            return m_nRefeshFriend;
        }
        else if (eType == EInviteType.Stranger)
        {
            return m_nRefeshStranger;
        }
        return 0;
    }

    public int RefeshFriend { get { return m_nRefeshFriend; } }
    public int RefeshStranger { get { return m_nRefeshStranger; } }

    void SetInviteType(EInviteType eType)
    {
        m_InviteType = eType;
    }

    public EInviteType InviteType { get { return m_InviteType; } }

    /// <summary>
    /// The lookup is purely an index into m_lstShow. Null is returned for a missing list or an
    /// index outside 0 to Count-1, including -1.
    /// </summary>
    private InvitedPlayerInfo GetInvitedPlayerInfo(EInviteType eType, int nIndex)
    {
        if (m_lstShow == null)
        {
            return null;
        }
        if (nIndex < 0 || nIndex >= m_lstShow.Count)
        {
            return null;
        }
        return m_lstShow[nIndex];
    }

    //刷新邀请好友列表
    private void UpdateFriendList(List<InvitePlayerInfo> info)
    {
        if (null == m_lstFriend)
            return;

        if (info == null)
            return;

        m_lstFriend.Clear();
        for (int i = 0; i < info.Count; ++i)
        {
			if (info[i] == null)
			{
				continue;
			}

            InvitedPlayerInfo GuildMemInfo = new InvitedPlayerInfo();
            GuildMemInfo._charId = info[i].CharId;
            GuildMemInfo._headIconId = info[i].HeadIconId;
            GuildMemInfo._name = info[i].Name;
            GuildMemInfo._sex = info[i].Sex;
			GuildMemInfo._relation = info[i].Relation;
            m_lstFriend.Add(GuildMemInfo);
        }
    }

    private void UpdateSearch(List<InvitePlayerInfo> info)
    {
        // Unlike the friend and stranger versions, this clears first, so a null reply empties the
        // search results.
        m_lstSearch.Clear();

        if (null == m_lstSearch)
            return;

        if (info == null)
            return;

        for (int i = 0; i < info.Count; ++i)
        {
            if (info[i] == null)
            {
                continue;
            }
            InvitedPlayerInfo GuildMemInfo = new InvitedPlayerInfo();
            GuildMemInfo._charId = info[i].CharId;
            GuildMemInfo._headIconId = info[i].HeadIconId;
            GuildMemInfo._name = info[i].Name;
            GuildMemInfo._sex = info[i].Sex;
			GuildMemInfo._relation = info[i].Relation;
            m_lstSearch.Add(GuildMemInfo);
        }
    }

    private void UpdateStranger(List<InvitePlayerInfo> info)
    {
        // Same rebuild rules as UpdateFriendList: null input keeps the old list, and null entries
        // are dropped.
        if (null == m_lstStranger)
            return;

        if (info == null)
            return;

        m_lstStranger.Clear();
        for (int i = 0; i < info.Count; ++i)
        {
			if (info[i] == null)
			{
				continue;
			}

            InvitedPlayerInfo GuildMemInfo = new InvitedPlayerInfo();
            GuildMemInfo._charId = info[i].CharId;
            GuildMemInfo._headIconId = info[i].HeadIconId;
            GuildMemInfo._name = info[i].Name;
            GuildMemInfo._sex = info[i].Sex;
			GuildMemInfo._relation = info[i].Relation;
            m_lstStranger.Add(GuildMemInfo);
        }
    }

    /// <summary>
    /// 更新UI
    /// </summary>
    private void UpdateListUI(EInviteType eType, bool bSearch)
    {
        if (eType == EInviteType.Firend)
        {
            m_lstShow = m_lstFriend;
        }
        else if (eType == EInviteType.Stranger)
        {
            m_lstShow = m_lstStranger;
        }
        if (bSearch)
        {
            m_lstShow = m_lstSearch;
        }
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.InviteFriendMainUI == null || !GlobalScriptInstanceMgr.Instance._DynamicUI.InviteFriendMainUI.IsShow())
        {
            return;
        }
        SetInviteType(eType);
        UpdateInviteTypeUI();

        GlobalScriptInstanceMgr.Instance._DynamicUI.InviteFriendMainUI.UpdateListItem(bSearch);
    }

    private void UpdateInviteTypeUI()
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.InviteFriendMainUI == null || !GlobalScriptInstanceMgr.Instance._DynamicUI.InviteFriendMainUI.IsShow())
        {
            return;
        }

        // Pushes the current InviteType to the window so it can reflect the active tab.
        GlobalScriptInstanceMgr.Instance._DynamicUI.InviteFriendMainUI.SetInviteType(InviteType);
    }

    private void UpdateUISelect(bool bSelect)
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.InviteFriendMainUI == null || !GlobalScriptInstanceMgr.Instance._DynamicUI.InviteFriendMainUI.IsShow())
        {
            return;
        }

        GlobalScriptInstanceMgr.Instance._DynamicUI.InviteFriendMainUI.SetSelect(SelectIndex, bSelect);
    }

    private void AddFriend(int nIndex)
    {
        InvitedPlayerInfo info = GetInvitedPlayerInfo(InviteType, nIndex);
        if (info == null)
        {
            return;
        }
        FriendLogicMain.Instance.AddNewFriend(info._charId, EAddFriendUI.Unused);
    }

    private void Chat(int nIndex)
    {
        InvitedPlayerInfo info = GetInvitedPlayerInfo(InviteType, nIndex);
        if (info == null)
        {
            return;
        }
    }

    /// <summary>
    /// Uses a direct cast, so an argument of another type throws rather than returning null. It
    /// marks only the first shown row whose id matches.
    /// </summary>
    public void BecomeFiend(object obj)
    {
        BusinessCardInfo info = (BusinessCardInfo)obj;
        if (info == null)
        {
            return;
        }
        if (m_lstShow == null || GlobalScriptInstanceMgr.Instance._DynamicUI.InviteFriendMainUI == null)
        {
            return;
        }

        for(int i=0; i < m_lstShow.Count; i++)
        {

            if(m_lstShow[i] == null)
            {
                continue;
            }
            if (m_lstShow[i]._charId == info.CharId)
            {
                GlobalScriptInstanceMgr.Instance._DynamicUI.InviteFriendMainUI.SetFrindBtn(i, true);
                break;
            }
        }

        
    }
    /// <summary>
    /// Only the stranger tab acts, by sending a friend request for the selected row. The friend tab
    /// does nothing.
    /// </summary>
    public void OnAddFriendOrChat()
    {
        if (InviteType == EInviteType.Firend)
        {
        }
        else if (InviteType == EInviteType.Stranger)
        {
            AddFriend(SelectIndex);
        }
    }

    public void Switch(EInviteType eType)
    {
        // The type is set first because RefreshList reads InviteType to choose the query.
        SetInviteType(eType);

        int nCount = GetRefeshCount(eType);
	    // Only the first switch to a type after Reset queries the server. Later switches reuse the
	    // cached list.
	    if (nCount <= 0)
	    {
		    RefreshList();
	    }
		    
        // This shows the cached list immediately, which may still be empty. The server reply calls
        // UpdateListUI again with the filled list.
        UpdateListUI(eType, false);
    }

    //打开邀请好友UI
    public void OpenInviteUI()
    {
        // Reset runs before the window opens. After RefreshList, the stranger counter is 1, so a
        // later Switch to strangers sends no new query.
        Reset();
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(UI_ASSET_ID.InviteFriend, GUIBase.EUIShowType.PopMain);
        SetInviteType(EInviteType.Stranger);
        RefreshList();
    }

    //关闭邀请好友UI
    public void CloseUI()
    {
        // Destroys every dynamic UI, not only the invite window, and then clears the lists.
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
        Reset();
    }

	//刷新
	public void RefreshList()
	{
        // The counter rises when the query is sent, not when a reply arrives.
        AddRefeshCount(InviteType);
		SendQueryInviteMsg(InviteType);
	}

    public void RecvSearchResult(SCSearchInvitePlayerInfosMsg msg)
    {
        if (msg == null)
        {
            return;
        }
        // This tip is shown for every non-null reply, whatever the number of results.
        MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.NO_CAN_INVITE_PLAYER, 3f);
        UpdateSearch(msg.PlayerInfos);
        UpdateListUI((EInviteType)msg.Relation, true);
    }

    //收到邀请好友回馈
    public void RecvInviteList(SCInvitePlayerInfosMsg msg)
    {
        if (msg == null)
        {
            return;
        }

		// Relation is the byte sent in the query, cast back to the enum. Other values update no
		// list. UpdateListUI still runs, leaves m_lstShow unchanged, and changes InviteType while
		// the window shows.
		switch ((EInviteType)msg.Relation)
		{
			case EInviteType.Firend:
				UpdateFriendList(msg.PlayerInfos);
			break;
			case EInviteType.Stranger:
				UpdateStranger(msg.PlayerInfos);
			break;
		}
        UpdateListUI((EInviteType)msg.Relation, false);
    }

    public void SelectListItem(int nIndex)
    {
        // Invalid or out-of-range indices are ignored before any selection changes.
        InvitedPlayerInfo info = GetInvitedPlayerInfo(InviteType, nIndex);
        if (info == null)
        {
            return;
        }

        // Clicking the selected row deselects it. With nothing selected, the clicked row is
        // selected. Otherwise the old row is cleared and the new one set: with 2 selected,
        // clicking 5 calls SetSelect(2, false) and then SetSelect(5, true).
        if (nIndex == SelectIndex)
        {
            UpdateUISelect(false);
            SelectIndex = -1;
            return;
        }
        else if (SelectIndex == -1)
        {
            SelectIndex = nIndex;
            UpdateUISelect(true);
            return;
        }
        // Unlike UpdateUISelect, this branch calls the window without checking that it exists or
        // is shown.
        GlobalScriptInstanceMgr.Instance._DynamicUI.InviteFriendMainUI.SetSelect(SelectIndex, false);
        SelectIndex = nIndex;
        GlobalScriptInstanceMgr.Instance._DynamicUI.InviteFriendMainUI.SetSelect(SelectIndex, true);
    }

    public void InvitePlayer()
    {
        // Acts on the current selection. With SelectIndex -1, the lookup fails and nothing is
        // sent.
        InvitedPlayerInfo info = GetInvitedPlayerInfo(InviteType, SelectIndex);
        if (info == null)
        {
            return;
        }
        m_lInviterID = info._charId;

        // During a tutorial the chosen player is added to the room locally, and no network message
        // is sent.
        if (TutorialLogicMain.GetInstance().IsDoingTutorial())
        {
            MatchRoom.Instance.AddTutoPlayer(info);
        }
        else
        {
            //发送邀请
            MessageTxt msgTxt = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxtData(MESSAGE_ID.INVITE_PLAYER);
            if (msgTxt != null)
            {
                string msg = msgTxt.SzMessage;
                // The message template is filled with the invitee's name and shown as a tip before
                // the invite is sent.
                string friendMsg = StringFormat.Format(msg, info._name);
                MessageBox.Instance.CreateTipBox(friendMsg, msgTxt);
            }
            SendInvitePlayerMsg(info._charId);
        }
    }

    public void Search()
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.InviteFriendMainUI == null || !GlobalScriptInstanceMgr.Instance._DynamicUI.InviteFriendMainUI.IsShow())
        {
            return;
        }

        // The search uses the current tab's type. Empty text is dropped inside SendSearchMsg, so
        // no request is sent.
        string strName = GlobalScriptInstanceMgr.Instance._DynamicUI.InviteFriendMainUI.GetSearchText();
        SendSearchMsg(InviteType, strName);
    }

    public void SendRespInviteMsg(int nRoomID, Int64 id, bool bAgree)
    {
        CSInviteJoinRoomRespMsg respInviteMsg = new CSInviteJoinRoomRespMsg();
        // 1 means accept and 0 means decline.
        respInviteMsg.RespResult = bAgree ? (byte)0x01 : (byte)0x00;
        respInviteMsg.InvterCharId = id;
        respInviteMsg.RoomId = nRoomID;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(respInviteMsg);
    }

    private void  SendSearchMsg(EInviteType eType, string strName)
    {
        if (string.IsNullOrEmpty(strName))
        {
            return;
        }
        CSSearchPlayerMsg searchMsg = new CSSearchPlayerMsg();
        searchMsg.Relation = (byte)eType;
        searchMsg.Name = strName;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(searchMsg);
    }

    //发送邀请好友消息
    private void SendInvitePlayerMsg(Int64 id)
    {
        CSInviteJoinDanceRoomMsg invitePlayeraMsg = new CSInviteJoinDanceRoomMsg();
        invitePlayeraMsg.InviteCharId = id;

        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(invitePlayeraMsg);
    }

    //发送邀请好友列表查询
    private void SendQueryInviteMsg(EInviteType etype)
    {
        CSQueryInvitePlayerInfosMsg queyrInviteMsg = new CSQueryInvitePlayerInfosMsg();
        // The enum is sent as a byte. The reply's Relation is cast back to EInviteType in
        // RecvInviteList.
        queyrInviteMsg.Relation = (byte)etype;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(queyrInviteMsg);
    }

    void AddhInviteItem(Int64 id, string strName, int roomid)
    {
        InviteItem item = new InviteItem();
        item.id = id;
        item.RoomID = roomid;
        item.name = strName;
        // The deadline is absolute: an invite received at 100.0 s expires once the clock passes
        // 115.0 s.
        item.fTime = Time.realtimeSinceStartup + MAX_INVITE_TIME;

        // The box is created with empty text. MessageBoxInfoCallback supplies its text from the
        // front queued invitation.
        item.iMsgBoxId = MessageBox.Instance.CreateMsgBox(string.Empty, RespMsgBoxCallback, MessageBoxInfoCallback, null);

        m_lstInviteItem.Add(item);
    }

    /// <summary>
    /// Declines every queued invitation and closes each box without triggering its callback, then
    /// empties the queue.
    /// </summary>
    void ClearInviteItem()
    {
        for (int i = 0; i < m_lstInviteItem.Count; ++i)
        {
            SendRespInviteMsg(m_lstInviteItem[i].RoomID, m_lstInviteItem[i].id, false);
            MessageBox.Instance.CloseMessageBox_NoCallback(m_lstInviteItem[i].iMsgBoxId);
        }
        m_lstInviteItem.Clear();
    }

    /// <summary>
    /// Always answers the front invitation; obj is not consulted. Accepting removes that invitation
    /// and then declines all the rest. Declining removes only the front one.
    /// </summary>
    public void RespMsgBoxCallback(bool bOk, object obj)
    {
        if (m_lstInviteItem.Count <= 0)
        {
            return;
        }
        SendRespInviteMsg(m_lstInviteItem[0].RoomID, m_lstInviteItem[0].id, bOk);
        if (bOk)
        {
            m_lstInviteItem.RemoveAt(0);
            ClearInviteItem();
        }
        else
	    {
            m_lstInviteItem.RemoveAt(0);
	    }
    }

	//收到玩家邀请
	public void RecvInvite(SCInvitedJoinDanceRoomMsg msg)
	{
        // While the tutorial UI is showing, invitations are declined at once and never queued.
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.TutorialUI != null && GlobalScriptInstanceMgr.Instance._DynamicUI.TutorialUI.IsShow())
        {
            SendRespInviteMsg(msg.RoomId, msg.InviterCharId, false);
            return;
        }

        AddhInviteItem(msg.InviterCharId, msg.InviterName, msg.RoomId);
	}

    /// <summary>
    /// When called, it checks only the front item's deadline, so at most one invitation expires per
    /// call. Items behind it wait until the front is removed.
    /// </summary>
    public void Update()
    {
        if (m_lstInviteItem.Count < 1)
        {
            return;
        }
        if (Time.realtimeSinceStartup > m_lstInviteItem[0].fTime)
        {
            SendRespInviteMsg(m_lstInviteItem[0].RoomID, m_lstInviteItem[0].id, false);
            MessageBox.Instance.CloseMessageBox_NoCallback(m_lstInviteItem[0].iMsgBoxId);
            m_lstInviteItem.RemoveAt(0);
        }
    }

    /// <summary>
    /// Builds the box text from the front invitation whatever iMsgBoxId is. With an empty queue,
    /// the text is empty.
    /// </summary>
    void MessageBoxInfoCallback(out string strInfo, int iMsgBoxId)
    {
        strInfo = string.Empty;
        if (m_lstInviteItem.Count < 1)
        {
            return;
        }
        string strTxt = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.RECV_INVITE);

        // Remaining time is truncated and clamped at zero: fTime 115.0 with a clock of 107.6 gives
        // 7.
        int iRemainSeconds = Mathf.Max(0, (int)(m_lstInviteItem[0].fTime - Time.realtimeSinceStartup));

        strInfo = StringFormat.Format(strTxt, m_lstInviteItem[0].name, iRemainSeconds);
    }
}
/// <summary>
/// Match-room buttons. The numbered handlers pass a fixed seat index from 0 to 3 to the matching
/// MatchRoom call.
/// </summary>
public class InviteRoomEvent : MonoBehaviour
{
    public byte PlayerIndex;
    public MatchRoom.ERoomAction RoomAction = MatchRoom.ERoomAction.Max;

	public static void OnReturn ()
	{
        MusicPlayerMgr.Instance.Create();
		MatchRoom.Instance.ExitRoom(false, false);
	}
	
	private void OnChapterDetail()
	{
		EventMgr.Instance.FireEvent(EEventType.MatchRoom_ShowChapterDetail, true);
	}
	
	private void OnCloseChapterDetail()
	{
		EventMgr.Instance.FireEvent(EEventType.MatchRoom_ShowChapterDetail, false);
	}
	
	private void OnVisiableProps()
	{
		EventMgr.Instance.FireEvent(EEventType.MatchRoom_Click_PropBtn, null);
	}
	
	private void OnOpenSetting()
	{
		// The stage-select window opens only for the room leader in an invite room. Other clicks
		// are ignored.
		if (MatchRoom.Instance.IsLeader() && MatchRoom.Instance.InInviteRoom)
		{
			GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(UI_ASSET_ID.RoomStageSelect, GUIBase.EUIShowType.Child);
		}
	}

    private void OnCompose()
    {
        MatchRoom.Instance.OpenCompose();
    }
	
	private void OnStandup0()
	{
		MatchRoom.Instance.StandUp(0);
	}
	
	private void OnStandup1()
	{
		MatchRoom.Instance.StandUp(1);
	}
	
	private void OnStandup2()
	{
		MatchRoom.Instance.StandUp(2);
	}
	
	private void OnStandup3()
	{
		MatchRoom.Instance.StandUp(3);
	}
	
	private void OnKick0()
	{
		MatchRoom.Instance.KickPlayer(0);
	}
	
	private void OnKick1()
	{
		MatchRoom.Instance.KickPlayer(1);
	}
	
	private void OnKick2()
	{
		MatchRoom.Instance.KickPlayer(2);
	}
	
	private void OnKick3()
	{
		MatchRoom.Instance.KickPlayer(3);
	}
	
	private void OnChat0()
	{
		MatchRoom.Instance.Chat(0);
	}

	private void OnChat1()
	{
		MatchRoom.Instance.Chat(1);
	}
	
	private void OnChat2()
	{
		MatchRoom.Instance.Chat(2);
	}
	
	private void OnChat3()
	{
		MatchRoom.Instance.Chat(3);
	}
	
	private void OnCard0()
	{
		// Card clicks are ignored while the room countdown runs. The same check applies to all
		// four seats.
		if (MatchRoom.Instance.IsCountDown)
			return;
			
		MatchRoom.Instance.BussCard(0);
	}

	private void OnCard1()
	{
		if (MatchRoom.Instance.IsCountDown)
			return;
			
		MatchRoom.Instance.BussCard(1);
	}
	
	private void OnCard2()
	{
		if (MatchRoom.Instance.IsCountDown)
			return;
			
		MatchRoom.Instance.BussCard(2);
	}
	
	private void OnCard3()
	{
		if (MatchRoom.Instance.IsCountDown)
			return;
			
		MatchRoom.Instance.BussCard(3);
	}
	
    private void OnAddFriend0()
    {
        MatchRoom.Instance.AddFriend(0);
    }

    private void OnAddFriend1()
    {
        MatchRoom.Instance.AddFriend(1);
    }

    private void OnAddFriend2()
    {
        MatchRoom.Instance.AddFriend(2);
    }

    private void OnAddFriend3()
    {
        MatchRoom.Instance.AddFriend(3);
    }

    private void OnInvite()
    {
		// Pass-mode rooms block invites with a tip. The mode and music handlers below both use the
		// same refresh-music message.
		if (MatchRoom.Instance.IsPassModeRoom)
		{
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.PASSMODE_CAN_NOT_INVITE_IN_ROOM, 3f);
			return;
		}
        MatchRoom.Instance.Invite();
    }

    private void OnChangeMode()
    {
		if (MatchRoom.Instance.IsPassModeRoom)
		{
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.PASSMODE_REFRESH_MUSIC_IN_MATCH_ROOM, 3f);
			return;
		}
	    MatchRoom.Instance.SelectMode();
    }
    
    private void OnChangeMusic()
    {
		if (MatchRoom.Instance.IsPassModeRoom)
		{
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.PASSMODE_REFRESH_MUSIC_IN_MATCH_ROOM, 3f);
			return;
		}
        MatchRoom.Instance.SelectMusic();
    }

    private void OnStart()
    {
        MatchRoom.Instance.Start();
    }

    private void OnWardrobe()
    {
        MatchRoom.Instance.OpenWardrobe();
    }

    private void OnPlayAni()
    {
        // Plays the chosen action for the local player. It then fires the expand event with null,
        // whereas OnExpandAni fires it with 0.
        MatchRoom.Instance.PlayAni(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId, RoomAction);
        EventMgr.Instance.FireEvent(EEventType.MatchRoom_ExpandAni, null);
    }

    private void OnExpandAni()
    {
        EventMgr.Instance.FireEvent(EEventType.MatchRoom_ExpandAni, 0);
    }

    private void OnExpand0()
    {
        MatchRoom.Instance.ClickPlayer(0);
    }
    private void OnExpand1()
    {
        MatchRoom.Instance.ClickPlayer(1);
    }
    private void OnExpand2()
    {
        MatchRoom.Instance.ClickPlayer(2);
    }
    private void OnExpand3()
    {
        MatchRoom.Instance.ClickPlayer(3);
    }
	
	private void OnChangeTeam0()
	{
		MatchRoom.Instance.ChangeTeam(0);
	}
	
	private void OnChangeTeam1()
	{
		MatchRoom.Instance.ChangeTeam(1);
	}
	
	private void OnChangeTeam2()
	{
		MatchRoom.Instance.ChangeTeam(2);
	}
	
	private void OnChangeTeam3()
	{
		MatchRoom.Instance.ChangeTeam(3);
	}
	
	private void OnInstall0()
	{
		MatchRoom.Instance.InstallOf(0);
	}

	private void OnInstall1()
	{
		MatchRoom.Instance.InstallOf(1);
	}
	
	private void OnInstall2()
	{
		MatchRoom.Instance.InstallOf(2);
	}
	
	private void OnInstall3()
	{
		MatchRoom.Instance.InstallOf(3);
	}

    private void OnHide()
	{
		// Steps to the next hide mode and wraps to None when the value reaches Max.
		MatchRoom.Instance.HideType += 1;
		
		if (MatchRoom.Instance.HideType >= EHideType.Max)
		{	
			MatchRoom.Instance.HideType = EHideType.None;
		}
	}
    //婚礼

    private void OnInviteWeddinger()
    {
        // The selection type is stored before the window is created.
        GUISelectTarget.SetType(ESelectTargetType.Wedding_InviteWitness);
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(UI_ASSET_ID.SelectTarget, GUIBase.EUIShowType.Child);
    }
    private void OnClickThanksOkBtn()
    {
        WeddingProcessLogic.Instance.ShowSendThanksGuestMsg();
    }
    private void OnOpenWishUI()
    {
        WeddingProcessLogic.Instance.openWeddingWishUI();
    }
    private void OnOpenThanksUI()
    {
        WeddingProcessLogic.Instance.openWeddingThanksUI();
    }
    private void OnClickWomanItem()
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.WishSelect == null)
        {
            return;
        }
        // The two flags are set as opposites before the background sprite is refreshed.
        GlobalScriptInstanceMgr.Instance._DynamicUI.WishSelect.m_bChangeWoman = true;
        GlobalScriptInstanceMgr.Instance._DynamicUI.WishSelect.m_bChangeMan = false;

        GlobalScriptInstanceMgr.Instance._DynamicUI.WishSelect.setBackSprite();
    }
    private void OnClickManItem()
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.WishSelect == null)
        {
            return;
        }
        GlobalScriptInstanceMgr.Instance._DynamicUI.WishSelect.m_bChangeWoman = false;
        GlobalScriptInstanceMgr.Instance._DynamicUI.WishSelect.m_bChangeMan = true;

        GlobalScriptInstanceMgr.Instance._DynamicUI.WishSelect.setBackSprite();
    }
    private void OnClickWishSelectOkBtn()
    {
        WeddingProcessLogic.Instance.OpenSendPresentUI();
    }
    private void OnCloseWeddingThanksUI()
    {
        WeddingProcessLogic.Instance.closeWeddingThanksUI();
    }
    private void OnCloseWeddingWishUI()
    {
        WeddingProcessLogic.Instance.closeWeddingWishUI();
    }
}
public class RoomInstallUIEvent : MonoBehaviour
{
    void OnClose()
    {
        // Closing this panel destroys the CreateRoomUI asset.
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(UI_ASSET_ID.CreateRoomUI);
    }

    void OnRand()
    {
    }

    void OnLockSwitch(bool bSwitch)
    {
    }

    void OnWatchSwitch(bool bSwitch)
    {
    }
}
/// <summary>
/// Room-list buttons. Per-instance fields choose the room, channel or filter that a click applies.
/// </summary>
public class RoomListEvent : MonoBehaviour
{
    public RoomInfo InfoRoom;
    public RoomChannel  RoomChannel = RoomChannel.FREE;
    public RoomListMgrNew.ERoomFilter   RoomFilter = RoomListMgrNew.ERoomFilter.Max;
    private int m_nCurrCachePage = 0;


	public static void OnReturn ()
	{
		RoomListMgrNew.Instance.Return();
	}
	
	void OnJoinIDRoom()
	{
		RoomListMgrNew.Instance.JoinInputRoom();
    }

    void OnJoinRoom()
    {
        RoomListMgrNew.Instance.RandJoinRoom();
    }

    void OnCreateRoom()
    {
        RoomListMgrNew.Instance.CreateRoom();
    }

    void OnClickRoom()
    {
        RoomListMgrNew.Instance.JoinRoom(InfoRoom);
    }

    void OnReflush()
    {
        RoomListMgrNew.Instance.Refresh(0);
    }

    void OnServerChannel()
    {
        MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.ServerRoomNotOpen, 1f);
    }

    void OnSelectRoomChannel()
    {
        // A channel click keeps the manager's current filter, and a filter click keeps its current
        // channel.
        RoomListMgrNew.Instance.FilterRoomList(RoomChannel, RoomListMgrNew.Instance.RoomFilter);
    }

    void OnSelectRoomFilter()
    {
        RoomListMgrNew.Instance.FilterRoomList(RoomListMgrNew.Instance.RoomChannel, RoomFilter);
    }

    void Refresh(int nPage)
    {
        // A page border hit is forwarded with its page number.
        RoomListMgrNew.Instance.HitBorder(nPage);
    }

    void OnMoved(int nPage)
    {
        RoomListMgrNew.Instance.OnMovedPage(nPage);
    }
}
public class OberverEvent : MonoBehaviour
{
    public RoomMemberInfo m_Info = null;

    void OnClose()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(UI_ASSET_ID.OberverList);
    }

    void OnOK()
    {
        // Passes the stored member record, which is null unless assigned, to MatchRoom.
        MatchRoom.Instance.SendInstallOfMsg(m_Info);
    }
}
