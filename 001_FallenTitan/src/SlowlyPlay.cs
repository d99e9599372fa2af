/*
 * Slows the whole game to 0.2 time scale for a given length of time, then restores a scale of 1
 * and runs an optional callback. It runs only one slowdown at a time, and update must be called
 * each frame.
 */
using FallenTitan;
using UnityEngine;

class SlowlyPlay
{
    private float m_KeepTime;
    private float m_CurrentKeepTime;
    private readonly float m_SlowScale = 0.2f;


    public delegate void ScaleEndDelegate();

    private ScaleEndDelegate m_EndDelegate;

    public SlowlyPlay()
    {
    }

    public void update()
    {
        // A zero m_KeepTime means no slowdown is running.
        if (m_KeepTime ==0)
        {
            
            return;

        }
        m_CurrentKeepTime += Time.deltaTime;
        if (m_CurrentKeepTime >= m_KeepTime)
        {
            m_KeepTime = 0;
            m_CurrentKeepTime = 0;
            Time.timeScale = 1;

            if (m_EndDelegate != null)
            {
                m_EndDelegate();
                m_EndDelegate = null;
            }

        }


    }

    /// <summary>
    /// Ends a running slowdown at once and still runs its callback.
    /// </summary>
    public void destory()
    {
        if (m_KeepTime == 0)
        {
            
            return;

        }

       
        m_KeepTime = 0;
        m_CurrentKeepTime = 0;
        Time.timeScale = 1;

        if (m_EndDelegate != null)
        {
            m_EndDelegate();
            m_EndDelegate = null;
        }
    }


    public bool slowPlay(float keepTime)
    {
        if (keepTime <= 0)
        {
            return false;
        }

        if (m_KeepTime != 0)
        {
            return false;
        }

        // Time.deltaTime is scaled by 0.2 during the slowdown, so the target shrinks by the same
        // factor. For example, 2 seconds becomes 0.4 of scaled time, which is reached after 2 real
        // seconds.
        m_KeepTime = keepTime * this.m_SlowScale;        
        m_CurrentKeepTime = 0;
        Time.timeScale = this.m_SlowScale;
        m_EndDelegate = null;
        return true;
    }

    public bool slowPlay(float keepTime,ScaleEndDelegate del)
    {
        if (!slowPlay(keepTime))
        {
            return false;
        }

        // The callback is set after the base call because that call clears it.
        m_EndDelegate = del;
        return true;

    }
}
