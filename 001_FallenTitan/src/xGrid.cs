/*
 * Holds a single cell of an xScrollPanel, which keeps at most one xDragItem. The Item setter moves
 * an item into the cell and keeps the item's Grid reference in step, clearing the item's previous
 * grid. OnDrop accepts a drop only while the flag set by SetGridState is true and the cell is
 * empty. An outfit item is unequipped through the bag model and destroyed, and a bag item is
 * placed here after the scroll view is told. Drags on an empty part of the cell are passed to the
 * parent panel for scrolling.
 */
using UnityEngine;
using System;

///
/// The child item.(Popular scroll view cell)
///每一个Gird相当于一个管理者，包含了描述，svroll panel,index,position的信息，其中index标记，posion标记，通过管理者的得到信息并抽象
///xgrird只能用于进入者的交互，获得数据等工作.
public class xGrid : MonoBehaviour
{
    //网格尺寸
    private int m_Size;
    //指引到所属的 xScrollPanel 对象
    private xScrollPanel m_ScrollPanel;

    private bool m_IsDrag;
    //指向物品
    private xDragItem m_DragItem;

    /// <summary>
    /// Index within the current panel page, and ViewGridIndex adds the page offset to it.
    /// </summary>
    public int m_GridIndex ;

    /// <summary>
    /// Drops are accepted only while this is true.
    /// </summary>
    private bool locked;
    private BaseModel localmodel;


    public xScrollPanel ParentScrollPanel {
        get { 
			
				return m_ScrollPanel; 
			
			}
    }

    public int Size {
        get { 
				return m_Size; 
			}
        set 
            { 
				m_Size = value; 
			}
    }

    /// <summary>
    /// 格子的索引
    /// </summary>
    public int Index {
        get { 
				return m_GridIndex; 
			}
        set { 
				m_GridIndex = value; 
			}
    }

    public int ViewGridIndex    {
        get {
                // Panel Index 2 with 3 rows and 4 columns, for grid 5, gives 5 + 2 * 12 = 29.
                return m_GridIndex + m_ScrollPanel.Index * m_ScrollPanel.RowCount * m_ScrollPanel.ColumnCount;
            }
    }

    public xDragItem Item {
        get { 
				return m_DragItem; 
			}
        set {
				m_DragItem = value;
				if (m_DragItem != null)
                {
					m_DragItem.gameObject.SetActive(true);
					// The item becomes a sibling of the grid under the grid's parent, not a child
					// of the grid.
					m_DragItem.transform.parent = this.transform.parent;

					////DragItem 和 Grid 的交换物品的关系
					if (m_DragItem.Grid != null && m_DragItem.Grid.Item != null)
                    {
						m_DragItem.Grid.Item = null;
                    }
					m_DragItem.Grid = this;
					Vector3 pos = this.transform.localPosition;
					// The item takes the grid's position, with z one lower than the grid's.
					m_DragItem.transform.localPosition = new Vector3(pos.x,pos.y,pos.z-1);
                }
			}
    }

	public bool hasItem()
    {
			return m_DragItem != null;
    }

    // Use this for initialization
    void Start()
    {
        ModelManager.GetModelManager();
        localmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);

        m_ScrollPanel = NGUITools.FindInParents<xScrollPanel>(gameObject);
        m_IsDrag = false;
        // Start clears the item reference, so Item must be assigned after Start has run.
        m_DragItem = null;
        if(m_ScrollPanel == null) {
            Helper.LogError("xGrid can not find parent xscrollpanel ");
        }
    }

    // Update is called once per frame

    void Update()
    {
    }

    void OnDrop(GameObject obj) {
        if (!getgridstate)
        {
            return;
        }
		// A grid that already holds an item refuses the drop, so items are not swapped here.
		if(Item != null)
		{
			return;
		}

		xDragItem item = obj.GetComponent<xDragItem>();
		if (item == null)
		{
			ForOutfitDragItem outfit = obj.GetComponent<ForOutfitDragItem>();
			if (outfit == null)
			{
				return;
			}
            Transform parentobject= outfit.transform.parent;
            // The outfit item is moved under this grid before its slot number is read from the
            // parent it just left.
            outfit.transform.parent =this.gameObject.transform;
            outfit.transform.localPosition = new Vector3(0,0, -1);
            packobject unset_item = new packobject();
            // The slot number is the single character after the last space in the old parent's
            // name.
            int firstindex = parentobject.gameObject.name.LastIndexOf(" ");
            unset_item.m_grid = Convert.ToInt32(parentobject.gameObject.name.Substring(firstindex + 1, 1));
            unset_item.m_GMID = outfit.UserData2;
            if(outfit.UserData3==-1)
            {
                localmodel.notifyfunction("SendUninstallEquipmentMsg",unset_item);
            }
            else
            {
                localmodel.notifyfunction("sendUnequipMsg", unset_item.m_grid);
            }
            //UnityEngine.Object.DestroyObject 不会马上销毁 加快运行流程.
            UnityEngine.Object.DestroyImmediate(outfit.gameObject);
			return;
		}

        // Removes the dropped item's spring, so it is not pulled back to where the drag began.
        zSpringPanel sp = obj.GetComponent<zSpringPanel>();
        if(sp != null) {
            UnityEngine.Object.Destroy(sp);
        }
       
        // The scroll view is told about the move before Item reassigns the item to this grid.
        if (m_ScrollPanel!=null && m_ScrollPanel.ScrollView!=null)
        {
            m_ScrollPanel.ScrollView.OnMoveDragItem(item, this);
        }
        Helper.LogError(this);
        Item = item;
        Helper.Log("Drog object on grid" + obj.name);

    }

    void OnPress(bool isDown)
    {
          
        // Panel drag release is forwarded only when this grid itself was dragged, so that a plain
        // press does nothing.
        if(m_IsDrag && !isDown && m_ScrollPanel != null)
        {
			m_ScrollPanel.OnReleaseDrag();
        }
        m_IsDrag = false;
    }
    void OnDrag(Vector2 dlea) {
        m_IsDrag = true;
        if(m_ScrollPanel != null) {
            m_ScrollPanel.OnDrag(dlea);
        }

    }

    public void SetGridState(bool state)
    {
        locked = state;
    }
    public bool getgridstate
    {
        get
        {
            return locked;
        }
    }
  
 

}
