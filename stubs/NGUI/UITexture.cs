// Stand-in for NGUI 2.x UITexture: a widget showing a whole texture. It holds the texture and shader.
using UnityEngine;

public class UITexture : UIWidget
{
    Rect mRect = new Rect(0f, 0f, 1f, 1f);

    public Shader shader
    {
        get { return material != null ? material.shader : null; }
        set { if (material != null) material.shader = value; MarkAsChanged(); }
    }

    public Rect uvRect
    {
        get { return mRect; }
        set { mRect = value; MarkAsChanged(); }
    }
}
