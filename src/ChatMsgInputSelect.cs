/*
 * NGUI calls OnSelect on focus changes; gaining focus starts PlayerChat's text input check.
 */
using UnityEngine;

[AddComponentMenu("rrmusic/Chat/ChatMsgInputSelect")]
public class ChatMsgInputSelect : MonoBehaviour
{
    void OnSelect(bool isSelected)
    {
        if (isSelected)
        {
            PlayerChat.Instance.OnTextInputBeginCheck();
        }
    }
}
