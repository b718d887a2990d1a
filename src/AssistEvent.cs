/*
 * Forwards a close request to the current AssistLogicMain instance.
 */
using UnityEngine;

public class AssistEvent : MonoBehaviour 
{
    void OnCloseAssist() 
	{
		AssistLogicMain.GetInstance().CloseAssist();
    }
}
