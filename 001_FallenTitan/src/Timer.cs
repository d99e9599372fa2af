using UnityEngine;

/// <summary>
/// A one-shot countdown driven by its owner's Update calls: once started it raises tick when
/// the interval has passed (real time) and stops; Restart starts it again from zero.
/// </summary>
public class Timer
{
    public delegate void TickHandler();

    /// <summary>Raised once each time the interval runs out.</summary>
    public event TickHandler tick;

    private float m_interval;
    private float m_start_time;
    private bool m_running;

    public Timer(float interval)
    {
        m_interval = interval;
    }

    /// <summary>
    /// Starts counting from now, unless it is already running.
    /// </summary>
    public void Start()
    {
        if (m_running)
        {
            return;
        }
        m_running = true;
        m_start_time = Time.realtimeSinceStartup;
    }

    public void Stop()
    {
        m_running = false;
    }

    /// <summary>
    /// Starts counting again from now.
    /// </summary>
    public void Restart()
    {
        m_running = true;
        m_start_time = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// Checks the time; raises tick when the interval has passed.
    /// </summary>
    public void Update()
    {
        if (!m_running)
        {
            return;
        }
        if (Time.realtimeSinceStartup - m_start_time >= m_interval)
        {
            m_running = false;
            if (tick != null)
            {
                tick();
            }
        }
    }
}
