// Stand-in for NGUI 2.x NGUITools: helper functions for building and finding UI objects.
using UnityEngine;

public static class NGUITools
{
    /// <summary>
    /// The first T on the object or on one of its parents, or null.
    /// </summary>
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        if (go == null) return null;
        for (Transform p = go.transform; p != null; p = p.parent)
        {
            T[] found = p.gameObject.GetComponents<T>();
            if (found.Length > 0) return found[0];
        }
        return null;
    }

    /// <summary>
    /// Every active T in the scene.
    /// </summary>
    public static T[] FindActive<T>() where T : Component
    {
        Object[] objs = Object.FindObjectsOfType(typeof(T));
        T[] result = new T[objs.Length];
        for (int i = 0; i < objs.Length; ++i) result[i] = objs[i] as T;
        return result;
    }

    /// <summary>
    /// A new empty child of parent, at the parent's origin and on the parent's layer.
    /// </summary>
    public static GameObject AddChild(GameObject parent)
    {
        GameObject go = new GameObject();
        if (parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    /// <summary>
    /// Depth one above the deepest widget under go.
    /// </summary>
    public static int CalculateNextDepth(GameObject go)
    {
        int depth = -1;
        foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>())
        {
            if (w.depth > depth) depth = w.depth;
        }
        return depth + 1;
    }

    /// <summary>
    /// A new child of go holding a T widget drawn above the widgets already there.
    /// </summary>
    public static T AddWidget<T>(GameObject go) where T : UIWidget
    {
        int depth = CalculateNextDepth(go);
        GameObject child = AddChild(go);
        child.name = typeof(T).Name;
        T widget = child.AddComponent<T>();
        widget.depth = depth;
        return widget;
    }

    /// <summary>
    /// Gives go a BoxCollider covering its widgets, so it can receive clicks.
    /// </summary>
    public static BoxCollider AddWidgetCollider(GameObject go)
    {
        if (go == null) return null;
        BoxCollider box = go.GetComponent<BoxCollider>();
        if (box == null) box = go.AddComponent<BoxCollider>();
        Bounds b = NGUIMath.CalculateRelativeWidgetBounds(go.transform, go.transform);
        box.center = b.center;
        box.size = new Vector3(b.size.x, b.size.y, 0f);
        return box;
    }

    /// <summary>
    /// Tells the widgets under go that their parent changed.
    /// </summary>
    public static void MarkParentAsChanged(GameObject go)
    {
        if (go == null) return;
        foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>()) w.MarkAsChanged();
    }

    public static void SetActive(GameObject go, bool state)
    {
        if (go != null) go.SetActive(state);
    }

    /// <summary>
    /// Puts go and everything below it on the layer.
    /// </summary>
    public static void SetLayer(GameObject go, int layer)
    {
        if (go == null) return;
        go.layer = layer;
        Transform t = go.transform;
        for (int i = 0; i < t.childCount; ++i) SetLayer(t.GetChild(i).gameObject, layer);
    }

    /// <summary>
    /// Starts a download of url; the caller polls the returned WWW.
    /// </summary>
    public static WWW OpenURL(string url)
    {
        return new WWW(url);
    }
}
