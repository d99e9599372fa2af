/*
 * Pushes nearby opposing characters away from the skill owner each frame while the plug is active.
 * loadParam reads the push speed and an optional radius. Update hands every character to
 * suctionEveryOne, which filters out unsuitable targets and moves each remaining one by speed
 * times frame time, along the direction from the owner to it.
 */
using System;
using UnityEngine;
using ZalveFen;
using System.Xml;
using FallenTitan;

class BounceOffPlug : SkillPlug
{
    float m_Speed;
    /// <summary>
    /// Used when no radius attribute is given.
    /// </summary>
    float m_Radius = 1;

    public BounceOffPlug()
        : base()
    {
    }

    override protected bool loadParam(XmlElement xmlData)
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
            // A missing speed leaves m_Speed at 0, which makes Update return early, so the plug
            // does nothing.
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
        FTCharacterManager.GetManager().foreachCharacter(suctionEveryOne, null);
    }

    void suctionEveryOne(Character ch, object data)
    {
        if (ch.standPoint == owner.standPoint)
        {
            return;
        }
        if (ch.type == CharacterType.CT_Machine || ch.type == CharacterType.CT_Obstacles)
            return;
        if (ch.hasBodyState(BodyState.BS_Toilet))
            return;

        Vector3 diss = ch.pos - owner.pos;
        if (diss.magnitude > m_Radius)
        {
            return;
        }

        // Targets closer than 0.2 are left alone, since the direction from the owner is not
        // meaningful near zero distance. Example: speed 4 at 60 frames per second moves a target
        // about 0.067 units per frame.
        if (diss.magnitude >= 0.2f)
        {
            diss = diss.normalized;
            Vector3 move = diss * m_Speed * Time.deltaTime;
            // The world-space push is converted into the target's local frame before translate,
            // and its local y is dropped so the push stays in the target's horizontal plane.
            move = ch.obj.transform.InverseTransformDirection(move);
            move.y = 0;
            ch.translate(move);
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
