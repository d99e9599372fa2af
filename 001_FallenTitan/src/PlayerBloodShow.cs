/*
 * Animates a two-layer health bar: top jumps to the new health ratio at once, while mid lags, then
 * shrinks to meet it, after which an optional callback fires. HP-change events for the owner set
 * the new top width and start the catch-up, Update does the shrinking, and registerChangeEnd lets
 * a caller act when the catch-up ends. setOwner must run before Start, which reads the owner and
 * subscribes.
 */
using UnityEngine;
using FallenTitan;
public class PlayerBloodShow : MonoBehaviour {
    public delegate void ChangeEndDel();
    Character m_Monster;
    bool m_IsChange = false;
    Transform m_Top;
    Transform m_Mid;
    /// <summary>
    /// Start replaces this with the top layer's initial x scale, which is the full-health width.
    /// </summary>
    float m_Length = 113f;
    /// <summary>
    /// Mid shrinks by this many scale units per second once the 0.5 second delay has passed.
    /// </summary>
    float m_ChangeSpeed = 70f;
    float m_ShowMid = 0f;
    //血条动态进度改变函数
    ChangeEndDel m_ChangeEndDel = null;

    // Use this for initialization
    void Start () {
        // Without an owner or details nothing subscribes and the layers keep their scales.
        if (m_Monster == null || m_Monster.details == null)
        {
            return;
        }
        //注册HP变化消息
        m_Top = transform.Find("top");
        m_Mid = transform.Find("mid");
        m_Length = m_Top.transform.localScale.x;

        ClientEvent.singleton().registerEvent(EventId.HpChange, new ClientEvent.EventDelegate(onHpChange), m_Monster);
        // The ratio is capped at 1; hp 400 of 1000 with a length of 113 gives a width of 45.2.
        float s = (float)m_Monster.details.hp / (float)m_Monster.details.maxHp;
        if (s > 1f)
            s = 1f;
        float w = s * m_Length;
        // A zero width is replaced with a tiny positive value.
        if (w == 0)
        {
            w = 0.00001f;
        }
        m_Top.localScale = new Vector3(w, m_Top.localScale.y, m_Top.localScale.z);
        m_Mid.localScale = new Vector3(w, m_Mid.localScale.y, m_Mid.localScale.z);

    }

    void OnDestroy()
    {
        // A new delegate for the same method and instance compares equal to the one registered in
        // Start.
        ClientEvent.singleton().unregisterEvent(EventId.HpChange, new ClientEvent.EventDelegate(onHpChange));
    }
    
    // Update is called once per frame
    void Update () {
        if (!m_IsChange)
        {
            return;
        }
        m_ShowMid += Time.deltaTime;
        // Shrinking starts 0.5 seconds after the change began; going from 113 down to 45.2 then
        // takes about 0.97 seconds at 70 units per second.
        if (m_ShowMid > 0.5f)
        {
            float w = m_Mid.localScale.x - Time.deltaTime * m_ChangeSpeed;
            // If health rose, top is already wider than mid, so mid snaps to top on the first step
            // and the change ends.
            if (w <= m_Top.localScale.x)
            {
                w = m_Top.localScale.x;

                // Skips a callback whose target is null, which includes static methods, or whose
                // target reports "null" as its string, as destroyed Unity objects do.
                if (m_ChangeEndDel != null && m_ChangeEndDel.Target != null && m_ChangeEndDel.Target.ToString() != "null")
                {
                    m_ChangeEndDel();
                }

                m_IsChange = false;
                m_ShowMid = 0;
            }
            // For player owners a width under 1 collapses to near zero.
            if (m_Monster.type == CharacterType.CT_Player && w < 1)
            {
                w = 0.00001f;
            }
			m_Mid.transform.localScale = new Vector3(w, m_Mid.transform.localScale.y, m_Mid.transform.localScale.z);
        }
	}
    /// <summary>
    ///扣血动画播放结束后执行
    /// </summary>

    public void registerChangeEnd(ChangeEndDel del)
    {
        // Any earlier callback is dropped; when no change is running, the new one runs at once
        // instead of being stored.
        m_ChangeEndDel = null;
        if (!m_IsChange)
        {
            del();
            return;
        }
        m_ChangeEndDel = del;
    }
    public void setOwner(Character owner)
    {
        m_Monster = owner;
    }

    void onHpChange(EventId eveId, EventBase eveData)
    {
        float s = (float)m_Monster.details.hp / (float)m_Monster.details.maxHp;
        if (s > 1f)
            s = 1f;
        float w = s * m_Length;
        if (w == 0)
        {
            w = 0.00001f;
        }

        if (m_Monster.type == CharacterType.CT_Player && w < 1)
        {
            w = 0.00001f;
            m_Mid.transform.localScale = new Vector3(w, m_Mid.transform.localScale.y, m_Mid.transform.localScale.z);
        }

        m_Top.localScale = new Vector3(w, m_Top.localScale.y, m_Top.localScale.z);
        // A hit during a running change keeps the delay counter, so repeated hits do not restart
        // the delay.
        if (!m_IsChange) m_ShowMid = 0f;
        m_IsChange = true;
    }

    enum BloodType
    {
        buttom,
        mid,
        top
    }
}
