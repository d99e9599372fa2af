/*
 * Launches one configured flyer from the skill owner when the plug begins, then ends immediately.
 * loadParam reads the flyer name and prepares that flyer, along with an optional offset and
 * rotation. init lifts the offset by half the owner's height, and onDestory releases the prepared
 * flyer.
 */
using UnityEngine;
using ZalveFen;
using System.Xml;
using FallenTitan;

class LaunchFlyer : SkillPlug
{
    string m_FlyerName;
    Vector3 m_LaunchOffset = Vector3.zero;
    Vector3 m_Rorate = Vector3.zero;
    public LaunchFlyer()
        : base()
    {
    }

    public override void begin()
    {
        base.begin();
        FlyerManager.singleton().launchFlyer(m_FlyerName, owner, owner.obj, m_LaunchOffset, m_Rorate);
        end();
    }

    public override bool init(Skill skill, XmlElement xmlData)
    {
        if (!base.init(skill, xmlData))
        {
            return false;
        }
        // Adds half the owner's height to whatever offset is set when init reaches this line, so a
        // zero offset launches from the owner's middle height.
        m_LaunchOffset.y += owner.height / 2;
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
        if (xmlData.HasAttribute("offset"))
        {
            m_LaunchOffset = Helper.stringToVector3(xmlData.GetAttribute("offset"));
        }
        if (xmlData.HasAttribute("rorate"))
        {
            m_Rorate = Helper.stringToVector3(xmlData.GetAttribute("rorate"));
        }
        return true;
    }

    public override void onDestory(bool immediate)
    {
        FlyerManager.singleton().unprepareFlyer(m_FlyerName, owner, immediate);
        base.onDestory(immediate);
    }
}
