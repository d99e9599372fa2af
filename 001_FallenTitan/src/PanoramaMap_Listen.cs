using UnityEngine;

/// <summary>
/// The panorama (world) map panel of the main UI, added each time it opens: its close or return
/// buttons hide the panel again.
/// </summary>
public class PanoramaMap_Listen : MonoBehaviour
{
    void Start()
    {
        foreach (Transform child in GetComponentsInChildren<Transform>(true))
        {
            string name = child.name.ToLower();
            if (child != transform && (name.Contains("close") || name.Contains("return")))
            {
                UIEventListener.Get(child.gameObject).onClick = OnClickClose;
            }
        }
    }

    private void OnClickClose(GameObject obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        gameObject.SetActive(false);
    }
}
