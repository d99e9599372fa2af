/*
 * When the plug begins, launches a flyer from the skill owner at every opposing character within
 * range that carries a given buff, optionally removing that buff, and then ends. loadParam reads
 * the flyer, buff id, range, offset, rotation and removal flag, and prepares the flyer; onDestory
 * releases it.
 */
using System;
using UnityEngine;
using ZalveFen;
using System.Xml;
using FallenTitan;

class LaunchFlyerToBuffOwner : SkillPlug
{
    string m_FlyerName;
    int m_BuffId;
    Vector3 m_LaunchOffset = Vector3.zero;
    Vector3 m_Rorate = Vector3.zero;
    /// <summary>
    /// Default range when no scope attribute is given.
    /// </summary>
    float m_Scope = 5;
    bool m_RemoveBuff;
    public LaunchFlyerToBuffOwner()
        : base()
    {
    }

    public override void begin()
    {
        base.begin();
        // All matching characters are handled in this one pass; no targeting continues after
        // begin.
        FTCharacterManager.GetManager().foreachCharacter(launchToTarget, null);
        end();
    }

    void launchToTarget(Character ch, object data)
    {
        if (ch.standPoint == owner.standPoint)
        {
            return;
        }
        Vector3 dis = ch.pos - owner.pos;
        if (dis.magnitude > m_Scope)
        {
            return;
        }
        if (!ch.hasBuff(m_BuffId))
        {
            return;
        }
        // Vector3 is a struct, so this copy lets each target get its own height lift without
        // changing m_LaunchOffset. Example: an offset y of 0 and a target of height 2 aim at y 1.
        Vector3 offset = m_LaunchOffset;
        offset.y += ch.height / 2;
        FlyerManager.singleton().launchFlyer(m_FlyerName, owner, owner.obj, ch.obj, offset, m_Rorate);
        // The buff is removed only from characters that were launched at.
        if (m_RemoveBuff)
        {
            ch.removeBuff(m_BuffId);
        }
    }

    override public bool init(Skill skill, XmlElement xmlData)
    {
        if (!base.init(skill, xmlData))
        {
            return false;
        }
        return true;
    }

    override protected bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
        {
            return false;
        }
        m_FlyerName = xmlData.GetAttribute("flyerName");
        FlyerManager.singleton().prepareFlyer(m_FlyerName, owner);
        // buffId is required: an absent attribute gives an empty string, which the conversion
        // rejects with an exception.
        m_BuffId = Convert.ToInt32(xmlData.GetAttribute("buffId"));
        if (xmlData.HasAttribute("scope"))
        {
            m_Scope = Convert.ToSingle(xmlData.GetAttribute("scope"));
        }
        if (xmlData.HasAttribute("offset"))
        {
            m_LaunchOffset = Helper.stringToVector3(xmlData.GetAttribute("offset"));
        }
        if (xmlData.HasAttribute("rorate"))
        {
            m_Rorate = Helper.stringToVector3(xmlData.GetAttribute("rorate"));
        }
        if (xmlData.HasAttribute("removeBuff"))
        {
            m_RemoveBuff = Convert.ToBoolean(xmlData.GetAttribute("removeBuff"));
        }
        return true;
    }

    public override void onDestory(bool immediate)
    {
        FlyerManager.singleton().unprepareFlyer(m_FlyerName, owner, immediate);
        base.onDestory(immediate);
    }
}
