/*
 * Serializable scene marker for a buff pickup: its Attribute holds the buff type as an XML
 * attribute, and in the scene it appears as a unit cube with a trigger collider.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

public class FTBuffSprite : FTSceneObject

{
    [HideInInspector]
    public FTBuffSprite.Attribute attribute = new FTBuffSprite.Attribute();

    [Serializable]
    [XmlRoot("FTBuffSprite")]
    public class Attribute : FTSceneObject.ObjectAttribute
    {
        public enum Type
        {
			Speedup,
			Blessing,
			Invulnerable,
			Stealth,
            IncreaseHP,
			IncreaseMP,
        }
        
        [XmlAttribute]
        public Type type;		            //类型
    }

    public override void OnCreateSceneObject()
    {
        // A temporary primitive lends its shared mesh and materials and is destroyed immediately,
        // since Destroy cannot be called in edit mode. The collider goes on this object.
        GameObject box = GameObject.CreatePrimitive(PrimitiveType.Cube);
        BoxCollider collider = gameObject.AddComponent<BoxCollider>();
        collider.isTrigger = true;
        collider.size = new Vector3(1, 1, 1);
        MeshFilter meshfilter = gameObject.AddComponent<MeshFilter>();
        meshfilter.sharedMesh = box.GetComponent<MeshFilter>().sharedMesh;
        MeshRenderer renderer = gameObject.AddComponent<MeshRenderer>();
        renderer.sharedMaterials = box.GetComponent<MeshRenderer>().sharedMaterials;
        GameObject.DestroyImmediate(box);
    }

    public override FTAttribute GetAttribute()
    {
        return UpdateTransform(attribute);
    }
    public override void SetAttribute(FTAttribute attr)
    {
        // The base call applies position, rotation and scale. The cast yields null if attr is not
        // this Attribute type.
        base.SetAttribute(attr);
        this.attribute = attr as Attribute;
    }
}
