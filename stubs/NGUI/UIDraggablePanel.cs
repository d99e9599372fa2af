// Stand-in for NGUI 2.x UIDraggablePanel: a clipped panel whose contents the player drags. Dragging
// moves the panel's transform and its clipping rectangle the other way, so the view scrolls over
// the contents; on release the contents are pulled back inside the view.
using UnityEngine;

public class UIDraggablePanel : MonoBehaviour
{
    public delegate void OnDragFinished();

    /// <summary>
    /// Axes the contents can be dragged along: (1,0,0) horizontal, (0,1,0) vertical.
    /// </summary>
    public Vector3 scale = Vector3.one;
    public bool restrictWithinPanel = true;
    public bool repositionClipping = false;
    public Vector2 relativePositionOnReset = Vector2.zero;
    public Vector3 currentMomentum = Vector3.zero;
    public OnDragFinished onDragFinished;

    const float strengthOfSpring = 13f;

    UIPanel mPanel;

    public UIPanel panel
    {
        get
        {
            if (mPanel == null) mPanel = GetComponent<UIPanel>();
            return mPanel;
        }
    }

    /// <summary>
    /// Bounds of the contents in the panel's local space.
    /// </summary>
    public Bounds bounds
    {
        get { return NGUIMath.CalculateRelativeWidgetBounds(transform, transform); }
    }

    /// <summary>
    /// Moves the contents by relative (local units) and the clipping rectangle the other way.
    /// </summary>
    public void MoveRelative(Vector3 relative)
    {
        transform.localPosition += relative;
        UIPanel p = panel;
        if (p != null)
        {
            Vector4 cr = p.clipRange;
            cr.x -= relative.x;
            cr.y -= relative.y;
            p.clipRange = cr;
        }
    }

    public void MoveAbsolute(Vector3 absolute)
    {
        Vector3 a = transform.InverseTransformPoint(absolute);
        Vector3 b = transform.InverseTransformPoint(Vector3.zero);
        MoveRelative(a - b);
    }

    /// <summary>
    /// Offset that brings the contents back inside the clipping rectangle (zero if they are inside).
    /// </summary>
    Vector3 ConstrainOffset()
    {
        UIPanel p = panel;
        if (p == null || p.clipping == UIPanel.Clipping.None || p.clipRange.z <= 0f || p.clipRange.w <= 0f) return Vector3.zero;
        Bounds b = bounds;
        Vector4 cr = p.clipRange;
        Vector2 soft = p.clipping == UIPanel.Clipping.SoftClip ? p.clipSoftness : Vector2.zero;
        float hx = cr.z * 0.5f - soft.x;
        float hy = cr.w * 0.5f - soft.y;
        Vector3 offset = Vector3.zero;
        if (scale.x != 0f) offset.x = Constrain(cr.x - hx, cr.x + hx, b.min.x, b.max.x, true);
        if (scale.y != 0f) offset.y = Constrain(cr.y - hy, cr.y + hy, b.min.y, b.max.y, false);
        return offset;
    }

    // How far contents spanning [cMin, cMax] must move so the view [vMin, vMax] shows as much of them
    // as it can, keeping the left (horizontal) or top (vertical) edge in view when they are smaller.
    static float Constrain(float vMin, float vMax, float cMin, float cMax, bool horizontal)
    {
        float contentSize = cMax - cMin;
        float viewSize = vMax - vMin;
        if (contentSize <= viewSize)
        {
            return horizontal ? vMin - cMin : vMax - cMax;
        }
        if (cMin > vMin) return vMin - cMin;
        if (cMax < vMax) return vMax - cMax;
        return 0f;
    }

    /// <summary>
    /// Pulls the contents back inside the view, at once or with a spring. True if they had to move.
    /// </summary>
    public bool RestrictWithinBounds(bool instant)
    {
        Vector3 offset = ConstrainOffset();
        if (offset.magnitude > 0.001f)
        {
            if (!instant && strengthOfSpring > 0f)
            {
                SpringPanel.Begin(gameObject, transform.localPosition + offset, strengthOfSpring);
            }
            else
            {
                MoveRelative(offset);
                currentMomentum = Vector3.zero;
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Scrolls so the view shows the part of the contents at x (0 left .. 1 right) and y (0 top .. 1 bottom).
    /// </summary>
    public void SetDragAmount(float x, float y, bool updateScrollbars)
    {
        UIPanel p = panel;
        if (p == null || p.clipping == UIPanel.Clipping.None || p.clipRange.z <= 0f || p.clipRange.w <= 0f) return;
        Bounds b = bounds;
        Vector4 cr = p.clipRange;
        Vector2 soft = p.clipping == UIPanel.Clipping.SoftClip ? p.clipSoftness : Vector2.zero;
        float hx = cr.z * 0.5f - soft.x;
        float hy = cr.w * 0.5f - soft.y;

        float left = b.min.x + hx;
        float right = b.max.x - hx;
        if (left > right) right = left;
        float top = b.max.y - hy;
        float bottom = b.min.y + hy;
        if (bottom > top) bottom = top;

        Vector3 offset = Vector3.zero;
        if (scale.x != 0f) offset.x = cr.x - Mathf.Lerp(left, right, x);
        if (scale.y != 0f) offset.y = cr.y - Mathf.Lerp(top, bottom, y);
        MoveRelative(offset);
    }

    /// <summary>
    /// Scrolls back to the start of the contents and stops any motion.
    /// </summary>
    public void ResetPosition()
    {
        SpringPanel sp = GetComponent<SpringPanel>();
        if (sp != null) sp.enabled = false;
        currentMomentum = Vector3.zero;
        SetDragAmount(relativePositionOnReset.x, relativePositionOnReset.y, true);
    }

    /// <summary>
    /// A touch went down (true) or up (false) on the contents.
    /// </summary>
    public void Press(bool pressed)
    {
        if (!enabled || !gameObject.activeSelf) return;
        if (pressed)
        {
            currentMomentum = Vector3.zero;
            SpringPanel sp = GetComponent<SpringPanel>();
            if (sp != null) sp.enabled = false;
        }
        else
        {
            if (restrictWithinPanel) RestrictWithinBounds(false);
            if (onDragFinished != null) onDragFinished();
        }
    }

    /// <summary>
    /// The contents were dragged by delta (local units) along the allowed axes.
    /// </summary>
    public void Drag(Vector2 delta)
    {
        if (!enabled || !gameObject.activeSelf) return;
        Vector3 offset = new Vector3(delta.x * scale.x, delta.y * scale.y, 0f);
        currentMomentum = offset;
        MoveRelative(offset);
    }

    void LateUpdate()
    {
        if (repositionClipping)
        {
            repositionClipping = false;
            ResetPosition();
        }
    }
}
