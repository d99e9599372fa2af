/*
 * Scene marker for a hazard area such as swamp, magma or lightning. It is serialized with its type
 * and appears in the scene as a cylinder with a trigger box.
 */
using FallenTitan;
using System;
using System.Xml.Serialization;
using UnityEngine;

public class FTEnvironmentObject : FTSceneObject
{
    [HideInInspector]
    public FTEnvironmentObject.Attribute attribute = new FTEnvironmentObject.Attribute();

    [Serializable]
    [XmlRoot("FTEnvironmentObject")]
    public class Attribute : FTSceneObject.ObjectAttribute
    {
        public enum Type
        {
            Swamp,
			Snow,
			Poison,
            Magma,
            DeathGas,
            Thorn,
            ThornWall,
            Fire,
            BlackHole,
			Lightning,
        }
        
        [XmlAttribute]
        public Type type;		            //类型
    }

    public override void OnCreateSceneObject()
    {
        GameObject cylinder = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
        BoxCollider collider = gameObject.AddComponent<BoxCollider>();
        collider.isTrigger = true;
        // The box is two units tall to match the height of Unity's built-in cylinder. The
        // cylinder's mesh and materials are borrowed before the temporary object is destroyed.
        collider.size = new Vector3(1, 2, 1);
        MeshFilter meshfilter = gameObject.AddComponent<MeshFilter>();
        meshfilter.sharedMesh = cylinder.GetComponent<MeshFilter>().sharedMesh;
        MeshRenderer renderer = gameObject.AddComponent<MeshRenderer>();
        renderer.sharedMaterials = cylinder.GetComponent<MeshRenderer>().sharedMaterials;
        GameObject.DestroyImmediate(cylinder);
    }

    public override FTAttribute GetAttribute()
    {
        return UpdateTransform(attribute);
    }
    public override void SetAttribute(FTAttribute attr)
    {
        // The base call applies the transform strings before the typed attribute is stored.
        base.SetAttribute(attr);
        this.attribute = attr as Attribute;
    }
}
