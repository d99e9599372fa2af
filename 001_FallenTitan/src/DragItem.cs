/*
 * Makes one bag-grid item either draggable out of its scroll panel or a handle that scrolls that
 * panel, deciding which from the first drag delta. OnPress and OnDrag share m_isDrag, m_isDragItem
 * and m_direction. OnDrag sets them on the first movement, and OnPress on release ends the drag
 * or, if none happened, passes a click to the parent BagGridView. During an item drag the object
 * is reparented under m_DragRootObject with its collider off, then springs back into the panel on
 * release. OnDrop turns a dropped DragItem or ForOutfitDragItem into bag model notifications.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ZalveFen;

//拖拽
public class DragItem : MonoBehaviour
{
    /// <summary>
    /// Set by OnDrag and cleared at the end of OnPress, so a release can tell a drag from a plain
    /// click.
    /// </summary>
    private bool m_isDrag = false;  //允许拖动
    /// <summary>
    /// Chooses the drag mode: true moves this item, false forwards deltas to m_ScrollPanel; release
    /// uses the same flag.
    /// </summary>
    private bool m_isDragItem = false;  //拖动物体

    /// <summary>
    /// Captured in Awake so every release can put the scale back.
    /// </summary>
    private Vector3 m_oldScale;     //原始比例

    private BagGridPanel m_ScrollPanel;    //容器
    //坐标记录 返回原点
    private Vector3 m_BeginDragPos;          //开始拖拽的位置
    //这个类是通用的 实例化时 设置数据 比如 物品组ID 物品编号 等

    private int m_userdata1;
    /// <summary>
    /// Used by OnDrop of the target item: UserData2 is sent as the item's gmid and UserData3 is
    /// compared with BagType values.
    /// </summary>
    private long m_userdata2;
    private int m_userdata3;
    public BagGrid Grid
    {
        get { return m_Grid; }
        set { m_Grid = value; }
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

    private BagGrid m_Grid = null;
    private UITexture m_ico;

    /// <summary>
    /// Must be assigned in the inspector; Awake logs an error when it is null, and item drags
    /// reparent this object under it.
    /// </summary>
    public GameObject m_DragRootObject; //UIpanel挂载的物体
    private UILabel m_Lable;
    private uint m_Number;
    /// <summary>
    /// The count label is shown only for counts above 1, so 1 hides it and 3 shows "3".
    /// </summary>
    public uint ObjectNumber
    {
        get{ return m_Number;}
        set
        {
            m_Number = value;
            if (m_Number > 1)
            {
                m_Lable.gameObject.SetActive(true);
            }
            else
            {
                m_Lable.gameObject.SetActive(false);
            }

            if(m_Lable != null)
            {
                m_Lable.text = m_Number.ToString();
            }
        }
    }

    void Awake()
    {
        m_isDrag = false;
        m_isDragItem = false;

        // Recorded before any drag so OnPress can restore it on release.
        m_oldScale = this.transform.localScale;

        m_ico = GetComponentInChildren<UITexture>();
        // Expects a direct child named "Label" holding the UILabel.
        m_Lable = transform.Find("Label").GetComponent<UILabel>();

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
        if(m_Lable == null)
        {
            Helper.LogError("dragitem can not find child lable");
            return;
        }
    }
    // Use this for initialization
    void Start()
    {
        ModelManager.GetModelManager();
        // Cached here because OnDrag and item release call into this view directly.
        m_view = NGUITools.FindInParents<BagGridView>(this.gameObject);
        gmbag = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
        m_ScrollPanel = NGUITools.FindInParents<BagGridPanel>(this.gameObject);
        if (m_ScrollPanel == null)
        {
            Helper.LogError("xdragitem can not find parent xscrollpanel ");
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    //按下
    void OnPress(bool isdown)
    {
        // Reset on both press and release so the next drag's first delta decides the mode again.
        m_direction = false;
        if (isdown == false)
        {
            //结束拖拽
            if (m_isDrag)
            {
                // Runs before m_isDrag is cleared at the end, so release still sees which drag
                // mode was active.
                onReleaseDrag();
            }

            //还原比例
            this.transform.localScale = m_oldScale;

            //还原
            if (this.GetComponent<BoxCollider>() != null)
            {
                this.GetComponent<BoxCollider>().enabled = true;
            }

            //这时再处理 按下之后的行为
            if (m_isDrag == false)
            {
                //找到BagGridView  因为点击了容器里的某一项item
                BagGridView view = NGUITools.FindInParents<BagGridView>(this.gameObject);
                if (view == null)
                {
                    return;
                }

                //相当短的时间 点击    
                view.onClick(this);
            }
        }

        m_isDrag = false;
    }

    //拖动
    void OnDrag(Vector2 dlea)
    {
        // When the view reports open, the item itself may be dragged; otherwise every drag only
        // scrolls the panel.
        if (m_view.getisopen == true)
        {
            //假如没有点击，而处于按下状态的话才能拖拽
            if (m_direction == false)
            {
                // An item drag starts when horizontal movement exceeds a quarter-and-a-bit of
                // vertical: delta (3, 9) gives 3 > 9/4.5 = 2, an item drag, while (1, 9) gives 1 >
                // 2, false, a panel scroll.
                if (Mathf.Abs(dlea.x) > Mathf.Abs((dlea.y / 4.5f)))
                {
                    m_direction = true;
                    m_isDrag = true;
                    m_isDragItem = true;
                    onBeginDragItem();
                }
                else
                {
                    m_direction = true;
                    m_isDrag = true;
                    m_isDragItem = false;
                }

            }

            // After the first delta fixes the mode, all later deltas follow it until release.
            if (m_direction == true)
            {
                if (m_isDragItem)
                {
                    OnDragItem(dlea);
                }
                else
                {
                    OnDragScrollPanel(dlea);
                }
            }
        }            
            
        else
        {
            m_isDrag = true;
            m_isDragItem = false;
            OnDragScrollPanel(dlea);
        }          
        
    }
    //开始拖拽物体
    void onBeginDragItem()
    {
        m_isDragItem = true;
        // Stored in the scroll panel's local space before reparenting, so the spring on release
        // can return the item to this exact slot.
        m_BeginDragPos = this.transform.localPosition;  //记录下要返回的坐标

        if (this.GetComponent<BoxCollider>() != null)
        {
            this.GetComponent<BoxCollider>().enabled = false;
        }

        //物体 脱离scrollview
        this.transform.parent = m_DragRootObject.transform;
        // Reparenting keeps the world position, so localPosition is now in the root's space; only
        // z is changed, to -10.
        Vector3 pos = this.transform.localPosition;
        this.transform.localPosition = new Vector3(pos.x, pos.y, -10);
        // Tells NGUI that the widgets under this object now belong to a different parent panel.
        NGUITools.MarkParentAsChanged(this.transform.parent.gameObject);

        //修改texture shader的类型
        if (m_ico != null)
        {
            // Switched to the non-clipping shader while the item is outside the scroll panel;
            // release restores the SoftClip variant.
            m_ico.shader = Shader.Find("Unlit/Transparent Colored");
        }
    }

    //释放拖拽
    void onReleaseDrag()
    {
        //这里的m_drag 由另一个参数管理

        if (m_isDragItem)
        {
            //释放 物体
            onReleaseDragItem();
        }
        else
        {
            //释放ScrollPanel
            onReleaseScrollPanel();
        }


    }

    //拖拽 ScrollPanel  开始可以拖拽
    void OnDragScrollPanel(Vector2 dlea)
    {
        if (m_ScrollPanel != null)
        {
            m_ScrollPanel.OnDrag(dlea);
        }

    }

    //拖拽 物体
    void OnDragItem(Vector2 dlea)
    {
        //强制
        m_view.Move_dragitem = this.gameObject.GetComponent<DragItem>();

        // Converts the screen-pixel delta into UI local units, e.g. a (10, 4) delta at screen
        // scale 2 moves the item by (5, 2).
        dlea = dlea / FTSceneManager.screenScale;
        this.transform.localPosition += (Vector3)dlea;
    }

    //释放   
    void onReleaseDragItem()
    {
        // The view is told about the release before the item is reparented back into the panel.
        m_view.OnRelease(this);

        //物体 返回 scrollview
        zSpringPanel.Begin(this.gameObject, m_BeginDragPos, 13, new zSpringPanel.OnFinished(onSpringPanelFinsh));
        //容器中
        this.transform.parent = m_ScrollPanel.transform;
        // The spring started just above targets m_BeginDragPos with strength 13; its finish
        // callback removes the spring component.
        NGUITools.MarkParentAsChanged(m_ScrollPanel.gameObject);

        //修改texture shader的类型
        if (m_ico != null)
        {
            //必须刷新 egui 之前的对应texture的缓存 才管用
            if (m_ico != null)
            {
                Texture _tempTexture = m_ico.mainTexture;
                m_ico.mainTexture = null;
                m_ico.mainTexture = _tempTexture;
                m_ico.shader = Shader.Find("Unlit/Transparent Colored (SoftClip)");
            }
        }

    }

    //回到此位置后
    void onSpringPanelFinsh()
    {
        //还原
        zSpringPanel s = this.GetComponent<zSpringPanel>();
        if (s != null)
        {
            // Removes the finished spring so it does not keep acting on the item in later drags.
            Destroy(s);
        }
    }

    //可以做换装功能了
    void OnDrop(GameObject go)
    {
        // go is the object that was released over this item: either an outfit slot item or another
        // DragItem.
        ForOutfitDragItem t = go.GetComponent<ForOutfitDragItem >();
        if ( t== null )
        {
            DragItem drag_t = go.GetComponent<DragItem>();
            if (drag_t == null)
            {
                return;
            }
            if (drag_t.m_view.Bag_Storage == this.m_view.Bag_Storage)
            {
                return;
            }
            // Carries the dropped item's gmid and count to the bag model.
            StorageObject temp = new StorageObject();
            temp.m_gmid = drag_t.UserData2;
            temp.m_count = drag_t.ObjectNumber;
            //仓库到背包的操作
            if(drag_t.UserData3== (System.Convert.ToInt32(BagType.BT_Storage)))
            {
                // Items from the storage bag move to the bag, task items only show a prompt, and
                // any other source moves to storage.
                gmbag.notifyfunction("MoveToBag", temp);
            }
            else if (drag_t.UserData3 == (System.Convert.ToInt32(BagType.BT_Task)))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no move"));
            }
            else
            {
                gmbag.notifyfunction("MoveToStorage", temp);
            }
        }
        else
        {
            packobject tempobjectdata = new packobject();
            Transform temp = t.transform.parent;
            int index = temp.gameObject.name.LastIndexOf(" ");
            // Reads only the single character after the last space in the parent's name as the
            // grid index, e.g. "Slot 3" gives 3.
            tempobjectdata.m_grid = System.Convert.ToInt32( temp.gameObject.name.Substring(index + 1, 1));
            tempobjectdata.m_GMID = t.UserData2;
            // UserData3 of -1 sends the whole packobject; otherwise only the grid index is sent.
            if (t.UserData3 == -1)
            {
                gmbag.notifyfunction("SendUninstallEquipmentMsg", tempobjectdata);
            }
            else
            {
                gmbag.notifyfunction("sendUnequipMsg", tempobjectdata.m_grid);
            }
        }
    }

    //释放拖拽 ScrollPanel
    void onReleaseScrollPanel()
    {
        //释放
        if (m_ScrollPanel != null)
        {
            m_ScrollPanel.OnReleaseDrag();
        }
    }

    //设置物体图片
    public IEnumerator setTexture(string texturename)
    {
        if(m_ico != null)
        {
            PakFileManager pFileManger = PakFileManager.getInstance();
            if (pFileManger == null)
            {
                yield break;
            }
            TextureHolder holder = new TextureHolder();
            // Waits for the pak loader to fill the holder before the icon's texture is assigned.
            yield return StartCoroutine(pFileManger.getTextureFromPak(texturename, holder));
            m_ico.mainTexture = holder.m_Texture;

        }
        yield return 0;
    }

    public void setUserData(int data1, long data2, int data3)
    {
        m_userdata1 = data1;
        m_userdata2 = data2;
        m_userdata3 = data3;
    }

    /// <summary>
    /// True once the first drag delta has chosen between item drag and panel scroll.
    /// </summary>
    private bool m_direction;
    private BaseModel gmbag;

    public BagGridView m_view;
}
