/*
 * CheckNewMsgCount runs every five seconds from Start and on each new-mail-count event; OnDestroy
 * removes the event registration made in Start.
 */
using UnityEngine;

[AddComponentMenu("welroro/Mail/NewMailVisibleTip")]
public class NewMailVisibleTip : MonoBehaviour
{
	void Start ()
	{
        InvokeRepeating("CheckNewMsgCount", 0, 5);
        EventMgr.Instance.RegisterEvent(EEventType.Mail_UpdateNewMailCount, OnUpdateNewMailCount);
	}
	
	void CheckNewMsgCount ()
	{
	}

	void OnDestroy()
	{
        EventMgr.Instance.UnRegisterEvent(EEventType.Mail_UpdateNewMailCount, OnUpdateNewMailCount);
	}
	
    void OnUpdateNewMailCount(object param)
    {
		CheckNewMsgCount();
    }
}
