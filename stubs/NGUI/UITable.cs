// Stand-in for NGUI 2.x UITable: stacks its children by the size of their widgets, in rows of
// "columns" children (0 = one column), with padding between them.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
    public delegate void OnReposition();

    public int columns = 0;
    public Vector2 padding = Vector2.zero;
    public bool sorted = false;
    public bool hideInactive = true;
    public bool repositionNow = false;
    public OnReposition onReposition;

    bool mStarted = false;

    void Start()
    {
        mStarted = true;
        Reposition();
    }

    void LateUpdate()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    /// <summary>
    /// The children laid out, in order (by name when sorted).
    /// </summary>
    public List<Transform> children
    {
        get
        {
            List<Transform> list = new List<Transform>();
            Transform myTrans = transform;
            for (int i = 0; i < myTrans.childCount; ++i)
            {
                Transform t = myTrans.GetChild(i);
                if (t != null && t.gameObject != null && (!hideInactive || t.gameObject.activeSelf)) list.Add(t);
            }
            if (sorted) list.Sort(delegate (Transform a, Transform b) { return string.Compare(a.name, b.name, System.StringComparison.Ordinal); });
            return list;
        }
    }

    /// <summary>
    /// Places each child below (and, with columns, beside) the previous one by its widgets' bounds.
    /// </summary>
    public void Reposition()
    {
        if (!mStarted)
        {
            repositionNow = true;
            return;
        }
        List<Transform> list = children;
        int cols = columns > 0 ? columns : 1;
        int rows = (list.Count + cols - 1) / cols;
        Bounds[] bounds = new Bounds[list.Count];
        float[] colWidth = new float[cols];
        float[] rowHeight = new float[rows];
        for (int i = 0; i < list.Count; ++i)
        {
            // The bounds come in the child's own space; its scale gives their size in the table's space.
            Bounds b = NGUIMath.CalculateRelativeWidgetBounds(list[i], list[i]);
            Vector3 s = list[i].localScale;
            bounds[i] = new Bounds(new Vector3(b.center.x * s.x, b.center.y * s.y, 0f), new Vector3(b.size.x * Mathf.Abs(s.x), b.size.y * Mathf.Abs(s.y), 0f));
            colWidth[i % cols] = Mathf.Max(colWidth[i % cols], bounds[i].size.x);
            rowHeight[i / cols] = Mathf.Max(rowHeight[i / cols], bounds[i].size.y);
        }

        float y = 0f;
        for (int r = 0; r < rows; ++r)
        {
            float x = 0f;
            for (int c = 0; c < cols; ++c)
            {
                int i = r * cols + c;
                if (i >= list.Count) break;
                Bounds b = bounds[i];
                Vector3 pos = list[i].localPosition;
                pos.x = x + padding.x - b.min.x;
                pos.y = -(y + padding.y) - b.max.y;
                list[i].localPosition = pos;
                x += colWidth[c] + padding.x * 2f;
            }
            y += rowHeight[r] + padding.y * 2f;
        }

        if (onReposition != null) onReposition();
    }
}
