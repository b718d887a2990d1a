/*
 * Keeps the client's mailbox in one lazily created singleton. It sends the mail requests, merges
 * server replies into an in-memory list sorted newest first, and pushes changes to the mail UI
 * when that UI exists and is active. Read and taken-attachment states are stored locally per
 * character as id/state pairs, and are reapplied whenever the server sends a mail again. Mails
 * whose attachment was taken are also stored in full, as base64 Thrift bytes inside JSON, and are
 * merged back in on each list query. A mail's state only moves forward: once READYTAKE is set, a
 * later READ does not overwrite it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ZenmeTec;

public class MailLogic
{
    /// <summary>
    /// One mailbox entry: the summary from the list reply, the detail body fetched on demand, and
    /// the client-side state as an int from ClientMailStateEm.
    /// </summary>
    public class MailDataInfo
    {
        public Mail mailItem = new Mail();
        public SCShowMailInfoMsg mailInfoItem = new SCShowMailInfoMsg();

        public int ClientMailState = (int)ClientMailStateEm.UNREAD;
    }

    //0 为未读 1 已读 2 为领取附件
    public enum ClientMailStateEm
    {
        UNREAD = 0,
        READ,
        READYTAKE,
    }

    private static MailLogic mInstance = null;
    /// <summary>
    /// Created on first access and never replaced, so every caller shares the same lists and paging
    /// cursor.
    /// </summary>
    public static MailLogic Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new MailLogic();
            }
            return mInstance;
        }
    }

    public int StartMailCount = 0;
    public int MaxQueryMailCount = 50;
    private int m_curIdx = 0;
    /// <summary>
    /// Paging cursor: the id of the last mail in the most recent list reply, sent as CurrentMailId
    /// to fetch the next page. CloseUI resets it to 0.
    /// </summary>
    private long m_LastMailID = 0;
    private long m_CurSelectMailItemID = 0;
    private bool m_bAskMoreMailList = false;

    /// <summary>
    /// The default page size of 50 is used until some other code assigns MailPageMaxCount.
    /// </summary>
    private MailLogic() {
        bAskMoreMailLst = false;
        MailPageMaxCount = 50;
        bQueryMailLst = false;
    }
    public int MailPageMaxCount
    {
        get { return m_MailPageMaxCount; }
        set { m_MailPageMaxCount = value; }
    }

    private int m_MailPageMaxCount = 0;
    //是否请求了下一页的邮件列表
    public bool bAskMoreMailLst
    {
        get { return m_bAskMoreMailList; }
        set { m_bAskMoreMailList = value; }
    }
    //查询邮件列表已经请求过
    public  bool bQueryMailLst = false;

    public  long LastMailID
    {
        get { return m_LastMailID; }
        set { m_LastMailID = value; }
    }

    ~MailLogic()
    {
    }

    //保存当前的邮件列表
    public List<MailLogic.MailDataInfo> m_MailDataInfoLst = new List<MailLogic.MailDataInfo>();

    /// <summary>
    /// Mails whose attachment has been taken. Only this list is written to the RRM_SAVEMAILINFO
    /// record. QueryMailListMsg reloads it, and the delete callback removes entries from it.
    /// </summary>
    public List<MailLogic.MailDataInfo> m_MaildataInfoClientLst = new List<MailLogic.MailDataInfo>();

    /// <summary>
    /// A persisted id/state pair, so that a mail the server sends again gets back its local read or
    /// taken state.
    /// </summary>
    public class FWQMailState
    {
        public long MailID = 0;
        public int MailState = 0;
    }

    public List<MailLogic.FWQMailState> m_FWQMailStateLst = new List<MailLogic.FWQMailState>();

    public long CurSelectMailItemID
    {
        get { return m_CurSelectMailItemID; }
        set { m_CurSelectMailItemID = value; }
    }

    /// <summary>
    /// Looked up on every access instead of cached, so it follows whatever network object the
    /// global manager holds at that moment.
    /// </summary>
    ClientNetwork clientNetwork
    {
        get { return GlobalScriptInstanceMgr.Instance._NetWork; }
    }

    public int curIdx
    {
        get { return m_curIdx; }
        set { m_curIdx = value; }
    }

    //把客户端保存的邮件列表填充到服务器的中保存的列表
    void addClientMailDataInfoListToMailLst()
    {
        // Replaces the in-memory client list with the stored copy. Each stored mail is then
        // upserted by id into the main list, so locally kept mails show up even before the server
        // answers.
        m_MaildataInfoClientLst = ReadMailDataFromConfigDB();
        if (m_MaildataInfoClientLst == null)
        {
            return;
        }
        for (int i = 0; i < m_MaildataInfoClientLst.Count; ++i)
        {
            addMailDataInfoLst(m_MaildataInfoClientLst[i]);
        }
    }

    //获取每次最大请求的邮件的数量
    public void QueryMailPageSize()
    {
        CSGetMailPageSizeMsg mailPageMaxmSizeMsg = new CSGetMailPageSizeMsg();
        clientNetwork.StartSendMsg(mailPageMaxmSizeMsg);
    }

    //查询邮件列表  每页最大50封邮件
    public void QueryMailListMsg()
    {
        CSQueryReciveMailMsg needRecvMailMsg = new CSQueryReciveMailMsg();
        // Starts from the cursor. It is 0 after construction or CloseUI, and the last received
        // mail id after a page arrives.
        needRecvMailMsg.CurrentMailId = LastMailID;
        needRecvMailMsg.PageSize = MailPageMaxCount;
        clientNetwork.StartSendMsg(needRecvMailMsg);


        // Runs right after the send, without waiting for the reply. If the server later returns
        // the same mail id, addMailDataInfoLst replaces the stored entry with the server one.
        addClientMailDataInfoListToMailLst();
    }

    //收到了邮件列表
    public void RecvMailListMsg(SCReciveMailMsg msg)
    {
        if (msg != null && msg.Mails != null)
        {

            // A full page means more mails may follow. With a page size of 50, a reply of 50 mails
            // sets the flag; a reply of 12 clears it.
            if (msg.Mails.Count >= MailPageMaxCount)
            {
                bAskMoreMailLst = true;
            }
            else
            {
                bAskMoreMailLst = false;
            }

            for (int i = 0; i < msg.Mails.Count; ++i)
            {
                MailDataInfo mailDataInfo = new MailDataInfo();
                // The state comes from the persisted id/state map, and is 0 (UNREAD) when the mail
                // id is not stored there.
                mailDataInfo.ClientMailState = findMailStateFromFWQMailStateLst(msg.Mails[i].MailId);
                mailDataInfo.mailItem = msg.Mails[i];
                addMailDataInfoLst(mailDataInfo);
            }
            //保存最后的邮件序号
            if (msg.Mails.Count > 0)
            {
                // The last mail in the reply becomes the cursor for the next page request.
                LastMailID = msg.Mails[msg.Mails.Count - 1].MailId;
            }
        }
        else
        {
            bAskMoreMailLst = false;
        }
        EventMgr.Instance.FireEvent(EEventType.Mail_UpdateNewMailCount, true);

        RefreshMailUIList();

        // bQueryMailLst is only set when the mail UI is up. A reply that arrives while the UI is
        // closed therefore leaves the flag false, and OpenUI will query again.
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI == null
            || GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI.IsActive() == false)
        {
            return;
        }
        GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI.setMailCount();
        bQueryMailLst = true;
    }

    //请求领取邮件附件
    public void QueryRewardMailMsg(long mailID)
    {
        CSGetRewardByMailMsg getMailPrizeMsg = new CSGetRewardByMailMsg();
        getMailPrizeMsg.MailId = mailID;
        clientNetwork.StartSendMsg(getMailPrizeMsg);
    }

    //收到领取了邮件附件msg
    public void RecvRewardMailMsg(SCGetRewardByMailOkMsg msg)
    {
        if (msg == null)
        {
            return;
        }
        // Must run before the lookup below, so the entry already holds READYTAKE when it is copied
        // into the client list and saved.
        ModifyMailState(msg.MailId, ClientMailStateEm.READYTAKE);
        //把读取状态保存到客户端的列表中
        MailLogic.MailDataInfo mailDataInfo = getMailDataInfo(msg.MailId);
        if (mailDataInfo == null || mailDataInfo.mailItem == null)
        {
            return;
        }
        // Upserts this entry into the client list by id and rewrites the whole stored record. The
        // mail, its detail if present, and its state then survive a restart.
        addMailDataClientInfoLst(mailDataInfo);
        SaveMailDataToClientConfigDB();


        ResetMailSummaryItem(mailDataInfo.mailItem.MailId);

        if (GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI != null
            && GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI.IsActive() == true)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI.ChangeMailOkBtnToLabel();
        }
    }

    //当选中哪封邮件时 请求的邮件内容数据信息
    public void QueryShowMailinfoMsg(long mailID)
    {
        //是否已经请求过了
        MailDataInfo mailDataInfo = getMailDataInfo(mailID);
        // A cached detail counts only when its MailId is nonzero. Entries restored from storage
        // without detail keep a freshly constructed message, so they still go to the server.
        if (mailDataInfo != null && mailDataInfo.mailInfoItem != null
            && mailDataInfo.mailInfoItem.MailId != 0 && mailDataInfo.mailInfoItem != null)
        {
            ShowMailInfoDataContent(mailDataInfo.mailInfoItem);

            return;
        }


        // The reply comes back through RecvShowMailInfoMsg, which stores the detail, so later
        // selections of the same mail are served from the cache.
        CSShowMailInfoMsg needMailContinMsg = new CSShowMailInfoMsg();
        needMailContinMsg.MailId = mailID;
        clientNetwork.StartSendMsg(needMailContinMsg);
    }
    //当收到查看邮件详细内容时的Msg
    public void RecvShowMailInfoMsg(SCShowMailInfoMsg msg)
    {
        if (msg == null)
        {
            return;
        }

        // Marks the mail READ, unless it is already READYTAKE, and re-persists every state before
        // the detail is attached.
        ModifyMailState(msg.MailId, ClientMailStateEm.READ);
        MailDataInfo info = getMailDataInfo(msg.MailId);
        if (info == null)
        {
            return;
        }
        // Attaching the detail to the list entry is what lets QueryShowMailinfoMsg skip the
        // network next time. The re-add then re-sorts the list.
        info.mailInfoItem = msg;
        addMailDataInfoLst(info);
        //把读取状态保存到客户端的列表中
        MailLogic.MailDataInfo mailDataInfo = getMailDataInfo(msg.MailId);
        if (mailDataInfo == null || mailDataInfo.mailItem == null)
        {
            return;
        }
        ResetMailSummaryItem(mailDataInfo.mailItem.MailId);

        if (mailDataInfo.mailInfoItem == null)
        {
            return;
        }

        ShowMailInfoDataContent(mailDataInfo.mailInfoItem);
    }
    //新邮件
    public void RecvNewMailMsg(SCNewMailMsg msg)
    {
        if (msg == null)
        {
            return;
        }
        MailDataInfo mailDataInfo = new MailDataInfo();
        // A pushed mail that was seen before keeps its stored READ or READYTAKE state, rather than
        // coming back as unread.
        mailDataInfo.ClientMailState = findMailStateFromFWQMailStateLst(msg.Mail.MailId);
        mailDataInfo.mailItem = msg.Mail;
        addMailDataInfoLst(mailDataInfo);
        EventMgr.Instance.FireEvent(EEventType.Mail_UpdateNewMailCount, true);

        RefreshMailUIList();


        if (GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI != null
            && GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI.IsActive() == true)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI.setMailRightContentUIVisble(true);
            GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI.setMailCount();
        }
    }

    //改变自己保存列表中邮件的状态 调用这个之前 需要先把客户端存储的其他数据先拷贝到客户端数据列表
    public void ModifyMailState(long mailID, ClientMailStateEm mailState)
    {
        //找到列表中的改封邮件
        MailLogic.MailDataInfo mailDataInfo = getMailDataInfo(mailID);
        if (mailDataInfo == null)
        {
            return;
        }
        // READYTAKE is final. For example, an entry in state 2 passed READ stays 2, while an entry
        // in state 0 passed READ becomes 1.
        if (mailDataInfo.ClientMailState != (int)ClientMailStateEm.READYTAKE)
        {
            mailDataInfo.ClientMailState = (int)mailState;
        }
        //保存到本地
        addFWQMailStateLst();
        // After the state change the stored map has been rewritten for all loaded mails, so the
        // count shown by the UI is refreshed here.
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI != null
            && GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI.IsActive() == true)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI.setMailCount();
        }
    }
    //通过id查找到邮件
    public MailDataInfo getMailDataInfo(long mailID)
    {
        if (m_MailDataInfoLst == null)
        {
            return null;
        }
        for (int i = 0; i < m_MailDataInfoLst.Count; ++i)
        {
            if (m_MailDataInfoLst[i].mailItem == null)
            {
                return null;
            }
            if (m_MailDataInfoLst[i].mailItem.MailId == mailID)
            {
                return m_MailDataInfoLst[i];
            }
        }
        return null;
    }

    //通过id查找到邮件你客户端列表
    MailDataInfo getMailDataClientInfo(long mailID)
    {
        if (m_MaildataInfoClientLst == null)
        {
            return null;
        }
        for (int i = 0; i < m_MaildataInfoClientLst.Count; ++i)
        {
            if (m_MaildataInfoClientLst[i].mailItem == null)
            {
                return null;
            }
            if (m_MaildataInfoClientLst[i].mailItem.MailId == mailID)
            {
                return m_MaildataInfoClientLst[i];
            }
        }
        return null;
    }
    //删除服务器和服务器中保存的邮件的信息
    public void ReMoveMailDataInfoItem(long mailID)
    {
        // Deletion only goes ahead through DelMailConfirmCallBack, which receives the id boxed as
        // the callback parameter.
        MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.DEL_MAIL_CONFIRM, DelMailConfirmCallBack, mailID);
    }
    void DelMailConfirmCallBack(bool ok, object param)
    {
        if (ok == true)
        {
            if (param == null)
            {
                return;
            }
            long mailID = (long)param;
            //删除邮件必须是领取过了附件
            MailLogic.MailDataInfo mailDataInfo = getMailDataInfo(mailID);
            if (mailDataInfo == null)
            {
                return;
            }
            // Only mails in the READYTAKE state can be deleted. Unread or read mails get a
            // two-second tip, and both lists stay unchanged.
            if (mailDataInfo.ClientMailState == (int)MailLogic.ClientMailStateEm.UNREAD
                || mailDataInfo.ClientMailState == (int)MailLogic.ClientMailStateEm.READ)
            {
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.MAIL_UNTAKENODEL, 2f);
                return;
            }

            // The same MailDataInfo object may sit in both lists, so it is removed from each by
            // reference.
            m_MailDataInfoLst.Remove(mailDataInfo);
            m_MaildataInfoClientLst.Remove(mailDataInfo);

            if (GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI != null
            && GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI.IsActive() == true)
            {
                GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI.DelMailHideRightContentUI();
                GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI.setMailCount();
            }
            //删除显示列表对应的项
            RemoveMailSummaryItem(mailID);
            RefreshMailUIList();
            // Rewrites the stored record without the deleted mail, so the next QueryMailListMsg
            // does not merge it back in.
            SaveMailDataToClientConfigDB();
            if (m_MailDataInfoLst.Count == 0
            && GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI != null
            && GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI.IsActive() == true)
            {
                GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI.setMailRightContentUIVisble(false);
            }
        }
    }
    //保存客户端邮件列表数据到客户端
    public void SaveMailDataToClientConfigDB()
    {
        if (m_MaildataInfoClientLst == null || ControlPlayer.UserInfo == null)
        {
            return;
        }
        if(ControlPlayer.UserInfo == null)
        {
            return;
        }

        string charIDStr = ControlPlayer.UserInfo.CharId.ToString();

        // Keys are prefixed with the character id, so character 1001 writes "1001_MAILDATA",
        // "1001_MAILINFODATA" and "1001_CLIENTSTATE" in each entry.
        string MAILDATA = charIDStr + "_MAILDATA";
        string MAILINFODATA = charIDStr+"_MAILINFODATA";
        string CLIENTSTATE = charIDStr+"_CLIENTSTATE";
        //存储邮件当前列表的数据

        ArrayList jsonDict = new ArrayList();
        for (int i = 0; i < m_MaildataInfoClientLst.Count; ++i)
        {
            if (m_MaildataInfoClientLst[i].mailItem == null)
            {
                continue;
            }

            Dictionary<string, string> dataDict = new Dictionary<string, string>();

            string mailDataItemStr = string.Empty;

            // Thrift bytes are base64-encoded so they fit into a JSON string value. Entries
            // without detail simply omit the MAILINFODATA key.
            byte[] maildataitem = ClientThriftSerialize.Serialize(m_MaildataInfoClientLst[i].mailItem);
            mailDataItemStr = System.Convert.ToBase64String(maildataitem);

            //thrift序列化为base64的类型
            dataDict[MAILDATA] = mailDataItemStr;

            if (m_MaildataInfoClientLst[i].mailInfoItem != null)
            {
                string mailInfoItemStr = string.Empty;
                byte[] mailinfoitem = ClientThriftSerialize.Serialize(m_MaildataInfoClientLst[i].mailInfoItem);
                mailInfoItemStr = System.Convert.ToBase64String(mailinfoitem);
                dataDict[MAILINFODATA] = mailInfoItemStr;
            }
            string mailClientStateStr = m_MaildataInfoClientLst[i].ClientMailState.ToString();
            dataDict[CLIENTSTATE] = mailClientStateStr;
            jsonDict.Add(dataDict);
        }

        string recordStr = MiniJSON.jsonEncode(jsonDict);
        // Overwrites the character's whole mail record with the current client list. An empty list
        // stores an empty JSON array.
        ConfigDB.SaveDataString(RRM_SAVEDATA.RRM_SAVEMAILINFO, ControlPlayer.UserInfo.CharId, recordStr);
    }

    //从客户端的保存的数据读取到读取邮件列表
    public List<MailLogic.MailDataInfo> ReadMailDataFromConfigDB()
    {
        List<MailLogic.MailDataInfo> retDataList = new List<MailDataInfo>();

        if(ControlPlayer.UserInfo == null)
        {
            return retDataList;
        }

        string charIDStr = ControlPlayer.UserInfo.CharId.ToString();

        string MAILDATA = charIDStr + "_MAILDATA";
        string MAILINFODATA = charIDStr + "_MAILINFODATA";
        string CLIENTSTATE = charIDStr + "_CLIENTSTATE";

        //读取邮件当前列表的数据
        string recordStr = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_SAVEMAILINFO, ControlPlayer.UserInfo.CharId);
        // No stored record, undecodable JSON, or a non-array root each yield an empty list rather
        // than null.
        if (string.IsNullOrEmpty(recordStr))
        {
            return retDataList;
        }

        object jsonData = MiniJSON.jsonDecode(recordStr);
        if (jsonData == null)
        {
            return retDataList;
        }

        ArrayList array = jsonData as ArrayList;
        if (array == null)
        {
            return retDataList;
        }


        foreach (object e in array)
        {
            if (e == null)
            {
                continue;
            }
            Hashtable item = (Hashtable)e;
            if (item == null)
            {
                continue;
            }

            // Each entry starts with fresh summary and detail objects, which the stored bytes fill
            // when their keys are present. A missing key leaves that part as constructed.
            MailLogic.MailDataInfo mailDataInfoItem = new MailLogic.MailDataInfo();
            mailDataInfoItem.mailItem = new ZenmeTec.Mail();
            mailDataInfoItem.mailInfoItem = new ZenmeTec.SCShowMailInfoMsg();
            //item["MAILDATA"].ToString() 应是base64 类型的数据
            if (item.ContainsKey(MAILDATA))
            {
                // Convert.FromBase64String and int.Parse throw on malformed text, and this method
                // does not catch those exceptions.
                byte[] byteMailData = System.Convert.FromBase64String(item[MAILDATA].ToString());
                ClientThriftSerialize.DeSerialize(mailDataInfoItem.mailItem,byteMailData);
            }
            //item["MAILINFODATA"].ToString() 应是base64 类型的数据
            if (item.ContainsKey(MAILINFODATA))
            {

                byte[] byteMailInfoData = System.Convert.FromBase64String(item[MAILINFODATA].ToString());
                ClientThriftSerialize.DeSerialize(mailDataInfoItem.mailInfoItem,byteMailInfoData);
            }

            if (item.ContainsKey(CLIENTSTATE))
            {
                mailDataInfoItem.ClientMailState = int.Parse(item[CLIENTSTATE].ToString());
            }

            retDataList.Add(mailDataInfoItem);
        }

        return retDataList;
    }
    //添加邮件列表
    void addMailDataInfoLst(MailLogic.MailDataInfo info)
    {
        if (info == null || info.mailItem == null)
        {
            return;
        }

        // Upsert by mail id: a new id is appended, and an existing id has its slot replaced by the
        // new object, including any detail the old one held.
        MailLogic.MailDataInfo m_mlaidatainfo = getMailDataInfo(info.mailItem.MailId);

        if (m_mlaidatainfo == null)
        {
            this.m_MailDataInfoLst.Add(info);
        }
        else
        {
            this.m_MailDataInfoLst[this.m_MailDataInfoLst.IndexOf(m_mlaidatainfo)] = info;
        }

        // Re-sorts after every insert, so index 0 is always the newest mail.
        this.m_MailDataInfoLst.Sort(SortMailByCreateTime);
    }

    void addMailDataClientInfoLst(MailLogic.MailDataInfo info)
    {
        if (info == null || info.mailItem == null)
        {
            return;
        }

        // Same upsert as for the main list but on the client list, and without sorting.
        MailLogic.MailDataInfo m_mlaidatainfo = getMailDataClientInfo(info.mailItem.MailId);

        if (m_mlaidatainfo == null)
        {
            this.m_MaildataInfoClientLst.Add(info);
        }
        else
        {
            this.m_MaildataInfoClientLst[this.m_MaildataInfoClientLst.IndexOf(m_mlaidatainfo)] = info;
        }
    }
    //打开UI
    public void OpenUI()
    {
        // Only the first open sends a list query. After that, new mails arrive as pushes through
        // RecvNewMailMsg until CloseUI clears the flag.
        if (!bQueryMailLst)
            QueryMailListMsg();//第一次查询后执行主动推送

        // The main game UI is destroyed before the mail UI is created as a pop-up child.
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.GAMEMAIN,true);
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.MailUI, GUIBase.EUIShowType.PopChild);
    }

    //关闭UI
    public void CloseUI()
    {
        //清空内存保存数据
        m_MailDataInfoLst.Clear();
        // Clearing the cursor and the query flag makes the next OpenUI fetch the first page again.
        // The persisted client list and state map are kept.
        LastMailID = 0;
        bQueryMailLst = false;
    }
    //刷新列表
    public void RefreshMailUIList()
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI == null
            || GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI.IsActive() == false)
        {
            return;
        }
        GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI.RefreshMailSummaryList(m_MailDataInfoLst);
    }
    //清空列表
    public void ClearMailUIList()
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI == null
            || GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI.IsActive() == false)
        {
            return;
        }

        GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI.ClearMailSummaryList();
    }
    //重设某邮件列表项
    public void ResetMailSummaryItem(long mailID)
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI == null
            || GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI.IsActive() == false)
        {
            return;
        }
        // Passes the entry to the UI even when it is not found, so the UI may receive null here.
        MailDataInfo mailinfo = getMailDataInfo(mailID);
        GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI.ResetMailSummaryListInfo(mailinfo);
    }
    //删除某邮件列表项
    public void RemoveMailSummaryItem(long mailID)
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI == null
            || GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI.IsActive() == false)
        {
            return;
        }
        GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI.ReMoveMailSummaryListInfo(mailID);
    }
    //获取最大邮件的数量
    public int MaxMailCount()
    {
        if (m_MailDataInfoLst == null)
        {
            return 0;
        }
        return m_MailDataInfoLst.Count;
    }
    //当前未读邮件的数量
    public int ReadMailCount()
    {
        int curUnreadCount = 0;
        if (m_MailDataInfoLst == null)
        {
            return curUnreadCount;
        }
        for (int i = 0; i < m_MailDataInfoLst.Count; ++i)
        {
            // Counts the entries in state UNREAD; READ and READYTAKE entries are not counted.
            if (m_MailDataInfoLst[i].ClientMailState == (int)MailLogic.ClientMailStateEm.UNREAD)
            {
                curUnreadCount = curUnreadCount + 1;
            }
        }
        return curUnreadCount;
    }

    public int GetCurMainInfoGiftCount(long MailID)
    {
        if (m_MailDataInfoLst == null)
        {
            return 0;
        }
        for (int i = 0; i < m_MailDataInfoLst.Count; ++i)
        {
            if (m_MailDataInfoLst[i].mailInfoItem == null)
            {
                continue;
            }
            // Matches on the detail's MailId, so a mail whose detail has not been fetched yet
            // yields 0.
            if (m_MailDataInfoLst[i].mailInfoItem.MailId == MailID)
            {
                int count1 = 0;
                int count2 = 0;

                if (m_MailDataInfoLst[i].mailInfoItem.MoneyPrizeList != null)
                {
                    count1 =  m_MailDataInfoLst[i].mailInfoItem.MoneyPrizeList.Count;
                }
                if (m_MailDataInfoLst[i].mailInfoItem.Items != null)
                {
                     count2 =m_MailDataInfoLst[i].mailInfoItem.Items.Count;
                }

                // Attachment count is the number of money prizes plus the number of items. For
                // example, 2 money entries and 3 items give 5.
                return count1 + count2;
            }
        }
        return 0;
    }

    public int GetClientMailStateById(long Mailid)
    {
        if (m_MailDataInfoLst == null)
        {
            return 0;
        }
        for (int i = 0; i < m_MailDataInfoLst.Count; ++i)
        {
            if (m_MailDataInfoLst[i].mailItem == null)
            {
                continue;
            }
            if (m_MailDataInfoLst[i].mailItem.MailId == Mailid)
            {
                return m_MailDataInfoLst[i].ClientMailState;
            }
        }
        // An unknown id also yields 0, the same value as UNREAD.
        return 0;
    }
    //改变邮件的内容的UI数据
    public void ShowMailInfoDataContent(SCShowMailInfoMsg mailInfoData)
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI == null
            || GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI.IsActive() == false)
        {
            return;
        }
        GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI.SetMailContentData(mailInfoData);
    }

    //保存服务器邮件的状态到本地
    //存储服务器邮件的编号state
    public void SaveFWQMailStateToClientDB()
    {
        if (m_FWQMailStateLst == null || ControlPlayer.UserInfo == null)
        {
            return;
        }
        if (ControlPlayer.UserInfo == null)
        {
            return;
        }
        string charIDStr = ControlPlayer.UserInfo.CharId.ToString();
        string FWQMAILID = charIDStr + "_FWQMAILID";
        string FWQCLIENTSTATE = charIDStr + "_FWQCLIENTSTATE";

        ArrayList jsonDict = new ArrayList();
        for (int i = 0; i < m_FWQMailStateLst.Count; ++i)
        {
            Dictionary<string, string> dataDict = new Dictionary<string, string>();
            string mailDataItemStr = m_FWQMailStateLst[i].MailID.ToString();

            // Ids and states are stored as decimal strings under character-prefixed keys, for
            // example "1001_FWQMAILID".
            dataDict[FWQMAILID] = mailDataItemStr;
            string mailClientStateStr = m_FWQMailStateLst[i].MailState.ToString();
            dataDict[FWQCLIENTSTATE] = mailClientStateStr;
            jsonDict.Add(dataDict);
        }

        string recordStr = MiniJSON.jsonEncode(jsonDict);
        ConfigDB.SaveDataString(RRM_SAVEDATA.RRM_SAVEFWQMAILSTATE, ControlPlayer.UserInfo.CharId, recordStr);
    }

    //从本地读数据
    public List<MailLogic.FWQMailState> ReadFWQMailStateFromClientDB()
    {
        List<MailLogic.FWQMailState> retDataList = new List<FWQMailState>();

        if (ControlPlayer.UserInfo == null)
        {
            return retDataList;
        }

        string charIDStr = ControlPlayer.UserInfo.CharId.ToString();

        string FWQMAILID = charIDStr + "_FWQMAILID";
        string FWQCLIENTSTATE = charIDStr + "_FWQCLIENTSTATE";

        //读取邮件当前列表的数据
        string recordStr = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_SAVEFWQMAILSTATE, ControlPlayer.UserInfo.CharId);
        if (string.IsNullOrEmpty(recordStr))
        {
            return retDataList;
        }

        object jsonData = MiniJSON.jsonDecode(recordStr);
        if (jsonData == null)
        {
            return retDataList;
        }

        ArrayList array = jsonData as ArrayList;
        if (array == null)
        {
            return retDataList;
        }


        foreach (object e in array)
        {
            if (e == null)
            {
                continue;
            }
            Hashtable item = (Hashtable)e;
            if (item == null)
            {
                continue;
            }

            MailLogic.FWQMailState mailState = new MailLogic.FWQMailState();

            if (item.ContainsKey(FWQMAILID))
            {
                // Missing keys leave the fields at 0. long.Parse and int.Parse throw on
                // non-numeric text.
                mailState.MailID = long.Parse(item[FWQMAILID].ToString());
            }

            if (item.ContainsKey(FWQCLIENTSTATE))
            {
                mailState.MailState = int.Parse(item[FWQCLIENTSTATE].ToString());
            }

            retDataList.Add(mailState);
        }
        return retDataList;
    }

    public void SelectFirstItem()
    {
        if(m_MailDataInfoLst == null)
        {
            return;
        }

        if(m_MailDataInfoLst.Count == 0)
        {
            return;
        }

        if (GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI == null
            || GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI.IsActive() == false)
        {
            return;
        }
        if (m_MailDataInfoLst[0].mailItem == null)
        {
            return;
        }

        // Index 0 is the newest mail, because the list is kept sorted by descending CreateTime.
        Instance.CurSelectMailItemID = m_MailDataInfoLst[0].mailItem.MailId;
        GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI.SelectFirstItem(m_MailDataInfoLst[0].mailItem.MailId);
    }

    //写内存中保持的邮件在服务器的状态
    public void addFWQMailStateLst()
    {
        // Starts from the stored pairs, so states of mails not currently loaded stay in the record
        // and are not lost.
        m_FWQMailStateLst = ReadFWQMailStateFromClientDB();

        if (m_MailDataInfoLst == null)
        {
            return;
        }
        //如果本地已经保存
        bool isStateStoraged = false;
        for (int i = 0; i < m_MailDataInfoLst.Count; ++i)
        {
            if (m_MailDataInfoLst[i].mailItem == null)
            {
                continue;
            }
            long mailid = m_MailDataInfoLst[i].mailItem.MailId;
            int clientState = m_MailDataInfoLst[i].ClientMailState;
            // When nothing is stored yet, the first mail is appended directly. The list then has
            // one element, and every later mail goes through the search below.
            if (m_FWQMailStateLst.Count == 0)
            {
                MailLogic.FWQMailState mailstateInfo = new MailLogic.FWQMailState();
                mailstateInfo.MailID = mailid;
                mailstateInfo.MailState = clientState;
                m_FWQMailStateLst.Add(mailstateInfo);
                continue;
            }

            isStateStoraged = false;
            // Searches the pairs linearly by mail id. A match takes the in-memory state, so memory
            // always wins over storage.
            for (int j = 0; j < m_FWQMailStateLst.Count; ++j)
            {
                if (m_FWQMailStateLst[j].MailID == mailid)
                {
                    m_FWQMailStateLst[j].MailState = clientState;
                    isStateStoraged = true;
                    break;
                }
                else
                {
                    continue;
                }
            }
            // Ids not found in the stored pairs are appended as new pairs.
            if (isStateStoraged == false)
            {
                MailLogic.FWQMailState mailstateInfo = new MailLogic.FWQMailState();
                mailstateInfo.MailID = mailid;
                mailstateInfo.MailState = clientState;
                m_FWQMailStateLst.Add(mailstateInfo);
            }
        }

        // Rewrites the whole stored state record on every call.
        SaveFWQMailStateToClientDB();
    }

    public int findMailStateFromFWQMailStateLst(long mailID)
    {
        // Reloads the stored pairs from ConfigDB on every lookup, replacing the in-memory copy.
        m_FWQMailStateLst = ReadFWQMailStateFromClientDB();

        if (m_FWQMailStateLst == null)
        {
            return 0;
        }
        for (int i = 0; i < m_FWQMailStateLst.Count; ++i)
        {
            if (m_FWQMailStateLst[i].MailID == mailID)
            {
                return m_FWQMailStateLst[i].MailState;
            }
        }
        // An id with no stored pair returns 0, so new mails start as UNREAD.
        return 0;
    }

    private int SortMailByCreateTime(MailDataInfo m1, MailDataInfo m2)
    {
        // Subtracting m1 from m2 sorts newest first. If m1 has CreateTime 100 and m2 has 200, the
        // result is 100, which is positive, so m2 is placed before m1.
        return m2.mailItem.CreateTime - m1.mailItem.CreateTime;
    }
}
