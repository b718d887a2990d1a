/*
 * Button handlers: close destroys the popularity UI, and reward claims the award for m_pop.
 */
using UnityEngine;

public class PopularityEvent : MonoBehaviour {

	public PopularityLevel m_pop;

	void OnClose()
	{
		GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.PopularityUI);
	}

	void OnReward()
	{
		GUIPopularity.Award(m_pop);
	}
}
