/*
 * Plug that shakes the screen once with amplitude and during when it begins, then ends at once.
 */
using System;
using System.Xml;
using FallenTitan;
using UnityEngine;

class VibrationPlug : SkillPlug
{
    private float m_Amplitude = 0.2f; // 振幅
    private float m_During = 0.2f; // 振动间隔

    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
        {
            return false;
        }
        if (xmlData.HasAttribute("amplitude"))
        {
            m_Amplitude = Convert.ToSingle(xmlData.GetAttribute("amplitude"));
        }
        if (xmlData.HasAttribute("during"))
        {
            m_During = Convert.ToSingle(xmlData.GetAttribute("during"));
        }

        return true;
    }

    public override void begin()
    {
        base.begin();
        
        // Only the local player's skills shake the screen; for any other owner, begin just ends.
        // Skill also destroys this plug type for owners other than the local player.
        if (owner == FTPlayerLocal.Instance() )
        {
            ScreenVibrotion.singleton().SceneVibration(m_Amplitude, m_During);
        }
        
        end();

    }
};
