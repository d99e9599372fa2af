/*
 * A one-shot skill plug that removes the configured buff from its owner on begin and then ends
 * immediately. An id of 0 removes nothing.
 */
using FallenTitan;
using System;
using System.Xml;
using UnityEngine;

class SelfRemoveBuff : SkillPlug
{
    private int m_BuffId = 0;

    public SelfRemoveBuff()
    {
    }

    public override void begin()
    {
        base.begin();
        if (m_BuffId != 0)
        {
            owner.removeBuff(m_BuffId);
        }
        end();
    }

    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
        {
            return false;
        }
        m_BuffId = Convert.ToInt32(xmlData.GetAttribute("buffId"));
        return true;
        
    }

    public override bool onlySelfControl
    {
        get
        {
            return true;
        }
    }
}
