using UnityEngine;

/// <summary>
/// Plays the animation of its object when IsStart is set and calls m_finished with the object when
/// the animation has run its length.
/// </summary>
public class LoginAnimationListen : MonoBehaviour
{
    public delegate void AnimationFinished(GameObject obj);

    public AnimationFinished m_finished;
    /// <summary>Length used when the object has no animation clip.</summary>
    public float m_default_length = 1f;

    private bool m_is_start;
    private float m_elapsed;
    private float m_length;

    public bool IsStart
    {
        get { return m_is_start; }
        set
        {
            m_is_start = value;
            if (!value)
            {
                return;
            }
            m_elapsed = 0f;
            m_length = m_default_length;
            Animation anim = GetComponent<Animation>();
            if (anim != null)
            {
                if (anim.clip != null)
                {
                    m_length = anim.clip.length;
                }
                anim.Play();
            }
        }
    }

    void Update()
    {
        if (!m_is_start)
        {
            return;
        }
        m_elapsed += Time.deltaTime;
        if (m_elapsed >= m_length)
        {
            m_is_start = false;
            if (m_finished != null)
            {
                m_finished(gameObject);
            }
        }
    }
}
