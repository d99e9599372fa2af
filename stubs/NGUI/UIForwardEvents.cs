// Stand-in for NGUI 2.x UIForwardEvents: passes the UI messages its object receives on to target.
// The prefabs' choice of events is not in the code, so every event is forwarded unless switched off.
using UnityEngine;

public class UIForwardEvents : MonoBehaviour
{
    public GameObject target;
    public bool onHover = true;
    public bool onPress = true;
    public bool onClick = true;
    public bool onDoubleClick = true;
    public bool onSelect = true;
    public bool onDrag = true;
    public bool onDrop = true;

    void OnHover(bool isOver) { if (onHover && target != null) target.SendMessage("OnHover", isOver, SendMessageOptions.DontRequireReceiver); }
    void OnPress(bool pressed) { if (onPress && target != null) target.SendMessage("OnPress", pressed, SendMessageOptions.DontRequireReceiver); }
    void OnClick() { if (onClick && target != null) target.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver); }
    void OnDoubleClick() { if (onDoubleClick && target != null) target.SendMessage("OnDoubleClick", SendMessageOptions.DontRequireReceiver); }
    void OnSelect(bool selected) { if (onSelect && target != null) target.SendMessage("OnSelect", selected, SendMessageOptions.DontRequireReceiver); }
    void OnDrag(Vector2 delta) { if (onDrag && target != null) target.SendMessage("OnDrag", delta, SendMessageOptions.DontRequireReceiver); }
    void OnDrop(GameObject go) { if (onDrop && target != null) target.SendMessage("OnDrop", go, SendMessageOptions.DontRequireReceiver); }
}
