using UnityEngine;
using ZalveFen;

/// <summary>
/// 倒计时: counts seconds down on the label it sits on ("mm:ss") and calls m_OnFiished with its
/// object when it reaches zero.
/// </summary>
public class GTTimer : MonoBehaviour
{
    public delegate void OnFinished(GameObject obj);

    public OnFinished m_OnFiished = null;

    private float m_left = 0f;
    private bool m_running = false;

    /// <summary>
    /// Starts the countdown again from seconds.
    /// </summary>
    public void OnReset(int seconds)
    {
        m_left = Mathf.Max(0, seconds);
        m_running = true;
        ShowTime();
    }

    public void stop()
    {
        m_running = false;
    }

    void Update()
    {
        if (!m_running)
        {
            return;
        }
        m_left -= Time.deltaTime;
        if (m_left <= 0f)
        {
            m_left = 0f;
            m_running = false;
            ShowTime();
            if (m_OnFiished != null)
            {
                m_OnFiished(gameObject);
            }
            return;
        }
        ShowTime();
    }

    private void ShowTime()
    {
        UILabel label = GetComponent<UILabel>();
        if (label == null)
        {
            return;
        }
        int seconds = Mathf.CeilToInt(m_left);
        label.text = MathOperation.CalculateTime(seconds / 60) + ":" + MathOperation.CalculateTime(seconds % 60);
    }
}
