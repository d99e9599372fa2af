using UnityEngine;

/// <summary>
/// Sits on a role model shown in a window (role preview, create-role, boss picture): puts an event
/// at the end of each of its animation clips so that any clip other than "idle" goes back to
/// "idle" when it ends. The profession and weapon the model was built with are kept with it.
/// </summary>
public class FTAddAnimationEnent : MonoBehaviour
{
    private const string IDLE = "idle";
    private const string END_EVENT = "OnClipEnd";

    public Profession m_profession;
    public int m_weaponId;

    private Animation m_animation;

    void Start()
    {
        m_animation = GetComponent<Animation>();
        if (m_animation == null)
        {
            return;
        }
        foreach (AnimationState state in m_animation)
        {
            if (state.clip == null || state.name == IDLE)
            {
                continue;
            }
            AnimationEvent endEvent = new AnimationEvent();
            endEvent.functionName = END_EVENT;
            endEvent.time = state.length;
            state.clip.AddEvent(endEvent);
        }
    }

    private void OnClipEnd()
    {
        if (m_animation != null && m_animation.GetClip(IDLE) != null)
        {
            m_animation.CrossFade(IDLE);
        }
    }
}
