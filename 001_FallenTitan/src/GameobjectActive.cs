/*
 * Fades the panel in when the summed local y of Target and this object lies strictly between
 * position_down and position_up. Outside that range the tween is disabled and the panel's alpha is
 * set to zero.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;

public class GameobjectActive : MonoBehaviour {

    public GameObject Target;
    public float position_up;
    public float position_down=1f;
    Vector3 m_pos = Vector3.zero;
    UIPanel m_panel;
    TweenAlpha m_twAlpha;
    /// <summary>
    /// Makes the tween restart only on entering the band, not every frame. A y exactly on a bound
    /// matches neither branch and changes nothing. With the defaults, 0 and 1, no y fits the band.
    /// </summary>
    bool inBand = false;

    // Use this for initialization
    void Start()
    {
        m_panel = this.transform.GetComponent<UIPanel>();
        m_twAlpha = this.transform.GetComponent<TweenAlpha>();
    }

    // Update is called once per frame
    void Update()
    {
        if ((Target != null) && (m_twAlpha != null) && (m_panel != null))
        {
            m_pos = Target.transform.localPosition + this.transform.localPosition;
            if (m_pos.y < position_up && m_pos.y > position_down)
            {
                if (!inBand)
                {
                    inBand = true;
                    m_twAlpha.enabled = true;
                    m_twAlpha.Reset();
                    m_twAlpha.Play(true);
                }
            }
            else if (m_pos.y > position_up || m_pos.y < position_down)
            {
                inBand = false;
                m_twAlpha.enabled = false;
                m_panel.alpha = 0f;
            }
        }
    }
}
