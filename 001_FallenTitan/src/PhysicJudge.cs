/*
 * Turns collision reports into hit candidates. onPhysicCollide records, for each character, the
 * last time it touched. getHitRole reports every character whose last touch lies within
 * m_HitPrecision of now. start clears the record so contacts from an earlier use don't carry over,
 * and both methods do nothing while inactive.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;

/// <summary>
/// 由于物理碰撞引起的打击判定
/// </summary>
class PhysicJudge:HitJudge
{
    private class PhysicHitInfo
    {
        public PhysicHitInfo(Character c, float t)
        {
            ch = c;
            time = t;
        }
        public Character ch;
        public float time;
    }
    /// <summary>
    /// Holds one entry per character; a repeated collision only refreshes its time.
    /// </summary>
    private List<PhysicHitInfo> m_HitRoles = new List<PhysicHitInfo>();

    //考虑到武器碰撞和碰撞判定有时间差，设置一个判定精度
    private readonly float m_HitPrecision = 0.2f;

    public PhysicJudge( HitJudge.HitDelegate hitDelegate)
        : base(hitDelegate)
    {
    }

    public PhysicJudge(HitJudge.HitDelegate hitDel, PhysicJudge source)
        : base(hitDel,source)
    {
    }

    protected override void getHitRole(List<Character> chs)
    {
        if ( !m_IsActive )
        {
            return;
        }
        foreach (PhysicHitInfo info in m_HitRoles)
        {
            // With the precision at 0.2, a touch at 1.00 is still counted when checked at 1.15 but
            // not at 1.25.
            float dt = Math.Abs( Time.time - info.time );
            if ( dt <= m_HitPrecision )
            {
                chs.Add(info.ch);
            }
        }
    }
                              


    public override void start()
    {
        base.start();
        m_HitRoles.Clear();
    }

    public void onPhysicCollide( Character toRole)
    {
        if (!m_IsActive)
        {
            return;
        }
        PhysicHitInfo info = m_HitRoles.Find(
            delegate(PhysicHitInfo item)
            {
                return toRole == item.ch;
            });
        if (info != null)
        {
            info.time = Time.time;
        }
        else
        {
            info = new PhysicHitInfo(toRole, Time.time);
            m_HitRoles.Add( info );
        }
    }
}
