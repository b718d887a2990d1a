/*
 * Handlers for the update message box. The check toggle stores 1 or 0 for the show-update setting,
 * and skip or offline close the box and show the login button if the login UI exists.
 */
using UnityEngine;

public class UpdateMessageBoxEvent : MonoBehaviour
{

	private void OnUpdateCheck(bool isActive)
	{
		if (isActive)
		{
			ConfigDB.SaveDataInt(RRM_SAVEDATA.RRM_SHOW_UPDATE_LIMIT, 1);
		}
		else
		{
			ConfigDB.SaveDataInt(RRM_SAVEDATA.RRM_SHOW_UPDATE_LIMIT, 0);
		}
	}

	private void ForceUpdateClick()
	{
		ConfigUpdate.Instance.InstallUpdateVersion();
	}

	private void SkipUpdateClick()
	{
		GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.UpdateMessageBox);
		if (null != GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI)
		{
			GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI.ShowLoginButton();
		}
	}

	private void ForceUpdateOffline()
	{
		// Setting Offline makes UcEventClickBtn's login button start locally instead of through a
		// channel SDK.
		OfflinePlay.Offline = true;
		GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.UpdateMessageBox);
		if (null != GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI)
		{
			GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI.ShowLoginButton();
		}
	}
}
