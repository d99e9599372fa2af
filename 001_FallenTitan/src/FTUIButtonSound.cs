using UnityEngine;

/// <summary>
/// Plays its clip through the effect channel of AudioManager when the button is clicked; the clip
/// is loaded and assigned by the window that adds this component.
/// </summary>
public class FTUIButtonSound : MonoBehaviour
{
    public AudioClip audioClip;
    public float volume = 1f;

    void OnClick()
    {
        if (enabled && audioClip != null)
        {
            AudioManager.singleton().playEff(audioClip, volume);
        }
    }
}
