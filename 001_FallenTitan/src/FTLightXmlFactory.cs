/*
 * Describes the light XML set: light types come from FTSceneObject.LightType, files live in the
 * light xml folder, and object names get a " light" suffix.
 */
using UnityEngine;
using ZalveFen;
using System;
using System.Xml.Serialization;
using FallenTitan;

public class FTLightXmlFactory : FTSceneXmlAbstruct
{
    public FTLightXmlFactory(FTGameScene.InputXmlType type)
    {
        m_type = type;
    }

    public override Type[] GetXmlType()
    {
        return FTSceneObject.LightType;
    }

    public override string GetInputXmlPath()
    {
        return "Assets/res/text/light xml/";
    }

    public override string GetOutputPath()
    {
        return "H:/Duoluotaitan_SVN/client/project/Assets/res/text/light xml/";
    }

    public override string GetTypeName()
    {
        return " light";
    }

    public override string GetXmlPath()
    {
        return "text/light xml/";
    }

    public override string GetXmlName(string name)
    {
        string path = name;
        // Names containing City are kept. Other names lose their last seven characters and gain
        // .txt, so a 12-character name keeps only its first 5.
        if (!name.Contains("City"))
        {
            path = name.Substring(0, name.Length - 7) + ".txt";
        }
        return path;
    }
}
