/*
 * Logo message-box handlers: quit the application, or go on offline and hide the box.
 */
using UnityEngine;

public class LogoUIEvent : MonoBehaviour
{
	void OnQuitGame()
	{
		Application.Quit();
	}

	void OnUseOffline()
	{
		DataManager.Instance.OnConfigLoadDone();
		LogoLogic.HideUpdateQuitOffline();
	}
}
