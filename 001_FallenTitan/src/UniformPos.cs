/*
 * Scrolls an object leftward at a constant speed and moves it back to its start x each time a
 * timer for one pass expires, so the scroll repeats without end. The pass length is the label
 * width plus twice the x scale of a sibling named Sprite right.
 */
using UnityEngine;

public class UniformPos : MonoBehaviour
{
    public Vector3 m_to;
    public float Speed = 5.0f;
    private float m_x;
    bool m_start = false;
    public bool m_reset = false;
    public float m_start_x = 0f;
    public bool IsStart
    {
        get { return m_start; }
    }
    float m_label_size = 0;
    public float m_max_length = 0; 

    float m_all_time = 0f;
    Timer m_timer;

	// Use this for initialization
	void Start () 
    {
        m_x = transform.localPosition.x;
        m_start_x = transform.localPosition.x;
    }

    void Init()
    {
        m_label_size = Helper.ComputeLabelSize(transform).x;
        var right = transform.parent.Find("Sprite right");
        if (right != null)
        {
            m_max_length = m_label_size + 2f * right.localScale.x;
        }
    }

    /// <summary>
    /// 开始移动
    /// </summary>
    public void StartMove(float speed)
    {

        // t is a copy of the position, so the transform does not move here. The jump back to
        // m_start_x happens on the next Update, through m_x.
        var t = transform.localPosition;
        t.Set(m_start_x, transform.localPosition.y, transform.localPosition.z);
        m_x = m_start_x;

        Speed = speed;
        // The duration of one pass is distance over speed: for example, a length of 200 at speed 5
        // takes 40 seconds.
        m_all_time = Mathf.Abs(m_max_length) / Speed;
        m_timer = new Timer(m_all_time);
        m_timer.tick += TimerFinished;
        m_timer.Start();
        m_start = true;
    }

    public void Reset()
    {
        Init();
        StartMove(Speed);
        m_reset = false;
        if (m_timer != null)
        {
            m_timer.Restart();
        }
    }

    void Update()
    {
        if (m_timer != null)
        {
            m_timer.Update();
        }

        // Setting m_reset from outside restarts the scroll on the next frame.
        if (m_reset)
        {
            Reset();
        }

        if (m_start)
        {
            m_x -= Speed * Time.deltaTime;
            transform.localPosition = new Vector3(m_x, transform.localPosition.y, transform.localPosition.z);
        }
        else
        {
            m_start = false;
        }
    }

    void TimerFinished()
    {
        Reset();
    }



}
