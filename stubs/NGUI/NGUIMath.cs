// Stand-in for NGUI 2.x NGUIMath: the few helper calculations the UI scripts use.
using UnityEngine;

public static class NGUIMath
{
    /// <summary>
    /// Fraction of the remaining distance a spring of this strength covers in deltaTime seconds.
    /// </summary>
    public static float SpringLerp(float strength, float deltaTime)
    {
        if (deltaTime > 1f) deltaTime = 1f;
        int ms = Mathf.RoundToInt(deltaTime * 1000f);
        deltaTime = 0.001f * strength;
        float cumulative = 0f;
        for (int i = 0; i < ms; ++i) cumulative = Mathf.Lerp(cumulative, 1f, deltaTime);
        return cumulative;
    }

    public static float SpringLerp(float from, float to, float strength, float deltaTime)
    {
        return Mathf.Lerp(from, to, SpringLerp(strength, deltaTime));
    }

    public static Vector3 SpringLerp(Vector3 from, Vector3 to, float strength, float deltaTime)
    {
        return Vector3.Lerp(from, to, SpringLerp(strength, deltaTime));
    }

    /// <summary>
    /// Bounds of every active widget below child, in the local space of root. A widget covers
    /// relativeSize units of its own transform (whose scale is its size in pixels), placed by its pivot.
    /// </summary>
    public static Bounds CalculateRelativeWidgetBounds(Transform root, Transform child)
    {
        UIWidget[] widgets = child.GetComponentsInChildren<UIWidget>();
        if (widgets.Length == 0) return new Bounds(Vector3.zero, Vector3.zero);
        Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
        Vector3 max = new Vector3(float.MinValue, float.MinValue, float.MinValue);
        for (int i = 0; i < widgets.Length; ++i)
        {
            UIWidget w = widgets[i];
            Vector2 size = w.relativeSize;
            Vector2 offset = w.pivotOffset;
            float x0 = offset.x * size.x;
            float y0 = offset.y * size.y;
            Vector3 a = root.InverseTransformPoint(w.transform.TransformPoint(new Vector3(x0, y0, 0f)));
            Vector3 b = root.InverseTransformPoint(w.transform.TransformPoint(new Vector3(x0 + size.x, y0 - size.y, 0f)));
            min = new Vector3(Mathf.Min(min.x, Mathf.Min(a.x, b.x)), Mathf.Min(min.y, Mathf.Min(a.y, b.y)), Mathf.Min(min.z, Mathf.Min(a.z, b.z)));
            max = new Vector3(Mathf.Max(max.x, Mathf.Max(a.x, b.x)), Mathf.Max(max.y, Mathf.Max(a.y, b.y)), Mathf.Max(max.z, Mathf.Max(a.z, b.z)));
        }
        return new Bounds((min + max) * 0.5f, max - min);
    }
}
