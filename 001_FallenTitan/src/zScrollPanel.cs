/*
 * Lays out a RowCount by ColumnCount grid of zGrid slots cloned from a sample, fills them with
 * zDragItem clones, and passes drag deltas and releases up to the parent zScrollView. Start hides
 * both samples; initAllGrid must run before any add, insert, remove, lookup or hide call, since
 * those read m_GridList. The add methods take the first empty slot in row-major order, while
 * InsertDragItem targets one index. Each clones m_SampleDragItem, places it through zGrid.Item,
 * then fills it with one of the zDragItem.UpdateDate variants.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// x scroll panel.
/// 该组件主要用于初始化格子
/// </summary>
public class zScrollPanel : MonoBehaviour {
	//scrollview 的引用
	private zScrollView m_ParentView;
	//是否为拖动状态
	private bool m_isDrag;
	//该panel 的总格子
	//行数
	public int m_RowCount;
	//列数
	public int m_ColumnCount;
	//格子大小
	public int m_GridSiz;
	//附近+-GirdSize 的填空间隔
	public int m_paddingX;
	/// <summary>
	/// Vertical gap between rows, added to m_GridSiz for each row step down.
	/// </summary>
	public int m_paddingY;
	//刻度为单位 ，而非NGUI 宽高单位。行高应带到NGUI单位
	public Vector2 m_GridLeftTopPos;
	//需要设置此值为正确的格子（便于根据位置操作格子）
	public zGrid m_SampleGrid;
	public zDragItem m_SampleDragItem;
	//存放格子
	private List<zGrid> m_GridList;
	//格子索引
	private int m_PanelIndex;	

	//get or set
	public int Index{
		get{
			return m_PanelIndex;
		}
		set{
			m_PanelIndex = value;
		}
	}

	public int RowCount{
		get{
			return m_RowCount;
		}
		set{
			m_RowCount = value;
		}
	}

	public int ColumnCount{
		get{
			return m_ColumnCount;
		}
		set{
			m_ColumnCount = value;
		}
	}

	public zScrollView ScrollView{
		get{
			return m_ParentView;
		}
	}

	void Awake () {
	}
	public void HideGrid_NoWork(bool is_){
		for(int i = 0; i < m_GridList.Count;i++){
			zGrid grid_ = m_GridList[i];
			// Only empty slots are shown or hidden; occupied slots keep their state.
			if(grid_ != null && grid_.Item == null ){
				grid_.gameObject.SetActive(is_);
			}
		}
	}
	
	void Start () {
		//找到scollView 组建
		m_ParentView = NGUITools.FindInParents<zScrollView>(this.gameObject);
		//if can not find parent iscrollView
		if(m_ParentView == null) {
			Helper.LogError("xScroll Panel Start Failed can not find parent xScrollView");
		}
		//if can not find SampleGrid
		if(m_SampleGrid == null){
			Helper.LogError("xscroll panel start Failed can not find SampleGrid");
		}
		//if can not find SampleDragItem
		if(m_SampleDragItem == null){
			Helper.LogError("xScroll Panel Start Failed can not find SampleDragItem");
		}
		//if can not find RowCount 
		if(m_ColumnCount == 0 || m_RowCount == 0 || m_GridSiz == 0){
			// Zero sizes are only logged; Start carries on.
			Helper.LogError("xScroll Panel RowCount or ColumnCount or GridSize is zero .please set right value");
		}
		
		// The templates are deactivated and parked off to the side, so they are never seen or
		// touched.
		m_SampleGrid.gameObject.SetActive(false);
		m_SampleGrid.gameObject.transform.localPosition = new Vector3(1000f,1000f,0f);
		m_SampleDragItem.gameObject.SetActive(false);
		m_SampleDragItem.gameObject.transform.localPosition = new Vector3(1500f,1000f,0f);
		//not drag now
		m_isDrag = false;
	}
	//替换背包背景格子
	public void replace_GridBrack(string spriteName){
		for(int i = 0; i < m_GridList.Count; i++){
			zGrid grid_ = m_GridList[i] as zGrid;
			// Only occupied slots get the new sprite, and each slot needs a UISprite.
			if(grid_.Item != null){
				UISprite icon_sprite = grid_.transform.GetComponent<UISprite>();
				icon_sprite.spriteName = spriteName;
			}
		}
	}

	void Update () {
	}

	//获取大小按
	public Vector3 Size{
		get{
			BoxCollider tempBoxCollider = GetComponent<BoxCollider>();
			if(tempBoxCollider == null){
				Helper.LogError("Scroll View get Size error this View have not boxCollider Component");
				// A missing collider is logged and yields a zero size.
				return Vector3.zero;
			}
			return tempBoxCollider.size;
		}
	}

	//如果非拖动状态
	private void OnPress(bool isdown){
		if(!isdown){
			if(m_isDrag){
				OnReleaseDrag();
			}
			//standard by method {when press is false then isdrag will be false;}
			m_isDrag = false;
		}
	}
	//如果为拖动状态
	public void OnDrag(Vector2 delta){
		if(m_ParentView != null){
			m_ParentView.OnDrag(delta);
		}
		//state trans to drag state
		m_isDrag = true;
	}
	
	//设置Grid
	public bool initAllGrid(){
		// Creates a fresh slot list on every call. Without a BoxCollider it returns false and
		// leaves the list empty.
		m_GridList = new List<zGrid>();
		Vector3 m_GridInitPos = m_GridLeftTopPos;
		BoxCollider TBoxCollider = GetComponent<BoxCollider>();
		if(TBoxCollider == null){
			return false;
		}
		for(int row = 0; row < RowCount; row++){
			for(int col = 0; col < ColumnCount; col++){
				zGrid m_Grid = Instantiate(m_SampleGrid) as zGrid;
				m_Grid.gameObject.SetActive(true);
				m_Grid.transform.parent = m_SampleGrid.transform.parent;
				
				m_Grid.transform.localScale = m_SampleGrid.transform.localScale;
				
				// Example: top-left at (0,0), size 80, padding 10; row 1, column 2 lands at (180,
				// -90).
				float posX = m_GridInitPos.x + col * m_GridSiz + col * m_paddingX;
				float posY = m_GridInitPos.y - row * m_GridSiz - row * m_paddingY;
				
				m_Grid.gameObject.transform.localPosition = new Vector3(posX,posY,-1f);
				
				// Equals row*ColumnCount+col; for example, row 1, column 2 with 4 columns gives 6.
				m_Grid.Index = m_GridList.Count;
				m_Grid.name = m_Grid.name + "_" + row.ToString() + "_" + col.ToString();
				
				m_GridList.Add(m_Grid);
			}
		}

		return true;
	}

	
	//到达目标节点
	private void OnDrop(GameObject go){
	}
	
	//拖动物品状态修改为非拖动状态
	public void OnReleaseDrag(){
		if(m_ParentView != null ){
			m_ParentView.onReleaseDrag();
		}
	}
	
	//于某物品添加到一个格子中
	public bool addDragItem(zDragItem item){
		//物品为空则返回
		if(item == null){
			return false;
		}
		//循环格子列表
		for(int i  = 0; i < m_GridList.Count; i++){
			//假如格子为空
			if(m_GridList[i] == null){
				Helper.LogError("m_GridList has null Grid");
				continue;
			}
			if(m_GridList[i].hasItem()){
				continue;
			}
			m_GridList[i].Item = item;
			return true;
		}
		// Returns false when every slot is full and the item was not placed.
		return false;
	}
	/// <summary>
	/// 把SampleDragitem设置item需要的值，然后克隆设置到父格子上
	/// </summary>
	/// <returns><c>true</c>, if drag item was added, <c>false</c> otherwise.</returns>
	/// <param name="shopObj">Shop object.</param>
	/// <param name="type">Type.</param>
	/// <param name="number">Number.</param>
	public bool addDragItem(ShopObject shopObj,ScreenType type,uint number){
		for(int i  = 0; i < m_GridList.Count; i++){
			if(m_GridList[i] == null){
				Helper.LogError("m_GridList has null Grid");
				continue;
			}
			if(m_GridList[i].Item != null){
				continue;
			}
			zDragItem TempItem;
			// The clone is placed in its slot before its data is set, and UpdateDate runs last
			// because it reads the type and shopObj.
			TempItem = Instantiate(m_SampleDragItem) as zDragItem;
			TempItem.gameObject.name = "dragobject " + i.ToString();
			TempItem.transform.parent = m_SampleDragItem.transform.parent;
			TempItem.transform.localScale = m_SampleDragItem.transform.localScale;
			
			m_GridList[i].Item = TempItem;
			TempItem._type = type;
			TempItem.ObjectNumber = number;
			TempItem.ShopObj = shopObj;
			TempItem.UpdateDate();
			return true;
		}

		return false;
	}
	/// <summary>
	/// 在一个格子上插入物品
	/// </summary>
	/// <returns><c>true</c>, if drag item was inserted, <c>false</c> otherwise.</returns>
	/// <param name="gridindex">Gridindex.</param>
	/// <param name="shopObj">Shop object.</param>
	/// <param name="type">Type.</param>
	/// <param name="number">Number.</param>
	public bool InsertDragItem(int gridindex,ShopObject shopObj,ScreenType type,uint number){
		// Returns false for an index at or past the end, or when the slot already holds an item.
		if(gridindex >= m_GridList.Count){
			return false;
		}
		if(m_GridList[gridindex].Item != null){
			return false;
		}
		zDragItem TempItem;
		TempItem = Instantiate(m_SampleDragItem) as zDragItem;
		TempItem.gameObject.name = "dragobject " + gridindex.ToString();
		TempItem.transform.parent = m_SampleDragItem.transform.parent;
		TempItem.transform.localScale = m_SampleDragItem.transform.localScale;
		m_GridList[gridindex].Item = TempItem;
		TempItem._type = type;
		TempItem.ObjectNumber = number;
		TempItem.ShopObj = shopObj;
		TempItem.UpdateDate();

		return true;
	}

	/// <summary>
	/// Same placement as the overload above, but filled from a type id through UpdateDate_SecPro.
	/// </summary>
	public bool InsertDragItem(int gridindex,uint type ,bool is_checked){
		if(gridindex >= m_GridList.Count){
			return false;
		}
		if(m_GridList[gridindex].Item != null){
			return false;
		}
		zDragItem TempItem;
		TempItem = Instantiate(m_SampleDragItem) as zDragItem;
		TempItem.gameObject.name = "dragobject " + gridindex.ToString();
		TempItem.transform.parent = m_SampleDragItem.transform.parent;
		TempItem.transform.localScale = m_SampleDragItem.transform.localScale;
		m_GridList[gridindex].Item = TempItem;
		TempItem.obj_typeId = type;
		TempItem.Is_check = is_checked;
		TempItem.UpdateDate_SecPro();
		return true;
	}
	public bool addDragItem(uint typeId,long GMId ,string icon_path ,uint number){
		for(int i  = 0; i < m_GridList.Count; i++){
			if(m_GridList[i] == null){
				Helper.LogError("m_GridList has null Grid");
				continue;
			}
			if(m_GridList[i].hasItem()){
				continue;
			}
			zDragItem TempItem;
			TempItem = Instantiate(m_SampleDragItem) as zDragItem;
			TempItem.gameObject.name = "dragobject " + i.ToString();
			TempItem.transform.parent = m_SampleDragItem.transform.parent;
			TempItem.transform.localScale = m_SampleDragItem.transform.localScale;
			
			m_GridList[i].Item = TempItem;
			// The icon loads in a coroutine on this panel, so it may appear after this method
			// returns true.
			StartCoroutine(TempItem.setTexture(icon_path));
			TempItem.ObjectNumber = number;
			TempItem.obj_typeId = typeId;
			TempItem.obj_GMId = GMId;
			TempItem.UpdateDate_None();
			return true;
		}
		
		return false;
	}
	public bool RemoveItem(zDragItem item){
		if(item == null){
			return false;
		}
		for(int i  = 0; i < m_GridList.Count; i++){
			if(m_GridList[i] == null){
				Helper.LogError("m_GridList has null Grid");
				continue;
			}
			if(m_GridList[i].Item != item){
				continue;
			}
			// Clears only the first slot that holds the item; the item object itself is neither
			// destroyed nor moved.
			m_GridList[i].Item = null;
			return true;
		}
		return false;
	}
	/// <summary>
	///  get every grid and return  first which has no zDragItem(one item)
	/// </summary>
	/// <returns>The free grid.</returns>
	public int getFirstFreeGrid(){
		for(int i  = 0; i < m_GridList.Count; i++){
			if(m_GridList[i] == null){
				Helper.LogError("m_GridList has null Grid");
				continue;
			}
			if(m_GridList[i].Item != null){ continue; }
			return i;
		}
		// -1 means every slot is occupied.
		return -1;
	}
}
