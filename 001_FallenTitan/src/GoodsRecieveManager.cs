/*
 * Collects received items into one shared list and shows them in a dialog window. Each
 * OpenGoodsRecieveUI overload appends entries, turning protocol objects into typeid/count pairs.
 * It then calls LoadGoodsUI, which refreshes an already recorded window through its
 * UI_event_goodsrecieve component and asks GTWindowManager to open the dialog. The open callback,
 * GetWindow, stores the window. The list, title, panel position and double flag persist across
 * calls until CloseWindow clears them, so entries from several opens accumulate while the window
 * stays open.
 */
using UnityEngine;
using System.Collections.Generic;
using ZalveFen;

//通用的getitem 接受详情
public class RecieveGoodsInfo
{
    public int typeid;
    public int count;
}

public class GoodsRecieveManager
{
    /// <summary>
    /// Created on the first GetManager call and never reset here, so the list and flags below
    /// outlive any single window.
    /// </summary>
    private static GoodsRecieveManager m_instance;
    /// <summary>
    /// Filled only by the GetWindow callback; while it is null, CloseWindow does nothing and
    /// LoadGoodsUI skips the refresh.
    /// </summary>
    private GTWindow m_window;
    private bool m_isdouble; // 是否双倍时间
    private float m_panelpos; // 面板位置
    private string m_titlename = string.Empty;
    private List<RecieveGoodsInfo> goodslist = new List<RecieveGoodsInfo>();
    
    public static GoodsRecieveManager GetManager()
    {
        if(m_instance == null)
        {
           m_instance = new GoodsRecieveManager();
        }
        return m_instance;
    }

    public float DialogPosition
    {
        get { return m_panelpos; }
        set { m_panelpos = value; }
    }

    public string Titlename
    {
        get { return m_titlename; }
    }
    
    public void OpenGoodsRecieveUI (List<PBMessage.GM_Object> list)
    {
        if(list != null && list.Count > 0)
        {
        	for(int i = 0;i < list.Count;i++)
        	{
        	    RecieveGoodsInfo info = new RecieveGoodsInfo();
        	    info.count = (int)list[i].count;
        	    info.typeid = list[i].objectid;
        		goodslist.Add(info);
        	}
        	LoadGoodsUI();	
        }
             
    }
    
    /// <summary>
    /// Entries are copied into new objects, so later edits to the caller's objects do not reach the
    /// shown list.
    /// </summary>
    public void OpenGoodsRecieveUI(List<RecieveGoodsInfo> list)
    {
        if(list != null && list.Count > 0)
        {
        	for(int i = 0;i < list.Count;i++)
        	{
        	    RecieveGoodsInfo info = new RecieveGoodsInfo();
        	    info.count = list[i].count;
        	    info.typeid = list[i].typeid;
        		goodslist.Add(info);
        	}
        	LoadGoodsUI();	
        }
    }

    /// <summary>
    /// Unlike the list overloads, this stores the caller's object itself.
    /// </summary>
    public void OpenGoodsRecieveUI(RecieveGoodsInfo iteminfo)
    {
        if(iteminfo != null)
        {
            goodslist.Add(iteminfo);
        	LoadGoodsUI();	
        }
    }

    public void OpenGoodsRecieveUI(RecieveGoodsInfo iteminfo, string titlename)
    {
        if (iteminfo != null)
        {
            // The title is kept only when an item is added, and CloseWindow clears it.
            m_titlename = titlename;
            goodslist.Add(iteminfo);
            LoadGoodsUI();
        }
    }

    
    public void OpenGoodsRecieveUI (List< PBMessage.GM_Object > list , bool isdouble)
    {
        // The double flag is set even when the list is empty; closing the window resets it.
        m_isdouble = isdouble;
        if(list != null && list.Count > 0)
        {
        	for(int i = 0;i < list.Count;i++)
        	{
        	    RecieveGoodsInfo info = new RecieveGoodsInfo();
        	    info.count = (int)list[i].count;
        	    info.typeid = list[i].objectid;
        		goodslist.Add(info);
        	}
        	LoadGoodsUI();	
        }   
    }
    
    public List<RecieveGoodsInfo> GetGoodsList () 
    {
        // Returns the live list, so callers see later additions and the clear done on close.
        return goodslist;
    }
    	
	private void LoadGoodsUI()
	{
	   // An already recorded window is refreshed before the open request, so it shows entries
	   // added since it opened.
	   if(m_window != null)
	   {
	     UpdateUIItems(m_window);
	   }
	    // create window
		string windowpath = "ui/scene_goods_use/goodsrecieve/UI";
		GTScene scene = GTSceneManager.GetManager( ).GetCurrentScene( );
		GTWindowManager.OpenWindow( scene, windowpath,
		                           GTWindow.WindowLayer.Dialog, typeof( FtwindowGoodsRecieve ) ,
		                           new GTWindowManager.OpenWindowCallback( GetWindow ) );
	}
	
	
	/// <summary>
	/// Open callback; a null window leaves any earlier reference in place.
	/// </summary>
	private void GetWindow(GTWindow window)
	{
	    if(window != null)
	    {
	        m_window = window;
	    }
	}
	
	public void CloseWindow ()
	{
		// Clearing happens only when a window is recorded; otherwise queued entries and flags stay
		// for the next open.
		if (m_window != null) 
		{
		    //清除
		    CleaGoodsList();
			GTWindowManager.CloseWindow(ref m_window);
			m_window = null;
			m_titlename = string.Empty;
			m_panelpos = 0.0f;
			m_isdouble = false;
		}
	}
	
	/// <summary>
	/// Clea the list.
	/// </summary>
	public void CleaGoodsList ()
	{
		if(goodslist != null)
		{
		 goodslist.Clear();
		}
	}
	
	//目前双倍活动中的判断
	public bool GetIsDouble()
	{
	   return m_isdouble;
	}
	
	private void UpdateUIItems(GTWindow window)
	{
	     if(window == null)
		 {
		   return;
		 }
		 // The refresh relies on a UI_event_goodsrecieve component on the window's root; without
		 // one, nothing is updated.
		 Transform t = window.transform;
		 if(t != null)
		 {
		    UI_event_goodsrecieve tobj = t.GetComponent<UI_event_goodsrecieve>();
		    if(tobj != null)
		    {  
			    tobj.UpdateGoodsInfo();
		    }
		 }
	}
}
