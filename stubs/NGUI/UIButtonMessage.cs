// Stand-in for NGUI 2.x UIButtonMessage: when the button is clicked (or pressed, released, ...
// as trigger says), sends functionName to target, with the button's GameObject as argument.
using UnityEngine;

public class UIButtonMessage : MonoBehaviour
{
    public enum Trigger
    {
        OnClick,
        OnMouseOver,
        OnMouseOut,
        OnPress,
        OnRelease,
        OnDoubleClick,
    }

    public GameObject target;
    public string functionName;
    public Trigger trigger = Trigger.OnClick;
    public bool includeChildren = false;

    void OnHover(bool isOver)
    {
        if (enabled && ((isOver && trigger == Trigger.OnMouseOver) || (!isOver && trigger == Trigger.OnMouseOut))) Send();
    }

    void OnPress(bool isPressed)
    {
        if (enabled && ((isPressed && trigger == Trigger.OnPress) || (!isPressed && trigger == Trigger.OnRelease))) Send();
    }

    void OnClick()
    {
        if (enabled && trigger == Trigger.OnClick) Send();
    }

    void OnDoubleClick()
    {
        if (enabled && trigger == Trigger.OnDoubleClick) Send();
    }

    void Send()
    {
        if (string.IsNullOrEmpty(functionName)) return;
        // When target is empty, this stub sends to its own object for this call only and leaves
        // target null, unlike NGUI, which stores its own object in target.
        GameObject go = target != null ? target : gameObject;
        if (includeChildren)
        {
            Transform[] transforms = go.GetComponentsInChildren<Transform>();
            for (int i = 0; i < transforms.Length; ++i)
            {
                transforms[i].gameObject.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
            }
        }
        else
        {
            go.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
        }
    }
}
