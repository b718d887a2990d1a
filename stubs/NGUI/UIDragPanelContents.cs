// Stands in for NGUI: UIDragPanelContents, passes presses and drags on its object to the draggable
// panel above it.
using UnityEngine;

public class UIDragPanelContents : MonoBehaviour
{
    public UIDraggablePanel draggablePanel;

    void Start()
    {
        if (draggablePanel == null) draggablePanel = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
    }

    void OnPress(bool pressed)
    {
        if (enabled && gameObject.activeInHierarchy && draggablePanel != null) draggablePanel.Press(pressed);
    }

    void OnDrag(Vector2 delta)
    {
        if (enabled && gameObject.activeInHierarchy && draggablePanel != null) draggablePanel.Drag(delta);
    }
}
