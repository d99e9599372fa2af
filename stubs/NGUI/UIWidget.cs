// Stand-in for NGUI 2.x UIWidget, the base of every drawn UI element (labels, sprites, textures).
// Nothing is drawn: a widget holds its colour, alpha, depth, pivot and material for the game to read back.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public enum Pivot
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight,
    }

    protected Color mColor = Color.white;
    protected Pivot mPivot = Pivot.Center;
    protected int mDepth = 0;
    protected Material mMat;
    protected Texture mTex;
    protected bool mChanged = true;

    public Color color
    {
        get { return mColor; }
        set { mColor = value; mChanged = true; }
    }

    public float alpha
    {
        get { return mColor.a; }
        set { Color c = mColor; c.a = value; mColor = c; mChanged = true; }
    }

    public Pivot pivot
    {
        get { return mPivot; }
        set { mPivot = value; mChanged = true; }
    }

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; mChanged = true; }
    }

    /// <summary>
    /// Material the widget would be drawn with; widgets made in code get one on first use.
    /// </summary>
    public virtual Material material
    {
        get
        {
            if (mMat == null) mMat = new Material(Shader.Find("Unlit/Transparent Colored"));
            return mMat;
        }
        set { mMat = value; mChanged = true; }
    }

    public virtual Texture mainTexture
    {
        get
        {
            if (mTex != null) return mTex;
            Material mat = material;
            return mat != null ? mat.mainTexture : null;
        }
        set
        {
            mTex = value;
            Material mat = material;
            if (mat != null) mat.mainTexture = value;
            mChanged = true;
        }
    }

    /// <summary>
    /// Size of the widget relative to its transform's scale (1x1 for plain widgets).
    /// </summary>
    public virtual Vector2 relativeSize
    {
        get { return Vector2.one; }
    }

    /// <summary>
    /// Offset of the pivot inside the widget, from (0,0) top-left to (1,-1) bottom-right.
    /// </summary>
    public Vector2 pivotOffset
    {
        get
        {
            Vector2 v = Vector2.zero;
            if (mPivot == Pivot.Top || mPivot == Pivot.Center || mPivot == Pivot.Bottom) v.x = -0.5f;
            else if (mPivot == Pivot.TopRight || mPivot == Pivot.Right || mPivot == Pivot.BottomRight) v.x = -1f;
            if (mPivot == Pivot.Left || mPivot == Pivot.Center || mPivot == Pivot.Right) v.y = 0.5f;
            else if (mPivot == Pivot.BottomLeft || mPivot == Pivot.Bottom || mPivot == Pivot.BottomRight) v.y = 1f;
            return v;
        }
    }

    public virtual void MarkAsChanged()
    {
        mChanged = true;
    }

    /// <summary>
    /// Pixel snapping has no effect without rendering.
    /// </summary>
    public virtual void MakePixelPerfect()
    {
    }
}
