/*
 * Handles touches on a consecutive-hit note. On every press or release it finds the note for this
 * object, stamps the touch time and resets the button alpha. On a press, a touch that IsCanTouch
 * refuses goes to TouchFaild; any other press adds one to the combo and reports the touch.
 */
using UnityEngine;

public class DynConsecutiveHitsEvent : MonoBehaviour
{
   void OnPress(bool isPressed)
    {
        DynamicLogicMain.ConsecutiveHitsNote conNote = null;
        if (DynamicLogicMain.Instance != null)
        {
            DynamicLogicMain.BaseNote fatherNode = DynamicLogicMain.Instance.GetDynNote(gameObject);
            if (fatherNode != null)
            {
                // This direct cast throws InvalidCastException if the note is not a
                // ConsecutiveHitsNote.
                conNote = (DynamicLogicMain.ConsecutiveHitsNote)fatherNode;
                conNote.fTouchTime = GlobalScriptInstanceMgr.Instance._MusicMain.SpecialMuiscTime;
                DynamicLogicMain.Instance.ChangeBtnAlpha(conNote.Obj, 0.0f,1.0f,1.0f);
            }
        }
        if (isPressed && null != conNote)
        {
            if (DynamicLogicMain.Instance.IsCanTouch(conNote) == false)
            {
                DynamicLogicMain.Instance.TouchFaild(conNote);
                return;
            }
            // The combo rises only for a press that IsCanTouch accepts.
            ++ DynamicLogicMain.Instance.ComboCount;
            DynamicLogicMain.Instance.OnTouchBtn(gameObject,false);
        }
    }
}
