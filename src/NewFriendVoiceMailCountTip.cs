using UnityEngine;

// 好友界面语音信箱按钮上的未读语音数提示，数目由 GUIFriendMain.newVoiceMsgCount 设置
[AddComponentMenu("rrmusic/Friend/NewFriendVoiceMailCountTip")]
public class NewFriendVoiceMailCountTip : CountTip
{
}
