/*
 * Button handlers for the award window: claiming uses the rank type of the enclosing
 * GuildAwardSummary, and closing destroys the window.
 */
using UnityEngine;

public class GuildAwardEvent : MonoBehaviour {

	void OnGetAwardClick()
	{
		GuildAwardSummary summary = NGUITools.FindInParents<GuildAwardSummary>(gameObject);
		if (null == summary)
		{
			return;
		}
		GuildLogicMain.Instance.Send_TakeGuildAward(summary.rankType);
	}

	void OnClose()
	{
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.GuildAward);		
	}
}
