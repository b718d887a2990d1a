/*
 * Client-side guild state and network glue for a Unity game. It caches the local player's guild
 * record and own guild properties, plus three paged lists: guilds, guild members and join
 * applicants. It forwards changes to the guild main window only while that window shows the
 * matching board. Send_ methods build request messages and hand them to the network sender. Recv_
 * methods merge server replies into the caches by guild id or character id, and button callbacks
 * reset paging state and issue requests. Paging advances only when a reply's start index equals
 * the expected one, and a per-list flag holds back a second "load more" until a page arrives.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ZenmeTec;
using System;

/// <summary>
/// 1.我的工会
/// 2.工会列表
/// </summary>
public class GuildLogicMain
{
    /// <summary>
    /// 公会抽猜参数标记
    /// </summary>
    public static string GuildRecruitParamFlag = "Guild";

    /// <summary>
    /// Backing field for Instance; stays null until the first access builds and initialises the
    /// single object.
    /// </summary>
    private static GuildLogicMain s_Instance = null;
    /// <summary>
    /// Chooses which list the member board shows, GuildMember or ApplyList. It starts at Max, under
    /// which GuildMemListMaxCount returns 0 and UpdateGuildMemList pushes neither list.
    /// OpenGuildMainUI and the two list buttons set it.
    /// </summary>
    private GuildMemList_ShowType m_GuildMemShowType = GuildMemList_ShowType.Max;

    private ClientDataLoader m_ClientLoader = null;
    /// <summary>
    /// UI manager found in Init. The UI calls in this class go through its GuildMainUI and check
    /// both for null first, so the cached state still updates when the window is closed.
    /// </summary>
    private DynamicUI m_DynamicUI = null;


    //--------------------------------------------------
    //工会列表
    private List<ZenmeTec.GuildBaseInfo> m_GuildInfoList = new List<ZenmeTec.GuildBaseInfo>();
    /// <summary>
    /// Index of the next guild-list entry to request. Recv_SCGuildListResultMsg advances it only
    /// when a reply's StartIndex equals it, and AskMoreGuildList pages from it.
    /// </summary>
    private int m_nGuildListStartIndex = 0;
    /// <summary>
    /// Total guild count reported by the last in-order guild-list page; 0 after any reset.
    /// </summary>
    private int m_nGuildListMaxCount = 0;
    /// <summary>
    /// Sort type of the cached guild list, taken only from an in-order reply. Max means no list is
    /// adopted yet, so the next sort click or reply is treated as a change.
    /// </summary>
    private GuildSortType m_GuildQueryType = GuildSortType.Max;

    //--------------------------------------------------
    //自己的工会信息
    private BitArray m_MyFlags = null;
    /// <summary>
    /// Null means the player is not in a guild; isInGuild, GuildName, GuildLevel and the counter
    /// getters all hinge on it.
    /// </summary>
    private ZenmeTec.GuildBaseInfo m_MyGuildInfo = null;
    /// <summary>
    /// The player's own values inside the guild (degree, donation, guild gold, last sign-in).
    /// Recv_SCUpdateGuildPropertyMsg fills it field by field, and it is replaced by an empty
    /// message when the player leaves a guild.
    /// </summary>
    private ZenmeTec.SCUpdateGuildPropertyMsg m_MyGuildProperty = new SCUpdateGuildPropertyMsg();

    //--------------------------------------------------
    //工会成员列表
    private List<ZenmeTec.GuildMemInfo> m_GuildMemInfoList = new List<ZenmeTec.GuildMemInfo>();
    /// <summary>
    /// Next member-list index expected from the server. It is reset to 0 when a reply with
    /// StartIndex 0 arrives.
    /// </summary>
    private int m_nGuildMemListStartIndex = 0;
    private int m_nGuildMemListMaxCount = 0;
    /// <summary>
    /// True while a member-list page is awaited; cleared when an in-order member page arrives.
    /// </summary>
    private bool m_bAskMoreGuildMemberList = false;

    /// <summary>
    /// Applicant list, paged like the member list but with its own index, total and flag. The
    /// member board shows it when m_GuildMemShowType is ApplyList.
    /// </summary>
    private List<ZenmeTec.GuildMemInfo> m_ApplyInfoList = new List<ZenmeTec.GuildMemInfo>();
    private int m_nApplyListStartIndex = 0;
    private int m_nApplyListMaxCount = 0;
    private bool m_bAskMoreApplyList = false;
    /// <summary>
    /// Blocks AskMoreGuildList from sending again until a non-empty in-order guild page arrives or
    /// DestroyUIFinish resets it.
    /// </summary>
    private bool m_bAskMoreGuildList = false;
    //---------------------------------------------------------------//

    private GuildLogicMain()
    {
        // Business-card replies reach OnQueryMemberBusinessCard through this event registration,
        // which lasts as long as the object is registered.
        EventMgr.Instance.RegisterEvent(EEventType.BusinessCardInfo, OnQueryMemberBusinessCard);        
    }

    ~GuildLogicMain()
    {
        // Removes the registration made in the constructor.
        EventMgr.Instance.UnRegisterEvent(EEventType.BusinessCardInfo, OnQueryMemberBusinessCard);
    }

   

    public static GuildLogicMain Instance
    {
        get
        {
            // Lazy creation: the first caller constructs the object and runs Init once. Later
            // callers get the same object even if Init found nothing.
            if (s_Instance == null)
            {
                s_Instance = new GuildLogicMain();
                s_Instance.Init();
            }

            return s_Instance;
        }
    }

    /// <summary>
    /// 初始化函数，直接获得一些点
    /// </summary>
    void Init()
    {
        // Looks up the shared logic object by its absolute scene path. If it is missing,
        // m_DynamicUI stays null and UI updates are skipped from then on, because Init is not run
        // again.
        GameObject goGameLogic = GameObject.Find("/CommonScript/GameLogic");
        if (null != goGameLogic)
        {
            m_ClientLoader = goGameLogic.GetComponent<ClientDataLoader>();
            m_DynamicUI = goGameLogic.GetComponent<DynamicUI>();
        }
    }

    public GuildMemList_ShowType GuildMemShowType
    {
        get { return m_GuildMemShowType; }
    }

    /// <summary>
    /// 是否在工会内
    /// </summary>
    public bool isInGuild
    {
        get
        {
            // Membership is inferred purely from whether a guild record is cached.
            // Recv_SCMyGuildInfoResultMsg sets it or clears it.
            return (null != m_MyGuildInfo);
        }
    }

    /// <summary>
    /// 公会名字
    /// </summary>
    public string GuildName
    {
        // Only valid while isInGuild is true; reading with no guild record dereferences null.
        get { return m_MyGuildInfo.GuildName; }
        // Writing the name also copies it onto the controlled player's GuildName, when a player
        // exists, so the name shown on the character matches.
        set {
            m_MyGuildInfo.GuildName = value;
            if (null != GlobalScriptInstanceMgr.Instance._PlayerControl && null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
            {
                GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GuildName = m_MyGuildInfo.GuildName;
            }
        }
    }

    /// <summary>
    /// 公会等级
    /// </summary>
    public int GuildLevel
    {
        // Only valid while isInGuild is true.
        get { return m_MyGuildInfo.Level; }
    }

    /// <summary>
    /// CSQueryGuildListMsg
    /// </summary>
    /// <param name="nStartIndex"></param>
    /// <param name="nCount"></param>
    public void Send_CSQueryGuildListMsg(int nStartIndex, short nCount, GuildSortType type)
    {
        // nCount is a short. Callers here ask for 20 entries when a sort is chosen and 10 when
        // paging.
        ZenmeTec.CSQueryGuildListMsg sendData = new ZenmeTec.CSQueryGuildListMsg();
        sendData.StartIndex = nStartIndex;
        sendData.Count = nCount;
        sendData.QueryType = type;

        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(sendData);
    }

    /// <summary>
    /// CSMyApplyGuildListMsg
    /// </summary>
    public void Send_CSMyApplyGuildListMsg()
    {
        // Requests the guilds the player has applied to. OnMyApplyGuildsClick uses it in place of
        // a sorted list query.
        ZenmeTec.CSMyApplyGuildListMsg sendData = new ZenmeTec.CSMyApplyGuildListMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(sendData);
    }

    /// <summary>
    /// CSQueryMyGuilInfoMsg
    /// </summary>
    public void Send_CSQueryMyGuildInfoMsg()
    {
        ZenmeTec.CSQueryMyGuildInfoMsg sendData = new ZenmeTec.CSQueryMyGuildInfoMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(sendData);
    }

    /// <summary>
    /// CSQueryApplyListMsg
    /// </summary>
    public void Send_CSQueryApplyListMsg(int nStartIndex, short nCount)
    {
        // Callers here request 20 entries when the applicant board opens and 10 when paging.
        ZenmeTec.CSQueryApplyListMsg sendData = new ZenmeTec.CSQueryApplyListMsg();
        sendData.StartIndex = nStartIndex;
        sendData.Count = nCount;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(sendData);
    }

    /// <summary>
    /// CSAllowJoinGuildMsg
    /// </summary>
    /// <param name="nCharId"></param>
    public void Send_CSAllowJoinGuildMsg(long nCharId)
    {
        ZenmeTec.CSAllowJoinGuildMsg sendData = new ZenmeTec.CSAllowJoinGuildMsg();
        // Approves the applicant with this character id. OnAgreeJoinGuildClick removes the
        // applicant locally before calling it.
        sendData.AllowCharId = nCharId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(sendData);
    }

    /// <summary>
    /// CSModifyNoticeMsg
    /// </summary>
    /// <param name="szNotice"></param>
    public void Send_CSModifyGuildNoticeMsg(string szNotice)
    {
        ZenmeTec.CSModifyNoticeMsg sendData = new ZenmeTec.CSModifyNoticeMsg();
        // Only NoticeBoard is set; other fields of the message keep their defaults.
        sendData.NoticeBoard = szNotice;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(sendData);
    }

    /// <summary>
    /// 修改公会Icon
    /// </summary>
    /// <param name="szIcon"></param>
    public void Send_CSModifyGuildIconMsg(string szIcon)
    {
        // Sends the same notice-modify message type as the notice edit, but with only HeadIcon
        // set. OnUploadGuildIconCallBack passes the uploaded file's server name here.
        ZenmeTec.CSModifyNoticeMsg sendData = new ZenmeTec.CSModifyNoticeMsg();
        sendData.HeadIcon = szIcon;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(sendData);
    }

    /// <summary>
    /// CSTransferDegreeMsg
    /// </summary>
    /// <param name="nCharId"></param>
    public void Send_CSTransferDegreeMsg(long nCharId)
    {
        // Hands leadership to nCharId. The resulting degree change arrives through
        // Recv_SCGuildTransferLeaderMsg.
        ZenmeTec.CSTransferDegreeMsg sendData = new ZenmeTec.CSTransferDegreeMsg();
        sendData.TransferCharId = nCharId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(sendData);
    }

    /// <summary>
    /// CSGuildKickPlayerMsg
    /// </summary>
    /// <param name="nCharId"></param>
    public void Send_CSGuildKickPlayerMsg(long nCharId)
    {
        ZenmeTec.CSGuildKickPlayerMsg sendData = new ZenmeTec.CSGuildKickPlayerMsg();

        // OnSureKickMember calls this only after the confirmation box returns OK and the id is
        // non-zero.
        sendData.KickCharId = nCharId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(sendData);
    }

    /// <summary>
    /// CSAddApplyListMsg
    /// </summary>
    /// <param name="nGuildId"></param>
    public void Send_CSAddApplyListMsg(long nGuildId)
    {
        ZenmeTec.CSAddApplyListMsg sendData = new ZenmeTec.CSAddApplyListMsg();
        // OnApplyJoinClick first rejects full guilds (LimitCount <= MemberCount) before calling
        // this.
        sendData.GuildId = nGuildId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(sendData);
    }

    /// <summary>
    /// CSQuitGuildMsg
    /// </summary>
    public void Send_CSQuitGuildMsg()
    {
        // Sent only after the quit confirmation in OnSureQuitGuild.
        ZenmeTec.CSQuitGuildMsg sendData = new ZenmeTec.CSQuitGuildMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(sendData);
    }

    /// <summary>
    /// CSGuildCreateMsg
    /// </summary>
    /// <param name="szGuildName"></param>
    /// <param name="szNotice"></param>
    public void Send_CSGuildCreateMsg(string szGuildName, string szNotice)
    {
        ZenmeTec.CSGuildCreateMsg sendData = new ZenmeTec.CSGuildCreateMsg();
        // Name and notice are passed through unchecked here.
        sendData.GuildName = szGuildName;
        sendData.NoticeBoard = szNotice;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(sendData);
    }

    /// <summary>
    /// CSGuildRemoveApplyMsg
    /// </summary>
    /// <param name="nGuildId"></param>
    public void Send_CSGuildRemoveApplyMsg(long nGuildId)
    {
        ZenmeTec.CSGuildRemoveApplyMsg sendData = new ZenmeTec.CSGuildRemoveApplyMsg();
        // Withdraws an application. OnNotApplyJoinClick updates the local list before sending it.
        sendData.GuildId = nGuildId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(sendData);
    }

    /// <summary>
    /// Send_CSGuildReuseApplyMsg
    /// </summary>
    /// <param name="nCharId"></param>
    public void Send_CSGuildReuseApplyMsg(long nCharId)
    {
        ZenmeTec.CSGuildReuseApplyMsg sendData = new ZenmeTec.CSGuildReuseApplyMsg();
        // Declines an applicant; sent from OnDisAgreeJoinGuildClick after the applicant is removed
        // locally.
        sendData.CharId = nCharId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(sendData);
    }

    /// <summary>
    /// CSAgreeJoinGuildMsg
    /// </summary>
    /// <param name="nGuildId"></param>
    /// <param name="bAgree"></param>
    public void Send_CSAgreeJoinGuildMsg(long nGuildId, byte bAgree)
    {
        ZenmeTec.CSAgreeJoinGuildMsg sendData = new ZenmeTec.CSAgreeJoinGuildMsg();
        // The agree choice travels as a raw byte in AgreeType.
        sendData.GuildId = nGuildId;
        sendData.AgreeType = bAgree;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(sendData);
    }

    /// <summary>
    /// CSInviteJoinGuildMsg
    /// </summary>
    /// <param name="nCharId"></param>
    public void Send_CSInviteJoinGuildMsg(long nCharId)
    {
        ZenmeTec.CSInviteJoinGuildMsg sendData = new ZenmeTec.CSInviteJoinGuildMsg();
        // InviteToGuild checks the member count against the limit before calling this.
        sendData.CharId = nCharId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(sendData);
    }

    /// <summary>
    /// CSGuildSignInMsg
    /// </summary>
    public void Send_CSGuildSignInMsg()
    {
        // The new sign-in date comes back as a property update, which refreshes the sign-in
        // button.
        ZenmeTec.CSGuildSignInMsg sendData = new ZenmeTec.CSGuildSignInMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(sendData);
    }

    /// <summary>
    /// CSGuildDonateMsg
    /// </summary>
    /// <param name="gold"></param>
    /// <param name="bindDiamond"></param>
    public void Send_CSGuildDonateMsg(int gold, int bindDiamond)
    {
        // A donation of nothing is dropped without a message. Example: (0, 0) returns; (100, 0)
        // sends Gold 100 and BindDiamond 0.
        if (gold == 0 && bindDiamond == 0)
        {
            return;
        }
        ZenmeTec.CSGuildDonateMsg sendData = new ZenmeTec.CSGuildDonateMsg();
        sendData.Gold = gold;
        sendData.BindDiamond = bindDiamond;

        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(sendData);
    }

    /// <summary>
    /// CSSearchGuildListMsg
    /// </summary>
    /// <param name="guildName"></param>
    public void Send_CSSearchGuildListMsg(string guildName)
    {
        // Null or empty names send nothing. A search reply always clears the cached list first,
        // because Search is treated as a type change in Recv_SCGuildListResultMsg.
        if (string.IsNullOrEmpty(guildName))
        {
            return;
        }
        ZenmeTec.CSSearchGuildListMsg sendData = new ZenmeTec.CSSearchGuildListMsg();
        sendData.GuildName = guildName;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(sendData);
    }

    /// <summary>
    /// Send_CSGuildWorldInviteMsg
    /// </summary>
    public void Send_CSGuildWorldInviteMsg()
    {                
        // Reached from OnSureInviteLaba after the leader confirms.
        ZenmeTec.CSGuildWorldInviteMsg sendData = new ZenmeTec.CSGuildWorldInviteMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(sendData);
    }

    /// <summary>
    /// 自己的公会信息
    /// </summary>
    public ZenmeTec.GuildBaseInfo MyGuildInfo
    {
        get { return m_MyGuildInfo; }
    }

    /// <summary>
    /// 我的工会自己的属性
    /// </summary>
    public ZenmeTec.SCUpdateGuildPropertyMsg MyGuildProperty
    {
        get { return m_MyGuildProperty; }
    }

    public int GuildListMaxCount
    {
        get { return m_nGuildListMaxCount; }
    }

    public ZenmeTec.GuildSortType GuildListQueryType
    {
        get
        {
            return m_GuildQueryType;
        }
    }

    public int GuildMemListMaxCount
    {
        get 
        {
            // The total reported depends on which list the member board is showing; with the type
            // still Max it returns 0.
            if (GuildMemList_ShowType.GuildMember == m_GuildMemShowType)
            {
                return m_nGuildMemListMaxCount;
            }
            else if (GuildMemList_ShowType.ApplyList == m_GuildMemShowType)
            {
                return m_nApplyListMaxCount;
            }
            return 0;
        }
    }
    #region 接受消息
    /// <summary>
    /// Recv_SCGuildListResultMsg
    /// </summary>
    /// <param name="msg"></param>
    public void Recv_SCGuildListResultMsg(ZenmeTec.SCGuildListResultMsg msg)
    {
        // A reply without a guild list is ignored entirely, leaving the paging state and
        // m_bAskMoreGuildList as they were.
        if (null == msg || null == msg.GuildList)
        {
            return;
        }

        bool bClear = false;

        // A new sort type, or any search result, restarts the list from index 0 and empties the
        // window's list. bClear then tells the in-order branch to rebuild the summary and sort
        // highlight.
        if (m_GuildQueryType != msg.QueryType || msg.QueryType == GuildSortType.Search)
        {
            bClear = true;
            m_nGuildListStartIndex = 0;
            m_nGuildListMaxCount = 0;
            m_GuildInfoList.Clear();

            if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI)
            {
                m_DynamicUI.GuildMainUI.ClearGuildList();
            }
        }


        // Out-of-order page: entries are merged by GuildId (replaced if present, appended if not)
        // without moving the start index or total. Example: stored index 30, a reply at StartIndex
        // 10 only refreshes the guilds it carries.
        if (m_nGuildListStartIndex != msg.StartIndex)
        {
            foreach (ZenmeTec.GuildBaseInfo info in msg.GuildList)
            {
                bool bExist = false;
                for (int i = 0; i < m_GuildInfoList.Count; i++)
                {
                    // Every cached entry with the same GuildId is replaced, and the on-screen row
                    // is redrawn only when the guild-list board is showing.
                    if (null != m_GuildInfoList[i] && null != info && info.GuildId == m_GuildInfoList[i].GuildId)
                    {
                        m_GuildInfoList[i] = info;
                        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI && GuildUIShowType.GuildList == m_DynamicUI.GuildMainUI.ShowType)
                        {
                            m_DynamicUI.GuildMainUI.ResetGuildListInfo(info);
                        }
                        bExist = true;
                    }
                }

                if (!bExist)
                {
                    m_GuildInfoList.Add(info);
                }
            }

            UpdateGuildList();
            return;
        }
        else
        {
            // An empty page leaves m_bAskMoreGuildList set, so AskMoreGuildList sends nothing more
            // until DestroyUIFinish clears it.
            if (msg.GuildList.Count != 0)
            {
                m_bAskMoreGuildList = false;
            }

            // In-order page: the next index moves past this page. Example: StartIndex 20 with 10
            // guilds and TotalCount 57 gives a next index of 30 and a total of 57, and the 10
            // guilds are appended.
            m_nGuildListStartIndex = msg.StartIndex + msg.GuildList.Count;
            m_nGuildListMaxCount = msg.TotalCount;
            // The sort type is adopted here, not when the request is sent, so later pages and the
            // type-change test use the type the server actually answered with.
            m_GuildQueryType = msg.QueryType;
            m_GuildInfoList.AddRange(msg.GuildList);

            // Only after a reset does the summary panel get rebuilt and the sort button
            // highlighted.
            if (bClear)
            {
                if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI)
                {
                    m_DynamicUI.GuildMainUI.InitGuildListSummary();
                    m_DynamicUI.GuildMainUI.HightLightSortObj(m_GuildQueryType);
                }
                
            }

            UpdateGuildList();
            return;
        }
    }

    /// <summary>
    /// Recv_SCMyGuildInfoResultMsg
    /// </summary>
    /// <param name="msg"></param>
    public void Recv_SCMyGuildInfoResultMsg(ZenmeTec.SCMyGuildInfoResultMsg msg)
    {

        // A null message, a missing record or GuildId 0 all mean "no guild": the cached record and
        // properties are dropped and the player's guild name and id are cleared.
        if (null == msg || null == msg.MyGuildInfo || 0 == msg.MyGuildInfo.GuildId)
        {
            m_MyGuildInfo = null;
            // A fresh empty properties message is used rather than null, so MyGuildProperty never
            // returns null to callers.
            m_MyGuildProperty = new SCUpdateGuildPropertyMsg();
            // The controlled player is dereferenced without a check here, unlike the GuildName
            // setter.
            GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GuildName = string.Empty;
            GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GuildId = 0;
            if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI)
            {
                // Each cached guild row with a non-zero id is redrawn so that its join or apply
                // state can reflect that the player is no longer a member.
                for (int i = 0; i < m_GuildInfoList.Count; i++)
                {
                    if (null != m_GuildInfoList[i] && 0 != m_GuildInfoList[i].GuildId)
                    {
                        m_DynamicUI.GuildMainUI.ResetGuildListInfo(m_GuildInfoList[i]);
                    }
                }
                m_DynamicUI.GuildMainUI.ShowMyGuildBtn(false);
            }

            // Listeners are told the guild is gone both when the player leaves and when a guild is
            // dissolved. Recv_SCGuildMemberQuitMsg reuses this branch by passing null.
            EventMgr.Instance.FireEvent(EEventType.Guild_Dissolve, null);

            if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI)
            {
                m_DynamicUI.GuildMainUI.UpdateLeaderBtns();
            }

        }
        else
        {
            // The record object from the message is cached by reference, so later partial updates
            // mutate this same object.
            m_MyGuildInfo = msg.MyGuildInfo;
            GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GuildName = m_MyGuildInfo.GuildName;
            GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GuildId = m_MyGuildInfo.GuildId;

            if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI)
            {
                m_DynamicUI.GuildMainUI.ShowMyGuildBtn(true);
                m_DynamicUI.GuildMainUI.UpdateLeaderBtns();
            }
        }
    }

    /// <summary>
    /// Recv_SCGuildMemListResultMsg在工会或申请列表中
    /// </summary>
    /// <param name="msg"></param>
    public void Recv_SCGuildMemListResultMsg(ZenmeTec.SCGuildMemListResultMsg msg)
    {
        // A reply without a member list is ignored.
        if (null == msg || null == msg.MemList)
        {
            return;
        }
        bool bClear = false;
        //是请求新列表的第一个数据
        if (0 == msg.StartIndex)
        {
            // StartIndex 0 marks the first page of a fresh member query. The member cache and
            // paging are reset, and Guild_Dissolve is fired to listeners before any members are
            // re-added.
            bClear = true;
            m_nGuildMemListStartIndex = 0;
            m_nGuildMemListMaxCount = 0;
            m_GuildMemInfoList.Clear();
            EventMgr.Instance.FireEvent(EEventType.Guild_Dissolve, null);
            if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI && GuildUIShowType.GuildMemList == m_DynamicUI.GuildMainUI.ShowType)
            {
                m_DynamicUI.GuildMainUI.ClearGuildMemList();
            }
        }
        //对于之前请求过的数据用新来的数据覆盖掉
        if (m_nGuildMemListStartIndex != msg.StartIndex)
        {
            // Out-of-order member pages are merged by CharId and the method ends without touching
            // the paging fields.
            RefreshGuildMemInfo(msg.MemList);
            return;
        }
        else
        {
            // In-order page: clears the pending-request flag and advances the next index. Example:
            // StartIndex 0 with 20 members and TotalCount 35 gives a next index of 20 and a total
            // of 35.
            m_bAskMoreGuildMemberList = false;
            m_nGuildMemListStartIndex = msg.StartIndex + msg.MemList.Count;
            m_nGuildMemListMaxCount = msg.TotalCount;
            RefreshGuildMemInfo(msg.MemList);
        }
        // After a reset the summary is rebuilt only while the member-list board is on screen.
        if (bClear)
        {
            if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI && GuildUIShowType.GuildMemList == m_DynamicUI.GuildMainUI.ShowType)
            {
                m_DynamicUI.GuildMainUI.InitGuildMemListSummary();
                UpdateGuildMemList();
            }
        }
    }


    /// <summary>
    /// Recv_SCApplyListResultMsg
    /// </summary>
    /// <param name="msg"></param>
    public void Recv_SCApplyListResultMsg(ZenmeTec.SCApplyListResultMsg msg)
    {
        // Unlike the member reply, a null MemList is tolerated: it is replaced below with an empty
        // list so that the count arithmetic works.
        if (null == msg)
        {
            return;
        }
        bool bClear = false;
        //是请求新列表的第一个数据
        if (0 == msg.StartIndex)
        {
            // StartIndex 0 starts a fresh applicant list and clears the shared member board when
            // it is showing.
            bClear = true;
            m_nApplyListStartIndex = 0;
            m_nApplyListMaxCount = 0;
            m_ApplyInfoList.Clear();
            if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI && GuildUIShowType.GuildMemList == m_DynamicUI.GuildMainUI.ShowType)
            {
                m_DynamicUI.GuildMainUI.ClearGuildMemList();
            }
        }
        //MemList不能为空
        if (null == msg.MemList)
        {
            msg.MemList = new List<ZenmeTec.GuildMemInfo>();
        }
        //对于之前请求过的数据用新来的数据覆盖掉
        if (m_nApplyListStartIndex != msg.StartIndex)
        {
            // Out-of-order page: applicants are merged by CharId, and a row is redrawn only while
            // the board is showing the applicant list.
            foreach (ZenmeTec.GuildMemInfo info in msg.MemList)
            {
                bool bExist = false;
                for (int i = 0; i < m_ApplyInfoList.Count; i++)
                {
                    // Entries lacking PlayBaseInfo never match, so such an incoming entry is
                    // appended rather than merged.
                    if (null != m_ApplyInfoList[i] && null != info && null != info.PlayBaseInfo && null != m_ApplyInfoList[i].PlayBaseInfo && info.PlayBaseInfo.CharId == m_ApplyInfoList[i].PlayBaseInfo.CharId)
                    {
                        m_ApplyInfoList[i] = info;
                        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI && GuildUIShowType.GuildMemList == m_DynamicUI.GuildMainUI.ShowType)
                        {
                            if (GuildMemList_ShowType.ApplyList == m_GuildMemShowType)
                            {
                                m_DynamicUI.GuildMainUI.ResetGuildMemListInfo(info);
                            }
                        }
                        bExist = true;
                    }
                }

                if (!bExist)
                {
                    m_ApplyInfoList.Add(info);
                }
            }

            UpdateGuildMemList();
            return;
        }
        else
        {
            // In-order page: the next index moves past the page and TotalCount replaces the stored
            // total. Example: StartIndex 10, 5 applicants and total 15 gives a next index of 15.
            m_bAskMoreApplyList = false;

            m_nApplyListStartIndex = msg.StartIndex + msg.MemList.Count;
            m_nApplyListMaxCount = msg.TotalCount;

            m_ApplyInfoList.AddRange(msg.MemList);
            // The summary is re-initialised only on a reset while the applicant list is visible.
            if (bClear)
            {
                if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI && GuildUIShowType.GuildMemList == m_DynamicUI.GuildMainUI.ShowType)
                {
                    if (GuildMemList_ShowType.ApplyList == m_GuildMemShowType)
                    {
                        m_DynamicUI.GuildMainUI.InitGuildMemListSummary();
                    }
                }
            }
            UpdateGuildMemList();


            return;
        }
    }

    /// <summary>
    /// Recv_SCGuildMemberJoinMsg
    /// </summary>
    /// <param name="msg"></param>
    public void Recv_SCGuildMemberJoinMsg(ZenmeTec.SCGuildMemberJoinMsg msg)
    {
        // Messages without member or player data are ignored, including the join tip.
        if (msg != null && null != msg.MemInfo && null != msg.MemInfo.PlayBaseInfo)
        {
            // The cached count is bumped only for someone other than the local player and only
            // while in a guild.
            if (null != m_MyGuildInfo
                && msg.MemInfo.PlayBaseInfo.CharId != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId
                )
            {
                m_MyGuildInfo.MemberCount++;
                // The count is clamped to the guild limit. Example: LimitCount 30 and MemberCount
                // 30 gives 31, which is set back to 30.
                if (m_MyGuildInfo.MemberCount > m_MyGuildInfo.LimitCount)
                {
                    m_MyGuildInfo.MemberCount = m_MyGuildInfo.LimitCount;
                }
            }

            // Adds the new member to the cached member list, or replaces an existing entry with
            // the same CharId, and refreshes the board.
            RefreshGuildMemInfo(msg.MemInfo);

            // The join tip is built from a configured message template filled with the member's
            // name; an empty template shows nothing.
            MessageTxt configData1 = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxtData(MESSAGE_ID.Guild_MEMBER_JOIN);
            if (null != configData1)
            {
                string szMsg1 = configData1.SzMessage;
                if (!string.IsNullOrEmpty(szMsg1))
                {
                    szMsg1 = StringFormat.Format(szMsg1, msg.MemInfo.PlayBaseInfo.Name);
                    MessageBox.Instance.CreateTipBox(szMsg1, configData1);
                }
            }
        }
    }

    /// <summary>
    /// Recv_SCGuildMemberQuitMsg
    /// </summary>
    /// <param name="msg"></param>
    public void Recv_SCGuildMemberQuitMsg(ZenmeTec.SCGuildMemberQuitMsg msg)
    {
        if (null != msg)
        {
            // The member is removed from the cache before the count changes, so any board redraw
            // triggered here already lacks them.
            RemoveFromGuildMemList(msg.CharId);
            if (m_MyGuildInfo != null)
            {
                // The count is decremented with no lower bound.
                m_MyGuildInfo.MemberCount--;
            }
            // When the quitting member is the local player, the null path of
            // Recv_SCMyGuildInfoResultMsg drops the guild record and fires Guild_Dissolve.
            if (msg.CharId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId)
            {
                Recv_SCMyGuildInfoResultMsg(null);
            }
            // Listeners receive the removed character id as the event parameter.
            EventMgr.Instance.FireEvent(EEventType.Guild_DelMem, msg.CharId);
        }
    }

    /// <summary>
    /// Recv_SCApplyGuildResultMsg
    /// </summary>
    /// <param name="msg"></param>
    public void Recv_SCApplyGuildResultMsg(ZenmeTec.SCApplyGuildResultMsg msg)
    {
        // Nothing changes while the cached list is the player's own applications; there the
        // entries are shown as applied already.
        if (null != msg && GuildSortType.MyApply != m_GuildQueryType)
        {
            for (int i = 0; i < m_GuildInfoList.Count; i++)
            {
                ZenmeTec.GuildBaseInfo guildInfo = m_GuildInfoList[i];
                // Only a successful result (ErrorCode 0) marks the guild as applied to; other
                // codes leave ApplyFlag alone.
                if (null != guildInfo && guildInfo.GuildId == msg.GuildId && 0 == msg.ErrorCode)
                {
                    guildInfo.ApplyFlag = 1;
                    m_GuildInfoList[i] = guildInfo;
                    if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI && GuildUIShowType.GuildList == m_DynamicUI.GuildMainUI.ShowType)
                    {
                        m_DynamicUI.GuildMainUI.ResetGuildListInfo(guildInfo);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Recv_SCGuildTransferLeaderMsg
    /// </summary>
    /// <param name="msg"></param>
    public void Recv_SCGuildTransferLeaderMsg(ZenmeTec.SCGuildTransferLeaderMsg msg)
    {
        if (null == msg)
        {
            return;
        }
        // Only members already in the cached list are updated. If the target is not cached, no tip
        // is shown and LeaderInfo is not changed.
        ZenmeTec.GuildMemInfo info1 = null;
        ZenmeTec.GuildMemInfo info2 = null;
        // Each member found is put back into the list (RefreshGuildMemInfo): a copy of the list is walked.
        foreach (ZenmeTec.GuildMemInfo info in m_GuildMemInfoList.ToArray())
        {
            if (null == info || null == info.PlayBaseInfo)
            {
                continue;
            }
            //转换成普通成员
            if (info.PlayBaseInfo.CharId == msg.SourceCharId)
            {
                // The old leader is demoted in place and written back, which also fires the
                // member-update event.
                info1 = info;
                info1.Degree = GuildDegree.DegreeMember;
                RefreshGuildMemInfo(info1);
            }
            //选中为盟主
            if (info.PlayBaseInfo.CharId == msg.TargetCharId)
            {
                // The new leader is promoted in place. LeaderInfo then points at this cached
                // entry, which IsGuildLeader and OnQuitGuildClick read.
                info2 = info;
                info2.Degree = GuildDegree.DegreeLeader;

                RefreshGuildMemInfo(info2);               

                MessageTxt configData1 = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxtData(MESSAGE_ID.GUILD_TRANSFER);
                if (null != configData1 && null != info2 && null != info2.PlayBaseInfo)
                {
                    string szMsg1 = configData1.SzMessage;
                    if (!string.IsNullOrEmpty(szMsg1))
                    {
                        szMsg1 = StringFormat.Format(szMsg1, info2.PlayBaseInfo.Name);
                        MessageBox.Instance.CreateTipBox(szMsg1, configData1);
                    }

                    // Requires a cached guild record; the leader buttons are updated so that the
                    // new leader gains, and others lose, leader-only controls.
                    m_MyGuildInfo.LeaderInfo = info2;
                    if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI)
                    {
                        m_DynamicUI.GuildMainUI.UpdateLeaderBtns();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Recv_SCGuildUpdateMemberStatusMsg
    /// </summary>
    /// <param name="msg"></param>
    public void Recv_SCGuildUpdateMemberStatusMsg(ZenmeTec.SCGuildUpdateMemberStatusMsg msg)
    {
        if (null == msg || null == msg.MemInfo)
        {
            return;
        }

        // A status change is merged by CharId like any other member update, or appended if the
        // member is not cached.
        RefreshGuildMemInfo(msg.MemInfo);
    }

    /// <summary>
    /// 更新工会属性
    /// </summary>
    /// <param name="msg"></param>
    public void Recv_SCUpdateGuildPropertyMsg(ZenmeTec.SCUpdateGuildPropertyMsg msg)
    {
        if (null == msg)
        {
            return;
        }

        // Partial update: a field is copied only when its isset flag is true, and every other
        // cached value is kept. Example: a message with only donateValue set changes DonateValue
        // and the donate-times display, and nothing else.
        if (msg.__isset.degree)
        {
            m_MyGuildProperty.Degree = msg.Degree;
        }

        if (msg.__isset.donateValue)
        {
            m_MyGuildProperty.DonateValue = msg.DonateValue;
            if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI)
            {
                m_DynamicUI.GuildMainUI.SetDonateTimes();
            }
        }

        // Guild gold is stored without a UI refresh of its own; the middle-board refresh below
        // shows it.
        if (msg.__isset.guildGold)
        {
           
            m_MyGuildProperty.GuildGold = msg.GuildGold;
        }

        // A new sign-in date refreshes the sign-in button, whose state depends on it.
        if (msg.__isset.lastSignInDate)
        {
            m_MyGuildProperty.LastSignInDate = msg.LastSignInDate;
            if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI)
            {
                m_DynamicUI.GuildMainUI.RefreshSigninBtn();
            }
        }

        // The middle board is redrawn after every property message, whichever fields were set.
        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI)
        {
            m_DynamicUI.GuildMainUI.SetGuildMiddleBoard(m_MyGuildInfo);
        }
    }

    /// <summary>
    /// Recv_SCUpdateGuildBaseInfoMsg
    /// </summary>
    /// <param name="msg"></param>
    public void Recv_SCUpdateGuildBaseInfoMsg(ZenmeTec.SCUpdateGuildBaseInfoMsg msg)
    {
        // Requires a cached guild record; a base-info update before one exists is dropped.
        if (null == msg || null == m_MyGuildInfo)
        {
            return;
        }

        if (msg.__isset.guildName)
        {
            // Assigning through the property also updates the controlled player's guild name.
            GuildName = msg.GuildName;
        }

        if (msg.__isset.leaderInfo)
        {
            m_MyGuildInfo.LeaderInfo = msg.LeaderInfo;
        }

        if (msg.__isset.guildIcon)
        {
            m_MyGuildInfo.GuildIcon = msg.GuildIcon;
            
        }

        if (msg.__isset.noticeBoard)
        {
            m_MyGuildInfo.NoticeBoard = msg.NoticeBoard;
        }

        if (msg.__isset.memberCount)
        {
            m_MyGuildInfo.MemberCount = msg.MemberCount;
        }

		if (msg.__isset.averageLevel)
		{
			m_MyGuildInfo.AverageLevel = msg.AverageLevel;
		}

		if (msg.__isset.popularityCount)
		{
			m_MyGuildInfo.PopularityCount = msg.PopularityCount;
		}

		if (msg.__isset.vipExpCount)
		{
			m_MyGuildInfo.VipExpCount = msg.VipExpCount;
		}

        if (msg.__isset.limitCount)
        {
            m_MyGuildInfo.LimitCount = msg.LimitCount;
        }

        if (msg.__isset.honor)
        {
            m_MyGuildInfo.Honor = msg.Honor;
        }

        if (msg.__isset.level)
        {
            m_MyGuildInfo.Level = msg.Level;
        }

        if (msg.__isset.assistantCount)
        {
            m_MyGuildInfo.AssistantCount = msg.AssistantCount;
        }

        if (msg.__isset.flags)
        {
            // The packed flag bytes are unpacked into m_MyFlags immediately, so GetFlag reflects
            // the new bytes.
            m_MyGuildInfo.Flags = msg.Flags;
            InitMyFlag();
        }

        // Counter lists are replaced whole, not merged; the Get…Counter methods then read from the
        // new lists.
        if (msg.__isset.byteDayLoopCounterList)
        {
            m_MyGuildInfo.ByteDayLoopCounterList = msg.ByteDayLoopCounterList;
        }

        if (msg.__isset.shortDayLoopCounterList)
        {
            m_MyGuildInfo.ShortDayLoopCounterList = msg.ShortDayLoopCounterList;
        }

        if (msg.__isset.intDayLoopCounterList)
        {
            m_MyGuildInfo.IntDayLoopCounterList = msg.IntDayLoopCounterList;
        }

        if (msg.__isset.intCounterList)
        {
            m_MyGuildInfo.IntCounterList = msg.IntCounterList;
        }

        // The board and listeners are notified once, after all set fields are applied.
        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI)
        {
            m_DynamicUI.GuildMainUI.SetGuildMiddleBoard(m_MyGuildInfo);
        }

        EventMgr.Instance.FireEvent(EEventType.Guild_UpdateGuildBaseInfo, null);
    }

    public void Recv_SCGuildLevelUpMsg(SCGuildLevelUpMsg msg)
    {
        // A message whose level did not change is ignored.
        if (msg == null || msg.CurrentLevel == msg.SourceLevel)
        {
            return;
        }

        // The cached level is set directly, when a guild record exists, ahead of any base-info
        // update.
        if (MyGuildInfo != null)
        {
            MyGuildInfo.Level = msg.CurrentLevel;
        }
        // The level-up message is passed on for display under the guild-level kind.
        LevUpMgr.Instance.AddItem(ELevKind.GuildLvl, msg);
        

        // A new level re-queries the guild course data and drops the cached guild compose list.
        GuildCourseMgr.Instance.QueryCourse();
        ComposeMgr.Instance.ClearComposeList(ComposeType.Guild);
    }
    #endregion

    /// <summary>
    /// 初始化GuildFlag
    /// </summary>
    void InitMyFlag()
    {
        // Called from the flags branch of Recv_SCUpdateGuildBaseInfoMsg. Until such an update
        // arrives, m_MyFlags stays null and GetFlag returns false.
        if (null == m_MyGuildInfo)
        {
            return;
        }

        if (null != m_MyGuildInfo.Flags)
        {
            // Each byte holds 8 flags, so n bytes give 8n flags.
            int iBitLen = m_MyGuildInfo.Flags.Length * 8;
            int iIndex = 0;
            m_MyFlags = new BitArray(iBitLen);
            for (int i = 0; i < iBitLen; ++i)
            {
                iIndex = i / 8;
                // Bits are read most-significant first within each byte. Example: bytes {0x80,
                // 0x01} give flag 0 true, flags 1–14 false and flag 15 true.
                bool bMasked = ((m_MyGuildInfo.Flags[iIndex] & (1 << (7 - i % 8))) == 0) ? false : true;
                m_MyFlags.Set(i, bMasked);
            }
        }
    }

    /// <summary>
    /// 设置标志flag
    /// </summary>
    /// <param name="iFlagId"></param>
    /// <param name="bParam"></param>
    public void SetFlag(int iFlagId, bool bParam)
    {
        // Changes only the unpacked local copy: the packed bytes in the guild record are left as
        // they were, so the next flags update overwrites this value.
        if (null == m_MyFlags || iFlagId < 0 || iFlagId >= m_MyFlags.Count)
        {
            return;
        }

        // Ids outside 0..Count-1, or a call before any flags are unpacked, are silently ignored.
        m_MyFlags.Set(iFlagId, bParam);
    }

    /// <summary>
    /// 获得标志
    /// </summary>
    /// <param name="iFlagId"></param>
    /// <returns></returns>
    public bool GetFlag(int iFlagId)
    {
        // Out-of-range ids and missing flags read as false.
        if (null == m_MyFlags || iFlagId < 0 || iFlagId >= m_MyFlags.Count)
        {
            return false;
        }

        return m_MyFlags.Get(iFlagId);
    }

    /// <summary>
    /// 得到帮贡计数器
    /// </summary>
    /// <param name="iIndex"></param>
    /// <returns></returns>
    public int Get32Counter(int iIndex)
    {
        // Missing guild, missing list or an out-of-range index all read as 0, so callers cannot
        // tell an absent counter from a zero one.
        if (null == m_MyGuildInfo || null == m_MyGuildInfo.IntCounterList)
        {
            return 0;
        }
        if (iIndex < 0 || iIndex >= m_MyGuildInfo.IntCounterList.Count)
        {
            return 0;
        }

        return m_MyGuildInfo.IntCounterList[iIndex];
    }

    /// <summary>
    /// 得到工会每日循环计数器
    /// </summary>
    /// <param name="iIndex"></param>
    /// <returns></returns>
    public int GetDayLoop32Counter(int iIndex)
    {
        // Same 0 fallback as Get32Counter, applied to the daily-loop int counters.
        if (null == m_MyGuildInfo || null == m_MyGuildInfo.IntDayLoopCounterList)
        {
            return 0;
        }
        if (iIndex < 0 || iIndex >= m_MyGuildInfo.IntDayLoopCounterList.Count)
        {
            return 0;
        }

        return m_MyGuildInfo.IntDayLoopCounterList[iIndex];
    }

    public int GetDayLoop16CounterInt(int iIndex)
    {
        // Same value as GetDayLoop16Counter widened to int.
        return GetDayLoop16Counter(iIndex);
    }

    public short GetDayLoop16Counter(int iIndex)
    {
        // Missing data or an out-of-range index reads as 0.
        if (null == m_MyGuildInfo || null == m_MyGuildInfo.ShortDayLoopCounterList)
        {
            return 0;
        }
        if (iIndex < 0 || iIndex >= m_MyGuildInfo.ShortDayLoopCounterList.Count)
        {
            return 0;
        }

        return m_MyGuildInfo.ShortDayLoopCounterList[iIndex];
    }

    public int GetDayLoop8CounterInt(int iIndex)
    {
        // Same value as GetDayLoop8Counter widened to int.
        return GetDayLoop8Counter(iIndex);
    }

    public byte GetDayLoop8Counter(int iIndex)
    {
        // Missing data or an out-of-range index reads as 0.
        if (null == m_MyGuildInfo || null == m_MyGuildInfo.ByteDayLoopCounterList)
        {
            return 0;
        }
        if (iIndex < 0 || iIndex >= m_MyGuildInfo.ByteDayLoopCounterList.Count)
        {
            return 0;
        }

        return m_MyGuildInfo.ByteDayLoopCounterList[iIndex];
    }

    //-------------------------------
    #region 按钮回调
    /// <summary>
    /// 当点击工会条目是，选中条目，界面左侧显示工会信息
    /// </summary>
    /// <param name="guildInfo"></param>
    public void OnGuildItemClick(ZenmeTec.GuildBaseInfo guildInfo, bool selected)
    {
        // Deselection does nothing; only a selected row fills the left board.
        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI && selected)
        {
            m_DynamicUI.GuildMainUI.SetGuildLeftBoard(guildInfo);
        }
    }

    /// <summary>
    /// 当点击工会成员条目是，选中条目，界面左侧显示成员信息
    /// </summary>
    /// <param name="charId"></param>
    public void OnGuildMemberItemClick(long charId, bool selected)
    {
        // The selection state is not used. The card is requested and later shown by
        // OnQueryMemberBusinessCard when the event fires.
        if (null == m_DynamicUI || null == m_DynamicUI.GuildMainUI)
        {
            return;
        }

        BusinessCardMgr.Instance.QueryBusinessCardInfo(charId);
    }

    /// <summary>
    /// 点击我的工会时显示我的工会信息
    /// </summary>
    public void OnMyGuildClick()
    {
        // Without a guild record the detail board is not opened.
        if (null == m_MyGuildInfo)
        {
            return;
        }

        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI)
        {
            m_DynamicUI.GuildMainUI.ShowGuildDetailBoard();
        }
    }

    public void OnGuildListClick()
    {
        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI)
        {
            // The stored sort is reset to Max so that the VipExp click below passes its same-type
            // guard, forcing a fresh first page each time the list opens.
            m_GuildQueryType = GuildSortType.Max;
            OnGuildListSortClick(GuildSortType.VipExp);

            m_DynamicUI.GuildMainUI.ShowGuildListBoard();

            // The list is guaranteed non-null before it is pushed to the board.
            if (null == m_GuildInfoList)
            {
                m_GuildInfoList = new List<GuildBaseInfo>();
            }

            UpdateGuildList();
        }
    }

    /// <summary>
    /// 点击工会成员列表按钮
    /// </summary>
    public void OnGuildMemListClick()
    {
        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI)
        {
            // The show type is set before the board opens and refreshes, because
            // UpdateGuildMemList picks its list from it. No request is sent here; the cached
            // members are shown.
            m_GuildMemShowType = GuildMemList_ShowType.GuildMember;
            m_DynamicUI.GuildMainUI.ShowGuildMemListBoard();            
            m_DynamicUI.GuildMainUI.ShowBusinessCard(null);
            UpdateGuildMemList();
        }
    }

    /// <summary>
    /// 工会成就列表
    /// </summary>
    public void OnGuildCourseClick()
    {
        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI)
        {
            m_DynamicUI.GuildMainUI.ShowGuildCourseBoard();
        }
    }

    /// <summary>
    /// 点击工会申请列表按钮
    /// </summary>
    public void OnGuildApplyListClick()
    {
        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI)
        {
            // Switches the member board to applicants, clears the shown card, and requests the
            // first 20 applicants; the cached list is shown until the reply arrives.
            m_GuildMemShowType = GuildMemList_ShowType.ApplyList;
            m_DynamicUI.GuildMainUI.ShowGuildMemListBoard();
            m_DynamicUI.GuildMainUI.HightLightApplyMemList();
            m_DynamicUI.GuildMainUI.ShowBusinessCard(null);
            Send_CSQueryApplyListMsg(0, 20);
            UpdateGuildMemList();
        }
    }

    /// <summary>
    /// 工会列表进行不同的排序
    /// </summary>
    /// <param name="type"></param>
    public void OnGuildListSortClick(GuildSortType type)
    {
        // Clicking the sort already in use does nothing; a changed sort empties the list and asks
        // for its first 20 entries.
        if (type == m_GuildQueryType)
        {
            return;
        }

        // The stored sort type is not changed here. It is taken from the reply, which then also
        // passes the type-change test and resets the list.
        m_nGuildListStartIndex = 0;
        m_nGuildListMaxCount = 0;
        m_GuildInfoList.Clear();

        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI)
        {
            m_DynamicUI.GuildMainUI.ClearGuildList();
            m_DynamicUI.GuildMainUI.HightLightSortObj(type);
        }        
        
        UpdateGuildList();

        // The request goes out after the cleared list is pushed, so the board shows empty until
        // the reply lands.
        Send_CSQueryGuildListMsg(0, 20, type);
    }

    /// <summary>
    /// 点击我申请的工会列表按钮，
    /// </summary>
    public void OnMyApplyGuildsClick()
    {
        // Guarded like a sort click. Setting the type to Max, not MyApply, lets the reply's type
        // be adopted as a change when it arrives.
        if (GuildSortType.MyApply == m_GuildQueryType)
        {
            return;
        }

        m_GuildQueryType = GuildSortType.Max;
        m_nGuildListStartIndex = 0;
        m_nGuildListMaxCount = 0;
        m_GuildInfoList.Clear();

        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI)
        {
            m_DynamicUI.GuildMainUI.ClearGuildList();
            m_DynamicUI.GuildMainUI.HightLightSortObj(GuildSortType.MyApply);
        }        
        
        UpdateGuildList();
        Send_CSMyApplyGuildListMsg();
    }   
    

    /// <summary>
    /// 修改公会公告后的操作
    /// </summary>
    public void OnNoticeEditOkClick()
    {
        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI)
        {
            m_DynamicUI.GuildMainUI.OnNoticeEditOkClick();
        }
    }

    /// <summary>
    /// 点击退会
    /// </summary>
    public void OnQuitGuildClick()
    {
        // A leader may not quit while at least one other member remains, and gets a tip instead.
        // Example: a leader with MemberCount 2 is blocked; with MemberCount 1 the quit
        // confirmation opens.
        if (null != m_MyGuildInfo
            && null != m_MyGuildInfo.LeaderInfo
            && null != m_MyGuildInfo.LeaderInfo.PlayBaseInfo
            && m_MyGuildInfo.LeaderInfo.PlayBaseInfo.CharId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId
            && m_MyGuildInfo.MemberCount >= 2)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.GUILD_QUIT_LEADER, 2f);
            return;
        }
        // Quitting needs confirmation: OnSureQuitGuild sends the request only on OK.
        MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.GUILD_QUIT, OnSureQuitGuild);
    }

    public void OnSureQuitGuild(bool bOk, object param)
    {
        if (bOk)
        {
            Send_CSQuitGuildMsg();
        }
    }
    /// <summary>
    /// 点击申请加入
    /// </summary>
    /// <param name="info"></param>
    public void OnApplyJoinClick(ZenmeTec.GuildBaseInfo info)
    {
        if (null == info)
        {
            return;
        }

        // Full guilds are rejected locally. Example: LimitCount 30 with MemberCount 30 shows the
        // full tip and sends nothing.
        if (info.LimitCount <= info.MemberCount)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.GUILD_FULL, 2f);
            return;
        }
        Send_CSAddApplyListMsg(info.GuildId);
    }

    /// <summary>
    /// 点击撤销申请
    /// </summary>
    /// <param name="info"></param>
    public void OnNotApplyJoinClick(ZenmeTec.GuildBaseInfo info)
    {
        if (null == info)
        {
            return;
        }

        //如果是成员是不是就从列表中去掉
        if (GuildSortType.MyApply == m_GuildQueryType)
        {
            // In the "my applications" view a withdrawn guild no longer belongs in the list, so it
            // is removed outright.
            RemoveFromGuildList(info.GuildId);
        }
        else
        {
            // In other views the guild stays but its applied mark is cleared. The passed object is
            // mutated and then stored over every cached entry with the same id.
            info.ApplyFlag = 0;

            //如果要取消的申请存在正请求当前的列表中，就更新列表
            for (int i = 0; i < m_GuildInfoList.Count; i++)
            {
                ZenmeTec.GuildBaseInfo tempInfo = m_GuildInfoList[i];
                if (null != tempInfo && null != info && info.GuildId == tempInfo.GuildId)
                {
                    m_GuildInfoList[i] = info;
                    if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI && GuildUIShowType.GuildList == m_DynamicUI.GuildMainUI.ShowType)
                    {
                       m_DynamicUI.GuildMainUI.ResetGuildListInfo(info);
                    }
                }
            }
        }
        // The withdrawal is sent in both cases, after the local change.
        Send_CSGuildRemoveApplyMsg(info.GuildId);
        
    }


    /// <summary>
    /// 查看名片点击后的操作
    /// </summary>
    public void OnBusinessCardClick()
    {
        // Acts on the card currently shown by the main UI; nothing happens when no card is
        // selected.
        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI && null != m_DynamicUI.GuildMainUI.CurrentBusinessInfo)
        {
            BusinessCardMgr.Instance.ShowBusinessCard(m_DynamicUI.GuildMainUI.CurrentBusinessInfo, true);
        }
    }

    /// <summary>
    /// 点击私聊按钮
    /// </summary>
    public void OnClickWhipsperBtn()
    {
        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI && null != m_DynamicUI.GuildMainUI.CurrentBusinessInfo)
        {
            PlayerChat.Instance.OpenChat(m_DynamicUI.GuildMainUI.CurrentBusinessInfo.Name);
        }
    }

	public void OnClickSendPresent()
	{
        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI && null != m_DynamicUI.GuildMainUI.CurrentBusinessInfo )
		{
			// Present sending starts from the currently shown member card.
			PresentSystem.Instance.ShowBeginSendPresentUI(m_DynamicUI.GuildMainUI.CurrentBusinessInfo);
		}
	}

    /// <summary>
    /// 全部购买
    /// </summary>
    public void OnClickBuyAllAvatarBtn()
    {
        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI && null != m_DynamicUI.GuildMainUI.CurrentBusinessInfo)
        {
            // Buying a member's whole outfit requires the same sex as the local player; otherwise
            // a short tip is shown and no mall query is sent.
            if (m_DynamicUI.GuildMainUI.CurrentBusinessInfo.Sex != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex)
            {
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.DIFF_SEX_NOT_BUY, 1f);
                return;
            }
            ShoppingCart.Instance.QueryAvatarMallInfos(m_DynamicUI.GuildMainUI.CurrentBusinessInfo.AvatarList);
        }
    }

    /// <summary>
    /// 点击同意
    /// </summary>
    /// <param name="charId"></param>
    public void OnAgreeJoinGuildClick(long charId)
    {
        // The applicant is dropped locally first, so the board updates without waiting for the
        // server.
        RemoveFromApplyMemList(charId);
        Send_CSAllowJoinGuildMsg(charId);
    }

    /// <summary>
    /// 点击禁止请求
    /// </summary>
    /// <param name="charId"></param>
    public void OnDisAgreeJoinGuildClick(long charId)
    {
        // Same local-first removal as approving, followed by a decline request.
        RemoveFromApplyMemList(charId);
        Send_CSGuildReuseApplyMsg(charId);
    }

    /// <summary>
    /// 当信息在界面左侧显示时，获得点击创建公会的按钮操作
    /// </summary>
    public void OnCreateGuildClick()
    {
        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI)
        {
            m_DynamicUI.GuildMainUI.ShowGuildCreateBpard();
        }
    }

    /// <summary>
    /// 获得确认创建公会按钮点击
    /// </summary>
    public void OnSureCreateGuildClick()
    {
        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI)
        {
            // Switches to the guild list, which re-requests its first page, before the window
            // handles the create confirmation.
            OnGuildListClick();

            m_DynamicUI.GuildMainUI.OnSureCreateGuildClick();
        }
    }

    /// <summary>
    /// 点击开除成员
    /// </summary>
    public void OnClickKickMember()
    {
        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI && null != m_DynamicUI.GuildMainUI.CurrentBusinessInfo)
        {
            // The selected member's character id is passed as the box parameter and comes back to
            // OnSureKickMember.
            MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.GUILD_KICK, OnSureKickMember, m_DynamicUI.GuildMainUI.CurrentBusinessInfo.CharId);
        }
    }

    /// <summary>
    /// 确认开除成员事件处理
    /// </summary>
    /// <param name="bOk"></param>
    /// <param name="param"></param>
    public void OnSureKickMember(bool bOk, object param)
    {
        if (bOk)
        {
            // The parameter is the boxed long supplied by OnClickKickMember, so the unboxing cast
            // must stay (long).
            long charId = (long)param;
            // An id of 0 is treated as no target.
            if (charId != 0)
            {
                Send_CSGuildKickPlayerMsg(charId);
            }
        }
    }

    /// <summary>
    /// 点击更换盟主
    /// </summary>
    public void OnTransferClick()
    {
        // Opens the target picker in leader-transfer mode; the chosen id is then sent by
        // OnTransferCallBack.
        GUISelectTarget.SetType(ESelectTargetType.GuildLeaderTrans);
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.SelectTarget, GUIBase.EUIShowType.Child);
    }

    /// <summary>
    /// 获取被选中的人的id
    /// </summary>
    /// <param name="nCharId"></param>
    public void OnTransferCallBack(long nCharId)
    {
        Send_CSTransferDegreeMsg(nCharId);
    }

    public void OnUploadGuildIconClick()
    {
        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI)
        {            
            m_DynamicUI.GuildMainUI.UploadGuildIconClick();
        }
    }

    /// <summary>
    /// 显示捐献界面按钮
    /// </summary>
    public void OnDonateUIClick()
    {
        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI)
        {
            m_DynamicUI.GuildMainUI.ShowGuildDonateBoard();
        }
    }

    /// <summary>
    /// 捐献钱界面点击加金币按钮
    /// </summary>
    public void OnDonateAddGoldClick()
    {
        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI)
        {
            m_DynamicUI.GuildMainUI.OnDonateAddGoldClick();
        }
    }

    /// <summary>
    /// 捐献钱界面点击加幻晶按钮
    /// </summary>
    public void OnDonateAddDiamondClick()
    {
        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI)
        {
            m_DynamicUI.GuildMainUI.OnDonateAddDiamondClick();
        }
    }

    /// <summary>
    /// 捐献钱界面点击确定按钮
    /// </summary>
    public void OnSureDonateClick()
    {
        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI)
        {
            m_DynamicUI.GuildMainUI.OnSureDonateClick();
        }
    }

    /// <summary>
    /// 工会签到按钮点击
    /// </summary>
    public void OnSigninClick()
    {
        Send_CSGuildSignInMsg();
    }


    /// <summary>
    /// 按工会名搜索
    /// </summary>
    public void OnSearchByName()
    {
        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI)
        {
            m_DynamicUI.GuildMainUI.OnSearchByName();
        }
    }

    public void OnInviteLabaClick()
    {
        // Only the leader can start a world invite; the request goes out only after confirmation.
        if (!IsGuildLeader()) return;
        MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.Guild_Invite_Laba, OnSureInviteLaba); 
    }

    public void OnSureInviteLaba(bool bOk, object param)
    {
        if (bOk)
            Send_CSGuildWorldInviteMsg();
    }

    #endregion
    #region 事件函数定义
    /// <summary>
    /// 通知UpdateGuildList()
    /// </summary>
    public void UpdateGuildList()
    {
        // The list is pushed only while the window shows the guild-list board; otherwise the cache
        // simply waits for the next refresh.
        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI && GuildUIShowType.GuildList == m_DynamicUI.GuildMainUI.ShowType)
        {
            m_DynamicUI.GuildMainUI.RefreshGuildList(m_GuildInfoList);
        }
    }

    /// <summary>
    /// UpdateGuildMemList
    /// </summary>
    public void UpdateGuildMemList()
    {
        // Acts only while the member-list board is showing, and pushes whichever list
        // m_GuildMemShowType selects.
        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI && GuildUIShowType.GuildMemList == m_DynamicUI.GuildMainUI.ShowType)
        {
            if (GuildMemList_ShowType.GuildMember == m_GuildMemShowType)
            {
                m_DynamicUI.GuildMainUI.RefreshGuildMemList(m_GuildMemInfoList);
            }
            else if (GuildMemList_ShowType.ApplyList == m_GuildMemShowType)
            {
                m_DynamicUI.GuildMainUI.RefreshGuildMemList(m_ApplyInfoList);
            }
            m_DynamicUI.GuildMainUI.ClearGuildMemList();
            m_DynamicUI.GuildMainUI.InitGuildMemListSummary();
        }
    }


    /// <summary>
    /// 显示公会主界面
    /// </summary>
    public void OpenGuildMainUI()
    {
        if (null == m_DynamicUI)
        {
            return;
        }

        // Guild-list paging restarts and the member board defaults to members. The player's guild
        // info is re-queried before the window is rebuilt.
        m_nGuildListStartIndex = 0;
        m_GuildInfoList.Clear();
        m_GuildMemShowType = GuildMemList_ShowType.GuildMember;

        Send_CSQueryMyGuildInfoMsg();

        // Every open UI is torn down before the guild window is created as the main UI.
        m_DynamicUI.DestroyAllUI(true);
        m_DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.GuildMainUI, GUIBase.EUIShowType.Main);

        
    }

    public void LoadUIFinish()
    {
        // Once the window has loaded, the cached guild list is pushed in case replies arrived
        // before it existed.
        UpdateGuildList();
    }

    public void DestroyUIFinish()
    {
        // Closing the window forgets the selected guild, clears any pending page request, and
        // resets the sort to Max so that the next open re-queries.
        GuildInfoSummary.LastSelectGuildId = 0;
        m_bAskMoreGuildList = false;
        m_GuildQueryType = GuildSortType.Max;
    }

    public void AskMoreGuildList()
    {
        // Only one "load more" request is outstanding at a time; later pages are requested 10 at a
        // time from the current index and sort.
        if (m_bAskMoreGuildList)
        {
            return;
        }
        m_bAskMoreGuildList = true;
        Send_CSQueryGuildListMsg(m_nGuildListStartIndex, 10, m_GuildQueryType);
    }

    /// <summary>
    /// 表示显示左侧界面，但表面看不到任何内容，需要再请求
    /// AskMoreGuildList
    /// </summary>
    public void AskMoreGuildMemberList()
    {
        // Each mode of the member board has its own pending flag, so switching modes does not
        // block the other list.
        if (GuildMemList_ShowType.GuildMember == m_GuildMemShowType)
        {
            if (m_bAskMoreGuildMemberList)
            {
                return;
            }
            m_bAskMoreGuildMemberList = true;
        }
        else if (GuildMemList_ShowType.ApplyList == m_GuildMemShowType)
        {
            if (m_bAskMoreApplyList)
            {
                return;
            }
            m_bAskMoreApplyList = true;
            // Applicant paging continues from the stored next index in pages of 10.
            Send_CSQueryApplyListMsg(m_nApplyListStartIndex, 10);
        }
    }

    /// <summary>
    /// 请求玩家详细信息返回事件
    /// </summary>
    /// <param name="param"></param>
    public void OnQueryMemberBusinessCard(System.Object param)
    {
        if (null == m_DynamicUI || null == m_DynamicUI.GuildMainUI)
        {
            return;
        }

        // The event parameter is expected to be a BusinessCardInfo; a card with no name is treated
        // as empty and not shown.
        BusinessCardInfo info = (BusinessCardInfo)param;

        if (string.IsNullOrEmpty(info.Name))
        {
            return;
        }
        m_DynamicUI.GuildMainUI.ShowBusinessCard(info);
    }

    #endregion

    #region 辅助函数
    /// <summary>
    /// RemoveFromGuildList()工会列表中的一个工会
    /// </summary>
    /// <param name="nGuildId"></param>
    public void RemoveFromGuildList(long nGuildId)
    {
        // Does nothing at all when the main window is absent; the cached list is not touched
        // either.
        if (null == m_DynamicUI || null == m_DynamicUI.GuildMainUI)
        {
            return;
        }

        // Matching guilds are removed while indexing forward through the same list.
        for (int i = 0; i < m_GuildInfoList.Count; i++)
        {
            ZenmeTec.GuildBaseInfo tempInfo = m_GuildInfoList[i];
            if (null != tempInfo && tempInfo.GuildId == nGuildId)
            {
                m_GuildInfoList.Remove(tempInfo);
            }
        }
        // The visible list is cleared and rebuilt only when the guild-list board is on screen.
        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI && GuildUIShowType.GuildList == m_DynamicUI.GuildMainUI.ShowType)
        {
           
            m_DynamicUI.GuildMainUI.ClearGuildList();
            m_DynamicUI.GuildMainUI.InitGuildListSummary();
        }
        UpdateGuildList();
    }

    /// <summary>
    /// 从申请列表中移除玩家
    /// </summary>
    /// <param name="nCharId"></param>
    public void RemoveFromApplyMemList(long nCharId)
    {
        // Matches applicants by CharId and removes them from the cache, then rebuilds the board
        // when it is showing applicants.
        for (int i = 0; i < m_ApplyInfoList.Count; i++)
        {
            ZenmeTec.GuildMemInfo tempInfo = m_ApplyInfoList[i];
            if (null != tempInfo && null != tempInfo && tempInfo.PlayBaseInfo.CharId == nCharId)
            {
                m_ApplyInfoList.Remove(tempInfo);
            }
        }
        // The board is redrawn only if it is visible and set to applicants; UpdateGuildMemList
        // below also refreshes whichever list is selected.
        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI && GuildUIShowType.GuildMemList == m_DynamicUI.GuildMainUI.ShowType)
        {
            if (GuildMemList_ShowType.ApplyList == m_GuildMemShowType)
            {
                m_DynamicUI.GuildMainUI.ClearGuildMemList();
                m_DynamicUI.GuildMainUI.InitGuildMemListSummary();
            }
        }
        UpdateGuildMemList();
    }

    /// <summary>
    /// 从工会中移除玩家
    /// </summary>
    /// <param name="nCharId"></param>
    public void RemoveFromGuildMemList(long nCharId)
    {
        // Same removal as the applicant version, applied to the member cache and redrawn only for
        // the member view.
        for (int i = 0; i < m_GuildMemInfoList.Count; i++)
        {
            ZenmeTec.GuildMemInfo tempInfo = m_GuildMemInfoList[i];
            if (null != tempInfo && null != tempInfo && tempInfo.PlayBaseInfo.CharId == nCharId)
            {
                m_GuildMemInfoList.Remove(tempInfo);
            }
        }

        if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI && GuildUIShowType.GuildMemList == m_DynamicUI.GuildMainUI.ShowType)
        {
            if (GuildMemList_ShowType.GuildMember == m_GuildMemShowType)
            {
                m_DynamicUI.GuildMainUI.ClearGuildMemList();
                m_DynamicUI.GuildMainUI.InitGuildMemListSummary();
            }
        }
        UpdateGuildMemList();
    }

    /// <summary>
    /// /InviteToGuild邀请入会
    /// </summary>
    /// <param name="nCharId"></param>
    public void InviteToGuild(long nCharId)
    {

        // Compares the guild limit with the number of cached members, not with the MemberCount
        // field; the invite is blocked only when they are equal.
        if (m_MyGuildInfo.LimitCount == m_GuildMemInfoList.Count)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.GUILD_INVITE_FULL, 2f);
            return;
        }

        Send_CSInviteJoinGuildMsg(nCharId);
    }

    public bool IsGuildLeader()
    {
        // True only when a cached leader record names the local player's character id.
        if (null != m_MyGuildInfo
            && null != m_MyGuildInfo.LeaderInfo
            && null != m_MyGuildInfo.LeaderInfo.PlayBaseInfo
            && m_MyGuildInfo.LeaderInfo.PlayBaseInfo.CharId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId
            )
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 添加和刷新GuildMemInfo
    /// </summary>
    /// <param name="info"></param>
    public void RefreshGuildMemInfo(ZenmeTec.GuildMemInfo info)
    {
        bool bExist = false;
        // Collects the entries that replaced existing ones; it is sent with the update event, and
        // stays empty when the member is new.
        List<ZenmeTec.GuildMemInfo> lst = new List<ZenmeTec.GuildMemInfo>();
        for (int i = 0; i < m_GuildMemInfoList.Count; i++)
        {
            ZenmeTec.GuildMemInfo tempInfo = m_GuildMemInfoList[i];
            // Matching is by CharId, and every cached entry with that id is overwritten, with its
            // on-screen row redrawn when the member board is visible.
            if (null != tempInfo && null != info && null != info.PlayBaseInfo && null != tempInfo.PlayBaseInfo && info.PlayBaseInfo.CharId == tempInfo.PlayBaseInfo.CharId)
            {
                m_GuildMemInfoList[i] = info;
                if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI && GuildUIShowType.GuildMemList == m_DynamicUI.GuildMainUI.ShowType)
                {
                    m_DynamicUI.GuildMainUI.ResetGuildMemListInfo(info);
                }
                lst.Add(info);
                bExist = true;
            }
        }

        // A member not yet cached is appended and announced with Guild_AddMem. Example: an unknown
        // CharId leaves lst empty, adds the member and fires both events.
        if (!bExist)
        {
            m_GuildMemInfoList.Add(info);
            EventMgr.Instance.FireEvent(EEventType.Guild_AddMem, info);
        }
        // The list-update event fires on every call, carrying only the replaced entries.
        EventMgr.Instance.FireEvent(EEventType.Guild_MemInfoListUpdate, lst);

        UpdateGuildMemList();
    }

    /// <summary>
    /// 添加和刷新GuildMemInfo
    /// </summary>
    /// <param name="infoList"></param>
    public void RefreshGuildMemInfo(System.Collections.Generic.List<ZenmeTec.GuildMemInfo> infoList)
    {
        // Batch form of the single-member refresh: each entry is merged or appended in turn, and
        // one list-update event carries all replaced entries.
        List<ZenmeTec.GuildMemInfo> lst = new List<ZenmeTec.GuildMemInfo>();
        foreach (ZenmeTec.GuildMemInfo info in infoList)
        {
            bool bExist = false;
            for (int i = 0; i < m_GuildMemInfoList.Count; i++)
            {
                ZenmeTec.GuildMemInfo tempInfo = m_GuildMemInfoList[i];
                if (null != tempInfo && null != info && null != info.PlayBaseInfo && null != tempInfo.PlayBaseInfo && info.PlayBaseInfo.CharId == tempInfo.PlayBaseInfo.CharId)
                {
                    m_GuildMemInfoList[i] = info;
                    if (null != m_DynamicUI && null != m_DynamicUI.GuildMainUI && GuildUIShowType.GuildMemList == m_DynamicUI.GuildMainUI.ShowType)
                    {
                        m_DynamicUI.GuildMainUI.ResetGuildMemListInfo(info);
                    }
                    lst.Add(info);
                    bExist = true;
                }
            }

            if (!bExist)
            {
                m_GuildMemInfoList.Add(info);
                EventMgr.Instance.FireEvent(EEventType.Guild_AddMem, info);
            }
        }
        // The board is refreshed once after the whole batch rather than per entry.
        EventMgr.Instance.FireEvent(EEventType.Guild_MemInfoListUpdate, lst);
        UpdateGuildMemList();
    }

    public void OnUploadHeadIconProcess(UploadPicParam param)
    {
        if (null == param)
        {
            return;
        }

        if (param.UploadType != EUploadPicType.Guild)
        {
            return;
        }        
        if (EUploadPicState.Failure == param.CurrState)
        {
            return;
        }       
    }

    /// <summary>
    /// Static callback for picture uploads. Only guild-icon uploads are handled, and states other
    /// than failure or success are ignored.
    /// </summary>
    public static void OnUploadGuildIconCallBack(UploadPicParam param)
    {
        if (null == param)
        {
            return;
        }

        if (param.UploadType != EUploadPicType.Guild)
        {
            return;
        }

        // On failure the player sees a tip and the photo picker closes; no icon change is sent.
        if (EUploadPicState.Failure == param.CurrState)
        {            
            Instance.OnUploadHeadIconProcess(param);

            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.UPLOAD_HEAD_ICON_FAILED, 3f);
            PhotoPickerMgr.Instance.CloseUI();
        }
        else if (EUploadPicState.Success == param.CurrState)
        {
            // On success the server-side file name for the guild-icon part is sent as the new
            // icon; an empty name sends nothing.
            string szFile = param.GetSrvFileName(EUploadSubPicType.GuildIcon);
            if (!string.IsNullOrEmpty(szFile))
            {
                Instance.Send_CSModifyGuildIconMsg(szFile);
            }
        }
    }

    public void ShowChangeNameUI()
    {
        // If the rename window is already active, it is not opened again.
        if (null != GlobalScriptInstanceMgr.Instance._DynamicUI && null != GlobalScriptInstanceMgr.Instance._DynamicUI.GuildRenameUI && GlobalScriptInstanceMgr.Instance._DynamicUI.GuildRenameUI.IsActive())
        {
            return;
        }
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.GuildRenameUI, GUIBase.EUIShowType.PopChild);
    }

    public void Send_ChangeName(string name)
    {
        // Empty names or names flagged by the bad-word filter are rejected locally with an error
        // tip.
        if (string.IsNullOrEmpty(name) || BadWordParser.GetNameFilter().HasBadWord(name))
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.GUILD_RENAME_ERROR, 2f);
            return;
        }

        // The name is remembered so that Recv_ChangeName can apply it, since the reply carries
        // only success or failure.
        lastSaveName = name;
        CSChangeGuildNameMsg msg = new CSChangeGuildNameMsg();
        msg.GuildName = name;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    public void Recv_ChangeName(bool ok)
    {
        // A failed rename leaves everything unchanged and keeps the window open.
        if (ok)
        {
            // On success the window closes, listeners get the new name, and the GuildName setter
            // updates the record and the player's displayed name; this needs a cached guild
            // record.
            CloseChangeNameUI();
            
            EventMgr.Instance.FireEvent(EEventType.Guild_ReName, lastSaveName);
            GuildLogicMain.Instance.GuildName = lastSaveName;

            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.GUILD_RENAME_OK_TIP, 3f);
        }
    }

    public void CloseChangeNameUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.GuildRenameUI);
    }


    public void Send_TakeGuildAward(ERankingType type)
    {
        CSTakeGuildRewardMsg msg = new CSTakeGuildRewardMsg();
        // The ranking type is narrowed to a byte for the message.
        msg.Type = (byte)type;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    /// <summary>
    /// Last name passed to Send_ChangeName; only the most recent request is remembered.
    /// </summary>
    private string lastSaveName;

    /// <summary>
    /// 在公会中查找含有这个合成物的公会
    /// </summary>
    /// <param name="composeId"></param>
    /// <returns></returns>
    public BaseGuild FindGuildByComposeId(int composeId)
    {
        // Linear search through the static guild configuration; the first entry whose AllGoods
        // list contains the id wins.
        List<BaseGuild> baseGuildLst = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseGuild();
        if (baseGuildLst == null)
        {
            return null;
        }

        for (int i = 0; i < baseGuildLst.Count; i++)
        {
            if (baseGuildLst[i] == null)
            {
                continue;
            }

            // Entries that are null or have no goods list are skipped rather than ending the
            // search.
            List<int> goodsIdLst = baseGuildLst[i].AllGoods;
            if (goodsIdLst == null)
            {
                continue;
            }

            for (int k = 0; k < goodsIdLst.Count; k++)
            {
                if (goodsIdLst[k] == composeId)
                {
                    return baseGuildLst[i];
                }
            }
        }

        return null;
    }

    /// <summary>
    /// 在公会中查找含有这个合成物的公会
    /// 并返回等级
    /// </summary>
    /// <param name="composeId"></param>
    /// <returns></returns>
    public int FindGuildLevelByComposeId(int composeId)
    {
        BaseGuild tempGuild = FindGuildByComposeId(composeId);
        // Returns 0 when no configured guild contains the compose id, so 0 also stands for "not
        // found".
        return tempGuild == null ? 0 : tempGuild.Level;
    }
    #endregion
}
