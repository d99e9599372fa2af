/*
 * Builds a grid of bag slots from a sample slot, marks slots locked according to the page and the
 * capacity, and places drag items into those slots. Start finds the parent BagGridView and hides
 * the sample slot and sample item. One of initAllGrid, InitAllGrid or InitForStorage must then
 * build m_GirdList before any item method runs, because every item method walks that list, which
 * is null until one of them runs. Drag deltas are scaled and passed to the parent view. A press
 * that ends after a drag reports the release to that view. Items are found by slot index, except
 * in ChangeDragitem, which finds them by the GameObject name that InsertDragItem gives them.
 */
using UnityEngine;
using ProtoBuf;

public class BagGridPanel : MonoBehaviour
{
    /// <summary>
    /// Set in Start by searching this object's ancestors. It stays null until then, or if no
    /// BagGridView is found, and the drag forwarding checks for that.
    /// </summary>
    private BagGridView   m_ParentView = null;
    /// <summary>
    /// Set by every OnDrag and cleared when the press ends, so OnPress calls OnReleaseDrag only for
    /// a press that actually dragged.
    /// </summary>
    private bool         m_isDrag = false;

    private int m_PanelIndex = 0;

    /// <summary>
    /// Inspector-set slot grid dimensions. The init loops create RowCount × ColumnCount slots,
    /// independent of LINE_COUNT and ROW_COUNT, which only set the page capacity.
    /// </summary>
    public int   m_RowCount = 0;
    public int   m_ColumnCount = 0;

    public GameObject m_grid;

    public int Index
    {
        get
        {
            return m_PanelIndex;
        }
        set
        {
            m_PanelIndex = value;
        }
    }

    public int RowCount
    {
        get
        {
            return m_RowCount; 
        }
        set
        {
            m_RowCount = value;
        }
    }

    public int ColumnCount
    {
        get 
        {
            return m_ColumnCount; 
        }
        set
        {
            m_ColumnCount = value;
        }
    }

    /// <summary>
    /// Width and height of one slot used in the layout maths; the GridCount property below reads
    /// and writes this same value.
    /// </summary>
    public int m_GridSiz = 0;

    public int GridCount
    {
        get 
        { 
            return m_GridSiz; 
        }
        set
        {
            m_GridSiz = value;
        }
    }

    public Vector2  m_GridSpace;  // x means hor spacing; y means ver spacing

    public BagGridView ScrollView
    {
        get { return m_ParentView; }
    }

    /// <summary>
    /// Local position of the slot at row 0, column 0; the other slots are offset right and down
    /// from it.
    /// </summary>
    public Vector2 m_GridLeftTopPos;

    /// <summary>
    /// Template that every slot is cloned from; clones take its parent transform and its scale.
    /// </summary>
    public BagGrid  m_SampleGrid;

    public DragItem m_SampleDragItem;

    /// <summary>
    /// Slots in creation order, row by row, so list position equals each slot's Index. Every init
    /// method replaces the list with a new one; the slots created earlier are not removed from it
    /// or destroyed here.
    /// </summary>
    private System.Collections.Generic.List<BagGrid> m_GirdList;

    /// <summary>
    /// LINE_COUNT × ROW_COUNT is the slot capacity of one page in the locking maths.
    /// </summary>
    public int LINE_COUNT;
    public int ROW_COUNT;

    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {
        // Searches up the hierarchy from this GameObject, so the panel must sit under a
        // BagGridView for drags to be forwarded.
        m_ParentView = NGUITools.FindInParents<BagGridView>(gameObject);

        // These checks only log; Start goes on to the lines below either way.
        if (m_ParentView == null)
        {
            Helper.LogError("xScroll Panel Start Failed can not find parent xScrollView");
        }

        if (m_SampleGrid == null)
        {
            Helper.LogError("xscroll panel start Failed can not find SampleGrid");
        }

        if (m_SampleDragItem == null)
        {
            Helper.LogError("xScroll Panel Start Failed can not find SampleDragItem");
        }

        if (m_ColumnCount == 0 || m_RowCount == 0 || m_GridSiz == 0)
        {
            Helper.LogError("xScroll Panel RowCount or ColumnCount or GridSize is zero .please set right value");
        }

        // The samples are hidden and parked out of the way so only their clones show; clones made
        // later still copy their parent and scale.
        m_SampleGrid.gameObject.SetActive(false);
        m_SampleGrid.gameObject.transform.localPosition = new Vector3(1000, 1000, 0);
        m_SampleDragItem.gameObject.SetActive(false);
        m_SampleDragItem.gameObject.transform.localPosition = new Vector3(1500, 1000, 0);

        m_isDrag = false;
    }

    /// <summary>
    /// Changes the UISprite name on each slot that currently holds an item; empty slots keep their
    /// sprite. Needs m_GirdList to be built.
    /// </summary>
    public void replace_GridBrack(string spriteName)
    {
        for (int i = 0; i < m_GirdList.Count; ++i)
        {
            BagGrid grid = m_GirdList[i];
            if(grid.Item != null)
            {
                UISprite gridSprite = grid.transform.GetComponent<UISprite>();
                gridSprite.spriteName = spriteName;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Reads the size from this panel's BoxCollider.
    /// </summary>
    public Vector3 Size
    {
        get
        {
            BoxCollider boxc = GetComponent<BoxCollider>();
            if (boxc == null)
            {
                Helper.LogError("Scroll View get Size error this View have not boxCollider Component");
                // Vector2.zero converts implicitly to a zero Vector3 here.
                return Vector2.zero;
            }
            else
            {
                return boxc.size;
            }
        }
    }

    /// <summary>
    /// Acts only on release. The drag flag is cleared afterwards whether or not a drag happened, so
    /// each press starts fresh.
    /// </summary>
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

    public void OnDrag(Vector2 delta)
    {
        if (m_ParentView != null)
        {
            // Converts the raw delta by FTSceneManager.screenScale before the parent view moves.
            delta /= FTSceneManager.screenScale;
            m_ParentView.OnDrag(delta);
        }
  
        // Set even with no parent view, so a later release still calls OnReleaseDrag, which itself
        // checks for the parent.
        m_isDrag = true;
    }

    /// <summary>
    /// Builds the slots and locks those past the capacity in m_BagCount. bag_storage only matters
    /// at the lock step, which runs only when it is 0 or 1. Returns false with an empty list and no
    /// slots when there is no BoxCollider.
    /// </summary>
    public bool initAllGrid(int page, int bag_storage, int m_BagCount)
    {



        int index = 0;
        m_GirdList = new System.Collections.Generic.List<BagGrid>();
        Vector3 topLeft = m_GridLeftTopPos;

        int count_this_page = 0;
        int page_num = 0;
        // Example: LINE_COUNT 4 and ROW_COUNT 6 give 24 per page. An m_BagCount of 30 gives
        // page_num 1 and count_this_page 6. A count of 20 gives page 0 with all 24 counted. A
        // count of 48 gives page 2 with count 0. If the product is 0 and m_BagCount is positive,
        // the % throws DivideByZeroException.
        int CURR_COUNT_MAX = LINE_COUNT * ROW_COUNT;

        // Both branches compute the same values.
        if(bag_storage == 0)
        {
            if (m_BagCount > CURR_COUNT_MAX)
            {
                count_this_page = m_BagCount % CURR_COUNT_MAX;
                page_num = m_BagCount / CURR_COUNT_MAX;
            }
            else
            {
                count_this_page = CURR_COUNT_MAX;
                page_num = 0;
            }
        }
        else
        {
            if (m_BagCount > CURR_COUNT_MAX)
            {
                count_this_page = m_BagCount % CURR_COUNT_MAX;
                page_num = m_BagCount / CURR_COUNT_MAX;
            }
            else
            {
                count_this_page = CURR_COUNT_MAX;
                page_num = 0;
            }
        }

        BoxCollider boxc = GetComponent<BoxCollider>();
        if (boxc == null)
        {
            return false;
        }
        else
        {
            // Row-major loop; index below becomes the 1-based slot number on this page.
            for (int i = 0; i < RowCount; ++i)
            {
                for (int j = 0; j < ColumnCount; ++j)
                {
                    BagGrid grid =
                        (BagGrid)GameObject.Instantiate(m_SampleGrid);
                    grid.gameObject.SetActive(true);
                    grid.transform.parent = m_SampleGrid.transform.parent;
                    grid.transform.localScale = m_SampleGrid.transform.localScale;

                    // Columns step right by slot size plus horizontal spacing; column 2 with
                    // m_GridSiz 80 and m_GridSpace.x 10 sits at topLeft.x + 180.
                    float posX = topLeft.x + j * m_GridSiz + j * m_GridSpace.x;
                    // Rows step down by the slot size and the spacing. With m_GridSiz 80 and
                    // m_GridSpace.y 10, row 1 sits at top.y - 90.
                    float posY = topLeft.y - i * m_GridSiz - i * m_GridSpace.y;
                    grid.gameObject.transform.localPosition = new Vector3(posX, posY, -1);
                    // Taken before Add, so Index is the 0-based list position that InsertDragItem
                    // and getFirstFreeGrid use.
                    grid.Index = m_GirdList.Count;
                    grid.name = grid.name + "_" + i + "_" + j;
                    m_GirdList.Add(grid);

                    index++;

                    grid.SetGridState(true);

                    // On the page where capacity ends, slots after count_this_page get the "lock"
                    // child shown. Every slot on a later page is locked, and earlier pages lock
                    // nothing. With 24 per page and a count of 30, page 1 locks slots 7 to 24.
                    if(bag_storage == 1 || bag_storage == 0)
                    {
                        if (page == page_num)
                        {
                            if (index > count_this_page)
                            {

                                Transform image_state = grid.transform.Find("lock");
                                image_state.gameObject.SetActive(true);
                                grid.SetGridState(false);
                            }
                        }
                        else if (page > page_num)
                        {
                            // Assumes each slot has a child named "lock".
                            Transform image_state = grid.transform.Find("lock");
                            image_state.gameObject.SetActive(true);
                            grid.SetGridState(false);
                        }
                    }
                    
                }
            }
        }

        return true;
    }

    //初始化仓库的格子和状态
    public bool InitAllGrid(int page, int m_BagCount)
    {



        // Same layout and page maths as initAllGrid, but only one locked slot stays visible as a
        // wide unlock entry. Slots after it are deactivated.
        int index = 0;
        m_GirdList = new System.Collections.Generic.List<BagGrid>();
        Vector3 topLeft = m_GridLeftTopPos;

        int count_this_page = 0;
        int page_num = 0;
        int CURR_COUNT_MAX = LINE_COUNT * ROW_COUNT;
        // Applied after CURR_COUNT_MAX was computed, so the default of 4 affects only later calls,
        // not this one.
        if (ROW_COUNT == 0)
        {
            ROW_COUNT = 4;
        }

        if (m_BagCount > CURR_COUNT_MAX)
        {
            count_this_page = m_BagCount % CURR_COUNT_MAX;
            page_num = m_BagCount / CURR_COUNT_MAX;
        }
        else
        {
            count_this_page = CURR_COUNT_MAX;
            page_num = 0;
        }

        BoxCollider boxc = GetComponent<BoxCollider>();
        if (boxc == null)
        {
            return false;
        }
        else
        {
            for (int i = 0; i < RowCount; ++i)
            {
                for (int j = 0; j < ColumnCount; ++j)
                {
                    BagGrid grid =
                        (BagGrid)GameObject.Instantiate(m_SampleGrid);
                    grid.gameObject.SetActive(true);
                    grid.transform.parent = m_SampleGrid.transform.parent;
                    grid.transform.localScale = m_SampleGrid.transform.localScale;

                    float posX = topLeft.x + j * m_GridSiz + j * m_GridSpace.x;
                    float posY = topLeft.y - i * m_GridSiz - i * m_GridSpace.y;
                    grid.gameObject.transform.localPosition = new Vector3(posX, posY, -1);
                    grid.Index = m_GirdList.Count;
                    grid.name = grid.name + "_" + i + "_" + j;
                    m_GirdList.Add(grid);

                    index++;

                    grid.SetGridState(true);

                    // Earlier pages keep every slot open; only the page holding the capacity end,
                    // or a later page, reaches the lock handling.
                    if (page == page_num)
                    {
                        if (index > count_this_page)
                        {
                            // Only the first slot past capacity becomes the unlock entry. With 24
                            // per page and a count of 30 on page 1, that is slot 7, and slots 8 to
                            // 24 are hidden.
                            if(index == count_this_page+1)
                            {
                                Transform image_state = grid.transform.Find("lock");
                                image_state.gameObject.SetActive(true);
                                grid.SetGridState(false);

                                //设置 解锁图对应位置
                                Vector3 pos_temp = image_state.transform.localPosition;
                                // The negative of the slot's x cancels its column offset, so at
                                // unit scale the lock image sits at x 0 of the slots' parent,
                                // whatever column the slot is in.
                                image_state.transform.localPosition = new Vector3(-grid.transform.localPosition.x, pos_temp.y, -1);

                                //隐藏其它内容
                                Transform grid_image = grid.transform.Find("grid");
                                grid_image.gameObject.SetActive(false);

                                //调整碰撞器大小
                                BoxCollider col = grid.GetComponent<BoxCollider>();
                                // The slot's collider is given fixed center and size values in
                                // place of the sample's.
                                col.center = new Vector3(150, 15, 0f);
                                col.size = new Vector3(390, 72, 1f);

                                //设置解锁文字
                                UILabel label = image_state.transform.Find("Label grid").GetComponent<UILabel>();
                                // Shows the next row's slot range between two localized strings;
                                // m_BagCount 30 with LINE_COUNT 4 gives "31~34".
                                string tempStr = (m_BagCount + 1).ToString() + "~" + (m_BagCount + LINE_COUNT).ToString();
                                label.text = Localization.Localize("unlock grid 0") + tempStr + Localization.Localize("unlock grid 1");

                            }
                            else
                            {
                                // Further locked slots are hidden outright instead of showing a
                                // lock.
                                grid.gameObject.SetActive(false);
                            }
                        }
                    }
                    else if (page > page_num)
                    {
                        // On a page wholly past capacity, only its first slot shows the unlock
                        // entry, with the same label range; all others are deactivated.
                        if(index == 1)
                        {
                            Transform image_state = grid.transform.Find("lock");
                            image_state.gameObject.SetActive(true);
                            grid.SetGridState(false);

                            //设置 解锁图对应位置
                            Vector3 pos_temp = image_state.transform.localPosition;

                            //隐藏其它内容
                            Transform grid_image = grid.transform.Find("grid");
                            grid_image.gameObject.SetActive(false);

                            //调整碰撞器大小
                            BoxCollider col = grid.GetComponent<BoxCollider>();
                            col.center = new Vector3(150, 15, 0f);
                            col.size = new Vector3(390, 72, 1f);

                            //设置 解锁图对应位置
                            image_state.transform.localPosition = new Vector3(-grid.transform.localPosition.x, pos_temp.y, -1);

                            //设置解锁文字
                            UILabel label = image_state.transform.Find("Label grid").GetComponent<UILabel>();
                            string tempStr = (m_BagCount + 1).ToString() + "~" + (m_BagCount + LINE_COUNT).ToString();
                            label.text = Localization.Localize("unlock grid 0") + tempStr + Localization.Localize("unlock grid 1");

                        }
                        else
                        {
                            grid.gameObject.SetActive(false);
                        }
                    }
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Same as InitAllGrid, plus a price label on the unlock entry of the capacity page. It does
    /// not apply the ROW_COUNT default.
    /// </summary>
    public bool InitForStorage(int page, int m_BagCount)
    {

        int index = 0;
        m_GirdList = new System.Collections.Generic.List<BagGrid>();
        Vector3 topLeft = m_GridLeftTopPos;

        int count_this_page = 0;
        int page_num = 0;
        int CURR_COUNT_MAX = LINE_COUNT * ROW_COUNT;
        //仓库初始化格子
        int FREE_GRID = 24;


        // FREE_GRID is 24 and feeds only the price below.
        if (m_BagCount > CURR_COUNT_MAX)
        {
            count_this_page = m_BagCount % CURR_COUNT_MAX;
            page_num = m_BagCount / CURR_COUNT_MAX;
        }
        else
        {
            count_this_page = CURR_COUNT_MAX;
            page_num = 0;
        }

        BoxCollider boxc = GetComponent<BoxCollider>();
        if (boxc == null)
        {
            return false;
        }
        else
        {
            for (int i = 0; i < RowCount; ++i)
            {
                for (int j = 0; j < ColumnCount; ++j)
                {
                    BagGrid grid =
                        (BagGrid)GameObject.Instantiate(m_SampleGrid);
                    grid.gameObject.SetActive(true);
                    grid.transform.parent = m_SampleGrid.transform.parent;
                    grid.transform.localScale = m_SampleGrid.transform.localScale;

                    float posX = topLeft.x + j * m_GridSiz + j * m_GridSpace.x;
                    float posY = topLeft.y - i * m_GridSiz - i * m_GridSpace.y;
                    grid.gameObject.transform.localPosition = new Vector3(posX, posY, -1);
                    grid.Index = m_GirdList.Count;
                    grid.name = grid.name + "_" + i + "_" + j;
                    m_GirdList.Add(grid);

                    index++;

                    grid.SetGridState(true);

                    if (page == page_num)
                    {
                        if (index > count_this_page)
                        {
                            if (index == count_this_page + 1)
                            {
                                Transform image_state = grid.transform.Find("lock");
                                image_state.gameObject.SetActive(true);
                                grid.SetGridState(false);

                                //设置 解锁图对应位置
                                Vector3 pos_temp = image_state.transform.localPosition;
                                image_state.transform.localPosition = new Vector3(-grid.transform.localPosition.x, pos_temp.y, -1);

                                //隐藏其它内容
                                Transform grid_image = grid.transform.Find("grid");
                                grid_image.gameObject.SetActive(false);

                                //调整碰撞器大小
                                BoxCollider col = grid.GetComponent<BoxCollider>();
                                col.center = new Vector3(150, 15, 0f);
                                col.size = new Vector3(390, 72, 1f);

                                //设置解锁文字
                                UILabel label = image_state.transform.Find("Label grid").GetComponent<UILabel>();
                                string tempStr = (m_BagCount + 1).ToString() + "~" + (m_BagCount + LINE_COUNT).ToString();
                                label.text = Localization.Localize("unlock grid 0") + tempStr + Localization.Localize("unlock grid 1");

                                UILabel label_money = image_state.transform.Find("Label money").GetComponent<UILabel>();
                                // Price is 30 per row unlocked past FREE_GRID, counting the next
                                // row. m_BagCount 32 with LINE_COUNT 4 gives (8 / 4 + 1) × 30 =
                                // 90, and 24 gives 30. Integer division truncates toward zero, so
                                // 20 gives (-1 + 1) × 30 = 0.
                                int count = ((m_BagCount - FREE_GRID) / LINE_COUNT + 1)*30 ;
                                label_money.text = count.ToString();
                            }
                            else
                            {
                                grid.gameObject.SetActive(false);
                            }
                        }
                    }
                    else if (page > page_num)
                    {
                        // In this branch the "Label money" child is left as it is; only the range
                        // label is set.
                        if (index == 1)
                        {
                            Transform image_state = grid.transform.Find("lock");
                            image_state.gameObject.SetActive(true);
                            grid.SetGridState(false);

                            //设置 解锁图对应位置
                            Vector3 pos_temp = image_state.transform.localPosition;

                            //隐藏其它内容
                            Transform grid_image = grid.transform.Find("grid");
                            grid_image.gameObject.SetActive(false);

                            //调整碰撞器大小
                            BoxCollider col = grid.GetComponent<BoxCollider>();
                            col.center = new Vector3(150, 15, 0f);
                            col.size = new Vector3(390, 72, 1f);

                            //设置 解锁图对应位置
                            image_state.transform.localPosition = new Vector3(-grid.transform.localPosition.x, pos_temp.y, -1);

                            //设置解锁文字
                            UILabel label = image_state.transform.Find("Label grid").GetComponent<UILabel>();
                            string tempStr = (m_BagCount + 1).ToString() + "~" + (m_BagCount + LINE_COUNT).ToString();
                            label.text = Localization.Localize("unlock grid 0") + tempStr + Localization.Localize("unlock grid 1");

                        }
                        else
                        {
                            grid.gameObject.SetActive(false);
                        }
                    }
                }
            }
        }

        return true;
    }

    /// <summary>
    /// NGUI drop callback; it only logs the dropped object's name.
    /// </summary>
    void OnDrop(GameObject go)
    {
        Helper.Log("Drog object on sScrollPanel" + go.name);
    }

    /// <summary>
    /// Passes the end of a drag on to the parent view, if one was found in Start.
    /// </summary>
    public void OnReleaseDrag()
    {
        if (m_ParentView != null)
        {
            m_ParentView.onReleaseDrag();
        }
    }

    /// <summary>
    /// Puts an existing item into the first slot whose hasItem() is false, scanning in index order.
    /// Null slots are logged and skipped. Returns false for a null item or when no slot is free.
    /// </summary>
    public bool addDragItem(DragItem item)
    {
        if (item == null)
        {
            return false;
        }

        for (int i = 0; i < m_GirdList.Count; ++i)
        {
            if (m_GirdList[i] == null)
            {
                Helper.LogError("m_GridList has null Grid");
                continue;
            }

            if (m_GirdList[i].hasItem())
            {
                continue;
            }

            m_GirdList[i].Item = item;
            return true;
        }
        return false;
    }

    /// <summary>
    /// The sample item is cloned only once a free slot is found, so a full grid creates nothing and
    /// returns false.
    /// </summary>
    public bool addDragItem(string texturename, int userdata1, long userdata2, int userdata3, uint number)
    {
        for (int i = 0; i < m_GirdList.Count; ++i)
        {
            if (m_GirdList[i] == null)
            {
                Helper.LogError("m_GridList has null Grid");
                continue;
            }

            if (m_GirdList[i].hasItem())
            {
                continue;
            }

            // create new item
            DragItem item =
                (DragItem)GameObject.Instantiate(m_SampleDragItem);
            // The clone is not renamed to "dragobject N", so ChangeDragitem cannot find items
            // added this way.
            item.transform.parent = m_SampleDragItem.transform.parent;
            item.transform.localScale = m_SampleDragItem.transform.localScale;

            // put t;his item to grid
            m_GirdList[i].Item = item;

            // The texture is set by a coroutine run on this panel, so it may finish after this
            // method returns, and it stops if this panel's GameObject is deactivated or destroyed.
            StartCoroutine(item.setTexture(texturename));

            item.setUserData(userdata1, userdata2, userdata3);

            item.ObjectNumber = number;

            return true;
        }
        
        return false;
    }

    /**
     * 在滚动区域插入 item
     *  判断 该处 是否已有dragitem，如果没有的话，就再里面添加一个
     * */
    public bool InsertDragItem(int gridindex, string texturename, int userdata1, long userdata2, int userdata3, uint number)
    {
        // Rejects an index past the end or an occupied slot. A negative index is not checked and
        // makes the List indexer throw ArgumentOutOfRangeException.
        if (gridindex >= m_GirdList.Count)
        {
            return false;
        }

        if (m_GirdList[gridindex].Item != null)
        {
            return false;
        }

        // create new item
        DragItem item =
            (DragItem)GameObject.Instantiate(m_SampleDragItem);
        // This name is the key ChangeDragitem searches for; each slot index gives one name.
        item.gameObject.name = "dragobject " + gridindex;

        item.transform.parent = m_SampleDragItem.transform.parent;
        item.transform.localScale = m_SampleDragItem.transform.localScale;

        // put t;his item to grid
        m_GirdList[gridindex].Item = item;

        StartCoroutine(item.setTexture(texturename));

        item.setUserData(userdata1, userdata2, userdata3);

        item.ObjectNumber = number;

        return true;
    }

    public void ForTest(GameObject go, bool state)
    {

    }

    /**
     * 在滚动区域插入 item
     *  判断 该处 是否已有dragitem，如果有的话，就改变 这个dragitem
     * */
    public bool ChangeDragitem(int gridindex, string texturename, int userdata1, long userdata2, int userdata3, uint number)
    {
        // Updates the texture, user data and number of an item made by InsertDragItem, in place.
        // It returns false if the index is past the list or no child has the expected name.
        // m_GirdList is not consulted or changed.
        if (gridindex >= m_GirdList.Count)
        {
            return false;
        }

        // Transform.Find searches the direct children of the sample's parent by name, so only
        // items still parented there are found, and the first match wins.
        Transform temp = m_SampleDragItem.transform.parent.transform.Find("dragobject " + gridindex);
        if (temp != null)
        {
            DragItem item = temp.GetComponent < DragItem>();
            item.gameObject.name = "dragobject " + gridindex;

            // The item already sits under this parent, having been found there; the scale is reset
            // to the sample's.
            item.transform.parent = m_SampleDragItem.transform.parent;
            item.transform.localScale = m_SampleDragItem.transform.localScale;

            StartCoroutine(item.setTexture(texturename));

            item.setUserData(userdata1, userdata2, userdata3);

            item.ObjectNumber = number;
        }
        else
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Finds the slot holding this exact item and clears its Item. No Destroy is called here, and
    /// false means no slot held it.
    /// </summary>
    public bool RemoveItem(DragItem item)
    {
        if(item == null)
        {
            return false;
        }

        for(int index = 0; index < m_GirdList.Count; index ++)
        {
            if(m_GirdList[index] == null)
            {
                Helper.LogError("m_GridList has null Grid");
                continue;
            }

            if(m_GirdList[index].Item == item)
            {
                // Only the first matching slot is cleared; the scan stops here.
                m_GirdList[index].Item = null;

                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Returns the list index of the first slot whose Item is null, skipping null slots, to match
    /// what InsertDragItem accepts.
    /// </summary>
    public int getFirstFreeGrid()
    {
        for (int i = 0; i < m_GirdList.Count; ++i)
        {
            if (m_GirdList[i] == null)
            {
                Helper.LogError("m_GridList has null Grid");
                continue;
            }

            if (m_GirdList[i].Item == null)
            {                
                return i;
            }
        }

        // -1 means every slot holds an item or the list is empty.
        return -1;
    }
}
