/*
 * Lazily created singleton that opens the help window in the current scene. Once the window
 * manager hands back the window, it tells that window's Help_UpdateView which help entry to show.
 * The requested layer is kept in a field between the open call and the callback, so the callback
 * always uses the layer requested most recently.
 */
using UnityEngine;

public class HelpManager
{
    static HelpManager m_help_manager_instance;
    private Help_Layer m_current_layer = Help_Layer.Union_system;

    private HelpManager()
    {
    }

    public static HelpManager GetInstance()
    {
        if (m_help_manager_instance == null)
        {
            m_help_manager_instance = new HelpManager();
        }

        return m_help_manager_instance;
    }

    public void OpenHelpWindow(Help_Layer layer)
    {
        // Defaults the window to the SubWindow layer.
        OpenHelpWindow(layer, GTWindow.WindowLayer.SubWindow);
    }

    public void OpenHelpWindow(Help_Layer layer, GTWindow.WindowLayer winLayer)
    {
        GTScene currentScene = GTSceneManager.GetManager().GetCurrentScene();
        m_current_layer = layer;

        GTWindowManager.OpenWindow(currentScene, "ui/scene_help/ui", winLayer, typeof(FTWindowHelp), new GTWindowManager.OpenWindowCallback(HelpCallback));
    }

    private void HelpCallback(GTWindow wind)
    {
        if (wind == null)
        {
            return;
        }

        Help_UpdateView split = wind.gameObject.GetComponent<Help_UpdateView>();
        // A window without a Help_UpdateView component opens with no help text filled in.
        if (split != null)
        {
            split.DisplayHelpText(m_current_layer);
        }
    }

}
