using UnityEngine;

/// <summary>
/// 图片按钮: the image button that GTWindowManager puts in place of every NGUI UIImageButton of a
/// loaded window. It swaps the target sprite for hover and press, plays a small press animation
/// unless EnableAnim(false), and hands clicks, presses, drags and per-frame updates to the
/// window's Delegate (GTWindow.SetImageButtonDelegate).
/// </summary>
public class GTUIImageButton : UIImageButton
{
    public class Delegate
    {
        public delegate void OnClick(GameObject obj);
        public delegate void OnPress(GameObject obj, bool pressed);
        public delegate void OnDrag(GameObject obj, Vector2 delta);
        public delegate void Update(GameObject obj);

        public OnClick onClick;
        public OnPress onPress;
        public OnDrag onDrag;
        public Update update;
    }

    /// <summary>
    /// Scale of the button while pressed, against its own scale.
    /// </summary>
    private static readonly float PRESSED_SCALE = 0.9f;

    private Delegate mDelegate = null;
    private bool mAnimEnabled = true;
    private bool mPressed = false;
    private bool mHover = false;
    private Vector3 mScale = Vector3.one;
    private bool mEnabled = true;

    /// <summary>
    /// A disabled button (its collider turned off too) takes no events and shows its normal sprite.
    /// </summary>
    public bool isEnabled
    {
        get
        {
            Collider col = collider;
            return mEnabled && (col == null || col.enabled);
        }
        set
        {
            mEnabled = value;
            Collider col = collider;
            if (col != null)
            {
                col.enabled = value;
            }
            if (!value)
            {
                if (mPressed && mAnimEnabled)
                {
                    transform.localScale = mScale;
                }
                mPressed = false;
                mHover = false;
                SetSprite(normalSprite);
            }
        }
    }

    public void SetDelegate(Delegate del)
    {
        mDelegate = del;
    }

    /// <summary>
    /// Turns the press animation on or off; the sprite swap stays.
    /// </summary>
    public void EnableAnim(bool enable)
    {
        if (!enable && mPressed)
        {
            transform.localScale = mScale;
        }
        mAnimEnabled = enable;
    }

    void Start()
    {
        if (target == null)
        {
            target = GetComponentInChildren<UISprite>();
        }
        mScale = transform.localScale;
        SetSprite(normalSprite);
    }

    void OnHover(bool isOver)
    {
        if (!isEnabled)
        {
            return;
        }
        mHover = isOver;
        if (!mPressed)
        {
            SetSprite(isOver ? hoverSprite : normalSprite);
        }
    }

    void OnPress(bool pressed)
    {
        if (!isEnabled || pressed == mPressed)
        {
            return;
        }
        mPressed = pressed;
        SetSprite(pressed ? pressedSprite : (mHover ? hoverSprite : normalSprite));

        if (mAnimEnabled)
        {
            if (pressed)
            {
                mScale = transform.localScale;
                transform.localScale = mScale * PRESSED_SCALE;
            }
            else
            {
                transform.localScale = mScale;
            }
        }

        if (mDelegate != null && mDelegate.onPress != null)
        {
            mDelegate.onPress(gameObject, pressed);
        }
    }

    void OnClick()
    {
        if (isEnabled && mDelegate != null && mDelegate.onClick != null)
        {
            mDelegate.onClick(gameObject);
        }
    }

    void OnDrag(Vector2 delta)
    {
        if (isEnabled && mDelegate != null && mDelegate.onDrag != null)
        {
            mDelegate.onDrag(gameObject, delta);
        }
    }

    void Update()
    {
        if (mDelegate != null && mDelegate.update != null)
        {
            mDelegate.update(gameObject);
        }
    }

    private void SetSprite(string sprite_name)
    {
        if (target != null && !string.IsNullOrEmpty(sprite_name))
        {
            target.spriteName = sprite_name;
        }
    }
}
