using UnityEngine;

/// <summary>
/// Sits on the Hold_Btn child of a hold note: a press on it is the touch of its note.
/// StayTime is how long the note asks to be held.
/// </summary>
public class DynHoldEvent : MonoBehaviour
{
    public float StayTime;

    void OnPress(bool isPressed)
    {
        if (isPressed && null != transform.parent)
        {
            DynamicLogicMain.Instance.OnTouchBtn(transform.parent.gameObject, false);
        }
    }
}
