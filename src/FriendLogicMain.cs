/*
 * Keeps the client's friend data in one singleton created on first use. It holds a set of friend
 * char ids, one FriendInfo list per EFriendType, the voice mail messages and the paging state for
 * nearby players. Requests go out through the network's StartSendMsg. The On... and Recv...
 * methods take the SC replies, update the shared state and fire EventMgr events such as
 * UpdateFriendList for the views. OnUIInit and OnUIClose must bracket the friend screen's life:
 * they register and unregister two event handlers and set and reset the page state that ShowPage
 * and the handlers read.
 */
using System.Collections.Generic;
using UnityEngine;
using ZenmeTec;

// 好友逻辑：好友/关注/舞伴/交互四类名单、在线状态、加删好友、查找玩家、语音信箱，以及好友界面的分页
public class FriendLogicMain
{
    /// <summary>
    /// Created on first read of Instance and kept from then on; the constructor is private, so this
    /// is the only instance.
    /// </summary>
    private static FriendLogicMain mInstance = null;
    public static FriendLogicMain Instance
    {
        get
        {
            if (null == mInstance)
            {
                mInstance = new FriendLogicMain();
            }
            return mInstance;
        }
    }

    /// <summary>
    /// Prefix of the PlayerPrefs key for the voice message cache; the own char id is appended, so
    /// each character on the device has its own cache.
    /// </summary>
    private const string VOICE_CACHE_KEY = "FriendVoiceMsg_";

    /// <summary>
    /// Ids of two-way friends. HaveThisFriend and GetFriendsCount read this set rather than the
    /// Friend list, so it is filled by the id-only query and by a full Friend list reply, and kept
    /// in step on add and delete.
    /// </summary>
    private HashSet<long> friendCharIds = new HashSet<long>();
    /// <summary>
    /// One list per friend type, made in the constructor; OnQueryFriendList replaces a list object
    /// wholesale, so code holding an old list reference does not see later replies.
    /// </summary>
    private Dictionary<EFriendType, List<FriendInfo>> friendLists = new Dictionary<EFriendType, List<FriendInfo>>();
    private List<FriendVoiceMsg> voiceMsgs = new List<FriendVoiceMsg>();
    public List<FriendVoiceMsg> VoiceMsgs { get { return voiceMsgs; } }
    /// <summary>
    /// Set once TryVoiceMsgCache has read PlayerPrefs; SaveVoiceMsgCache checks it so an unloaded,
    /// partial list does not overwrite the stored cache.
    /// </summary>
    private bool voiceCacheLoaded = false;
    /// <summary>
    /// Guards TryQueryFriendList so the full lists are requested once, until QueryFriendIdList
    /// clears it.
    /// </summary>
    private bool friendListQueried = false;
    /// <summary>
    /// Page to show once the friend screen has been created; OnUIInit reads it and OnUIClose resets
    /// it to Friend.
    /// </summary>
    private EFriendUIPage openPage = EFriendUIPage.Friend;
    /// <summary>
    /// Start index of the next nearby-players page; QueryNearCharacter moves it on by the page size
    /// at each request.
    /// </summary>
    private int nearStartIndex = 0;
    /// <summary>
    /// Nearby players gathered over all pages since the last fresh query, handed to the search
    /// panel as one growing list.
    /// </summary>
    private List<BusinessCardInfo> nearCards = new List<BusinessCardInfo>();

    /// <summary>
    /// Max means no page is shown; OnSearchNameCard relies on this to ignore name results while the
    /// search page is not open.
    /// </summary>
    public EFriendUIPage CurrentFriendPage { get; private set; }
    /// <summary>
    /// Type of the list page last shown; pages that are not lists leave it unchanged.
    /// </summary>
    public EFriendType CurrentFriendType { get; private set; }
    /// <summary>
    /// Set by ShowFriendListUI just before the friend list popup is created.
    /// </summary>
    public EFriendListUsage friendListUsage { get; private set; }

    private FriendLogicMain()
    {
        CurrentFriendPage = EFriendUIPage.Max;
        CurrentFriendType = EFriendType.Friend;
        // Creates an empty list for every type from Attention up to, not including, Max; only
        // these types are accepted by OnQueryFriendList and by GetFriendInfo with create.
        for (EFriendType t = EFriendType.Attention; t < EFriendType.Max; t++)
        {
            friendLists[t] = new List<FriendInfo>();
        }
    }

    /// <summary>
    /// Null while the friend screen does not exist, so callers check it before use.
    /// </summary>
    GUIFriendMain FriendUI
    {
        get { return GlobalScriptInstanceMgr.Instance._DynamicUI.FriendMainUI; }
    }

    long SelfCharId
    {
        get { return GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId; }
    }

    //------------------------名单------------------------
    public List<FriendInfo> GetFriendList(EFriendType type)
    {
        List<FriendInfo> list;
        // A missing type yields a new empty list that is not stored, so adding to it changes
        // nothing.
        return friendLists.TryGetValue(type, out list) ? list : new List<FriendInfo>();
    }

    public bool HaveThisFriend(long charId)
    {
        // Checks the id set only, so it answers after the id-only query even before the full lists
        // arrive.
        return friendCharIds.Contains(charId);
    }

    public int GetFriendsCount()
    {
        return friendCharIds.Count;
    }

    public bool IsFriendOnline(long charId)
    {
        // Only the Friend list is searched; a player found only in other lists counts as offline.
        FriendInfo info = GetFriendInfo(charId, false, EFriendType.Friend);
        return null != info && info.Online;
    }

    /// <summary>
    /// Linear search by char id in one list; with create true a missing entry is added with only
    /// its char id set, and filling the rest is left to the caller.
    /// </summary>
    public FriendInfo GetFriendInfo(long charId, bool create, EFriendType type)
    {
        List<FriendInfo> list = GetFriendList(type);
        foreach (FriendInfo info in list)
        {
            if (info.BusinessCardInfo.CharId == charId)
            {
                return info;
            }
        }
        // Without the key check, a type absent from the dictionary would get its new entry added
        // to the throwaway list from GetFriendList, and the entry would be lost.
        if (!create || !friendLists.ContainsKey(type))
        {
            return null;
        }
        FriendInfo newInfo = new FriendInfo();
        newInfo.BusinessCardInfo.CharId = charId;
        list.Add(newInfo);
        return newInfo;
    }

    /// <summary>
    /// Exact name match; the first match wins, null if none.
    /// </summary>
    public FriendInfo GetFriendInfo(string charName, EFriendType type)
    {
        foreach (FriendInfo info in GetFriendList(type))
        {
            if (info.BusinessCardInfo.Name == charName)
            {
                return info;
            }
        }
        return null;
    }

    /// <summary>
    /// Searches the lists in dictionary order and returns the first match, so a player present in
    /// several lists yields just one of those entries.
    /// </summary>
    public FriendInfo GetFriendInfoFromAny(long charId)
    {
        foreach (List<FriendInfo> list in friendLists.Values)
        {
            foreach (FriendInfo info in list)
            {
                if (info.BusinessCardInfo.CharId == charId)
                {
                    return info;
                }
            }
        }
        return null;
    }

    public FriendInfo GetFirstFriendInfo(EFriendType type)
    {
        List<FriendInfo> list = GetFriendList(type);
        return list.Count > 0 ? list[0] : null;
    }

    //------------------------查询------------------------
    public void QueryFriendIdList()
    {
        // Clears the flag so the next TryQueryFriendList, such as when the screen opens, asks
        // again for every full list.
        friendListQueried = false;
        CSQueryFriendListMsg msg = new CSQueryFriendListMsg();
        // Asks only for ids; the reply reaches OnQueryFriendCharIdList and fills friendCharIds
        // without touching the lists.
        msg.OnlyCharId = true;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    public void TryQueryFriendList()
    {
        if (friendListQueried)
        {
            return;
        }
        // Set before sending, so calls made while replies are still pending send nothing more.
        friendListQueried = true;
        // One request per type; each reply comes back separately to OnQueryFriendList.
        for (EFriendType t = EFriendType.Attention; t < EFriendType.Max; t++)
        {
            CSQueryFriendListMsg msg = new CSQueryFriendListMsg();
            msg.FriendType = (byte)t;
            GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
        }
    }

    public void OnQueryFriendCharIdList(SCFriendCharIdListMsg msg)
    {
        // Replaces the whole set, so ids missing from the reply are dropped; a null id list leaves
        // it empty.
        friendCharIds.Clear();
        if (null != msg.CharIds)
        {
            friendCharIds.UnionWith(msg.CharIds);
        }
    }

    public void OnQueryFriendList(SCFriendListMsg msg)
    {
        EFriendType type = (EFriendType)msg.FriendType;
        if (!friendLists.ContainsKey(type))
        {
            return;
        }
        // Builds fresh FriendInfo objects, so values such as InRoom or intimacy set on the old
        // entries are not carried over.
        List<FriendInfo> list = new List<FriendInfo>();
        if (null != msg.FriendList)
        {
            foreach (BusinessCardInfo card in msg.FriendList)
            {
                FriendInfo info = new FriendInfo(card);
                info.Online = card.Online;
                // Only entries of the Friend list are marked two-way.
                info.twoWay = (type == EFriendType.Friend);
                list.Add(info);
            }
        }
        friendLists[type] = list;
        // A full Friend list also rebuilds the id set; a reply with ids 5 and 7 leaves exactly {5,
        // 7}.
        if (type == EFriendType.Friend)
        {
            friendCharIds.Clear();
            foreach (FriendInfo info in list)
            {
                friendCharIds.Add(info.BusinessCardInfo.CharId);
            }
        }
        // Listeners get the type and the new list, so each view can redraw its own page.
        EventMgr.Instance.FireEvent(EEventType.UpdateFriendList, new FriendListUpdate(type, list));
    }

    public void RefreshCurrentFriendList()
    {
        EventMgr.Instance.FireEvent(EEventType.UpdateFriendList, new FriendListUpdate(CurrentFriendType, GetFriendList(CurrentFriendType)));
    }

    public void OnFriendOnlineState(SCFriendOnlineStatusMsg msg)
    {
        // Updates every entry with this char id in every list, since one player may sit in several
        // lists; the event is fired even if none matched.
        foreach (List<FriendInfo> list in friendLists.Values)
        {
            foreach (FriendInfo info in list)
            {
                if (info.BusinessCardInfo.CharId == msg.CharId)
                {
                    info.Online = msg.Online;
                }
            }
        }
        EventMgr.Instance.FireEvent(EEventType.UpdatePlayerOnlineState, new PlayerOnlineState(msg.CharId, msg.Online));
    }

    public void OnCurrentIntimacy(int val, long charId)
    {
        // Stored only on a Friend list entry; the event goes out in any case.
        FriendInfo info = GetFriendInfo(charId, false, EFriendType.Friend);
        if (null != info)
        {
            info.intimacy = val;
        }
        EventMgr.Instance.FireEvent(EEventType.UpdatePlayerIntimacy, new PlayerIntimacy(charId, val));
    }

    public void CheckoutFriendDetail(long charId)
    {
        if (null != FriendUI)
        {
            // Shows the cached card at once (null if the player is in no list), then asks
            // BusinessCardMgr for a fresh card.
            FriendInfo info = GetFriendInfoFromAny(charId);
            FriendUI.SetFriendDetails(null == info ? null : info.BusinessCardInfo);
        }
        BusinessCardMgr.Instance.QueryBusinessCardInfo(charId);
    }

    //------------------------加删好友------------------------
    public void AddNewFriend(long charId, EAddFriendUI fromUI)
    {
        // Ignores id 0, oneself and players already in the id set; nothing changes locally until
        // the reply reaches OnAddNewFriend.
        if (charId == 0 || charId == SelfCharId || HaveThisFriend(charId))
        {
            return;
        }
        CSAddFriendMsg msg = new CSAddFriendMsg();
        msg.CharId = charId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    public void OnAddNewFriend(SCBecomeFriendMsg msg)
    {
        if (null == msg.Info)
        {
            return;
        }
        long charId = msg.Info.CharId;
        // The id goes into the set before the event below fires, so HaveThisFriend is already true
        // for its listeners.
        friendCharIds.Add(charId);
        // Finds or creates the Friend entry and overwrites its card with the message's, so a
        // repeated message updates rather than duplicates.
        FriendInfo info = GetFriendInfo(charId, true, EFriendType.Friend);
        info.BusinessCardInfo.Copy(msg.Info);
        info.Online = msg.Info.Online;
        info.twoWay = true;
        EventMgr.Instance.FireEvent(EEventType.UpdateFriendList, new FriendListUpdate(EFriendType.Friend, GetFriendList(EFriendType.Friend)));
        if (null != FriendUI && null != FriendUI.searchPanel)
        {
            FriendUI.searchPanel.BecomeFriend(charId);
        }
    }

    public void OnAddFriendNotify(SCAddFriendNotifyMsg msg)
    {
        if (null == msg.Info)
        {
            return;
        }
        // The sender is put into the Attention list, or updated in place if already there.
        FriendInfo info = GetFriendInfo(msg.Info.CharId, true, EFriendType.Attention);
        info.BusinessCardInfo.Copy(msg.Info);
        info.Online = msg.Info.Online;
        TryPostAddFriendNotify();
    }

    // 被关注的提示在跳舞结算后再刷新到关注列表
    public void TryPostAddFriendNotify()
    {
        EventMgr.Instance.FireEvent(EEventType.UpdateFriendList, new FriendListUpdate(EFriendType.Attention, GetFriendList(EFriendType.Attention)));
    }

    public void DelFriend(long charId)
    {
        // Sends only; the local lists change in OnDelFriend when the reply arrives.
        CSDeleteFriendMsg msg = new CSDeleteFriendMsg();
        msg.CharId = charId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    public void OnDelFriend(SCDeleteFriendMsg msg)
    {
        DelFriendSimulate(msg.CharId);
    }

    public void OnDeletedByFriend(SCDeletedByFriendMsg msg)
    {
        DelFriendSimulate(msg.CharId);
    }

    // 本地删除好友（服务器已删除，或成为密友、情侣后移出好友名单）
    public void DelFriendSimulate(long charId)
    {
        // Removes from the id set and the Friend list only; other lists keep their entries for
        // this player.
        friendCharIds.Remove(charId);
        List<FriendInfo> list = GetFriendList(EFriendType.Friend);
        list.RemoveAll(info => info.BusinessCardInfo.CharId == charId);
        EventMgr.Instance.FireEvent(EEventType.UpdateFriendList, new FriendListUpdate(EFriendType.Friend, list));
    }

    // 好友是否在房间：打开好友页时查询好友在线和所在房间，在房间的好友显示进房按钮
    void QueryFriendRooms()
    {
        // Sends nothing when there are no friends, so InRoom flags keep their old values in that
        // case.
        if (friendCharIds.Count > 0)
        {
            CSQueryOnlineCharMsg msg = new CSQueryOnlineCharMsg();
            msg.Tid = (byte)EONLINE_QUERY_TYPE.ONLINE_LIST_FRIEND;
            msg.CharIdList = new List<long>(friendCharIds);
            GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
        }
    }

    void OnFriendRooms(object param)
    {
        SCOnlineFriendListMsg msg = (SCOnlineFriendListMsg)param;
        // The RecvOnlineIdList event also carries other online queries, so replies of another type
        // are ignored.
        if (msg.Tid != (int)EONLINE_QUERY_TYPE.ONLINE_LIST_FRIEND)
        {
            return;
        }
        foreach (FriendInfo info in GetFriendList(EFriendType.Friend))
        {
            int roomId;
            // A friend is in a room only if the reply has its id with a room id above zero; with
            // {5: 0, 7: 12}, friend 7 is in a room, while friend 5 and any friend not listed are
            // not.
            info.InRoom = null != msg.OnlineFriendRomeIdList && msg.OnlineFriendRomeIdList.TryGetValue(info.BusinessCardInfo.CharId, out roomId) && roomId > 0;
        }
        // Redraws the page of CurrentFriendType, which is the Friend list when this reply follows
        // ShowPage for that page.
        RefreshCurrentFriendList();
    }

    public void FollowFriendRoom(long charId)
    {
        CSFollowFriendMsg msg = new CSFollowFriendMsg();
        msg.CharId = charId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    // 一键购买：查询当前所选好友身上服装的商城信息，结果由 Mall_MallsInfo 事件交给好友详情
    public void QueryMallInfos()
    {
        // Uses the char id selected in the friend screen; with no screen or no matching entry
        // nothing is sent.
        FriendInfo friend = null == FriendUI ? null : GetFriendInfoFromAny(FriendUI.CurrSelFriendCharId);
        if (null != friend)
        {
            BusinessCardMgr.Instance.QueryBusinessCardInfo(friend.BusinessCardInfo.CharId);
        }
    }

    //------------------------查找玩家------------------------
    public void RandomQueryCharacterMsg()
    {
        RandomQueryCharacterMsg(0);
    }

    /// <summary>
    /// Tag 0 is what the parameterless overload sends.
    /// </summary>
    public void RandomQueryCharacterMsg(int tagId)
    {
        CSRandomQueryCharacterMsg msg = new CSRandomQueryCharacterMsg();
        msg.TagId = (short)tagId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    public void RandomQueryCharacterMsg(string charName)
    {
        // The result comes back through the ShowBusinessCardInfo event, which OnSearchNameCard
        // handles while the screen is open.
        BusinessCardMgr.Instance.QueryBusinessCardInfo(charName, BusinessCardQueryType.BusinessCard);
    }

    // 按昵称查找的结果：名字相符的个性档显示在查找页
    void OnSearchNameCard(object param)
    {
        BusinessCardInfo card = ((SCShowBusinessCardInfoResultMsg)param).CardInfo;
        // Shows the card only while the search page is open and its name equals the searched name,
        // so cards requested elsewhere stay out of the search results.
        if (CurrentFriendPage == EFriendUIPage.Search && card.Name == GUIFriendMain.SearchFriendName && null != FriendUI.searchPanel)
        {
            FriendUI.searchPanel.RefreshSearchFriend(new List<BusinessCardInfo> { card }, false);
        }
    }

    public void OnRandomCharacterMsg(SCRandomCharacterMsg msg)
    {
        if (null != FriendUI && null != FriendUI.searchPanel)
        {
            FriendUI.searchPanel.RefreshSearchFriend(msg.CharInfos, false);
        }
    }

    // bFirst 为 true 时从头查询附近的人，否则接着上次的位置翻页
    public void QueryNearCharacter(bool bFirst)
    {
        // A first call sends start 0 and size 20 and moves the index to 20; the next call with
        // false sends start 20 and moves it to 40. The index moves on when the request is sent,
        // not when the reply arrives.
        const int PAGE_SIZE = 20;
        if (bFirst)
        {
            nearStartIndex = 0;
            nearCards.Clear();
        }
        CSNearQueryCharacterMsg msg = new CSNearQueryCharacterMsg();
        msg.StartIndex = nearStartIndex;
        msg.PageSize = PAGE_SIZE;
        nearStartIndex += PAGE_SIZE;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    public void RecvQueryNearCharacter(SCNearCharacterMsg msg)
    {
        // Appends the page to what has been gathered so far; a null page adds nothing.
        nearCards.AddRange(msg.CharInfos ?? new List<BusinessCardInfo>());
        if (null != FriendUI && null != FriendUI.searchPanel)
        {
            FriendUI.searchPanel.RefreshSearchFriend(nearCards, true);
        }
    }

    //------------------------语音信箱------------------------
    public void QueryFriendVoiceBoxMsgList()
    {
        // The reply lists conversation ids and goes to OnQueryFriendVoiceBox.
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(new CSQueryConversationListMsg());
    }

    public void OnQueryFriendVoiceBox(SCConversationListMsg msg)
    {
        if (null == msg.ConIds)
        {
            return;
        }
        // One mail-list request per conversation; each reply arrives separately at
        // OnRecvFriendVoiceMsgList.
        foreach (long conId in msg.ConIds)
        {
            CSQueryVoiceMailListMsg query = new CSQueryVoiceMailListMsg();
            query.ConId = conId;
            GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(query);
        }
    }

    public void OnRecvFriendVoiceMsgList(SCVoiceMailListMsg msg)
    {
        if (null == msg.VoiceKeys)
        {
            return;
        }
        for (int i = 0; i < msg.VoiceKeys.Count; i++)
        {
            string key = msg.VoiceKeys[i];
            // Skips a voice already held for this conversation and key, so repeated queries do not
            // add it twice.
            if (voiceMsgs.Exists(m => m.conId == msg.ConId && m.voiceKey == key))
            {
                continue;
            }
            FriendVoiceMsg voice = new FriendVoiceMsg();
            voice.conId = msg.ConId;
            voice.charId = msg.CharId;
            voice.voiceKey = key;
            // Time stamps run parallel to the keys by index; a missing or shorter list gives 0.
            voice.timeStamp = (null != msg.TimeStamps && i < msg.TimeStamps.Count) ? msg.TimeStamps[i] : 0;
            // Own messages start out played, so they never count as unread.
            voice.played = voice.self;
            FriendInfo sender = GetFriendInfoFromAny(msg.CharId);
            // Own messages take the player's head icon; others take the sender's icon from any
            // list, or keep the default when the sender is in none.
            voice.photo = voice.self ? GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.HeadIconId : (null == sender ? voice.photo : sender.BusinessCardInfo.HeadIconId);
            voiceMsgs.Add(voice);
        }
        // Sorted once after all additions, then the unread total and an open mail box panel are
        // refreshed.
        voiceMsgs.Sort(FriendVoiceMsg.CompareDate);
        RefreshVoiceUnreadTip();
        if (null != FriendUI && FriendUI.VoiceMailBoxVisible)
        {
            FriendUI.voiceMailBoxPanel.Refresh();
        }
    }

    // 录音结束：发给语音信箱当前的好友
    public void OnRecordSoundEnd(string szNameKey)
    {
        // Needs the screen, its mail box panel and a recorded key; the recipient is the panel's
        // CurrSelCharId.
        if (null == FriendUI || null == FriendUI.voiceMailBoxPanel || string.IsNullOrEmpty(szNameKey))
        {
            return;
        }
        CSSendVoiceMailMsg msg = new CSSendVoiceMailMsg();
        msg.CharId = FriendUI.voiceMailBoxPanel.CurrSelCharId;
        msg.VoiceKey = szNameKey;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    public void OnSendVoiceMailResult(SCSendVoiceMailResultMsg msg)
    {
        // Result 0 re-reads the whole voice box so the sent message shows up; the de-duplication
        // on arrival keeps messages already held from being added again.
        if (msg.Result == 0)
        {
            QueryFriendVoiceBoxMsgList();
        }
    }

    public int GetVoiceUnreadCount(long charId)
    {
        // Counts unplayed messages from this sender and leaves out own messages.
        return voiceMsgs.FindAll(m => m.charId == charId && !m.played && !m.self).Count;
    }

    // 会话 conId 中的语音已由播放者标记为已听，未读数随之更新
    public void DecVoiceUnreadCount(long conId, int count)
    {
        // Recomputes the total from each message's played flag.
        RefreshVoiceUnreadTip();
    }

    void RefreshVoiceUnreadTip()
    {
        if (null != FriendUI)
        {
            // Total of unplayed messages not sent by oneself; nothing is stored while the screen
            // does not exist.
            FriendUI.newVoiceMsgCount = voiceMsgs.FindAll(m => !m.played && !m.self).Count;
        }
    }

    public void SaveVoiceMsgCache(bool bForce)
    {
        // Without a prior load and without bForce nothing is written, which leaves the stored
        // cache intact.
        if (!voiceCacheLoaded && !bForce)
        {
            return;
        }
        List<string> lines = new List<string>();
        foreach (FriendVoiceMsg voice in voiceMsgs)
        {
            lines.Add(FriendVoiceMsg.SerialToString(voice));
        }
        // Entries are joined with a blank line, and TryVoiceMsgCache splits on the same separator,
        // so a serialized entry must not contain one itself.
        PlayerPrefs.SetString(VOICE_CACHE_KEY + SelfCharId, string.Join("\n\n", lines.ToArray()));
    }

    public void TryVoiceMsgCache()
    {
        if (voiceCacheLoaded)
        {
            return;
        }
        // Set before reading, so the cache is read only once even when it is empty.
        voiceCacheLoaded = true;
        string cache = PlayerPrefs.GetString(VOICE_CACHE_KEY + SelfCharId);
        if (string.IsNullOrEmpty(cache))
        {
            return;
        }
        // Empty pieces are skipped and entries that fail to parse are dropped; loaded entries are
        // appended without sorting or refreshing the unread tip.
        foreach (string line in cache.Split(new string[] { "\n\n" }, System.StringSplitOptions.RemoveEmptyEntries))
        {
            FriendVoiceMsg voice = FriendVoiceMsg.ParseFromString(line);
            if (null != voice)
            {
                voiceMsgs.Add(voice);
            }
        }
    }

    //------------------------界面------------------------
    public void OpenFriendUI(EFriendUIPage page)
    {
        // Remembered so that OnUIInit can show it once a newly created screen is set up.
        openPage = page;
        if (null != FriendUI && FriendUI.IsActive())
        {
            ShowPage(page);
            return;
        }
        // The page is not shown here; OnUIInit later shows openPage.
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.FRIENDMAIN, GUIBase.EUIShowType.Main);
    }

    public void OnUIInit()
    {
        // These handlers are registered only while the screen exists; OnUIClose removes the same
        // two, so the pair must stay in step.
        EventMgr.Instance.RegisterEvent(EEventType.ShowBusinessCardInfo, OnSearchNameCard);
        EventMgr.Instance.RegisterEvent(EEventType.RecvOnlineIdList, OnFriendRooms);
        // Full lists are fetched only on the first open, unless QueryFriendIdList has cleared the
        // flag since.
        TryQueryFriendList();
        RefreshVoiceUnreadTip();
        ShowPage(openPage);
    }

    public void OnUIClose()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.ShowBusinessCardInfo, OnSearchNameCard);
        EventMgr.Instance.UnRegisterEvent(EEventType.RecvOnlineIdList, OnFriendRooms);
        // Resets the page state, so the next open starts on the Friend page unless another page is
        // asked for.
        CurrentFriendPage = EFriendUIPage.Max;
        openPage = EFriendUIPage.Friend;
    }

    public void ShowPage(EFriendUIPage page)
    {
        GUIFriendMain ui = FriendUI;
        if (null == ui)
        {
            return;
        }
        CurrentFriendPage = page;
        // Hides everything first, then shows only what this page needs.
        ui.HideAll();
        ui.VoiceMailBoxVisible = false;
        ui.SearchPanelVisible = false;
        // The four list pages share one list panel; each one's own sub-list is switched on in the
        // switch below.
        ui.FriendListPanelVisible = (page == EFriendUIPage.Attention || page == EFriendUIPage.Friend
            || page == EFriendUIPage.Dance || page == EFriendUIPage.Relation);
        switch (page)
        {
            case EFriendUIPage.Attention:
                CurrentFriendType = EFriendType.Attention;
                ui.AttentionListVisible = true;
                break;
            case EFriendUIPage.Friend:
                CurrentFriendType = EFriendType.Friend;
                ui.FriendListVisible = true;
                // Opening the Friend page also asks which friends are in rooms; the reply marks
                // InRoom and redraws the list.
                QueryFriendRooms();
                break;
            case EFriendUIPage.Dance:
                CurrentFriendType = EFriendType.Dance;
                ui.DanceListVisible = true;
                break;
            case EFriendUIPage.Relation:
                CurrentFriendType = EFriendType.Relation;
                ui.RelationListVisible = true;
                break;
            case EFriendUIPage.VoiceMailBox:
                ui.VoiceMailBoxVisible = true;
                // The flag tells the view whether to show its no-content tip; here it is true when
                // there are no voice messages.
                EventMgr.Instance.FireEvent(EEventType.Friend_ShowNoInfoTip, voiceMsgs.Count == 0);
                break;
            case EFriendUIPage.Search:
                ui.SearchPanelVisible = true;
                break;
            case EFriendUIPage.CloseFriend:
                ui.CloseFriendVisible = true;
                // True when the player has no close friends.
                EventMgr.Instance.FireEvent(EEventType.Friend_ShowNoInfoTip, CloseFriendLogicMain.Instance.MyCloseFreiendCount == 0);
                break;
            case EFriendUIPage.Lover:
                ui.LoverVisible = true;
                // True when the player has no lover.
                EventMgr.Instance.FireEvent(EEventType.Friend_ShowNoInfoTip, !LoverLogicMain.Instance.IsHaveLover);
                break;
        }
    }

    public void ShowCloseFriendPage()
    {
        ShowPage(EFriendUIPage.CloseFriend);
    }

    public void ShowLoverPage()
    {
        ShowPage(EFriendUIPage.Lover);
    }

    public void ShowFriendListUI(EFriendListUsage usage)
    {
        // Stored before the popup is created, so the popup can read the usage.
        friendListUsage = usage;
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.FriendListUI, GUIBase.EUIShowType.PopChild);
    }

    public void CloseFriendListUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.FriendListUI);
    }
}
