// Stand-in for NGUI 2.x UIDragPanelContents: put on an item inside a draggable panel, it passes the
// presses and drags it receives on to that panel, so dragging the item scrolls the panel.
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
        if (draggablePanel == null) draggablePanel = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
        if (enabled && draggablePanel != null) draggablePanel.Press(pressed);
    }

    void OnDrag(Vector2 delta)
    {
        if (draggablePanel == null) draggablePanel = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
        if (enabled && draggablePanel != null) draggablePanel.Drag(delta);
    }
}
