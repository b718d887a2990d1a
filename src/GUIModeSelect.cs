/*
 * Drives the mode-selection screen. On init it hooks the mode list's drag-finished callback,
 * deletes the current stage and sets dynamic dance mode as the default selection. On focus, it
 * shows the shared chat widget only when the chat UI is not already shown. Finishing a drag sets
 * ModeSelectUILogic.PlaySound.
 */
using UnityEngine;

public class GUIModeSelect : GUIBase
{
    DraggableLoopPanel m_ModeLoopPanel = null;

    /********************************************************************************/
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        if (null != m_UIObject)
        {
            // The draggable loop panel is the grid child of the mode list; its onDragFinished is
            // replaced with this class's handler.
            m_ModeLoopPanel = NGUITools.FindChildComponent<DraggableLoopPanel>(m_UIObject, "ModeListUI/DragPanel/Grid");
            m_ModeLoopPanel.onDragFinished = OnDragFinished;
        }
        
        StageMgr.Instance.DeleteStage();

        // Every time the screen initialises, the selection resets to dynamic mode.
        ModeSelectUILogic.currSelDanceMode = EDanceMode.DANCE_MODE_DYNAMIC;
    }
    
    public override void OnDestroyUI()
    {

    }

    public override void OnFocus(object obj)
    {
        // The chat widget and the chat UI are treated as alternatives: the widget is hidden while
        // the chat UI is shown.
        if (m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT))
        {
            PublicUIMgr.Instance.ShowChatWidget = false;
        }
        else
        {
            PublicUIMgr.Instance.ShowChatWidget = true;
        }
    }

    public override GUIBase.EBackgroundState showBackgroundState
    {
        get { return EBackgroundState.Show; }
    }

    public override Vector3 showBackgroundPos
    {
        // The background is shown with local z 20000.
        get { return new Vector3(0.0f, 0.0f, 20000.0f); }
    }

    public void OnDragFinished()
    {
        ModeSelectUILogic.PlaySound = true;
    }
}
