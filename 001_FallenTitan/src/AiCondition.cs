/*
 * Holds the AI condition checks: a subclass reads its bounds from attributes of an XML element in
 * init and answers isEstablished for an AI owner and an optional target. The checks come in three
 * kinds. Some test the owner or the target directly (distance, own hp). Some scan every character
 * through FTCharacterManager.foreachCharacter with a callback that writes an instance field. The
 * rest read events cached by the owner's AI, which their init registers through
 * owner.ai.registerEvent. Allies and opponents are told apart only by comparing standPoint. Scan
 * results sit in instance fields that each isEstablished call resets before scanning.
 */
using System;
using System.Collections.Generic;
using FallenTitan;
using UnityEngine;
using System.Xml;

/// <summary>
/// Default condition: init reads nothing and isEstablished returns false, so a condition that is
/// not overridden never passes.
/// </summary>
class AiConditionBase
{
    protected AiConditionBase()
    {

    }

    public virtual void init(XmlElement data, Character owner)
    {

    }

    public virtual bool isEstablished(Character aiOwner, Character target)
    {
        return false;
    }
}

/// <summary>
/// Passes when the gap between the two characters' edges, not their centres, lies in [minDis,
/// maxDis] inclusive.
/// </summary>
class AiDistanceCondition : AiConditionBase
{
    float m_MaxDis;
    float m_MinDis;

    public AiDistanceCondition()
        : base()
    {
    }

    /// <summary>
    /// Sets the bounds without XML; note the argument order is max first, then min.
    /// </summary>
    public AiDistanceCondition(float max, float min)
    {
        m_MaxDis = max;
        m_MinDis = min;
    }

    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);

        // Unlike most conditions here, both attributes are read without a HasAttribute check.
        m_MaxDis = Convert.ToSingle(data.GetAttribute("maxDis"));
        m_MinDis = Convert.ToSingle(data.GetAttribute("minDis"));
    }

    public override bool isEstablished(Character aiOwner, Character target)
    {
        // With no target there is no distance to measure, so the condition fails.
        if (target == null)
        {
            return false;
        }

        Vector3 vec = aiOwner.pos - target.pos;
        // Subtracting both radii gives the edge gap: centres 3 apart with radii 0.5 and 1 give a
        // gap of 1.5.
        float currDis = vec.magnitude - aiOwner.radius - target.radius;

        // Overlapping bodies give a negative gap; clamping it to 0 lets a minDis of 0 still match
        // them.
        if (currDis < 0)
        {
            currDis = 0;
        }

        if (currDis >= m_MinDis && currDis <= m_MaxDis)
        {
            return true;
        }

        return false;
    }
}

/// <summary>
/// Passes when any character on a different standPoint has an edge gap within [minDis, maxDis]; the
/// target argument is ignored.
/// </summary>
class AiRoundEnemyDis : AiConditionBase
{
    float m_MaxDis;
    float m_MinDis;

    /// <summary>
    /// 是否找到符合条件的范围内角色
    /// </summary>
    bool m_IsFind = false;

    public AiRoundEnemyDis()
    {
        m_IsFind = false;
        m_MaxDis = 0;
        m_MinDis = 0;
    }

    /// <summary>
    /// 初始化(最大距离，最小距离)
    /// </summary>
    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);

        // A bound that is not given stays 0 from the constructor, so with neither given only a gap
        // of 0 (touching or overlapping) matches.
        if (data.HasAttribute("maxDis"))
        {
            m_MaxDis = Convert.ToInt32(data.GetAttribute("maxDis"));
        }

        if (data.HasAttribute("minDis"))
        {
            m_MinDis = Convert.ToInt32(data.GetAttribute("minDis"));
        }

        if (data.HasAttribute("radius"))
        {
        }
    }
    //=============================================

    public override bool isEstablished(Character aiOwner, Character target)
    {
        // Reset before the scan, because isLvInScope only ever sets the flag to true and a result
        // from an earlier call would otherwise carry over.
        m_IsFind = false;
        FTCharacterManager.GetManager().foreachCharacter(this.isLvInScope, aiOwner);

        return m_IsFind;
    }
    //=============================================

    void isLvInScope(Character ch, object userData)
    {
        // Once a match is found, the remaining callbacks of this scan return at once.
        if (m_IsFind)
        {
            return;
        }

        // userData is the aiOwner handed to foreachCharacter in isEstablished.
        Character owner = userData as Character;

        // Skips allies; the owner shares its own standPoint, so it is skipped here too.
        if (ch.standPoint == owner.standPoint)
        {
            return;
        }

        Vector3 vec = owner.pos - ch.pos;
        float currDis = vec.magnitude - owner.radius - ch.radius;

        if (currDis < 0)
        {
            currDis = 0;
        }

        if (currDis >= m_MinDis && currDis <= m_MaxDis)
        {
            m_IsFind = true;
        }
    }
    //=============================================
}

/// <summary>
/// Passes when the owner's hp as a percentage of maxHp lies in [minHp, maxHp]; the target is
/// ignored.
/// </summary>
class AiHpCondition : AiConditionBase
{
    int m_MaxPercent;
    int m_MinPercent;

    public AiHpCondition()
        : base()
    {

    }

    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);

        m_MaxPercent = Convert.ToInt32(data.GetAttribute("maxHp"));
        m_MinPercent = Convert.ToInt32(data.GetAttribute("minHp"));
    }

    public override bool isEstablished(Character aiOwner, Character target)
    {
        if (aiOwner.details == null)
        {
            return false;
        }

        // Kept as a float, not truncated: 45 of 120 hp is 37.5, which fails a range of 38 to 50
        // but passes 37 to 50.
        float percent = (float)aiOwner.details.hp / (float)aiOwner.details.maxHp * 100f;

        if (percent >= m_MinPercent && percent <= m_MaxPercent)
        {
            return true;
        }

        return false;
    }
}

/// <summary>
/// Passes when a cached RoleDie event names an ally (same standPoint) within radius of the owner.
/// </summary>
class AiTeammateDie : AiConditionBase
{
    float m_Radius = 10;

    public AiTeammateDie()
        : base()
    {

    }

    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);

        if (data.HasAttribute("radius"))
        {
            m_Radius = Convert.ToSingle(data.GetAttribute("radius"));
        }

        // Registering makes the owner's AiEventManager cache RoleDie events; getEventData below
        // only has data for ids that some condition of this AI has registered.
        owner.ai.registerEvent(EventId.RoleDie);
    }

    public override bool isEstablished(Character aiOwner, Character target)
    {
        List<EventBase> data = null;

        // False when no RoleDie event has arrived since the event cache was last cleared, which
        // happens about once a second.
        if (!aiOwner.ai.getEventData(EventId.RoleDie, ref data))
        {
            return false;
        }

        foreach (EventBase ib in data)
        {
            Character die = ib.ch;

            // The same-side test includes the owner itself, so its own death also counts, at
            // distance 0.
            if (die.standPoint != aiOwner.standPoint)
            {
                continue;
            }

            Vector3 vec = die.pos - aiOwner.pos;
            // Uses the distance between centres; unlike the distance conditions, radii are not
            // subtracted.
            if (vec.magnitude > m_Radius)
            {
                continue;
            }

            return true;
        }

        return false;
    }
}

/// <summary>
/// Same events and radius test as AiTeammateDie, but only deaths on a different standPoint count.
/// </summary>
class AiEnemyDie : AiConditionBase
{
    float m_Radius = 10;

    public AiEnemyDie()
        : base()
    {

    }

    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);

        if (data.HasAttribute("radius"))
        {
            m_Radius = Convert.ToSingle(data.GetAttribute("radius"));
        }

        owner.ai.registerEvent(EventId.RoleDie);
    }

    public override bool isEstablished(Character aiOwner, Character target)
    {
        List<EventBase> data = null;

        if (!aiOwner.ai.getEventData(EventId.RoleDie, ref data))
        {
            return false;
        }

        foreach (EventBase ib in data)
        {
            Character die = ib.ch;

            if (die.standPoint == aiOwner.standPoint)
            {
                continue;
            }

            Vector3 vec = die.pos - aiOwner.pos;
            if (vec.magnitude > m_Radius)
            {
                continue;
            }

            return true;
        }

        return false;
    }
}

/// <summary>
/// Passes when any opposing character within radius (centre distance) has a level in [minLv,
/// maxLv].
/// </summary>
class AiEnemyLvCondition : AiConditionBase
{
    int m_MaxLv;
    int m_MinLv;
    bool m_IsFind;
    float m_Radius;

    public AiEnemyLvCondition()
        : base()
    {
        // Defaults are a radius of 10 and levels 0 to 0, so without minLv and maxLv only level 0
        // matches.
        m_Radius = 10;
        m_IsFind = false;
        m_MaxLv = 0;
        m_MinLv = 0;
    }

    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);

        if (data.HasAttribute("maxLv"))
        {
            m_MaxLv = Convert.ToInt32(data.GetAttribute("maxLv"));
        }

        if (data.HasAttribute("minLv"))
        {
            m_MinLv = Convert.ToInt32(data.GetAttribute("minLv"));
        }

        if (data.HasAttribute("radius"))
        {
            m_Radius = Convert.ToSingle(data.GetAttribute("radius"));
        }
    }

    public override bool isEstablished(Character aiOwner, Character target)
    {
        m_IsFind = false;

        // 循环判断
        FTCharacterManager.GetManager().foreachCharacter(this.isLvInScope, aiOwner);

        return m_IsFind;
    }

    void isLvInScope(Character ch, object userData)
    {
        if (m_IsFind)
        {
            return;
        }

        // Characters without details have no level and are skipped.
        if (ch.details == null)
        {
            return;
        }

        Character owner = userData as Character;

        if (ch.standPoint == owner.standPoint)
        {
            return;
        }

        if ((ch.pos - owner.pos).magnitude > m_Radius)
        {
            return;
        }

        if (ch.details.level >= m_MinLv && ch.details.level <= m_MaxLv)
        {
            m_IsFind = true;
        }
    }
}

/// <summary>
/// Works like AiTeammateDie but on RoleRelive events: it passes when an ally, the owner included,
/// is revived within radius.
/// </summary>
class AiTeammateRelive : AiConditionBase
{
    float m_Radius = 10;

    public AiTeammateRelive()
        : base()
    {

    }

    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);

        if (data.HasAttribute("radius"))
        {
            m_Radius = Convert.ToSingle(data.GetAttribute("radius"));
        }

        owner.ai.registerEvent(EventId.RoleRelive);
    }

    public override bool isEstablished(Character aiOwner, Character target)
    {
        List<EventBase> data = null;

        if (!aiOwner.ai.getEventData(EventId.RoleRelive, ref data))
        {
            return false;
        }

        foreach (EventBase ib in data)
        {
            Character die = ib.ch;

            if (die.standPoint != aiOwner.standPoint)
            {
                continue;
            }

            Vector3 vec = die.pos - aiOwner.pos;
            if (vec.magnitude > m_Radius)
            {
                continue;
            }

            return true;
        }

        return false;
    }
}

/// <summary>
/// Passes on a RoleRelive event for an opposing character within radius of the owner.
/// </summary>
class AiEnemyRelive : AiConditionBase
{
    float m_Radius = 10;

    public AiEnemyRelive()
        : base()
    {

    }

    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);

        if (data.HasAttribute("radius"))
        {
            m_Radius = Convert.ToSingle(data.GetAttribute("radius"));
        }

        owner.ai.registerEvent(EventId.RoleRelive);
    }

    public override bool isEstablished(Character aiOwner, Character target)
    {
        List<EventBase> data = null;

        if (!aiOwner.ai.getEventData(EventId.RoleRelive, ref data))
        {
            return false;
        }

        foreach (EventBase ib in data)
        {
            Character die = ib.ch;

            if (die.standPoint == aiOwner.standPoint)
            {
                continue;
            }

            Vector3 vec = die.pos - aiOwner.pos;
            if (vec.magnitude > m_Radius)
            {
                continue;
            }

            return true;
        }

        return false;
    }
}

/// <summary>
/// Passes when the number of allies within radius, not counting the owner, lies in [minCount,
/// maxCount].
/// </summary>
class AiTeamCount : AiConditionBase
{
    int m_MaxCount;
    int m_Count;
    /// <summary>
    /// minCount defaults to 9999 and maxCount to 0, so unless the XML sets a range with max at
    /// least min, isEstablished fails before scanning.
    /// </summary>
    int m_MinCount = 9999;
    float m_Radius = 10;

    public AiTeamCount()
        : base()
    {

    }

    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);

        if (data.HasAttribute("maxCount"))
        {
            m_MaxCount = Convert.ToInt32(data.GetAttribute("maxCount"));
        }

        if (data.HasAttribute("minCount"))
        {
            m_MinCount = Convert.ToInt32(data.GetAttribute("minCount"));
        }

        if (data.HasAttribute("radius"))
        {
            m_Radius = Convert.ToSingle(data.GetAttribute("radius"));
        }
    }

    public override bool isEstablished(Character aiOwner, Character target)
    {
        // An inverted range can never match, so the scan is skipped.
        if (m_MaxCount < m_MinCount)
        {
            return false;
        }

        // The count builds up across the scan callbacks and has to start from 0 on every call.
        m_Count = 0;

        // 循环判断
        FTCharacterManager.GetManager().foreachCharacter(this.teamCount, aiOwner);

        if (m_Count >= m_MinCount && m_Count <= m_MaxCount)
        {
            return true;
        }

        return false;
    }

    void teamCount(Character ch, object userData)
    {
        Character owner = userData as Character;

        // The owner is excluded here, because the standPoint test below would let it through. With
        // two allies at distance 4 and 9 and one at 12, radius 10 gives a count of 2.
        if (ch == owner)
        {
            return;
        }

        if (ch.standPoint != owner.standPoint)
        {
            return;
        }

        if ((ch.pos - owner.pos).magnitude > m_Radius)
        {
            return;
        }

        m_Count++;
    }
}

/// <summary>
/// Counts opposing characters within radius, with the same defaults and inverted-range guard as
/// AiTeamCount; despite its name, the callback keeps only other standPoints.
/// </summary>
class AiEnemyCount : AiConditionBase
{
    int m_MaxCount;
    int m_Count;
    int m_MinCount = 9999;
    float m_Radius = 10;

    public AiEnemyCount()
        : base()
    {

    }

    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);

        if (data.HasAttribute("maxCount"))
        {
            m_MaxCount = Convert.ToInt32(data.GetAttribute("maxCount"));
        }

        if (data.HasAttribute("minCount"))
        {
            m_MinCount = Convert.ToInt32(data.GetAttribute("minCount"));
        }

        if (data.HasAttribute("radius"))
        {
            m_Radius = Convert.ToSingle(data.GetAttribute("radius"));
        }
    }

    public override bool isEstablished(Character aiOwner, Character target)
    {
        if (m_MaxCount < m_MinCount)
        {
            return false;
        }

        m_Count = 0;

        // 循环判断
        FTCharacterManager.GetManager().foreachCharacter(this.teamCount, aiOwner);

        if (m_Count >= m_MinCount && m_Count <= m_MaxCount)
        {
            return true;
        }

        return false;
    }

    void teamCount(Character ch, object userData)
    {
        Character owner = userData as Character;

        // This test also drops the owner, so no separate self check is needed.
        if (ch.standPoint == owner.standPoint)
        {
            return;
        }

        if ((ch.pos - owner.pos).magnitude > m_Radius)
        {
            return;
        }

        m_Count++;
    }
}

/// <summary>
/// Passes when any opposing character within radius has an hp percentage in [minHp, maxHp].
/// </summary>
class AiEnemyHp : AiConditionBase
{
    /// <summary>
    /// Both bounds default to 0, so with no attributes only enemies at 0% hp match.
    /// </summary>
    int m_MaxHp;
    int m_MinHp;

    bool m_IsFind;
    float m_Radius = 10;

    public AiEnemyHp()
        : base()
    {

    }

    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);

        if (data.HasAttribute("maxHp"))
        {
            m_MaxHp = Convert.ToInt32(data.GetAttribute("maxHp"));
        }

        if (data.HasAttribute("minHp"))
        {
            m_MinHp = Convert.ToInt32(data.GetAttribute("minHp"));
        }

        if (data.HasAttribute("radius"))
        {
            m_Radius = Convert.ToSingle(data.GetAttribute("radius"));
        }
    }

    public override bool isEstablished(Character aiOwner, Character target)
    {
        m_IsFind = false;

        FTCharacterManager.GetManager().foreachCharacter(this.isHpInScope, aiOwner);

        return m_IsFind;
    }

    void isHpInScope(Character ch, object userData)
    {
        if (m_IsFind)
        {
            return;
        }

        if (ch.details == null)
        {
            return;
        }

        Character owner = userData as Character;

        if (ch.standPoint == owner.standPoint)
        {
            return;
        }

        Vector3 vec = ch.pos - owner.pos;
        if (vec.magnitude > m_Radius)
        {
            return;
        }

        // Truncated to an int: 37 of 120 hp is 30.83 percent, which becomes 30.
        int hpPercent = (int)((float)ch.details.hp / (float)ch.details.maxHp * 100f);

        if (hpPercent >= m_MinHp && hpPercent <= m_MaxHp)
        {
            m_IsFind = true;
        }
    }
}

/// <summary>
/// Passes when an opposing character within radius is in a motion whose RoleMotionType value is
/// strictly between 100 and 199.
/// </summary>
class AiEnemyAttack : AiConditionBase
{
    bool m_IsFind;
    float m_Radius = 10;

    public AiEnemyAttack()
        : base()
    {

    }

    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);

        if (data.HasAttribute("radius"))
        {
            m_Radius = Convert.ToSingle(data.GetAttribute("radius"));
        }
    }

    public override bool isEstablished(Character aiOwner, Character target)
    {
        m_IsFind = false;

        FTCharacterManager.GetManager().foreachCharacter(this.isInAttack, aiOwner);

        return m_IsFind;
    }

    void isInAttack(Character ch, object userData)
    {
        if (m_IsFind)
        {
            return;
        }

        Character owner = userData as Character;

        if (ch.standPoint == owner.standPoint)
        {
            return;
        }

        Vector3 vec = ch.pos - owner.pos;
        if (vec.magnitude > m_Radius)
        {
            return;
        }

        RoleMotionType rmt = ch.currentMotion();

        // Both bounds are exclusive: values 101 through 198 match, but 100 and 199 do not.
        if ((int)rmt > 100 && (int)rmt < 199)
        {
            m_IsFind = true;
        }
    }
}

/// <summary>
/// Same scan as AiEnemyAttack, but the motion value must be strictly between 200 and 245, that is
/// 201 through 244.
/// </summary>
class AiEnemyUseSkill : AiConditionBase
{
    bool m_IsFind;
    float m_Radius = 10;

    public AiEnemyUseSkill()
        : base()
    {

    }

    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);

        if (data.HasAttribute("radius"))
        {
            m_Radius = Convert.ToSingle(data.GetAttribute("radius"));
        }
    }

    public override bool isEstablished(Character aiOwner, Character target)
    {
        m_IsFind = false;

        FTCharacterManager.GetManager().foreachCharacter(this.isInSkill, aiOwner);

        return m_IsFind;
    }

    void isInSkill(Character ch, object userData)
    {
        if (m_IsFind)
        {
            return;
        }

        Character owner = userData as Character;

        if (ch.standPoint == owner.standPoint)
        {
            return;
        }

        Vector3 vec = ch.pos - owner.pos;
        if (vec.magnitude > m_Radius)
        {
            return;
        }

        RoleMotionType rmt = ch.currentMotion();

        if ((int)rmt > 200 && (int)rmt < 245)
        {
            m_IsFind = true;
        }
    }
}

/// <summary>
/// The ally version of AiEnemyUseSkill; because the owner shares its own standPoint, its own motion
/// in that range also passes.
/// </summary>
class AiTeamUseSkill : AiConditionBase
{
    bool m_IsFind;
    float m_Radius = 10;

    public AiTeamUseSkill()
        : base()
    {

    }

    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);

        if (data.HasAttribute("radius"))
        {
            m_Radius = Convert.ToSingle(data.GetAttribute("radius"));
        }
    }

    public override bool isEstablished(Character aiOwner, Character target)
    {
        m_IsFind = false;

        FTCharacterManager.GetManager().foreachCharacter(this.isInSkill, aiOwner);

        return m_IsFind;
    }

    void isInSkill(Character ch, object userData)
    {
        if (m_IsFind)
        {
            return;
        }

        Character owner = userData as Character;

        if (ch.standPoint != owner.standPoint)
        {
            return;
        }

        Vector3 vec = ch.pos - owner.pos;
        if (vec.magnitude > m_Radius)
        {
            return;
        }

        RoleMotionType rmt = ch.currentMotion();

        if ((int)rmt > 200 && (int)rmt < 245)
        {
            m_IsFind = true;
        }
    }
}

/// <summary>
/// Passes when a cached HpChange event reports damage to the owner whose size, as a percentage of
/// maxHp, lies in [minHp, maxHp], 0 to 100 by default.
/// </summary>
class AiSelfHurt : AiConditionBase
{
    int m_MaxPercent = 100;
    int m_MinPercent;

    public AiSelfHurt()
        : base()
    {

    }

    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);

        if (data.HasAttribute("maxHp"))
        {
            m_MaxPercent = Convert.ToInt32(data.GetAttribute("maxHp"));
        }

        if (data.HasAttribute("minHp"))
        {
            m_MinPercent = Convert.ToInt32(data.GetAttribute("minHp"));
        }

        owner.ai.registerEvent(EventId.HpChange);
    }

    public override bool isEstablished(Character aiOwner, Character target)
    {
        List<EventBase> data = null;

        if (!aiOwner.ai.getEventData(EventId.HpChange, ref data))
        {
            return false;
        }

        foreach (EventBase ib in data)
        {
            // HpChange events are read as CharacterIntEvent, with i holding the signed change in
            // hp.
            CharacterIntEvent cie = ib as CharacterIntEvent;
            if (cie.ch != aiOwner)
            {
                continue;
            }

            // Only the owner's first event is judged. A heal or zero change returns false, and so
            // does damage outside the range; later events in the cache are not looked at.
            if (cie.i >= 0)
            {
                return false;
            }

            if (cie.ch.details == null)
            {
                return false;
            }

            // 30 damage on a maxHp of 120 gives 25; damage above maxHp is capped at 100, so
            // overkill still matches a range that ends at 100.
            int percent = (int)(Math.Abs(cie.i) / (float)cie.ch.details.maxHp * 100f);

            if (percent > 100)
            {
                percent = 100;
            }

            if (percent >= m_MinPercent && percent <= m_MaxPercent)
            {
                return true;
            }

            return false;
        }

        return false;
    }
}
