/*
 * One slot of a zScrollPanel layout, holding at most one zDragItem. Swipes on the slot are
 * forwarded to the panel, so empty space still scrolls the list. Assigning Item moves an item onto
 * this slot and clears the item's previous slot.
 */
using UnityEngine;

/// <summary>
/// x grid.
/// 背景（格子）组件
/// </summary>
public class zGrid : MonoBehaviour {

	/*
	 * grip size 格子大小
	 */
	private int m_Size;
	//能获取grip各个属性的xscrollpanel 的引用
	private zScrollPanel m_ScrollPanel;
	//是否 处于拖动状态
	private bool m_IsDrag;	
	//物品
	private zDragItem m_DragItem;
	//格子 index
	public int m_GridIndex;
	//get 方法
	public zScrollPanel ParentScrollPanel{
		get{
				return m_ScrollPanel;
		}
	}
	public int Size{
		get{
				return m_Size;
		}
		set{
				m_Size = value;
		}
	}
	public int Index{
		get{
				return m_GridIndex;
		}
		set{
				m_GridIndex = value;
		}
	}
	/// <summary>
	/// Index across all panels. Example: panel 2, 3 rows by 4 columns, local index 5 gives 5 +
	/// 2*3*4 = 29. Needs m_ScrollPanel, which Start finds.
	/// </summary>
	public int ViewGridIndex{
		get{
				return m_GridIndex + m_ScrollPanel.Index * m_ScrollPanel.RowCount * m_ScrollPanel.ColumnCount ;
		}
	}
	public zDragItem Item{
		get{
				return m_DragItem;
		}
		set{
				m_DragItem = value;
				// Assigning null only clears the reference. Otherwise the item becomes a sibling
				// of the slot, is unlinked from its old slot and sits one unit nearer in z, so it
				// draws in front of the slot.
				if(m_DragItem != null){
						m_DragItem.gameObject.SetActive(true);
						m_DragItem.transform.parent = this.transform.parent;
						if(m_DragItem.Grid != null && m_DragItem.Grid.Item != null){
								m_DragItem.Grid.Item = null;
						}
						m_DragItem.Grid = this;
						Vector3 vs = this.transform.localPosition;
						
						//放格子里 把Item 位置放到所在格子
						m_DragItem.transform.localPosition = new Vector3(vs.x,vs.y,vs.z - 1f);
				}
		}
	}

	public bool hasItem(){
		return m_DragItem != null;
	}
	void Start () {
		//找到能获取grip各个属性的xscrollpanel 
		m_ScrollPanel = NGUITools.FindInParents<zScrollPanel>(this.gameObject);
		m_IsDrag = false;
		m_DragItem = null;
		//if can not find parent xscrollpanel
		if(m_ScrollPanel == null) {
			Helper.LogError("xGrid can not find parent xscrollpanel ");
		}
	}

	void Update () {
	}

	/// <summary>
	/// Raises the drop event.
	/// </summary>
	/// <param name="obj">Object.</param>
	void OnDrop(GameObject obj){
		// A drop on an occupied slot, or a drop of a non-item, is ignored. Otherwise the method
		// stops the spring and logs; it does not assign Item.
		if(Item != null){
			return;
		}
		zDragItem TObjItem = obj.GetComponent<zDragItem>();
		if(TObjItem == null ){
			return ;
		}
		
		zSpringPanel TSpringPanel = obj.GetComponent<zSpringPanel>();
		if(TSpringPanel != null){
			Destroy(TSpringPanel);
		}
		if(m_ScrollPanel != null && m_ScrollPanel.ScrollView != null){
		}
		Helper.Log("Drog object on grid" + obj.name);
	}
	
	//释放
	void OnPress(bool isDown){
		// Ends a panel scroll only when this slot itself saw a drag before the release.
		if(m_IsDrag && !isDown && m_ScrollPanel != null){
			m_ScrollPanel.OnReleaseDrag();
		}
		m_IsDrag = false;
	}

	//拖动
	void OnDrag(Vector2 dlea){
		//变成拖动状态
		m_IsDrag = true;
		//用于滑动滚动条
		if(m_ScrollPanel != null){
			m_ScrollPanel.OnDrag(dlea);
		}
	}
}
