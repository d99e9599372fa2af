// Stand-in for NGUI 2.x TweenTransform: tweens the object's position, rotation and scale from
// those of one transform to those of another.
using UnityEngine;

public class TweenTransform : UITweener
{
    public Transform from;
    public Transform to;

    bool mCaptured = false;
    Vector3 mPos;
    Quaternion mRot;
    Vector3 mScale;

    // The start values are taken when the tween begins, so "from" may be the moving object itself.
    void Capture()
    {
        Transform t = from != null ? from : transform;
        mPos = t.position;
        mRot = t.rotation;
        mScale = t.localScale;
        mCaptured = true;
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        if (to == null) return;
        if (!mCaptured) Capture();
        Transform t = transform;
        t.position = mPos * (1f - factor) + to.position * factor;
        t.rotation = Quaternion.Slerp(mRot, to.rotation, factor);
        t.localScale = mScale * (1f - factor) + to.localScale * factor;
    }

    public static TweenTransform Begin(GameObject go, float duration, Transform from, Transform to)
    {
        TweenTransform comp = UITweener.Begin<TweenTransform>(go, duration);
        comp.from = from;
        comp.to = to;
        comp.Capture();
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }
}
