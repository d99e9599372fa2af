// Stand-in for NGUI 2.x SpringPanel: eases a clipped panel's local position towards target on
// real time, moving its clipping rectangle the other way so the view scrolls over the contents.
using UnityEngine;

public class SpringPanel : IgnoreTimeScale
{
    public delegate void OnFinished();

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public OnFinished onFinished;

    UIPanel mPanel;
    float mThreshold = 0f;

    void Update()
    {
        float delta = UpdateRealTimeDelta();
        Transform t = transform;
        if (mPanel == null) mPanel = GetComponent<UIPanel>();
        if (mThreshold == 0f) mThreshold = (target - t.localPosition).magnitude * 0.005f;

        bool finished = false;
        Vector3 before = t.localPosition;
        Vector3 after = NGUIMath.SpringLerp(before, target, strength, delta);
        if (mThreshold >= (after - target).magnitude)
        {
            after = target;
            enabled = false;
            mThreshold = 0f;
            finished = true;
        }
        t.localPosition = after;

        // NGUI also refreshes a UIDraggablePanel's scroll bars after this shift, while this stub
        // moves only the local position and the clip range.
        if (mPanel != null)
        {
            Vector3 offset = after - before;
            Vector4 cr = mPanel.clipRange;
            cr.x -= offset.x;
            cr.y -= offset.y;
            mPanel.clipRange = cr;
        }

        if (finished && onFinished != null) onFinished();
    }

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>();
        if (sp == null) sp = go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        if (!sp.enabled)
        {
            sp.mThreshold = 0f;
            sp.enabled = true;
        }
        return sp;
    }
}
