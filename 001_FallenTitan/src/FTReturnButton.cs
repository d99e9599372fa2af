/*
 * On click, waits Delay_Time minus 0.05 seconds, then closes the nearest GTWindow found among this
 * object's parents through the window manager, if there is one.
 */
using UnityEngine;
using System.Collections;

public class FTReturnButton : MonoBehaviour {

    public float Delay_Time;

    void Start () {

    }

    void Update () {

    }

    IEnumerator Wait() {
        yield return new WaitForSeconds(Delay_Time - 0.05f);
    }

    IEnumerator OnClick() {
        yield return StartCoroutine(Wait());
        GTWindow wind = NGUITools.FindInParents<GTWindow>(gameObject);
        if (wind != null) {
            ZalveFen.GTWindowManager.CloseWindow(ref wind);
        }
    }
}
