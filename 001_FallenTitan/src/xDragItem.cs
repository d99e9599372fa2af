/*
 * Bag item cell that tells a long press from a quick press in order to choose between two kinds of
 * drag. A drag that begins more than 0.6 seconds after the press moves the item itself under
 * m_DragRootObject, and a quicker one scrolls the parent xScrollPanel. On release a moved item
 * springs back to its start position and returns to the panel, while a press with no drag is
 * passed to xScrollView as a click. OnDrop handles items dropped on this one: an outfit item sends
 * an unequip message through the bag model, and another xDragItem is reassigned through the grids'
 * Item setters.
 */
using UnityEngine;
using System;
using System.Collections;

public class xDragItem : MonoBehaviour
{
    private bool m_isPress;
    private bool m_isDrag;
    private bool m_isDragItem;
    
    /// <summary>
    /// Set on every press and every release. Update and OnDrag compare the time since then with 0.6
    /// seconds.
    /// </summary>
    private float m_PressLastTime;
	/// <summary>
	/// Scale captured in Awake, so the 1.2x long-press enlargement can always be undone on release.
	/// </summary>
	private Vector3	m_oldScale;

    private xScrollPanel	m_ScrollPanel;
    /// <summary>
    /// Local position at the start of an item drag, which is the target the spring returns the item
    /// to.
    /// </summary>
    private Vector3			m_BeginDragPos;
   
	private int m_userdata1;
    
	private long m_userdata2;
    
	private xGrid	m_Grid;
    
	private UITexture m_ico;

    /// <summary>
    /// Root object the item is moved under while it is dragged.
    /// </summary>

    public GameObject m_DragRootObject;
    private UILabel m_Lable;
    private BaseModel localmodel;


    private uint m_Number;

	public xGrid Grid	{
        get { return m_Grid; }
        set { m_Grid = value; }
    }
	public int UserData1	{
        get { return m_userdata1; }
        set { m_userdata1 = value; }
    }
	public long UserData2	{
        get { return m_userdata2; }
        set { m_userdata2 = value; }
    }
	public uint ObjectNumber	{
        get { return m_Number; }
        set { 
				m_Number = value;
				// Without a label only the number is stored. With a label, 0 or 1 hides it and 3
				// shows it with the text 3.
				if (m_Lable == null)
				{
					return;
				}
				if (m_Number <= 1)     //这是默认的装备数量关系,装备数量不大于1,那么没有显示,大于1才显示
                {
					m_Lable.gameObject.SetActive(false);
                }
				else	
                {
					m_Lable.gameObject.SetActive(true);
                }
                if (m_Lable != null)
                {
                    m_Lable.text = m_Number.ToString();
                }
            }
    }

    // Use this for initialization
    void Awake()
    {
		m_isPress = false;
		m_isDrag = false;
		m_isDragItem = false;
		m_oldScale = transform.localScale;
		m_PressLastTime = Time.realtimeSinceStartup;
        m_ico = GetComponentInChildren<UITexture>();
		m_Lable = GetComponentInChildren<UILabel>();

		// These early returns only skip the later checks' log messages, because nothing follows
		// them in Awake.
		if (m_DragRootObject == null)
		{
			Helper.LogError ("DragRootObject is null ;");
			return;
		}
		if (m_ico == null)
		{
			Helper.LogError ("dragitem can not find child UITexture");
			return;
		}
		if (m_Lable == null)
		{
			Helper.LogError ("dragitem can not find child lable");
			return;
		}
	}


	void Start() {

        ModelManager.GetModelManager();
        // The bag model is used by OnDrop to send uninstall and unequip messages.
        localmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
        m_ScrollPanel = NGUITools.FindInParents<xScrollPanel>(gameObject);

        if(m_ScrollPanel == null) {
            Helper.LogError("xdragitem can not find parent xscrollpanel ");
            return;
        }
    }
    // Update is called once per frame
    void Update()
    {
		// Enlarges the item 1.2x once it has been held for 0.6 seconds without dragging, as a sign
		// that the next drag will move the item.
		if (m_isPress && !m_isDrag && Time.realtimeSinceStartup - m_PressLastTime > 0.6f)
		{
			transform.localScale = m_oldScale * 1.2f;
		}
    }


    void OnPress(bool isdown) {
        m_isPress = isdown;
        m_PressLastTime = Time.realtimeSinceStartup;

        // Releasing ends whichever kind of drag OnDrag started.
        if(!isdown && m_isDrag) {
            onReleaseDrag();
        }

        if(!isdown) {
			transform.localScale = m_oldScale;
			// Turns the collider back on after onBeginDragItem disabled it for the drag.
			BoxCollider collider = GetComponent< BoxCollider>();
			if (collider != null)
			{
				collider.enabled = true;
			}

            // A release with no drag in between counts as a click and is passed to the enclosing
            // xScrollView.
            if(!m_isDrag) {
				xScrollView sv= NGUITools.FindInParents<xScrollView>(gameObject);
                if(sv == null) {
                    return;
                }
                sv.onClick(this);
            }
        }
        // Reset on both press and release, so every new press makes a fresh choice in OnDrag.
        m_isDrag = false;

    }

    void OnDrag(Vector2 dlea) {
        // The choice is made only on the first drag event of a press. With a press at 10.0 s, a
        // first drag at 10.8 s moves the item, but at 10.3 s it scrolls the panel.
        if(!m_isDrag) {
            if(Time.realtimeSinceStartup - m_PressLastTime > 0.6f) {
                onBeginDragItem();
            }
            else {
                m_isDragItem = false;
            }
        }

        m_isDrag = true;

        if(m_isDragItem) {
            onDragItem(dlea);
        }
        else {
            onDragScrollPanel(dlea);
        }
    }


    void onBeginDragItem() {
        m_isDragItem = true;
        m_BeginDragPos = this.transform.localPosition;

		// The collider is off while the item is carried under the pointer.
		BoxCollider collider = GetComponent< BoxCollider>();
		if (collider != null)
		{
			collider.enabled = false;
		}
        
        // Moving the item under the drag root takes it out of the scroll panel while it is
        // carried.
        transform.parent = m_DragRootObject.transform;

        Vector3 pos = this.transform.localPosition;
        pos.z = -5;


        // Lets NGUI know the item's parent changed, so its widgets are refreshed under the new
        // root.
        NGUITools.MarkParentAsChanged(this.transform.parent.gameObject);
		if ( m_ico != null)
		{
			// Switches to the shader without SoftClip for the drag, and onReleaseDragItem switches
			// back.
			m_ico.shader = Shader.Find("Unlit/Transparent Colored");
		}
    }

    void onReleaseDrag() {
        if(m_isDragItem) {
            onReleaseDragItem();
        }
        else {
            onReleaseScrollPanel();
        }
    }

    void onDragScrollPanel(Vector2 dlea) {
        if(m_ScrollPanel != null) {
            m_ScrollPanel.OnDrag(dlea);
        }
    }
    void onDragItem(Vector2 dlea) {
        this.transform.localPosition += (Vector3)dlea;
    }


    void onReleaseDragItem() {
        // Springs the item back to m_BeginDragPos with strength 13, and onSpringPanelFinsh runs
        // when the spring finishes.
        zSpringPanel.Begin(this.gameObject, m_BeginDragPos
			, 13f, new zSpringPanel.OnFinished(onSpringPanelFinsh));
       
         // The item returns under the scroll panel, which also needs MarkParentAsChanged.
         transform.parent =  m_ScrollPanel.transform ;
        NGUITools.MarkParentAsChanged(m_ScrollPanel.gameObject);
        UITexture texture = m_ico;
		if (texture != null)
		{
            // mainTexture is set to null and then back to the same texture before the clipped
            // shader is restored.
            Texture tmp = texture.mainTexture; 
            texture.mainTexture = null;
            texture.mainTexture = tmp;
            if (texture != null)
			{
				texture.shader = Shader.Find("Unlit/Transparent Colored (SoftClip)");
				
			}
		}
	
    }
    void onSpringPanelFinsh() {
        zSpringPanel sp = this.GetComponent<zSpringPanel>();
        // The spring component is removed once it finishes, so it does not keep acting on the
        // item.
        if(sp != null) {
            UnityEngine.Object.Destroy(sp);
        }
    }
    void onReleaseScrollPanel() {
        if(m_ScrollPanel != null) {
            m_ScrollPanel.OnReleaseDrag();
        }
    }

    void OnDrop(GameObject go) {
        xDragItem item = go.GetComponent<xDragItem>();
        if(item == null) {
            // When the dropped object is not an xDragItem, it is handled as an outfit item that is
            // being unequipped.
            ForOutfitDragItem outfit = go.GetComponent<ForOutfitDragItem>();
            if(outfit == null) {
                return;
            }
            packobject unset_item = new packobject();
            Transform parentobject = outfit.transform.parent;
            // The slot number is the single character after the last space in the outfit's parent
            // name, so a parent named Slot 3 gives 3. Only one digit is read.
            int firstindex = parentobject.gameObject.name.LastIndexOf(" ");
            unset_item.m_grid = Convert.ToInt32(parentobject.gameObject.name.Substring(firstindex + 1, 1));
            unset_item.m_GMID = outfit.UserData2;
            // When UserData3 is -1, the whole packobject is sent. Otherwise only the slot number
            // is sent.
            if (outfit.UserData3 == -1)
            {
                localmodel.notifyfunction("SendUninstallEquipmentMsg", unset_item);
                return;
            }
            localmodel.notifyfunction("sendUnequipMsg", unset_item.m_grid);
        }
        
        xScrollView scrollView = NGUITools.FindInParents<xScrollView>(gameObject);

        if(scrollView == null) {
            return;
        }
        Helper.LogError(scrollView.Bag_Storage);
        // Also called when item is null, after an unequip message; the method then returns right
        // after it.
        scrollView.OnChangeItem(item, this);
        if(item == null) {
            return;
        }
        // Stops the dropped item's spring, so it is not pulled back to its old drag start.
        zSpringPanel sp = item.gameObject.GetComponent<zSpringPanel>();
        if(sp != null) {
            sp.enabled = false;
            UnityEngine.Object.DestroyObject(sp);
        }


        xGrid tmp = item.Grid;
        xGrid tmp2 =this.m_Grid;

        // The xGrid.Item setter reparents and repositions each item and updates its Grid
        // reference, so the order of these two assignments matters.
        tmp.Item = this;
        tmp2.Item = item;

    }
   

    public IEnumerator setTexture(string texturename) {
        
            if(m_ico != null) {
                
                PakFileManager opm = PakFileManager.getInstance();
                if (opm == null)
                {
                    yield break;
                }

                TextureHolder holder = new TextureHolder();
                // Waits for the pak loader to fill holder before the texture is assigned. This
                // method is a coroutine and must be run with StartCoroutine.
                yield return StartCoroutine(opm.getTextureFromPak(texturename, holder));
               
                    m_ico.mainTexture = holder.m_Texture;
            
            }
        
        yield return 0;
    }

    public void setUserData(int data1, long data2) {
        m_userdata1 = data1;
        m_userdata2 = data2;
    }
}
