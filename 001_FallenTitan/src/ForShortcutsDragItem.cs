/*
 * Lets a hotkey slot's item be dragged with NGUI pointer events and dropped on another slot.
 * OnDrag lifts the item under m_DragRootObject and moves it by the scaled pointer delta. Releasing
 * after a drag puts it back under m_Grid at the origin and turns its collider back on. OnDrop, on
 * the slot that receives the drop, reads slot numbers from parent names and asks the parent
 * HotKeyGrid to add a DragItem or swap two shortcuts.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using FallenTitan;

/// <summary>
/// 通过临时代码处理快捷栏的替换
/// </summary>
public class ForShortcutsDragItem : MonoBehaviour
{

    /// <summary>
    /// Set by each OnDrag and cleared on every press change, so a plain tap never runs the release
    /// path.
    /// </summary>
    private bool m_isDrag;
    private int m_userdata1;
    private int m_userdata2;
    private HotKeyGrid m_Grid;
    private UITexture m_ico;
    public GameObject m_DragRootObject;

    public HotKeyGrid Grid
    {
        get { return m_Grid; }
        set { m_Grid = value; }
    }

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
    public int UserData2
    {
        get { return m_userdata2; }
        set { m_userdata2 = value; }
    }


    void Awake()
    {
        m_isDrag = false;
        // The icon is looked up whether or not the drag root is set yet, so a root assigned after
        // creation still finds it.
        m_ico = GetComponentInChildren<UITexture>();
        // Only logs; onBeginDragItem reparents to this root, so it has to be set before the first
        // drag.
        if (m_DragRootObject == null)
        {
            Helper.LogError("DragRootObject is null ;");
            return;
        }
    }

    void Start()
    {
        LoadDataFromDB();
        ModelManager.GetModelManager();
        
    }

    bool LoadDataFromDB()
    {
        bool isOpen = LocalConifg.getInstance().open("game.db");
        if (isOpen == false)
        {
            Helper.LogError("open database failed");
        }
        return isOpen;
    }

    void Update()
    {

    }

    private void OnPress(bool isdown)
    {
        if (!isdown && m_isDrag)
        {
            onReleaseDrag();
        }
        if (!isdown)
        {
            BoxCollider box = GetComponent<BoxCollider>();
            if (box != null)
            {
                box.enabled = true;
            }
        }
        m_isDrag = false;
    }

    void OnDrag(Vector2 dlea)
    {
        // Pointer deltas arrive in screen pixels; dividing by the scene's screen scale turns them
        // into the local units added to localPosition.
        dlea /= FTSceneManager.screenScale;
        // Runs on every drag event, not once, so the reparenting and the z reset repeat throughout
        // the drag.
        onBeginDragItem();
        m_isDrag = true;
        onDragItem(dlea);

        return;
    }
    private void onBeginDragItem()
    {
        // With its own collider off, the dragged item is no longer the object under the pointer,
        // so the slot beneath can receive OnDrop.
        BoxCollider box = GetComponent<BoxCollider>();//关闭碰撞体
        if (box != null)
        {
            box.enabled = false;
        }
        this.transform.parent = m_DragRootObject.transform;
        Vector3 temp = this.transform.localPosition;
        temp.z = -10.0f;
        this.transform.localPosition = new Vector3(temp.x, temp.y, temp.z);//把层次调到最高
        NGUITools.MarkParentAsChanged(this.transform.parent.gameObject);
        if (m_ico != null)
        {
            m_ico.shader = Shader.Find("Unlit/Transparent Colored");
        }
    }

    private void onReleaseDrag()
    {
        onReleaseDragItem();
    }


    private void onDragItem(Vector2 dlea)//跟随手指
    {
        this.transform.localPosition += (Vector3)dlea;
    }

    private void onReleaseDragItem()//放开手指
    {
        UITexture tex = m_ico;
        // Returns to the slot at local zero; any swap is made by OnDrop on the target slot, not
        // here.
        this.transform.parent = m_Grid.transform;
        this.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
        if (tex != null)
        {
            Texture tempre = tex.mainTexture;
            // Setting null and then the old texture makes the widget register a change and redraw.
            tex.mainTexture = null;
            tex.mainTexture = tempre;
            if (m_ico != null)
            {
                tex.shader = Shader.Find("Unlit/Transparent Colored");
            }
        }
    }

    void OnDrop(GameObject go)
    {
        DragItem drag = go.GetComponent<DragItem>();
        if (drag == null)
        {
            ForShortcutsDragItem drags = go.GetComponent<ForShortcutsDragItem>();
            if (drags == null)
            {
                return;
            }
            // Slot index is the one character after the last space in the parent's name, minus
            // one: a name ending in " 3" gives 3 - 1 = 2.
            int fir_index = this.transform.parent.name.LastIndexOf(" ");
            int fir_this_id = Convert.ToInt32(this.transform.parent.name.Substring(fir_index + 1, 1)) - 1;
            int fir_index1 = go.transform.parent.name.LastIndexOf(" ");
            int fir_this_id1 = Convert.ToInt32(go.transform.parent.name.Substring(fir_index1 + 1, 1)) - 1;
            HotKeyGrid Hotgrid = transform.parent.GetComponent<HotKeyGrid>();
            // Source slot is passed first, this target slot second.
            Hotgrid.ExchangeShortcuts(fir_this_id1, fir_this_id);
        }
        else
        {
            int index = this.transform.parent.name.LastIndexOf(" ");
            int this_id = Convert.ToInt32(this.transform.parent.name.Substring(index + 1, 1)) - 1;
            HotKeyGrid Grid = transform.parent.GetComponent<HotKeyGrid>();
            Grid.addShortCut(drag, this_id);
            
        }
    }




    /// <summary>
    /// Coroutine: waits for the pak manager's texture coroutine to fill the holder, then assigns
    /// its texture; nothing happens if Awake found no icon.
    /// </summary>
    public IEnumerator setTexture(string texturename)
    {
        if (m_ico != null)
        {
            PakFileManager pFileManger = PakFileManager.getInstance();
            if (pFileManger == null)
            {
                yield return 0;
            }
            TextureHolder holder = new TextureHolder();
            yield return StartCoroutine(pFileManger.getTextureFromPak(texturename, holder));
            m_ico.mainTexture = holder.m_Texture;
        }
        yield return 0;
    }


    public void setUserData(int data1, int data2)
    {
        m_userdata1 = data1;
        m_userdata2 = data2;
    }







}
