/*
 * One row of the course prize list: OnLoadData stores the CourseAwardItem and shows its name, icon
 * and count in the IconCtrl found at Awake.
 */
using UnityEngine;

public class GuildCourseAwardSummary : OptListCtrl.OptListSummary
{

	CourseAwardItem award; 
	SimpleIconCtrl ctrl = null;

	public override long UniqueId
	{
		get
		{
			// Stays 0 until an item is loaded.
			return award == null ? 0 : award.UniqueId;
		}
	}
	

	public override void OnSelectItem( bool isSelect)
	{
		
	}

	public override void OnClick()
	{
		 
	}

	public override void OnLoadData(OptListCtrl.OptListItem item)
	{
		award = (CourseAwardItem)item;
		if (award == null)
		{
			return;
		}
		if (null != ctrl)
		{
			ctrl.SetItem(award.name,award.iconId,award.count);
		}
	}

	void Awake()
	{
		ctrl = NGUITools.FindChildComponent<SimpleIconCtrl>(gameObject,"IconCtrl");

	}
} 
