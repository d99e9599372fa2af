/*
 * Opens the compose window for the good assigned through setgood, hiding the outfit's equipment
 * list panel first. The window is opened once through GTWindowManager with OpenComposeView as its
 * callback. It is then kept in a static field shared by every instance, so later calls reuse it
 * and only re-initialise its UI_ComposeView with the current good.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan; 
/// <summary>
/// Can encompose. Equipment level synthesis
/// </summary>
public class CanEncompose : MonoBehaviour
{
    public ComposeGood setgood { set { good = value; } }
    private static GTWindow m_ui;
    private ComposeGood good;
    private Ui_Outfit_Cloth outfit;
    private Transform find_euiplist;
    void Awake()
    {
        // Searches upward from this object; when no Ui_Outfit_Cloth parent exists the method logs
        // and returns, leaving find_euiplist unset.
        outfit = NGUITools.FindInParents<Ui_Outfit_Cloth>(this.gameObject);
        if (outfit == null)
        {
            Helper.LogError("CanEncompose.cs error ! .Can't find outfit gameobject ");
            return;
        }
        find_euiplist = outfit.transform.Find("Camera/Anchor/Panel equiplist");
    }

    void Start()
    {

    }

    void OpenComposeDetailView (GameObject go)
    {

        if (find_euiplist.gameObject.activeSelf)
        {
            find_euiplist.gameObject.SetActive(false);
        }
        if (m_ui != null)
        {
            OpenComposeView(m_ui);
        }
        else
        {
            GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
            GTWindowManager.OpenWindow(scene, "ui/scene_smithy/composeView", GTWindow.WindowLayer.GrandsonWindow, typeof(FTWindowCompose), OpenComposeView, true, false);
        }

    }

    private void OpenComposeView(GTWindow ui)
    {
        if (ui == null)
        {
            return; 
        }
        UI_ComposeView cv = ui.gameObject.GetComponent<UI_ComposeView>();
        if (cv == null)
        {
            cv = ui.gameObject.AddComponent<UI_ComposeView>();
        }
        // ResetView(null) runs only for the first window received, before the static reference is
        // stored.
        if (m_ui == null)
        {
            cv.ResetView(null);
        }
        m_ui = ui;
        cv.Init(good);

        cv.SetComposeGood(good);
    }

}
