/*
 * Shows one voice message entry: its time, the sender's photo and a playable voice control.
 * setVoiceInfo fills the controls from a FriendVoiceMsg and keeps it, and the first playback of an
 * unplayed message marks it played and lowers the conversation's unread count by one.
 */
using UnityEngine;

[AddComponentMenu("rrmusic/Friend/FriendVoiceCtrl")]
public class FriendVoiceCtrl : MonoBehaviour
{
    private UserHeadIconWidget headIconWidget;

    FriendVoiceMsg voiceMsg;
    UILabel txtTime;
    UITexture imgPhotoIcon;
    UIVoiceCtrl cboVoiceCtrl;
	
	public long CharId
	{
		get
		{
			// 0 until setVoiceInfo has stored a message.
			return (voiceMsg == null) ? 0 : voiceMsg.charId;
		}
	}

    public void SetPhoto(string szPhotoId)
    {
        headIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(headIconWidget, szPhotoId, imgPhotoIcon);
    }

    public void setVoiceInfo(FriendVoiceMsg msg)
    {
        if(msg == null)
        {
            return;
        }
		
        System.DateTime dateTime = MathUtility.TransSrvTimeStampToLocalTime(msg.timeStamp);
        if (null != txtTime)
        {
            // Date parts are unpadded while time parts are padded to two digits, so a time of
            // 9:05:03 shows as 09:05:03.
            txtTime.text = StringFormat.Format("{0}-{1}-{2} {3:00}:{4:00}:{5:00}", 
                                                    dateTime.Year,
                                                    dateTime.Month,
                                                    dateTime.Day,
                                                    dateTime.Hour,
                                                    dateTime.Minute,
                                                    dateTime.Second);
        }
        if (null != cboVoiceCtrl)
        {
            // Whether the message is the player's own picks the speaker type.
            cboVoiceCtrl.speakerData = new SpeakerData(msg.voiceKey, (msg.self ? ESpeakerType.Self : ESpeakerType.Other));
            cboVoiceCtrl.played = msg.played;
        }
        SetPhoto(msg.photo);
		// Stored last, so a null message leaves the previously stored one in place.
		voiceMsg = msg;
    }
	
	void InitCtrl()
	{
		txtTime = NGUITools.FindChildComponent<UILabel>(gameObject, "Time/Label");
		imgPhotoIcon = NGUITools.FindChildComponent<UITexture>(gameObject, "Photo");
        cboVoiceCtrl = NGUITools.FindChildComponent<UIVoiceCtrl>(gameObject, "VoiceMsg");
        // Registering here lets playback report back to OnVoicePlayCallback.
        cboVoiceCtrl.onVoicePlayCallback = OnVoicePlayCallback;
	}
	
	void Awake()
	{
		InitCtrl();
	}


    void OnDestroy()
    {
        UserHeadIconWidget.ReleaseUserHeadIconWidget(headIconWidget);
    }

    void OnVoicePlayCallback()
    {
        if (voiceMsg != null)
        {
            // Replaying a message already marked played changes nothing.
            if (!voiceMsg.played)
            {
                voiceMsg.played = true;
				FriendLogicMain.Instance.DecVoiceUnreadCount(voiceMsg.conId, 1);
            }
        }
    }
}
