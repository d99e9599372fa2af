// Stand-in for NGUI 2.x UICenterOnChild: put on the grid of a draggable panel, it scrolls the panel
// so that the child nearest the centre of the view sits in the centre, whenever a drag ends.
using UnityEngine;

public class UICenterOnChild : MonoBehaviour
{
    public SpringPanel.OnFinished onFinished;

    UIDraggablePanel mDrag;
    GameObject mCenteredObject;

    /// <summary>
    /// The child that was centred last.
    /// </summary>
    public GameObject centeredObject
    {
        get { return mCenteredObject; }
    }

    void OnEnable()
    {
        Recenter();
    }

    void OnDragFinished()
    {
        if (enabled) Recenter();
    }

    /// <summary>
    /// Springs the panel so the active child nearest the view's centre moves to the centre.
    /// </summary>
    public void Recenter()
    {
        if (mDrag == null)
        {
            mDrag = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
            if (mDrag == null) return;
            mDrag.onDragFinished = OnDragFinished;
        }
        UIPanel panel = mDrag.panel;
        if (panel == null) return;

        Transform panelTrans = mDrag.transform;
        Vector4 cr = panel.clipRange;
        Vector3 center = new Vector3(cr.x, cr.y, 0f);

        float min = float.MaxValue;
        Transform closest = null;
        Transform trans = transform;
        for (int i = 0; i < trans.childCount; ++i)
        {
            Transform t = trans.GetChild(i);
            if (!t.gameObject.activeSelf) continue;
            Vector3 local = panelTrans.InverseTransformPoint(t.position);
            local.z = 0f;
            float dist = (local - center).sqrMagnitude;
            if (dist < min)
            {
                min = dist;
                closest = t;
            }
        }
        if (closest == null) return;

        mCenteredObject = closest.gameObject;
        Vector3 offset = panelTrans.InverseTransformPoint(closest.position) - center;
        offset.x *= mDrag.scale.x != 0f ? 1f : 0f;
        offset.y *= mDrag.scale.y != 0f ? 1f : 0f;
        offset.z = 0f;
        SpringPanel.Begin(mDrag.gameObject, panelTrans.localPosition - offset, 8f).onFinished = onFinished;
    }
}
