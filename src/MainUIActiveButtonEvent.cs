/*
 * Main UI button handlers: one opens the activity menu on its sign-in tab (showing a tip instead
 * in offline play) and one opens the compose UI.
 */
using UnityEngine;

public class MainUIActiveButtonEvent : MonoBehaviour
{

	private Vector2 m_LastPos;
	private bool m_bLeft;

	void OnOpenActiveUI()
	{
		if (OfflinePlay.Offline)
		{
			MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_NOT_ACTIVE, 2f);
			return;
		}
		ActiveMgr.Instance.OpenActiveMenuUI(ActiveTitle.EActiveTitle_Signin);
	}

	void OpenCompose()
	{
		ComposeMgr.Instance.OpenComposeUI();
	}
}
