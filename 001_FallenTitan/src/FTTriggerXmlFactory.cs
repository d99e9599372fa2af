/*
 * Describes the trigger XML set: trigger types come from FTSceneObject.TriggerType, files live in
 * the trigger xml folder, and names stay unchanged.
 */
using UnityEngine;
using ZalveFen;
using System;
using System.Xml.Serialization;
using FallenTitan;

public class FTTriggerXmlFactory : FTSceneXmlAbstruct
{
    public FTTriggerXmlFactory(FTGameScene.InputXmlType type)
    {
        m_type = type;
    }

    public override Type[] GetXmlType()
    {
        return FTSceneObject.TriggerType;
    }

    public override string GetInputXmlPath()
    {
        return "Assets/res/text/trigger xml/";
    }

    public override string GetOutputPath()
    {
        return "H:/Duoluotaitan_SVN/client/project/Assets/res/text/trigger xml/";
    }

    /// <summary>
    /// The leading space separates this suffix from the room id when FTGameRoom builds an object
    /// name.
    /// </summary>
    public override string GetTypeName()
    {
        return " trigger";
    }

    public override string GetXmlPath()
    {
        return "text/trigger xml/";
    }

    public override string GetXmlName(string name)
    {
        return name;
    }
}
