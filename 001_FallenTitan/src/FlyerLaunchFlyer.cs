/*
 * Launches one named child flyer when the plug begins and then ends at once. loadParam reads the
 * name with an optional offset and rorate and prepares the flyer with FlyerManager; unprepare
 * releases that preparation.
 */
using System.Xml;
using UnityEngine;
using FallenTitan;

class FlyerLaunchFlyer : FlyerPlug
{
    string m_FlyerName;
    Vector3 m_LaunchOffset = Vector3.zero;
    Vector3 m_Rorate = Vector3.zero;
    public FlyerLaunchFlyer()
    { }

    public override void begin()
    {
        base.begin();
        // The child is launched from the owner and this flyer's object, with no target object.
        FlyerManager.singleton().launchFlyer(m_FlyerName,owner,flyerObj, m_LaunchOffset, m_Rorate);
        end();
    }

    public override bool init(Flyer flyer,XmlElement xmlData)
    {
        if (!base.init(flyer ,xmlData) )
        {
            return false;
        }
        return true;
    }

    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
        {
            return false;
        }
        // flyerName is read without a presence check, so an absent attribute gives an empty name.
        m_FlyerName = xmlData.GetAttribute("flyerName");
        if(xmlData.HasAttribute("offset"))
        {
            m_LaunchOffset = Helper.stringToVector3(xmlData.GetAttribute("offset"));
        }
        if (xmlData.HasAttribute("rorate"))
        {
            m_Rorate = Helper.stringToVector3(xmlData.GetAttribute("rorate"));
        }
        FlyerManager.singleton().prepareFlyer(m_FlyerName, owner);
        return true;
    }

    public override void unprepare()
    {
        base.unprepare();
        FlyerManager.singleton().unprepareFlyer(m_FlyerName, owner);
    }

    public override void clone(FlyerPlug source)
    {
        base.clone(source);
        FlyerLaunchFlyer obj = source as FlyerLaunchFlyer;
        m_FlyerName = obj.m_FlyerName;
        m_LaunchOffset = obj.m_LaunchOffset;
        m_Rorate = obj.m_Rorate;
    }
}
