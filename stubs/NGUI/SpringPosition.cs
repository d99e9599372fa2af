// Stand-in for NGUI 2.x SpringPosition: eases the object's local position towards target on real
// time and reports the arrival through onFinished and eventReceiver.
using UnityEngine;

public class SpringPosition : IgnoreTimeScale
{
    public delegate void OnFinished(SpringPosition spring);

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public GameObject eventReceiver;
    public string callWhenFinished;
    public OnFinished onFinished;

    float mThreshold = 0f;

    void Update()
    {
        float delta = UpdateRealTimeDelta();
        Transform t = transform;
        if (mThreshold == 0f) mThreshold = (target - t.localPosition).magnitude * 0.001f;
        t.localPosition = NGUIMath.SpringLerp(t.localPosition, target, strength, delta);

        if (mThreshold >= (target - t.localPosition).magnitude)
        {
            t.localPosition = target;
            enabled = false;
            mThreshold = 0f;
            if (onFinished != null) onFinished(this);
            if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
            {
                eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
