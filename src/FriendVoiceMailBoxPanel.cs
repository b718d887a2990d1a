using UnityEngine;

// 好友界面的语音信箱面板，CurrSelCharId 为正在收听/回复的好友
[AddComponentMenu("rrmusic/Friend/FriendVoiceMailBoxPanel")]
public class FriendVoiceMailBoxPanel : MonoBehaviour
{
    public long CurrSelCharId
    {
        get;
        set;
    }

    public void SetVisible(bool visible)
    {
        gameObject.SetActive(visible);
    }
}
