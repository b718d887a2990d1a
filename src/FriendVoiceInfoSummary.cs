/*
 * Friend row whose count shows that friend's unread voice message total.
 */
using UnityEngine;

[AddComponentMenu("rrmusic/Friend/FriendVoiceInfoSummary")]
public class FriendVoiceInfoSummary : FriendInfoSummary
{
    protected override void OnSetFriendInfo()
    {
        CountNum = FriendLogicMain.Instance.GetVoiceUnreadCount(CharId);
    }
}
