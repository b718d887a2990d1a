/*
 * Keeps the client-side close-friend state and sends the matching network requests. It holds the
 * player's own close friends and the list currently shown, which is either that same list object
 * or a fresh list for another character. Request methods send messages, and the On* handlers apply
 * server replies and fire EventMgr events that the close-friend UI listens to. ShowUI queries a
 * character's friends, and its reply opens the window. Incoming add-friend requests are queued and
 * shown one message box at a time.
 */
using System.Collections.Generic;
using ZenmeTec;

public class CloseFriendLogicMain
{
    private static CloseFriendLogicMain mInstance = null;
    /// <summary>
    /// Created lazily on first access and shared by every caller.
    /// </summary>
    public static CloseFriendLogicMain Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new CloseFriendLogicMain();
            }
            return mInstance;
        }
    }

    public bool IsSelf
    {
        get
        {
            BusinessCardInfo cardInfo = GlobalScriptInstanceMgr.selfBusinessCardInfo;
            if (cardInfo == null)
            {
                return false;
            }
            // True when the character being shown is the logged-in player; handlers use it to
            // decide whether to push per-friend UI updates.
            return cardInfo.CharId == currShowCharId;
        }
    }
    public long CurrShowCharId
    { get { return currShowCharId; } }
    public BusinessCardInfo CurrBusinessCardInfo
    {
        get
        {
            return this.IsSelf ? GlobalScriptInstanceMgr.selfBusinessCardInfo : BusinessCardMgr.Instance.CurrBusinessCardInfo;
        }
    }
    public int MyCloseFreiendCount
    {
        get { return listMyCloseFriendInfo.Count; }
    }
    public int CloseFreiendCount
    {
        get { return listCloseFriendInfo.Count; }
    }
    public List<CloseFriendInfo> CurrCloseFriendList
    {
        get { return listCloseFriendInfo; }
    }
    public SCCloseFriendsListMsg CurrCloseFriendsListMsg
    {
        get { return currCloseFriendsListMsg; }
    }

    /// <summary>
    /// The logged-in player's own close friends; add, delete, relationship and intimacy updates act
    /// on this list.
    /// </summary>
    private List<CloseFriendInfo> listMyCloseFriendInfo = new List<CloseFriendInfo>();
    /// <summary>
    /// The list being displayed. While the player's own page is shown it is the same object as
    /// listMyCloseFriendInfo, so changes to one show in the other.
    /// </summary>
    private List<CloseFriendInfo> listCloseFriendInfo = new List<CloseFriendInfo>();
    /// <summary>
    /// FIFO of pending incoming add requests; the head is the one currently shown in a message box.
    /// </summary>
    private List<SCAddCloseFriendRequestMsg> listAddFriendRequest = new List<SCAddCloseFriendRequestMsg>();
    private bool hideUI = false;
    private long currShowCharId = 0;
    private SCCloseFriendsListMsg currCloseFriendsListMsg = null;
    /// <summary>
    /// Set while a request message box is open, so only one is shown at a time.
    /// </summary>
    private bool bPostAddCloseFriendRequest = false;

    public bool HaveThisCloseFriend(long charId)
    {
        return (null != GetCloseFriendInfo(charId));
    }
    public CloseFriendInfo GetCloseFriendInfo(long charId)
    {
        return GetCloseFriendInfo(charId, listCloseFriendInfo);
    }
    /// <summary>
    /// Linear search by UniqueId that skips null entries; returns null when nothing matches or the
    /// list is null.
    /// </summary>
    public CloseFriendInfo GetCloseFriendInfo(long charId, List<CloseFriendInfo> listInfo)
    {
        if (listInfo == null)
        {
            return null;
        }
        for (int i = 0; i < listInfo.Count; i++)
        {
            CloseFriendInfo info = listInfo[i];
            if (info == null)
            {
                continue;
            }
            if (info.UniqueId == charId)
            {
                return info;
            }
        }
        return null;
    }

    /// <summary>
    /// Only records what to show; the window is opened by OnQueryCloseFriend once the reply
    /// arrives, because currShowCharId is then non-zero.
    /// </summary>
    public void ShowUI(long charId, bool hideUI)
    {
        this.hideUI = hideUI;
        currShowCharId = charId;
        QueryCloseFriend(charId, 100);
    }

    public void CloseUI()
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.CloseFriendUI != null && GlobalScriptInstanceMgr.Instance._DynamicUI.CloseFriendUI.IsActive())
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.CloseFriendUI);

        // Restores the other UI only if OpenUI hid it for this session.
        if (hideUI)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.VisbleAllUI(true);
        }
    }
    public void OpenUI()
    {
        if (!ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.CloseFriend))
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.FUNC_IS_NOT_OPEN, 2.0f);
            return;
        }
        // With no character chosen, it falls back to the player's own page and aliases the
        // displayed list to the own list.
        if (currShowCharId == 0 && GlobalScriptInstanceMgr.selfBusinessCardInfo != null)
        {
            currShowCharId = GlobalScriptInstanceMgr.selfBusinessCardInfo.CharId;
            listCloseFriendInfo = listMyCloseFriendInfo;
        }
        if (hideUI)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.VisbleAllUI(false);
        }
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.CloseFriendUI, GUIBase.EUIShowType.PopChild);
    }
    /// <summary>
    /// Called by the window during its init, so it can populate from whichever list is current.
    /// </summary>
    public void OnUIInit()
    {
        EventMgr.Instance.FireEvent(EEventType.CloseFriend_RefreshFriendList, listCloseFriendInfo);
    }
    /// <summary>
    /// Clears the per-session state so the next OpenUI without ShowUI defaults to the player's own
    /// page.
    /// </summary>
    public void OnUIDestroy()
    {
        hideUI = false;
        currShowCharId = 0;
    }

    /// <summary>
    /// Requests up to 300 of the player's own friends. With currShowCharId at 0, the reply
    /// refreshes data without opening the window.
    /// </summary>
    public void QueryCloseFriend()
    {
        BusinessCardInfo cardInfo = GlobalScriptInstanceMgr.selfBusinessCardInfo;
        if (cardInfo != null)
        {
            QueryCloseFriend(cardInfo.CharId, 300);
        }
    }
    public void QueryCloseFriend(long charId, int count)
    {
        CSCloseFriendsListMsg msg = new CSCloseFriendsListMsg();
        msg.CharId = charId;
        msg.StartIndex = 0;
        msg.PageSize = count;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }
    /// <summary>
    /// The raw message is stored and broadcast before the check on the player's card, so listeners
    /// receive it even when the list update is skipped.
    /// </summary>
    public void OnQueryCloseFriend(SCCloseFriendsListMsg msg)
    {
        if (msg == null || msg.CloseFriendList == null)
        {
            return;
        }
        currCloseFriendsListMsg = msg;
        EventMgr.Instance.FireEvent(EEventType.CloseFriend_FriendListMsg, msg);
        if (GlobalScriptInstanceMgr.selfBusinessCardInfo == null)
        {
            return;
        }
        // For the player's own character, entries are merged into the existing own list. Entries
        // missing from the message are not removed. Another character gets a newly built list.
        if (GlobalScriptInstanceMgr.selfBusinessCardInfo.CharId == msg.CharId)
        {
            listCloseFriendInfo = listMyCloseFriendInfo;
        }
        else
        {
            listCloseFriendInfo = new List<CloseFriendInfo>();
        }

        msg.CloseFriendList.ForEach(delegate(ZenmeTec.CloseFriendInfo info)
        {
            AddCloseFriendImpl(info,listCloseFriendInfo);
        }
        );
        EventMgr.Instance.FireEvent(EEventType.CloseFriend_RefreshFriendList, listCloseFriendInfo);

        // A non-zero value means ShowUI started this query, so the window is opened now.
        if (currShowCharId != 0)
        {
            OpenUI();
        }

    }

    public void AddCloseFriend(long charId)
    {
        CSAddCloseFriendMsg msg = new CSAddCloseFriendMsg();
        msg.CharId = charId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }
    /// <summary>
    /// Sends nothing if the character is already in the displayed list. The request callback still
    /// drops that request from the queue.
    /// </summary>
    public void AgreeCloseFriend(long charId, bool agree)
    {
        if (this.HaveThisCloseFriend(charId))
        {
            return;
        }
        CSAcceptCloseFriendMsg msg = new CSAcceptCloseFriendMsg();
        msg.CharId = charId;
        msg.Agreed = agree;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }
    public void OnAddCloseFriend(SCAddCloseFriendResultMsg msg)
    {
        if (msg == null)
        {
            return;
        }
        // A missing Info or a zero Result is treated as a refusal and shows the refusal tip with
        // the sender's name.
        if (msg.Info == null || msg.Result == 0)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.CLOSE_FRIEND_ADD_REFUSE, 2.0f, msg.Name);
            return;
        }
        // The character is removed locally from the ordinary friend list before being added to the
        // close-friend list.
        FriendLogicMain.Instance.DelFriendSimulate(msg.Info.PlayerBaseInfo.CharId);
        AddCloseFriendImpl(msg.Info, listMyCloseFriendInfo);
        EventMgr.Instance.FireEvent(EEventType.CloseFriend_RefreshFriendList, listMyCloseFriendInfo);
        if (msg.Info != null)
        {
            NoticeSystem.Instance.DeleteDynamic(msg.Info.PlayerBaseInfo.CharId, NotificationType.ADD_CLOSE_FRIEND);
        }

        // If the friend page is on the close-friend tab but the window has no UI object, which
        // happens with an empty list, the page is rebuilt so the new friend appears.
        if (FriendLogicMain.Instance.CurrentFriendPage == EFriendUIPage.CloseFriend)
        {
            GUICloseFriend closeFriendUI = GlobalScriptInstanceMgr.Instance._DynamicUI.CloseFriendUI;
            if (null == closeFriendUI || !closeFriendUI.IsHaveUIObject())
            {
                FriendLogicMain.Instance.ShowCloseFriendPage();
            }
        }
    }
    /// <summary>
    /// Upsert: keyed by the info's character id. An existing entry is overwritten in place through
    /// Copy, so references held by the UI stay valid.
    /// </summary>
    private void AddCloseFriendImpl(ZenmeTec.CloseFriendInfo info,List<CloseFriendInfo> listInfo)
    {
        if (info == null)
        {
            return;
        }
        CloseFriendInfo closeFriendInfo = this.GetCloseFriendInfo(info.PlayerBaseInfo.CharId, listInfo);
        if (closeFriendInfo == null)
        {
            closeFriendInfo = new CloseFriendInfo();
            listInfo.Add(closeFriendInfo);
        }
        closeFriendInfo.Copy(info);
    }

    public void RecvAddCloseFriendRequest(SCAddCloseFriendRequestMsg msg)
    {
        if (msg == null)
        {
            return;
        }
        listAddFriendRequest.Add(msg);
        TryPostAddCloseFriendRequest();
    }
    private void TryPostAddCloseFriendRequest()
    {
        // Shows the head request only when no box is open, the queue is not empty and the player
        // is not in a dance room. A blocked request waits until another request arrives or a box
        // closes.
        if (!bPostAddCloseFriendRequest && listAddFriendRequest.Count > 0 && !MusicDemoMain.InDanceRoom)
        {
            bPostAddCloseFriendRequest = true;
            string strTitle = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.CLOSE_FRIEND_ADD_REQUEST);
            MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.CLOSE_FRIEND_ADD_REQUEST, TryPostAddCloseFriendRequestCallBack, listAddFriendRequest[0].CharId, listAddFriendRequest[0].Name);
        }
    }
    /// <summary>
    /// The message box passes back the head request's character id as obj. The head is removed only
    /// after the answer is sent, and then the next request is tried.
    /// </summary>
    private void TryPostAddCloseFriendRequestCallBack(bool bOK, object obj)
    {
        bPostAddCloseFriendRequest = false;
        long charId = (long)obj;
        this.AgreeCloseFriend(charId, bOK);
        if (listAddFriendRequest.Count > 0)
        {
            listAddFriendRequest.RemoveAt(0);
        }
        TryPostAddCloseFriendRequest();
    }

    /// <summary>
    /// Only friends present in the displayed list can be deleted.
    /// </summary>
    public void DelCloseFriend(long charId)
    {
        if (!this.HaveThisCloseFriend(charId))
        {
            return;
        }
        CSDeleteCloseFriendMsg msg = new CSDeleteCloseFriendMsg();
        msg.CharId = charId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }
    public void DelCloseFriendSimulate(long charId)
    {
        this.DeleteCLoseFriendImpl(charId);
    }
    public void OnDelCloseFriend(SCDeleteCloseFriendResultMsg msg)
    {
        if (msg == null)
        {
            return;
        }
        DeleteCLoseFriendImpl(msg.CharId);
        EventMgr.Instance.FireEvent(EEventType.CloseFriend_RefreshFriendList, listMyCloseFriendInfo);
    }
    public void OnDelCloseFriendNotify(SCDeleteCloseFriendNotifyMsg msg)
    {
        if (msg == null)
        {
            return;
        }
        DeleteCLoseFriendImpl(msg.CharId);
        EventMgr.Instance.FireEvent(EEventType.CloseFriend_RefreshFriendList, listMyCloseFriendInfo);
    }
    /// <summary>
    /// Removes the first own-list entry with this character id. If the own list becomes empty, the
    /// window closes and, on the close-friend tab, a no-info tip is requested. The pending add
    /// notice for that character is always cleared.
    /// </summary>
    private void DeleteCLoseFriendImpl(long charId)
    {
        for (int i = 0; i < listMyCloseFriendInfo.Count; i++)
        {
            CloseFriendInfo info = listMyCloseFriendInfo[i];
            if (info == null)
            {
                continue;
            }
            if (info.PlayerBaseInfo.CharId == charId)
            {
                listMyCloseFriendInfo.RemoveAt(i);
                break;
            }
        }
        if (this.MyCloseFreiendCount == 0)
        {
            CloseUI();
            if (FriendLogicMain.Instance.CurrentFriendPage == EFriendUIPage.CloseFriend)
            {
                EventMgr.Instance.FireEvent(EEventType.Friend_ShowNoInfoTip, true);
            }
        }

        NoticeSystem.Instance.DeleteDynamic(charId, NotificationType.ADD_CLOSE_FRIEND);
    }

    public void SaveRelationship(long charId, string message)
    {
        CSSaveRelationshipMsg msg = new CSSaveRelationshipMsg();
        msg.ToCharId = charId;
        msg.Relationship = message;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }
    public void OnSaveRelationship(SCSaveRelationshipResultMsg msg)
    {
        if (msg == null)
        {
            return;
        }
        // Looks only in the player's own list. msg.IsSelf picks which side's relationship text
        // gets the result.
        CloseFriendInfo info = GetCloseFriendInfo(msg.ToCharId, listMyCloseFriendInfo);
        if (info != null)
        {
            if (msg.IsSelf)
            {
                info.RelationshipSelf = msg.Result;
            }
            else
            {
                info.RelationshipFriend = msg.Result;
            }
            if (IsSelf)
            {
                EventMgr.Instance.FireEvent(EEventType.CloseFriend_UpdateFriendInfo, info);
            }
        }
    }
    /// <summary>
    /// Optional fields are set only when given: text when non-null, sound when non-empty. The reply
    /// then reports only what was saved.
    /// </summary>
    public void SaveMoodWordsMsg(long charId, string text, string soundKey)
    {
        CSSaveMoodWordsMsg msg = new CSSaveMoodWordsMsg();
        msg.ToCharId = charId;
        if (text != null)
        {
            msg.TextWords = text;
        }
        if (!string.IsNullOrEmpty(soundKey))
        {
            msg.SoundId = soundKey;
        }
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    public void OnSaveMoodWordsMsg(SCSaveMoodMessageResultMsg msg)
    {
        if (msg == null)
        {
            return;
        }
        // Looks in the displayed list, not the own list. Each field is updated only when the reply
        // marks it as set, so a text-only save keeps the existing voice message.
        CloseFriendInfo info = GetCloseFriendInfo(msg.ToCharId);
        if (info != null)
        {
            if (msg.IsSelf)
            {
                if (msg.__isset.textWords)
                {
                    info.MoodMessageSelf = msg.TextWords;
                }
                if (msg.__isset.soundId)
                {
                    info.VoiceMessageSelf = msg.SoundId;
                }
            }
            else
            {
                if (msg.__isset.textWords)
                {
                    info.MoodMessageFriend = msg.TextWords;
                }
                if (msg.__isset.soundId)
                {
                    info.VoiceMessageFriend = msg.SoundId;
                }
            }
            if (IsSelf)
            {
                EventMgr.Instance.FireEvent(EEventType.CloseFriend_UpdateFriendInfo, info);
            }
        }
    }

    public void SavePose(long charId, int poseId)
    {
        CSSavePoseMsg msg = new CSSavePoseMsg();
        msg.ToCharId = charId;
        msg.PoseId = poseId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }
    public void OnSavePose(SCSavePoseResultMsg msg)
    {
        if (msg == null)
        {
            return;
        }
        CloseFriendInfo info = GetCloseFriendInfo(msg.ToCharId);
        if (info != null)
        {
            if (msg.IsSelf)
            {
                info.PoseIdSelf = msg.PoseId;
                info.PoseIdFriend = msg.PoseId;
            }
            else
            {
                info.PoseIdSelf = msg.PoseId;
                info.PoseIdFriend = msg.PoseId;
            }
            if (IsSelf)
            {
                EventMgr.Instance.FireEvent(EEventType.CloseFriend_UpdateFriendInfo, info);
            }
        }
    }

    public void TryGetCloseFriendGift(long charId)
    {
        CSGetCloseFriendGiftMsg msg = new CSGetCloseFriendGiftMsg();
        msg.CharId = charId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    /// <summary>
    /// Only updates own-list friends; the intimacy event fires only when the friend is found.
    /// </summary>
    public void OnCurrentIntimacy(int val,long charId)
    {
        CloseFriendInfo info = GetCloseFriendInfo(charId,listMyCloseFriendInfo);
        if(info != null)
        {
            info.LoveVal = val;
            EventMgr.Instance.FireEvent(EEventType.UpdatePlayerIntimacy, new PlayerIntimacy(charId, val));
        }
    }
}
