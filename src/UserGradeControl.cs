/*
 * Routes the rating box's callbacks: accepting sends the rating message, and waiting resumes the
 * countdown.
 */
using UnityEngine;

public class UserGradeControl : MonoBehaviour 
{
	void Start()
	{
        
	}

	private void CallBack_GradeOK( string msg )
	{
		UserGradeLogic.Instance.SendMsgToServer();
	}

	private void CallBack_GradeWait(string msg)
	{
		UserGradeLogic.Instance.UserWait();
	}
}
