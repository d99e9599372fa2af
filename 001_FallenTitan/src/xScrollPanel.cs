using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One page of an xScrollView: builds its xGrid cells from m_SampleGrid and passes drags on to
/// the view.
/// 该组件主要用于初始化格子
/// </summary>
public class xScrollPanel : MonoBehaviour
{
    //scrollview 的引用
    private xScrollView m_ParentView;
    //是否为拖动状态
    private bool m_isDrag;
    //行数
    public int m_RowCount;
    //列数
    public int m_ColumnCount;
    //格子大小
    public int m_GridSiz;
    //附近+-GirdSize 的填空间隔
    public int m_paddingX;
    public int m_paddingY;
    public Vector2 m_GridLeftTopPos;
    //需要设置此值为正确的格子（便于根据位置操作格子）
    public xGrid m_SampleGrid;
    //存放格子
    private List<xGrid> m_GridList = new List<xGrid>();
    //格子索引
    private int m_PanelIndex;

    public int Index
    {
        get { return m_PanelIndex; }
        set { m_PanelIndex = value; }
    }

    public int RowCount
    {
        get { return m_RowCount; }
        set { m_RowCount = value; }
    }

    public int ColumnCount
    {
        get { return m_ColumnCount; }
        set { m_ColumnCount = value; }
    }

    public xScrollView ScrollView
    {
        get { return m_ParentView; }
    }

    void Start()
    {
        //找到scollView 组建
        m_ParentView = NGUITools.FindInParents<xScrollView>(this.gameObject);
        if (m_ParentView == null)
        {
            Helper.LogError("xScroll Panel Start Failed can not find parent xScrollView");
        }
        if (m_SampleGrid == null)
        {
            Helper.LogError("xscroll panel start Failed can not find SampleGrid");
        }
        else
        {
            // The sample is a template only: it is hidden and moved off screen.
            m_SampleGrid.gameObject.SetActive(false);
            m_SampleGrid.gameObject.transform.localPosition = new Vector3(1000f, 1000f, 0f);
        }
        m_isDrag = false;
    }

    //获取大小按
    public Vector3 Size
    {
        get
        {
            BoxCollider tempBoxCollider = GetComponent<BoxCollider>();
            if (tempBoxCollider == null)
            {
                Helper.LogError("Scroll View get Size error this View have not boxCollider Component");
                return Vector3.zero;
            }
            return tempBoxCollider.size;
        }
    }

    //如果非拖动状态
    void OnPress(bool isdown)
    {
        if (!isdown)
        {
            if (m_isDrag)
            {
                OnReleaseDrag();
            }
            m_isDrag = false;
        }
    }

    //如果为拖动状态
    public void OnDrag(Vector2 delta)
    {
        if (m_ParentView != null)
        {
            m_ParentView.OnDrag(delta);
        }
        m_isDrag = true;
    }

    //拖动物品状态修改为非拖动状态
    public void OnReleaseDrag()
    {
        if (m_ParentView != null)
        {
            m_ParentView.onReleaseDrag();
        }
    }

    /// <summary>
    /// Builds RowCount x ColumnCount cells, row by row, from the sample; a cell's Index is its
    /// place in that order. A missing BoxCollider or sample returns false and builds nothing.
    /// </summary>
    public bool initAllGrid()
    {
        m_GridList = new List<xGrid>();
        if (GetComponent<BoxCollider>() == null || m_SampleGrid == null)
        {
            return false;
        }
        for (int row = 0; row < RowCount; row++)
        {
            for (int col = 0; col < ColumnCount; col++)
            {
                xGrid m_Grid = Instantiate(m_SampleGrid) as xGrid;
                m_Grid.gameObject.SetActive(true);
                m_Grid.transform.parent = m_SampleGrid.transform.parent;
                m_Grid.transform.localScale = m_SampleGrid.transform.localScale;
                // Slot origin = top-left + index * (size + padding); rows go down in y.
                float posX = m_GridLeftTopPos.x + col * m_GridSiz + col * m_paddingX;
                float posY = m_GridLeftTopPos.y - row * m_GridSiz - row * m_paddingY;
                m_Grid.gameObject.transform.localPosition = new Vector3(posX, posY, -1f);
                m_Grid.Index = m_GridList.Count;
                m_Grid.name = m_Grid.name + "_" + row.ToString() + "_" + col.ToString();
                m_GridList.Add(m_Grid);
            }
        }
        return true;
    }
}
