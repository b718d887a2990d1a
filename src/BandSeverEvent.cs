/*
 * A MonoBehaviour with two callbacks, one taking a user ID and one a message.
 */
using UnityEngine;

public class BandSeverEvent : MonoBehaviour {
	
	void CallBack_AllChannelBind(string userID)
	{		
	}

	void CallBack_AllChannelBindLoginOut(string Msg)
	{
	}
}
