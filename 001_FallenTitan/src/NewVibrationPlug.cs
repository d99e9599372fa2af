/*
 * Shakes the screen once, and only for the local player. loadParam reads four optional XML
 * attributes over zero defaults. begin then hands them to the ScreenVibrotion singleton and calls
 * end right away, so the plug does no per-frame work.
 */
using ZalveFen;
using System;
using System.Xml;
using UnityEngine;
using FallenTitan;

/// <summary>
/// 屏幕震动效果
/// </summary>
class NewVibrationPlug : SkillPlug
{
    //振动次数
    private int vibrationTimes = 0;
    //震动时间
    private float m_During = 0.0f;
    //水平幅度
    private float m_amplitudeX = 0.0f;
    //垂直幅度
    private float m_amplitudeY = 0.0f;
    public NewVibrationPlug()
    {

    }

    protected override bool loadParam(XmlElement xmlData){
        if (!base.loadParam(xmlData))
        {
            return false;
        }
        if (xmlData.HasAttribute("amplitudeX"))
        {
            m_amplitudeX = Convert.ToSingle(xmlData.GetAttribute("amplitudeX"));
        }
        if (xmlData.HasAttribute("amplitudeY"))
        {
            m_amplitudeY = Convert.ToSingle(xmlData.GetAttribute("amplitudeY"));
        }
        if (xmlData.HasAttribute("during"))
        {
            m_During = Convert.ToSingle(xmlData.GetAttribute("during"));
        }
        if (xmlData.HasAttribute("vibrationTimes"))
        {
            // The value is parsed as a float and then truncated, so "2.7" becomes 2.
            vibrationTimes =(int)Convert.ToSingle(xmlData.GetAttribute("vibrationTimes"));
        }
        return true;
    }

    /// <summary>
    /// The owner check keeps other characters' skills from shaking this client's camera. end still
    /// runs either way.
    /// </summary>
    public override void begin()
    {
        base.begin();
        if (owner == FTPlayerLocal.Instance())
        {
            ScreenVibrotion.singleton().SceneVibration(m_amplitudeX, m_amplitudeY, m_During, vibrationTimes);
        }
        end();
    }
}
