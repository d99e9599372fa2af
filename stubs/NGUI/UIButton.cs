// Stand-in for NGUI 2.x UIButton: a button that tints tweenTarget's widget when hovered or
// pressed.
using UnityEngine;

public class UIButton : MonoBehaviour
{
    public GameObject tweenTarget;
    public Color hover = new Color(0.6f, 1f, 0.2f, 1f);
    public Color pressed = Color.grey;
    public float duration = 0.2f;

    Color mColor;
    bool mStarted = false;

    Color DefaultColor()
    {
        if (!mStarted)
        {
            mStarted = true;
            if (tweenTarget == null) tweenTarget = gameObject;
            UIWidget w = tweenTarget.GetComponent<UIWidget>();
            mColor = w != null ? w.color : Color.white;
        }
        return mColor;
    }

    void SetColor(Color c)
    {
        GameObject go = tweenTarget != null ? tweenTarget : gameObject;
        UIWidget w = go.GetComponent<UIWidget>();
        // The colour is set at once and duration is never read, while NGUI tweens to it over
        // duration with TweenColor.
        if (w != null) w.color = c;
    }

    void OnHover(bool isOver)
    {
        if (enabled) SetColor(isOver ? hover : DefaultColor());
    }

    void OnPress(bool isPressed)
    {
        if (enabled) SetColor(isPressed ? pressed : DefaultColor());
    }
}
