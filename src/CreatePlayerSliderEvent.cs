/*
 * Moves the creation screen's facade carousel one step back or forward, and applies the carousel's
 * current index as the chosen facade once dragging stops. None of the handlers act if the carousel
 * is missing.
 */
using UnityEngine;

public class CreatePlayerSliderEvent : MonoBehaviour {

    void OnPrevPlayerFacade()
    {
		DraggableLoopPanel dragCenter = GlobalScriptInstanceMgr.Instance._DynamicUI.CreatePlayerUI.FacadeDragCenter;
        if(null == dragCenter)
        {
            return;
        }

        // Only the carousel position moves here; the avatar changes when the drag-finished handler
        // passes the index to ChangeFacade.
        dragCenter.MoveIndex(dragCenter.CurrIndex - 1);
    }

	void OnNextPlayerFacade()
    {
        DraggableLoopPanel dragCenter = GlobalScriptInstanceMgr.Instance._DynamicUI.CreatePlayerUI.FacadeDragCenter;
        if (null == dragCenter)
        {
            return;
        }

        dragCenter.MoveIndex(dragCenter.CurrIndex + 1);
    }

    void OnPlayerFacadeDragFinished()
    {
        DraggableLoopPanel dragCenter = GlobalScriptInstanceMgr.Instance._DynamicUI.CreatePlayerUI.FacadeDragCenter;
        if (null == dragCenter)
        {
            return;
        }

        // ChangeFacade ignores an index equal to the one already applied.
        CreatePlayerLogic.Instance.ChangeFacade(dragCenter.CurrIndex);
    }
}
