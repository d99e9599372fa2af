/*
 * Plays the open-window sound on each click, then passes this GameObject to Handler when one is
 * assigned.
 */
using UnityEngine;
public class DetailPropBtn : MonoBehaviour
{
    public FunctionButton functionBtn;
    public EventHandler Handler;
    public bool showState;
    public int index;
    /// <summary>
    /// mouse up check 
    /// </summary>
    void OnClick()
    {

        string path = "uieffect/openWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(path));

        if (Handler != null)
        {
            Handler(gameObject);
        }
    }
}
