/*
 * Turns a stream of per-frame hit candidates into delegate calls, limiting how often and how many
 * times each character can be hit during one activation. A subclass supplies candidates through
 * getHitRole. update, called each frame, checks each candidate against a per-character history of
 * hit count and last hit time, and calls the delegate once for each accepted character. start
 * clears that history and activates; stop deactivates. SelfHitJudge reports its owner as the
 * candidate on every update.
 */
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;

public class HitJudge
{
    /// <summary>
    /// History entry for one character: when it was last accepted and how many times it has been
    /// accepted since start.
    /// </summary>
    class HitInfo
    {
        public Character role;
        public float hitTime;
        public int hitCount = 1;

        public HitInfo(Character hitRole, float time)
        {
            role = hitRole;
            hitTime = time;
        }
    }

    public delegate void HitDelegate(Character ch);
    protected float m_CurrentHitSpace;
    private HitDelegate m_HitDelegate;
    public List<Character> m_TruelyHitChs = new List<Character>();
    public List<Character> m_HitChs = new List<Character>();
    private List<HitInfo> m_HasHit = new List<HitInfo>();
    protected bool m_IsActive;

    /// <summary>
    /// Minimum seconds between two accepted hits on the same character, and the maximum number of
    /// accepted hits per character per activation.
    /// </summary>
    protected float m_HitSpace = 0.075f;
    protected int m_HitCount = 1;
    protected HitJudge(HitDelegate hitDelegate)
    {
        m_HitDelegate = hitDelegate;
    }

    /// <summary>
    /// Copies only the spacing and count settings; the hit history begins empty.
    /// </summary>
    protected HitJudge(HitDelegate hitDelegate, HitJudge source)
    {
        m_HitSpace = source.m_HitSpace;
        m_HitCount = source.m_HitCount;
        m_HitDelegate = hitDelegate;
    }

    public void setHitSpace(float space)
    {
        m_HitSpace = space;
    }

    public void setHitCount(int hitCount)
    {
        m_HitCount = hitCount;
    }

    public void update()
    {
        if (!m_IsActive)
        {
            return;
        }
        if (m_HitSpace != 0)
        {
            m_CurrentHitSpace = 0;
        }
        getHitRole(m_HitChs);
        if (m_HitChs.Count != 0)
        {
            foreach (Character ch in m_HitChs)
            {
                HitInfo a = m_HasHit.Find((hitInfo) => { return hitInfo.role == ch; });
                if (a != null)
                {
                    float hitSpace = Time.time - a.hitTime;
                    // A character already in the history is accepted again only while under
                    // m_HitCount and after m_HitSpace seconds. Example: count 3, space 0.075,
                    // touching every frame at 60 fps: it is accepted on the first frame, then
                    // about every fifth frame, and never after the third acceptance until start
                    // runs again.
                    if (a.hitCount < m_HitCount && hitSpace >= m_HitSpace)
                    {
                        ++a.hitCount;
                        a.hitTime = Time.time;
                        // The Contains check keeps a character that getHitRole listed twice in one
                        // frame from reaching the delegate twice.
                        if (!m_TruelyHitChs.Contains(ch))
                        {
                            m_TruelyHitChs.Add(ch);
                        }
                    }
                }
                else
                {
                    a = new HitInfo(ch, Time.time);
                    m_HasHit.Add(a);
                    if (!m_TruelyHitChs.Contains(ch))
                    {
                        m_TruelyHitChs.Add(ch);
                    }
                }
            }
            m_HitChs.Clear();
        }
        if (m_TruelyHitChs.Count != 0)
        {
            foreach (Character ch in m_TruelyHitChs)
            {
                m_HitDelegate(ch);
            }
            m_TruelyHitChs.Clear();
        }
    }

    virtual protected void getHitRole(List<Character> chs)
    {
    }

    virtual public void start()
    {
        // Clearing the history lets every character be hit again during this activation.
        m_HasHit.Clear();
        m_IsActive = true;
        m_CurrentHitSpace = m_HitSpace;
    }

    virtual public void stop()
    {
        m_IsActive = false;
    }
}

class SelfHitJudge : HitJudge
{
    Character m_Owner;
    public SelfHitJudge(HitDelegate hitDelegate, Character owner)
        : base(hitDelegate)
    {
        m_Owner = owner;
    }

    /// <summary>
    /// Reports the owner on every update, so with the default count of 1 the delegate fires for the
    /// owner once per start.
    /// </summary>
    override protected void getHitRole(List<Character> chs)
    {
        chs.Add(m_Owner);
    }

}
