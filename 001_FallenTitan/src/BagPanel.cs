/*
 * Shows a bag as stacked grid pages that scroll and coast, and keeps the slot data behind them.
 * BagGridView clones a hidden template page once per page under one shared parent and moves that
 * parent on drag. After a drag is released, the parent glides with linear deceleration, clamped
 * between 0 and a limit computed from m_BagCount and the last page found by name. Bag-wide slot
 * indices are split into page and slot before BagGridPanel handles them, so m_BagCount must be set
 * and changePageCount run before items are inserted. Bag holds a list of nullable BagObject slots
 * filled from server package messages, stacking or overwriting per slot and counting the occupied
 * ones, while BagObject holds one stack's type, count, ids and a number string made of two
 * zero-padded parts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PBMessage;

public class BagGridView : MonoBehaviour
{
    /// <summary>
    /// Template page. Awake falls back to the first BagGridPanel among the children, Start hides
    /// it, and AddScrollPanel clones it. Its Size, ColumnCount and RowCount therefore govern page
    /// spacing and all index math below.
    /// </summary>
    public BagGridPanel m_InstanceView;
    /// <summary>
    /// Set by OnDrag and cleared by OnPress on every press change, so onReleaseDrag only runs when
    /// a drag happened between press and release.
    /// </summary>
    bool m_isDrag = false;
	/// <summary>
	/// Container every cloned page is parented to; scrolling moves this one transform rather than
	/// each page. Awake looks it up by the name ScrollPanelParent when it is not assigned.
	/// </summary>
	public GameObject m_ParentScrollPanel;
    private List<BagGridPanel> m_Views;
    /// <summary>
    /// LINE_COUNT and ROW_COUNT feed only the scroll-limit math (last page and last line); item
    /// placement uses the template's ColumnCount and RowCount instead.
    /// </summary>
    public int LINE_COUNT;
    public int ROW_COUNT;
    public UIScrollBar horizontalScrollBar;
    /// <summary>
    /// These timing and position pairs are written from outside through the Set properties below,
    /// and CalculateSpeed turns them into the coasting speed at release.
    /// </summary>
    private int Last_Millsecond;
    private int Cur_Millsecond;
    public UIScrollBar verticalScrollBar;
    /// <summary>
    /// Always re-found in Awake under the same name as m_ParentScrollPanel; Update and
    /// onReleaseDrag read its y, while the moves themselves are applied to m_ParentScrollPanel.
    /// </summary>
    public GameObject parent_control;
    bool m_isoutfit_open = false;
    public DragItem Move_dragitem;
    /// <summary>
    /// True while the panel coasts after a release; Update calls MovePanelSlowly each frame until
    /// that method clears it.
    /// </summary>
    private bool m_move= false;
    /// <summary>
    /// speed_stop is the current coasting speed and accr_speed the constant deceleration; both are
    /// set in onReleaseDrag.
    /// </summary>
    private float speed_stop = 0.0f;
    private float accr_speed = 0.0f;
    /// <summary>
    /// Coasting direction along y: false adds to y, true subtracts. It is chosen by the sign of the
    /// last vertical drag delta.
    /// </summary>
    private bool Direction = false;
    /// <summary>
    /// Total vertical extent of the content, set by changePageCount and used in the scroll bar's
    /// size and value; it stays zero until changePageCount runs.
    /// </summary>
    private float offset = 0.0f;
    private int count = 0;
    private float LastPost;
    private float CurPost;
    /// <summary>
    ///背包中的类型;
    /// 0表示装备背包；
    /// 1表示消耗背包；
    /// </summary>
    public int Bag_Storage;

    /// <summary>
    /// OnDrag also writes Direction, so a value set here only lasts until the next vertical drag.
    /// </summary>
    public bool SetDirection
    {
        set
        {
            Direction = value;
        }
    }

    public int SetLastsecond
    {
        set
        {
            Last_Millsecond = value;
        }
    }

    public int SetCursecond
    {
        set
        {
            Cur_Millsecond = value;
        }
    }

    public float SetLastpost
    {
        set
        {
            LastPost = value;
        }
    }
    public float SetCurpost
    {
        set
        {
            CurPost = value;
        }
    }

    public List<BagGridPanel> Views
    {
        get
        {
            return m_Views;
        }
    }

    public bool getisopen
    {
        get
        {
            return m_isoutfit_open;
        }
    }

    /// <summary>
    /// Stored flag that changePageCount forwards to each AddScrollPanel call.
    /// </summary>
    public void SetIsOpen(bool open)
    {
        m_isoutfit_open = open;
    }

    //Init some data
    void Awake()
    {
        // Resets drag and scroll state and creates the empty page list before any AddScrollPanel
        // call can use it.
        offset = 0.0f;
        m_isDrag = false;
        m_Views = new List<BagGridPanel>();
        if (m_ParentScrollPanel == null)
        {
            // Transform.Find returns null when no such child exists, and reading gameObject on it
            // then throws, so the object needs a direct child named ScrollPanelParent.
            m_ParentScrollPanel = gameObject.transform.Find("ScrollPanelParent").gameObject;
        }
        if (m_InstanceView == null)
        {
            // GetComponentInChildren also searches this object and takes the first match, so the
            // template must be the first BagGridPanel found.
            m_InstanceView = gameObject.GetComponentInChildren<BagGridPanel>();
        }
        parent_control = gameObject.transform.Find("ScrollPanelParent").gameObject;
        m_isoutfit_open = false;
    }

    /// <summary>
    /// m_InstanceView is Sample Object;
    /// </summary>
    void Start()
    {
        // Hiding the template and parking it at x 1000 keeps it out of the visible grid; clones
        // are activated explicitly in AddScrollPanel.
        m_InstanceView.gameObject.SetActive(false);
        m_InstanceView.transform.localPosition = new Vector3(1000, 0, 0);
    }

    /// <summary>
    /// Chooses the page layout axis in AddScrollPanel and the drag axis in OnDrag and
    /// getNearScrollPanelOffset.
    /// </summary>
    public DragDir m_Dir;

    public enum DragDir
    {
        // Horizontal direction.
        DD_V,
        // Vertical direction.
        DD_H

    };
    /// <summary>
    /// Add a new Scroll Page to the view.
    /// </summary>
    /// <returns>True if success</returns>
    public bool AddScrollPanel(int page, bool is_outfit_open)
    {
        // False only when there is no template; every other path reports true.
        if (!m_InstanceView)
        {
            return false;
        }
        // Create a new view.
        BagGridPanel temp = Instantiate(m_InstanceView) as BagGridPanel;
        // The Find calls in MovePanelSlowly, onReleaseDrag and changePageCount locate the last
        // page by this name, so the naming pattern must stay the same.
        temp.name = "SampleScrollPanel " + page;
        temp.gameObject.SetActive(true);
        // InitAllGrid receives the page number and m_BagCount, so m_BagCount must be set before
        // pages are built.
        temp.InitAllGrid(page, m_BagCount);
        if (temp != null)
        {
            // Set its parent.
            temp.transform.parent = m_ParentScrollPanel.transform;
            // Reset scale.
			temp.transform.localScale = new Vector3 (1,1,1);
            // Set offset.
            Vector3 localPos;
            // Pages are spaced by the template's size, using the current page count as the slot.
            // With Size.y 400 and two pages already in m_Views, the new page sits at y -800 in the
            // vertical layout.
            if (m_Dir == DragDir.DD_V)
            {
                // Horizontal.
                localPos = new Vector3( m_InstanceView.Size.x * m_Views.Count, 0, 0);
            }
            else
            {
                // Vertical.
                localPos = new Vector3( 0, -m_InstanceView.Size.y * m_Views.Count, 0);
            }
            temp.transform.localPosition = localPos;
            // Index is assigned before Add, so it always equals the page's position in m_Views.
            temp.Index = m_Views.Count;
            // Add to m_Views;
            this.m_Views.Add(temp);
        }
        return true;
    }

    void Update()
    {
        // The scroll value is the parent's y over the scrollable range, offset minus one page
        // height taken from Size.x. For example, offset 1200, Size.x 400 and y 400 give 0.5.
        float test = parent_control.transform.localPosition.y;
        if(verticalScrollBar!=null)
            verticalScrollBar.scrollValue = test / (offset-m_InstanceView.Size.x);
        // Coasting runs from Update and is paced by Time.deltaTime inside MovePanelSlowly.
        if (m_move)
             MovePanelSlowly();
    }
    void MovePanelSlowly()
    {
        Vector3 pos = m_ParentScrollPanel.transform.localPosition;
        // This local variable shadows the field of the same name; it is the distance moved this
        // frame, speed times frame time.
        float offset = speed_stop * Time.deltaTime;
        if (Direction)
        {
			
			m_ParentScrollPanel.transform.localPosition = new Vector3(pos.x, pos.y - offset, pos.z);
        }
        else
        {
			m_ParentScrollPanel.transform.localPosition = new Vector3(pos.x, pos.y + offset, pos.z);
        }
        // Linear deceleration: with accr_speed set to half the release speed, the speed falls by
        // that amount each second.
        speed_stop = speed_stop - accr_speed * Time.deltaTime;
        // max offset 
        int PageMaxItem = LINE_COUNT * ROW_COUNT;
        // Lines on the last page: with LINE_COUNT 4, ROW_COUNT 5 and m_BagCount 30, (34 % 20) / 5
        // gives 2.
        int LastLineItem = (m_BagCount + LINE_COUNT) % (LINE_COUNT * ROW_COUNT) / ROW_COUNT;
        // Last page index from the bag count: with LINE_COUNT 4, ROW_COUNT 5 and m_BagCount 36,
        // (40 / 20) - 1 selects SampleScrollPanel 1. When no page has that name, the limit falls
        // back to 0.
        Transform lastpage = gameObject.transform.Find("ScrollPanelParent/SampleScrollPanel " + ((m_BagCount+LINE_COUNT) / (LINE_COUNT*ROW_COUNT)-1));
        BagGridPanel lastscrollpanel = lastpage != null ? lastpage.GetComponent<BagGridPanel>() : null;
		// The limit is the last page's depth below the parent plus 97 for each counted line.
		float MaxOffset = lastscrollpanel != null ? -lastscrollpanel.transform.localPosition.y + 97  * LastLineItem : 0.0f;
        // Coasting stops once speed reaches 1.4 times the deceleration, which is 70% of the start
        // speed: a release at 100 stops at 70 after 0.6 seconds. Leaving the 0..MaxOffset range
        // also stops it and snaps the parent to the nearer bound, with x and z reset to 0.
        if (speed_stop == 1.4*accr_speed || speed_stop < 1.4 * accr_speed || (m_ParentScrollPanel.transform.localPosition.y < 0.0f || m_ParentScrollPanel.transform.localPosition.y > MaxOffset))
        {
            m_move = false;
            if (m_ParentScrollPanel.transform.localPosition.y < 0.0f)
                m_ParentScrollPanel.transform.localPosition = new Vector3(0, 0, 0.0f);
            else if (m_ParentScrollPanel.transform.localPosition.y > MaxOffset)
                m_ParentScrollPanel.transform.localPosition = new Vector3(0, MaxOffset, 0);
        }
    }

    public void OnDrag(Vector2 delta)
    {
        // In DD_V a drag moves along x only; otherwise it moves along y only. There, the sign of
        // delta.y picks the coasting direction, so a release keeps going the same way as the last
        // drag step.
        if (m_Dir == DragDir.DD_V)
        {
			//横
            MoveAllScrollPanel(new Vector3(delta.x, 0, 0));
        }
        else
        {
			//纵坐标拖动
			
            if (delta.y > 0)
            {
                Direction = false;
            }
            else
            {
                Direction = true;
            }
            MoveAllScrollPanel(new Vector3(0, delta.y, 0));
        }
        m_isDrag = true;
    }

    public void OnDrop(GameObject go)
    {
        // Only logs the dropped object's name.
        Helper.Log("Drog object on xScrollView:" + go.name);
    }

    public void OnPress(bool isdow)
    {
        // Pressing down does nothing except clear the drag flag below, so each gesture starts
        // without a stale drag.
        if (!isdow)
        {
            //什么拉条也没拖动就抬起鼠标，将不会调用onrealsedrag方法;
            if (m_isDrag)
            {
                onReleaseDrag();
            }
        }
        else
        {
        }
        m_isDrag = false;

    }
	//松开鼠标后会调用该方法;
    public void onReleaseDrag()
    {
		float MaxOffset = 0.0f;
        // Above the top bound the parent snaps to the origin, with x and z reset too.
        if (parent_control.transform.localPosition.y < 0.0f)
        {
			m_ParentScrollPanel.transform.localPosition = new Vector3(0,0,0);
        }
        else
        {
            // Move to the correct scroll panel.
            int PageMaxItem = LINE_COUNT * ROW_COUNT;
            Transform lastpage = gameObject.transform.Find("ScrollPanelParent/SampleScrollPanel " + ((m_BagCount + LINE_COUNT) / (LINE_COUNT * ROW_COUNT) - 1));
            BagGridPanel lastscrollpanel = lastpage != null ? lastpage.GetComponent<BagGridPanel>() : null;
            // Last-page lines here divide by LINE_COUNT: with LINE_COUNT 4, ROW_COUNT 5 and
            // m_BagCount 30, (34 % 20) / 4 gives 3.
            int LastLineItem = (m_BagCount + LINE_COUNT) % (LINE_COUNT * ROW_COUNT) / LINE_COUNT;
            MaxOffset = lastscrollpanel != null ? -lastscrollpanel.transform.localPosition.y + (97 + 0)  * LastLineItem : 0.0f;
            if (parent_control.transform.localPosition.y > MaxOffset)
            {
                m_ParentScrollPanel.transform.localPosition = new Vector3(0, MaxOffset, 0);
            }
        }
        // Speed comes from the last recorded positions and times, and deceleration is half of it.
        // Every coast therefore declines for the same 0.6 seconds before the stop test in
        // MovePanelSlowly fires, unless a bound is hit first.
        speed_stop = CalculateSpeed();
        accr_speed = 0.5f * speed_stop;
        m_move = true;
    }

    private float CalculateSpeed()
    {
        float time = 0.0f;
        // Equal timestamps would mean division by zero, so 0.5 is used as the time span instead.
        if(Cur_Millsecond==Last_Millsecond)
        {
            time = 0.5f;
        }
        else
        {
            time = Cur_Millsecond - Last_Millsecond;
        }
        // Distance per unit of time difference: positions 40 and 100 at times 200 and 220 give 60
        // / 20 = 3.
        float speed = Mathf.Abs(CurPost-LastPost)/time;
        return speed;
    }
    /// <summary>
    /// Move it the absolute position.
    /// </summary>
    /// <param name="absolute"></param>
    public void MoveAbsolute(Vector3 absolute)
    {
        // W Point.
        Vector3 wPoint = this.transform.InverseTransformPoint(absolute);
        // Zero Point.
        Vector3 zPointW = this.transform.InverseTransformPoint(Vector3.zero);
        // Difference between the target and the world origin, both expressed in this view's local
        // space.
        MoveRelative(wPoint - zPointW);
    }
    /// <summary>
    /// Move it the Relative position.
    /// </summary>
    /// <param name="Relative"></param>
    public void MoveRelative(Vector3 relative)
    {
        // Test code.
        relative = new Vector3(0, 20, 0);
        Vector3 curPos = m_ParentScrollPanel.transform.localPosition;
        curPos += relative;
    }

    /// <summary>
    /// Get the nearest ScrollPanelOffset so it can make the scroll view in the correct location.
    /// </summary>
    /// <returns></returns>
    Vector3 getNearScrollPanelOffset()
    {
        // Returns zero when there are no pages, and also below when every entry is null.
        if (m_Views.Count == 0)
        {
            return Vector3.zero;
        }
        int tempPageIndex = -1;
        // Large starting value so the first non-null page always becomes the initial candidate.
        float tempOffset = 1e12f;
        for (int i = 0; i < m_Views.Count; i++)
        {
            if (m_Views[i] == null)
                continue;
            // Current view's offset.
            Vector3 curViewOffSet = m_Views[i].transform.localPosition;
            // Current view's offset world.
            Vector3 curViewOffSetW = m_ParentScrollPanel.transform.TransformPoint(curViewOffSet);
            // Current view's local in baseView.
            Vector3 curViewOffSetInBase = base.transform.InverseTransformPoint(curViewOffSetW);

            // Keeps the page whose drag-axis offset from this view's origin is smallest in
            // absolute value. The sign is kept so the returned move can cancel it.
            if (m_Dir == DragDir.DD_V)
            {
                // Horizontal.
                if (Mathf.Abs(curViewOffSetInBase.x) < Mathf.Abs(tempOffset))
                {
                    tempOffset = curViewOffSetInBase.x;
                    tempPageIndex = i;
                }
            }
            else
            {
                // Vertical.
                if (Mathf.Abs(curViewOffSetInBase.y) < Mathf.Abs(tempOffset))
                {
                    tempOffset = curViewOffSetInBase.y;
                    tempPageIndex = i;
                }
            }
        }
        if (tempPageIndex == -1)
        {
            return Vector3.zero;
        }
        // The offset is negated: a nearest page at y 30 yields a move of (0, -30, 0), which would
        // align it with the origin.
        Vector3 move;
        // Move.
        if (m_Dir == DragDir.DD_V)
        {
            // Horizontal.
            move = new Vector3(-tempOffset, 0, 0);
        }
        else
        {
            // Vertical.
            move = new Vector3(0, -tempOffset, 0);
        }
        return move;
    }

    /// <summary>
    /// Move all scoll panel inside this view.
    /// </summary>
    /// <param name="delta"></param>
    private void MoveAllScrollPanel(Vector3 delta)
    {
        // All pages move together because only their shared parent is shifted.
        m_ParentScrollPanel.transform.localPosition += delta;
    }

    public Vector3 Size
    {
        get
        {
            // Read from this view's BoxCollider; without one, it logs an error and returns zero.
            BoxCollider collider = GetComponent<BoxCollider>();
            if (collider == null)
            {
                Helper.LogError("Scroll View get Size error this View have not boxCollider Component");
                return (Vector3)Vector2.zero;
            }
            return collider.size;
        }
    }

    public bool AddItem(int gridindex, string texturename)
    {
        // Always reports success without touching any page.
        return true;
    }
    /// <summary>
    /// Number of bag slots. It drives the last-page lookup and scroll limits and is passed to each
    /// page's InitAllGrid, so set it before changePageCount.
    /// </summary>
    public int m_BagCount = 0;
    /// <summary>
    /// Rebuilds every page from scratch, then recomputes the scroll extent; returns false only when
    /// there is no template.
    /// </summary>
    public bool changePageCount(int size)
    {
        if (m_InstanceView == null)
        {
            return false;
        }
        
        DeleteAllPage();
        for (int i = 0; i < size; i++)
        {
            AddScrollPanel(i, m_isoutfit_open);
        }
        int PageMaxItem = LINE_COUNT * ROW_COUNT;
        Transform lastpage = gameObject.transform.Find("ScrollPanelParent/SampleScrollPanel " + ((m_BagCount + LINE_COUNT) / (LINE_COUNT * ROW_COUNT) - 1));
        BagGridPanel lastscrollpanel = lastpage != null ? lastpage.GetComponent<BagGridPanel>() : null;
        int LastLineItem = (m_BagCount + LINE_COUNT) % (LINE_COUNT * ROW_COUNT) / ROW_COUNT;
        // The extent is the last page's depth plus one page height (Size.x) plus 97 per line, or
        // just one page height when that page isn't found. The bar size is then the visible
        // fraction: Size.x 400 over an offset of 1000 gives 0.4.
        offset = lastscrollpanel != null ? -lastscrollpanel.transform.localPosition.y + m_InstanceView.Size.x + 97 * LastLineItem : m_InstanceView.Size.x;
        if (verticalScrollBar != null)
        {
            verticalScrollBar.barSize = m_InstanceView.Size.x / offset;
            verticalScrollBar.scrollValue = 0;
        }
        return true;
    }
    public int PageCount
    {
        get
        {
            return m_Views.Count;
        }
    }

    public void DeleteAllPage()
    {
        for (int i = 0; i < m_Views.Count; ++i)
        {
            // The template is skipped so it survives and can still be cloned.
            if (m_Views[i] == null || m_Views[i] == m_InstanceView)
            {
                continue;
            }
            // DestroyImmediate removes old pages within this call, so same-named pages are gone
            // before the Find calls that follow the rebuild; a deferred Destroy would leave them
            // in place for the rest of the frame.
            DestroyImmediate(m_Views[i].gameObject);
        }
        // Clearing also drops null entries left by pages destroyed elsewhere.
        m_Views.Clear();
    }

    /// <summary>
    /// Callbacks raised by onClick and OnRelease; either may be null, in which case the event is
    /// ignored.
    /// </summary>
    public delegate void onClickItem(DragItem item);
    public delegate void onDragItem(DragItem item);
    public onClickItem ClickItemFuns;
    public onDragItem DragItemFuns;

    public bool InsertDragItem(uint gridindex, string texturename, int userdata1, long userdata2, int userdata3, uint number)
    {
        if (gridindex < 0)
        {
            return false;
        }
        // Splits a bag-wide index into page and slot: with 4 columns and 5 rows (20 per page),
        // index 45 goes to page 2, slot 5.
        int pageIndex = (int)gridindex / (m_InstanceView.ColumnCount * m_InstanceView.RowCount);
        // A missing or out-of-range page is logged and returns true, while a bad in-page slot
        // returns false; otherwise the page's own result is returned.
        if (pageIndex >= m_Views.Count)
        {
            Helper.Log("InsertDragItem failed grid index it too big");
            return true;
        }
        if (m_Views[pageIndex] == null)
        {
            Helper.Log("InsertDragItem failed page is null page index is:" + pageIndex);
            return true;
        }
        int newgridindex = (int)gridindex - m_InstanceView.ColumnCount * m_InstanceView.RowCount * pageIndex;
        if (newgridindex < 0 || newgridindex >= m_InstanceView.ColumnCount * m_InstanceView.RowCount)
        {
            Helper.LogError("InsertDragItem failed  newgridindex is error");
            return false;
        }

        return m_Views[pageIndex].InsertDragItem(newgridindex, texturename, userdata1, userdata2, userdata3,number);
    }

    public bool ChangeDragItem(uint gridindex, string texturename, int userdata1, long userdata2, int userdata3, uint number)
    {
        if (gridindex < 0)
        {
            return false;
        }
        // Uses the same page and slot split as InsertDragItem, but the page's ChangeDragitem
        // updates an existing slot.
        int pageIndex = (int)gridindex / (m_InstanceView.ColumnCount * m_InstanceView.RowCount);
        if (pageIndex >= m_Views.Count)
        {
            Helper.Log("InsertDragItem failed grid index it too big");
            return true;
        }
        if (m_Views[pageIndex] == null)
        {
            Helper.Log("InsertDragItem failed page is null page index is:" + pageIndex);
            return true;
        }
        int newgridindex = (int)gridindex - m_InstanceView.ColumnCount * m_InstanceView.RowCount * pageIndex;
        if (newgridindex < 0 || newgridindex >= m_InstanceView.ColumnCount * m_InstanceView.RowCount)
        {
            Helper.LogError("InsertDragItem failed  newgridindex is error");
            return false;
        }
        return m_Views[pageIndex].ChangeDragitem(newgridindex, texturename, userdata1, userdata2, userdata3, number);
    }
    public int getFirstFreeGrid()
    {
        // Pages are searched in order and the first free slot wins: page 1, slot 3 with 20 slots
        // per page returns 23. Returns -1 when every page is full, and expects no null entries in
        // m_Views.
        for (int i = 0; i < m_Views.Count; ++i)
        {
            int grid = m_Views[i].getFirstFreeGrid();
            if (grid != -1)
            {
                return i *m_InstanceView.ColumnCount * m_InstanceView.RowCount + grid;
            }
        }
        return -1;
    }

    public void onClick(DragItem item)
    {
        if (ClickItemFuns != null)
        {
            ClickItemFuns(item);
        }
    }
    public void OnRelease(DragItem item)
    {
        if (DragItemFuns != null)
        {
            DragItemFuns(item);
        }
    }

    public void ChangeScorllBar(float size)
    {
    }
}
/// <summary>
/// The classes from here up to BagObject only hold public fields, set at most to zero by
/// initializers or constructors.
/// </summary>
class packobject
{
    public int m_packid = 0;
    public int m_grid = 0;
    public long m_GMID = 0;
    public int m_Count = 0;
}

public class MoveOjbect
{
    /// <summary>
    /// Source and target pack and grid together describe one move; the constructor zeroes all four.
    /// </summary>
    public MoveOjbect()
    {
        m_SourcePackid = 0;
        m_SourceGrid = 0;
        m_TargetPackid = 0;
        m_TargetGrid = 0;
    }
    public int m_SourcePackid;
    public int m_SourceGrid;
    public int m_TargetPackid;
    public int m_TargetGrid;

}
public class StorageObject
{
    public long m_gmid = 0;
    public uint m_count = 0;
}



class HotKey
{
    public int keyposition = 0;
    public int typeid;
}

public class ForExtraDetails
{
    public int roleid=0;
    public long gmid=0;
    public int typeid=0;
}
/// <summary>
/// 预留添加备用接口
/// </summary>
public class ChangeBag
{
    public int opera;
    public int packid;
    public uint grid;
    public long gmid;
}

 public class ConsumChange
{
    public int pre_posi;
    public int cur_posi;
    public int type;
    public int pre_type;
}
public class Calcuate
{
    public int typeid;
    public long gmid;
} 

public class simple_goods
{
    public int count=0;
    public int typeid=0;
}

public class ShortCutGoods
{
    public int Id = 0;
    public int typeid = 0;
    public int GoodsCount = 0;
}

public class AddPacktypeGoods
{
    public int count = 0;
    public BagType addbagtype;
}

public class destroy
{
    public destroy()
    {
        gmid = 0;
        grade = 0;
    }
  public  long gmid;
  public  int grade;
}
/// <summary>
/// Same shape as destroy; the constructor zeroes both fields.
/// </summary>
public class better
{
    public better()
    {
        gmid = 0;
        grade = 0;
    }
    public long gmid;
    public int grade;
}
public class BagObject
{
    /// <summary>
    /// Construction goes through changeObject, so a new object and a reused one get every field set
    /// the same way.
    /// </summary>
    public BagObject(uint objecttype, uint count,long gmid,int bind,int seal,long Indate,int place,string m_num)
    {
        changeObject(objecttype, count,gmid,bind, seal, Indate, place,m_num);
    }
    /// <summary>
    /// Set by Bag when the object is stored; GetGrid uses it to find the owning bag.
    /// </summary>
    public BagType CurBagType { get; set; }
    /// <summary>
    /// Returns the number string built by Bag from pack and grid, e.g. 012005 for pack 12, grid 5.
    /// </summary>
    public string getItsnumber
    {
        get
        {
            return m_number;
        }
    }
    public uint ObjetType
    {
        get
        {
            return m_ObjectTypeID;
        }
        set
        {
            m_ObjectTypeID=value;
        }
    }
    public int bind
    {
        get
        {
            return m_Bind;
        }
    }
    public int seal
    {
        get
        {
            return m_seal;
        }
    }

    public int GetEquipPlace
    {
        get
        {
            return m_equip_place;
        }
    }
    public long GMID
    {
        get
        {
            return m_GMID;
        }
    }

    public long IndateTime
    {
        get
        {
            return m_Indate;
        }
    }
    public uint Count
    {
        get
        {
            return m_ObjectCount;
        }
        set
        {
            m_ObjectCount = value;
        }
    }
    public bool addObject(uint objectType,uint count)
    {
        // Stacking only merges the same type; a mismatch logs an error, changes nothing and
        // returns false.
        if (objectType != m_ObjectTypeID)
        {
            Helper.LogError("BagObject add object error .the objecttype  and gridobject typeis Not Equal");
            return false;
        }
        m_ObjectCount += count;
        return true;
    }
    public bool delObject(uint count)
    {
        // Removing at least the whole stack clamps the count to zero instead of wrapping the
        // unsigned value: 5 minus 8 gives 0.
        if (count >= m_ObjectCount)
        {
            m_ObjectCount = 0;
            return true ;
        }
        m_ObjectCount-=count;
        return true;
    }
    public bool changeObject(uint objecttype, uint count, long gmid, int bind, int seal, long Indate, int place,string m_num)
    {
        // Overwrites every field, unlike addObject, which only adds to the count.
        m_ObjectCount = count;
        m_ObjectTypeID = objecttype;
        m_GMID = gmid;
        m_Bind = bind;
        m_seal = seal;
        m_Indate = Indate;
        m_equip_place = place;
        m_number = m_num;
        return true;
    }
    /// <summary>
    /// 根据物体在背包中的格子判断格子有没有格位 ,；
    /// </summary>
    /// <returns></returns>
    public int GetGrid()
    {
        // Looks up the owning bag by CurBagType and scans its slots for this exact instance by
        // reference, returning the slot or -1. The scan is bounded by GridCount, so GridCount must
        // not exceed the length of the slot list.
        Bag packagetype=PlayerBagManager.getInstance().getBagByType(CurBagType);
        for (int i = 0; i < packagetype.GridCount; i++)
        {
            BagObject temp=packagetype.BagObjects[i];
            if(temp==null|| temp != this)
                continue ;
            return i;
        }
        return -1;
    }

    private uint m_ObjectTypeID;
    private uint m_ObjectCount;
    private long m_GMID;
    private int m_Bind;
    private int m_seal;
    private long m_Indate;
    private int m_equip_place;
    private string m_number;
}

class Bag
{
    private BagType m_type;
    private uint m_GridCount;
    private List<BagObject> m_grids;
    /// <summary>
    /// Number of occupied slots. It is raised when addObject or changeGrid fills an empty slot and
    /// lowered when changeGrid clears one.
    /// </summary>
    int Total_goods=0;

	public Bag(BagType t, uint gridcount)
	{
        // Opens the local database first so SaveEquipPlace can query it; a failure is only logged
        // and construction continues.
        LoadDataFromDB();
        m_GridCount = gridcount;
        m_grids = new List<BagObject>((int)gridcount);
        // Filling with nulls makes every index up to gridcount - 1 addressable, with null meaning
        // empty.
        m_grids.AddRange(new BagObject[gridcount]);
        m_type = t;
	}

    public int Getbagobjectcount
    {
        get
        {
            return Total_goods;
        }
        set
        {
            Total_goods = value;
        }
    }
    private bool LoadDataFromDB()
    {
        bool success = LocalConifg.getInstance().open("game.db");
        if (!success)
        {
            Helper.LogError("open database failed");
        }
        return success;
    }

    public bool init(GMUserPackage userpackage)
    {
        // The package must match this bag's type; otherwise nothing changes.
        if (userpackage.m_PackID != (int)Type)
        {
            Helper.LogError("init bag error , bagtypeid error");
            return false;
        }
        // Rebuilds all slots as empty from the package's count, discarding previous contents,
        // before objects are placed.
        m_GridCount = (uint)userpackage.m_Count;
        m_grids = new List<BagObject>();
        m_grids.AddRange(new BagObject[userpackage.m_Count]);
        string m_string = string.Empty;
        for (int i = 0; i < userpackage.m_Object.Count; ++i)
        {
            GMObject temobj = userpackage.m_Object[i];
            if (temobj==null)
            {
                continue;
            }
            // Packs 10 to 16 use the padded pack id plus the padded grid, so pack 12, grid 5 gives
            // 012005. Negative packs use 100 minus the id, so pack -1, grid 5 gives 101005. Other
            // packs keep m_string from the previous object, empty for the first.
            if (userpackage.m_PackID > 9 && userpackage.m_PackID < 17)
            {
                m_string = JudgeStringLength(userpackage.m_PackID.ToString()) + JudgeStringLength(temobj.m_Grid.ToString());
            }
            else if (userpackage.m_PackID <0)
            {
                string RoleId = (100 - userpackage.m_PackID).ToString();
                m_string = JudgeStringLength(RoleId) + JudgeStringLength(temobj.m_Grid.ToString());
            }
            addObject(temobj,m_string);
        }
        return false;
    }

    /// <summary>
    /// 判断数字的长度，返回字符串;
    /// </summary>
    /// <param name="number"></param>
    /// <returns></returns>
    public string JudgeStringLength(string number)
    {
        // Pads to three characters: 7 gives 007 and 42 gives 042. An empty string or one longer
        // than three logs an error and returns an empty string.
        string message = string.Empty;
        if (number.Length==3)
        {
            return number;
        }
        else if(number.Length==2)
        {
            message = "0" + number;
            return message;
        }
        else if (number.Length == 1)
        {
            message = "00" + number;
            return message;
        }
        else
        {
            Helper.LogError("your string is to long.please check it legth");
            return string.Empty;
        }
    }

    /// <summary>
    /// 背包类型//装备背包还是消耗品背包;
    /// </summary>
    public BagType Type
    {
        get
        {
            return m_type;
        }
        set
        {
            m_type = value;
        }
    }
    /// <summary>
    /// 背包格子数量
    /// </summary>
    public uint GridCount {  get { return m_GridCount; } set { m_GridCount =value; } }
    /// <summary>
    /// 背包维护背包格子
    /// </summary>
    public List<BagObject > BagObjects{ get { return m_grids; } }
   /// <summary>
   /// 依据格子序列，得到该格子的对象实例
   /// </summary>
   /// <param name="index"></param>
   /// <returns></returns>
    public BagObject getGridByIndex(int index)
    {
        if (index < 0 || index >= m_grids.Count)
        {
            return null;
        }
        return m_grids[index];
    }
    /// <summary>
    /// 背包里面添加物体操作
    /// </summary>
    /// <param name="temobj"></param>
    /// <returns></returns>
  public bool addObject(GMObject temobj,string m_num)
    {
        if (temobj == null)
        {
            return false;
        }
        // Only the upper bound is checked here; the grid comes straight from the server object.
        int grid = temobj.m_Grid;
        if (grid >= m_grids.Count)
        {
            Helper.LogError("pack add object error the grid index is greater then m_grids.Count");
            return false;
        }
        int equipplace=-1;
        // The equip place is looked up only for packs 10, 12, -1 and -2; every other pack stores
        // -1.
        if (temobj.m_PackID == 10 || temobj.m_PackID == 12 || temobj.m_PackID==-1 || temobj.m_PackID==-2)
        {
            equipplace = SaveEquipPlace((uint)temobj.m_TypeID);
        }
        else
        {
            equipplace = -1;
        }
        // An empty slot gets a new object and the occupied count rises. A filled slot has the
        // incoming count stacked onto it, which fails if the type differs.
        if (m_grids[grid] == null)
        {
            Total_goods++;
            BagObject temp = new BagObject((uint)temobj.m_TypeID, (uint)temobj.m_Count, temobj.m_GMID, temobj.m_Bind, temobj.m_Seal, temobj.m_Indate, equipplace,m_num);
            temp.CurBagType = (BagType)temobj.m_PackID;
            m_grids[grid] = temp;
            return true;
        }
        else
        {
            BagObject temp = m_grids[grid];
            temp.CurBagType = (BagType)temobj.m_PackID;
            return temp.addObject((uint)temobj.m_TypeID, (uint)temobj.m_Count);
        }
    }

    private int SaveEquipPlace(uint equiped_id)
    {
        // Stays -1 when the type_equip table has no readable row for this id.
        int equipplace = -1;
        localItem localitem;
        LocalConifg.getInstance().getLocalItem("type_equip", equiped_id, out localitem);
        if (localitem != null && localitem.read())
        {
            equipplace = localitem.getByColumnName("equipplace", 0);
        }
        // This runs only when localitem is not null.
        if (localitem != null)
            localitem.close();
        return equipplace;
    }

    /// <summary>
    /// 删除制定格子gridindex  gmid 物体的count（count为0）
    /// </summary>
    /// <param name="gridindex"></param>
    /// <param name="count"></param>
    /// <param name="gmid"></param>
    /// <returns></returns>
   public  bool delobject(int gridindex,uint count,long gmid)
   {
       // Returns false for an empty or out-of-range slot, true otherwise.
       BagObject temp = getGridByIndex(gridindex);
       if (temp == null)
       {
           return false;
       }
       return true;
   }
   /// <summary>
   /// 销毁该背包类型下的背包里所有的对象
   /// </summary>
   public void destroyAllObject()
   {
       // Keeps the slot count at m_GridCount but empties every slot.
       m_grids.Clear();
       m_grids.AddRange(new BagObject[m_GridCount]);
   }
    /// <summary>
    /// 背包中替换物体操作
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="type"></param>
   public bool  changeGrid(GMObject obj,BagType type)
    {
        if (obj.m_Count == 0)///在换格子的时候，服务器可能会把物体的数量改为0,其后PBMessage—ItemDelete，那么此时物体看作已经删除,虽然我们的底层数据中保留了该物体的实体的真正的存在的实体，所以在取物体的时候要注意啦
        {
            m_grids[obj.m_Grid] = null;
            Total_goods--;
        }
        else
        {
            int equipplace = -1;///装备位置字段
            BagObject temp = getGridByIndex(obj.m_Grid);
            // The equip place lookup applies to the four equipment-like bag types; all others
            // store -1.
            if (type == BagType.BT_Equip || type == BagType.BT_Dress || type == BagType.BT_Clothed || type == BagType.BT_Clothes)
            {
                equipplace = SaveEquipPlace((uint)obj.m_TypeID);
            }
            else
            {
                equipplace = -1;
            }
            string m_string = string.Empty;
			// Builds the number string as in init: these types use their own enum value as the
			// first part, while BT_Clothed and BT_Dress use 100 minus it. Any other type leaves
			// the string empty.
			if (type == BagType.BT_Equip || type == BagType.BT_Consumable|| type == BagType.BT_Clothes || type==BagType.BT_Task)
			{
                m_string = JudgeStringLength(System.Convert.ToInt32(type).ToString()) + JudgeStringLength(obj.m_Grid.ToString());
			}
            else if (type == BagType.BT_Clothed || type==BagType.BT_Dress)
            {
                string RoleId = (100 - System.Convert.ToInt32(type)).ToString();
                m_string = JudgeStringLength(RoleId) + JudgeStringLength(obj.m_Grid.ToString());
            }
            //bagobject or changeobject
            if (temp == null)
            {
                Total_goods++;
                temp = new BagObject((uint)obj.m_TypeID, (uint)obj.m_Count, obj.m_GMID, obj.m_Bind, obj.m_Seal, obj.m_Indate, equipplace, m_string);
                temp.CurBagType = type;
                m_grids[obj.m_Grid] = temp;
                return true;
            }
            else
            {
                return temp.changeObject((uint)obj.m_TypeID, (uint)obj.m_Count, obj.m_GMID, obj.m_Bind, obj.m_Seal, obj.m_Indate, equipplace,m_string);
            }
        }
        return true;
    }
   /// <summary>
   /// 改变背包格子数量
   /// </summary>
   /// <param name="num"></param>
    public void ChangeBagGrid(int num)
    {
        // Appends num empty slots at the end, so existing slots keep their indices.
        for(int i=0;i<num;++i)
        {
            m_grids.Add(null);
        }
    }
   /// <summary>
   /// 根据物体类型ID得到背包里的对象
   /// </summary>
   /// <param name="typeid"></param>
   /// <returns></returns>
   public BagObject  getObjectByTypeID(uint typeid)
   {
       // Returns the first match in slot order, or null if the type isn't present.
       for (int i = 0; i < m_grids.Count; ++i)
       {
           BagObject temp = m_grids[i];
           if (temp==null)
           {
               continue;
           }
           if (temp.ObjetType == typeid)
           {
               return temp;
           }
       }
       return null;
   }

   public List<BagObject> getObjectArrayByTypeID(uint typeid)
   {
       // Stays null when nothing matches, so callers get null rather than an empty list.
       List<BagObject> temparray = null;
       for (int i = 0; i < m_grids.Count; i++)
       {
           BagObject temp = m_grids[i];
           if (temp == null)
           {
               continue;
           }
           if (temp.ObjetType == typeid)
           {
               if (temparray==null)
               {
                   temparray = new List<BagObject>();
               }
               temparray.Add(temp);
           }
       }
       return temparray;
   }

   /// <summary>
   /// list Sorted 不能存NUll对象
   /// </summary>
   /// <param name="subid"></param>
   /// <returns></returns>
   public List<BagObject> getObjectArrayBySubkindID(int subid)
   {
       List<BagObject> temparray = null;
       Type_Object TypeObject = null;
       for (int i = 0; i < m_grids.Count; i++)
       {
           BagObject temp = m_grids[i];
           if (temp == null)
           {
               continue;
           }
           // The subkind comes from the type table; objects whose type is unknown there are
           // skipped.
           TypeObject=Local_Type_Object.getInstance().GetObj(temp.ObjetType);
           if (TypeObject==null)
           {
               continue;
           }
           if (TypeObject.m_subkind== subid)
           {
               if (temparray == null)
               {
                   temparray = new List<BagObject>();
               }
               temparray.Add(temp);
           }
       }
       return temparray;
   }
   /// <summary>
   /// 根据格子得到物体数量
   /// </summary>
   /// <param name="grid"></param>
   /// <returns></returns>
   public  uint getobjectcountByGrid(int grid)
   {
       // Indexes the list directly, so grid must lie within 0..Count-1; an empty slot returns 0.
       BagObject temp = m_grids[grid];
       if (temp == null)
       {
           return 0;
       }
       return temp.Count;
   }
   /// <summary>
   /// 得到类型为typeid的物体总数
   /// </summary>
   /// <param name="typeid"></param>
   /// <returns></returns>
   public int getAllcountBytypeid(uint typeid)
   {
       // Sums every stack of the type: stacks of 10 and 5 give 15.
       int totalCount = 0;
       for (int i = 0; i < m_grids.Count; i++)
       {
           BagObject temp = m_grids[i];
           if (temp == null)
           {
               continue;
           }
           if (temp.ObjetType == typeid)
           {
               totalCount += (int)temp.Count;
           }
       }
       return totalCount;
   }
 /// <summary>
 /// 根据实例对象的ID
 /// </summary>
 /// <param name="gmid"></param>
 /// <returns></returns>
   public BagObject getObjectByGMID(long gmid)
   {
       // Returns the first slot holding this instance id, or null when none does.
       for (int i = 0; i < m_grids.Count; ++i)
       {
           BagObject temp = m_grids[i];
           if (temp == null)
           {
               continue;
           }
           if (temp.GMID == gmid)
           {
               return temp;
           }
       }
       return null;
   }
  /// <summary>
  /// 根据实例对象ID得到格子
  /// </summary>
  /// <param name="gmid"></param>
  /// <returns></returns>
   public int getGridByGMID(long gmid)
   {
       for (int i = 0; i < m_grids.Count; ++i)
       {
           BagObject temp = m_grids[i];
           if (temp == null)
           {
               continue;
           }
           if (temp.GMID == gmid)
           {
               return i;
           }
       }
       return -1;
   }
   /// <summary>
   /// 根据物体类型ID得到该类型物体所在的最后一个格子，为删除物体，合并物体做相关基础
   /// </summary>
   /// <param name="typeid"></param>
   /// <returns></returns>
   public int GetLastGridByTypeid(uint typeid)
   {
       // Scans every slot and keeps overwriting, so the highest matching slot wins: a type in
       // slots 2 and 7 gives 7, and -1 when absent.
       int gridindex=-1;
       for (int i = 0; i < m_grids.Count; ++i)
       {
           BagObject temp = m_grids[i];
           if (temp == null)
           {
               continue;
           }
           if (temp.ObjetType == typeid)
           {
               gridindex = i;
           }
       }
       return gridindex;
   }
  /// <summary>
  /// 根据物体typeid得到最后一个该类型格子中的实例对象的ID；
  /// </summary>
  /// <param name="typeid"></param>
  /// <returns></returns>
   public long GetLastGmidByTypeid(uint typeid)
   {
       // getGridByIndex rejects -1, so a missing type yields 0 here.
       BagObject temp = getGridByIndex(GetLastGridByTypeid(typeid));
       if (temp == null)
       {
           return 0;
       }
       return temp.GMID;
   }
}
