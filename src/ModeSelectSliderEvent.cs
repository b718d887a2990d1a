/*
 * Turns a slider index into a dance mode, stores it in ModeSelectUILogic's static selection and
 * plays a selection sound when allowed.
 */
using UnityEngine;

public class ModeSelectSliderEvent : MonoBehaviour
{
    private int m_iLastIndex;
    void OnSlider(int iIndex)
    {
        // The sound plays only when the shared flag is set and the index changed, and it clears
        // the flag. Because m_iLastIndex starts at 0, a first call with index 0 stays silent.
        if(ModeSelectUILogic.PlaySound && m_iLastIndex != iIndex)
        {
            SoundTools.PlaySound(SOUND_ID.SOUND_ID_UI_COMMON_SELECTMODEL);
            ModeSelectUILogic.PlaySound = false;
        }

        // Indexes 0 to 3 map to the four modes, and any other index falls back to the dynamic
        // mode.
        EDanceMode danceMode = EDanceMode.DANCE_MODE_DYNAMIC;
        if(iIndex == 0)
        {
            danceMode = EDanceMode.DANCE_MODE_DYNAMIC;
        }
        else if(iIndex == 1)
        {
            danceMode = EDanceMode.DANCE_MODE_TRADITIONAL;
        }
        else if(iIndex == 2)
        {
            danceMode = EDanceMode.DANCE_MODE_LOVERS_DYNAMIC;
        }
        else if(iIndex == 3)
        {
            danceMode = EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL;
        }

        ModeSelectUILogic.currSelDanceMode = danceMode;
        m_iLastIndex = iIndex;
    }
}
