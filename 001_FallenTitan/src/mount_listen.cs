/*
 * Shows the items of one shop kind as pages of six in a scroll view. Start fetches the shop model
 * and hooks item clicks. Setting the static is_update flag makes the next Update reset the scroll
 * position, register this object for the onShopObjectChange callback and ask the model for items
 * of m_ShopKindType. When the kind arrives, a coroutine rebuilds the pages, refills them and
 * strips the UIPanel components under this object. Update uses model and m_View directly, so the
 * shop model has to exist before is_update is set.
 */
using System.Collections;
using ZalveFen;
using UnityEngine;
using FallenTitan;

public class mount_listen : MonoBehaviour {
    /// <summary>
    /// Items per page; the page count and the ranges in OnPageChange derive from it.
    /// </summary>
    private const int onePage_num = 6;
	public zScrollView m_View;
    private BaseModel model;

    private zDragItem item;
    /// <summary>
    /// 当这个值为true的时候刷新放坐骑商店的界面
    /// </summary>
    public static bool is_update;
	// Use this for initialization
	void Start () {
        bool ss = ModelManager.GetModelManager().CheckModelByName(Model_Type.Model_Shop);
        if (ss)
        {
            model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Shop);
        }
        // Without the shop model, the view is not set up and no click handler is attached.
        if (model == null) return;
        if (m_View == null)
            m_View = this.gameObject.GetComponentInChildren<zScrollView>();
        // Starts with one empty page until a refresh sets the real count.
        m_View.changePageCount(1);
        m_View.ClickItemFuns += onClickItem;
        
	}

    /// <summary>
    /// 商店的类型
    /// 含义见ShopType的属性
    /// </summary>
    public static int m_ShopKindType = 0;
    
	// Update is called once per frame
	void Update () {
        if (is_update == true)
        {
            if (m_View.m_ParentScrollPanel != null)
            {
                // Moves the scroll panel back to its origin so a refreshed list is shown from the
                // start.
                m_View.m_ParentScrollPanel.transform.localPosition = Vector3.zero;
            }
           
            model.RegisterViewObject("onShopObjectChange", this.gameObject);
            
            // Requests the current kind with bounds 0 and 12, which is two pages of six.
            FlashShopObject fso = new FlashShopObject(m_ShopKindType, 0, 12);
            model.notifyfunction("flashKind", fso);
            is_update = false;
        }
	}

    /// <summary>
    /// 商店物品改变的时候通知刷新
    /// </summary>
    /// <param name="pKind"></param>
    private void onShopObjectChange(ShopKind pKind) {
        
        // The callback may carry a different kind. The matching kind is looked up by id, and the
        // refresh is dropped if none exists.
        if (pKind.m_KindID != m_ShopKindType)
            pKind = pKind.getShopKindByID(m_ShopKindType);
        if (pKind == null) return;

        StartCoroutine(flashShopObject(pKind));


    }

    /// <summary>
    /// 商城类型刷新
    /// </summary>
    /// <param name="pKind"></param>
    private System.Collections.IEnumerator flashShopObject(ShopKind pKind) {
       
        int length = pKind.getShopObjectCount();
        int page;
        // The page count is the length divided by six, rounded up, with at least one page: 13
        // items give 12 / 6 = 2 plus 1 for the remainder, so 3 pages, and 0 to 6 items give 1.
        if (length > onePage_num) {
            int surplus = length % onePage_num;
            page = (length - surplus) / onePage_num;
            if (surplus > 0) {
                
                page++;
            }
        } else {
            page = 1;
        }
      

        m_View.DeleteAllPage();
        m_View.changePageCount(page);


        // Items are appended in index order; null entries are skipped.
        for (int i = 0; i < pKind.getShopObjectCount(); i++)
        {
            ShopObject ptemobject = pKind.getShopObjectByIndex(i);
            if (ptemobject != null)
            {
                m_View.AddDragItemToBack(ptemobject, ScreenType.Z_mount, 1);
            }
        }
        // Removes every UIPanel on this object and below, including any on the newly added items.
        DeleteUIpanel();
        
        int v_page = m_View.PageCount - 1;
        if (v_page < 0) {
            yield return 0;
        }
        m_View.Views[v_page].HideGrid_NoWork(false);
        yield return 0;
    }

    /// <summary>
    /// 销毁掉ZScrollView中的UIPanel组件
    /// </summary>
    private void DeleteUIpanel() {
        UIPanel[] ppanel = this.gameObject.GetComponentsInChildren<UIPanel>();
       
        for (int i = 0, length = ppanel.Length; i < length; ++i) {
            UIPanel v_panel = ppanel[i];
            if (v_panel != null)
                Destroy(v_panel);
        }
    }



    /// <summary>
    /// 获取物品坐骑总数，动态分页面
    /// </summary>
    /// <returns></returns>
    private void OnPageChange(int page) {
        // Asks for more items only when the loaded count exactly fills the pages: at page 2 with
        // 12 items it requests bounds 12 and 18, and with 11 items it requests nothing.
        int v_allcount = ShopModle.m_Kinds.getShopKindByID(m_ShopKindType).getShopObjectCount();
        int v_count = page *onePage_num;
        if (v_count != v_allcount) return;
        //广播 调用回调函数
        if (page >= 2) {
            FlashShopObject fso = new FlashShopObject(m_ShopKindType, 6 * page, 6 * (page + 1));
            model.notifyfunction("flashKind", fso);
        }
    }

	#region 拖拽物体的函数回调
	private void onChangeItem(zDragItem item1, zDragItem item2)
	{
	}

	private void onMoveItem(zDragItem item, zGrid grid)
	{
      
	}
	private void onClickItem(zDragItem item)
	{
        // Keeps the clicked item for OnClickBuy, which returns early while nothing has been
        // clicked.
        this.item = item; 
        Helper.Log("onclick: typeId:" + item.ShopObj.m_itemtypeid);
	}

    private void OnClickBuy()
    {
        if (item == null) return;
    }
	#endregion
}

/// <summary>
/// 这个类类似于原来关节点那里的Popup.cs,作用在于窗口出现在最合理的坐标
/// </summary>
public class PopupMethods
{
    private PopupMethods() { }
    private static PopupMethods popup = null;
    /// <summary>
    /// Single shared instance created on first use; the constructor is private.
    /// </summary>
    public static PopupMethods GetInternal()
    {
        if (popup == null)
            popup = new PopupMethods();
        return popup;
    }

    /// <summary>
    /// Changes now in place through ref and returns it, with z fixed at -50.
    /// </summary>
    public Vector3 GetPostion(int depth, Vector3 mSize, Vector3 popupSize, ref Vector3 now)
    {
        // 坐标点未 UI的格子位置，也即窗口所对的菜单按钮位置
        now.z = -50;
        // If the popup placed right of now would reach half the screen width, it shifts left by
        // half the popup width plus half the menu width, otherwise right by the same amount;
        // popupSize.x 200 and mSize.x 100 give a shift of 150.
        float right = now.x + popupSize.x + mSize.x;
        float addx = popupSize.x / 2 + mSize.x / 2;
        if (right >= Screen.width / 2)
        {
            now.x = now.x - addx;
        }
        else
        {
            now.x = now.x + addx;
        }
        return now;
    }


    public Vector3 GetPostionCenter(int depth, Vector3 mSize, Vector3 popupSize, ref Vector3 now)
    {
        now.z = -50;
        float right = now.x + popupSize.x + mSize.x;
        float top = now.y + popupSize.y + mSize.y;

        float addx = popupSize.x / 2 + mSize.x / 2;
        if (right >= Screen.width / 2)
        {
            now.x = now.x - addx;
        }
        else
        {
            now.x = now.x + addx;
        }

        // The new y ignores now.y: a popup whose top would pass half the screen height goes to 0,
        // otherwise to (Screen.height / 2 - popupSize.y / 2) / 2, so height 720 and popup height
        // 200 give (360 - 100) / 2 = 130.
        if (top >= Screen.height / 2)
            now.y = 0f;
        else
            now.y = (Screen.height / 2 - popupSize.y / 2)/2;
        
        return now;
    }

}
