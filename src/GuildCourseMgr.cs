/*
 * Keeps a client-side copy of guild course tasks and the set of course ids the player may accept.
 * QueryCourse sends two requests. RecvCourse rebuilds the task list, RecvCanAcceptCourse replaces
 * the id set, and both fire GuildCourse_RefreshCourse with the list.
 * RecvGuildSyncCourseTaskProcess patches or appends one task and fires GuildCourse_UpdateCourse.
 * OnCourseClickEvent reads both stores to choose between a finish request and an accept request.
 */
using System.Collections.Generic;
using ZenmeTec;

// 公会课程：公会任务列表、可接任务、接取与完成，以及课程界面的开关
public class GuildCourseMgr
{
    public class GuildCourseItem : OptListCtrl.OptListItem
    {
        public CourseTaskData data;

        public GuildCourseItem(CourseTaskData data)
        {
            this.data = data;
        }

        public long UniqueId
        {
            get { return data.CourseId; }
        }
    }

    private static GuildCourseMgr mInstance = null;
    public static GuildCourseMgr Instance
    {
        get
        {
            if (null == mInstance)
            {
                mInstance = new GuildCourseMgr();
            }
            return mInstance;
        }
    }

    /// <summary>
    /// Every handler shares this list. Events carry this same instance, so a listener that keeps
    /// the reference sees later changes to it.
    /// </summary>
    private List<GuildCourseItem> listCourse = new List<GuildCourseItem>();
    /// <summary>
    /// Course ids the server reports as acceptable. RecvCanAcceptCourse replaces the whole set each
    /// time.
    /// </summary>
    private HashSet<int> canAcceptIds = new HashSet<int>();

    public void QueryCourse()
    {
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(new CSGuildTaskListMsg());
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(new CSGuildAcceptTaskIdsMsg());
    }

    public void RecvCourse(SCGuildTaskListMsg msg)
    {
        // Clearing first means a null TaskList leaves an empty list rather than stale tasks.
        listCourse.Clear();
        if (null != msg.TaskList)
        {
            foreach (CourseTaskData task in msg.TaskList)
            {
                listCourse.Add(new GuildCourseItem(task));
            }
        }
        EventMgr.Instance.FireEvent(EEventType.GuildCourse_RefreshCourse, listCourse);
    }

    public void RecvCanAcceptCourse(SCGuildAcceptTaskIdsMsg msg)
    {
        canAcceptIds.Clear();
        if (null != msg.TaskIds)
        {
            canAcceptIds.UnionWith(msg.TaskIds);
        }
        // Fires the same event with the same payload as RecvCourse, so one refresh path serves
        // both replies.
        EventMgr.Instance.FireEvent(EEventType.GuildCourse_RefreshCourse, listCourse);
    }

    public void RecvGuildSyncCourseTaskProcess(SCGuildSyncCourseTaskProcessMsg msg)
    {
        if (null == msg.TaskData)
        {
            return;
        }
        // Matches on CourseId and keeps the existing item object, replacing only its data. With
        // ids 3 and 7 in the list, a sync for 7 updates index 1. A sync for 9 is appended at index
        // 2, so a sync can add a course before any full list arrives.
        int index = listCourse.FindIndex(item => item.data.CourseId == msg.TaskData.CourseId);
        if (index >= 0)
        {
            listCourse[index].data = msg.TaskData;
        }
        else
        {
            listCourse.Add(new GuildCourseItem(msg.TaskData));
        }
        EventMgr.Instance.FireEvent(EEventType.GuildCourse_UpdateCourse, msg.TaskData);
    }

    public CourseTaskData GetCourseData(int courseId)
    {
        // Linear search that returns null when the id is absent, for example before any list
        // reply.
        GuildCourseItem item = listCourse.Find(c => c.data.CourseId == courseId);
        return null == item ? null : item.data;
    }

    public bool CanAccept(int courseId)
    {
        return canAcceptIds.Contains(courseId);
    }

    // 公会任务列表与可接列表都不带所需道具，没有可显示的道具进度
    public string GetCourseItemRequire(int courseId)
    {
        return string.Empty;
    }

    // 详情面板的按钮：已完成的领奖，可接的接取
    public void OnCourseClickEvent(int courseId)
    {
        // A completed task sends a finish request even if its id is also acceptable. When neither
        // case holds, nothing is sent.
        CourseTaskData task = GetCourseData(courseId);
        if (null != task && task.State == CourseTaskState.Complete)
        {
            CSFinishGuildTaskMsg finish = new CSFinishGuildTaskMsg();
            finish.CourseId = courseId;
            GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(finish);
        }
        else if (CanAccept(courseId))
        {
            CSAcceptGuildTaskMsg accept = new CSAcceptGuildTaskMsg();
            accept.CourseId = courseId;
            GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(accept);
        }
    }

    public void OnUIInit()
    {
        // Fires the cached list first so the panel shows the last known tasks at once, then asks
        // the server for fresh ones.
        EventMgr.Instance.FireEvent(EEventType.GuildCourse_RefreshCourse, listCourse);
        QueryCourse();
    }

    public void OpenUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.GuildCourse, GUIBase.EUIShowType.PopChild);
    }

    public void CloseUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.GuildCourse);
    }
}
