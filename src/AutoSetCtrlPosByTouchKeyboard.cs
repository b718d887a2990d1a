/*
 * Sits on an input field of a screen; SetTargetObj names the screen object that has to move up
 * when a device's on-screen keyboard covers the field. This machine shows no on-screen keyboard,
 * so the target stays where it is.
 */
using UnityEngine;

public class AutoSetCtrlPosByTouchKeyboard : MonoBehaviour
{
    private GameObject m_TargetObj = null;

    public void SetTargetObj(GameObject obj)
    {
        m_TargetObj = obj;
    }
}
