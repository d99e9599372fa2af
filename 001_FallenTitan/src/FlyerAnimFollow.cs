/*
 * Steers a flyer toward one enemy character and moves it forward at a fixed speed. When the plug
 * begins, it passes every character to checkNearlyRole with a shared Character.Holder. The holder
 * ends up with the candidate inside the forward cone and range that has the smallest angle, and
 * that character becomes the follow goal. Each active Update turns the flyer to face the goal's
 * center and moves it forward, or flies straight ahead when there is no goal. A RoleDie listener
 * registered in begin clears the goal if that character dies; end and OnDestroy remove the
 * listener.
 */
using System;
using System.Xml;
using UnityEngine;
using FallenTitan;

class FlyerAnimFollow : FlyerPlug
{
    float m_Speed = 0.0f;
    /// <summary>
    /// Half-angle of the search cone in degrees. Vector3.Angle returns 0 to 180, so the default 30
    /// accepts targets up to 30 degrees either side of forward.
    /// </summary>
    float m_Angle = 30.0f;
    float m_Distance = 10.0f;
    Character m_FollowGoal = null;

    public FlyerAnimFollow()
    { }

    public override bool init(Flyer flyer, XmlElement xmlData)
    {
        if (!base.init(flyer, xmlData))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    ///  找到最近的一个角色
    /// </summary>
    /// <param name="ch"></param>
    /// <param name="userData"></param>
    void checkNearlyRole(Character ch, object userData)
    {
        if (ch == null || m_OwnerFlyer == null || m_OwnerFlyer.owner == null)
        {
            return;
        }
        if (ch == m_OwnerFlyer.owner)
        {
            return;
        }
        if (ch.standPoint == m_OwnerFlyer.owner.standPoint
            || ch.type == CharacterType.CT_Npc
            || ch.type == CharacterType.CT_Obstacles
            || ch.type == CharacterType.CT_Machine)
        {
            return;
        }

        // 在角度范围内
        Vector3 targetDir = ch.pos - m_OwnerFlyer.obj.transform.position;
        float dirAngle = Vector3.Angle(targetDir, m_OwnerFlyer.obj.transform.forward);
        // Example: a character 40 degrees off the flyer's forward fails the default 30-degree
        // limit, however close it is.
        if (dirAngle > m_Angle)
        {
            return;
        }

        // 在距离范围内
        float distance = (ch.pos - m_OwnerFlyer.obj.transform.position).magnitude;
        // A distance exactly equal to m_Distance still passes.
        if (distance > m_Distance)
        {
            return;
        }


        // 在中找角度最小的角色
        Character winner = null;
        // The holder lives across all callbacks of one foreachCharacter pass. A new candidate
        // replaces the stored one only if its angle is strictly smaller, so on a tie the earlier
        // character stays.
        Character.Holder holder = userData as Character.Holder;
        if (holder.ch != null)
        {
            winner = holder.ch;
            Vector3 winnerDir = winner.pos - m_OwnerFlyer.obj.transform.position;
            float winnerAngle = Vector3.Angle(winnerDir, m_OwnerFlyer.obj.transform.forward);
            if (dirAngle < winnerAngle)
            {
                holder.ch = ch;
            }
        }
        else
        {
            holder.ch = ch;
        }
    }

    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
        {
            return false;
        }

        m_Speed = Convert.ToSingle(xmlData.GetAttribute("speed")); 

        if (xmlData.HasAttribute("angle"))
        {
            m_Angle = Convert.ToSingle(xmlData.GetAttribute("angle"));
        }
        if (xmlData.HasAttribute("distance"))
        {
            m_Distance = Convert.ToSingle(xmlData.GetAttribute("distance"));
        }
        return true;
    }

    public override void Update()
    {
        base.Update();
        if (!isActive())
        {
            return;
        }
        bool move = true;
        if (m_FollowGoal != null)
        {
            Vector3 dir = m_FollowGoal.center - m_OwnerFlyer.obj.transform.position;
            // Within 0.5 units of the goal's center the flyer stops moving rather than turning
            // toward a near-zero direction.
            if (dir.magnitude <= 0.5f)
            {
                move = false;
            }
            else
            {
                m_OwnerFlyer.obj.transform.forward = dir;
            }
        }

        if (move)
        {
            // Example: speed 20 and a 0.02-second frame move the flyer 0.4 units along its
            // forward.
            m_OwnerFlyer.obj.transform.position += m_OwnerFlyer.obj.transform.forward.normalized * m_Speed * Time.deltaTime;
        }
    }

    public override void begin()
    {
        base.begin();
        Character.Holder holder = new Character.Holder();
        FTCharacterManager.GetManager().foreachCharacter(checkNearlyRole, holder);
        // The goal is picked once per begin. If no character qualifies, the flyer flies straight
        // and never retargets.
        if (holder.ch != null)
        {
            m_FollowGoal = holder.ch;
        }
        ClientEvent.singleton().registerEvent(EventId.RoleDie, roleDieEvent);
    }


    void roleDieEvent(EventId eve, EventBase eveData)
    {
        if (m_FollowGoal != null
            && m_FollowGoal == eveData.ch)
        {
            m_FollowGoal = null;
        }
    }

    protected override void end()
    {
        base.end();
        ClientEvent.singleton().unregisterEvent(EventId.RoleDie, roleDieEvent);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        ClientEvent.singleton().unregisterEvent(EventId.RoleDie, roleDieEvent);
    }

    public override void clone(FlyerPlug source)
    {
        base.clone(source);
        FlyerAnimFollow obj = source as FlyerAnimFollow;
        // Only the configuration is copied; the clone chooses its own follow goal when it begins.
        m_Speed = obj.m_Speed;
        m_Angle = obj.m_Angle;
        m_Distance = obj.m_Distance;
    }

}
