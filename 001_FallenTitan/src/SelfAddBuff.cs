/*
 * A one-shot skill plug that may add a buff to its own owner on begin and then ends at once.
 * buffId and keepTime are always read, while percent is optional and defaults to 100.
 */
using FallenTitan;
using System;
using System.Xml;
using UnityEngine;

/// <summary>
/// 这是插件添加方法
/// </summary>
class SelfAddBuff : SkillPlug
{
    private int m_BuffId = 0;
    private float m_BuffKeepTime = 0;
    private int m_Percent = 100;

    public SelfAddBuff()
    {

    }

    public override void begin()
    {
        base.begin();
        // Both the id and the keep time must be non-zero; otherwise no buff is added, but end
        // still runs.
        if (m_BuffId != 0 && m_BuffKeepTime != 0)
        {
            // The chance is a percentage. Range(0, 100) returns 0 to 99 and < is used, so 100
            // always triggers and 0 never does.
            int randomVal = UnityEngine.Random.Range(0, 100);
            if (randomVal < m_Percent)
            {
                owner.addBuff(m_BuffId, m_BuffKeepTime);
            }
        }
        end();
    }

    public override bool onlySelfControl
    {
        get
        {
            return true;
        }
    }

    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
        {
            return false;
        }
        m_BuffId = Convert.ToInt32(xmlData.GetAttribute("buffId"));
        m_BuffKeepTime = Convert.ToSingle(xmlData.GetAttribute("keepTime"));
        if (xmlData.HasAttribute("percent"))
        {
            m_Percent = Convert.ToInt32(xmlData.GetAttribute("percent"));
        }
        return true;
    }
}
