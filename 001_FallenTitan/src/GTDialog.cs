using System;
using UnityEngine;
using ZalveFen;

/// <summary>
/// 对话框窗口: the window that GTWindowManager.DialogBox and the other dialog openers load. It
/// shows the buttons its style asks for; pressing OK or cancel closes the dialog and calls the
/// callback with the button pressed. Selector dialogs put the chosen count in selectNumber.
/// </summary>
public class GTDialog : GTWindow
{
    public enum DialogStyle
    {
        OK,
        OKCancel,
        Info,
    }

    public enum Action
    {
        OK,
        Cancel,
    }

    public delegate void Callback(GTDialog dialog, Action action);
    public delegate void CallbackSelect(GTDialog dialog, Action action, object obj);

    /// <summary>
    /// Fast start, eased end; shared by the camera moves of FTCameraControl.
    /// </summary>
    public static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f));

    public DialogStyle style = DialogStyle.OK;

    /// <summary>
    /// The count chosen in a selector dialog (select-num, slider, shopping).
    /// </summary>
    public int selectNumber = 0;

    /// <summary>
    /// What a confirm dialog asks about (the gems' hole or compose), given to the callback in place of selectNumber.
    /// </summary>
    public object selectObject = null;

    private Callback mCallback = null;
    private CallbackSelect mCallbackSelect = null;

    // Tokens of button names: "Image Button ok", "Button Cancel", "btn_close" ...
    private static readonly string[] OK_NAMES = { "ok", "confirm", "sure", "yes" };
    private static readonly string[] CANCEL_NAMES = { "cancel", "close", "no" };

    public void SetCallback(Callback callback)
    {
        mCallback = callback;
        mCallbackSelect = null;
    }

    public void SetCallback(CallbackSelect callback)
    {
        mCallbackSelect = callback;
        mCallback = null;
    }

    /// <summary>
    /// The dialog's OK and cancel buttons are found by name; an image button reports its click
    /// through its delegate, any other button through a UIEventListener.
    /// </summary>
    void Start()
    {
        GTUIImageButton.Delegate del = new GTUIImageButton.Delegate();
        del.onClick = OnButtonClick;

        Transform[] children = gameObject.GetComponentsInChildren<Transform>(true);
        foreach (Transform child in children)
        {
            if (child == transform || GetButtonAction(child.name) == null)
            {
                continue;
            }
            GTUIImageButton image_button = child.GetComponent<GTUIImageButton>();
            if (image_button != null)
            {
                image_button.SetDelegate(del);
            }
            else
            {
                UIEventListener.Get(child.gameObject).onClick += OnButtonClick;
            }
        }
    }

    private static Action? GetButtonAction(string name)
    {
        string[] tokens = name.ToLowerInvariant().Split(new char[] { ' ', '_', '-', '(', ')', '.' }, StringSplitOptions.RemoveEmptyEntries);
        foreach (string token in tokens)
        {
            if (Array.IndexOf(OK_NAMES, token) >= 0)
            {
                return Action.OK;
            }
            if (Array.IndexOf(CANCEL_NAMES, token) >= 0)
            {
                return Action.Cancel;
            }
        }
        return null;
    }

    /// <summary>
    /// Closes the dialog first, so a callback that opens the next dialog from the same prefab
    /// keeps it; then reports the button.
    /// </summary>
    private void OnButtonClick(GameObject obj)
    {
        Action? action = GetButtonAction(obj.name);
        if (action == null)
        {
            return;
        }

        GTWindow win = this;
        GTWindowManager.CloseWindow(ref win);

        if (mCallback != null)
        {
            mCallback(this, action.Value);
        }
        else if (mCallbackSelect != null)
        {
            mCallbackSelect(this, action.Value, selectObject != null ? selectObject : selectNumber);
        }
    }
}
