/*
 * Runs the client side of in-game chat as a scene singleton. It keeps capped per-channel message
 * histories, routes each incoming Thrift chat, whisper or notice message into those histories, and
 * tells the chat UI what to show through EventMgr events. Sending goes through a gate.
 * OnChatInputOver or OnRecordSoundEnd stage the content in two fields, OnInputBeginCheckImpl
 * checks channel rules, cooldown and cost, and ReadySendChatMsg either sends at once or asks the
 * player to confirm a payment, whose callback later sends the staged content. The display, cost
 * and send paths all read the same channel state: ChatChannel, the current whisper partner and the
 * per-channel cooldown expiry times. That state must be set, usually through OpenChat, ChatTo or
 * SwitchChatChannel, before input is checked. Instance is only set once Start has run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("welroro/Chat/PlayerChat")]
class PlayerChat : MonoBehaviour
{
    /// <summary>
    /// These are cached in Start from GlobalScriptInstanceMgr. m_PlayerControl and m_DynamicUI are
    /// used later without null checks, while m_ClientNetwork is checked only in SendReportChat.
    /// </summary>
    PlayerControl m_PlayerControl;
    SoundRecord   m_SoundRecord;
    ClientNetwork m_ClientNetwork;
    DynamicUI     m_DynamicUI;
    ClientDataLoader m_Loader;
    
    /// <summary>
    /// This is the channel the chat view shows, and the one that IsCDTime, the cost checks and the
    /// delayed-send callbacks read. It starts on world and is not reset by CloseChat.
    /// </summary>
    ECHAT_CHANNEL               m_ChatChannel = ECHAT_CHANNEL.CHAT_CHANNEL_WORLD;
    
    /// <summary>
    /// Holds 1 once the player ticks the box on the pay prompt, after which ReadySendChatMsg sends
    /// priced messages without asking. It is 0 by default and is mirrored to PlayerPrefs through
    /// DecMoneySaved.
    /// </summary>
    int                         m_iDecMoneySaved;
        
    /// <summary>
    /// These hold the time, in Time.realtimeSinceStartup seconds, at which each channel's cooldown
    /// ends, not when the last message went out. They start at 0, so no channel is cooling down at
    /// launch.
    /// </summary>
    float                       m_fLastWorldChatTime;
    float                       m_fLastRoomChatTime;
    float                       m_fLastCompanyChatTime;
    
    /// <summary>
    /// Content staged for sending. Text sets the message and clears the sound key, and voice does
    /// the reverse. It is kept here so the pay-confirmation callback, which runs after a dialog
    /// closes, can send the same content later.
    /// </summary>
    string                      m_szStoreMsgContent;
    string                      m_szStoreNameKeyContent;
    
    bool            m_bShowBottomPanel = true;
    
    bool            m_bChatInputSound = true;
    
    public bool ChatInputSound
    {
        get
        {
            return m_bChatInputSound;
        }
        set
        {
            m_bChatInputSound = value;
            // The event carries the negated flag, so listeners receive true when ChatInputSound is
            // set to false. SwitchChannel sends the same negated value on each channel change.
            EventMgr.Instance.FireEvent(EEventType.Chat_SwitchSoundTest, !m_bChatInputSound);
        }
    }

    /// <summary>
    /// Assigned in Start, so Instance is null for any caller that runs before this component's
    /// Start.
    /// </summary>
    static PlayerChat mInstance = null;
    public static PlayerChat Instance
    {
        get
        {
            return mInstance;
        }
    }

    /// <summary>
    /// This is the whisper partner id that OnInitChatMainUI passes to ChatTo when the chat opens on
    /// the whisper channel. A value of 0 lets ChatTo resolve the partner from defWhisperName
    /// instead.
    /// </summary>
    public long DefaultChatId
    {
        get
        {
            return m_lDefaultChatID;
        }
        set
        {
            m_lDefaultChatID = value;
        }
    }

    public ECHAT_CHANNEL ChatChannel
    {
        get
        {
            return m_ChatChannel;
        }
        set
        {
            m_ChatChannel = value;
        }
    }

    /// <summary>
    /// This is the name sent as TargetName in whisper packets. ReadySendChatMsg and OnTextInputEnd
    /// overwrite it with CurrChatToName before sending. The OpenChat overloads also set it as the
    /// partner name that OnInitChatMainUI opens with.
    /// </summary>
    public string defWhisperName
    {
        get
        {
            return m_szWhisperTarget;
        }
        set
        {
            m_szWhisperTarget = value;
        }
    }

    /// <summary>
    /// This is the current whisper partner. A non-zero id selects that partner's own history in
    /// SwitchChannel and is the packet target in SendChatMsg, while 0 selects the combined whisper
    /// list.
    /// </summary>
    public long CurrChatToCharID
    {
        get
        {
            return m_lCurrChatPlayer;
        }
        set
        {
            m_lCurrChatPlayer = value;
        }
    }

    public string CurrChatToName
    {
        get
        {
            return m_strCurrChatPlayer;
        }
        set
        {
            m_strCurrChatPlayer = value;
        }
    }

    public SoundRecord soundRecord
    {
        get
        {
            return m_SoundRecord;
        }
    }

    #region 语音开关
    /// <summary>
    /// The setter writes through to PlayerPrefs under the account id followed by "DecMoneySaved",
    /// so the choice is per account and survives restarts. Start reads it back with 0 as the
    /// default.
    /// </summary>
    public int DecMoneySaved
    {
        get
        {
            return m_iDecMoneySaved;
        }

        set
        {
            m_iDecMoneySaved = value;
            PlayerPrefs.SetInt(ControlPlayer.PlayerAccountId + "DecMoneySaved", m_iDecMoneySaved);
        }
    }

    #endregion

    #region 聊天相关配置
    /// <summary>
    /// Returns null until the loader reports its second data load and has a client config. Callers
    /// that read limits from it, such as the Insert* methods, expect that load to have finished.
    /// </summary>
    public ChatOption chatOption
    {
        get
        {
            if (m_Loader == null || !m_Loader.IsSecondDataLoad() || m_Loader.GetClientCfg() == null)
            {
                return null;
            }
            return m_Loader.GetClientCfg().chatOption;
        }
    }

    /// <summary>
    /// Unlike chatOption, this property has no guard. m_Loader and its base config must be ready
    /// before any cost or cooldown lookup.
    /// </summary>
    public ChatSetting chatSetting
    {
        get
        {
            return m_Loader.GetBaseCfg().chatSetting;
        }
    }
    #endregion

    #region Chat Info
    /// <summary>
    /// Resolves a player's display info by id, taking the first hit in this order: relation
    /// contacts, the combined whisper list, the world list, the room list, then the friend list.
    /// Lists are searched from index 0, which holds the oldest kept message, and null entries are
    /// skipped. Null is returned when no source knows the id.
    /// </summary>
    public ChatPlayerInfo GetChatPlayerInfo(long charId)
    {
        ChatContactInfo contactInfo = ChatContactInfoMgr.Instance.GetContactInfo(EChatType.Relation, charId, false);
        if(contactInfo != null)
        {
            return new ChatPlayerInfo(contactInfo.charId, contactInfo.name, contactInfo.sex, contactInfo.photo);
        }

        foreach(ChatMsgRecord chatMsg in m_lstWhisperRecord)
        {
            if(chatMsg == null)
            {
                continue;
            }
            if(chatMsg.fromCharId == charId)
            {
                return new ChatPlayerInfo(chatMsg.fromCharId, chatMsg.fromName, chatMsg.fromSex, chatMsg.fromHeaderIcon);
            }
        }

        foreach(ChatMsgRecord chatMsg in m_lstWorldRecord)
        {
            if(chatMsg == null)
            {
                continue;
            }
            if(chatMsg.fromCharId == charId)
            {
                return new ChatPlayerInfo(chatMsg.fromCharId, chatMsg.fromName, chatMsg.fromSex, chatMsg.fromHeaderIcon);
            }
        }

        foreach(ChatMsgRecord chatMsg in m_lstRoomRecord)
        {
            if(chatMsg == null)
            {
                continue;
            }
            if(chatMsg.fromCharId == charId)
            {
                return new ChatPlayerInfo(chatMsg.fromCharId, chatMsg.fromName, chatMsg.fromSex, chatMsg.fromHeaderIcon);
            }
        }

        FriendInfo friendInfo = FriendLogicMain.Instance.GetFriendInfo(charId, false, EFriendType.Friend);
        if (friendInfo != null)
        {
            return new ChatPlayerInfo(friendInfo.BusinessCardInfo.CharId, friendInfo.BusinessCardInfo.Name, friendInfo.BusinessCardInfo.Sex, friendInfo.BusinessCardInfo.HeadIconId);
        }

        return null;
    }

    /// <summary>
    /// Performs the same search by name, with two differences. The contact lookup uses whichever
    /// contact type is currently selected rather than relation contacts, and an empty or null name
    /// returns null at once. Name matching uses string equality, so it is exact and case-sensitive.
    /// </summary>
    public ChatPlayerInfo GetChatPlayerInfo(string charName)
    {
        if(string.IsNullOrEmpty(charName))
        {
            return null;
        }
        ChatContactInfo contactInfo = ChatContactInfoMgr.Instance.GetContactInfo(ChatContactInfoMgr.Instance.ChatType, charName);
        if(contactInfo != null)
        {
            return new ChatPlayerInfo(contactInfo.charId, contactInfo.name, contactInfo.sex, contactInfo.photo);
        }
        
        foreach(ChatMsgRecord chatMsg in m_lstWhisperRecord)
        {
            if(chatMsg == null)
            {
                continue;
            }
            if(chatMsg.fromName == charName)
            {
                return new ChatPlayerInfo(chatMsg.fromCharId, chatMsg.fromName, chatMsg.fromSex, chatMsg.fromHeaderIcon);
            }
        }

        foreach(ChatMsgRecord chatMsg in m_lstWorldRecord)
        {
            if(chatMsg == null)
            {
                continue;
            }
            if(chatMsg.fromName == charName)
            {
                return new ChatPlayerInfo(chatMsg.fromCharId, chatMsg.fromName, chatMsg.fromSex, chatMsg.fromHeaderIcon);
            }
        }

        foreach(ChatMsgRecord chatMsg in m_lstRoomRecord)
        {
            if(chatMsg == null)
            {
                continue;
            }
            if(chatMsg.fromName == charName)
            {
                return new ChatPlayerInfo(chatMsg.fromCharId, chatMsg.fromName, chatMsg.fromSex, chatMsg.fromHeaderIcon);
            }
        }

        FriendInfo friendInfo = FriendLogicMain.Instance.GetFriendInfo(charName, EFriendType.Friend);
        if (friendInfo != null)
        {
            return new ChatPlayerInfo(friendInfo.BusinessCardInfo.CharId, friendInfo.BusinessCardInfo.Name, friendInfo.BusinessCardInfo.Sex, friendInfo.BusinessCardInfo.HeadIconId);
        }

        return null;
    }
    #endregion

    #region 聊天记录
    /// <summary>
    /// Rolling histories per channel, oldest first. The Insert* methods cap each one using limits
    /// from chatOption. The whisper list here mixes all partners, while m_dictWhisperRecord keeps
    /// one history per sender id.
    /// </summary>
    List<ChatMsgRecord> m_lstWhisperRecord = new List<ChatMsgRecord>(); // 私聊

    List<ChatMsgRecord> m_lstWorldRecord = new List<ChatMsgRecord>();   // 世界
    List<ChatMsgRecord> m_lstRoomRecord = new List<ChatMsgRecord>();    // 房间
    List<ChatMsgRecord> m_lstSystemRecord = new List<ChatMsgRecord>();  // 系统

    List<ChatMsgRecord> m_lstHornRecord = new List<ChatMsgRecord>();    // 大喇叭
    List<ChatMsgRecord> m_lstCompanyRecord = new List<ChatMsgRecord>(); // 公会

    /// <summary>
    /// A second copy of speaker messages, used as a first-in first-out queue for the public notice
    /// display. Only PopHornMsg removes entries from it.
    /// </summary>
    List<ChatMsgRecord> m_lstHornRecordPublic = new List<ChatMsgRecord>();    // 大喇叭，供公告显示

    /// <summary>
    /// Per-sender whisper histories keyed by the message's fromCharId. AddChatWhisperMsg creates
    /// each one on first use through GetWhisperMsgRecord.
    /// </summary>
    Dictionary<long, SaveWhisperRecord> m_dictWhisperRecord = new Dictionary<long, SaveWhisperRecord>();
    #endregion

    long m_lDefaultChatID;
    /// <summary>
    /// Payload of the Recv_Chat_Msg event that AddChatMsg fires for room and world messages,
    /// pairing each message with its channel.
    /// </summary>
    public class ChatMsgParam
    {
        public ECHAT_CHANNEL channel;
        public ChatMsgRecord msg;
        public ChatMsgParam(ECHAT_CHANNEL ch,ChatMsgRecord m)
        {
            this.channel = ch;
            this.msg = m;
        }
    }

    float m_fCurrNoticeOffsetX;
    float m_fNoticeMoveRangeX = 600;

    string m_strCurrChatPlayer = string.Empty;
    long m_lCurrChatPlayer;

    string m_szWhisperTarget;

    /// <summary>
    /// A sequence number stamped, with a post-increment, onto every record created here: local
    /// notices and received server messages. The first record gets 0 and each later one gets the
    /// next value.
    /// </summary>
    long m_lChatMsgCounter;

    // 初始化
    void Start()
    {
		// Publishes the singleton; other code reaches this component through Instance from here
		// on.
		mInstance = this;
        m_PlayerControl = GlobalScriptInstanceMgr.Instance._PlayerControl;
        m_DynamicUI = GlobalScriptInstanceMgr.Instance._DynamicUI;
        m_Loader = GlobalScriptInstanceMgr.Instance._DataLoader;
        m_ClientNetwork = GlobalScriptInstanceMgr.Instance._NetWork;

        // The voice recorder is looked up by absolute scene path. If that object is absent,
        // m_SoundRecord stays null and soundRecord returns null.
        GameObject obj = GameObject.Find("/CommonScript/Chat");
        if(null != obj)
        {
            m_SoundRecord = obj.GetComponent<SoundRecord>();
        }

        // Restores this account's pay-prompt opt-out; 0 means prompts are shown.
        m_iDecMoneySaved = PlayerPrefs.GetInt(ControlPlayer.PlayerAccountId + "DecMoneySaved", 0);
    }

    /// <summary>
    /// 当聊天主界面被创建时，需要初始化
    /// </summary>
    public void OnInitChatMainUI()
    {
        // Chooses the first view when the chat UI appears, and does nothing if that UI is not up.
        // Whisper mode reopens the default partner, and being in an invite room forces the room
        // channel. Otherwise the remembered channel is shown, and if unread whispers exist the
        // contact list switches to relation contacts.
        GUIChatMain ui = m_DynamicUI.ChatUI;
        if (null == ui)
        {
            return;
        }

        // 一打开聊天默认显示的界面
        if (ChatChannel == ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER)
        {
            ChatTo(DefaultChatId, defWhisperName);
        }
        else if (MatchRoom.Instance.InInviteRoom)
        {
            SwitchChannel(ECHAT_CHANNEL.CHAT_CHANNEL_ROOM);
        }
        else
        {
            SwitchChannel(ChatChannel);
            // 离线聊天
            if (Instance.GetNewWhisperMsgCount() > 0)
            {
                ChatContactInfoMgr.Instance.SwitchChatType(EChatType.Relation);
            }
        }

        // The contact type and list are broadcast after the channel switch, so the contact panel
        // matches the chosen view. Resetting ChatInputSound also re-sends the sound-mode event.
        EventMgr.Instance.FireEvent(EEventType.Chat_ChatToType, ChatContactInfoMgr.Instance.ChatType);
        EventMgr.Instance.FireEvent(EEventType.Chat_ChatToList, null);

        ChatInputSound = true;
    }

    #region 打开聊天界面
    /// <summary>外部调用</summary>
    public void OpenChat()
    {
        // Chat is unavailable in offline play, so a two-second tip replaces the UI.
        if (OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_CHAT, 2.0f);
            return;
        }

        m_DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.CHAT, GUIBase.EUIShowType.PopChild);
    }

    // 通过类型直接打开
    /// <summary>打开某频道</summary>
    public void OpenChat(ECHAT_CHANNEL channel, EChatType chatType)
    {
        // Only the six listed channels are accepted; any other value leaves the channel, contact
        // type and UI untouched. The channel is stored before the UI is created so
        // OnInitChatMainUI opens on it.
        if ((ECHAT_CHANNEL.CHAT_CHANNEL_WORLD == channel
            || ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER == channel
            || ECHAT_CHANNEL.CHAT_CHANNEL_ROOM == channel
            || ECHAT_CHANNEL.CHAT_CHANNEL_SPEAKER == channel
            || ECHAT_CHANNEL.CHAT_CHANNEL_COMPANY == channel
            || ECHAT_CHANNEL.CHAT_CHANNEL_SYSTEM == channel))
        {
            ChatChannel = channel;
            ChatContactInfoMgr.Instance.SwitchChatType(chatType);
            OpenChat();
        }
    }

    /// <summary>打开私聊频道</summary>
    public void OpenChat(long chatId, string szWhisperName)
    {
        // Sets the whisper defaults that OnInitChatMainUI reads when the UI opens, at which point
        // it calls ChatTo with this id and name.
        ChatChannel = ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER;
        DefaultChatId = chatId;
        defWhisperName = szWhisperName;
        OpenChat();
    }

    /// <summary>打开私聊频道</summary>
    public void OpenChat(string szWhisperName)
    {
        ChatChannel = ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER;
        // Id 0 makes ChatTo look the partner up by name when the UI opens, and the contact list
        // starts on friends.
        DefaultChatId = 0;
        defWhisperName = szWhisperName;
        //默认私聊
        ChatContactInfoMgr.Instance.SwitchChatType(EChatType.Friend);
        OpenChat();
    }
    #endregion
    #region 关闭聊天界面
    public void CloseChat()
    {
        // The emotion picker is closed together with the chat UI.
        m_DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.EMOTION);
        m_DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.CHAT, false);
    }
    #endregion

    #region 私聊话题
    /// <summary>与指定玩家聊天, 默认设为私聊频道</summary>
    public void ChatTo(long charId, string strName)
    {
        // 尝试补全ID跟Name
        if(charId >= 0
            && string.IsNullOrEmpty(strName))
        {
            // Fills in whichever half is missing from contacts. A non-negative id with no name
            // looks up the name, and a non-positive id with a name looks up the id. When both are
            // given nothing is looked up, and a failed lookup leaves the value as passed. Example:
            // ChatTo(0, "Ann") fails the first test because the name is set, takes the second
            // branch, and sets the id from Ann's contact record if there is one.
            ChatContactInfo info = ChatContactInfoMgr.Instance.GetContactInfo(charId);
            if (info != null)
            {
                strName = info.name;
            }
        }
        else if(charId <= 0
            && !string.IsNullOrEmpty(strName))
        {
            ChatContactInfo info = ChatContactInfoMgr.Instance.GetContactInfo(strName);
            if (info != null)
            {
                charId = info.charId;
            }
        }
		
		// The partner is stored before switching because SwitchChannel reads it to pick the
		// history and build the title.
		CurrChatToName = strName;
        CurrChatToCharID = charId;
        SwitchChannel(ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER);
    }

    /// <summary>
    /// Name-only and id-only shortcuts; the other half is resolved by the lookup in ChatTo(long,
    /// string).
    /// </summary>
    public void ChatTo(string strName)
    {
        ChatTo(0, strName);
    }

    public void ChatTo(long charId)
    {
        ChatTo(charId, string.Empty);
    }
    #endregion
    
    #region 频道切换
    /// <summary>
    /// A public channel switch that also keeps the contact list in step. Room and company channels
    /// select their own contact types, and leaving either of them for another channel falls back to
    /// friends. Any other contact type is left as it is.
    /// </summary>
    public void SwitchChatChannel(ECHAT_CHANNEL eChannel)
    {
        SwitchChannel(eChannel);

        if(eChannel == ECHAT_CHANNEL.CHAT_CHANNEL_ROOM)
        {
            ChatContactInfoMgr.Instance.SwitchChatType(EChatType.Room);
        }
        else if (eChannel == ECHAT_CHANNEL.CHAT_CHANNEL_COMPANY)
        {
            ChatContactInfoMgr.Instance.SwitchChatType(EChatType.Company);
        }
        else if (ChatContactInfoMgr.Instance.ChatType == EChatType.Room || ChatContactInfoMgr.Instance.ChatType == EChatType.Company)
        {
            ChatContactInfoMgr.Instance.SwitchChatType(EChatType.Friend);
        }
    }

    void SwitchChannel(ECHAT_CHANNEL eChannel)
    {
        string szTitle = string.Empty;// 标题

        // The channel is stored first, so IsCDTime, the cost checks and AddChatMsg's live
        // notifications follow the new channel from here on.
        ChatChannel = eChannel;

        List<ChatMsgRecord> lst = null;

        switch (eChannel)
        {
            case ECHAT_CHANNEL.CHAT_CHANNEL_ROOM:
                {
                    int iRoomID = MatchRoom.Instance.RoomID;
                    lst = m_lstRoomRecord;
                    szTitle = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.ROOM_CHANNEL);
                }
                break;
            case ECHAT_CHANNEL.CHAT_CHANNEL_WORLD:
                {
                    lst = m_lstWorldRecord;
                    szTitle = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.WORLD_CHANNEL);
                }
                break;
            case ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER:
                {
                    // With a partner selected, that partner's own history is shown, or null if
                    // nothing has been received from them yet. With id 0, the combined whisper
                    // list is shown.
                    lst = null;
                    // default chat to id current==0
                    if (CurrChatToCharID != 0)
                    {
                        SaveWhisperRecord whisper = GetWhisperMsgRecord(CurrChatToCharID, false);
                        if (whisper != null)
                        {
                            lst = whisper.listChatMsgRecord;
                        }
                    }
                    else
                    {
                        lst = m_lstWhisperRecord;
                    }
                    // The title is "@" plus the partner name, with a colon only when a name
                    // exists. For example, "Ann" gives "@Ann:", and an empty name gives just "@".
                    szTitle = "@" + CurrChatToName;
                    if (szTitle.Length > 1)
                    {
                        szTitle += ":";
                    }
                }
                break;
            case ECHAT_CHANNEL.CHAT_CHANNEL_SYSTEM:
                {
                    lst = m_lstSystemRecord;
                    szTitle = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.SYS_TIP_TITLE);
                }
                break;
            case ECHAT_CHANNEL.CHAT_CHANNEL_SPEAKER:
                {
                    lst = m_lstHornRecord;
                    szTitle = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.SPEAKER_CHANNEL);
                }
                break;
            case ECHAT_CHANNEL.CHAT_CHANNEL_COMPANY:
                {
                    lst = m_lstCompanyRecord;
                    szTitle = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.COMPANY_CHANNEL);
                }
                break;
            default:
                break;
        }


        // This call goes straight to ChatUI without a null check, so this path requires the chat
        // UI to exist.
        GlobalScriptInstanceMgr.Instance._DynamicUI.ChatUI.SetCurrChannel(eChannel);
        // 通知UI显示内容
		EventMgr.Instance.FireEvent(EEventType.Chat_UpdateTitle, szTitle);
		// A null list is sent when there is no history to show, such as a whisper partner with no
		// record yet.
		EventMgr.Instance.FireEvent(EEventType.Chat_UpdateChatMsg, lst);
        EventMgr.Instance.FireEvent(EEventType.Chat_SwitchSoundTest, !m_bChatInputSound);

        if (MatchRoom.Instance.InInviteRoom)
        {
            // In an invite room the leader flag is re-sent after each switch.
            EventMgr.Instance.FireEvent(EEventType.MatchRoom_UpdateLeaderRight, MatchRoom.Instance.IsLeader());
        }
    }

    /// <summary>
    /// Only the room history is dropped. Room messages already copied into the world or company
    /// lists stay there.
    /// </summary>
    public void ClearRoomMsg()
    {
        m_lstRoomRecord.Clear();
    }
    #endregion
    #region 聊天内容加载
    /// <summary>
    /// Uses the same list selection as SwitchChannel but leaves the channel and title alone. It
    /// fires Chat_UpdateNewChatMsg instead of Chat_UpdateChatMsg, so the current view refreshes in
    /// place.
    /// </summary>
    public void UpdateCurrChannelMsg()
    {
        ECHAT_CHANNEL eCurChannel = ChatChannel;

        List<ChatMsgRecord> lst = null;

        switch (eCurChannel)
        {
            case ECHAT_CHANNEL.CHAT_CHANNEL_ROOM:
                {
                    int iRoomID = MatchRoom.Instance.RoomID;
                    lst = m_lstRoomRecord;
                }
                break;
            case ECHAT_CHANNEL.CHAT_CHANNEL_WORLD:
                {
                    lst = m_lstWorldRecord;
                }
                break;
            case ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER:
                {
                    lst = null;
                    // default chat to id current==0
                    if (CurrChatToCharID != 0)
                    {
                        SaveWhisperRecord whisper = GetWhisperMsgRecord(CurrChatToCharID, false);
                        if (whisper != null)
                        {
                            lst = whisper.listChatMsgRecord;
                        }
                    }
                    else
                    {
                        lst = m_lstWhisperRecord;
                    }
                }
                break;
            case ECHAT_CHANNEL.CHAT_CHANNEL_SYSTEM:
                {
                    lst = m_lstSystemRecord;
                }
                break;
            case ECHAT_CHANNEL.CHAT_CHANNEL_SPEAKER:
                {
                    lst = m_lstHornRecord;
                }
                break;
            case ECHAT_CHANNEL.CHAT_CHANNEL_COMPANY:
                {
                    lst = m_lstCompanyRecord;
                }
                break;
            default:
                break;
        }
        
        // 通知UI显示内容
        EventMgr.Instance.FireEvent(EEventType.Chat_UpdateNewChatMsg, lst);
    }

    #endregion
    #region 聊天信息添加
    /// <summary>添加系统信息</summary>
    void InsertChatMsgToSystemList(ChatMsgRecord chatMsg)
    {
        // Each Insert* method keeps a rolling window: when the list has reached its cap, the
        // oldest entry at index 0 is removed before appending. Example: with a cap of 30 and 30
        // entries, one is removed and one added, so the count stays at 30.
        if(m_lstSystemRecord.Count >= chatOption.nShowSysMsgCount)
        {
            m_lstSystemRecord.RemoveAt(0);
        }
        m_lstSystemRecord.Add(chatMsg);
    }

    /// <summary>添加世界频道聊天消息</summary>
    void InsertChatMsgToWorldList(ChatMsgRecord chatMsg)
    {
        if (m_lstWorldRecord.Count >= chatOption.nShowWorldMsgCount)
        {
            m_lstWorldRecord.RemoveAt(0);
        }
        m_lstWorldRecord.Add(chatMsg);
    }

    /// <summary>添加房间聊天消息</summary>
    void InsertChatMsgToRoomList(ChatMsgRecord chatMsg)
    {
        // Room messages are kept only while the player is in an invite room. Outside one they are
        // dropped, whatever the routing config says.
        if(!MatchRoom.Instance.InInviteRoom)
        {
            return;
        }
        if (m_lstRoomRecord.Count >= chatOption.nShowRoomMsgCount)
        {
            m_lstRoomRecord.RemoveAt(0);
        }
        m_lstRoomRecord.Add(chatMsg);
    }

    /// <summary>添加私聊世界频道聊天消息</summary>
    void InsertChatMsgToWhisperList(ChatMsgRecord chatMsg)
    {
        if (m_lstWhisperRecord.Count >= chatOption.nShowWhisperMsgCount)
        {
            m_lstWhisperRecord.RemoveAt(0);
        }
        m_lstWhisperRecord.Add(chatMsg);
    }

    /// <summary>添加大喇叭消息</summary>
    void InsertChatMsgToHornList(ChatMsgRecord chatMsg)
    {
        // Speaker messages go to both the capped history and the public display queue. The queue
        // is drained only by PopHornMsg, not by this cap.
        if (m_lstHornRecord.Count >= chatOption.ShowSpeakerMsgCount)
        {
            m_lstHornRecord.RemoveAt(0);
        }
        m_lstHornRecord.Add(chatMsg);
        m_lstHornRecordPublic.Add(chatMsg);
    }

    /// <summary>添加公会聊天消息</summary>
    void InsertChatMsgToCompanyList(ChatMsgRecord chatMsg)
    {
        if (m_lstCompanyRecord.Count >= chatOption.nShowWorldMsgCount)
        {
            m_lstCompanyRecord.RemoveAt(0);
        }
        m_lstCompanyRecord.Add(chatMsg);
    }

    /// <summary>
    /// Returns the whisper history for a sender. An empty one is created and registered only when
    /// createIfMissing is true; otherwise an unknown id gives null.
    /// </summary>
    SaveWhisperRecord GetWhisperMsgRecord(long charId, bool createIfMissing)
    {
        SaveWhisperRecord record = null;
        if (!m_dictWhisperRecord.ContainsKey(charId))
        {
            if (!createIfMissing)
            {
                return null;
            }

            record = new SaveWhisperRecord(charId);
            m_dictWhisperRecord.Add(charId, record);
        }
        else
        {
            record = m_dictWhisperRecord[charId];
        }

        return record;
    }
    #endregion
    #region 大喇叭
    /// <summary>
    /// Counts the capped speaker history, not the pending public queue that PopHornMsg drains.
    /// </summary>
    public int HornMsgCount
    {
        get { return m_lstHornRecord.Count; }
    }

    /// <summary>
    /// Removes and returns the oldest queued speaker message, or null when the queue is empty.
    /// </summary>
    public ChatMsgRecord PopHornMsg()
    {
        if (m_lstHornRecordPublic.Count == 0)
        {
            return null;
        }
        ChatMsgRecord msg = m_lstHornRecordPublic[0];
        m_lstHornRecordPublic.RemoveAt(0);

        return msg;
    }
    #endregion
    #region 插入一条聊天消息thrift
    /// <summary>
    /// This is the central entry for every new record. It first measures the message's display
    /// height through the public UI, if that UI exists. It then copies the message into channel
    /// lists according to routing integers from the default ini reader. Finally it tells the open
    /// chat view about it.
    /// </summary>
    void AddChatMsg(ECHAT_CHANNEL eChannel, ChatMsgRecord chatMsg)
    {
        if (null == chatMsg)
        {
            return;
        }
        if (GlobalScriptInstanceMgr.Instance._DynamicUI != null && GlobalScriptInstanceMgr.Instance._DynamicUI.PublicUI != null)
        {
            GUIPublic ui = GlobalScriptInstanceMgr.Instance._DynamicUI.PublicUI;
            chatMsg.height = ui.GetChatMsgHeight(chatMsg);
        }

        int iRoom = 0;
        int iWorld = 0;
        int iCompany = 0;
        // For a message from a given source channel, the ini entries ChatMsgToRoom,
        // ChatMsgToCompany and ChatMsgToWorld under that source's name decide, when greater than
        // 0, whether the message is also stored in the room, company or world list. Defaults
        // differ by source: room messages go to room only, world messages to world only, whisper
        // and speaker messages to all three, and company messages to room and company.
        IniReader reader = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader;
        switch (eChannel)
        {
            case ECHAT_CHANNEL.CHAT_CHANNEL_ROOM:
                // Recv_Chat_Msg is fired only for room and world messages, and before they are
                // stored.
                EventMgr.Instance.FireEvent(EEventType.Recv_Chat_Msg, new ChatMsgParam(ECHAT_CHANNEL.CHAT_CHANNEL_ROOM, chatMsg));
                iRoom = reader.GetInt("ChatMsgToRoom", "Room", 1);
                if (iRoom > 0)
                {
                    //房间消息出现在房间中
                    InsertChatMsgToRoomList(chatMsg);
                }
                iCompany = reader.GetInt("ChatMsgToCompany", "Room", 0);
                if (iCompany > 0)
                {
                    //房间消息出现在公会中
                    InsertChatMsgToCompanyList(chatMsg);
                }
                iWorld = reader.GetInt("ChatMsgToWorld","Room",0);
                if (iWorld > 0)
                {
                    InsertChatMsgToWorldList(chatMsg);
                }
                break;
            case ECHAT_CHANNEL.CHAT_CHANNEL_WORLD:
                EventMgr.Instance.FireEvent(EEventType.Recv_Chat_Msg, new ChatMsgParam(ECHAT_CHANNEL.CHAT_CHANNEL_WORLD, chatMsg));
                // 1.普通世界聊天内容
                iRoom = reader.GetInt("ChatMsgToRoom", "World", 0);
                if (iRoom > 0)
                {
                    InsertChatMsgToRoomList(chatMsg);
                }
                iCompany = reader.GetInt("ChatMsgToCompany", "World", 0);
                if (iCompany > 0)
                {
                    InsertChatMsgToCompanyList(chatMsg);
                }
                iWorld = reader.GetInt("ChatMsgToWorld","World",1);
                if (iWorld > 0)
                {
                    InsertChatMsgToWorldList(chatMsg);
                }
                break;
            case ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER:
                {
                    // A whisper goes into the combined whisper list, then into the sender's own
                    // history, and OnRecvNewMsg then updates the contact list.
                    InsertChatMsgToWhisperList(chatMsg);
                    iRoom = reader.GetInt("ChatMsgToRoom", "Whisper", 1);
                    if (iRoom > 0)
                    {
                        InsertChatMsgToRoomList(chatMsg);
                    }
                    iCompany = reader.GetInt("ChatMsgToCompany", "Whisper", 1);
                    if (iCompany > 0)
                    {
                        InsertChatMsgToCompanyList(chatMsg);
                    }
                    iWorld = reader.GetInt("ChatMsgToWorld", "Whisper", 1);
                    if (iWorld > 0)
                    {
                        InsertChatMsgToWorldList(chatMsg);
                    }
                    AddChatWhisperMsg(chatMsg);
                    OnRecvNewMsg(chatMsg);
                }
                break;
            case ECHAT_CHANNEL.CHAT_CHANNEL_SYSTEM:
                {
                    // System messages stay in the system list and are not routed anywhere else.
                    InsertChatMsgToSystemList(chatMsg);
                }
                break;
            case ECHAT_CHANNEL.CHAT_CHANNEL_SPEAKER:
                {
                    InsertChatMsgToHornList(chatMsg);
                    iRoom = reader.GetInt("ChatMsgToRoom", "Speaker", 1);
                    if (iRoom > 0)
                    {
                        InsertChatMsgToRoomList(chatMsg);
                    }
                    iCompany = reader.GetInt("ChatMsgToCompany", "Speaker", 1);
                    if (iCompany > 0)
                    {
                        InsertChatMsgToCompanyList(chatMsg);
                    }
                    iWorld = reader.GetInt("ChatMsgToWorld", "Speaker", 1);
                    if (iWorld > 0)
                    {
                        InsertChatMsgToWorldList(chatMsg);
                    }
                    // After being stored, speaker messages also fire Chat_AddNewHornMsg; the
                    // company branch fires the same event.
                    EventMgr.Instance.FireEvent(EEventType.Chat_AddNewHornMsg, chatMsg);
                }
                break;
            case ECHAT_CHANNEL.CHAT_CHANNEL_COMPANY:
                {
                    // 公会频道
                    iRoom = reader.GetInt("ChatMsgToRoom", "Company", 1);
                    if (iRoom > 0)
                    {
                        InsertChatMsgToRoomList(chatMsg);
                    }
                    iCompany = reader.GetInt("ChatMsgToCompany", "Company", 1);
                    if (iCompany > 0)
                    {
                        InsertChatMsgToCompanyList(chatMsg);
                    }
                    iWorld = reader.GetInt("ChatMsgToWorld", "Company", 0);
                    if (iWorld > 0)
                    {
                        InsertChatMsgToWorldList(chatMsg);
                    }
                    EventMgr.Instance.FireEvent(EEventType.Chat_AddNewHornMsg, chatMsg);
                }
                break;
        }

        // A whisper is pushed to the open view if it is from the current partner, was sent by this
        // player, or the world channel is on screen. It is also pushed if the whisper channel is
        // open with no partner selected. Any other message is pushed when its channel is the one
        // shown, and speaker messages are also pushed when world or room is shown.
        if (eChannel == ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER)
        {
            // 私聊有UI打开时
            if (CurrChatToCharID == chatMsg.fromCharId || chatMsg.self || ChatChannel == ECHAT_CHANNEL.CHAT_CHANNEL_WORLD)
            {
                EventMgr.Instance.FireEvent(EEventType.Chat_AddNewMsg, chatMsg);
            }
            // 来自默认私聊频道切换
            else if (ChatChannel == ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER && CurrChatToCharID == 0 && string.IsNullOrEmpty(CurrChatToName))
            {
                EventMgr.Instance.FireEvent(EEventType.Chat_AddNewMsg, chatMsg);
            }
        }
        else
        {
            if (ChatChannel == eChannel)//chat new msg
            {
                EventMgr.Instance.FireEvent(EEventType.Chat_AddNewMsg, chatMsg);
            }
            else if (eChannel == ECHAT_CHANNEL.CHAT_CHANNEL_SPEAKER)
            {
                // 大喇叭
                if (ChatChannel == ECHAT_CHANNEL.CHAT_CHANNEL_WORLD || ChatChannel == ECHAT_CHANNEL.CHAT_CHANNEL_ROOM)
                {
                    EventMgr.Instance.FireEvent(EEventType.Chat_AddNewMsg, chatMsg);
                }
            }
        }
    }
    #endregion
    #region 返回
    public void OnReturn()
    {
        CloseChat();
    }
    #endregion
    #region 属性查询
    /// <summary>
    /// True only when the chat UI exists and reports itself shown.
    /// </summary>
    public bool isChatUIActive()
    {
        return (null != m_DynamicUI.ChatUI && m_DynamicUI.ChatUI.IsShow());
    }
    #endregion
    #region 离线聊天
    /// <summary>获取新私聊消息数量</summary>
    public int GetNewWhisperMsgCount()
    {
        // Counts records flagged unread in the combined whisper list, skipping nulls; per-partner
        // histories are not counted.
        int iCount = 0;
        foreach (ChatMsgRecord item in m_lstWhisperRecord)
        {
            if (null == item)
            {
                continue;
            }
            if (item.unread)
            {
                ++iCount;
            }
        }
        return iCount;
    }

    /// <summary>
    /// Appends the whisper to the sender's own history, creating that history if needed, and stamps
    /// lastRecvTime with Time.realtimeSinceStartup. The same whisper cap as the combined list
    /// applies to each sender separately.
    /// </summary>
    void AddChatWhisperMsg(ChatMsgRecord chatMsg)
    {
        SaveWhisperRecord record = GetWhisperMsgRecord(chatMsg.fromCharId, true);
        record.lastRecvTime = Time.realtimeSinceStartup;
        List<ChatMsgRecord> listChatMsg = record.listChatMsgRecord;

        if (listChatMsg.Count >= chatOption.nShowWhisperMsgCount)
        {
            listChatMsg.RemoveAt(0);
        }
        listChatMsg.Add(chatMsg);
    }
    #endregion
    #region 添加本地消息
    /// <summary>添加本地聊天消息</summary>
    public void AddNoticeToChatMsg(ECHAT_CHANNEL ch, string content)
    {
        // Creates a local notice for a chat channel. It needs a controlled player and non-empty
        // content. Channels outside the WORLD..COMPANY range of the enum are ignored, as are the
        // whisper, speaker and system channels.
        if (null == GlobalScriptInstanceMgr.Instance._PlayerControl || null == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
        {
            return;
        }
        if (string.IsNullOrEmpty(content))
        {
            return;
        }
        if (ECHAT_CHANNEL.CHAT_CHANNEL_WORLD > ch || ch > ECHAT_CHANNEL.CHAT_CHANNEL_COMPANY)
        {
            return;
        }
        if (ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER == ch 
            || ECHAT_CHANNEL.CHAT_CHANNEL_SPEAKER == ch 
            || ECHAT_CHANNEL.CHAT_CHANNEL_SYSTEM == ch)
        {
            return;
        }

        // The sender name is the localized system title, or "system" if that text is empty. The
        // record itself is tagged with the system channel, while being routed as ch.
        string szFromName = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.SYS_TIP_TITLE);
        if (String.IsNullOrEmpty(szFromName))
        {
            szFromName = "system";          
        }

        ChatMsgRecord chatMsg = new ChatMsgRecord(szFromName, content, ECHAT_CHANNEL.CHAT_CHANNEL_SYSTEM);

        chatMsg.counter = m_lChatMsgCounter++;

        AddChatMsg(ch, chatMsg);
    }

    public void AddSystemMsg(string strInfo)
    {
        AddNoticeToChatMsg(ECHAT_CHANNEL.CHAT_CHANNEL_SYSTEM, strInfo);
    }
    #endregion
    #region 接收服务器聊天消息
    public void Recv_ChatMsg(Thrift.Protocol.TBase Msg)
    {
        // The Thrift message is cast to the expected server type, so a message of another type
        // throws InvalidCastException.
        ZenmeTec.SCChatMsg scMsg = (ZenmeTec.SCChatMsg)Msg;

        // A positive GuildId replaces the content with the localized recruit text before the
        // record is built.
        if (scMsg.GuildId > 0)
        {
            scMsg.Content = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.Guild_RECRUIT_INFO);
        }

        ChatMsgRecord chatMsg = new ChatMsgRecord(scMsg, true);

        chatMsg.counter = m_lChatMsgCounter++;

        // Scope carries the channel as a number that is cast straight to ECHAT_CHANNEL, so routing
        // in AddChatMsg follows the server's value.
        AddChatMsg((ECHAT_CHANNEL)scMsg.Scope, chatMsg);
    }
    #endregion
    #region 接收私聊thrift
    public void Recv_WhisperMsg(Thrift.Protocol.TBase Msg)
    {
        // Whispers arrive as their own message type and are always routed as whisper.
        ZenmeTec.SCWhisperMsg scMsg = (ZenmeTec.SCWhisperMsg)Msg;
        ChatMsgRecord chatMsg = new ChatMsgRecord(scMsg, true);

        chatMsg.counter = m_lChatMsgCounter++;

        AddChatMsg(ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER, chatMsg);
        // Receiving a whisper also reports the sender as online to any listener.
        EventMgr.Instance.FireEvent(EEventType.UpdatePlayerOnlineState, new PlayerOnlineState(scMsg.FromCharId, true));//私聊也会让人上线
    }
    #endregion
    
    /// <summary>处理新聊天消息数据</summary>
    public void OnRecvNewMsg(ChatMsgRecord msg)
    {
        // Adds or updates the sender in relation contacts, including VIP head and name decals. It
        // flags a new message unless the sender is the current partner, and calls SaveContactInfo
        // only when the sender was not already known. The refreshed contact entry is then sent to
        // the contact list, and selected again when it belongs to the current partner.
        if (null == msg)
        {
            return;
        }

        // 是否本地已记录有这个好友
        bool haveFriend = ChatContactInfoMgr.Instance.HaveContactInfo(EChatType.Relation, msg.fromCharId);

        // haveFriend is read before AddContactInfo, so it reports whether the sender was new.
        ChatContactInfoMgr.Instance.AddContactInfo(EChatType.Relation, msg.fromCharId, msg.fromSex, msg.fromName
            , msg.fromHeaderIcon, DiamondMemberMgr.Instance.GetVipDecalId(msg.fromPlayer, EVipResStyle.Head),
            DiamondMemberMgr.Instance.GetVipDecalId(msg.fromPlayer, EVipResStyle.Name), msg.fromPlayer.VipLevel, msg.fromPlayer.TagId, msg.fromPlayer.GuildName);
        
        // 标记接收到新消息
        if (msg.fromCharId != CurrChatToCharID)
        {
            ChatContactInfoMgr.Instance.SetContactNewMsg(msg);
        }

        if (false == haveFriend)
        {
            ChatContactInfoMgr.Instance.SaveContactInfo(EChatType.Relation);
        }

        // 刷新联系列表
        EChatType chatType = ChatContactInfoMgr.Instance.ChatType;

        // The entry is looked up under the contact type currently shown, not necessarily relation.
        ChatContactInfo contactInfo = ChatContactInfoMgr.Instance.GetContactInfo(chatType, msg.fromCharId);
        // 更新聊天列表
        EventMgr.Instance.FireEvent(EEventType.Chat_UpdateChatToList, new UpdateContact(contactInfo, chatType));

        // 头标记更新
        if (msg.fromCharId == CurrChatToCharID)
        {
            EventMgr.Instance.FireEvent(EEventType.Chat_SelectChatToList, new UpdateContact(contactInfo, chatType));
        }
    }

    #region 接收公告
    /// <summary>接收游戏公告</summary>
    public void Recv_GameNotice(Thrift.Protocol.TBase Msg)
    {
        // The notice text is passed to AddSystemMsg and to AddNoticeToChatMsg for the world
        // channel, then raised as PublicUI_GameNotice.
        ZenmeTec.SCGameNoticeMsg scMsg = (ZenmeTec.SCGameNoticeMsg)Msg;
        // 添加到聊天系统信息中
        AddSystemMsg(scMsg.NoticeInfo);
        // 添加到世界
        AddNoticeToChatMsg(ECHAT_CHANNEL.CHAT_CHANNEL_WORLD, scMsg.NoticeInfo);
        
        EventMgr.Instance.FireEvent(EEventType.PublicUI_GameNotice, scMsg.NoticeInfo);
    }

    /// <summary>接收世界公告-请求见描述</summary>
    public void Recv_WorldNotice(Thrift.Protocol.TBase Msg)
    {
        ZenmeTec.SCWorldNoticeMsg scMsg = (ZenmeTec.SCWorldNoticeMsg)Msg;
        MessageTxt msgTxt = null;
        // The notice text is built from a message id and an argument list. msgTxt is filled by
        // reference but not used further here.
        string szInfo = ClientNetwork.MakeSystemInfo(scMsg.MessageId, scMsg.Argv, ref msgTxt);
        
        AddSystemMsg(szInfo);       // 添加到聊天系统信息中
        AddNoticeToChatMsg(ECHAT_CHANNEL.CHAT_CHANNEL_WORLD, szInfo);
        
        EventMgr.Instance.FireEvent(EEventType.PublicUI_WorldNotice, scMsg);
    }
    #endregion
    #region 发送聊天信息
    /// <summary>
    /// Builds and sends the packet; nothing is sent in offline play. Cooldowns for world, room and
    /// company start when the packet is handed to the network, not on any reply. Speaker and
    /// whisper sends start none.
    /// </summary>
    void SendChatMsg(ECHAT_CHANNEL eChannel, string szContent, string szNameKey)
    {
        if (OfflinePlay.Offline)
        {
            return;
        }
        if (eChannel == ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER)
        {
            ZenmeTec.CSWhisperMsg whisperMsg = new ZenmeTec.CSWhisperMsg();
            // The target is the current partner id plus defWhisperName, which callers set from
            // CurrChatToName just before sending.
            whisperMsg.TargetCharId = CurrChatToCharID;
            whisperMsg.Content = szContent;
            whisperMsg.SoundNameKey = szNameKey;
            whisperMsg.TargetName = defWhisperName;

            m_ClientNetwork.StartSendMsg(whisperMsg);
        }
        else
        {
            ZenmeTec.CSChatMsg chatMsg = new ZenmeTec.CSChatMsg();
            // The channel goes out as its byte value in Scope, the same field Recv_ChatMsg casts
            // back on receipt.
            chatMsg.Scope = (byte)eChannel;
            chatMsg.Content = szContent;
            chatMsg.SoundNameKey = szNameKey;

            m_ClientNetwork.StartSendMsg(chatMsg);
            // 冷却时间
            if (ECHAT_CHANNEL.CHAT_CHANNEL_WORLD == eChannel)
            {
                RecordLastWorldMsgSendTime();
            }
            else if (ECHAT_CHANNEL.CHAT_CHANNEL_ROOM == eChannel)
            {
                // Room sends also start the room cooldown and play this player's Say animation in
                // the room.
                RecordLastRoomMsgSendTime();

                // 如果是房间聊天 还需要处理说话特效
                MatchRoom.Instance.PlayAni(m_PlayerControl.ControlPlayer.CharId, MatchRoom.ERoomAction.Say);
            }
            else if (ECHAT_CHANNEL.CHAT_CHANNEL_SPEAKER == eChannel)
            {
                // 大喇叭不需要冷却
            }
            else if (ECHAT_CHANNEL.CHAT_CHANNEL_COMPANY == eChannel)
            {
                RecordLastCompanyMsgSendTime();
            }
        }
    }
    #endregion
    #region 聊天举报thrift
    /// <summary>
    /// Reports a chat line. The channel must lie in the WORLD..COMPANY range of the enum, the
    /// player id must be positive and the content non-empty; otherwise nothing is sent. The voice
    /// flag travels in Sound.
    /// </summary>
    public void SendReportChat(ECHAT_CHANNEL eChannel, long lPlayerId, string szReportContent, bool isVoice)
    {
        if (ECHAT_CHANNEL.CHAT_CHANNEL_WORLD  > eChannel || ECHAT_CHANNEL.CHAT_CHANNEL_COMPANY < eChannel)
            return;
        if (lPlayerId <= 0 || string.IsNullOrEmpty(szReportContent))
            return;

        ZenmeTec.CSReportChatMsg reportMsg = new ZenmeTec.CSReportChatMsg();
        reportMsg.Scope = (byte)eChannel;
        reportMsg.ReportedCharId = lPlayerId;
        reportMsg.Content = szReportContent;
        reportMsg.Sound = isVoice;

        if (null != m_ClientNetwork)
        {
            m_ClientNetwork.StartSendMsg(reportMsg);
        }
    }
    #endregion
    #region 发送聊天硬需求
    /// <summary>从SoundRecord返回语音输入内容</summary>
    public void OnRecordSoundEnd(string szNameKey, ECHAT_CHANNEL eChannel)
    {
        // Voice input stages an empty text and the recording's name key, then goes through the
        // same checks and cost flow as text.
        m_szStoreMsgContent = string.Empty;
        m_szStoreNameKeyContent = szNameKey;

        ReadySendChatMsg(EChatContentType.EChatVoice, eChannel);
    }

    /// <summary>开始输入文字检测</summary>
    public bool OnTextInputBeginCheck()
    {
        // Both begin checks show tips on failure. They only test; the content is staged later.
        return OnInputBeginCheckImpl(EChatContentType.EChatText, true);
    }

    /// <summary>开始录音检测</summary>
    public bool OnSoundRecordBeginCheck()
    {
        return OnInputBeginCheckImpl(EChatContentType.EChatVoice, true);
    }

    /// <summary>开始输入检测公用函数</summary>
    bool OnInputBeginCheckImpl(EChatContentType type, bool showMsg)
    {
        // Checks run in this order. Voice is refused on the system channel. On the speaker
        // channel, holding a horn item passes at once and skips every later check. Company
        // requires guild membership. Whispering a friend who is offline is refused, while
        // non-friends and partner id 0 pass.
        if (ChatChannel == ECHAT_CHANNEL.CHAT_CHANNEL_SYSTEM)
        {
            if (type == EChatContentType.EChatVoice)
            {
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.SYS_CHANNEL_CHAT_TIP, 2.0f);
                return false;
            }
        }
        if (ChatChannel == ECHAT_CHANNEL.CHAT_CHANNEL_SPEAKER)
        {
            if (GetChatCostItem(ECHAT_CHANNEL.CHAT_CHANNEL_SPEAKER, type))
            {
                return true;
            }
        }
        if (ChatChannel == ECHAT_CHANNEL.CHAT_CHANNEL_COMPANY)
        {
            if (false == GuildLogicMain.Instance.isInGuild)
            {
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.NOT_IN_GUILD_TIP, 2.0f);
                return false;
            }
        }
        if (ChatChannel == ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER)
        {
            if (CurrChatToCharID != 0
                && FriendLogicMain.Instance.HaveThisFriend(CurrChatToCharID)
                && false == FriendLogicMain.Instance.IsFriendOnline(CurrChatToCharID))
            {
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OTHER_OFFLINE, 2.0f);
                return false;
            }
        }
        // 计算点数金钱是否足够
        int iPrice = 0, iPriceType = 0;
        // Cost and shortfall are computed for the current channel, m_ChatChannel. A free send
        // during cooldown is refused with the cooldown tip. A priced send with a positive
        // shortfall is refused with the recharge prompt, while a priced send during cooldown is
        // allowed. Example: world text during cooldown costs nWorldTextCDTimePay diamonds; with a
        // price of 5 and 3 diamonds held, the shortfall is 2 and the check fails.
        bool bCDTime = IsCDTime();
        GetChatCostCold(m_ChatChannel, type, bCDTime, out iPrice, out iPriceType);
        int iLack = ChatRechargeCheck(m_ChatChannel, type, bCDTime);
        // chat free but cd time
        // 免费的时候 但是在冷却时间
        if (!OfflinePlay.Offline
            && 0 == iPrice
            && bCDTime)
        {
            if (showMsg)
            {
                ShowMsgCDTip();
            }
            return false;
        }

        // 不是免费的时候 而且没有足够资源
        if (!OfflinePlay.Offline &&
            0 < iPrice && 0 < iLack)
        {
            if (showMsg)
            {
                ShowNeedRechargeTip(0);
            }
            return false;
        }

        return true;
    }

    public void OnSelectEmotion(string szEmotion)
    {
        // The chosen emotion is placed in the input box through Chat_SetInput rather than sent as
        // a message.
        EventMgr.Instance.FireEvent(EEventType.Chat_SetInput, szEmotion);
    }

    public void OnChatInputOver(string szContent, ECHAT_CHANNEL eChannel)
    {
        // Empty input is ignored, and longer input is cut to its first 50 characters, since
        // Remove(50) keeps indices 0 to 49. So 60 characters are sent as 50. The input box is
        // cleared only when OnTextInputEnd reports success.
        if (szContent.Length < 1)//chat content -> at least one character
        {
            return;
        }

        if (szContent.Length > 50)//text chat input content-> 50 characters
        {
            szContent = szContent.Remove(50);
        }

        if (OnTextInputEnd(szContent, eChannel))
        {
            EventMgr.Instance.FireEvent(EEventType.Chat_ClearInput, string.Empty);
        }
    }

    /// <summary>
    /// Text send path. GM commands are handled first and count as success. Text is then refused
    /// outright with the cooldown tip while the current channel is cooling down, before any cost
    /// check. In builds that are neither dev version, a whisper needs a partner name. Text that
    /// passes is staged with an empty sound key and handed to ReadySendChatMsg.
    /// </summary>
    bool OnTextInputEnd(string szContent, ECHAT_CHANNEL eChannel)
    {
        // GM 工具
        if (GMMgr.Instance.ProcessCommand(szContent))
        {
            return true;
        }

        bool bIsCDTime = IsCDTime();

        if (bIsCDTime)
        {
            ShowMsgCDTip();
            return false;
        }

        // 测试用
        if (ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER == eChannel)
        {
            defWhisperName = CurrChatToName;
            if (!CommonDefines.IsDevVersion() && !CommonDefines.IsDevTest2Version())
            {
                if (null == defWhisperName || 0 == defWhisperName.Length)
                {
                    return false;
                }
            }
        }

        if (szContent.Length < 1)
        {
            return false;
        }

        m_szStoreMsgContent = szContent;
        m_szStoreNameKeyContent = string.Empty;

        return ReadySendChatMsg(EChatContentType.EChatText, eChannel);
    }

    /// <summary>
    /// Reruns the begin checks, then sends at once when GetChatCostItem returns true. That holds
    /// for world, room, whisper and company, and for speaker while a horn item is held. Only the
    /// remaining cases reach the price step. There, a positive price with the opt-out unset opens a
    /// pay prompt whose callback sends later; otherwise the message is sent now.
    /// </summary>
    bool ReadySendChatMsg(EChatContentType type, ECHAT_CHANNEL eChannel)
    {
        if (false == OnInputBeginCheckImpl(type, true))
        {
            return false;
        }

        if (GetChatCostItem(ChatChannel, type))
        {
            if (ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER == eChannel)
            {
                // Whispers in builds that are neither dev version need a partner name. The same
                // check appears in the later send branch, because either branch can lead to a
                // send.
                defWhisperName = CurrChatToName;
                if (!CommonDefines.IsDevVersion() && !CommonDefines.IsDevTest2Version())
                {
                    if (null == defWhisperName || 0 == defWhisperName.Length)
                    {
                        return false;
                    }
                }
            }
            
            SendChatMsg(eChannel, m_szStoreMsgContent, m_szStoreNameKeyContent);
            return true;
        }

        int iPrice = 0, iPriceType = 0;
        GetChatCostCold(m_ChatChannel, type, IsCDTime(), out iPrice, out iPriceType);

        // 如果有钱扣，则未屏蔽提示
        if (!OfflinePlay.Offline &&
            0 < iPrice && 0 == DecMoneySaved)
        {
            // The prompt is asynchronous, so this method returns true before anything is sent.
            // OnPayCheckCallBack sends the staged content if the player accepts.
            ShowMsgPayTip(iPrice, iPriceType);
        }
        else
        {
            // 测试用
            if (ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER == eChannel)
            {
                defWhisperName = CurrChatToName;
                if (!CommonDefines.IsDevVersion() && !CommonDefines.IsDevTest2Version())
                {
                    if (null == defWhisperName || 0 == defWhisperName.Length)
                    {
                        return false;
                    }
                }
            }

            SendChatMsg(eChannel, m_szStoreMsgContent,m_szStoreNameKeyContent);
        }
        return true;
    }

    // 钻石付费次数
    public int ChatRechargeCheck(ECHAT_CHANNEL channel, EChatContentType type, bool bCDTime)
    {
        // Returns the shortfall: the price minus the held amount of the price's currency, so 0 or
        // less means the player has enough. Example: a price of 200 gold with 150 held gives 50.
        // In offline play it returns 0.
        if (OfflinePlay.Offline)
        {
            return 0;
        }

        int iHaveRes = Bag.Instance.Diamond;
        int iHaveGold = Bag.Instance.Gold;

        int iPrice = 0, iPriceType = 0;
        GetChatCostCold(channel, type, bCDTime, out iPrice, out iPriceType);
        
        // 0 is gold, 1 is diamond
        if (iPriceType == 0)
        {
            return iPrice - iHaveGold;
        }
        else
        {
            return iPrice - iHaveRes;
        }
    }

    /// <summary>计算聊天花费</summary>
    public void GetChatCostCold(ECHAT_CHANNEL channel, EChatContentType type, bool bCDTime, out int cost, out int costType)
    {
        // For world, room and company, text is free unless that channel is cooling down, when the
        // CD-time price applies, and voice always costs its voice price. Whisper text is free and
        // whisper voice is priced. All of these are type 1, diamonds. Speaker is type 0, gold. Its
        // price is read from the ini with 200 as the default, then passed through GetShopItemPrice
        // when a controlled player exists. Any other channel costs 0.
        cost = 0;
        costType = 0;

        switch (channel)
        {
            case ECHAT_CHANNEL.CHAT_CHANNEL_WORLD:
                if (EChatContentType.EChatText == type)
                {
                    cost = bCDTime ? chatSetting.nWorldTextCDTimePay : 0;
                }
                else
                {
                    cost = chatSetting.nWorldVoicePay;
                }
                costType = 1;
                break;
            case ECHAT_CHANNEL.CHAT_CHANNEL_ROOM:
                if (EChatContentType.EChatText == type)
                {
                    cost = bCDTime ? chatSetting.nRoomTextCDTimePay : 0;
                }
                else
                {
                    cost = chatSetting.nRoomVoicePay;
                }
                costType = 1;
                break;
            case ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER:
                if (EChatContentType.EChatText == type)
                {
                    cost = 0;
                }
                else
                {
                    cost = chatSetting.nWhisperVoicePay;
                }
                costType = 1;
                break;
            case ECHAT_CHANNEL.CHAT_CHANNEL_SPEAKER:
                IniReader reader = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader;
                if (EChatContentType.EChatText == type)
                {
                    cost = reader.GetInt("Chat", "SpeakerTextPay", 200);
                }
                else
                {
                    cost = reader.GetInt("Chat", "SpeakerVoicePay", 200);
                }
                costType = 0;

                if (null != GlobalScriptInstanceMgr.Instance._PlayerControl && null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
                {
                    cost = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GetShopItemPrice(100, cost);
                }
                break;
            case ECHAT_CHANNEL.CHAT_CHANNEL_COMPANY:
                // 公会频道
                if (EChatContentType.EChatText == type)
                {
                    cost = bCDTime ? chatSetting.CompanyTextCDTimePay : 0;
                }
                else
                {
                    cost = chatSetting.CompanyVoicePay;
                }
                costType = 1;
                break;
        }
    }

    /// <summary>
    /// Decides whether a send skips the pay step. It returns true for world, room, whisper and
    /// company; for speaker only while the bag holds at least one horn item; and false for any
    /// other channel.
    /// </summary>
    public bool GetChatCostItem(ECHAT_CHANNEL channel, EChatContentType type)
    {
        switch (channel)
        {
            case ECHAT_CHANNEL.CHAT_CHANNEL_WORLD:
                return true;
            case ECHAT_CHANNEL.CHAT_CHANNEL_ROOM:
                return true;
            case ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER:
                return true;
            case ECHAT_CHANNEL.CHAT_CHANNEL_SPEAKER:
                if(Bag.Instance.GetPropItemCount(ItemFirstType.ItemFirstType_Horn) > 0)
                {
                    return true;
                }
                return false;
            case ECHAT_CHANNEL.CHAT_CHANNEL_COMPANY:
                {
                    return true;
                }
            default:
                break;
        }
        return false;
    }

    /// <summary>
    /// Sends the staged content on the current channel with no further checks.
    /// </summary>
    public void DelaySendChatMsgForCost()
    {
        SendChatMsg(ChatChannel, m_szStoreMsgContent, m_szStoreNameKeyContent);
    }

    void ShowMsgCDTip()
    {
        MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.CHAT_FREE_BUT_CD, 2.0f);
    }

    void ShowMsgPayTip(int nCost, int type)
    {
        // Type 0 is labelled soft currency and any other type hard currency. The amount and label
        // fill the localized cost text, and the box offers a checkbox whose state reaches
        // OnPayCheckCallBack.
        MESSAGE_ID nDescID = (0 == type) ? MESSAGE_ID.SOFTCURRENCY : MESSAGE_ID.HARDCURRENCY;
        string szDesc = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(nDescID);
        string szMsg = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.CHAT_COST_TIP);
        szMsg = StringFormat.Format(szMsg, nCost.ToString() + szDesc);

        MessageBox.Instance.CreateMsgBoxCheck(szMsg, null, OnPayCheckCallBack, null);
    }

    void ShowNeedRechargeTip(int nNeedGold)
    {
        MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.CHAT_COST_NOT_ENOUGH_RECHARGE_TIP, OnRechargeCallBack, null);
    }

    void OnPayCallBack(bool bOK, object param)
    {
        if (bOK)
        {
            SendChatMsg(ChatChannel, m_szStoreMsgContent, m_szStoreNameKeyContent);
        }
    }

    /// <summary>
    /// On accept, the staged content is sent on the current channel. A ticked box also sets
    /// DecMoneySaved to 1, so later priced sends skip this prompt.
    /// </summary>
    void OnPayCheckCallBack(bool bOK, bool bCheck, object param)
    {
        if (bOK)
        {
            SendChatMsg(ChatChannel, m_szStoreMsgContent, m_szStoreNameKeyContent);
            if (bCheck)
            {
                DecMoneySaved = 1;
            }
        }
    }

    void OnRechargeCallBack(bool bOK, object param)
    {
        if (bOK)
        {
            RechargeSystem.Instance.OpenRechargeUI();
        }
    }

    /// <summary>
    /// True while the current time is before the stored expiry for the current channel; whisper,
    /// speaker and system never cool down. Example: a world send at 100 s with nWorldTextCDTime of
    /// 10 stores 110, so IsCDTime stays true until 110 s.
    /// </summary>
    bool IsCDTime()
    {
        switch (m_ChatChannel)
        {
            case ECHAT_CHANNEL.CHAT_CHANNEL_WORLD:
                return Time.realtimeSinceStartup < m_fLastWorldChatTime;
            case ECHAT_CHANNEL.CHAT_CHANNEL_ROOM:
                return Time.realtimeSinceStartup < m_fLastRoomChatTime;
            case ECHAT_CHANNEL.CHAT_CHANNEL_COMPANY:
                return Time.realtimeSinceStartup < m_fLastCompanyChatTime;
            default:
                break;
        }

        return false;
    }

    /// <summary>记录上次世界聊天发送时间</summary>
    void RecordLastWorldMsgSendTime()
    {
        // Stores the expiry time, now plus the configured cooldown, which IsCDTime compares
        // against.
        m_fLastWorldChatTime = Time.realtimeSinceStartup + chatSetting.nWorldTextCDTime;
    }

    /// <summary>记录上次房间聊天发送时间</summary>
    void RecordLastRoomMsgSendTime()
    {
        m_fLastRoomChatTime = Time.realtimeSinceStartup + chatSetting.nRoomTextCDTime;
    }

    /// <summary>记录上次公会聊天发送时间</summary>
    void RecordLastCompanyMsgSendTime()
    {
        m_fLastCompanyChatTime = Time.realtimeSinceStartup + chatSetting.CompanyTextCDTime;
    }
    #endregion
    #region 聊天好友上线信息相关
    public void QueryOnlineList(EONLINE_QUERY_TYPE eType)
    {
        // Sends the contact ids of the given kind in an online-status query, with the query type
        // as a byte. Nothing is sent when there are no ids.
        List<long> listCharId = ChatContactInfoMgr.Instance.CollectContactId(eType);
        if (null == listCharId || listCharId.Count == 0)
        {
            return;
        }

        ZenmeTec.CSQueryOnlineCharMsg reqMsg = new ZenmeTec.CSQueryOnlineCharMsg();
        reqMsg.Tid = (byte)eType;
        reqMsg.CharIdList = listCharId;

        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(reqMsg);
    }
    #endregion

    #region 表情处理
    public void PushUpKeyboardByEmotion(float height)
    {        
        if (m_DynamicUI.ChatUI != null)
        {
            // Clearing the selected object takes focus off the input field before the chat UI
            // moves up by the emotion panel height; the public UI is moved as well when it exists.
            UICamera.selectedObject = null;
            m_DynamicUI.ChatUI.UpKeyboardByEmotion(height);

        }
        if (m_DynamicUI.PublicUI != null)
        {
            m_DynamicUI.PublicUI.UpKeyboardByEmotion(height);
        }
    }

    /// <summary>
    /// Reverses PushUpKeyboardByEmotion on whichever of the two UIs exist.
    /// </summary>
    public void DownKeyboardByEmotion()
    {       
        if(m_DynamicUI.ChatUI != null)
        {
            m_DynamicUI.ChatUI.DownKeyboardByEmotion();
        }
        if (m_DynamicUI.PublicUI != null)
        {
            m_DynamicUI.PublicUI.DownKeyboardByEmotion();
        }
    }

    /// <summary>
    /// Asks the chat UI, through Chat_SelectInput, to focus its input box.
    /// </summary>
    public void FocusChatInput()//获取输入框的焦点
    {
        EventMgr.Instance.FireEvent(EEventType.Chat_SelectInput, true);
    }

    public void OnDeleteEmotion()
    {
    }
    #endregion
}
