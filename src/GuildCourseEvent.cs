/*
 * The accept button hands the currently selected course id to GuildCourseMgr.
 */
using UnityEngine;

public class GuildCourseEvent : MonoBehaviour {

	void OnAcceptClick()
	{
		GuildCourseMgr.Instance.OnCourseClickEvent(GuildCourseDetailPanel.CurrSelectCourseId);
	}
}
