using UnityEngine;

/// <summary>
/// A line of the scripted scene: shows the step's dialogeContent (a localization key) and plays
/// its dialogeVoice, and is over when the line has been on screen long enough to read.
/// </summary>
public class MotionDialoge : MotionBase
{
    /// <summary>Seconds a line stays, plus a little for each character.</summary>
    private const float BASE_TIME = 2f;
    private const float TIME_PER_CHAR = 0.1f;

    protected override void OnExcute()
    {
        string key = StepValue(m_trigger.attribute.dialogeContent, string.Empty);
        string text = string.IsNullOrEmpty(key) ? string.Empty : Localization.Localize(key);
        if (!string.IsNullOrEmpty(text))
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, text);
        }
        string voice = StepValue(m_trigger.attribute.dialogeVoice, string.Empty);
        if (!string.IsNullOrEmpty(voice))
        {
            m_trigger.StartCoroutine(AudioManager.singleton().playEff(voice));
        }
        EndAfter(BASE_TIME + TIME_PER_CHAR * text.Length);
    }
}
