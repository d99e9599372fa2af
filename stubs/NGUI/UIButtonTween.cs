// Stand-in for NGUI 2.x UIButtonTween: when the button is clicked, plays the tweens on
// tweenTarget (those of tweenGroup) in playDirection.
using AnimationOrTween;
using UnityEngine;

public class UIButtonTween : MonoBehaviour
{
    public enum Trigger
    {
        OnClick,
        OnHover,
        OnPress,
        OnHoverTrue,
        OnHoverFalse,
        OnPressTrue,
        OnPressFalse,
        OnActivate,
        OnActivateTrue,
        OnActivateFalse,
    }

    public GameObject tweenTarget;
    public int tweenGroup = 0;
    public Trigger trigger = Trigger.OnClick;
    public Direction playDirection = Direction.Forward;
    public bool resetOnPlay = false;
    public EnableCondition ifDisabledOnPlay = EnableCondition.DoNothing;
    public DisableCondition disableWhenFinished = DisableCondition.DoNotDisable;
    public bool includeChildren = false;
    public GameObject eventReceiver;
    public string callWhenFinished;
    public UITweener.OnFinished onFinished;

    void OnClick()
    {
        if (enabled && trigger == Trigger.OnClick) Play(true);
    }

    void OnHover(bool isOver)
    {
        if (enabled && (trigger == Trigger.OnHover || (trigger == Trigger.OnHoverTrue && isOver) || (trigger == Trigger.OnHoverFalse && !isOver))) Play(isOver);
    }

    void OnPress(bool isPressed)
    {
        if (enabled && (trigger == Trigger.OnPress || (trigger == Trigger.OnPressTrue && isPressed) || (trigger == Trigger.OnPressFalse && !isPressed))) Play(isPressed);
    }

    void OnActivate(bool isActive)
    {
        if (enabled && (trigger == Trigger.OnActivate || (trigger == Trigger.OnActivateTrue && isActive) || (trigger == Trigger.OnActivateFalse && !isActive))) Play(isActive);
    }

    /// <summary>
    /// Plays the target's tweens: forward means in playDirection, else against it; Toggle turns each around.
    /// </summary>
    public void Play(bool forward)
    {
        GameObject go = tweenTarget != null ? tweenTarget : gameObject;
        if (!go.activeSelf)
        {
            if (ifDisabledOnPlay != EnableCondition.EnableThenPlay) return;
            go.SetActive(true);
        }

        UITweener[] tweens = includeChildren ? go.GetComponentsInChildren<UITweener>() : go.GetComponents<UITweener>();
        if (playDirection == Direction.Reverse) forward = !forward;

        // When the target has no tweens at all, NGUI deactivates it if disableWhenFinished is set,
        // while this stub does nothing.
        for (int i = 0; i < tweens.Length; ++i)
        {
            UITweener tw = tweens[i];
            if (tw.tweenGroup != tweenGroup) continue;

            if (playDirection == Direction.Toggle) tw.Toggle();
            else
            {
                if (resetOnPlay) tw.Reset();
                tw.Play(forward);
            }

            if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
            {
                tw.eventReceiver = eventReceiver;
                tw.callWhenFinished = callWhenFinished;
            }
            if (onFinished != null || disableWhenFinished != DisableCondition.DoNotDisable)
            {
                tw.onFinished = OnTweenFinished;
            }
        }
    }

    void OnTweenFinished(UITweener tween)
    {
        if ((disableWhenFinished == DisableCondition.DisableAfterForward && tween.direction == Direction.Forward) ||
            (disableWhenFinished == DisableCondition.DisableAfterReverse && tween.direction == Direction.Reverse))
        {
            tween.gameObject.SetActive(false);
        }
        if (onFinished != null) onFinished(tween);
    }
}
