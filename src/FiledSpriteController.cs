/*
 * Finds and keeps the UIFilledSprite on the same GameObject when the behaviour starts.
 */
using UnityEngine;

public class FiledSpriteController : MonoBehaviour
{
    private UIFilledSprite m_Sprite;

    void Start()
    {
        m_Sprite = gameObject.GetComponent<UIFilledSprite>();
    }

    void Update()
    {

    }
}
