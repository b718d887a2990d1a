using UnityEngine;

[AddComponentMenu("welroro/Mail/NewMailCountTip")]
public class NewMailCountTip : CountTip
{
	//start as function, set check events
	void Start ()
	{
        InvokeRepeating("CheckNewMsgCount", 0, 5);
        EventMgr.Instance.RegisterEvent(EEventType.Mail_UpdateNewMailCount, OnUpdateNewMailCount);
	}
	
	//check mail to show
	void CheckNewMsgCount ()
	{
		int count =  MailLogic.Instance.ReadMailCount();
		Count = count;
		Visible = count > 0;
	}
	
	//unregister refreshing event
	void OnDestroy()
	{
        EventMgr.Instance.UnRegisterEvent(EEventType.Mail_UpdateNewMailCount, OnUpdateNewMailCount);
	}
	
	//refresh the count when the new mail count changes
    void OnUpdateNewMailCount(object param)
    {
		CheckNewMsgCount();
    }
}
