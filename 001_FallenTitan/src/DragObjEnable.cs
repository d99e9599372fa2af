/*
 * Hides a UI element while it has scrolled outside a fixed window of a draggable NGUI panel. Start
 * works out the scroll axis from the parent panel's UIDraggablePanel. Each Update then adds the
 * panel's offset to the element's position, compares the sum with minView and maxView, and shows
 * or hides the target.
 */
using UnityEngine;

public class DragObjEnable : MonoBehaviour {

    private enum ScrollType {
        stop,
        horizontal,
        vertical,
    }

    public GameObject target;           // 本物体激活时控制的目标物体

    /// <summary>
    /// Bounds are checked on the scroll axis only, against the panel's local position plus this
    /// object's local position; a value exactly on a bound counts as inside.
    /// </summary>
    public Vector2 maxView;
    public Vector2 minView;             //拖动的边际


    Transform panelTrans;
    ScrollType scroll;

    Vector3 m_pos;

    void Start() {
        if (target == null) {
            target = gameObject;
        }

        UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
        if (panel == null) {
            scroll = ScrollType.stop;
        } else {
            panelTrans = panel.transform;
            UIDraggablePanel drp = panelTrans.GetComponent<UIDraggablePanel>();
            if (drp == null) {
                scroll = ScrollType.stop;
                return;
            }
            // A positive x scale means horizontal dragging; anything else, including zero, is
            // treated as vertical.
            if (drp.scale.x > 0) {
                scroll = ScrollType.horizontal;
            } else {
                scroll = ScrollType.vertical;
            }
        }
    }

    void Update() {
        RefreshPositon();
    }

                public void RefreshPositon() {
        if (scroll == ScrollType.stop) {
            return;
        }
        if (scroll == ScrollType.horizontal) {
            SetShown(!CrossClipx());
        } else {
            SetShown(!CrossClipy());
        }
    }

    void SetShown(bool show) {
        if (target != gameObject) {
            target.SetActive(show);
            return;
        }
        // Keep this object active so Update keeps running; hide its widgets and children instead.
        foreach (UIWidget w in GetComponents<UIWidget>()) {
            w.enabled = show;
        }
        foreach (Transform child in transform) {
            child.gameObject.SetActive(show);
        }
    }

    bool CrossClipx() {
        // Example: with the panel dragged to x = -300 and this item at x = 500 the sum is 200,
        // which hides the item if maxView.x is 150.
        float x = panelTrans.localPosition.x + transform.localPosition.x;
        if (x > maxView.x || x < minView.x) {
            return true;
        }
        return false;
    }
    bool CrossClipy() {
        float y = panelTrans.localPosition.y + transform.localPosition.y;
        if (y > maxView.y || y < minView.y) {
            return true;
        }
        return false;
    }
}
