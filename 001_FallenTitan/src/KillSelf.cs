/*
 * Kills the skill owner when the plug begins, optionally hiding the body first, and then ends the
 * plug at once.
 */
using System;
using ZalveFen;
using System.Xml;
using FallenTitan;

class KillSelf : SkillPlug
{
    bool m_HideBody;

    public KillSelf()
        : base()
    {
    }

    override protected bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
        {
            return false;
        }
        if (xmlData.HasAttribute("hideBody"))
        {
            m_HideBody = Convert.ToBoolean(xmlData.GetAttribute("hideBody"));
        }
        return true;
    }

    public override void begin()
    {
        base.begin();
        if (m_HideBody)
        {
            owner.setVisible(false);
        }
        // Only when the owner is controlled here is gotoDie called; otherwise the plug just hides
        // the body if configured and ends.
        if (owner.controling)
        {
            owner.gotoDie(true);
        }
        end();
    }
}
