/*
 * Order popup buttons: OnStatus appeals the attached order if one is set, and OnClose closes the
 * popup.
 */
using UnityEngine;
using ZenmeTec;

public class OrederCheckEvent : MonoBehaviour
{
	public PointOrderInfo info = null;

	void OnStatus()
	{
		if(info == null)
			return;
		ScoreExchangeMgr.Instance.SendAppealOrder(info.OrderId);
	}

	void OnClose()
	{
		GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.Score_Mall_OrderaInfo);
	}
}
