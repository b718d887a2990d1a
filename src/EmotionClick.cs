/*
 * Sends the icon's GameObject name on each click, so renaming the object changes the emotion.
 */
using UnityEngine;

// 表情面板上的一个表情图标：点击时按图标名（表情 id）交给 EmotionSelector
[AddComponentMenu("rrmusic/Chat/EmotionClick")]
public class EmotionClick : MonoBehaviour
{
    void OnClick()
    {
        EmotionSelector.GetInstance().OnEmotionClick(gameObject.name);
    }
}
