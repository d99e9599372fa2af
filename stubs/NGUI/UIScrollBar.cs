// Stand-in for NGUI 2.x UIScrollBar: holds a scroll position and the visible fraction (bar size),
// both between 0 and 1, and reports every change through onChange.
using UnityEngine;

public class UIScrollBar : MonoBehaviour
{
    public enum Direction
    {
        Horizontal,
        Vertical,
    }

    public delegate void OnScrollBarChange(UIScrollBar sb);

    public UISprite background;
    public UISprite foreground;
    public Direction direction = Direction.Horizontal;
    public OnScrollBarChange onChange;

    float mScroll = 0f;
    float mSize = 1f;

    public float scrollValue
    {
        get { return mScroll; }
        set
        {
            float val = Mathf.Clamp01(value);
            if (mScroll != val)
            {
                mScroll = val;
                if (onChange != null) onChange(this);
            }
        }
    }

    public float barSize
    {
        get { return mSize; }
        set
        {
            float val = Mathf.Clamp01(value);
            if (mSize != val)
            {
                mSize = val;
                if (onChange != null) onChange(this);
            }
        }
    }
}
