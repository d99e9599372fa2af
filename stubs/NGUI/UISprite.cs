// Stand-in for NGUI 2.x UISprite: a widget showing one sprite of an atlas. It holds the atlas,
// sprite name, type and fill amount; nothing is drawn.
using UnityEngine;

public class UISprite : UIWidget
{
    public enum Type
    {
        Simple,
        Sliced,
        Tiled,
        Filled,
    }

    UIAtlas mAtlas;
    string mSpriteName = string.Empty;
    Type mType = Type.Simple;
    float mFillAmount = 1f;
    bool mFillCenter = true;

    public UIAtlas atlas
    {
        get { return mAtlas; }
        set { mAtlas = value; MarkAsChanged(); }
    }

    public string spriteName
    {
        get { return mSpriteName; }
        set { mSpriteName = value ?? string.Empty; MarkAsChanged(); }
    }

    public Type type
    {
        get { return mType; }
        set { mType = value; MarkAsChanged(); }
    }

    /// <summary>
    /// Filled part of the sprite, kept between 0 and 1.
    /// </summary>
    public float fillAmount
    {
        get { return mFillAmount; }
        set { mFillAmount = Mathf.Clamp01(value); MarkAsChanged(); }
    }

    public bool fillCenter
    {
        get { return mFillCenter; }
        set { mFillCenter = value; MarkAsChanged(); }
    }

    /// <summary>
    /// The atlas entry named spriteName, or null.
    /// </summary>
    public UIAtlas.Sprite sprite
    {
        get { return mAtlas != null ? mAtlas.GetSprite(mSpriteName) : null; }
    }

    public override Material material
    {
        get
        {
            if (mMat == null && mAtlas != null && mAtlas.spriteMaterial != null) return mAtlas.spriteMaterial;
            return base.material;
        }
        set { base.material = value; }
    }
}
