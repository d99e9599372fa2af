using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Paged bag/shop container for xDragItem and xGrid: pages are clones of m_InstanceView laid out
/// under m_ParentScrollPanel, a drag moves that parent, and on release it springs so the nearest
/// page lines up with this view. Item swaps, moves and clicks are passed on to the listeners.
/// </summary>
public class xScrollView : MonoBehaviour
{
    /// <summary>
    /// DD_V lays pages out and drags along x, DD_H lays pages downward and drags along y.
    /// </summary>
    public enum DragDir
    {
        DD_V,
        DD_H,
    }
    public delegate void onMoveItem(xDragItem item, xGrid grid);//移动到其他格子里面

    public delegate void onChangeItem(xDragItem item1, xDragItem item2);

    public delegate void onClickItem(xDragItem item);

    List<xScrollPanel> m_Views = new List<xScrollPanel>();
    public xScrollPanel m_InstanceView;
    bool m_isDrag;
    public GameObject m_ParentScrollPanel;
    public onMoveItem MoveFuns;
    public onChangeItem ChangFuns = null;
    public onClickItem ClickItemFuns;
    public DragDir m_Dir;
    /// <summary>
    ///背包中的类型;
    /// 0表示装备背包；
    /// 1表示消耗背包；
    /// </summary>
    public int Bag_Storage;

    void Awake()
    {
        m_isDrag = false;
        if (m_ParentScrollPanel == null)
        {
            Helper.LogError("ParentScrollPanel can not find ");
            return;
        }
        if (m_InstanceView == null)
        {
            Helper.LogError("Sample xScrollPanel can not find ");
            return;
        }
    }

    void Start()
    {
        // The template stays hidden and pushed off to the side so only its clones are seen.
        if (m_InstanceView != null)
        {
            m_InstanceView.gameObject.SetActive(false);
            m_InstanceView.transform.localPosition = new Vector3(1000, 0, 0);
        }
    }

    /// <summary>
    /// Adds one page, a clone of the template with its grids built, after the existing pages.
    /// </summary>
    bool AddScrollPanel(int page)
    {
        if (!m_InstanceView)
        {
            return false;
        }
        xScrollPanel newpanel = Instantiate(m_InstanceView) as xScrollPanel;
        if (newpanel == null)
        {
            return false;
        }
        newpanel.name = "SampleScrollPanel " + page;
        newpanel.gameObject.SetActive(true);
        newpanel.initAllGrid();
        newpanel.transform.parent = m_ParentScrollPanel.transform;
        newpanel.transform.localScale = new Vector3(1f, 1f, 1f);
        // In DD_V page i sits at x = Size.x * i; otherwise at y = -Size.y * i.
        Vector3 vecPostion;
        if (m_Dir == DragDir.DD_V)
        {
            vecPostion = new Vector3(m_InstanceView.Size.x * m_Views.Count, 0, 0);
        }
        else
        {
            vecPostion = new Vector3(0, -m_InstanceView.Size.y * m_Views.Count, 0);
        }
        newpanel.transform.localPosition = vecPostion;
        newpanel.Index = m_Views.Count;
        m_Views.Add(newpanel);
        return true;
    }

    /// <summary>
    /// Only one axis of the drag delta is applied, so the pages never drift across the page
    /// direction.
    /// </summary>
    public void OnDrag(Vector2 delta)
    {
        if (m_ParentScrollPanel == null)
        {
            return;
        }
        if (m_Dir == DragDir.DD_V)
        {
            m_ParentScrollPanel.transform.localPosition += new Vector3(delta.x, 0, 0);
        }
        else
        {
            m_ParentScrollPanel.transform.localPosition += new Vector3(0, delta.y, 0);
        }
        // Set after the move so OnPress(false) knows a drag happened and should snap.
        m_isDrag = true;
    }

    /// <summary>
    /// A press and release with no drag in between does not snap.
    /// </summary>
    void OnPress(bool isdow)
    {
        if (!isdow && m_isDrag)
        {
            onReleaseDrag();
        }
        m_isDrag = false;
    }

    /// <summary>
    /// Springs the parent so the page nearest to this view's origin lands on it.
    /// </summary>
    public void onReleaseDrag()
    {
        if (m_ParentScrollPanel == null)
        {
            return;
        }
        Vector3 vec = getNearScrollPanelOffset() + m_ParentScrollPanel.transform.localPosition;
        zSpringPanel.Begin(m_ParentScrollPanel.gameObject, vec, 13f, null);
    }

    /// <summary>
    /// Returns the move that brings the page closest to this view's origin onto it, in this view's
    /// local space; zero when no pages exist or all are null.
    /// </summary>
    Vector3 getNearScrollPanelOffset()
    {
        int nearIndex = -1;
        float nearValue = 1000000000000;
        for (int i = 0; i < m_Views.Count; i++)
        {
            if (m_Views[i] == null)
            {
                continue;
            }
            // Page positions are local to the parent, so they are taken to world space and back
            // into this view's space to measure against its origin.
            Vector3 temp = m_ParentScrollPanel.transform.TransformPoint(m_Views[i].transform.localPosition);
            temp = transform.InverseTransformPoint(temp);
            float value = m_Dir == DragDir.DD_V ? temp.x : temp.y;
            if (Mathf.Abs(value) < Mathf.Abs(nearValue))
            {
                nearValue = value;
                nearIndex = i;
            }
        }
        if (nearIndex == -1)
        {
            return Vector3.zero;
        }
        // Negated so adding it to the parent position cancels the nearest page's distance.
        if (m_Dir == DragDir.DD_V)
        {
            return new Vector3(-nearValue, 0, 0);
        }
        return new Vector3(0, -nearValue, 0);
    }

    /// <summary>
    /// The template is skipped so it is never destroyed.
    /// </summary>
    void DeleteAllPage()
    {
        for (int i = 0; i < m_Views.Count; i++)
        {
            if (m_Views[i] == null || m_Views[i] == m_InstanceView)
            {
                continue;
            }
            DestroyImmediate(m_Views[i].gameObject);
        }
        m_Views.Clear();
    }

    //需要设置每页的不同样式的话需要对每一页进行添加
    public bool changePageCount(int size)
    {
        if (m_InstanceView == null)
        {
            return false;
        }
        DeleteAllPage();
        for (int i = 0; i < size; i++)
        {
            AddScrollPanel(i);
        }
        return true;
    }

    /// <summary>
    /// Items that have no grid are dropped with an error and no callback.
    /// </summary>
    public void OnMoveDragItem(xDragItem dragItem, xGrid newPos)
    {
        if (dragItem.Grid == null)
        {
            Helper.LogError("OnMoveDragItem failed dragitem hava not grid");
            return;
        }
        if (MoveFuns != null)
        {
            MoveFuns(dragItem, newPos);
        }
    }

    //change item
    public void OnChangeItem(xDragItem item1, xDragItem item2)
    {
        if (item1 == null || item2 == null)
        {
            return;
        }
        if (item1.Grid == null || item2.Grid == null)
        {
            Helper.Log("onChangeItem Error .can not find Item.Grid");
            return;
        }
        if (ChangFuns != null)
        {
            ChangFuns(item1, item2);
        }
    }

    public void onClick(xDragItem item)
    {
        if (ClickItemFuns != null)
        {
            ClickItemFuns(item);
        }
    }
}
