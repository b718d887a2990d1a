using UnityEngine;
using GUIDefines;

// Buttons of the room settings window (stage, password): each hands its click to GUIRoomSetting.
public class RoomSettingEvent : MonoBehaviour
{
    void OnOK()
    {
        EventMgr.Instance.FireEvent(EEventType.RoomSetting_OK, null);
    }

    void OnRand()
    {
        EventMgr.Instance.FireEvent(EEventType.RoomSetting_Rand, null);
    }

    void OnLockSwitch()
    {
        EventMgr.Instance.FireEvent(EEventType.RoomSetting_Switch, null);
    }

    void OnClose()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(UI_ASSET_ID.RoomStageSelect);
    }
}
