/*
 * Describes the main scene XML set: serialized types come from FTSceneObject.Types, files live
 * under the scene xml folder, and scene names pass through unchanged.
 */
using UnityEngine;
using ZalveFen;
using System;
using System.Xml.Serialization;
using FallenTitan;

public class FTAllXmlFactory : FTSceneXmlAbstruct
{
    public FTAllXmlFactory(FTGameScene.InputXmlType type)
    {
        m_type = type;
    }

    public override Type[] GetXmlType()
    {
        return FTSceneObject.Types;
    }

    public override string GetInputXmlPath()
    {
        return "Assets/res/text/scene xml/";
    }

    public override string GetOutputPath()
    {
        return "H:/Duoluotaitan_SVN/client/project/Assets/res/text/scene xml/";
    }

    /// <summary>
    /// An empty suffix marks this as the main set; FTGameRoom.SetAttribute only fires its camera
    /// event when the suffix is empty.
    /// </summary>
    public override string GetTypeName()
    {
        return string.Empty;
    }

    public override string GetXmlPath()
    {
        return "text/scene xml/";
    }

    public override string GetXmlName(string name)
    {
        return name;
    }
}
