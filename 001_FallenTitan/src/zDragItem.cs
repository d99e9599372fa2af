/*
 * A cell widget in an NGUI scroll panel that tells a short tap, a swipe and a long-press drag
 * apart. OnPress records when the press began. If the pointer starts moving more than 0.6 seconds
 * after that, OnDrag reparents the item under m_DragRootObject and moves it with the pointer;
 * otherwise the motion goes to the enclosing zScrollPanel, so the list scrolls. On release, a
 * dragged item springs back and returns under the panel, and a press with no movement is reported
 * to the parent zScrollView as a click. The UpdateDate methods fill in the labels, icon and
 * buttons once zScrollPanel has placed the item in a slot.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// x drag item.
/// </summary>
public class zDragItem : MonoBehaviour {
	private bool m_isPress;
	private bool m_isDrag;
	/// <summary>
	/// Chosen once, at the first OnDrag of a gesture: true means the item itself moves, false means
	/// the panel scrolls.
	/// </summary>
	private bool m_isDragItem;
	/// <summary>
	/// Real time in seconds of the latest press change. It is compared against a 0.6 s threshold,
	/// and because it is real time, the threshold does not depend on Time.timeScale.
	/// </summary>
	private float m_PressLastTime;
	/// <summary>
	/// Captured in Awake. Update enlarges the item from this scale while it is held, and any
	/// release restores it.
	/// </summary>
	private Vector3 m_oldScale;
	private zScrollPanel m_ScrollPanel;
	/// <summary>
	/// Local position before reparenting; the spring animation returns the item here on release.
	/// </summary>
	private Vector3 m_BeginDragPos;
	private zGrid m_Grid;
	
	private UITexture m_ico;
	public GameObject m_DragRootObject;
	private UILabel m_price;
	private UILabel m_goodsName;
	private UILabel m_limit;
	public uint  number;
	public ScreenType type;
	private FilterMessage filter;
	private ShopObject shopObj;
	public uint obj_typeId;
	public long obj_GMId;
	private bool is_check;
	public bool Is_check {
		get{return is_check;}
		set{is_check = value; if(is_check){}}
	}
	//...get set method 
	public zGrid Grid{
		get{return m_Grid;}
		set{m_Grid =value;}
	}
	public ScreenType _type{
		get{
			return type;
		}
		set{
			type = value;
		}
	}
	public ShopObject ShopObj{get{return shopObj;}set{shopObj = value;}}
	public uint ObjectNumber{
		get{return number;}
		set{number=value;}
	}

	//Awake
	void Awake () {
		m_isPress = false;
		m_isDrag = false;
		m_isDragItem = false;
		m_oldScale = transform.localScale;
		m_PressLastTime = Time.realtimeSinceStartup;
		m_ico = GetComponentInChildren<UITexture>();
		// Requires a child named "limit" that carries a UILabel.
		m_limit = transform.Find("limit").GetComponent<UILabel>();
		filter = new FilterMessage();
		if(m_ico == null || m_limit == null)
		{
			return;
		}
		if(m_DragRootObject == null ){
			return;
		}
	}
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		//可被拖放元素放置的容器
		m_ScrollPanel = NGUITools.FindInParents<zScrollPanel>(gameObject);
		if( m_ScrollPanel == null){
			Helper.LogError("xdragitem can not find parent xscrollpanel ");
			return;
		}
	}
	
	//Update is called once per frame
	void Update () {
		// Holding for 0.6 s without moving scales the item to 1.2 times its size, for example from
		// 1 to 1.2, as a cue that a drag will now move the item.
		if(m_isPress && !m_isDrag && (Time.realtimeSinceStartup - m_PressLastTime) > 0.6f){
			this.transform.localScale = m_oldScale * 1.2f;
		}
	}

	/// <summary>
	/// Raises the press event.
	/// </summary>
	/// <param name="isdown">If set to <c>true</c> isdown.</param>
	void OnPress(bool isdown)
	{
		m_isPress = isdown;
		m_PressLastTime = Time.realtimeSinceStartup;
	
		// Runs before the reset below, so that onReleaseDrag can still read m_isDragItem and
		// choose between the item spring-back and the panel release.
		if(!isdown && m_isDrag){
			onReleaseDrag();
		}

		if(!isdown){
			transform.localScale = m_oldScale;
			// Re-enables the collider that onBeginDragItem switched off, so the item receives
			// touches again.
			BoxCollider TBoxCollier = GetComponent<BoxCollider>();
			if(TBoxCollier != null){
				TBoxCollier.enabled = true;
			}
			//if not drag checked
			if(!m_isDrag){
				zScrollView parent = NGUITools.FindInParents<zScrollView>(this.gameObject);
				if(parent == null){
					return;
				}
				else{
					parent.onClick(this);
				}
			}
		}
		// Cleared on both press and release, so every gesture starts out undecided.
		m_isDrag = false;
	} 
	/// <summary>
	/// Raises the drag event.
	/// </summary>
	/// <param name="dlea">Dlea.</param>
	void OnDrag(Vector2 dlea)
	{
		// Example: pressed at t=10.0; a first move at 10.7 is past 0.6 s, so the item drags, while
		// a first move at 10.3 makes the panel scroll. Later deltas skip this check because
		// m_isDrag stays true until release.
		if(!m_isDrag){
			if((Time.realtimeSinceStartup - m_PressLastTime) > 0.6f){
			      onBeginDragItem();
			}else{
				m_isDragItem = false;
			}
		}
		
		m_isDrag = true;
		if(m_isDragItem){
			onDragItem(dlea);
		}
		else{
			//滑动滚动框
			onDragScrollPanel(dlea);
		}
	}
	private void onBeginDragItem(){
		m_isDragItem = true;
		m_BeginDragPos = this.transform.localPosition;
		// The collider is turned off so that the pointer ray can reach whatever lies under the
		// dragged item.
		BoxCollider TBoxCollier = GetComponent<BoxCollider>();
		if(TBoxCollier != null){
			TBoxCollier.enabled = false;
		}
		
		// Moving the item under the drag root lets it leave the panel area while dragged.
		// m_DragRootObject must be assigned in the inspector.
		this.transform.parent = m_DragRootObject.transform;
		
		Vector3 TVec3 = this.transform.localPosition;
		TVec3.z = 0.0f;
		NGUITools.MarkParentAsChanged( transform.parent.gameObject );
		if(m_ico != null ){
			// Uses the unclipped shader while the item is outside the panel; onReleaseDragItem
			// switches it back to the SoftClip variant.
			m_ico.shader = Shader.Find( "Unlit/Transparent Colored" );
		}
		
	}
	private void onReleaseDrag(){
		if(m_isDragItem){
			onReleaseDragItem();
		}
		else{
			onReleaseScrollPanel();
		}
	}
	private void onDragScrollPanel(Vector2 dlea){
		if(m_ScrollPanel != null){
			m_ScrollPanel.OnDrag(dlea);
		}
	}
	private void onDragItem(Vector2 dlea){
		// The pointer delta is added directly to the local position under the drag root.
		this.transform.localPosition += (Vector3)dlea ;
	}
	private void onReleaseDragItem(){
		//恢复原来位置
		zSpringPanel.Begin(this.gameObject, m_BeginDragPos, 13f ,new zSpringPanel.OnFinished(onSpringPanelFinsh)) ;
		this.transform.parent = m_ScrollPanel.transform;
		NGUITools.MarkParentAsChanged(m_ScrollPanel.gameObject);
		//重画整个纹理
		UITexture m_Texture = m_ico;
		if(m_Texture != null)
		{
			Texture texture = m_Texture.mainTexture;
			// Clearing and then reassigning the texture makes the UITexture rebuild under its new
			// parent panel.
			m_Texture.mainTexture = null;
			m_Texture.mainTexture = texture;

			if(m_Texture != null){
				Shader m_shader = Shader.Find( "Unlit/Transparent Colored (SoftClip)" );
				m_Texture.shader = m_shader;
			}
		}
	}
	private void onSpringPanelFinsh(){
		// Removing the spring component lets a later drag start without a leftover animation.
		zSpringPanel m_SpringPabel = GetComponent<zSpringPanel>();
		if(m_SpringPabel != null){
			Destroy(m_SpringPabel);
		}
	}
	
	private void onReleaseScrollPanel(){
		if(m_ScrollPanel != null){
			m_ScrollPanel.OnReleaseDrag();
		}
	}
	//到达目标节点
	void OnDrop(GameObject go){

		// Runs when another item is dropped onto this one; drops of anything that is not a
		// zDragItem are ignored.
		zDragItem m_item = go.GetComponent<zDragItem>();
		 if(m_item == null){
						return ;
				}
	
		zScrollView m_ScrollView = NGUITools.FindInParents<zScrollView>(this.gameObject);
		if (m_ScrollView == null){
				return;
		}

		// Stops and removes the dropped item's spring, so it no longer animates.
		zSpringPanel m_SpringPabel = go.gameObject.GetComponent<zSpringPanel>();
		if(m_SpringPabel != null){
			m_SpringPabel.enabled = false;
			DestroyObject(m_SpringPabel);
		}
	}
	
	//set object  outlook pic
	public IEnumerator setTexture(string texturename)
	{	
		if(m_ico!=null)
		{
			PakFileManager pFileManger = PakFileManager.getInstance();
			if(pFileManger==null)
				yield return 0;
			
			TextureHolder holder = new TextureHolder();
			// The holder carries the loaded texture out of the loader coroutine, because an
			// iterator method cannot have out parameters.
			yield return StartCoroutine( pFileManger.getTextureFromPak(texturename,holder) );	
			
			m_ico.mainTexture = holder.m_Texture;
	        m_ico.shader = Shader.Find("Unlit/Transparent Colored");
		}
		yield return 0;
	}
	
	public void UpdateDate(){
		// Requires shopObj to be set and children named "price", "goodsName" and "no";
		// zScrollPanel calls this right after placing the item.
		m_price = transform.Find("price").GetComponent<UILabel>();
		m_goodsName = transform.Find("goodsName").GetComponent<UILabel>();
		m_goodsName.text = shopObj.s_color + shopObj.goodsName;
		m_price.text = shopObj.m_price.ToString();
		StartCoroutine(setTexture("icon/" + shopObj.m_objecticon));
		bool is_OK = filter.filterProfession(shopObj.m_prof);
        bool is_No = is_OK ? false : true;
        // Example: a limit of 5 with an allowed profession shows "x5" and appends "x5" to the
        // name. A limit of 1, or a profession the filter rejects, hides the limit label.
        if (shopObj.m_limit > 1 && is_OK) {
            m_limit.text = "x" + shopObj.m_limit.ToString();
            m_goodsName.text = m_goodsName.text + "x" + shopObj.m_limit.ToString();
        }
        else {
            m_limit.transform.gameObject.SetActive(false);
        }

        // The "no" marker is shown exactly when the profession filter rejects the item.
        transform.Find("no").gameObject.SetActive(is_No);
		
		// Fashion items get a try-on button (type 0) and a buy button (type 1); pet, mount and
		// Z_compre items get only a buy button (type 10); other types get no Fashion_Button.
		switch (type){
		case ScreenType.Z_compre:
		case ScreenType.Z_pet:
		case ScreenType.Z_mount:
			setPet();
			break;
		case ScreenType.Z_fashion:
			SetFashion();
			break;
		default:
			break;
		}
	}
	public void UpdateDate_None()
	{
		// The count is shown as "x3" only for counts above 1; otherwise the label is hidden.
		if(ObjectNumber > 1){
			m_limit.text = "x" + ObjectNumber.ToString();
		}
		else{
			m_limit.transform.gameObject.SetActive(false);
		}
	}
	public void UpdateDate_SecPro()
	{

		// Icon, colour and name all come from the Local_Type_Object entry for obj_typeId.
		string image_path = "icon/" + Local_Type_Object.getInstance().GetObj(obj_typeId).m_objecticon;
		string obj_color = Local_Type_Object.getInstance().GetObj(obj_typeId).s_color;

		StartCoroutine(setTexture(image_path));
		m_limit.gameObject.SetActive(false);
		string obj_name = Local_Type_Object.getInstance().GetObj(obj_typeId).m_name;
		StringChuli(ref obj_name);
		GameObject TB_name = transform.Find("name").gameObject;
		TB_name.SetActive(true);
		
		UILabel name_UL = TB_name.GetComponent<UILabel>();
		name_UL.text = obj_color + obj_name;

	}

	public void SetFashion(){
		GTUIImageButton TB_1 = transform.Find("try_on_button").GetComponent<GTUIImageButton>();
		if(TB_1 != null){
			Fashion_Button TB_null = TB_1.transform.gameObject.AddComponent<Fashion_Button>();
			TB_null.button_type = 0;
			TB_null.shopObj = shopObj;
		}
		GTUIImageButton TB_2 = transform.Find("buy_button").GetComponent<GTUIImageButton>();
		if(TB_2 != null){
			Fashion_Button TB_null = TB_2.transform.gameObject.AddComponent<Fashion_Button>();
			TB_null.button_type = 1;
			TB_null.shopObj = shopObj;
		}
	}
	public void setPet(){
		GTUIImageButton TB_2 = transform.Find("buy_button").GetComponent<GTUIImageButton>();
		if(TB_2 != null){
			Fashion_Button TB_null = TB_2.transform.gameObject.AddComponent<Fashion_Button>();
			TB_null.button_type = 10;
			TB_null.shopObj = shopObj;
		}
	}

	/// <summary>
	/// Names of 7 or more characters are cut to 6 and get "..." appended, so "Crimson Blade"
	/// becomes "Crimso..."; 6-character names stay unchanged.
	/// </summary>
	private void StringChuli(ref string names){
		if(names.Length >= 7){
			names =names.Substring(0,6);
			names = names + "...";
		}
	}
}
