// Stand-in for NGUI 2.x TweenColor: tweens the colour of the widget on its object.
using UnityEngine;

public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    UIWidget mWidget;

    public Color color
    {
        get
        {
            if (mWidget == null) mWidget = GetComponent<UIWidget>();
            return mWidget != null ? mWidget.color : Color.black;
        }
        set
        {
            if (mWidget == null) mWidget = GetComponent<UIWidget>();
            if (mWidget != null) mWidget.color = value;
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        color = Color.Lerp(from, to, factor);
    }
}
