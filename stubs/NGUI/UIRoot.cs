// Stand-in for NGUI 2.x UIRoot: the top of a UI hierarchy, which gives the virtual screen height
// that the UI is laid out for.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    public enum Scaling
    {
        PixelPerfect,
        FixedSize,
        FixedSizeOnMobiles,
    }

    public Scaling scalingStyle = Scaling.FixedSize;
    public int manualHeight = 640;
    public int minimumHeight = 320;
    public int maximumHeight = 1536;

    /// <summary>
    /// Height of the virtual screen in pixels: manualHeight at a fixed size, else the screen
    /// height kept between minimumHeight and maximumHeight.
    /// </summary>
    public int activeHeight
    {
        get
        {
            int height = Mathf.Max(2, Screen.height);
            if (scalingStyle == Scaling.FixedSize) return manualHeight;
            if (height < minimumHeight) return minimumHeight;
            if (height > maximumHeight) return maximumHeight;
            return height;
        }
    }

    /// <summary>
    /// Size of one screen pixel in UI units.
    /// </summary>
    public float pixelSizeAdjustment
    {
        get { return (float)activeHeight / Mathf.Max(2, Screen.height); }
    }
}
