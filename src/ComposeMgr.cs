/*
 * Client-side cache and request flow for compose activities, holding one list and one server total
 * per ComposeType, both selected by the current type. SendVersion asks the server for the activity
 * version. RecvVersion stores it, dropping every cached list and total when the version changed,
 * then pages activities in through SendReqComposeInfo and RecvComposeInfo, which answer from cache
 * where they can. Detail requests and prize exchanges look items up in the current type's list and
 * check them locally. Results reach the UI only through EventMgr events: the loading overlay is
 * shown before a request and hidden when a refresh fires.
 */
using UnityEngine;
using ZenmeTec;
using System.Collections.Generic;

public class ComposeMgr
{
    private static readonly ComposeMgr s_Instance = new ComposeMgr();
    public static ComposeMgr Instance { get { return s_Instance; } }

    private int m_nVersion = 0;
    /// <summary>
    /// Holds the itemIndex last passed to SendReqComposeDetail; detail cells compare it with their
    /// UniqueId to show the selection.
    /// </summary>
    private long m_lSelectDetailID = 0;

    /// <summary>
    /// When set, SendVersion answers itself locally and item cells show raw item ids instead of
    /// item names.
    /// </summary>
    public static bool m_bDebug = false;

    public ComposeType CurrComposeType
    {
        get
        {
            return m_eComposeType;
        }
        set
        {
            m_eComposeType = value;
        }
    }

    public long SelectDetailID 
    {
        get 
        {
            return m_lSelectDetailID;
        }
    }

    /// <summary>
    /// Page size for activity requests, read from the composesystem section of the default ini; 20
    /// is returned when no reader is loaded.
    /// </summary>
    public static int PER_COUNT
    {
        get
        {
            var reader = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader;
            if (reader == null) return 20;

            return reader.GetInt("composesystem", "reqcount", 20);
        }
    }

    /// <summary>
    /// Returns the current type's cached list, creating it on first use, so the result is never
    /// null. Every entry is expected to be a ComposeData, because the foreach loops below cast each
    /// item to that type.
    /// </summary>
    public System.Collections.Generic.List<OptListCtrl.OptListItem> ComposeDataList
    {
        get
        {
            int nIndex = (int)m_eComposeType;
            if (null == m_lstCompose[nIndex])
            {
                m_lstCompose[nIndex] = new System.Collections.Generic.List<OptListCtrl.OptListItem>();
            }
            return m_lstCompose[nIndex];
        }
    }

    /// <summary>
    /// 是否有可以兑换的物品
    /// </summary>
    public bool GetCanExchange(ref short composeId, ref short index)
    {
        if (null == ComposeDataList)
        {
            return false;
        }
        // Stops at the first activity, in list order, that has an exchangeable detail; the ref ids
        // are written only on success.
        foreach (ComposeData data in ComposeDataList)
        {
            if (null == data)
            {
                continue;
            }
            if (data.GetCanExchange(ref composeId, ref index))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 是否有可以兑换的物品，返回可以兑换的物品的数量
    /// </summary>
    public int HasCanExchange()
    {
        if (null == ComposeDataList)
        {
            return 0;
        }
        int nCount = 0;
        // Sums exchangeable details over all cached activities of the current type; two activities
        // with 1 and 3 ready details give 4.
        foreach (ComposeData data in ComposeDataList)
        {
            if (null == data)
            {
                continue;
            }

            int items = data.HaveCanExchange();
            nCount += items;
        }
        return nCount;
    }

    public int ComposeCount
    {
        get
        {
            if (null == ComposeDataList)
            {
                return 0;
            }
            return ComposeDataList.Count;
        }
    }

    /// <summary>
    /// Server-reported activity count for the current type, which can exceed the cached count while
    /// pages remain unloaded.
    /// </summary>
    public int ComposeTotalCount
    {
        get
        {
            return m_nComposeTotalCount[(int)m_eComposeType];
        }
        set
        {
            m_nComposeTotalCount[(int)m_eComposeType] = value;
        }
    }

    public int Version
    {
        get 
        {
            return m_nVersion;
        }
        set
        {
            // A changed version empties every type's list and total, not just the current one;
            // resending the same version keeps the cache.
            if (m_nVersion != value)
            {
                // clear
                for (int i = 0; i < m_nComposeTotalCount.Length; ++i )
                {
                    if (null != m_lstCompose[i])
                    {
                        m_lstCompose[i].Clear();
                    }
                    m_nComposeTotalCount[i] = 0;
                }
            }
            m_nVersion = value;
        }
    }

    /// <summary>
    /// Adds the wrapped activity to the current type's list unless one with the same ActivityId is
    /// already cached, so repeated pages add no duplicates.
    /// </summary>
    private void AddComposeList(ComposeData data)
    {
        if (null == data || null == data.ComposeInfo)
        {
            return;
        }
        ComposeData cdata = GetComposeData(data.ComposeInfo.ActivityId);
        if (null == cdata)
        {
            ComposeDataList.Add(data);
        }
    }

    public void SendAcceptCompose(int id)
    {
        // Accepting an activity is sent as a course task activation with the given id.
        CourseLogic.Instance.Send_ActiveTask(id);
    }
    /// <summary>
    /// Checks locally before sending. The activity and detail must be cached for the current type,
    /// and HaveExchange must pass, meaning no limit is reached and every required item is held.
    /// Guild activities also need the guild level the activity asks for. A failed check returns
    /// silently, except the guild-level check, which shows a tip.
    /// </summary>
    public void SendExchangePrize(short composeid, short index, short ncount)
    {
        // 是否可以兑换
        ComposeData cdata = GetComposeData(composeid);
        if (null == cdata)
        {
            return;
        }
        ComposeDetailData ddata = cdata.GetDetail(index);
        if (null == ddata)
        {
            return;
        }
        if (!ddata.HaveExchange())
        {
            return;
        }
        if (Instance.CurrComposeType == ComposeType.Guild)
        {
            int guildLevel = GuildLogicMain.Instance.FindGuildLevelByComposeId(composeid);
            if (guildLevel > GuildLogicMain.Instance.GuildLevel)
            {
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.GUILD_COMPOSE_LIMIT_LEVEL, 2);
                return;
            }
        }

        CSGetCollectExchangePrizeMsg msg = new CSGetCollectExchangePrizeMsg();
        msg.ActivityId = composeid;
        msg.Count = ncount;
        msg.Index = (byte)index;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }
    /// <summary>
    /// On failure only a tip is shown. On success the detail's daily and total counters are
    /// overwritten with the server's values, which IsMaxLimit then reads, and the detail update
    /// event is fired.
    /// </summary>
    public void RecvGetCollectExchangePrizeRltMsg(SCGetCollectExchangePrizeResultMsg msg)
    {
        if (null == msg)
        {
            return;
        }
        if (!msg.Result)
        {
            MessageBox.Instance.CreateTipBox("Exchange failed!", null);
            return;
        }
        ComposeData cdata = GetComposeData(msg.ActivityId);
        if (null == cdata)
        {
            return;
        }
        ComposeDetailData ddata = cdata.GetDetail(msg.Index);
        if (null == ddata || null == ddata.ComposeDetail)
        {
            return;
        }
        ddata.ComposeDetail.DayCount = msg.DayExchangedCount;
        ddata.ComposeDetail.DayTotal = msg.DatExchangeTotalCount;
        ddata.ComposeDetail.TotalCount = msg.ExchangedCount;
        ddata.ComposeDetail.Total = msg.ExchangeTotalCount;
        EventMgr.Instance.FireEvent(EEventType.Compose_UpdateDetailCount, ddata);
    }

    /// <summary>
    /// Empties one type's cached list but keeps its stored total; with the list empty, the next
    /// SendReqComposeInfo from index 0 goes to the server again.
    /// </summary>
    public void ClearComposeList(ComposeType type)
    {
        int nIndex = (int)type;
        if (null == m_lstCompose)
        {
            return;
        }
        if (nIndex < 0 || nIndex >= m_lstCompose.Length)
        {
            return;
        }
        if (null != m_lstCompose[nIndex])
        {
            m_lstCompose[nIndex].Clear();
        }
    }

    /// <summary>
    /// 收藏版本
    /// </summary>
    public void SendVersion()
    {
        // The loading overlay stays up until RefreshComposePanel or RefreshDetail hides it.
        EventMgr.Instance.FireEvent(EEventType.Compose_VisiableAllLoading, true);
        // Debug mode skips the network and feeds a reply built here straight into RecvVersion.
        if (m_bDebug)
        {
            SCComposeActivityVesionMsg msg = new SCComposeActivityVesionMsg();
            msg.ActivityCount = 100;
            msg.ActivityVersion = 1;
            RecvVersion(msg);
            return;
        }

        CSComposeActivityVesionMsg cMsg = new CSComposeActivityVesionMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(cMsg);
    }

    /// <summary>
    /// 收藏版本
    /// </summary>
    public void RecvVersion(SCComposeActivityVesionMsg msg)
    {
        if (null == msg)
        {
            return;
        }
        // Setting Version may clear all cached lists, so paging restarts from index 0.
        Version = msg.ActivityVersion;
        SendReqComposeInfo(0);
    }

    /// <summary>
    /// 请求收藏界面信息
    /// </summary>
    public void SendReqComposeInfo(int nIndex)
    {
        // Serves from cache when every activity is already held, or when the requested page lies
        // within the cached count; otherwise it requests PER_COUNT activities from nIndex. With
        // PER_COUNT 20, a total of 45 and 20 cached, nIndex 0 refreshes from cache while nIndex 20
        // sends a request. A non-zero index at or past the known total sends nothing. A call from
        // index 0 with nothing cached always sends a request.
        if (ComposeDataList.Count >= ComposeTotalCount && ComposeDataList.Count != 0)
        {
            RefreshComposePanel(nIndex, ComposeDataList);
            return;
        }
        if (ComposeDataList.Count < nIndex + PER_COUNT)
        {
            if (nIndex >= ComposeTotalCount && nIndex != 0)
            {
                return;
            }

            CSGetComposeActivityMsg msg = new CSGetComposeActivityMsg();
            msg.Index = (byte)nIndex;
            msg.Count = (short)PER_COUNT;
            // The type field is filled only for a specific type; All leaves it at its default.
            if (m_eComposeType != ComposeType.All)
            {
                msg.Type = (byte)m_eComposeType;
            }
            GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
        }
        else
        {
            RefreshComposePanel(nIndex, ComposeDataList);
        }
    }

    /// <summary>
    /// 请求了收藏界面
    /// </summary>
    public void RecvComposeInfo(SCComposeActivityMsg msg)
    {
        if (null == msg)
        {
            return;
        }
        // The total is stored under the current type rather than one taken from the reply, so the
        // current type must stay unchanged while a request is outstanding.
        ComposeTotalCount = msg.ActivityCount;

        System.Collections.Generic.List<OptListCtrl.OptListItem> lstCompose = new System.Collections.Generic.List<OptListCtrl.OptListItem>();

        int nIndex = msg.Index;
        // A reply for a page that is already cached, such as index 0 while 20 items are held,
        // refreshes the whole cached list instead of using the reply.
        if (nIndex < ComposeDataList.Count)
        {
            RefreshComposePanel(nIndex, ComposeDataList);
            return;
        }

        // The panel receives only this page, built from the fresh wrappers, while the cache keeps
        // the first wrapper seen for each ActivityId.
        if (null != msg.ActivityList)
        {
            for (int i = 0; i < msg.ActivityList.Count; ++i)
            {
                ComposeData compose = new ComposeData(msg.ActivityList[i]);
                AddComposeList(compose);
                lstCompose.Add(compose);
            }
        }
        RefreshComposePanel(msg.Index, lstCompose);
    }

    private void RefreshComposePanel(int nIndex, System.Collections.Generic.List<OptListCtrl.OptListItem> list)
    {
        // Hides the loading overlay, then passes the start index and the list to the compose panel
        // through the update event.
        Compose_UpdateComposeParam p = new Compose_UpdateComposeParam();
        p.nIndex = nIndex;
        p.list = list;
        EventMgr.Instance.FireEvent(EEventType.Compose_VisiableAllLoading, false);
        EventMgr.Instance.FireEvent(EEventType.Compose_UpdateCompose, p);
    }

    /// <summary>
    /// 请求奖励物品详细信息
    /// </summary>
    public void SendReqComposeDetail(short nComposeID, short itemIndex)
    {
        // The selection is stored before the lookup, so cells loaded afterwards show it even while
        // the detail request is pending.
        m_lSelectDetailID = itemIndex;
        EventMgr.Instance.FireEvent(EEventType.Compose_VisiableAllLoading, true);

        ComposeDetailData ddata = GetDetail(nComposeID, itemIndex);
        // The detail wrapper already exists from the activity page, but its ComposeDetail stays
        // null until the server's detail reply reaches RecvComposeDetail.
        if (null == ddata || null == ddata.ComposeDetail)
        {
            CSGetComposeActivityDetailMsg msg = new CSGetComposeActivityDetailMsg();
            msg.ActivityId = nComposeID;
            msg.Index = (byte)itemIndex;
            GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
            return;
        }
        RefreshDetail(ddata);
    }

    /// <summary>
    /// 请求了奖励物品详细信息
    /// </summary>
    public void RecvComposeDetail(SCComposeActivityDetailMsg msg)
    {
        if (null == msg || null == msg.DetailInfo)
        {
            return;
        }

        // Both lookups search only the current type's list, so a reply that matches nothing there
        // logs an error and is dropped.
        ComposeData cdata = GetComposeData(msg.ActivityId);
        if (null == cdata)
        {
            ClientLog.Instance.LogErrorEx("ComposeSystem Data error 1");
            return;
        }
        ComposeDetailData ddata = cdata.GetDetail(msg.DetailInfo.Index);
        if (null == ddata)
        {
            ClientLog.Instance.LogErrorEx("ComposeSystem Data error 2");
            return;
        }
        // Replacing the detail info also rebuilds the required-item list that HaveExchange checks.
        ddata.UpdateDetailInfo(msg.DetailInfo);
        RefreshDetail(ddata);
    }

    private void RefreshDetail(ComposeDetailData detail)
    {
        EventMgr.Instance.FireEvent(EEventType.Compose_VisiableAllLoading, false);
        EventMgr.Instance.FireEvent(EEventType.Compose_UpdateDetailContext, detail);
    }

    public void OpenComposeUI(ComposeType composeType)
    {
        // The type is set before the offline check, so it stays changed even when the offline tip
        // returns early.
        m_eComposeType = composeType;
        if(OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_MODE,2f);
            return;
        }

        // Closes every open UI, opens compose as the main UI, and passes Return to PublicUIMgr as
        // the public back handler.
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.Compose, GUIBase.EUIShowType.Main);
        PublicUIMgr.Instance.SetPublicUIParam(Return, null, true);
    }

    public void OpenComposeUI()
    {
        OpenComposeUI(ComposeType.Normal);
    }

    public void Return()
    {
        // Resets the type to All. It then goes back to the invite room when that room is in mode
        // select, and otherwise to the main scene.
        CurrComposeType = ComposeType.All;

        if (MatchRoom.Instance.InInviteRoom && MatchRoom.Instance.OpenModeSelect)
        {
            MatchRoom.Instance.FromMusicSelectReturnRoom();
            return;
        }

        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
        GameMainUILogic.EnterGameMainScene();
    }

    public void CloseComposeUI()
    {
        CurrComposeType = ComposeType.All;
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.Compose);
    }

    /// <summary>
    /// Linear search of the current type's list by ActivityId; entries without activity info are
    /// skipped, and null means no match.
    /// </summary>
    public ComposeData GetComposeData(short id)
    {
        foreach(ComposeData data in ComposeDataList)
        {
            if (null == data || null == data.ComposeInfo)
            {
                continue;
            }
            if (data.ComposeInfo.ActivityId == id)
            {
                return data;
            }
        }
        return null;
    }

    public ComposeDetailData GetDetail(short id, short itemIndex)
    {
        ComposeData cdata = GetComposeData(id);
        if (null == cdata)
        {
            return null;
        }
        ComposeDetailData ddata = cdata.GetDetail(itemIndex);
        if (null == ddata)
        {
            return null;
        }
        return ddata;
    }

    /// <summary>
    /// One server total and one lazily created list per ComposeType, indexed by the enum value;
    /// ComposeDataList and ComposeTotalCount need the current type to be below Count.
    /// </summary>
    private int[] m_nComposeTotalCount = new int[(int)ComposeType.Count];
    private System.Collections.Generic.List<OptListCtrl.OptListItem>[] m_lstCompose = new System.Collections.Generic.List<OptListCtrl.OptListItem>[(int)ComposeType.Count];
    
    /// <summary>
    /// Starts as All; OpenComposeUI sets it, and Return and CloseComposeUI reset it to All.
    /// </summary>
    private ComposeType m_eComposeType = ComposeType.All;

    /// <summary>
    /// Payload of the compose update event: the start index and the items to show.
    /// </summary>
    public class Compose_UpdateComposeParam
    {
        public int nIndex;
        public System.Collections.Generic.List<OptListCtrl.OptListItem> list;
    }
}
