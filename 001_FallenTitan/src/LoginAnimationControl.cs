/*
 * Plays idle on start. An event added at the end of each clip calls AnimationEvent0,
 * AnimationEvent1, … in clip enumeration order. So the first clip's end plays die and shakes the
 * screen, and the second's plays idle again.
 */
using UnityEngine;
using ZalveFen;

public class LoginAnimationControl : MonoBehaviour{
    private Animation m_all_animation;
	// Use this for initialization
	void Start () {
        m_all_animation = gameObject.GetComponent<Animation>().animation;
        int index = 0;
        if (m_all_animation != null)
        {
            foreach (AnimationState state in m_all_animation)
            {
                AnimationEvent anim_event = new AnimationEvent();
                anim_event.functionName = "AnimationEvent"+ index++;
                anim_event.time = state.length;
                state.clip.AddEvent(anim_event);
            }
            m_all_animation.Play("idle");
        }
	}

    private void AnimationEvent0()
    {
        m_all_animation.Play("die");
        ScreenVibrotion.singleton().SceneVibration();
    }

    private void AnimationEvent1()
    {
        m_all_animation.Play("idle");
    }

}
