/*
 * A one-shot plug that shakes the screen when it begins, then ends itself in the same call.
 */
using UnityEngine;
using System.Xml;
using FallenTitan;
internal class FlyerVibrationPlug : FlyerPlug
{
    /// <summary>
    /// These defaults apply when amplitude or during is absent, and are passed to SceneVibration.
    /// </summary>
    float m_Amplitude = 0.2f;
    float m_During = 0.2f;
    public FlyerVibrationPlug()
    {
    }
  
    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
            return false;

        if (xmlData.HasAttribute("amplitude"))
        {
            m_Amplitude = System.Convert.ToSingle(xmlData.GetAttribute("amplitude"));
          
        }
        if (xmlData.HasAttribute("during"))
        {
            m_During = System.Convert.ToSingle(xmlData.GetAttribute("during"));

        }
        return true;
    }

    public override void begin()
    {
        base.begin();

        // Only the local player's flyers shake the screen; other flyers pass through begin and end
        // with no effect.
        if (owner == FTPlayerLocal.Instance())
        {
            ScreenVibrotion.singleton().SceneVibration(m_Amplitude, m_During);

        }
        end();
    }
    
    public override void clone(FlyerPlug source)
    {
        base.clone(source);

        FlyerVibrationPlug t = source as FlyerVibrationPlug;

        m_Amplitude = t.m_Amplitude;
        m_During = t.m_During;
    }

 
}
