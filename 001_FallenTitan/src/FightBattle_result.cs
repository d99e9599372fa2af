/*
 * Shows a win or loss panel for a finished fight. Show starts a coroutine that waits 0.8 s, looks
 * up the success and lose children under Camera/Anchor/Panel, and activates exactly one of them.
 * TopFightWait waits 3.5 s, opens the kessen dialog window as a sub-window, and then closes the
 * GTWindow that encloses this object.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;
 
public class FightBattle_result : MonoBehaviour
{    
    public Transform find_success;
    public Transform find_failed;
    private bool m_result = false;
    private bool  t_result;

    /// <summary>
    /// Closes the nearest GTWindow among this object's parents; if there is none, it does nothing.
    /// </summary>
    void closewindow()
    {
        GTWindow pWindow = NGUITools.FindInParents<GTWindow>(gameObject);
        if (pWindow != null)
        {
            GTWindowManager.CloseWindow(ref pWindow);
        }
    }

    public void Show(bool result)
    {        
        StartCoroutine(ShowResult(result));       
    }

    System.Collections.IEnumerator ShowResult(bool result)
    {
        yield return new WaitForSeconds(0.8f);

        // These lookups overwrite any values assigned to the public fields, so both children must
        // exist under these paths.
        find_success = this.gameObject.transform.Find("Camera/Anchor/Panel/success");
        find_failed = this.gameObject.transform.Find("Camera/Anchor/Panel/lose");
        m_result = result;

        if (result)
        {
            find_success.gameObject.SetActive(true);
            find_failed.gameObject.SetActive(false);
        }
        else
        {
            find_success.gameObject.SetActive(false);
            find_failed.gameObject.SetActive(true);
        }        
    }
    
    System.Collections.IEnumerator TopFightWait()
    {
        yield return new WaitForSeconds(3.5f);
        GTScene m_GTScene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(m_GTScene, "ui/scene_kessen/dialog_ui", GTWindow.WindowLayer.SubWindow, typeof(FTwindowforopen));
        closewindow();
    }

}
