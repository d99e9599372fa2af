// Stand-in for NGUI 2.x UICheckbox: a toggle that holds isChecked. A click flips it; checkboxes
// sharing a radioButtonRoot form a group where checking one unchecks the others. Every change is
// reported through onStateChange and functionName (default "OnActivate") sent to eventReceiver.
using UnityEngine;

public class UICheckbox : MonoBehaviour
{
    public delegate void OnStateChange(bool state);

    /// <summary>
    /// The checkbox whose change is being reported, while it is reported.
    /// </summary>
    public static UICheckbox current;

    public UISprite checkSprite;
    public Transform radioButtonRoot;
    public bool startsChecked = true;
    public bool optionCanBeNone = false;
    public GameObject eventReceiver;
    public string functionName = "OnActivate";
    public OnStateChange onStateChange;

    bool mChecked = true;
    bool mStarted = false;

    public bool isChecked
    {
        get { return mChecked; }
        set
        {
            // In a radio group a checked box is only unchecked by checking another one.
            if (radioButtonRoot == null || value || optionCanBeNone || !mStarted) Set(value);
        }
    }

    void Awake()
    {
        if (checkSprite != null) checkSprite.alpha = startsChecked ? 1f : 0f;
    }

    void Start()
    {
        if (eventReceiver == null) eventReceiver = gameObject;
        mChecked = !startsChecked;
        mStarted = true;
        Set(startsChecked);
    }

    void OnClick()
    {
        if (enabled) isChecked = !isChecked;
    }

    /// <summary>
    /// Acts as if the player pressed the checkbox: the click goes to every script on its object.
    /// </summary>
    public void ControlPressed()
    {
        gameObject.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    void Set(bool state)
    {
        if (!mStarted)
        {
            mChecked = state;
            startsChecked = state;
            if (checkSprite != null) checkSprite.alpha = state ? 1f : 0f;
            return;
        }
        if (mChecked == state) return;

        if (radioButtonRoot != null && state)
        {
            UICheckbox[] cbs = radioButtonRoot.GetComponentsInChildren<UICheckbox>(true);
            for (int i = 0; i < cbs.Length; ++i)
            {
                UICheckbox cb = cbs[i];
                if (cb != this && cb.radioButtonRoot == radioButtonRoot) cb.Set(false);
            }
        }

        mChecked = state;
        if (checkSprite != null) checkSprite.alpha = state ? 1f : 0f;

        UICheckbox previous = current;
        current = this;
        if (onStateChange != null) onStateChange(mChecked);
        if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
        {
            eventReceiver.SendMessage(functionName, mChecked, SendMessageOptions.DontRequireReceiver);
        }
        current = previous;
    }
}
