using UnityEngine;

/// <summary>
/// Sits on a tap or slide note: a press on a tap note is its touch; a slide note is touched when the
/// press on it is let go, as the tutorial's slide is.
/// </summary>
public class DynTouchEvent : MonoBehaviour
{
    void OnPress(bool isPressed)
    {
        DynamicLogicMain.BaseNote note = DynamicLogicMain.Instance.GetDynNote(gameObject);
        if (null != note && isPressed != (note is DynamicLogicMain.SliderNote))
        {
            DynamicLogicMain.Instance.OnTouchBtn(gameObject, false);
        }
    }
}
