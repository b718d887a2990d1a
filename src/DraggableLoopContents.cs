/*
 * Passes NGUI press and drag events from a child object on to a DraggableLoopPanel. The panel is
 * looked up in the parents at Start when none is assigned. Nothing is passed on while the
 * component is disabled or has no panel.
 */
using UnityEngine;

/// <summary>
/// 放在 DraggableLoopPanel 的子项上，把按下与拖动交给上层的循环面板；禁用后子项不可拖动
/// </summary>
public class DraggableLoopContents : MonoBehaviour
{
    public DraggableLoopPanel loopPanel;

    void Start()
    {
        if (null == loopPanel)
        {
            loopPanel = NGUITools.FindInParents<DraggableLoopPanel>(gameObject);
        }
    }

    void OnPress(bool pressed)
    {
        if (enabled && null != loopPanel)
        {
            loopPanel.OnPress(pressed);
        }
    }

    void OnDrag(Vector2 delta)
    {
        if (enabled && null != loopPanel)
        {
            loopPanel.OnDrag(delta);
        }
    }
}
