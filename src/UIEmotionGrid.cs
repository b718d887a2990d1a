/*
 * Emoticon grid component holding an atlas and a reset flag.
 */
using UnityEngine;

[AddComponentMenu("NGUI/UI/EmotionCreate")]
public class UIEmotionGrid : MonoBehaviour
{
    public UIAtlas atlas;
    public bool reset = false;
}
