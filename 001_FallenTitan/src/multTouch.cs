/*
 * Tracks active touches across frames as TouchFinger records keyed by finger id, and calls the
 * TwoTouchMove handler with the whole list when exactly two tracked fingers are in the moved
 * state. update must run once per frame so that Began and Ended phases add and remove records.
 */
using UnityEngine;
using System.Collections.Generic;

public class TouchFinger
{
    public int				m_fingerID;
    public Vector3			m_Position;
    public Vector3			m_BeginPosition;
    public TouchState		m_state;
}

/// <summary>
/// Once a finger has moved, its record stays TS_Move until the finger ends, even if it later stops.
/// </summary>
class multTouch
{
    private OnTouchEvent m_twoTouchEvent;
    private List<TouchFinger> m_Touch; // 新按下的,挪动的

    public OnTouchEvent TwoTouchMove
    {
        set
        {
			m_twoTouchEvent = value;
        }
    }

    public multTouch()
	{
		m_Touch = new List<TouchFinger> ();
	}

    public void update()
    {
        bool findmove = false;

        int count = Input.touchCount;

        for (int i = 0; i < Input.touchCount; ++i)
        {
            Touch touch = Input.touches[i];

            if (touch.phase == TouchPhase.Began)
            {
                TouchFinger newfinger = new TouchFinger();
                newfinger.m_fingerID = touch.fingerId;
                newfinger.m_Position = touch.position;
                newfinger.m_BeginPosition = touch.position;
                newfinger.m_state = TouchState.TS_Begin;
                m_Touch.Add(newfinger);
            }
            else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
            {
                foreach (TouchFinger it in m_Touch)
                {
                    if (it.m_fingerID == touch.fingerId)
                    {
                        // Leaving the loop straight after Remove is what keeps the foreach from
                        // continuing over the changed list.
                        m_Touch.Remove(it);
                        break;
                    }
                }
            }
            else if (touch.phase == TouchPhase.Moved)
            {
                findmove = true;

                foreach (TouchFinger it in m_Touch)
                {
                    if (it.m_fingerID == touch.fingerId)
                    {
						it.m_state = TouchState.TS_Move;
                        it.m_Position = touch.position;
                    }
                }
            }

            int Beginnum = 0;
            int Movenum = 0;

            // findmove is not reset inside the loop, so after one moved touch the count also runs
            // for each later touch in the same frame.
            if (findmove)
            {
                foreach (TouchFinger it in m_Touch)
                {
                    if (it.m_state == TouchState.TS_Move)
                    {
                        ++Movenum;
                    }
                    else if (it.m_state == TouchState.TS_Begin)
                    {
                        ++Beginnum;
                    }

                }
            }
            // The check runs inside the per-touch loop, so in one frame the handler can run more
            // than once.
            if (Movenum == 2 && m_twoTouchEvent != null)
            {
                m_twoTouchEvent(m_Touch);
            }
        }
    }
}
