using UnityEngine;

/// <summary>
/// Fades the alpha of the widget it sits on between from and to, back and forth while enabled.
/// Its factor and direction are public so TweenAlphaList can start a new tween in step with the
/// ones already running.
/// </summary>
public class FTTweenAlpha : MonoBehaviour
{
    public float from = 1f;
    public float to = 0f;
    public float duration = 1f;
    /// <summary>Tween position from 0 (from) to 1 (to).</summary>
    public float mFactor = 0f;

    float mAmountPerDelta = 1f;
    float mAlpha = 1f;
    UIWidget mWidget;
    bool mWidgetLooked;

    public AnimationOrTween.Direction direction
    {
        get
        {
            return mAmountPerDelta < 0f ? AnimationOrTween.Direction.Reverse : AnimationOrTween.Direction.Forward;
        }
    }

    UIWidget widget
    {
        get
        {
            if (!mWidgetLooked)
            {
                mWidget = GetComponent<UIWidget>();
                mWidgetLooked = true;
            }
            return mWidget;
        }
    }

    public float alpha
    {
        get
        {
            return widget != null ? widget.alpha : mAlpha;
        }
        set
        {
            mAlpha = value;
            if (widget != null)
            {
                widget.alpha = value;
            }
        }
    }

    float amountPerDelta
    {
        get
        {
            return duration > 0f ? 1f / duration : 1000f;
        }
    }

    void Update()
    {
        mFactor += mAmountPerDelta * Time.deltaTime;
        // Ping-pong: at either end the direction turns round.
        if (mFactor > 1f)
        {
            mFactor = 2f - mFactor;
            mAmountPerDelta = -amountPerDelta;
        }
        else if (mFactor < 0f)
        {
            mFactor = -mFactor;
            mAmountPerDelta = amountPerDelta;
        }
        mFactor = Mathf.Clamp01(mFactor);
        alpha = Mathf.Lerp(from, to, mFactor);
    }

    public void Play(bool forward)
    {
        mAmountPerDelta = forward ? amountPerDelta : -amountPerDelta;
        enabled = true;
    }

    /// <summary>
    /// Back to the start of the current direction.
    /// </summary>
    public void Reset()
    {
        mFactor = mAmountPerDelta < 0f ? 1f : 0f;
        alpha = Mathf.Lerp(from, to, mFactor);
    }
}
