// Stand-in for NGUI 2.x UISlider: holds sliderValue (0..1, snapped to numberOfSteps positions when
// there are more than one) and reports changes through onValueChange and functionName (default
// "OnSliderChange") sent to eventReceiver.
using UnityEngine;

public class UISlider : MonoBehaviour
{
    public delegate void OnValueChange(float val);

    public GameObject eventReceiver;
    public string functionName = "OnSliderChange";
    public OnValueChange onValueChange;
    public int numberOfSteps = 0;

    float mValue = 1f;

    public float sliderValue
    {
        get { return mValue; }
        set { Set(value); }
    }

    void Set(float val)
    {
        val = Mathf.Clamp01(val);
        if (numberOfSteps > 1) val = Mathf.Round(val * (numberOfSteps - 1)) / (numberOfSteps - 1);
        if (mValue == val) return;
        mValue = val;

        if (onValueChange != null) onValueChange(mValue);
        if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
        {
            eventReceiver.SendMessage(functionName, mValue, SendMessageOptions.DontRequireReceiver);
        }
    }
}
