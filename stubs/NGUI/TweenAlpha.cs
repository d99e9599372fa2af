// Stand-in for NGUI 2.x TweenAlpha: tweens the alpha of the panel or widget on its object.
using UnityEngine;

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    UIPanel mPanel;
    UIWidget mWidget;

    /// <summary>
    /// Alpha of the panel on this object, else of the widget on it (or the first one below it).
    /// </summary>
    public float alpha
    {
        get
        {
            Find();
            if (mPanel != null) return mPanel.alpha;
            if (mWidget != null) return mWidget.alpha;
            return 0f;
        }
        set
        {
            Find();
            if (mPanel != null) mPanel.alpha = value;
            else if (mWidget != null) mWidget.alpha = value;
        }
    }

    void Find()
    {
        if (mPanel != null || mWidget != null) return;
        mPanel = GetComponent<UIPanel>();
        if (mPanel == null)
        {
            mWidget = GetComponent<UIWidget>();
            if (mWidget == null) mWidget = GetComponentInChildren<UIWidget>();
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        alpha = Mathf.Lerp(from, to, factor);
    }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha comp = UITweener.Begin<TweenAlpha>(go, duration);
        comp.from = comp.alpha;
        comp.to = alpha;
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }
}
