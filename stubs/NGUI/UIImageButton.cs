// Stand-in for NGUI 2.x UIImageButton: a button that shows normalSprite, hoverSprite or
// pressedSprite on its target sprite.
using UnityEngine;

public class UIImageButton : MonoBehaviour
{
    public UISprite target;
    public string normalSprite;
    public string hoverSprite;
    public string pressedSprite;

    void OnEnable()
    {
        if (target == null) target = GetComponentInChildren<UISprite>();
        SetSprite(normalSprite);
    }

    void SetSprite(string sprite)
    {
        if (target != null && !string.IsNullOrEmpty(sprite)) target.spriteName = sprite;
    }

    void OnHover(bool isOver)
    {
        if (enabled) SetSprite(isOver ? hoverSprite : normalSprite);
    }

    void OnPress(bool pressed)
    {
        if (enabled) SetSprite(pressed ? pressedSprite : normalSprite);
    }
}
