/*
 * Fills a paged scroll view with the items of one shop kind and keeps a scroll bar in step with
 * it. Setting the static is_update makes LateUpdate clear the view and ask the shop model for the
 * first 18 items of m_ShopKindType. The model answers through onShopObjectChange, which adds any
 * missing pages and inserts only the items not yet shown. Later pages are requested nine items at
 * a time as the view pages forward. Clicking an item opens a confirm dialog and then a quantity
 * dialog, and the purchase is sent through the parent PublicResult.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ZalveFen;
using FallenTitan;

//奇货堂主面板
public class Public_Listen : MonoBehaviour
{	
    /// <summary>
    /// Items per page; also the step for paging requests and scroll-bar sizing.
    /// </summary>
    private const int   onePage_num = 9;
	public zScrollView m_View;
    private BaseModel  model;

    private zDragItem  item;
    public GameObject  popup_window;

    /// <summary>
    /// Static flag that other code sets to trigger a full reload on the next LateUpdate;
    /// requestShopInfo clears it.
    /// </summary>
    public static bool is_update=false;

    /// <summary>
    /// Static, so every instance shares the kind being shown.
    /// </summary>
    public static int  m_ShopKindType = 1;
   //用来控制滚动指标
    public UIScrollBar bar;
    //用来计算bar长度
    private BoxCollider box;
    /// <summary>
    /// Total pages for the kind's full m_count, set by ScrollBarUpdate; now_page and now_count
    /// track the pages created and items inserted so far.
    /// </summary>
    private int        zong_page;
    private int        now_page;
    private int        now_count;
	void Start () {

        //注册通知监听消息并且筛选过滤请求的消息。
        bool search = ModelManager.GetModelManager().CheckModelByName(Model_Type.Model_Shop);
        if (search)
        {
            model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Shop);
        }

        if (model == null)
        {
            return;
        }


        if (m_View == null)
        {
            m_View = this.gameObject.GetComponentInChildren<zScrollView>();
        }
        if(bar == null)
        {
            bar = gameObject.GetComponentInChildren<UIScrollBar>();
        }
         //注册bar改变改变事件
        bar.onChange         += OnSrollBarChange;
        // Item click and page change are hooked once here; onMove is attached later in
        // flashShopObject when items arrive.
        m_View.ClickItemFuns += this.onClickItem;
        m_View.onPageChange  += this.OnPageChange;
	
	}

    void LateUpdate()
    {
        if (is_update)
        {
            requestShopInfo();
        }
    }

    private void requestShopInfo()
    {
        // The scroll position and bar are reset before the pages are deleted, so a reload starts
        // at the top.
        if (m_View.m_ParentScrollPanel != null)
        {
            bar.scrollValue = 0;
            m_View.m_ParentScrollPanel.transform.localPosition = Vector3.zero;
        }

        m_View.DeleteAllPage();
        zong_page = 0;
        now_page  = 0;
        now_count = 0;
        // Registers for the model's reply, then requests items 0 to 18, which is two pages of
        // nine.
        model.RegisterViewObject("onShopObjectChange", this.gameObject);

        FlashShopObject escow = new FlashShopObject(m_ShopKindType, 0, 18);
        model.notifyfunction("flashKind", escow);
        is_update = false;
    }

    

    private void onShopObjectChange(ShopKind pKind)
    {
        if (pKind == null)
        {
            return;
        }
        // A kind that differs from m_ShopKindType is first looked up as a child; a kind whose ID
        // already matches is drawn as it is.
        if (pKind.m_KindID != m_ShopKindType)
        {
            pKind = pKind.getShopKindByID(m_ShopKindType);
            if (pKind == null)
            {
                return;
            }
        }
        StartCoroutine(flashShopObject(pKind));
    }


    IEnumerator flashShopObject(ShopKind pKind)
    {
        if (pKind == null || pKind.m_KindID != m_ShopKindType)
        {
            yield return 0;
        }
        int length = pKind.getShopObjectCount();
        ShopMallRightPanel is_label = NGUITools.FindInParents<ShopMallRightPanel>(gameObject);
        // An empty kind shows the parent panel's empty label and hides the bar.
        if (length <= 0)
        {

            is_label.setLabelDisplay(true);
            bar.gameObject.SetActive(false);
        }
        else
        {
            m_View.onMove += onMove;
            bar.gameObject.SetActive(true);
            is_label.setLabelDisplay(false);
        }
        // Only missing pages are added: 20 items give 3 pages, and if 2 pages exist, one panel is
        // added at index PageCount.
        int page = getPage(length);
        int range = page - now_page;
        if (range > 0)
        {
            int index = m_View.PageCount;
            for (int i = 0; i < range; i++)
            {
                m_View.AddScrollPanel(index + i);
            }
        }

        // The bar is sized from m_count, the kind's full total, not only the items loaded so far.
        ScrollBarUpdate(pKind.m_count);

        // Insertion starts at now_count, so items already inserted by an earlier reply are
        // skipped.
        for (int i = now_count; i < pKind.getShopObjectCount(); i++)
        {
            ShopObject ptemobject = pKind.getShopObjectByIndex(i);
            if (ptemobject == null)
            {
                continue;
            }
            m_View.InsertDragItem(i, ptemobject, ScreenType.Z_compre, 1);
        }

        now_page  = page;
        now_count = length;
        DeleteUIpanel();
        // When pages exist for the full total, the last page's grid is updated through
        // HideGrid_NoWork(false).
        int v_page = getPage(pKind.m_count);
        if (m_View.PageCount == v_page)
        { 
            m_View.Views[v_page - 1].HideGrid_NoWork(false);
        }
    }

    /// <summary>
    /// 销毁所有zscrollviewpanel自带的uipanel
    /// </summary>
    private void DeleteUIpanel()
    {
        // Removes every UIPanel component under this object, including any on this object itself,
        // and keeps the GameObjects.
        UIPanel[] panels = this.gameObject.GetComponentsInChildren<UIPanel>();
        for (int i = 0, imax = panels.Length; i < imax; ++i)
        {
            UIPanel b = panels[i];
            if (b != null)
            {
                Destroy(b);
            }
        }
    }

    /// <summary>
    /// 设置滚动bar的比例
    /// </summary>
    /// <param name="count">滚动item的数量</param>
    private void ScrollBarUpdate(int count)
    {
        box = m_View.m_InstanceView.transform.GetComponent<BoxCollider>();
        // Ceiling division: 20 items give 2 full pages plus a remainder of 2, so 3 pages; 9 or
        // fewer items, including 0, give 1 page. barSize is the visible fraction, 1/3 in that
        // example.
        if(count > onePage_num)
        {
           int remainder = count % onePage_num;
           zong_page= (count - remainder) / onePage_num;
           if(remainder > 0)
           {
               zong_page++;
           }
        }
        else
        {
            zong_page = 1;
        }
        float temp = 1f / zong_page;
        bar.barSize = temp;
    }

    /// <summary>
    /// 用来控制滚动bar的指标位置
    /// </summary>
    private void onMove()
    {
        // Maps the panel's y offset to 0..1: with 3 pages and a box height of 300, the range is
        // 600, and an offset of 300 gives 0.5.
        if (zong_page <= 1)
        {
            return;
        }
        //获取当前item滚动大小
        float ppp=m_View.m_ParentScrollPanel.transform.localPosition.y;
        // The scroll range is one box height for each page after the first; with one page there is
        // nothing to scroll.
        int maxSize = (zong_page-1) * (int)box.size.y;
        float temp = 1f / maxSize;
        bar.scrollValue = ppp * temp;
    }

    /// <summary>
    /// 控制bar指标滚动zscrollview
    /// </summary>
    /// <param name="sb"></param>
    private void OnSrollBarChange(UIScrollBar sb)
    {
        // The inverse of onMove: the bar value times the scroll range sets the panel's y, so 0.5 *
        // 600 gives 300.
        if (!bar.gameObject.activeSelf || zong_page<=1)
        {
            return;
        }
        //算出最大滚动区域
        int mw_size = (zong_page - 1) * (int)box.size.y;
 
        //根据inter值计算出当前bar位置.
       m_View.m_ParentScrollPanel.transform.localPosition=new Vector3(0,mw_size*sb.scrollValue,0);
    }
    
    /// <summary>
    /// 用来控制获取page消息请求。
    /// </summary>
    /// <param name="page"></param>
    private void OnPageChange(int page)
    {
       //item总数量。
        int count = ShopModle.m_Kinds.getShopKindByID(m_ShopKindType).getShopObjectCount(); 
        //算出当前page将要检索的item数量。
        int find = page * onePage_num;
        //如果已经检索完毕，就pass。
        if (find != count || page == zong_page)
        {
            return;
        }
        // A request goes out only when exactly page*9 items are loaded and this is not the last
        // page; pages below 2 are covered by the first 18-item request.
        if (page < 2)
        { 
           //留给2个初始化页面。。
        }
        else
        {
            // For page 2 with 18 items loaded, this asks for items 18 to 27.
            FlashShopObject esce = new FlashShopObject(m_ShopKindType, onePage_num * page, onePage_num * (page + 1));
            model.notifyfunction("flashKind", esce);
        }   

    }

    /// <summary>
    /// 商店物品的item回调函数。
    /// </summary>
    /// <param name="item"></param>
    private void onClickItem(zDragItem item)
    {
         // The clicked item is kept in a field so the dialog callbacks, which get no item, can
         // read its ShopObj.
         this.item = null;
     
        this.item= item;
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.DialogBoxPopup(scene, item.transform.position, item.ShopObj, GTDialog.DialogStyle.OKCancel, OnSendMessage);
    }

    private void OnSendMessage(GTDialog dialog, GTDialog.Action action, object obj)
    {
        if (action == GTDialog.Action.OK)
        {
            GTScene scene = FTCharacterManager.GetManager().GetScene();
            // After OK, a number picker opens with the price, icon, limit and an upper bound of
            // 99; OnClick handles its result.
            GTWindowManager.DialogBoxSelectNum(scene, item.ShopObj.m_price.ToString(),item.ShopObj.m_objecticon,item.ShopObj.m_limit, 99, GTDialog.DialogStyle.OKCancel, OnClick);
            
        }
    }
    private void OnClick(GTDialog dialog, GTDialog.Action action, object obj)
    {
        if (action == GTDialog.Action.OK)
        {
            // Builds a single-entry buy request from the selected quantity and the local player's
            // id, then hands it to the ancestor PublicResult.
            PBMessage.GM_Buy pack = new PBMessage.GM_Buy();
            PBMessage.GM_SingleBuy tempBuy = new PBMessage.GM_SingleBuy();
            tempBuy.id = item.ShopObj.m_id;
            tempBuy.mount = (uint)dialog.selectNumber;
            pack.m_roleID = (uint)FTPlayerLocal.Instance().id;
            pack.m_buy.Add(tempBuy);

            PublicResult behaviour = NGUITools.FindInParents<PublicResult>(gameObject);
            behaviour.SeendMessage(pack);
        }
    }

    /// <summary>
    /// The same ceiling division as ScrollBarUpdate, with 1 for 9 or fewer items; 18 gives 2 and 19
    /// gives 3.
    /// </summary>
    private int getPage(int count)
    {
        int page = 0;
        if (count > onePage_num)
        {
            int remainder = count % onePage_num;
            page = (count - remainder) / onePage_num;
            if (remainder > 0)
            {
                page++;
            }
        }
        else
        {
            page = 1;
        }
        return page;
    }
}
