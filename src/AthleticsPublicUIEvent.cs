/*
 * Button handlers for the competitive-mode HUD: return to the room, toggle the fixed camera, and
 * cycle the scene hide mode.
 */
using UnityEngine;

public class AthleticsPublicUIEvent : MonoBehaviour 
{
    void Onreturn()
    {
        MatchRoom.Instance.ReturnRoomFromAthl();
    }

    void OnFixedCam()
    {
        if (null != GlobalScriptInstanceMgr.Instance._MusicMain)
            GlobalScriptInstanceMgr.Instance._MusicMain.FixedCam = !GlobalScriptInstanceMgr.Instance._MusicMain.FixedCam;
    }

    void OnHide()
    {
        if (null != GlobalScriptInstanceMgr.Instance._MusicMain)
        {
            // Steps to the next EHideType and wraps to None on reaching Max, so repeated presses
            // cycle through every value below Max.
            GlobalScriptInstanceMgr.Instance._MusicMain.HideType = ++GlobalScriptInstanceMgr.Instance._MusicMain.HideType;
            if(GlobalScriptInstanceMgr.Instance._MusicMain.HideType >= EHideType.Max)
                GlobalScriptInstanceMgr.Instance._MusicMain.HideType = EHideType.None;
        }
    }

}
