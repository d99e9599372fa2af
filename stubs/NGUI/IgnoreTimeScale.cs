// Stand-in for NGUI 2.x IgnoreTimeScale: base of scripts that animate on real time rather than
// scaled game time (tweens, springs).
using UnityEngine;

public class IgnoreTimeScale : MonoBehaviour
{
    float mLastTime = -1f;
    float mTimeDelta = 0f;

    /// <summary>
    /// Real time passed between the last two calls of UpdateRealTimeDelta.
    /// </summary>
    public float realTimeDelta
    {
        get { return mTimeDelta; }
    }

    protected virtual void OnEnable()
    {
        mLastTime = Time.realtimeSinceStartup;
        mTimeDelta = 0f;
    }

    /// <summary>
    /// Real seconds since the previous call (0 on the first call).
    /// </summary>
    protected float UpdateRealTimeDelta()
    {
        float rt = Time.realtimeSinceStartup;
        mTimeDelta = mLastTime < 0f ? 0f : Mathf.Max(0f, rt - mLastTime);
        mLastTime = rt;
        return mTimeDelta;
    }
}
