/*
 * A two-layer health bar for one monster. On each HpChange event the "top" bar snaps to the new
 * hp/maxHp ratio, and Update then shrinks the "mid" bar at 50 scale units per second until it
 * reaches the top bar. When mid catches up, the callback passed to registerChangeEnd runs.
 * setOwner must be called before Start and before any event arrives, because both read
 * m_Monster.details.
 */
using UnityEngine;
using FallenTitan;

public class BoxBloodShow : MonoBehaviour
{
    public delegate void ChangeEndDel();

    ChangeEndDel m_ChangeEndDel = null;

    private NoObstacleMonster m_Monster;

    //它的长度
    private float m_Length;

    //判断是否处于变化状态
    private bool m_IsChange = false;

    //判断变化谁
    enum BloodType
    {
        buttom,
        mid,
        top,
    }

    //该变化的
    private Transform m_Top;
    private Transform m_Mid;

    //变化速度
    private readonly float m_ChangeSpeed = 50;

    void OnDestroy()
    {
        ClientEvent.singleton().unregisterEvent(EventId.HpChange, onHpChange);
    }

    // Use this for initialization
	void Start () 
    {
        if (m_Monster.details == null)
            return;

        // This is the full bar width in localScale x units. For example, hp 30 of maxHp 60 gives
        // factor 0.5, so the bar is 38 wide; hp above maxHp is capped at a factor of 1.
        m_Length = 76;

        ClientEvent.singleton().registerEvent(EventId.HpChange, onHpChange, m_Monster);

        float factor = (float)m_Monster.details.hp / (float)m_Monster.details.maxHp;
        if (factor > 1)
            factor = 1;

        float Length = factor * m_Length;
        m_Top = transform.Find("top");
        m_Mid = transform.Find("mid");

        //当血量为0时
        if (Length == 0)
            Length = 1e-5f;

        // Zero hp becomes 1e-5 so the x scale never becomes exactly zero.
        m_Top.localScale = new Vector3(Length, m_Top.localScale.y, m_Top.localScale.z);
        m_Mid.localScale = new Vector3(Length, m_Mid.localScale.y, m_Mid.localScale.z);
	}
	
	// Update is called once per frame
	void Update () 
    {
        //判断是否需要变化
        if (!m_IsChange)
            return;

        //计算变化量
        float MidBButtomLength = m_Mid.localScale.x - Time.deltaTime * m_ChangeSpeed;

        //当到底后
        if (MidBButtomLength <= m_Top.localScale.x)
        {
            // Mid is clamped to top so it never overshoots. For example, with mid at 38, top at 30
            // and deltaTime 0.2, the step gives 38 - 10 = 28, which is clamped to 30, and the
            // animation ends.
            MidBButtomLength = m_Top.localScale.x;

            // The callback is skipped when it has no target or when the target's string form is
            // "null".
            if (m_ChangeEndDel != null && 
                m_ChangeEndDel.Target != null && 
                m_ChangeEndDel.Target.ToString() != "null")
            {
                m_ChangeEndDel();
            }

            m_IsChange = false;
        }

        //计算变化量
        m_Mid.localScale = new Vector3(MidBButtomLength, m_Mid.localScale.y, m_Mid.localScale.z);
	}

    public void registerChangeEnd(ChangeEndDel del)
    {
        // Only the latest registration is kept. When no shrink is running, the callback runs at
        // once and is not stored.
        m_ChangeEndDel = null;
        if (!m_IsChange)
        {
            del();
        }
        else
        {
            m_ChangeEndDel = del;
        }
    }

    public void setOwner(NoObstacleMonster owner)
    {
        m_Monster = owner;
    }

    private void onHpChange(EventId eveId, EventBase eveData)
    {
        float factor = (float)m_Monster.details.hp / (float)m_Monster.details.maxHp;
        if (factor > 1)
            factor = 1;

        float Length = factor * m_Length;

        //当血量为0时
        if (Length == 0)
            Length = 1e-5f;

        m_Top.localScale = new Vector3(Length, m_Top.localScale.y, m_Top.localScale.z);
        m_IsChange = true;
    }
}
