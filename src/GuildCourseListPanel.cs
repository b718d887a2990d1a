/*
 * Course list panel fed by GuildCourseMgr's refresh event. It keeps the list's default selection
 * in step with the course shown in detail, and it redraws single rows when a course updates.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildCourseListPanel : MonoBehaviour {
	OptListCtrl courseList;

	void Awake()
	{
		EventMgr.Instance.RegisterEvent(EEventType.GuildCourse_UpdateCourse,OnUpdateCourse);
		EventMgr.Instance.RegisterEvent(EEventType.GuildCourse_RefreshCourse,OnRefreshCourse);
		EventMgr.Instance.RegisterEvent(EEventType.GuildCourse_ShowCourseDetail,OnShowCourseDetail);
		courseList = NGUITools.FindChildComponent<OptListCtrl>(gameObject,"ActivityPanel");
		if (null != courseList)
		{
			// 0 marks that no course has been chosen yet.
			courseList.defSelId = 0;
		}
	}

	void OnDestroy()
	{
		EventMgr.Instance.UnRegisterEvent(EEventType.GuildCourse_UpdateCourse,OnUpdateCourse);
		EventMgr.Instance.UnRegisterEvent(EEventType.GuildCourse_RefreshCourse,OnRefreshCourse);
		EventMgr.Instance.UnRegisterEvent(EEventType.GuildCourse_ShowCourseDetail,OnShowCourseDetail);
	}

	void OnUpdateCourse(object param)
	{
		ZenmeTec.CourseTaskData course = param as ZenmeTec.CourseTaskData;
		if (course == null || null == courseList)
		{
			return;
		}
		// Only the row whose id matches the course is redrawn; courses not in the list are
		// skipped.
		GuildCourseSummary summary = ((GuildCourseSummary)courseList.GetSummary(course.CourseId));
		if (null != summary)
			summary.SetInfo(course);
	}

	public void RefreshCourse(List<GuildCourseMgr.GuildCourseItem> listCourse)
	{
		if (null == courseList)
		{
			return;
		}
		// On the first non-empty refresh, the first course is selected and its detail event is
		// fired. That event also reaches OnShowCourseDetail here and sets defSelId to the course's
		// id, so later refreshes keep the current choice.
		if (courseList.defSelId == 0 && listCourse != null && listCourse.Count > 0)
		{
			courseList.defSelId = listCourse[0].UniqueId;
			if (listCourse[0] != null)
			    EventMgr.Instance.FireEvent(EEventType.GuildCourse_ShowCourseDetail,listCourse[0].data);
		}
		List<OptListCtrl.OptListItem> listItem = listCourse.ConvertAll<OptListCtrl.OptListItem>((course)=>
		                                                                                        {
			return course as OptListCtrl.OptListItem;
		});
		courseList.UpdateItemList(listItem,true);
	}

	void OnRefreshCourse(object param)
	{
		List<GuildCourseMgr.GuildCourseItem> GuildCourse = (List<GuildCourseMgr.GuildCourseItem>)param;
		RefreshCourse(GuildCourse);
	}

	void OnShowCourseDetail(object param)
	{
		ZenmeTec.CourseTaskData course = param as ZenmeTec.CourseTaskData;
		if (course == null || null == courseList)
		{
			return;
		}
		// Remembering the shown course keeps it selected when the list is rebuilt.
		courseList.defSelId = course.CourseId;
	}
}
