// Stand-in for NGUI 2.x UIButtonScale: scales tweenTarget up when hovered and down when pressed.
using UnityEngine;

public class UIButtonScale : MonoBehaviour
{
    public Transform tweenTarget;
    public Vector3 hover = new Vector3(1.1f, 1.1f, 1.1f);
    public Vector3 pressed = new Vector3(1.05f, 1.05f, 1.05f);
    public float duration = 0.2f;

    Vector3 mScale;
    bool mStarted = false;

    void Start()
    {
        if (!mStarted)
        {
            mStarted = true;
            if (tweenTarget == null) tweenTarget = transform;
            mScale = tweenTarget.localScale;
        }
    }

    static Vector3 Mul(Vector3 a, Vector3 b)
    {
        return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
    }

    void OnPress(bool isPressed)
    {
        if (!enabled) return;
        if (!mStarted) Start();
        // On release this goes back to mScale, while NGUI goes to the hover scale if the button is
        // still highlighted.
        TweenScale.Begin(tweenTarget.gameObject, duration, isPressed ? Mul(mScale, pressed) : mScale).method = UITweener.Method.EaseInOut;
    }

    void OnHover(bool isOver)
    {
        if (!enabled) return;
        if (!mStarted) Start();
        TweenScale.Begin(tweenTarget.gameObject, duration, isOver ? Mul(mScale, hover) : mScale).method = UITweener.Method.EaseInOut;
    }
}
