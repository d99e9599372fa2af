/*
 * Contract for one scene XML family: the types to serialize, the folders, the object-name suffix
 * and the scene-to-file name mapping.
 */
using UnityEngine;
using System;

public abstract class FTSceneXmlAbstruct
{
    public FTGameScene.InputXmlType m_type;

    public abstract Type[] GetXmlType();
    public abstract string GetInputXmlPath();
    public abstract string GetOutputPath();
    public abstract string GetTypeName();
    public abstract string GetXmlPath();
    public abstract string GetXmlName(string name);
}
