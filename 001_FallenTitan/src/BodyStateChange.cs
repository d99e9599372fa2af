/*
 * Applies a configured body state to the skill owner while the plug runs: loadParam parses the
 * state name from the "state" attribute, begin adds it and end removes it under a key built from
 * this instance.
 */
using System;
using ZalveFen;
using System.Xml;
using FallenTitan;

class BodyStateChange : SkillPlug
{
    BodyState m_BodyState;

    public BodyStateChange()
        : base()
    {
    }

    override protected bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
        {
            return false;
        }
        m_BodyState = (BodyState)(Enum.Parse(typeof(BodyState), xmlData.GetAttribute("state")));
        return true;
    }

    public override void begin()
    {
        base.begin();
        // The same key string is rebuilt in end, so the removal there matches this add.
        owner.addBodyState(m_BodyState, "BodyStateChange" + GetHashCode());
    }

    protected override void end()
    {
        owner.removeBodyState(m_BodyState, "BodyStateChange" + GetHashCode());
        base.end();
    }
}
