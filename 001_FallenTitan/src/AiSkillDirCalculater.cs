/*
 * Computes the direction an AI character should use for a skill, relative to a given target or to
 * whichever character is nearest. Callers must call init with the owning character before getDir,
 * because every subclass reads m_Owner. The base class and AiSkillNoDir return a zero vector.
 * AiSkillToTarget and AiSkillBackTarget point toward or away from the target. The three
 * nearest-based variants ignore the target argument, scan all characters through the character
 * manager's foreachCharacter callback, and keep the closest match in m_ResultCh. Returned vectors
 * are not normalized, so their length equals the distance involved.
 */
using System;
using UnityEngine;

class AiSkillDirCalculater
{
    /// <summary>
    /// Protected, so only subclasses are constructed; the direction rule is chosen by instantiating
    /// one of them.
    /// </summary>
    protected AiSkillDirCalculater() { }

    public void init(Character owner)
    {
        m_Owner = owner;
    }

    public virtual Vector3 getDir(Character target)
    {
        return Vector3.zero;
    }

    protected Character m_Owner;
}

class AiSkillNoDir : AiSkillDirCalculater
{
    public AiSkillNoDir() { }

    public override Vector3 getDir(Character target)
    {
        return Vector3.zero;
    }
}

class AiSkillToTarget : AiSkillDirCalculater
{
    public AiSkillToTarget() { }

    public override Vector3 getDir(Character target)
    {
        // Not normalized: an owner at (0,0,0) and a target at (3,0,4) give (3,0,4), whose length
        // is 5.
        return target.pos - m_Owner.pos;
    }
}

class AiSkillBackTarget : AiSkillDirCalculater
{
    public AiSkillBackTarget() { }

    public override Vector3 getDir(Character target)
    {
        return m_Owner.pos - target.pos;
    }
}

class AiSkillToNearly : AiSkillDirCalculater
{
    public AiSkillToNearly() { }

    public override Vector3 getDir(Character target)
    {
        // Reset before each scan, because the callback compares against whatever candidate is
        // already held and would otherwise reuse a result from an earlier call.
        m_ResultCh = null;
        FallenTitan.FTCharacterManager.GetManager().foreachCharacter(getNearlyEnemy, null);
        // A zero vector is returned when no character passed the filter, for example when nobody
        // of another stand point exists.
        if (null == m_ResultCh)
            return Vector3.zero;
        return m_ResultCh.pos - m_Owner.pos;
    }

    void getNearlyEnemy(Character ch, System.Object data)
    {
        if (m_Owner == ch)
            return;
        // Only characters whose standPoint differs from the owner's qualify.
        if (m_Owner.standPoint == ch.standPoint)
            return;
        if (null == m_ResultCh)
        {
            m_ResultCh = ch;
            return;
        }
        var d1 = (m_ResultCh.pos - m_Owner.pos).magnitude;
        var d2 = (ch.pos - m_Owner.pos).magnitude;
        // The comparison is strict, so among equal distances the first character visited is kept.
        if (d2 < d1)
            m_ResultCh = ch;
    }

    private Character m_ResultCh;
}

class AiSkillBackNearly : AiSkillDirCalculater
{
    public AiSkillBackNearly() { }

    public override Vector3 getDir(Character target)
    {
        m_ResultCh = null;
        FallenTitan.FTCharacterManager.GetManager().foreachCharacter(getNearlyEnemy, null);
        if (null == m_ResultCh)
            return Vector3.zero;
        return m_Owner.pos - m_ResultCh.pos;
    }

    void getNearlyEnemy(Character ch, System.Object data)
    {
        if (m_Owner == ch)
            return;
        if (m_Owner.standPoint == ch.standPoint)
            return;
        if (null == m_ResultCh)
        {
            m_ResultCh = ch;
            return;
        }
        var d1 = (m_ResultCh.pos - m_Owner.pos).magnitude;
        var d2 = (ch.pos - m_Owner.pos).magnitude;
        if (d2 < d1)
            m_ResultCh = ch;
    }

    private Character m_ResultCh;
}

class AiSkillToNearlyTeamate : AiSkillDirCalculater
{
    public AiSkillToNearlyTeamate() { }

    public override Vector3 getDir(Character target)
    {
        m_ResultCh = null;
        FallenTitan.FTCharacterManager.GetManager().foreachCharacter(getNearlyEnemy, null);
        if (null == m_ResultCh)
            return Vector3.zero;
        return m_ResultCh.pos - m_Owner.pos;
    }

    void getNearlyEnemy(Character ch, System.Object data)
    {
        if (m_Owner == ch)
            return;
        // This is the inverse filter of the other two variants: only characters that share the
        // owner's standPoint qualify, and the owner itself is excluded.
        if (m_Owner.standPoint != ch.standPoint)
            return;
        if (null == m_ResultCh)
        {
            m_ResultCh = ch;
            return;
        }
        var d1 = (m_ResultCh.pos - m_Owner.pos).magnitude;
        var d2 = (ch.pos - m_Owner.pos).magnitude;
        if (d2 < d1)
            m_ResultCh = ch;
    }

    private Character m_ResultCh;
}
