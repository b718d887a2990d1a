/*
 * On press down, points the settings panel's title and info at the sound messages; releasing does
 * nothing.
 */
using UnityEngine;

public class SettingSoundTip : MonoBehaviour {

    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            SysSettingsLogic.Instance.SetTitle(MESSAGE_ID.SOUND_TITLE);
            SysSettingsLogic.Instance.SetInfo(MESSAGE_ID.SOUND_INFO);
        }
    }

}
