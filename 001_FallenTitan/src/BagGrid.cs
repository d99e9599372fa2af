using UnityEngine;

/// <summary>
/// One slot of a bag page (BagGridPanel): holds at most one DragItem, placed on the slot, and
/// knows its index on the page and across all pages. A locked slot (SetGridState(false)) is a
/// bag slot not yet bought.
/// </summary>
public class BagGrid : MonoBehaviour
{
    private DragItem m_DragItem;
    private BagGridPanel m_Panel;
    private int m_GridIndex;
    private bool m_Open;

    /// <summary>Index of the slot on its page.</summary>
    public int Index
    {
        get { return m_GridIndex; }
        set { m_GridIndex = value; }
    }

    /// <summary>
    /// Index across all pages: slot 5 on page 2 of a 3 x 4 page gives 5 + 2 * 12 = 29.
    /// </summary>
    public int ViewGridIndex
    {
        get
        {
            BagGridPanel panel = Panel;
            if (panel == null)
            {
                return m_GridIndex;
            }
            return m_GridIndex + panel.Index * panel.RowCount * panel.ColumnCount;
        }
    }

    private BagGridPanel Panel
    {
        get
        {
            if (m_Panel == null)
            {
                m_Panel = NGUITools.FindInParents<BagGridPanel>(gameObject);
            }
            return m_Panel;
        }
    }

    /// <summary>
    /// Setting an item moves it onto this slot (a sibling of the slot, one unit in front) and
    /// empties the slot it came from.
    /// </summary>
    public DragItem Item
    {
        get { return m_DragItem; }
        set
        {
            m_DragItem = value;
            if (m_DragItem != null)
            {
                m_DragItem.gameObject.SetActive(true);
                m_DragItem.transform.parent = transform.parent;
                if (m_DragItem.Grid != null && m_DragItem.Grid != this && m_DragItem.Grid.Item == m_DragItem)
                {
                    m_DragItem.Grid.Item = null;
                }
                m_DragItem.Grid = this;
                Vector3 pos = transform.localPosition;
                m_DragItem.transform.localPosition = new Vector3(pos.x, pos.y, pos.z - 1);
            }
        }
    }

    public bool hasItem()
    {
        return m_DragItem != null;
    }

    /// <summary>
    /// True opens the slot, false locks it.
    /// </summary>
    public void SetGridState(bool open)
    {
        m_Open = open;
    }

    public bool getgridstate
    {
        get { return m_Open; }
    }
}
