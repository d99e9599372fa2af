/*
 * Drives the fashion page of the shop: a paged scroll view of items, six per page, with a scroll
 * bar kept in step. Setting the static is_update makes Update clear the view and request the first
 * twelve items; the answer arrives in onShopObjectChange, which adds pages and only the items not
 * yet shown. Dragging the view moves the bar through onMove, moving the bar drags the view, and
 * reaching the end of the loaded items requests the next page.
 */
using System.Collections;
using System.Collections.Generic;
using PBMessage;
using UnityEngine;

using FallenTitan;

public class Fashion_listen : MonoBehaviour 
{
	private const int onePage_num = 6;
	public zScrollView m_View;
    private BaseModel model;
    /// <summary>
    /// Static, so every instance shares it; Start forces it to 5.
    /// </summary>
    public static int m_ShopKindType = 0;
    private zDragItem item;
    
    public static bool is_update;
    
    public UIScrollBar bar;
    private BoxCollider box;
    
    /// <summary>
    /// Total pages for the scroll bar, counted by ScrollBarUpdate; now_page and now_count record
    /// how many pages and items the view already holds, so later updates only add the difference.
    /// </summary>
    private int zong_page;
    private int now_page;
    private int now_count;
    void Start () 
    {
        bool isexist = ModelManager.GetModelManager().CheckModelByName(Model_Type.Model_Shop);
        if (isexist)
        {
            model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Shop);
        }
        if(model == null)
        {
        	return ;
        }
        
        
        if (m_View == null)
        {
            m_View = base.gameObject.GetComponentInChildren<zScrollView>();
        }
        m_ShopKindType = 5;//iShopKindFashion;
        is_update = true;
        if (bar == null)
        {
        	bar = base.gameObject.GetComponentInChildren<UIScrollBar>();
        }
           
        // Handlers are added here and never removed.
        bar.onChange += OnSrollBarChange;
        
        m_View.ClickItemFuns += onClickItem;
        m_View.onPageChange += OnPageChange;
        m_View.onMove += onMove;
    }
    
    void Update()
    {
    	// Runs once per request: resets scroll position, pages and counters to zero, then asks the
    	// model for items 0 to 12 of the current kind.
    	if(is_update)
        {
        	if(m_View.m_ParentScrollPanel != null)
	        {
	            bar.scrollValue = 0;
	            m_View.m_ParentScrollPanel.transform.localPosition = Vector3.zero;
	        }
        	m_View.DeleteAllPage();
        	zong_page = 0;
        	now_page  = 0;
        	now_count = 0;
            // The registered name matches the onShopObjectChange method below.
            model.RegisterViewObject("onShopObjectChange", this.gameObject);
            FlashShopObject f_shopObj = new FlashShopObject(m_ShopKindType, 0, 12);
            model.notifyfunction("flashKind", f_shopObj);
            is_update = false;
        }
    }
    
    void onShopObjectChange(ShopKind pKind)
    {
    	// An update for a different kind id is looked up by type first; both are refreshed.
    	if(pKind.m_KindID != m_ShopKindType)
        {
        	pKind = pKind.getShopKindByID(m_ShopKindType);
        	if(pKind == null)
        	{
        		return ;
        	}
        }
        StartCoroutine(flashShopObject(pKind));
    }
    
    /// <summary>
    /// Adds scroll pages until the view has getPage(length), then inserts items from now_count
    /// onward, so a second answer after 12 items only inserts item 12 and later.
    /// </summary>
    IEnumerator flashShopObject(ShopKind pKind)
    {
    	if(pKind == null || pKind.m_KindID != m_ShopKindType)
        {
            yield return 0;
        }
        
        int length = pKind.getShopObjectCount();
        ShopMallRightPanel is_label = NGUITools.FindInParents<ShopMallRightPanel>(this.gameObject);
        // With no items the empty label shows and the scroll bar hides.
        if(length <= 0)
        {
        	is_label.setLabelDisplay(true);
        	bar.gameObject.SetActive(false);
        }
        else
        {
        	bar.gameObject.SetActive(true);
        	is_label.setLabelDisplay(false);
        }
        int page = getPage(length);
        int range = page - now_page;
        if(range > 0)
        {
        	int index = m_View.PageCount;
        	for(int i = 0;i < range;i++)
        	{
        		m_View.AddScrollPanel(index + i);
        	}
        }
        
        ScrollBarUpdate(pKind.m_count);
        for (int i = now_count; i < pKind.getShopObjectCount(); i++)
        {
            ShopObject obj = pKind.getShopObjectByIndex(i);
            if(obj == null)
            {
                continue;
            }
            m_View.InsertDragItem(i,obj,ScreenType.Z_fashion,1);
        }
        
        now_page = page;
        now_count = length;
        
        DeleteUIpanel();
    	// Once the view has as many pages as pKind.m_count needs, the last page's HideGrid_NoWork
    	// is called with false.
    	int v_page = getPage(pKind.m_count);
    	if(m_View.PageCount == v_page)
    	{
    		m_View.Views[v_page - 1].HideGrid_NoWork(false);
    	}
        yield return 0;
    }
    
    
	/// <summary>
	/// Removes the UIPanel components, not their objects, from this object and everything below it.
	/// </summary>
	private void DeleteUIpanel()
	{
		UIPanel[] uiPanels = this.gameObject.GetComponentsInChildren<UIPanel>();
		int first = uiPanels.Length;
		for(int i = 0;i < first;i++)
		{
			UIPanel uiPanel = uiPanels[i];
			if(uiPanel == null)
			{
				continue;
			}
			GameObject.Destroy(uiPanel);
		}
	}
    
    /// <summary>
    /// Counts pages as the item count divided by six rounded up, at least one, and sizes the bar to
    /// one page: 13 items give 3 pages and a bar size of one third. Also caches the box collider
    /// that onMove and OnSrollBarChange use as the page height.
    /// </summary>
    private void ScrollBarUpdate(int count)
    {
    	box = m_View.m_InstanceView.transform.GetComponent<BoxCollider>();
    	if(count > onePage_num)
    	{
    		int remainder = count % onePage_num;
			zong_page = (count - remainder) / onePage_num;
			if(remainder > 0)
			{
				zong_page += 1;
			}
    	}
    	else
    	{
    		zong_page = 1;
    	}
    	
    	float f_barsize = 1.0f / zong_page;
    	bar.barSize = f_barsize;
    }
    
    /// <summary>
    /// Maps the view's y offset to the bar: with 3 pages and a box height of 400 the range is 800,
    /// so y = 400 gives 0.5. With one page the range is 0 and the bar is left alone.
    /// </summary>
    private void onMove()
    {
    	float y = m_View.m_ParentScrollPanel.transform.localPosition.y; 
    	int f_num = (zong_page - 1) * (int)box.size.y;
    	if(f_num <= 0)
    	{
    		return ;
    	}
    	float sc = 1.0f / f_num;
    	bar.scrollValue = y * sc;
    }
    
    private void OnSrollBarChange(UIScrollBar sb)
    {
        //进度条变化不同偏移
        if(!bar.gameObject.activeSelf || zong_page <= 1)
        {
        	return ;
        }
        
        // Inverse of onMove: a bar value of 0.5 over an 800 range places the view at y = 400.
        int scrollRange = (zong_page - 1) * (int)box.size.y;
        m_View.m_ParentScrollPanel.transform.localPosition 
        	= new Vector3(0,scrollRange * sb.scrollValue,0);
    }
    
    /// <summary>
    /// Fetches the next six items only when the page just reached ends exactly at the last loaded
    /// item and is not the final page: on page 2 with 12 items loaded it requests items 12 to 18.
    /// Pages below 2 are covered by the initial request of 12.
    /// </summary>
    private void OnPageChange(int page)
    {
    	int count = ShopModle.m_Kinds.getShopKindByID(m_ShopKindType).getShopObjectCount();
        
        int this_num = page * onePage_num;
        	if(this_num != count || page == zong_page)
        	{
        		return ;
        	}
        	if(page >= 2)
        	{
	        	FlashShopObject f_shopObj = new FlashShopObject(m_ShopKindType, onePage_num * page, onePage_num * (page + 1));
	            model.notifyfunction("flashKind", f_shopObj);
            }
    }
    
    
    private void onClickItem(zDragItem item)
    {
        this.item = item;
    }
    
    private void OnClickBuy()
    {
    	if(item == null)
        {
        	return;
        }
    }
    
    /// <summary>
    /// Same rounding as ScrollBarUpdate: 13 gives 3, 12 gives 2, and 0 to 6 give 1.
    /// </summary>
    int getPage(int num)
    {
    	int zong_size = 0;
		if(num > onePage_num)
    	{
    		int num_ = num % onePage_num;
			zong_size = (num - num_) / onePage_num;
			if(num_ > 0)
			{
				zong_size += 1;
			}
    	}
    	else
    	{
    		zong_size = 1;
    	}
    	return zong_size;
    }
    
}
