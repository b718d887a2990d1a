/*
 * Data wrappers for the compose lists, each exposing the UniqueId that list controls use to key
 * their items. ComposeData wraps one activity and builds one ComposeDetailData for each listed
 * item. Each detail starts with only its index and activity id, and gains counters and required
 * items when UpdateDetailInfo receives the server's detail. Exchange checks flow upward: a detail
 * decides from its limits and bag counts, an activity counts or finds such details, and ComposeMgr
 * sums the activities.
 */
using UnityEngine;
using ZenmeTec;

/// <summary>
/// List item for one prize entry, keyed by its item id, or 0 when no prize is set.
/// </summary>
public class ComposeAwardItemData : OptListCtrl.OptListItem
{
    private ItemPrize m_Data;

    public long UniqueId
    {
        get
        {
            if (m_Data == null)
            {
                return 0;
            }
            return m_Data.ItemId;
        }
    }

    public ItemPrize Data
    {
        get
        {
            return m_Data;
        }
        set
        {
            m_Data = value;
        }
    }
}

/// <summary>
/// List item for one required material, keyed by its item id, or 0 when none is set.
/// </summary>
public class ComposeRequireItemData : OptListCtrl.OptListItem
{
    private ComposeRequireItem m_Data;

    public long UniqueId
    {
        get
        {
            if (m_Data == null)
            {
                return 0;
            }
            return m_Data.ItemId;
        }
    }

    public ComposeRequireItem Data
    {
        get
        {
            return m_Data;
        }
        set
        {
            m_Data = value;
        }
    }
}

public class ComposeDetailData : OptListCtrl.OptListItem
{
    private short m_sComposeId;
    private ComposeItemIndex m_ComposeItemIndex;
    private ComposeActivityDetail m_DetailInfo;

    private System.Collections.Generic.List<OptListCtrl.OptListItem> m_lstRequire = new System.Collections.Generic.List<OptListCtrl.OptListItem>();

    public ComposeDetailData(ComposeItemIndex index, short id)
    {
        m_ComposeItemIndex = index;
        m_sComposeId = id;
    }

    /// <summary>
    /// Replaces the server detail and rebuilds the required-item wrappers from it; a null detail or
    /// null requirement list leaves the list empty, which makes HaveExchange false.
    /// </summary>
    public void UpdateDetailInfo(ComposeActivityDetail info)
    {
        m_DetailInfo = info;
        m_lstRequire.Clear();
        if (null != m_DetailInfo && null != m_DetailInfo.RequireItems)
        {
            for (int i = 0; i < m_DetailInfo.RequireItems.Count; ++i)
            {
                ComposeRequireItemData itemData = new ComposeRequireItemData();
                itemData.Data = m_DetailInfo.RequireItems[i];
                m_lstRequire.Add(itemData);
            }
        }
    }

    /// <summary>
    /// A counter of 0 never counts as reaching its limit. With TotalCount 3 and Total 3 the detail
    /// is capped, but with DayCount 0 and DayTotal 0 the daily check does not cap it. With no
    /// detail loaded there is no cap.
    /// </summary>
    public bool IsMaxLimit()
    {
        if (ComposeDetail == null)
        {
            return false;
        }
        if ((ComposeDetail.TotalCount != 0 && ComposeDetail.TotalCount >= ComposeDetail.Total) ||
            (ComposeDetail.DayCount != 0 && ComposeDetail.DayCount >= ComposeDetail.DayTotal))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// True only when the list holds at least one requirement, no limit is reached, and the bag
    /// holds enough of every non-null requirement. Needing 5 of an item while holding 3 returns
    /// false. Null requirement entries are ignored.
    /// </summary>
    public bool HaveExchange()
    {
        if (null == m_lstRequire)
        {
            return false;
        }
        if (IsMaxLimit())
        {
            return false;
        }
        if (m_lstRequire.Count <= 0)
        {
            return false;
        }
        bool bResult = true;
        foreach (ComposeRequireItemData item in m_lstRequire)
        {
            if (null == item || null == item.Data)
            {
                continue;
            }
            int nCount = Bag.Instance.GetItemCount(item.Data.ItemId, false);
            if (nCount < item.Data.ItemCount)
            {
                bResult = false;
            }
        }
        return bResult;
    }

    public ComposeActivityDetail ComposeDetail
    {
        get
        {
            return m_DetailInfo;
        }
    }

    public short ComposeId
    {
        get
        {
            return m_sComposeId;
        }
    }

    public short ItemIndex
    {
        get
        {
            if (m_ComposeItemIndex == null)
            {
                return 0;
            }
            return m_ComposeItemIndex.Index;
        }
    }

    public int ItemId
    {
        get
        {
            if (m_ComposeItemIndex == null)
            {
                return 0;
            }
            return m_ComposeItemIndex.ItemId;
        }
    }


    /// <summary>
    /// Keyed by the item's index within its activity rather than by its item id;
    /// ComposeData.GetDetail and the selected detail id are compared against this value.
    /// </summary>
    public long UniqueId
    {
        get
        {
            if (m_ComposeItemIndex == null)
            {
                return 0;
            }
            return m_ComposeItemIndex.Index;
        }
    }

    public System.Collections.Generic.List<OptListCtrl.OptListItem> RequireItemList
    {
        get
        {
            return m_lstRequire;
        }
    }
}

public class ComposeData : OptListCtrl.OptListItem
{
    private ComposeActivity m_ComposeInfo;

    private System.Collections.Generic.List<OptListCtrl.OptListItem> m_lstDetail = new System.Collections.Generic.List<OptListCtrl.OptListItem>();

    /// <summary>
    /// Creates one detail wrapper for each entry of the activity's item list, each tagged with the
    /// activity id.
    /// </summary>
    public ComposeData(ComposeActivity compose)
    {
        m_ComposeInfo = compose;
        m_lstDetail.Clear();
        if (null != m_ComposeInfo && null != m_ComposeInfo.ItemIds)
        {
            for (int i = 0; i < m_ComposeInfo.ItemIds.Count; ++i)
            {
                ComposeDetailData itemData = new ComposeDetailData(m_ComposeInfo.ItemIds[i], m_ComposeInfo.ActivityId);
                m_lstDetail.Add(itemData);
            }
        }
    }

    /// <summary>
    /// The server time must lie between the activity's begin and end times, both inclusive; if
    /// daily windows exist, its time of day must also fall inside one of them.
    /// </summary>
    public bool IsInActiveTime()
    {
        if (ComposeInfo == null)
        {
            return false;
        }
        System.DateTime dt = GlobalValue.ServerSysDateTime;
        int nHour = dt.Hour;
        int nMins = dt.Minute;
        // Time of day as hour*100+minute: 14:05 becomes 1405, which matches a window from 1400 to
        // 1530 with both ends inclusive.
        int nTotal = nHour * 100 + nMins;
        System.DateTime beginDt = GUICompose.GetTime(ComposeInfo.BeginTime);
        System.DateTime endDt = GUICompose.GetTime(ComposeInfo.EndTime);
        if (dt.CompareTo(beginDt) < 0 || dt.CompareTo(endDt) > 0)
        {
            return false;
        }
        
        // No window list means the whole day counts; a list that is present but empty matches
        // nothing and returns false.
        if (null == ComposeInfo.DayLimitTime)
        {
            return true;
        }

        for (int i = 0; i < ComposeInfo.DayLimitTime.Count; ++i)
        {
            ComposeActivityTime time = ComposeInfo.DayLimitTime[i];
            if (null == time)
            {
                continue;
            }
            int nBHours = time.BeginHour * 100 + time.BeginMinute;
            int nEHours = time.EndHour * 100 + time.EndMinute;
            if (nTotal >= nBHours && nTotal <= nEHours)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 是否有可以兑换的物品
    /// </summary>
    public bool GetCanExchange(ref short composeId, ref short index)
    {
        // Reports the first exchangeable detail in list order through the refs, which are left
        // untouched when none is found.
        for (int i = 0; i < m_lstDetail.Count; ++i)
        {
            ComposeDetailData detail = m_lstDetail[i] as ComposeDetailData;
            if (null == detail)
            {
                continue;
            }
            if (detail.HaveExchange())
            {
                composeId = detail.ComposeId;
                index = detail.ItemIndex;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 是否有可以兑换的物品，返回可以兑换的物品的数量
    /// </summary>
    public int HaveCanExchange()
    {
        int nCount = 0;
        for (int i = 0; i < m_lstDetail.Count; ++i)
        {
            ComposeDetailData detail = m_lstDetail[i] as ComposeDetailData;
            if (null == detail)
            {
                continue;
            }
            if (detail.HaveExchange())
            {
                nCount += 1;
            }
        }
        return nCount;
    }

    public System.Collections.Generic.List<OptListCtrl.OptListItem> DetailItemList
    {
        get
        {
            return m_lstDetail;
        }
    }

    public int CourseTaskID
    {
        get
        {
            if(m_ComposeInfo == null
                || m_ComposeInfo.ExchangeCourse == null)
            {
                return 0;
            }
            return m_ComposeInfo.ExchangeCourse.CourseId;
        }
    }

    /// <summary>
    /// 获取兑换活动任务状态
    /// </summary>
    public CourseTaskState GetComposeStatus()
    {
        // No activity info gives NotActive and no course id gives Faild. Otherwise the course
        // counts as Active only when CourseLogic returns data carrying that same id.
        if (m_ComposeInfo == null)
        {
            return CourseTaskState.NotActive;
        }
        if (CourseTaskID == 0)
        {
            return CourseTaskState.Faild;
        }
        C_CourseTaskData course = CourseLogic.Instance.GetCourse(CourseTaskID);
        if (course == null
            || course._Data == null)
        {
            return CourseTaskState.NotActive;
        }

        if(CourseTaskID == course._Data.CourseId)
        {
            return CourseTaskState.Active;
        }

        return CourseTaskState.NotActive;
    }

    /// <summary>
    /// Matches by UniqueId, which is the item index, not the item id.
    /// </summary>
    public ComposeDetailData GetDetail(short itemIndex)
    {
        foreach (ComposeDetailData detail in m_lstDetail)
        {
            if (null == detail)
            {
                continue;
            }
            if (detail.UniqueId == itemIndex)
            {
                return detail;
            }
        }
        return null;
    }

    /// <summary>
    /// Keyed by ActivityId, or 0 when no activity info is present.
    /// </summary>
    public long UniqueId
    {
        get
        {
            if (m_ComposeInfo == null)
            {
                return 0;
            }
            return m_ComposeInfo.ActivityId;
        }
    }

    public ComposeActivity ComposeInfo
    {
        get
        {
            return m_ComposeInfo;
        }
    }
}
