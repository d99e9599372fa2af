/*
 * Handlers for named notifications. Each only writes a log line, and only the two share handlers
 * include the result text.
 */
using UnityEngine;

public class BPMiniCallback : MonoBehaviour
{
    //platform exit Notification
    private void BPMiniPlatformExit(string result)
    {
        Helper.Log("exit-----bp----");
    }

    //pause Notification
    private void BPMiniShouldPauseSound(string result)
    {
        Helper.Log("pause sound----");
    }

    //play Notification
    private void BPMiniShouldPlaySound(string result)
    {
        Helper.Log("play sound----");
    }

    private void BPMiniSinaShareDidSuccess(string result)
    {
        Helper.Log("11111----success" + result);
    }

    private void BPMiniSinaShareDidFail(string result)
    {
        Helper.Log("11111----fail" + result);       
    }

}
