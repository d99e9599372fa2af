/*
 * A paged scroll container. AddScrollPanel clones m_InstanceView into pages under
 * m_ParentScrollPanel, laid side by side for DD_V and stacked downward otherwise. A drag moves the
 * parent along one axis. On release, onReleaseDrag springs the parent so the page nearest this
 * view's origin lands on it, and the spring's finish callback computes the page number and raises
 * onPageChange. Item calls take a global grid index, split it by the template's ColumnCount times
 * RowCount, and pass the work to that page. Item move, swap and click events go to the subscribed
 * delegates.
 */
using UnityEngine;
using System.Collections.Generic;

public class zScrollView : MonoBehaviour
{
	public enum DragDir {
        DD_V,
        DD_H,
        DD_MOVE,
    }
	public delegate void onMoveItem(zDragItem item,zGrid grid);//移动到其他格子里面

    public delegate void onChangeItem(zDragItem item1, zDragItem item2);

    public delegate void onClickItem(zDragItem item);

    public delegate void OnPageChange(int page);//改变页码
    public delegate void OnMove();//移动时候调用
	List<zScrollPanel> m_Views;
    public List<zScrollPanel> Views
    {
        get { return m_Views; }
    }
	/// <summary>
	/// This is the template page. Start hides it and moves it aside, and it is only cloned, never
	/// added to m_Views.
	/// </summary>
	public zScrollPanel m_InstanceView;
	/// <summary>
	/// OnDrag sets this flag and OnPress clears it, so a release snaps only if a drag happened in
	/// between.
	/// </summary>
	bool m_isDrag ;
    public GameObject m_ParentScrollPanel;
    public onMoveItem MoveFuns;
    public onChangeItem ChangFuns = null;
    public onClickItem ClickItemFuns;
    public OnPageChange onPageChange;
    public OnMove      onMove; //移动方法
    /// <summary>
    /// Holds the last page number computed by BeginEnd, counting from 1.
    /// </summary>
    int page = 0;
    public DragDir m_Dir;
	// Use this for initialization
	void Awake () {
		m_isDrag = false;
        m_Views = new List<zScrollPanel>();
		if(m_ParentScrollPanel == null)
		{
			Helper.LogError("ParentScrollPanel can not find ");
			return;
		}
		if(m_InstanceView ==null)
		{
			Helper.LogError("Sample xScrollPanel can not find ");
			return;
		}
		
	}
	void Start()
	{

        m_InstanceView.gameObject.SetActive(false);
		
		m_InstanceView.transform.localPosition = new Vector3(1000,0,0);
	}
	/// <summary>
	/// add a new scroll panel child transform 
	/// </summary>
	/// <param name="page">Page.</param>
	public bool AddScrollPanel(int page )
	{
		if(!m_InstanceView)
		{
			return false;
		}
		 zScrollPanel newpanel = Instantiate(m_InstanceView) as zScrollPanel ;
        newpanel.name = "SampleScrollPanel "+page;
        
        // Once Start has run, the clone copies the template's inactive state, so it is activated
        // here.
        newpanel.gameObject.SetActive(true);
        newpanel.initAllGrid();
		if(newpanel != null)
		{
			newpanel.transform.parent = m_ParentScrollPanel.transform;
			newpanel.transform.localScale = new Vector3(1f,1f,1f);
		    Vector3 vecPostion = Vector3.zero;
		    // For example, with a template Size.x of 400 and two pages already added, a DD_V page
		    // goes to x = 800. Other directions place it at y = -Size.y times the page count.
		    if(m_Dir == DragDir.DD_V ){
		        vecPostion = new Vector3(m_InstanceView.Size.x*m_Views.Count,0,0);
		    }else {
		        vecPostion = new Vector3(0,-m_InstanceView.Size.y*m_Views.Count,0);
		    }
			newpanel.transform.localPosition = vecPostion;
			newpanel.Index = m_Views.Count;
			m_Views.Add(newpanel);
		}
		return true;
	}
	
	// Update is called once per frame
	void Update () {
	  
	}
	/// <summary>
	/// Only one axis of the delta is applied: x for DD_V, and y for DD_H and DD_MOVE.
	/// </summary>
	public void OnDrag (Vector2 delta)
	{
		if(m_Dir == DragDir.DD_V ){
			MoveAllScrollPanel(new Vector3(delta.x,0,0));
		}else if (m_Dir == DragDir.DD_H ) {
			MoveAllScrollPanel(new Vector3(0,delta.y,0));
		}else if(m_Dir == DragDir.DD_MOVE)
		{
            MoveAllScrollPanel(new Vector3(0,delta.y,0));
		}
       MoveFun();
		
		m_isDrag = true;
	}

    void MoveFun()
    {
        if (onMove != null)
        {
            onMove();
        }
    }
	public void OnDrop(GameObject go)
	{
        Helper.Log("Drog object on xScrollView:" + go.name);
	}
	public void OnPress(bool isdow)
	{
		// Snaps only on a release that follows a drag. A plain tap just clears the flag.
		if(!isdow && m_isDrag)
		{
			onReleaseDrag();
		}
		m_isDrag = false;
        
	}

	public void onReleaseDrag()
	{
        // The spring target is the parent's current position plus the offset that brings the
        // nearest page onto this view's origin.
        Vector3 vec =  getNearScrollPanelOffset();
        Vector3 parent_pos = m_ParentScrollPanel.transform.localPosition;
        vec = vec +  parent_pos;
        // In DD_MOVE the parent springs only in three cases: there is one page, y is below 0, or y
        // reaches the collider height times the last page index. Otherwise it stays where the drag
        // left it. For example, with a height of 300 and 3 pages it snaps once y is 600 or more.
        if (m_Dir == DragDir.DD_MOVE)
        {
            BoxCollider bc = transform.GetComponent<BoxCollider>();
            int psize = (int)bc.size.y;
            float py = m_ParentScrollPanel.transform.localPosition.y;
            int max_size = m_Views.Count-1;
            if(m_Views.Count == 1
               || py<0
               || (max_size>0 && py>= psize*max_size))
            zSpringPanel.Begin(m_ParentScrollPanel.gameObject, vec, 13f,new zSpringPanel.OnFinished(BeginEnd));

             
        }
        else
        {
            zSpringPanel.Begin(m_ParentScrollPanel.gameObject, vec, 13f, new zSpringPanel.OnFinished(BeginEnd)); 
        }

	}
    void BeginEnd()
    {
        BoxCollider bc = transform.GetComponent<BoxCollider>();
        int psize = (int)bc.size.y;
        // For example, a parent y of 600 with a collider height of 300 gives page 3. Integer
        // division drops partial pages.
        page = (int)m_ParentScrollPanel.transform.localPosition.y / psize + 1;
        if (onPageChange != null)
        {
            onPageChange(page);
        }
    }
	Vector3 getNearScrollPanelOffset()
	{
		if(m_Views.Count == 0 ){
			return Vector3.zero;
		}
		int nearIndex = -1;
		// Starts far above any real offset, so the first non-null page is always taken.
		float nearValue = 1000000000000;
		for(int i = 0 ; i < m_Views.Count ;i++)
		{
			if(m_Views[i] == null)
			{
				continue;
			}

			Vector3 temp = m_Views[i].transform.localPosition;
			// Converts the page position from the parent's space into this view's local space, so
			// the distance is measured from this view's origin.
			Vector3 temp2= m_ParentScrollPanel.transform.TransformPoint(temp);
			temp = transform.InverseTransformPoint(temp2);
		    if (m_Dir == DragDir.DD_V)
		    {
		        if(Mathf.Abs(temp.x)<Mathf.Abs(nearValue))
		        {
		            nearValue = temp.x;
		            nearIndex = i;
		        }
		    }else if(Mathf.Abs(temp.y)<Mathf.Abs(nearValue))
			{
				nearValue = temp.y;
				nearIndex = i;
			}
		}
		if(nearIndex == -1)
		{ //error
			return Vector3.zero;
		}
        Vector3 v;
        if (m_Dir == DragDir.DD_V)
        {
            // Negated so that adding it to the parent position moves the nearest page onto the
            // origin. A page at x = 120 yields -120.
            v = new Vector3(-nearValue*1,0,0);
        }
        else v = new Vector3(0, -nearValue, 0);
	   return v;
	}
	void MoveAllScrollPanel(Vector3 delta)
	{
		m_ParentScrollPanel.transform.localPosition += delta;
        
	}

	public Vector3  Size
	{
		get{
			BoxCollider b = this.GetComponent<BoxCollider>();
			if(b == null )
			{
				Helper.LogError("Scroll View get Size error this View have not boxCollider Component");
				return Vector2.zero;
			}
			return b.size;

		}
	}
	public bool AddItem(int gridindex,string texturename)
	{
	    return true;
	}
	public void DeleteAllPage()
	{
		for(int i = 0 ; i <m_Views.Count ; i++)
		{
			// Null slots and the template are skipped, so the template survives.
			if(m_Views[i] == null  || m_Views[i] == m_InstanceView)
			{
				continue;
			}
			// DestroyImmediate removes each page at once instead of at the end of the frame.
			DestroyImmediate(m_Views[i].gameObject);
		}
		m_Views.Clear();

	}
    //需要设置每页的不同样式的话需要对每一页进行添加
	public bool changePageCount(int size )
	{
		if(m_InstanceView == null)
		{
		     return false;
		}
       
        // Rebuilds from scratch: every existing page is destroyed and then size new pages are
        // cloned. A missing template returns false above without touching any page.
        DeleteAllPage();
        for(int i = 0 ; i < size ; i ++)
        {
            AddScrollPanel(i);
        }
		return true;
	}

	public int PageCount
	{
		get{return m_Views.Count;}
	}
    //插入需要移动的物体当这个格子上有物品的时候
    public bool InsertDragItem(int gridindex,ShopObject shopObj,ScreenType type, uint number)
    {
        if (gridindex < 0)
        {
            return false;
        }
        // For example, with 4 columns and 3 rows, grid 27 is on page 2 at in-page index 3.
        int pageindex = gridindex / (m_InstanceView.ColumnCount * m_InstanceView.RowCount);
        
        if (pageindex >= m_Views.Count)
        {
            Helper.Log("InsertDragItem failed grid index it too big");
            // An index past the last page, or a null page, is logged but still returns true.
            return true;
        }
        if (m_Views[pageindex] == null)
        {
            Helper.Log("InsertDragItem failed page is null page index is:" + pageindex);
            return true;
        }
        int newGridindex = gridindex - m_InstanceView.ColumnCount * m_InstanceView.RowCount * pageindex;
        if (newGridindex < 0 || newGridindex >= (m_InstanceView.ColumnCount * m_InstanceView.RowCount))
        {
            Helper.LogError("InsertDragItem failed  newgridindex is error");
            return false;
        }
       

		return m_Views[pageindex].InsertDragItem(newGridindex,shopObj,type,number);
    }
    /// <summary>
	/// Insert swap item
    /// </summary>
    /// <param name="gridindex"></param>
    /// <param name="type"></param>
    /// <param name="is_checked"></param>
    /// <returns></returns>
    public bool InsertDragItem(int gridindex, uint type, bool is_checked)
    {
        if (gridindex < 0)
        {
            return false;
        }
        // Uses the same page split as the other overload, then calls the page's insert that takes
        // a type and a checked state.
        int pageindex = gridindex / (m_InstanceView.ColumnCount * m_InstanceView.RowCount);
        
        if (pageindex >= m_Views.Count)
        {
            Helper.Log("InsertDragItem failed grid index it too big");
            return true;
        }
        if (m_Views[pageindex] == null)
        {
            Helper.Log("InsertDragItem failed page is null page index is:" + pageindex);
            return true;
        }
  		
        int newGridindex = gridindex - m_InstanceView.ColumnCount * m_InstanceView.RowCount * pageindex;
        if (newGridindex < 0 || newGridindex >= (m_InstanceView.ColumnCount * m_InstanceView.RowCount))
        {
            Helper.LogError("InsertDragItem failed  newgridindex is error");
            return false;
        }
       

		return m_Views[pageindex].InsertDragItem(newGridindex,type,is_checked);
    }
	/// <summary>
	/// Tries the pages in order and stops at the first one that accepts the item. False means every
	/// page refused it.
	/// </summary>
	public bool AddDragItemToBack(ShopObject shopObj,ScreenType type, uint number)
	{
		
		for(int i=0 ; i < m_Views.Count ;i++)
		{
			if(m_Views[i] == null)
			{
				continue;
			}
			if(m_Views[i].addDragItem(shopObj,type,number))
			{
				return true;
			}
		}
		return false;
	}
    public bool AddDragItemToBack(uint typeId,
                                  long GMId,
                                  string icon_path, uint number)
    {
        for (int i = 0; i < m_Views.Count; i++)
        {
            if (m_Views[i] == null)
            {
                continue;
            }
            if (m_Views[i].addDragItem(typeId,
                                       GMId,
                                       icon_path, number))
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 取得第一个空闲grid
	/// </summary>
	/// <returns>The first free grid.</returns>
    public int getFirstFreeGrid()
    {
        for (int i = 0; i < m_Views.Count; i++)
        {
            int index = m_Views[i].getFirstFreeGrid();
            if (index != -1)
            {
                // Converts the page-local index back to a global one, the inverse of the split in
                // InsertDragItem.
                return i*m_InstanceView.ColumnCount*m_InstanceView.RowCount+index;
            }
        }
        return -1;
    }

    public void OnMoveDragItem(zDragItem dragItem, zGrid newPos)
    {
        // A move with no source grid is logged and not forwarded.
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
    public void OnChangeItem(zDragItem item1, zDragItem item2)
    {
        // A swap is forwarded only when both items and both of their grids exist.
        if (item1 == null || item2 == null) {
            return;
        }
        zGrid grid1 = item1.Grid;
        zGrid grid2 = item2.Grid;
        if (grid1 == null || grid2 == null)
        {
            Helper.Log("onChangeItem Error .can not find Item.Grid");
            return;
        }
        if (ChangFuns != null)
        {
            ChangFuns(item1, item2);
        }
    }

    public void onClick(zDragItem item) {
        if (ClickItemFuns != null)
        {
            ClickItemFuns(item);
        }
    }
}
