/*
 * Keeps one lazily created instance that holds the title detail to display and the window showing
 * it. ShowTitleDialog looks up the detail by ID, then opens the title window in the current scene.
 * The window's Title_show_dialog reads that detail back and stores its GTWindow through
 * GetSetWindow. CloseTitleDialog then uses that stored window to close the dialog.
 */
using UnityEngine;
using PBMessage;
using ZalveFen;

public class titleinfo
{
	public string name;
	public string iconname;
	public int strength;
	public int intellect;
	public int stamina;
	public int spirit;
}


public class Title_dialog_manager
{
	private static Title_dialog_manager m_instance = null;
	private Title_Detail m_titleinfo;
	private GTWindow m_window;

	public static Title_dialog_manager Getinstance()
	{
		if (m_instance == null)
		{
			m_instance = new Title_dialog_manager();
		}
		
		return m_instance;
	}
	
	public void ShowTitleDialog(int typeid)
	{	
		m_titleinfo = TitleManager.GetInstance().GetTitleInfoByTitleID (typeid);

		GTScene cur_scene = GTSceneManager.GetManager().GetCurrentScene();
		// The detail is stored even when no current scene exists; in that case no window opens.
		if(cur_scene != null)
		{
			GTWindowManager.OpenWindow(cur_scene, "ui/scene_role_info/Title_ui", 
				GTWindow.WindowLayer.Dialog, typeof(foropengoodswindow));
		}
	}

	public GTWindow GetSetWindow
	{
		get
		{
			return m_window;	
		}
		set
		{
			m_window = value;	
		}
	}

	public void CloseTitleDialog()
	{
		if (m_window != null)
		{
			GTWindowManager.CloseWindow(ref m_window);	
		}
	}

	void NotifyUpdateTitleinfo(GTWindow win)
	{    
        if (win == null)
        {
            return;
        }
		// The window is remembered before refreshing, so CloseTitleDialog can close it later.
		m_window = win;
		
		Title_show_dialog info = win.gameObject.GetComponent<Title_show_dialog>();
		info.UpdateTitleinfo();
	}

	public Title_Detail GetTitleDetailInfo()
	{
		return m_titleinfo;
	}
    

}
