/*
 * Opens help page nHelpId on click, and creates the help UI first when no AssistLogicMain exists
 * yet.
 */
using UnityEngine;

public class AssistHelperEvent : MonoBehaviour 
{
	public int nHelpId = 0;

	void Start () 
	{
		
	}

	void OnClick() 
	{
		if(null == AssistLogicMain.GetInstance())
		{
			AssistLogicMain.ShowFirstTime(nHelpId, true);
		}		
		else
		{
			AssistLogicMain.GetInstance().ChangeAssist(nHelpId);
		}
	}

	void CloseAssist() 
	{	
		AssistLogicMain.GetInstance().CloseAssist();
	}
}
