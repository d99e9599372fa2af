/*
 * Plug that, on each frame while active, pulls characters toward its owner. Only characters on
 * another standPoint and within radius count. Machines, obstacles and characters in BS_Toilet are
 * skipped.
 */
using System;
using System.Xml;
using FallenTitan;
using UnityEngine;

class SuctionPlug : SkillPlug
{
    private float m_Speed = 0;
    private float m_Radius = 1.0f;

    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
        {
            return false;
        }
        if (xmlData.HasAttribute("speed"))
        {
            m_Speed = Convert.ToSingle(xmlData.GetAttribute("speed"));
        }
        else
        {
            // Without speed the error is logged but loading still succeeds; speed 0 then makes
            // Update do nothing.
            Helper.LogError("SuctionPlug error,has not speed config.skill name=" + m_OwnerSkill.name);
        }
        
        if (xmlData.HasAttribute("radius"))
        {
            m_Radius = Convert.ToSingle(xmlData.GetAttribute("radius"));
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
        if (m_Speed == 0)
        {
            return;
        }

         FTCharacterManager.GetManager().foreachCharacter(suctionEveryOne,null);
    }

    private void suctionEveryOne(Character ch, object data)
    {
        if (ch.standPoint == owner.standPoint)
        {
            return;
        }
        
        if(ch.type == CharacterType.CT_Machine || ch.type == CharacterType.CT_Obstacles )
        {
            return;
        }

        if (ch.hasBodyState(BodyState.BS_Toilet))
        {
            return;
        }
        Vector3 dir =  owner.pos - ch.pos;
        if (dir.magnitude > m_Radius)
        {
            return;
        }
        // Characters closer than 0.2 to the owner are left in place.
        if (dir.magnitude >= 0.2f)
        {
            dir = dir.normalized;
            // The step is speed times frame time; for example, speed 5 at 0.02 s moves 0.1 per
            // frame. It is turned into the target's local space with y dropped, so the pull stays
            // horizontal when passed to translate.
            Vector3 offset = dir * m_Speed * Time.deltaTime;
            offset = ch.obj.transform.InverseTransformDirection(offset);
            offset.y = 0;
            ch.translate(offset);
        }
    }

    public override void begin()
    {
        base.begin();
    }

    protected override void end()
    {
        base.end();        
    }
}
