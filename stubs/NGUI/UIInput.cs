// Stand-in for NGUI 2.x UIInput: a text field shown through its label. While it is the selected
// object it takes typed text through the OnInput message (as UICamera delivers keyboard input):
// "\b" deletes the last character and a line break submits, which calls onSubmit and sends
// functionName (default "OnSubmit") to eventReceiver with the text.
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public delegate void OnSubmit(string inputString);
    public delegate void OnAddAndRemove(string text);

    public UILabel label;
    public int maxChars = 0;
    /// <summary>
    /// Longest text the game accepts, counted in bytes (1 per ASCII character, 2 per other one);
    /// the game checks it itself. The prefabs' value is not in the code; 16 stands in for it.
    /// </summary>
    public int maxBytes = 16;
    public bool useLabelTextAtStart = false;
    public GameObject eventReceiver;
    public string functionName = "OnSubmit";
    public OnSubmit onSubmit;
    /// <summary>
    /// Called with the new text whenever typing adds or removes characters.
    /// </summary>
    public OnAddAndRemove addAndRemove;

    string mText = string.Empty;
    string mDefaultText = string.Empty;
    bool mDoInit = true;

    void Init()
    {
        if (!mDoInit) return;
        mDoInit = false;
        if (label == null) label = GetComponentInChildren<UILabel>();
        if (label != null)
        {
            if (useLabelTextAtStart) mText = label.text;
            if (string.IsNullOrEmpty(mDefaultText)) mDefaultText = useLabelTextAtStart ? string.Empty : label.text;
        }
        if (eventReceiver == null) eventReceiver = gameObject;
    }

    void Start()
    {
        Init();
        UpdateLabel();
    }

    public string text
    {
        get
        {
            Init();
            return mText;
        }
        set
        {
            Init();
            mText = value ?? string.Empty;
            UpdateLabel();
        }
    }

    /// <summary>
    /// Text the label shows while the input is empty and not selected.
    /// </summary>
    public string defaultText
    {
        get { return mDefaultText; }
        set
        {
            Init();
            mDefaultText = value ?? string.Empty;
            UpdateLabel();
        }
    }

    public bool selected
    {
        get { return UICamera.selectedObject == gameObject; }
        set
        {
            if (value) UICamera.selectedObject = gameObject;
            else if (UICamera.selectedObject == gameObject) UICamera.selectedObject = null;
        }
    }

    void UpdateLabel()
    {
        if (label == null) return;
        if (string.IsNullOrEmpty(mText) && !selected) label.text = mDefaultText;
        else label.text = mText;
    }

    void OnSelect(bool isSelected)
    {
        Init();
        UpdateLabel();
    }

    void OnInput(string input)
    {
        if (!enabled || !selected || string.IsNullOrEmpty(input)) return;
        Init();
        string before = mText;
        for (int i = 0; i < input.Length; ++i)
        {
            char c = input[i];
            if (c == '\b')
            {
                if (mText.Length > 0) mText = mText.Substring(0, mText.Length - 1);
            }
            else if (c == '\r' || c == '\n')
            {
                Submit();
            }
            else if (c >= ' ')
            {
                if (maxChars > 0 && mText.Length >= maxChars) continue;
                mText += c;
            }
        }
        UpdateLabel();
        if (mText != before && addAndRemove != null) addAndRemove(mText);
    }

    void Submit()
    {
        if (onSubmit != null) onSubmit(mText);
        if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
        {
            eventReceiver.SendMessage(functionName, mText, SendMessageOptions.DontRequireReceiver);
        }
    }
}
