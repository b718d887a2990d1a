/*
 * Forwards tutorial UI events to the TutorialLogicMain singleton. OnHelp instead opens the
 * tutorial UI through the global dynamic UI manager, with the Tutorial show type.
 */
using UnityEngine;

public class TutorialUIEvent : MonoBehaviour
{
    void OnStart()
    {
    }

    void OnHelp()
    {
        GUIDefines.UI_ASSET_ID eUIID = GUIDefines.UI_ASSET_ID.TutorialUI;
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(eUIID, GUIBase.EUIShowType.Tutorial);
    }

    void OnNextClick()
    {
        TutorialLogicMain.GetInstance().OnNextClick();
    }

    void OnOkClick()
    {
        TutorialLogicMain.GetInstance().OnOk();
    }

    public void OnFinishClick()
    {
        TutorialLogicMain.GetInstance().CloseTutorial();
        // Closing the tutorial while in an invite room also tells MatchRoom to remove the tutorial
        // player. Outside such a room, only the tutorial is closed.
        if(MatchRoom.Instance.InInviteRoom)
        {
            MatchRoom.Instance.DelTutoPlayer();
        }
    }

    public void OnCancelClick()
    {
        TutorialLogicMain.GetInstance().OnCancel();
    }

    public void OnCoverClick()
    {
        TutorialLogicMain.GetInstance().OnCoverClick();
    }

    public void OnSkipClick()
    {
        TutorialLogicMain.GetInstance().OnSkip();
    }

    public void StartDynTuto()
    {
        TutorialLogicMain.GetInstance().StartDynTutorial();
    }

    public void StartTrdTuto()
    {
        TutorialLogicMain.GetInstance().StartTrdTutorial();
    }
}
