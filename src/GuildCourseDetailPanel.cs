/*
 * Detail panel of the selected guild course. It listens for show-detail, course-update and
 * guild-info events, and each path ends in SetAwardDetail. That method reads the course config and
 * task data, fills the labels, state stamp and action button through SetAwardInfo, and fills the
 * prize list through SetAwardItemList. The static CurrSelectCourseId is the selection shared with
 * other handlers, such as the accept button.
 */
using UnityEngine;
using System.Collections.Generic;
using ZenmeTec;
public class GuildCourseDetailPanel : MonoBehaviour {

	/// <summary>
	/// Set only by SetAwardDetail after the course config is found; it is 0 before any course is
	/// shown.
	/// </summary>
	public static int CurrSelectCourseId = 0;
	UILabel m_AwardTitleLab;
	UILabel m_AwardContentLab;
	UILabel m_AwardTargetLab;
	UILabel m_AwardTxtLab;
	UISprite m_AwardGetFaildFontSpr;
	UISprite m_BtnBack;
	GameObject m_Btn;
	OptListCtrl m_AwardItemList;
	void Awake()
	{
		EventMgr.Instance.RegisterEvent(EEventType.GuildCourse_ShowCourseDetail,OnShowCourseDetail);
		EventMgr.Instance.RegisterEvent(EEventType.GuildCourse_UpdateCourse,OnUpdateCourse);
		EventMgr.Instance.RegisterEvent(EEventType.Guild_UpdateGuildBaseInfo,OnUpdateGuildBaseInfo);


		m_AwardTitleLab = NGUITools.FindChildComponent<UILabel>(gameObject,"Title");
		m_AwardContentLab = NGUITools.FindChildComponent<UILabel>(gameObject,"Des/DesContent");
		m_AwardTargetLab = NGUITools.FindChildComponent<UILabel>(gameObject,"Target/DesContent");
		m_AwardTxtLab = NGUITools.FindChildComponent<UILabel>(gameObject,"Award/DesContent");
		m_AwardItemList = NGUITools.FindChildComponent<OptListCtrl>(gameObject,"AwardItemPanel");
		m_AwardGetFaildFontSpr = NGUITools.FindChildComponent<UISprite>(gameObject,"TaskState");
		m_BtnBack = NGUITools.FindChildComponent<UISprite>(gameObject,"GetAwardBtn/Background");
		m_Btn = NGUITools.FindChild(gameObject,"GetAwardBtn");

	}
	void OnDestroy()
	{
		EventMgr.Instance.UnRegisterEvent(EEventType.GuildCourse_ShowCourseDetail,OnShowCourseDetail);
		EventMgr.Instance.UnRegisterEvent(EEventType.GuildCourse_UpdateCourse,OnUpdateCourse);
		EventMgr.Instance.UnRegisterEvent(EEventType.Guild_UpdateGuildBaseInfo,OnUpdateGuildBaseInfo);

	}

	void OnShowCourseDetail(object param)
	{
		// The event data must be a CourseTaskData; anything else is dropped.
		CourseTaskData course = param as CourseTaskData;
		if (course == null)
		{
			return;
		}
		SetAwardDetail(course);
	}

	void OnUpdateCourse(object param)
	{
		CourseTaskData newcourse = (CourseTaskData)param;
		// Updates for courses other than the one on screen are ignored.
		if (newcourse == null || CurrSelectCourseId != newcourse.CourseId)
		{
			return;
		}
		SetAwardDetail(newcourse);	
	}

	void OnUpdateGuildBaseInfo(object param)
	{
		// Redraws the current course after guild info changes. The data comes from GuildCourseMgr
		// first, and from CourseLogic's stored copy when the manager has none.
		CourseTaskData newcourse = GuildCourseMgr.Instance.GetCourseData(CurrSelectCourseId);
		if (newcourse == null)
		{
			C_CourseTaskData courseData = CourseLogic.Instance.GetCourse(CurrSelectCourseId);
			if (courseData != null)
			{
				newcourse = courseData._Data;
			}
		}
		if (newcourse == null)
		{
			return;
		}
		OnShowCourseDetail(newcourse);
	}

	public void SetAwardInfo(string szTitle,string szContent,string szTarget,string szAwardTxt,CourseTaskState state,int courseId)
	{
		if (null != m_AwardTitleLab)
		{
			m_AwardTitleLab.text = szTitle;
		}
		if (null != m_AwardContentLab)
		{
			m_AwardContentLab.text = szContent;
		}
		if (null != m_AwardTargetLab)
		{
			m_AwardTargetLab.text = szTarget;
		}
		if (null != m_AwardTxtLab)
		{
			m_AwardTxtLab.text = szAwardTxt;
		}
		if (null != m_AwardGetFaildFontSpr)
		{
			bool bActive = false;
			string imgName = string.Empty;
			// The stamp shows only for Complete or Faild; other states hide it. Its scale is set
			// to the sprite's inner size so it matches the new image.
			switch(state)
			{
			case CourseTaskState.Complete:
				bActive = true;
				imgName = "Complete";
				break;
			case CourseTaskState.Faild:
				bActive = true;
				imgName = "Faild";
				break;
			}
			if (!string.IsNullOrEmpty(imgName))
			{
				m_AwardGetFaildFontSpr.spriteName = imgName;
				m_AwardGetFaildFontSpr.transform.localScale = new Vector3(m_AwardGetFaildFontSpr.sprite.inner.width,m_AwardGetFaildFontSpr.sprite.inner.height,1);
			}
			m_AwardGetFaildFontSpr.gameObject.SetActive(bActive);
		}
		if (null != m_BtnBack && null != m_Btn)
		{
			bool activeBtn = false;; 
			string imgName = string.Empty;
			// Active shows the give-up button and Complete the finished one; any other state shows
			// the receive button only when GuildCourseMgr.CanAccept allows the course.
			switch(state)
			{
			case CourseTaskState.Active:
				activeBtn = true;
				imgName = "GiveUpButton";
				break;
			case CourseTaskState.Complete:
				activeBtn = true;
				imgName = "FinishedButton";
				break;
			default:
				activeBtn = GuildCourseMgr.Instance.CanAccept(courseId);
				imgName = "ReceiveButton";
				break;
			}
			if (!string.IsNullOrEmpty(imgName))
			{
				m_BtnBack.spriteName = imgName;
				m_BtnBack.transform.localScale = new Vector3(m_BtnBack.sprite.inner.width,m_BtnBack.sprite.inner.height,1);
			}
			m_Btn.gameObject.SetActive(activeBtn);
		}
	}

	public void SetAwardItemList(List<CourseAwardItem> listAward)
	{
		// A null list leaves the previous prize rows in place.
		if (listAward == null)
		{
			return;
		}
		m_AwardItemList.UpdateItemList(listAward.ConvertAll<OptListCtrl.OptListItem>((award)=>
		                                                                             {
			return award as OptListCtrl.OptListItem;
		}),true);
	}

	public void SetAwardDetail(CourseTaskData task)
	{
		if (task == null)
		{
			return;
		}
		// Without a course config nothing changes, including the current selection.
		BaseCourse cource = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCourse(task.CourseId);
		if (cource == null)
		{
			return;
		}
		CurrSelectCourseId = task.CourseId;

		//内容	
		string szAwardTarget = CourseLogic.Instance.GetAwardTarget(task);
		string szCounterTarget = CourseLogic.Instance.GetCourseCounterTarget(task.CourseId);
		// The content is the description, then the counter target on its own line if there is one,
		// then the item requirement appended with no separator.
		string szContent = string.IsNullOrEmpty(szCounterTarget) ? cource.Detail : cource.Detail + "\n" + szCounterTarget;
		//是否显示需要的道具进度
		string szItemRequire = GuildCourseMgr.Instance.GetCourseItemRequire(task.CourseId);
		if (!string.IsNullOrEmpty(szItemRequire))
		{
			szContent += szItemRequire;
		}
		// The award text label is cleared; prizes appear in the item list instead.
		SetAwardInfo(cource.Title,szContent,szAwardTarget,string.Empty,task.State,task.CourseId);
		// Prize entries are numbered from 1 across both lists, number prizes first: two number
		// prizes and one item prize give 1, 2, 3.
		int iAwardTitleIndex = 1;
		List<CourseAwardItem> listAward = new List<CourseAwardItem>();
		if (task.NumberPrizeList != null)
		{
			for (int i = 0; i < task.NumberPrizeList.Count;i++)
			{
				listAward.Add(new CourseAwardItem(iAwardTitleIndex++,task.NumberPrizeList[i]));
			}
		}
		if (task.ItemPrizeList != null)
		{
			for (int i = 0; i < task.ItemPrizeList.Count;i++)
			{
				listAward.Add(new CourseAwardItem(iAwardTitleIndex++,task.ItemPrizeList[i]));
			}
		}
		SetAwardItemList(listAward);

	}
}
