/*
 * Keeps the logged-in character's chat contacts in memory, one list per chat category, and updates
 * them from friend, guild, online-state and action-list events. Every lookup goes through
 * GetContactInfoList, which maps a chat type to its backing list; Dance and Relation read the same
 * list. Adds go through AddContactInfo, which updates an entry with the same charId or appends a
 * new one, and fires a UI event in either case. Saves to ConfigDB take effect only after
 * LoadAllContactInfo has set isLoad. Switching chat type requests an online list, and the reply
 * arrives in OnRecvOnlineIdList, which resets the online flags.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChatContactInfoMgr
{
    /// <summary>
    /// Cap on Dance/Relation list length; AddContactInfo trims from the front when a new entry
    /// pushes the count past it.
    /// </summary>
    private const int MAX_CONTACT_COUNT = 20;
    /// <summary>
    /// Built when the type is first used, so the constructor's event registrations happen once for
    /// this shared instance.
    /// </summary>
    private static readonly ChatContactInfoMgr s_Insance = new ChatContactInfoMgr();
       
    // 聊天对像信息
    private bool                        isLoad          = false;
    private List<ChatContactInfo>       m_listFriendInfo    = new List<ChatContactInfo>();      // 聊天列表 - 双向好友
    private List<ChatContactInfo>       m_listAttentionInfo = new List<ChatContactInfo>();      // 聊天列表 - 关注好友
    /// <summary>
    /// Chat room contacts. They are never loaded or saved, and ClearRoomContact empties them.
    /// </summary>
    private List<ChatContactInfo>       m_roomContactInfo = new List<ChatContactInfo>();        
    private List<ChatContactInfo>       m_listRelationInfo = new List<ChatContactInfo>();       // 聊天列表 - 舞友
    private List<ChatContactInfo>       m_listCompanyInfo = new List<ChatContactInfo>();        // 聊天列表 - 公会会员
    /// <summary>
    /// Max means no category selected yet. GetContactInfoList returns null for it.
    /// </summary>
    private EChatType                   m_eChatType     = EChatType.Max;                    // 聊天类型
       
    /// <summary>
    /// 实例
    /// </summary>
    public static ChatContactInfoMgr Instance
    {
        get
        {
            return s_Insance;
        }
    }
     
     
    /// <summary>
    /// 构造函数
    /// </summary>
    public ChatContactInfoMgr()
    {
        // Each handler receives an untyped object and casts it to the payload type it expects for
        // that event.
        EventMgr.Instance.RegisterEvent(EEventType.RecvOnlineIdList,    new HandleEvent(OnRecvOnlineIdList));       // 接收在线列表
        EventMgr.Instance.RegisterEvent(EEventType.UpdateFriendList,    new HandleEvent(OnFriendListUpdate));       // 聊天列表 - 好友更新
        EventMgr.Instance.RegisterEvent(EEventType.UpdatePlayerOnlineState, new HandleEvent(OnPlayerOnlineState));  // 好友上下线
        EventMgr.Instance.RegisterEvent(EEventType.Guild_MemInfoListUpdate, new HandleEvent(OnCompanyListUpdate));  // 聊天列表 - 公会
        EventMgr.Instance.RegisterEvent(EEventType.Guild_AddMem,        new HandleEvent(OnCompanyListAdd));         // 聊天列表 - 公会
        EventMgr.Instance.RegisterEvent(EEventType.Guild_DelMem,        new HandleEvent(OnCompanyListDelete));      // 聊天列表 - 公会
        EventMgr.Instance.RegisterEvent(EEventType.Guild_Dissolve,      new HandleEvent(OnCompanyListDissolve));    // 聊天列表 - 公会 
    }
     
    /// <summary>
    /// 当前聊天类型，无对应
    /// </summary>
    public EChatType ChatType
    {
        get
        {
            return m_eChatType;
        }
        set
        {
            m_eChatType = value;
        }
    }
     
    /// <summary>
    /// 切换聊天类型
    /// </summary>
    public void SwitchChatType(EChatType eType)
    {
        // Selecting the current type again sends no events and no server query.
        if (ChatType == eType)
            return;
         
        ChatType = eType;
        // The UI is told the new type first, then told to redraw the list, and only then is the
        // online list requested. The reply is handled by OnRecvOnlineIdList, which fires another
        // redraw.
        EventMgr.Instance.FireEvent(EEventType.Chat_ChatToType, eType);     // 通知界面聊天类型更新
        EventMgr.Instance.FireEvent(EEventType.Chat_ChatToList, null);
        EONLINE_QUERY_TYPE SeverQueryType  = GetQueryOnlineType(eType);         // 请求在线列表
        PlayerChat.Instance.QueryOnlineList(SeverQueryType);
    }
     
    /// <summary>
    /// 聊天类型 --> 网络层请求在线类型
    /// </summary>
    public EONLINE_QUERY_TYPE GetQueryOnlineType(EChatType chatType)
    {
        // Room and any other unlisted type fall through to MAX_TYPE.
        EONLINE_QUERY_TYPE queryType    = EONLINE_QUERY_TYPE.MAX_TYPE;
        switch( chatType )
        {
            case EChatType.Friend:          return EONLINE_QUERY_TYPE.ONLINE_LIST_FRIEND;    
            case EChatType.Attention:       return EONLINE_QUERY_TYPE.ONLINE_LIST_ATTENTION;    
            case EChatType.Relation:      return EONLINE_QUERY_TYPE.ONLINE_LIST_RELATION; 
            case EChatType.Dance:       return EONLINE_QUERY_TYPE.ONLINE_LIST_DANCE; 
            case EChatType.Company:     return EONLINE_QUERY_TYPE.ONLINE_LIST_COMPANY;
        }
        return queryType;
    }
     
    /// <summary>
    /// 网络层请求在线类型 --> 聊天类型
    /// </summary>
    public EChatType GetChatType(EONLINE_QUERY_TYPE onlineType)
    {
        // Unknown query types give Max, which GetContactInfoList turns into null.
        EChatType chatType  = EChatType.Max;
        switch( onlineType )
        {
            case EONLINE_QUERY_TYPE.ONLINE_LIST_FRIEND:     return EChatType.Friend;
            case EONLINE_QUERY_TYPE.ONLINE_LIST_ATTENTION:  return EChatType.Attention;
            case EONLINE_QUERY_TYPE.ONLINE_LIST_RELATION:   return EChatType.Relation;
            case EONLINE_QUERY_TYPE.ONLINE_LIST_DANCE:      return EChatType.Dance;
            case EONLINE_QUERY_TYPE.ONLINE_LIST_COMPANY:    return EChatType.Company;
        }
        return chatType;
    }

    /// <summary>
    /// 获取某聊天类型的联系人数量
    /// </summary>
    /// <param name="eType"></param>
    /// <returns></returns>
    public int GetContactCount(EChatType eType)
    { 
        // Dance returns the Relation list's count. Room is counted here, and any unmatched type
        // gives 0.
        if (eType == EChatType.Friend)
        {
            return m_listFriendInfo.Count;
        }
        else if (eType == EChatType.Attention)
        {
            return m_listAttentionInfo.Count;
        }
        else if(eType == EChatType.Room)
        {
            return m_roomContactInfo.Count;
        }
        else if (eType == EChatType.Relation)
        {
            return m_listRelationInfo.Count;
        }
        else if (eType == EChatType.Dance)
        {
            return m_listRelationInfo.Count;
        }
        else if (eType == EChatType.Company)
        {
            return m_listCompanyInfo.Count;
        }
        return 0;
    }
     

    /// <summary>
    /// 获取聊天列表信息
    /// </summary>
    /// <param name="onlineType"></param>
    /// <returns></returns>
    public List<ChatContactInfo> GetContactInfoList(EONLINE_QUERY_TYPE onlineType)
    {
        // An unmapped query type becomes Max, so this returns null.
        EChatType eType     = GetChatType(onlineType);          // 转换为聊天类型
        return GetContactInfoList(eType);
    }

    /// <summary>
    /// 获取聊天列表信息
    /// </summary>
    public List<ChatContactInfo> GetContactInfoList(EChatType eType)
    {
        return GetContactInfoList(eType, false);
    }

    /// <summary>
    /// 获取聊天列表信息，可按需排序
    /// </summary>
    /// <param name="eType"></param>
    /// <param name="sort"></param>
    /// <returns></returns>
    public List<ChatContactInfo> GetContactInfoList(EChatType eType, bool sort)
    {
        // Stays null for Max and any type not matched below. Callers test for null to tell "no
        // such category" apart from an empty list.
        List<ChatContactInfo> lstInfo    = null;

        if (eType == EChatType.Friend)
        {
            lstInfo    = m_listFriendInfo;
        }
        else if (eType == EChatType.Attention)
        {
            lstInfo    = m_listAttentionInfo;
        }
        else if (eType == EChatType.Room)
        {
            lstInfo = m_roomContactInfo;
        }
        else if (eType == EChatType.Relation)
        {
            lstInfo = m_listRelationInfo;
        }
        else if (eType == EChatType.Dance)
        {
            lstInfo = m_listRelationInfo;
        }
        else if (eType == EChatType.Company)
        {
            lstInfo = m_listCompanyInfo;
        }

        // The sort is in place, so it changes the stored list's order for every later reader,
        // including which entry sits at index 0 when AddContactInfo trims.
        if (lstInfo != null && sort == true)
        {
            NGUITools.InsertionSort(lstInfo, ChatContactInfo.CompareLimit);
        }

        return lstInfo;
    }

    /// <summary>
    /// 收集聊天列表Id用以发送上下线请求
    /// </summary>
    public List<long> CollectContactId(EONLINE_QUERY_TYPE onlineType)
    {
        EChatType eType     = GetChatType(onlineType);      // 转换为聊天类型
        return CollectContactId(eType);
    }
     
    /// <summary>
    /// 收集聊天列表Id用以发送上下线请求
    /// </summary>
    public List<long> CollectContactId(EChatType eType)
    {
        // An empty category gives an empty list. An unmapped category returns null below, before
        // this list is used.
        List<long> lstId = new List<long>();
         
        // 依据类型获取聊天列表
        List<ChatContactInfo> lstInfo    = GetContactInfoList(eType);
        if (lstInfo == null)
            return null;

        foreach (var info in lstInfo)
        {
            // Null slots are skipped, so the result can be shorter than the contact list.
            if (info == null)
                continue;

            lstId.Add( info.charId );
        }

        return lstId;
    }
     
    /// <summary>
    /// 获取对像信息
    /// </summary>
    public ChatContactInfo GetContactInfo(EChatType eType, string name)
    {
        List<ChatContactInfo> lstInfo    = GetContactInfoList(eType);
        if (lstInfo == null)
            return null;
         
        // Returns the first entry with that exact name. Later duplicates in the same list are
        // never reached.
        foreach (var info in lstInfo)
        {
            if (info != null && info.name == name)
                return info;
        }
         
        return null;
    }
     
    /// <summary>
    /// 获取对像信息
    /// </summary>
    public ChatContactInfo GetContactInfo(EChatType eType, long charId)
    {
        List<ChatContactInfo> lstInfo    = GetContactInfoList(eType);
        if (lstInfo == null)
            return null;
         
        foreach (var info in lstInfo)
        {
            if (info != null && info.charId == charId)
                return info;
        }
         
        return null;
    }
     
    /// <summary>
    /// 获取对象信息
    /// </summary>
    public ChatContactInfo GetContactInfo(string name)
    { 
        ChatContactInfo info    = null;
        // Tries each integer from 0 up to Max as a chat type, Room included, and returns the match
        // from the lowest one. A person listed under both Friend and Company is found under
        // whichever value is smaller.
        for(int i = 0; i < (int)EChatType.Max; i++)
        {
            info    = GetContactInfo((EChatType)i, name);
            if (info != null)
                return info;
        }
         
        return null;
    }

    /// <summary>
    /// 获取对象信息
    /// </summary>
    /// <param name="charId"></param>
    /// <returns></returns>
    public ChatContactInfo GetContactInfo(long charId)
    {
        ChatContactInfo info    = null;
        // Same search order as the name lookup, but matching on charId.
        for (int i = 0; i < (int)EChatType.Max; i++)
        {
            info    = GetContactInfo((EChatType)i, charId);
            if (info != null)
                return info;
        }

        return null;
    }

     
    /// <summary>
    /// 获取对像信息
    /// </summary>
    public ChatContactInfo GetContactInfo(EChatType eType, long charId, bool createIfMissing)
    {
        List<ChatContactInfo> lstInfo   = GetContactInfoList(eType);
        if (lstInfo != null)
        {
            foreach (var info in lstInfo)
            {
                // Matches on charId only. This is the lookup AddContactInfo, DelContactInfo's
                // callers and the online handlers use to find an existing entry.
                if (info.charId == charId)
                {
                    return info;
                }    
            }
        }
        return null;
    }

    /// <summary>
    /// 添加联系人
    /// </summary>
    public ChatContactInfo AddContactInfo(EChatType eType, long charId, byte sex, string name, string photo, int iVipHead, int iVipName, int iVipLevel, int iTagId, string szGuildName)
    {
        // With no controlled player there is no own charId to compare against, so nothing is added
        // and null is returned. Every caller checks the result for null.
        if( GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer == null )
            return null;

        // 自已不加入列表
        // 聊天室加入不用检查
        if( charId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId && eType != EChatType.Room)
            return null;
         
        // An unmapped type gives a null list here. The new-entry branch then calls Add on it.
        List<ChatContactInfo> lstInfo   = GetContactInfoList(eType);
        ChatContactInfo       chatInfo  = GetContactInfo(eType, charId, false);
        // 更新
        if ( chatInfo != null )
        {
            // An existing entry is updated in place, so references held elsewhere see the new
            // values. lastChatDate, newMsg and online keep their values, except Room, which is
            // forced online.
            chatInfo.charId = charId;
            chatInfo.sex = sex;
            chatInfo.name = name;
            chatInfo.photo = photo;
            if (eType == EChatType.Room)
            {
                chatInfo.online = true;
            }
            chatInfo.iVipHead = iVipHead;
            chatInfo.iVipName = iVipName;
            chatInfo.iVipLevel = iVipLevel;
            chatInfo.iTagId = iTagId;
            chatInfo.szGuildName = szGuildName;
            EventMgr.Instance.FireEvent(EEventType.Chat_UpdateChatToList, new UpdateContact(chatInfo, eType));       // 通知界面更新
        }
        // 添加
        else
        {
            chatInfo                = new ChatContactInfo();
            chatInfo.charId         = charId;
            chatInfo.sex            = sex;
            chatInfo.name           = name;
            chatInfo.photo          = photo;
            chatInfo.iVipHead       = iVipHead;
            chatInfo.iVipName       = iVipName;
            chatInfo.iVipLevel      = iVipLevel;
            chatInfo.iTagId         = iTagId;
            chatInfo.szGuildName    = szGuildName;
            // New entries go on the end, so index 0 holds the oldest surviving addition unless a
            // sorted read has reordered the list.
            lstInfo.Add(chatInfo);

            // 舞伴，最近聊天的列表人数有上限
            if (eType == EChatType.Dance || eType == EChatType.Relation)
            {
                // Example: the list holds 20 contacts and a 21st is added. Count becomes 21, which
                // is over 20, so lstInfo[0] is removed and 20 remain. Only one entry is dropped
                // per add.
                if (lstInfo.Count > MAX_CONTACT_COUNT)
                {
                    lstInfo.Remove(lstInfo[0]);
                }
            }

            if (eType == EChatType.Room)
            {
				chatInfo.online = true;
            }
            // New entries fire Chat_AddChatToList, while updates fire Chat_UpdateChatToList, so
            // the UI can tell a new row from a changed one.
            EventMgr.Instance.FireEvent(EEventType.Chat_AddChatToList, new UpdateContact(chatInfo, eType));         // 通知界面更新
        }
         
         
        return chatInfo;
    }
     
    /// <summary>
    /// 删除对像
    /// </summary>
    public void DelContactInfo(EChatType eType, long charId)
    {
        List<ChatContactInfo> lstInfo   = GetContactInfoList(eType);
        ChatContactInfo       info      = null;
        // Removes only the first entry with a matching charId and fires the delete event with that
        // removed object. The break leaves any later duplicate in place.
        for( int i = 0; i < lstInfo.Count; i++)
        {
            if (lstInfo[i] == null)
                continue;

            info    = lstInfo[i];
            if (info.charId == charId)
            {
                lstInfo.RemoveAt(i);
                EventMgr.Instance.FireEvent(EEventType.Chat_DelChatToList, new UpdateContact(info, eType));         // 通知界面更新
                break;
            }
        }
    }
     
    /// <summary>
    /// 判断某一人是否在联系列表
    /// </summary>
    public bool HaveContactInfo(EChatType eType, long charId)
    {
        // Goes through the charId lookup in one category; it does not search the other lists.
        return null == GetContactInfo(eType, charId, false) ? false : true;
    }
     
    /// <summary>
    /// 设置最新消息状态
    /// </summary>
    public void SetContactNewMsg(ChatMsgRecord msg)
    {
        if( msg == null )
            return;
         
        ChatContactInfo   info      = null;
         
        // 所有类型都要更新
        for (int i = 0; i < (int)EChatType.Max; i++)
        {
            info = GetContactInfo((EChatType)i, msg.fromCharId);
            if (info != null)
            {
                // Messages you sent yourself update the timestamps but do not raise the unread
                // flag.
                if (!msg.self)
                {
                    info.newMsg = true;
                }
                // realtimeSinceStartup is seconds since the application started and ignores time
                // scale. lastChatDate is wall-clock time.
                info.newMsgTime = Time.realtimeSinceStartup;
                info.lastChatDate = System.DateTime.Now;        // 最近聊天日期
            }
        }
    }
     
    /// <summary>
    /// 将存盘的联系人加入到内存，在角色进入游戏场景时调用
    /// </summary>
    private void LoadContactInfo(EChatType eType)
    {
        // Room contacts are never stored, so there is nothing to load for them.
        if (eType == EChatType.Room)
            return;

        if (eType >= EChatType.Max)
            return;

        if (null == GlobalScriptInstanceMgr.Instance._PlayerControl || null == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
            return;
         
        // 最近聊天的总数 
        ChatContactInfo chatInfo    = null;
        int             iLocalCount = 0;        // 当前聊天人数
        // The count key is per character and per category. For example, charId 1001 and Friend
        // gives "1001_Friend_Count".
        string sKey                 = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId.ToString() + "_" + eType.ToString() + "_Count";
        string sCount = string.Empty;
        sCount = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_CONTACT_INFO, sKey);
        // A missing or unparsable value leaves iLocalCount at 0, so nothing is loaded.
        int.TryParse( sCount, out iLocalCount );

        // Reads entries by index 0..count-1, the same contiguous indices SaveContactInfo writes.
        for ( int i = 0; i < iLocalCount; i++ )
        {
            chatInfo = ConfigDB.ReadChatContactInfo(i, eType);
            // Drops unreadable slots and your own character. Saving already skips yourself, so
            // this only catches data written under other conditions.
            if ( chatInfo == null || chatInfo.charId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId )
            {
                chatInfo    = null;            // 自已不要加入列表
                continue;
            }

            System.DateTime dtLastDate = chatInfo.lastChatDate.AddDays( PlayerChat.Instance.chatOption.nSaveContactDay );

            if (string.IsNullOrEmpty(chatInfo.name))
            {
                ClientLog.Instance.LogError("There is a contact info have no name, char id = " + chatInfo.charId);
            }

            // 存储
            ChatContactInfo loadedInfo = AddContactInfo(eType, chatInfo.charId, chatInfo.sex, chatInfo.name,chatInfo.photo, chatInfo.iVipHead, chatInfo.iVipName, chatInfo.iVipLevel, chatInfo.iTagId, chatInfo.szGuildName);
            if (loadedInfo != null)
                loadedInfo.lastChatDate = chatInfo.lastChatDate;
            chatInfo    = null;
        }
    }
     
    /// <summary>
    /// 将数据存盘
    /// </summary>
    public void SaveContactInfo(EChatType eType)
    {
        // 聊天相关数据还没实例化
        if( isLoad == false )
            return;
         
        if (eType == EChatType.Room)
            return;
        if (eType >= EChatType.Max)
            return;

        if (null == GlobalScriptInstanceMgr.Instance._PlayerControl || null == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
            return;

        int             iSaveCount = 0;         // 存储数量
        List<ChatContactInfo>   lstInfo = GetContactInfoList(eType);
        // Entries are written under a running index that only counts stored ones. For example, [A,
        // self, B] saves A at 0 and B at 1 with count "2", so LoadContactInfo's 0..count-1 loop
        // finds no gaps.
        for( int i = 0; i < lstInfo.Count; i++ )
        {
            if (lstInfo[i].charId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId)
                continue;       // 自已，不存储

            ConfigDB.SaveChatContactInfo(lstInfo[i], eType, iSaveCount);
            iSaveCount++;
        }
         
        // 最近聊天的总数 
        int iLocalCount = iSaveCount;
        string sKey     = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId.ToString() + "_" + eType.ToString() + "_Count";
        // The count is written after the entries. An emptied list saves "0", and any entries
        // stored under higher indices are no longer read.
        ConfigDB.SaveDataString(RRM_SAVEDATA.RRM_CONTACT_INFO, sKey, iLocalCount.ToString());
    }
     
    /// <summary>
    /// 将存盘的联系人数据加入内存
    /// </summary>
    public void LoadAllContactInfo()
    {
        if (null == GlobalScriptInstanceMgr.Instance._PlayerControl || null == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
            return;
         
        // Calls LoadContactInfo with each integer type below Max. Room is skipped inside that
        // method.
        for (int i = 0; i < (int)EChatType.Max; i++)
        {
            LoadContactInfo((EChatType)i);
        }
         
        // 聊天相关数据已实例化
        isLoad  = true;
    }
     
    /// <summary>
    /// 存储联系人到存盘
    /// </summary>
    public void SaveAllContactInfo()
    {
        if( isLoad == false )
            return;
         
        if (null == GlobalScriptInstanceMgr.Instance._PlayerControl || null == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
            return;
         
        // Saves each category separately. Dance and Relation each write the shared list under
        // their own key.
        for (int i = 0; i < (int)EChatType.Max; i++)
        {
            SaveContactInfo((EChatType)i);
        }
    }
     
    /// <summary>
    /// 加入舞友列表
    /// </summary>
    /// <param name="msg"></param>
    public void Recv_AddActionListMsg(ZenmeTec.SCAddActionListMsg msg)
    {
        // Merges the stored Relation contacts into memory before the add, so the save that follows
        // writes them together with the new one instead of replacing them.
        LoadContactInfo(EChatType.Relation);       // 防止没有存盘信息

        // VIP head and name decoration ids come from DiamondMemberMgr, looked up from the card
        // info.
        int icurHeadId  = DiamondMemberMgr.Instance.GetVipDecalId(msg.TargetCardInfo, EVipResStyle.Head);
        int icurNameId  = DiamondMemberMgr.Instance.GetVipDecalId(msg.TargetCardInfo, EVipResStyle.Name);

        AddContactInfo(EChatType.Relation, msg.TargetCardInfo.CharId, msg.TargetCardInfo.Sex, msg.TargetCardInfo.Name, msg.TargetCardInfo.HeadIconId, icurHeadId, icurNameId, msg.TargetCardInfo.VipLevel, msg.TargetCardInfo.TagId, msg.TargetCardInfo.GuildName);
        SaveContactInfo(EChatType.Relation);
    }
     
     
    /// <summary>
    /// 接收到在线上表
    /// </summary>
    private void OnRecvOnlineIdList(System.Object param)
    {
        ZenmeTec.SCOnlineFriendListMsg  msg = (ZenmeTec.SCOnlineFriendListMsg)param;
        if( msg == null )
            return;
         
        EChatType           eChatType   = EChatType.Friend;
        // Tid picks the category, and an unrecognised Tid ends handling without touching any list.
        // The initial Friend value is always overwritten or abandoned.
        if (msg.Tid == (int)EONLINE_QUERY_TYPE.ONLINE_LIST_FRIEND)
        {
            eChatType       = EChatType.Friend;
        }
        else if (msg.Tid == (int)EONLINE_QUERY_TYPE.ONLINE_LIST_ATTENTION)
        {
            eChatType       = EChatType.Attention;
        }
        else if (msg.Tid == (int)EONLINE_QUERY_TYPE.ONLINE_LIST_RELATION)
        {
            eChatType       = EChatType.Relation;
        }
        else if (msg.Tid == (int)EONLINE_QUERY_TYPE.ONLINE_LIST_DANCE)
        {
            eChatType       = EChatType.Dance;
        }
        else if (msg.Tid == (int)EONLINE_QUERY_TYPE.ONLINE_LIST_COMPANY)
        {
            eChatType       = EChatType.Company;
        }
        else
        {
            return;
        }
         
        // 更新聊天列表
        List<ChatContactInfo>   lstContact  = GetContactInfoList(eChatType);
        if (lstContact != null)
        {
            // Every contact in the category is first marked offline and out of room, so anyone
            // missing from the reply ends up offline.
            foreach (var info in lstContact)
            {
                info.online     = false;
                info.inRoom     = false;
            }
        }
         
        // 联系人在线
        if (msg.OnlineFriendCharIdList != null)
        {
            foreach (var id in msg.OnlineFriendCharIdList)
            {
                // Ids that are not already contacts in this category are ignored; the reply never
                // adds entries.
                ChatContactInfo info = GetContactInfo(eChatType, id ,false);
                if (info != null)
                    info.online = true;
            }
        }

        // 联系人有没在聊天室里面
        if (msg.OnlineFriendRomeIdList != null)
        {
            foreach (var queryid in msg.OnlineFriendRomeIdList.Keys)
            {
                ChatContactInfo info = GetContactInfo(eChatType, queryid, false);
                // A contact counts as in a room only when its dictionary value is above 0.
                if (info != null && msg.OnlineFriendRomeIdList[queryid] > 0)
                {
                    if (info != null)
                        info.inRoom = true;
                }

            }
        }
         
         
        // 通知界面更新
        EventMgr.Instance.FireEvent(EEventType.Chat_ChatToList, null);
    }

    /// <summary>
    /// 好友列表变化
    /// </summary>
    public void OnFriendListUpdate(System.Object param)
    {
        FriendListUpdate info = (FriendListUpdate)param;
        if (info == null || info.listFriend == null)
            return;
         
        // Only updates typed Unset or Friend are handled here.
        if ( info.type != EFriendType.Unset && info.type != EFriendType.Friend )
            return;
         
        foreach (var item in info.listFriend)
        {
            if (item == null)
                continue;

            // 重新分类保存
            EChatType eAddType  = item.twoWay == true ? EChatType.Friend : EChatType.Attention;
            EChatType eDelType  = item.twoWay == true ? EChatType.Attention : EChatType.Friend;
             
            DelContactInfo(eDelType, item.BusinessCardInfo.CharId);                 // 删除以前的
            ChatContactInfo       _info    = AddContactInfo(eAddType, item.BusinessCardInfo.CharId, item.BusinessCardInfo.Sex, item.BusinessCardInfo.Name, item.BusinessCardInfo.HeadIconId, DiamondMemberMgr.Instance.GetVipDecalId(item.BusinessCardInfo, EVipResStyle.Head), DiamondMemberMgr.Instance.GetVipDecalId(item.BusinessCardInfo, EVipResStyle.Name), item.BusinessCardInfo.VipLevel, item.BusinessCardInfo.TagId, item.BusinessCardInfo.GuildName);     // 添加另一个
            if (_info != null)
            {
                // The add or update event from AddContactInfo fires before the online flag is set,
                // so this second event carries the online state to the UI.
                _info.online    = item.Online;
                EventMgr.Instance.FireEvent(EEventType.Chat_UpdateChatToList, new UpdateContact(_info, eAddType));  // 通知界面更新
            }
        }

        // Both lists are saved, since an entry may have moved from one to the other.
        SaveContactInfo(EChatType.Friend);
        SaveContactInfo(EChatType.Attention);
    }

    /// <summary>
    /// 公会成员列表
    /// </summary>
    public void OnCompanyListUpdate(System.Object param)
    {
        List<ZenmeTec.GuildMemInfo> list    = (List<ZenmeTec.GuildMemInfo>)param;
        if (list == null)
            return;
         
        // Each member is added or updated. Your own character is skipped by AddContactInfo, so
        // cinfo can be null.
        foreach (var item in list)
        {
            if (item == null || item.PlayBaseInfo == null)
                continue;

            ZenmeTec.PlayerBaseInfo  _info    = item.PlayBaseInfo;
            int icurHeadId = DiamondMemberMgr.Instance.GetVipDecalId(_info, EVipResStyle.Head);
            int icurNameId = DiamondMemberMgr.Instance.GetVipDecalId(_info, EVipResStyle.Name);

            ChatContactInfo       cinfo    = AddContactInfo(EChatType.Company, _info.CharId, _info.Sex, _info.Name, _info.HeadIcon, icurHeadId, icurNameId, _info.VipLevel, _info.TagId, _info.GuildName);
            if (cinfo != null)
            {
                EventMgr.Instance.FireEvent(EEventType.Chat_UpdateChatToList, new UpdateContact(cinfo, EChatType.Company));  // 通知界面更新
            }
        }
        SaveContactInfo(EChatType.Company);
    }

    /// <summary>
    /// 公会成员列表 - 增加
    /// </summary>
    public void OnCompanyListAdd(System.Object param)
    {
        // A direct cast, so the payload must be a GuildMemInfo or null.
        ZenmeTec.GuildMemInfo item =(ZenmeTec.GuildMemInfo)param;

        if (item == null || item.PlayBaseInfo == null)
            return;
         
        ZenmeTec.PlayerBaseInfo  _info    = item.PlayBaseInfo;
        int icurHeadId = DiamondMemberMgr.Instance.GetVipDecalId(_info, EVipResStyle.Head);
        int icurNameId = DiamondMemberMgr.Instance.GetVipDecalId(_info, EVipResStyle.Name);

        ChatContactInfo       cinfo    = AddContactInfo(EChatType.Company, _info.CharId, _info.Sex, _info.Name, _info.HeadIcon, icurHeadId, icurNameId, _info.VipLevel, _info.TagId, _info.GuildName);
        if (cinfo != null)
        {
            EventMgr.Instance.FireEvent(EEventType.Chat_UpdateChatToList, new UpdateContact(cinfo, EChatType.Company));  // 通知界面更新
        }
        SaveContactInfo(EChatType.Company);
    }

    /// <summary>
    /// 公会成员列表 - 刪除
    /// </summary>
    public void OnCompanyListDelete(System.Object param)
    {
        // Unboxing cast: the event payload must be a boxed long.
        long charId     = (long)param;

        // 自已删除
        if (null != GlobalScriptInstanceMgr.Instance._PlayerControl && null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer
            && charId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId)
        {
            // When the removed member is yourself, the whole guild list is emptied as if the guild
            // were dissolved. The delete below then finds nothing, because your own id is never
            // added.
            OnCompanyListDissolve(null);        // 解散
        }
        DelContactInfo(EChatType.Company, charId);
        SaveContactInfo(EChatType.Company);
    }

    /// <summary>
    /// 公会成员列表 - 解散
    /// </summary>
    public void OnCompanyListDissolve(System.Object param)
    {
        List<ChatContactInfo> lstInfo = GetContactInfoList(EChatType.Company);
        if (lstInfo != null)
        {
            // Walks backward because DelContactInfo removes from this same list. Removing index i
            // leaves indices below i unchanged. Each removal fires its own delete event.
            for (int i = (lstInfo.Count - 1); i >= 0; i--)
            {
                ChatContactInfo info = lstInfo[i];
                if (info == null)
                    continue;

                DelContactInfo(EChatType.Company, info.charId);
            }
        }

        // With the list empty, this saves a count of 0.
        SaveContactInfo(EChatType.Company);
    }

    /// <summary>
    /// 好友上下线
    /// </summary>
    public void OnPlayerOnlineState(System.Object param)
    {
        PlayerOnlineState info      = param as PlayerOnlineState;
        if (info == null)
            return;
         
        // A charId of 0 is ignored.
        if (info.charId == 0)
            return;
         
        ChatContactInfo contact = null;
        // The flag is updated in every category that holds the player.
        for (int i = 0; i < (int)EChatType.Max; i++)
        {
            contact = GetContactInfo((EChatType)i, info.charId, false);
            if (contact != null)
            {
                contact.online  = info.online;
            }
        }
         
        // Only the currently shown category gets a row update event. The position refresh after it
        // fires even when the player is in no list.
        contact = GetContactInfo(ChatType, info.charId, false);
        if (contact != null)
        {
            EventMgr.Instance.FireEvent(EEventType.Chat_UpdateChatToList, new UpdateContact(contact, ChatType));      // 通知界面上下线变化
        }
         
        EventMgr.Instance.FireEvent(EEventType.Chat_RefreshChatToListPostion, null);
         
    }

    /// <summary>
    /// 清空聊天室联系人列表
    /// </summary>
    public void ClearRoomContact()
    {
        // No UI event is fired and nothing is saved. Room contacts are never persisted.
        m_roomContactInfo.Clear();
    }
}
