/*
 * Opens a player's profile UI and tracks the windows it opens, through a single shared instance.
 * If the id matches the local role, the outfit window opens and its callback sets the dressed
 * package. Any other id opens the view-profile window, and SetWindow stores it so CloseWindow can
 * close it later. The overload that takes a GameObject also remembers that object so
 * CloseOtherWindow can close it. The last requested id stays readable through GetPlayerID.
 */
using FallenTitan;
using PBMessage;
using ZalveFen;
using UnityEngine;

public class ViewProfileManager
{
    private static ViewProfileManager m_instance;
    private int m_playerid;
	private GTWindow m_window;
    GameObject open_obj;

    public ViewProfileManager()
    {
    }
    

    /// <summary>
    /// The instance is created on first call with no locking, and every later caller gets that same
    /// object.
    /// </summary>
    public static ViewProfileManager GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new ViewProfileManager();
        }
        return m_instance;
    }

	public void OpenViewProfileUI(int playerid)
    {
        m_playerid = playerid;
        // Cleared so that CloseOtherWindow, after this overload, cannot close an object remembered
        // by an earlier call to the other overload.
        open_obj = null;
        //判断输入的ID是不是自己的ID
        if (m_playerid == FTPlayerLocal.roleInfo.m_RoleID)
        {
            GTScene a_scene = FTCharacterManager.GetManager().GetScene();
            string a_uiName = "ui/scene_role_info/outfit_cloth_ui";
            // The local player's own id goes to the outfit screen, loaded with the FTWindowNPCShop
            // component type, instead of the profile viewer.
            GTWindowManager.OpenWindow(a_scene, a_uiName, GTWindow.WindowLayer.GrandsonWindow, typeof(FTWindowNPCShop), OpenOutfitSingleCallback);
        }
        else
        {            
            string a_uiName = "ui/scene_view_profile/view_playerinfo_ui";
            GTScene a_scene = GTSceneManager.GetManager().GetCurrentScene();
            GTWindowManager.OpenWindow(a_scene, a_uiName, GTWindow.WindowLayer.GrandsonWindow, typeof(FTWindowViewProfile), SetWindow);
        }
    }

    /// <summary>
    /// Unlike the first overload, the own-id branch leaves open_obj untouched, so an earlier
    /// remembered object survives it.
    /// </summary>
    public void OpenViewProfileUI(int playerid, GameObject winobj)
    {
        m_playerid = playerid;
        //判断输入的ID是不是自己的ID
        if (m_playerid == FTPlayerLocal.roleInfo.m_RoleID)
        {            
            GTScene a_scene = FTCharacterManager.GetManager().GetScene();
            string a_uiName = "ui/scene_role_info/outfit_cloth_ui";
            GTWindowManager.OpenWindow(a_scene, a_uiName, GTWindow.WindowLayer.GrandsonWindow, typeof(FTWindowNPCShop), OpenOutfitSingleCallback);
        }
        else
        {
            // Stored only for another player's profile, so CloseOtherWindow can close the window
            // the profile was opened from.
            open_obj = winobj;
            string a_uiName = "ui/scene_view_profile/view_playerinfo_ui";
            GTScene a_scene = GTSceneManager.GetManager().GetCurrentScene();
            GTWindowManager.OpenWindow(a_scene, a_uiName, GTWindow.WindowLayer.GrandsonWindow, typeof(FTWindowViewProfile), SetWindow);
        }
    }

    private void OpenOutfitSingleCallback(GTWindow wind)
    {
        Ui_Outfit_Cloth outf_siningle = wind.GetComponent<Ui_Outfit_Cloth>();
        if(outf_siningle != null)
        {
            // Makes the outfit window show the dressed package; if the component is missing,
            // nothing is set.
            outf_siningle.GetShouldShow = Ui_Outfit_Cloth.Package.dressed;          
        }        
    }

    public int GetPlayerID ()
    {
        return m_playerid;
    }

	/// <summary>
	/// Passed as the open callback only for other players' profiles, so m_window holds the latest
	/// view-profile window and is not replaced by the outfit path.
	/// </summary>
	private void SetWindow(GTWindow win)
	{
		m_window = win;
	}
	public void CloseWindow()
	{
		if(m_window != null)
		{
			GTWindowManager.CloseWindow(ref m_window);
		}
	}

    public void CloseOtherWindow()
    {
        if (open_obj != null)
        {
            // Uses the GameObject-based closeWindow rather than the ref GTWindow overload used in
            // CloseWindow.
            GTWindowManager.closeWindow(open_obj);
        }
    }

}
