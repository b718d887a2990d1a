/*
 * Handles the number-input popup's buttons: close destroys the popup through the dynamic UI
 * manager, while OK, add and decrease only broadcast events for other listeners.
 */
using UnityEngine;

public class InputNUmberEvent : MonoBehaviour 
{
    void OnClose()
    {
        GUIDefines.UI_ASSET_ID id = GUIDefines.UI_ASSET_ID.InputNumber;

        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(id);
    }

    void OnOk()
    {
        EventMgr.Instance.FireEvent(EEventType.InputNumnerOK);
    }

    void OnAdd()
    {
        EventMgr.Instance.FireEvent(EEventType.InputNumberAdd);
    }

    void OnDec()
    {
        EventMgr.Instance.FireEvent(EEventType.InputNumberDec);
    }
}
