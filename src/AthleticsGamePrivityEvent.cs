/*
 * Answer marks option Index in the Privity UI and passes it to MusicMain's Send_LoversModeGameMsg,
 * but only when that UI exists.
 */
using UnityEngine;

public class AthleticsGamePrivityEvent : MonoBehaviour 
{
    public byte Index;

    void Answer()
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsGamePrivityUI != null)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsGamePrivityUI.SelAnswer(Index);

            GlobalScriptInstanceMgr.Instance._MusicMain.Send_LoversModeGameMsg(EAthleticsGameType.Privity, Index);
        }
    }
}
