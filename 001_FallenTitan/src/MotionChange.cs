/*
 * On begin, switches the owner to a configured motion with a configured chance, then ends the plug
 * at once; RMT_None disables the switch.
 */
using System;
using UnityEngine;
using ZalveFen;
using System.Xml;
using FallenTitan;

class MotionChange : SkillPlug
{
    RoleMotionType m_Motion;
    int m_Percent = 100;

    public MotionChange()
        : base()
    {
    }

    public override void begin()
    {
        base.begin();
        if (m_Motion != RoleMotionType.RMT_None)
        {
            // rp is 0 to 99 and the test is <=, so a percent of 100 always switches, and a percent
            // of 0 still switches when rp is 0.
            int rp = UnityEngine.Random.Range(0, 100);
            if (rp <= m_Percent)
            {
                // The owner is put into idle before the new motion starts.
                owner.toIdle();
                owner.getAnim().gotoMotion(m_Motion);
            }
        }
        end();
    }

    override protected bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
        {
            return false;
        }
        m_Motion = (RoleMotionType)(Enum.Parse(typeof(RoleMotionType), xmlData.GetAttribute("motion")));
        // percent keeps its default when absent.
        if (xmlData.HasAttribute("percent"))
        {
            m_Percent = Convert.ToInt32(xmlData.GetAttribute("percent"));
        }
        return true;
    }
}
