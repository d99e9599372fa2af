/*
 * Lets an outfit item icon be dragged with NGUI press and drag events. OnDrag moves the object
 * under m_DragRootObject and follows the pointer. A release then returns it to its OutfitGrid, or
 * reports a click to the parent OutfitView if no drag happened. m_isDrag carries that distinction
 * between the two events, and both m_DragRootObject and Grid must be set from outside before
 * dragging. The component also stores three user-data values and can load its icon through the
 * setTexture coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using FallenTitan;
using UnityEngine;
using PBMessage;

public class ForOutfitDragItem : MonoBehaviour
{
    private bool m_isDrag;
    private int m_userdata1;
    private long m_userdata2;
    private int m_userdata3;
    private OutfitGrid m_Grid;

    private UITexture m_ico;
    public OutfitGrid Grid
    {
        get { return m_Grid; }
        set { m_Grid = value; }
    }
    //////////  m_DragRootObject需要设置外部提供
    public GameObject m_DragRootObject;          
    public GameObject SetRootObject
    {
        get { return m_DragRootObject; }
        set { m_DragRootObject = value; }
    }
    public int UserData1
    {
        get { return m_userdata1; }
        set { m_userdata1 = value; }
    }
    public long UserData2
    {
        get { return m_userdata2; }
        set { m_userdata2 = value; }
    }
    public int UserData3
    {
        get { return m_userdata3; }
        set { m_userdata3 = value; }
    }

    void Awake()
    {
        m_isDrag = false;
        // Awake only logs a missing root object or icon and keeps running, so a drag without a
        // root object fails later in onBeginDragItem.
        m_ico = GetComponentInChildren<UITexture>();
        //////////  m_DragRootObject需要设置外部提供
        if (m_DragRootObject == null)
        {
            Helper.LogError("DragRootObject is null ;");
            return;
        }
        if (m_ico == null)
        {
            Helper.LogError("dragitem can not find child UITexture");
            return;
        }
    }

    // Use this for initialization
    void Start () 
    {   
		// Opens game.db through LocalConifg on every Start; a failure is only logged.
		LoadDataFromDB();               
        ModelManager.GetModelManager();
	}

    //加载外部数据库
    private bool LoadDataFromDB()
    {
        bool ret = FallenTitan.LocalConifg.getInstance().open("game.db");
        if (!ret)
        {
            Helper.LogError("open database failed");
        }
        return ret;
    }
    // Update is called once per frame
    void Update () 
    {   

    }

    //拖动
    void OnPress(bool isdown)
    {
        // A release after a drag first returns the item to its grid.
        if (!isdown && m_isDrag)
        {
            onReleaseDrag();
        }
        if (!isdown)
        {
            BoxCollider box = this.GetComponent<BoxCollider>();
            if (box != null)
            {
                // The collider is re-enabled on every release, undoing the disable done when a
                // drag began.
                box.enabled = true;
            }
            // A press and release with no OnDrag between them counts as a click.
            if (!m_isDrag)
            {
                OutfitView view = NGUITools.FindInParents<OutfitView>(gameObject);
                if (view == null)
                {
                    return;
                }
                view.onClick(this);
            }
        }
        // Reset on every press change, including press-down, so each gesture starts as a non-drag.
        m_isDrag = false;
    }
    void OnDrag(Vector2 dlea)
    {

        // The screen delta is divided by the scene scale; a delta of (20, 10) at screenScale 2
        // moves the item by (10, 5). onBeginDragItem runs on every drag event, not just the first.
        dlea /= FTSceneManager.screenScale;
        onBeginDragItem();
        m_isDrag = true;
        onDragItem(dlea);

    }

    private void onBeginDragItem()
    {
        BoxCollider box = this.GetComponent<BoxCollider>();
        if (box != null)
        {
            // With its own collider off, the item no longer blocks hits on the objects beneath the
            // pointer while it is carried.
            box.enabled = false;
        }
        transform.parent = m_DragRootObject.transform;
        Vector3 pos = transform.localPosition;
        // z = -10 places the dragged item ahead of the slots at z = -1 used by ForEquip.
        pos.z = -10;
        transform.localPosition = new Vector3(pos.x, pos.y, pos.z);
        // Lets NGUI widgets under the new parent pick up the reparenting.
        NGUITools.MarkParentAsChanged(transform.parent.gameObject);

        if (m_ico != null)
        {
            m_ico.shader = Shader.Find("Unlit/Transparent Colored");
        }
    }

    private void onReleaseDrag()
    {
        // 释放拖拽
        onReleaseDragItem();

    }
    //拖动物体
    private void onDragItem(Vector2 dlea)
    {   
        transform.localPosition += (Vector3)dlea;
    }   

    private void onReleaseDragItem()
    {   
        UITexture ico = m_ico;
        // Requires Grid to be set; the item is placed at the grid's origin.
        transform.parent = m_Grid.transform;
        transform.localPosition = new Vector3(0, 0, 0);

        if (ico != null)
        {                   
            // 强制刷新这个Sprite
            Texture temp = ico.mainTexture;
            // Clearing and reassigning the same texture makes the widget re-register it after the
            // reparent.
            ico.mainTexture = null;
            ico.mainTexture = temp;

            if (ico != null)
            {
                ico.shader = Shader.Find("Unlit/Transparent Colored");
            }
        }
    }

    void OnDrop(GameObject go)
    {

    }

    public IEnumerator setTexture(string texturename)
    {
        if (m_ico !=null )
        {
            PakFileManager pFileManger = PakFileManager.getInstance();
            if (pFileManger == null)
            {
                yield return 0;
            }

            TextureHolder holder = new TextureHolder ();
            // Waits for the pak loader coroutine to fill holder before assigning its texture.
            yield return StartCoroutine(pFileManger.getTextureFromPak(texturename, holder));
            m_ico.mainTexture = holder.m_Texture;
        }
        yield return 0;
    }
    /// <summary>
    /// Sets all three user-data values at once, the same fields the UserData properties expose.
    /// </summary>
    public void setUserData(int data1,long data2,int data3)
    {
        m_userdata1 = data1;
        m_userdata2 = data2;
        m_userdata3 = data3;
    }

}
