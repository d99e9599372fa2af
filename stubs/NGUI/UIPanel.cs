// Stand-in for NGUI 2.x UIPanel: the container that would batch and clip the widgets below it.
// It holds its alpha and clipping rectangle; nothing is drawn.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    public enum Clipping
    {
        None,
        HardClip,
        AlphaClip,
        SoftClip,
    }

    float mAlpha = 1f;
    Clipping mClipping = Clipping.None;
    Vector4 mClipRange = Vector4.zero;
    Vector2 mClipSoftness = new Vector2(40f, 40f);

    public float alpha
    {
        get { return mAlpha; }
        set { mAlpha = Mathf.Clamp01(value); }
    }

    public Clipping clipping
    {
        get { return mClipping; }
        set { mClipping = value; }
    }

    /// <summary>
    /// Clipping rectangle: x, y = centre, z, w = width, height (in the panel's local space).
    /// </summary>
    public Vector4 clipRange
    {
        get { return mClipRange; }
        set { mClipRange = value; }
    }

    public Vector2 clipSoftness
    {
        get { return mClipSoftness; }
        set { mClipSoftness = value; }
    }
}
