/*
 * Shows and keeps the player's notifications ("dynamics") for the notice UI. NoticeSummary is one
 * list row: OnLoadData passes a NoticeMsg to SetNotification, which fills the text, time, head
 * icon and button visibility for the notification's type, and the button handlers pass the choice
 * to the friend, guild, lover, present, music or card systems. NoticeSystem is a lazily created
 * singleton that owns the list of NoticeMsg. Entries come from the server query reply or the local
 * cache and are merged when they share an id, or a type and a charId, and listeners get the list
 * through the Notice_RefreshNoticeList event. NoticePanel writes the list into a per-character
 * JSON cache, stores each Notification as Thrift binary in Base64, and loads it back into the
 * singleton; NoticeSystem loads the cache once and saves it on app pause and after each query
 * reply.
 */
using UnityEngine;
using System.Collections;
using ZenmeTec;
using System.Collections.Generic;
using System;
using LitJson;

[AddComponentMenu("rrmusic/Notice/NoticeSummary")]
public class NoticeSummary : OptListCtrl.OptListSummary
{
    /// <summary>
    /// Replaced each time Photo is set, and released in OnDestroy.
    /// </summary>
    private UserHeadIconWidget headIconWidget;
    private UILabel txtTime;
    private UILabel txtDynInfo;
    private UITexture imgPhotoIcon;
    private UISprite btnBackSprite;
    private GameObject btnClick;
    private GameObject btnGroupObj;
    /// <summary>
    /// Stays null until SetNotification gets a message whose notify is non-null; while it is null,
    /// charId, guildId and NotificationId return 0 and Read returns true.
    /// </summary>
    private NoticeMsg mNoticeMsg;

    public NoticeMsg noticeMsg
    {
        set { SetNotification(value); }
        get { return mNoticeMsg; }
    }

    public long charId
    {
        get { return mNoticeMsg == null ? 0 : mNoticeMsg.charId; }
    }

    public long guildId
    {
        get { return mNoticeMsg == null ? 0 : mNoticeMsg.guildId; }
    }

    /// <summary>
    /// The list control tells rows apart by this value, which here is the notification id.
    /// </summary>
    public override long UniqueId
    {
        get { return NotificationId; }
    }

    public long NotificationId
    {
        get { return mNoticeMsg == null ? 0 : mNoticeMsg.NotificationId; }
    }

    public UILabel dynInfoLabel
    {
        get { return txtDynInfo; }
    }

    public string Photo
    {
        set
        {
            // The old widget is passed in so the helper can reuse or replace it; the returned
            // widget is kept so OnDestroy releases the current one.
            headIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(headIconWidget, value, imgPhotoIcon);
        }
    }

    public bool BtnEnable
    {
        // Uses activeInHierarchy, so this reads false whenever a parent is inactive, even right
        // after it was set to true.
        get { return null == btnClick ? false : btnClick.activeInHierarchy; }
        set { if (null != btnClick) btnClick.SetActive(value); }
    }

    public bool BtnGroupEnable
    {
        get { return null == btnGroupObj ? false : btnGroupObj.activeInHierarchy; }
        set { if (null != btnGroupObj) btnGroupObj.SetActive(value); }
    }

    private string dynInfo
    {
        set
        {
            if (null != txtDynInfo)
            {
                txtDynInfo.text = value;
            }
        }
    }

    public bool Read
    {
        // Writes go straight into the NoticeMsg shared with NoticeSystem's list, so they change
        // totalUnreadDynamicCount and the saved cache.
        get { return mNoticeMsg == null ? true : mNoticeMsg.read; }
        set { if (mNoticeMsg != null) mNoticeMsg.read = value; }
    }

    /// <summary>
    /// Static, so it is shared by every row: maps a notification type to the background sprite name
    /// of the single button. Types not added in Awake, such as GUILD_INVITE or TOUCH_FRIEND, get an
    /// empty sprite name.
    /// </summary>
    private static System.Collections.Hashtable mapNotificationType = new System.Collections.Hashtable();

    /// <summary>
    /// A null message, or one without notify, is ignored and the row keeps what it showed before.
    /// Otherwise each branch builds the text and picks which of the two button objects is visible:
    /// btnClick for one-tap actions, btnGroupObj for accept/refuse.
    /// </summary>
    private void SetNotification(NoticeMsg n)
    {
        if (null == n || null == n.notify)
        {
            return;
        }
        mNoticeMsg = n;

        ZenmeTec.NotificationType notifyType = mNoticeMsg.NotificationType;
        ZenmeTec.Notification notify = mNoticeMsg.notify;

        MessageTxt msgTxt = null;

        if (ZenmeTec.NotificationType.ADD_FRIEND == notifyType)
        {
            string info = ClientNetwork.MakeSystemInfo(notify.LangId, notify.LangArgv, ref msgTxt);
            dynInfo = info;

            // The add button is shown only if the sender is not already a friend.
            BtnEnable = !FriendLogicMain.Instance.HaveThisFriend(charId);
            BtnGroupEnable = false;
        }
        else if (ZenmeTec.NotificationType.GIFT == notifyType)
        {
            List<string> sendInfo = mNoticeMsg.notify.NotificationArgv;
            List<string> langArgv = notify.LangArgv;
            // Names are coloured only when NotificationArgv has at least 3 entries (index 1 is the
            // sender's colour index, index 2 the receiver's) and LangArgv has at least 3.
            // Otherwise the plain LangArgv is used.
            if (null != sendInfo && sendInfo.Count >= 3 && null != notify.LangArgv && notify.LangArgv.Count > 2)
            {
                byte senderIndex = 0,receiverIndex = 0;
                // A failed parse leaves 0, so "abc" or "300" (too big for a byte) both select
                // colour index 0.
                Byte.TryParse(sendInfo[1], out senderIndex);
                Byte.TryParse(sendInfo[2], out receiverIndex);
                Color nameColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(senderIndex);
                Color nameColor2 = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(receiverIndex);
                // A copy, so notify.LangArgv itself is never changed; without it, loading the same
                // message again would wrap the names a second time.
                langArgv = new List<string>(notify.LangArgv);
                // Uses NGUI colour markup: the name becomes "[rrggbb]name[-]", where [-] ends the
                // colour.
                langArgv[0] = "[" + NGUITools.EncodeColor(nameColor) + "]" + notify.LangArgv[0] + "[-]";
                langArgv[1] = "[" + NGUITools.EncodeColor(nameColor2) + "]" + notify.LangArgv[1] + "[-]";
            }
            string info = ClientNetwork.MakeSystemInfo(notify.LangId, langArgv, ref msgTxt);
            dynInfo = info;
            BtnEnable = true;
            BtnGroupEnable = false;
        }
        else if (ZenmeTec.NotificationType.SELF_RANK == notifyType)
        {
            string info = ClientNetwork.MakeSystemInfo(notify.LangId, notify.LangArgv, ref msgTxt);
            dynInfo = info;
            BtnEnable = true;
            BtnGroupEnable = false;
        }
        else if (ZenmeTec.NotificationType.SELF_DANCE == notifyType)
        {
            // Self-dance text comes from the message's own parser, not from MakeSystemInfo.
            string info = mNoticeMsg.ParseSelfDanceInfo(notify.LangId);
            dynInfo = string.Empty;
            dynInfo = info;
            BtnEnable = true;
            BtnGroupEnable = false;
        }
        else if (ZenmeTec.NotificationType.PIC_LIKE == notifyType)
        {
            string info = ClientNetwork.MakeSystemInfo(notify.LangId, notify.LangArgv, ref msgTxt);
            dynInfo = info;
            BtnEnable = true;
            BtnGroupEnable = false;
        }
        else if (ZenmeTec.NotificationType.DROPEGG_LOTTERY == notifyType)
        {
            string info = ClientNetwork.MakeSystemInfo(notify.LangId, notify.LangArgv, ref msgTxt);
            dynInfo = info;
            BtnEnable = false;
            BtnGroupEnable = false;
        }
        else if (ZenmeTec.NotificationType.CONSTELLATION_LOTTERY == notifyType)
        {
            string info = ClientNetwork.MakeSystemInfo(notify.LangId, notify.LangArgv, ref msgTxt);
            dynInfo = info;
            BtnEnable = false;
            BtnGroupEnable = false;
        }
        else if (NotificationType.GUILD_INVITE == notifyType)
        {
            string info = ClientNetwork.MakeSystemInfo(notify.LangId, notify.LangArgv, ref msgTxt);
            dynInfo = info;
            BtnEnable = false;
            // The accept/refuse group is shown only while the player has no guild, meaning the
            // guild info is null or its GuildId is 0.
            if (GuildLogicMain.Instance.MyGuildInfo != null && GuildLogicMain.Instance.MyGuildInfo.GuildId != 0)
            {
                BtnGroupEnable = false;
            }
            else
            {
                BtnGroupEnable = true;
            }
        }
        else if (ZenmeTec.NotificationType.ADD_CLOSE_FRIEND == notifyType)
        {
            string info = ClientNetwork.MakeSystemInfo(notify.LangId, notify.LangArgv, ref msgTxt);
            dynInfo = info;
            BtnEnable = false;
            // The accept/refuse group is hidden once this sender is already a close friend.
            BtnGroupEnable = !CloseFriendLogicMain.Instance.HaveThisCloseFriend(charId);
        }
        else if (ZenmeTec.NotificationType.REFUSE_ADD_CLOSE_FRIEND == notifyType)
        {
            string info = ClientNetwork.MakeSystemInfo(notify.LangId, notify.LangArgv, ref msgTxt);
            dynInfo = info;
            BtnEnable = false;
            BtnGroupEnable = false;
        }
        else if (ZenmeTec.NotificationType.FRIEND_NOT_ONLINE == notifyType)
        {
            string info = ClientNetwork.MakeSystemInfo(notify.LangId, notify.LangArgv, ref msgTxt);
            dynInfo = info;
            BtnEnable = false;
            BtnGroupEnable = false;
        }
        else if (ZenmeTec.NotificationType.DELETE_CLOSE_FRIEND == notifyType)
        {
            string info = ClientNetwork.MakeSystemInfo(notify.LangId, notify.LangArgv, ref msgTxt);
            dynInfo = info;
            BtnEnable = false;
            BtnGroupEnable = false;
        }
        else if (ZenmeTec.NotificationType.TOUCH_FRIEND == notifyType)
        {
            string info = ClientNetwork.MakeSystemInfo(notify.LangId, notify.LangArgv, ref msgTxt);
            dynInfo = info;
            BtnEnable = true;
            BtnGroupEnable = false;
        }
        else if (ZenmeTec.NotificationType.BE_MY_LOVER == notifyType)
        {
            string info = ClientNetwork.MakeSystemInfo(notify.LangId, notify.LangArgv, ref msgTxt);
            dynInfo = info;
            BtnEnable = false;
            // The accept/refuse group is shown only while the player has no lover.
            BtnGroupEnable = !LoverLogicMain.Instance.IsHaveLover;
        }
        else
        {
            // Every other type only shows text, with both button objects hidden.
            string info = ClientNetwork.MakeSystemInfo(notify.LangId, notify.LangArgv, ref msgTxt);
            dynInfo = info;
            BtnEnable = false;
            BtnGroupEnable = false;
        }

        if (null != btnBackSprite)
        {
            // The lookup needs the static map that Awake fills, so a row must have woken before it
            // receives data.
            btnBackSprite.spriteName = mapNotificationType.Contains(notifyType) 
                ? (string)mapNotificationType[notifyType] : string.Empty;

            UIAtlas.Sprite sprite = btnBackSprite.sprite;
            if (null != sprite)
            {
                Rect rect = sprite.outer;
                // The button background is sized through localScale to the pixel size of the
                // chosen sprite's outer rect, so a sprite change also resizes it.
                btnBackSprite.gameObject.transform.localScale = new Vector3(rect.width, rect.height, 1.0f);
            }
        }

        if(null != txtTime)
        {
            // Shows the time passed since notify.SendTime, not an absolute time.
            txtTime.text = MathUtility.TimePastSinceTime(notify.SendTime);
        }

        Photo = notify.SenderHeadIcon;
        Read = mNoticeMsg.read;
    }

    void Awake()
    {
        // Child paths are resolved once; any that are missing stay null and the setters that use
        // them do nothing.
        txtTime = NGUITools.FindChildComponent<UILabel>(gameObject, "Time");
        txtDynInfo = NGUITools.FindChildComponent<UILabel>(gameObject, "Info");
        imgPhotoIcon = NGUITools.FindChildComponent<UITexture>(gameObject, "Photo/PhotoTex");
        btnClick = NGUITools.FindChild(gameObject, "Button");
        btnGroupObj = NGUITools.FindChild(gameObject, "ButtonGroup");
        btnBackSprite = NGUITools.FindChildComponent<UISprite>(gameObject, "Button/Background");

        // Both button objects start hidden until SetNotification decides what to show.
        if (null != btnClick) btnClick.SetActive(false);
        if (null != btnGroupObj) btnGroupObj.SetActive(false);
        // Awake runs for every row instance while the map is static; Hashtable.Add throws on a key
        // that already exists, so each add is guarded by Contains.
        if (!mapNotificationType.Contains(NotificationType.ADD_FRIEND))
        {
            mapNotificationType.Add(NotificationType.ADD_FRIEND, "AddButton");
        }
        if (!mapNotificationType.Contains(NotificationType.GIFT))
        {
            mapNotificationType.Add(NotificationType.GIFT, "ReturnPresentBtn");
        }
        if (!mapNotificationType.Contains(NotificationType.SELF_DANCE))
        {
            mapNotificationType.Add(NotificationType.SELF_DANCE, "ReStartButton");
        }
        if (!mapNotificationType.Contains(NotificationType.SELF_RANK))
        {
            mapNotificationType.Add(NotificationType.SELF_RANK, "Rank");
        }
        if (!mapNotificationType.Contains(NotificationType.PIC_LIKE))
        {
            mapNotificationType.Add(NotificationType.PIC_LIKE, "CheckButton");
        }

        if (!mapNotificationType.Contains(NotificationType.DROPEGG_LOTTERY))
        {
            mapNotificationType.Add(NotificationType.DROPEGG_LOTTERY, "Egg");
        }

        if (!mapNotificationType.Contains(NotificationType.CONSTELLATION_LOTTERY))
        {
            mapNotificationType.Add(NotificationType.CONSTELLATION_LOTTERY, "Constellation");
        }

        if (!mapNotificationType.Contains(NotificationType.ADD_CLOSE_FRIEND))
        {
            mapNotificationType.Add(NotificationType.ADD_CLOSE_FRIEND, "AddButton");
        }
    } 

    void OnDestroy()
    {
        UserHeadIconWidget.ReleaseUserHeadIconWidget(headIconWidget);
    }

    /// <summary>
    /// Handler for the single button. It reads noticeMsg.notify, so a message must already be
    /// loaded.
    /// </summary>
    void OnBtnClick()
    {
        ZenmeTec.NotificationType notifyType = noticeMsg.notify.Type;
        switch (notifyType)
        {
            case NotificationType.ADD_FRIEND:
                
                // If the sender became a friend after the row was drawn, the button is hidden and
                // no request is sent.
                if (FriendLogicMain.Instance.HaveThisFriend(charId))
                {
                    BtnEnable = false;
                    break;
                }
                FriendLogicMain.Instance.AddNewFriend(charId, EAddFriendUI.Unused);
                break;
            case NotificationType.GIFT:
                PresentSystem.Instance.ShowBeginSendPresentUI(charId);
                break;
            case NotificationType.SELF_DANCE:
                // Preselects the song (id cast to Int16), difficulty and mode from the
                // notification, then opens music selection in that mode.
                SelectMuscMgr.Instance.SetDefaultMusic((Int16)noticeMsg.songId, (EMusicLevel)noticeMsg.diffLevel, (EDanceMode)noticeMsg.mode);
                SelectMuscMgr.Instance.OpenSelectMusicUI((EDanceMode)noticeMsg.mode);
                break;
            case NotificationType.SELF_RANK:
                //赛季UI迁移到动态UI
                break;
            case NotificationType.PIC_LIKE:
                //查看名片
                BusinessCardMgr.Instance.ShowBusinessCard(charId, true);
                break;
            default:
                break;
        }
    }

    public override void OnClick()
    {
        // Clicking a row marks its shared NoticeMsg as read.
        Read = true;
    }

    public override void OnSelectItem(bool select)
    {
    }

    public override void OnLoadData(OptListCtrl.OptListItem item)
    {
        // An item of another type makes the explicit cast throw, so the null check below only
        // catches a null item.
        NoticeMsg noti = (NoticeMsg)item;
        if (noti == null)
        {
            return;
        }
        // Every row loaded into the list is marked read right away, so displaying the list clears
        // the unread count for all shown entries.
        SetNotification(noti);

        // 点击哪一个，哪一个消除红色图标
        Read = true;
    }

	void OnBtnOkClick()
	{
        // Accept handler for the button group. An accepted guild invite is removed from the list,
        // while accepted close-friend and lover requests stay and the list is only refreshed.
        NotificationType notifyType = noticeMsg.notify.Type;
        switch (notifyType)
        {
            case NotificationType.GUILD_INVITE:
                GuildLogicMain.Instance.Send_CSAgreeJoinGuildMsg(guildId, (int)EHandleInvite.Agree);
                NoticeSystem.Instance.DeleteDynamic(noticeMsg);
                NoticeSystem.Instance.RefreshDynamic();
                break;
            case NotificationType.ADD_CLOSE_FRIEND:
                CloseFriendLogicMain.Instance.AgreeCloseFriend(charId, true);
                NoticeSystem.Instance.RefreshDynamic();
                break;
            case NotificationType.BE_MY_LOVER:
                LoverLogicMain.Instance.AgreeLover(charId, true);
                NoticeSystem.Instance.RefreshDynamic();
                break;
            default:
                break;
        }
	}

	void OnBtnRefuseClick()
	{
        // Refuse handler: every refused request is removed from the list, then the list is
        // refreshed.
        NotificationType notifyType = noticeMsg.notify.Type;
        switch (notifyType)
        {
            case NotificationType.GUILD_INVITE:
                GuildLogicMain.Instance.Send_CSAgreeJoinGuildMsg(guildId, (int)EHandleInvite.Refuse);
                NoticeSystem.Instance.DeleteDynamic(noticeMsg);
                NoticeSystem.Instance.RefreshDynamic();
                break;
            case NotificationType.ADD_CLOSE_FRIEND:
                CloseFriendLogicMain.Instance.AgreeCloseFriend(charId, false);
                NoticeSystem.Instance.DeleteDynamic(noticeMsg);
                NoticeSystem.Instance.RefreshDynamic();
                break;
            case NotificationType.BE_MY_LOVER:
                LoverLogicMain.Instance.AgreeLover(charId, false);
                NoticeSystem.Instance.DeleteDynamic(noticeMsg);
                NoticeSystem.Instance.RefreshDynamic();
                break;
            default:
                break;
        }
	}

    public static NoticeSummary lastSelectSummary = null;
}

/// <summary>
/// 回复消息系统.
/// 分两种：
/// 1.回复消息数据直接存储在客户端
/// 2.所有回复消息需先从服务器请求过来
/// </summary>
public class NoticeSystem
{
    /// <summary>
    /// Set by the first query reply. While it is true, QueryDynamicList sends nothing; OnAppPause
    /// clears it, so at most one reply is handled between pauses.
    /// </summary>
    private bool isQueryNoticeMsg = false;
    /// <summary>
    /// Set once the local cache has been read, so it is loaded at most once for this instance.
    /// </summary>
    private bool isLoadNoticeMsg = false;
    /// <summary>
    /// The event in RefreshDynamic passes this list object itself, so listeners see later changes.
    /// </summary>
    private List<NoticeMsg> listNotification = new List<NoticeMsg>();

    private NoticeSystem()
    {
        // Subscribes for the singleton's lifetime; the static mInstance keeps it reachable, so the
        // finalizer's unsubscribe does not run while it is in use.
        EventMgr.Instance.RegisterEvent(EEventType.AppPause, OnAppPause);
    }

    private static NoticeSystem mInstance = null;
    public static NoticeSystem Instance
    {
        get
        {
            if (null == mInstance)
            {
                mInstance = new NoticeSystem();
            }
            return mInstance;
        }
    }

    ~NoticeSystem()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.AppPause, OnAppPause);
    }

    public int totalUnreadDynamicCount
    {
        get
        {
            // Walks the whole list each time it is read; with no entries the count is 0.
            int count = 0;
            foreach (NoticeMsg v in listNotification)
            {
                if (false == v.read)
                {
                    ++count;
                }
            }
            return count;
        }
    }

    public void OpenUI()
    {
        // In offline mode a tip box is shown for 2 seconds and no UI is created.
        if (OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_MODE, 2f);
            return;
        }

        // Loads the cache before the UI is created, so cached entries are already in the list when
        // the UI refreshes.
        LoadDynamicCache();
        if (false == isUIActive)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(
                GUIDefines.UI_ASSET_ID.NoticeUI, GUIBase.EUIShowType.PopChild);
        }
    }

    public void CloseUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.NoticeUI);

        // 将未读标记打开
        EventMgr.Instance.FireEvent(EEventType.Notice_UpdateNewNoticeCount, true);
    }

    public void OnUIInit()
    {
        RefreshDynamic();
    }

    public bool isHaveDynamic(NoticeMsg n)
    {
        // Match rule is that of GetDynamicIndex: same id, or same type and same charId.
        return -1 != GetDynamicIndex(n);
    }

    public void AddDynamic(ZenmeTec.Notification notify)
    {
        // Notifications received this way always start unread.
        NoticeMsg newNoticeMsg = new NoticeMsg();
        newNoticeMsg.notify = notify;
        newNoticeMsg.read = false;
        AddDynamic(newNoticeMsg);
        // A close-friend deletion also removes any pending ADD_CLOSE_FRIEND entry from the same
        // character. That call refreshes too, so this path fires two refresh events.
        if (notify.Type == NotificationType.DELETE_CLOSE_FRIEND)
        {
            DeleteDynamic(newNoticeMsg.charId, NotificationType.ADD_CLOSE_FRIEND);
        }
        RefreshDynamic();
    }

    /// <summary>
    /// Does not fire a refresh; callers refresh when they need to.
    /// </summary>
    public void AddDynamic(NoticeMsg notify)
    {
        if (!isHaveDynamic(notify))
        {
            listNotification.Add(notify);
        }
        else
        {
            // 替换原动态
            int index = GetDynamicIndex(notify);
            // The new message replaces the old one, read flag included. For example, a second
            // ADD_FRIEND from charId 100 with a new id takes the place of the first and shows as
            // unread again.
            listNotification[index] = notify;
        }
    }

    public void DeleteDynamic(NoticeMsg notify)
    {
        // The check only tests whether some entry matches; the removal itself is done by
        // List.Remove on the given object. No refresh is fired, so callers refresh afterwards.
        if (isHaveDynamic(notify))
        {
            listNotification.Remove(notify);
        }
    }

    public void DeleteDynamic(long charId, NotificationType type)
    {
        if (listNotification != null)
        {
            NoticeMsg tempNoticeMsg;
            // Walks backwards so RemoveAt does not skip the element after a removed one; every
            // matching entry is removed, not just the first.
            for (int i = listNotification.Count - 1; i >= 0; --i)
            {
                tempNoticeMsg = listNotification[i];
                if (tempNoticeMsg == null)
                {
                    continue;
                }
                if (tempNoticeMsg.charId == charId && type == tempNoticeMsg.NotificationType)
                {
                    listNotification.RemoveAt(i);
                }
            }
        }
        // Fires a refresh even when nothing was removed.
        RefreshDynamic();
    }

    /// <summary>
    /// The first index that matches by either rule wins. For example, ids 7 and 9, both ADD_FRIEND
    /// from charId 100, count as the same entry. Every stored entry, and the argument, needs a
    /// non-null notify.
    /// </summary>
    private int GetDynamicIndex(NoticeMsg notify)
    {
        for (int i = 0; i < listNotification.Count; ++i)
        {
            NoticeMsg tmp = listNotification[i];
            if (tmp.NotificationId == notify.NotificationId)
            {
                return i;
            }
            if (tmp.notify.Type == notify.notify.Type && tmp.charId == notify.charId)
            {
                return i;
            }
        }
        return -1;
    }

    public void RefreshDynamic()
    {
        EventMgr.Instance.FireEvent(EEventType.Notice_RefreshNoticeList, listNotification);
    }

    // 查询未读动态
    public void QueryDynamicList()
    {
        if(isQueryNoticeMsg)
        {
            return;
        }
        // Does not set isQueryNoticeMsg; only the reply handler does, so several requests can be
        // sent before the first reply arrives.
        CSQueryNotificationListMsg q = new CSQueryNotificationListMsg();
        clientNetwork.StartSendMsg(q);
    }

    /// <summary>
    /// Only asks the server to delete the given ids; the local list is not changed.
    /// </summary>
    public void DeleteDynamic(List<long> delList)
    {
        if (null == delList || 0 == delList.Count)
        {
            return;
        }
        CSDeleteNotificationMsg q = new CSDeleteNotificationMsg();
        q.NotificationIdList = delList;
        clientNetwork.StartSendMsg(q);
    }

    // 查询未读动态结果
    public void OnQueryDynamicList(SCNotificationListMsg msg)
    {
        // Set before the null check, so even an empty reply stops further queries until the next
        // pause.
        isQueryNoticeMsg = true;
        if (null == msg.NotificationList)
        {
            return;
        }
        List<long> delList = new List<long>();
        // Each received notification is merged in (each call fires its own refresh) and its id is
        // collected. All ids are then sent back in one delete request.
        foreach (Notification v in msg.NotificationList)
        {
            AddDynamic(v);
            delList.Add(v.NotificationId);
        }
        DeleteDynamic(delList);
        // The cache is loaded after the server entries are merged; cached entries that match an
        // existing one are skipped, so server data wins. The merged list is then saved.
        LoadDynamicCache();
        SaveDynamicCache();
        RefreshDynamic();
    }

    public void SaveDynamicCache()
    {
        NoticePanel.SaveDynamicCache(listNotification);
    }

    private void LoadDynamicCache()
    {
        if (false == isLoadNoticeMsg)
        {
            // Entries are added to the list through NoticeSystem.Instance rather than returned.
            NoticePanel.LoadDynamicCache();
            isLoadNoticeMsg = true;
        }
    }

    void OnAppPause(object objParam)
    {
        // The parameter must be a bool, or the unboxing cast throws.
        bool isAppPause = (bool) objParam;
        if (isAppPause)
        {
            SaveDynamicCache();
            // Cleared so the next QueryDynamicList call after resuming asks the server again.
            isQueryNoticeMsg = false;
        }
    }

    private ClientNetwork clientNetwork
    {
        get { return GlobalScriptInstanceMgr.Instance._NetWork; }
    }

    private bool isUIActive
    {
        get
        {
            GUINotice UI = GlobalScriptInstanceMgr.Instance._DynamicUI.NoticeUI;
            // Active means the notice UI exists and reports itself active.
            return (null != UI && UI.IsActive());
        }
    }
}

[AddComponentMenu("rrmusic/Notice/NoticeUIEvent")]
public class NoticeUIEvent : MonoBehaviour
{
    /// <summary>
    /// Close handler: the UI is torn down through NoticeSystem.CloseUI, which also fires the
    /// notice-count update.
    /// </summary>
    void OnClose()
    {
        NoticeSystem.Instance.CloseUI();
    }
}

/// <summary>
/// Holds named string keys as static fields.
/// </summary>
public class NotificationKeyWord
{
	public static string szTimeMachineWaitTick = "TimeMachineWaitTick";
	public static string szTimeMachineWaitTimes = "TimeMachineWaitTimes";
	public static string szBookInNearestAward = "BookInNearestAward";
	public static string szOfflinePointAward = "OfflinePointAward";

	public static string szNotificationId = "Id";
	public static string szNotificationSyncDate = "SyncDate";
}

/// <summary>
/// Has no members; it only adds a component menu entry.
/// </summary>
[AddComponentMenu("rrmusic/Notification/NotificationPush")]
public class NotificationPush : MonoBehaviour
{
}

/// <summary>
/// 动态的本地缓存：按当前角色存于 RRM_FRIEND_DYN，每条为 Notification 的二进制（Base64）与已读标记
/// </summary>
public static class NoticePanel
{
    /// <summary>
    /// Each message becomes a JSON object: "notify" holds the Thrift binary of the Notification in
    /// Base64, and "read" holds the read flag. The array type is set up front so an empty list is
    /// still saved as an empty array.
    /// </summary>
    public static void SaveDynamicCache(List<NoticeMsg> listNotification)
    {
        JsonData cache = new JsonData();
        cache.SetJsonType(LitJson.JsonType.Array);
        foreach (NoticeMsg n in listNotification)
        {
            Thrift.Transport.TMemoryBuffer buffer = new Thrift.Transport.TMemoryBuffer();
            n.notify.Write(new Thrift.Protocol.TBinaryProtocol(buffer));
            JsonData item = new JsonData();
            item["notify"] = Convert.ToBase64String(buffer.GetBuffer());
            item["read"] = n.read;
            cache.Add(item);
        }
        // Saved under RRM_FRIEND_DYN with the current character's id as the key, replacing the
        // earlier cache for that character.
        ConfigDB.SaveDataString(RRM_SAVEDATA.RRM_FRIEND_DYN, selfCharId, cache.ToJson());
    }

    public static void LoadDynamicCache()
    {
        string szCache = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_FRIEND_DYN, selfCharId);
        // A missing or empty cache leaves the list unchanged.
        if (string.IsNullOrEmpty(szCache))
        {
            return;
        }

        JsonData cache = JsonMapper.ToObject(szCache);
        for (int i = 0; i < cache.Count; ++i)
        {
            Notification notify = new Notification();
            // Reverses the save format: Base64 string to bytes, then a Thrift binary read into a
            // new Notification. Malformed data makes this throw.
            notify.Read(new Thrift.Protocol.TBinaryProtocol(new Thrift.Transport.TMemoryBuffer(Convert.FromBase64String((string)cache[i]["notify"]))));
            NoticeMsg n = new NoticeMsg();
            n.notify = notify;
            n.read = (bool)cache[i]["read"];
            // With this check an entry already in memory wins. AddDynamic alone would replace it
            // with the cached copy, read flag included.
            if (!NoticeSystem.Instance.isHaveDynamic(n))
            {
                NoticeSystem.Instance.AddDynamic(n);
            }
        }
    }

    static long selfCharId
    {
        // Ties the cache key to the controlled player's CharId, so each character has its own
        // cache.
        get { return GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId; }
    }
}
