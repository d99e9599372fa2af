/*
 * The base class for XML-described scene objects. It adds an ObjectAttribute carrying an integer
 * id and a virtual creation hook. It also holds static type lists that pair FTGroundArea with the
 * general scene-object types, the trigger types or the light types. CreateXmlFactory maps an input
 * XML type to a newly built factory for trigger, light or all XML, and returns null for any other
 * value.
 */
using System;
using FallenTitan;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

public class FTSceneObject : FTComponent
{
    [System.Serializable]
    [System.Xml.Serialization.XmlRoot("FTSceneObject")]
    public class ObjectAttribute : FTAttribute
    {
        [XmlAttribute]
        public int id;
    }

    public static FTSceneXmlAbstruct m_current_factory = null;
    /// <summary>
    /// These are seventeen scene-object types, FTGroundArea first. The trigger and light lists
    /// below also start with FTGroundArea, each paired with a single type.
    /// </summary>
    public static Type[] Types = { typeof(FTGroundArea),
                                   typeof(FTStartPoint),
                                   typeof(FTJumpPoint),
                                   typeof(FTNPCStronghold),
                                   typeof(FTEnvironmentObject),
                                   typeof(FTBuffSprite),
                                   typeof(FTAltar),
                                   typeof(FTPickableObject),
                                   typeof(FTDamageableObject),
                                   typeof(FTDungeonEntrance),
                                   typeof(FTCityEntrance),
                                   typeof(FTTrapMachine),
                                   typeof(FTObstacle),
                                   typeof(FTTowerDefence),
                                   typeof(FTSceneEffect),
                                   typeof(FTObstaleRole),
                                   typeof(FTMinePoint),
                                 };

    public static Type[] TriggerType = { typeof(FTGroundArea),
                                   typeof(FTTRigger)
                                 };

    public static Type[] LightType = { typeof(FTGroundArea),
                                   typeof(FTLight)
                                 };

    /// <summary>
    /// The default hook does nothing; FTPickableObject and FTStartPoint override it to attach a
    /// visible trigger box.
    /// </summary>
    public virtual void OnCreateSceneObject()
    {
    }

    /// <summary>
    /// Each call builds a fresh factory and passes it the same xml_type. For example, LightXmlType
    /// yields a new FTLightXmlFactory.
    /// </summary>
    public static FTSceneXmlAbstruct CreateXmlFactory(FTGameScene.InputXmlType xml_type)
    {
        FTSceneXmlAbstruct factory = m_current_factory;
        switch (xml_type)
        {
            case FTGameScene.InputXmlType.TriggerXmlType:
                factory = new FTTriggerXmlFactory(xml_type);
                break;
            case FTGameScene.InputXmlType.LightXmlType:
                factory = new FTLightXmlFactory(xml_type);
                break;
            case FTGameScene.InputXmlType.AllXml:
                factory = new FTAllXmlFactory(xml_type);
                break;
            default:
                factory = null;
                break;
        }
        return factory;
    }
}
