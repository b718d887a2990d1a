/*
 * Gets its task through OnLoadData from a GuildCourseMgr.GuildCourseItem, looks up the title in
 * the base course table by CourseId, and on click fires GuildCourse_ShowCourseDetail with the
 * stored task.
 */
using UnityEngine;
using ZenmeTec;

// 公会课程列表中的一项：显示课程标题，点击后在详情面板显示该课程
[AddComponentMenu("rrmusic/Guild/GuildCourseSummary")]
public class GuildCourseSummary : OptListCtrl.OptListSummary
{
    private CourseTaskData course;
    private UILabel txtTitle;

    public override long UniqueId
    {
        // Returns 0 until a course has been loaded.
        get { return course == null ? 0 : course.CourseId; }
    }

    public override void OnSelectItem(bool isSelect)
    {
    }

    public override void OnClick()
    {
        if (null != course)
        {
            EventMgr.Instance.FireEvent(EEventType.GuildCourse_ShowCourseDetail, course);
        }
    }

    public override void OnLoadData(OptListCtrl.OptListItem item)
    {
        SetInfo(((GuildCourseMgr.GuildCourseItem)item).data);
    }

    public void SetInfo(CourseTaskData data)
    {
        course = data;
        // If the course has no base entry, or Awake found no Label child, the label is left as it
        // was. A reused cell can then keep its previous title.
        BaseCourse baseCourse = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCourse(data.CourseId);
        if (null != txtTitle && null != baseCourse)
        {
            txtTitle.text = baseCourse.Title;
        }
    }

    void Awake()
    {
        txtTitle = NGUITools.FindChildComponent<UILabel>(gameObject, "Label");
    }
}
