/*
 * Scene marker for an object that is destroyed either by attacks or by an item. It is stored in
 * XML with its type and item id and appears as a unit trigger cube.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

public class FTDamageableObject : FTSceneObject
{
    [HideInInspector]
    public FTDamageableObject.Attribute attribute = new FTDamageableObject.Attribute();

    [Serializable]
    [XmlRoot("FTDamageableObject")]
    public class Attribute : FTSceneObject.ObjectAttribute
    {
        public enum Type
        {
            DamageByAttack,
            DamageByItem
        }
        
        [XmlAttribute]
        public Type type;		            //类型
            
        [XmlAttribute]
        public string damageItemId;         //物品图片    
    }

    public override void OnCreateSceneObject()
    {
        // Borrows mesh and materials from a temporary cube, then destroys the cube at once so only
        // the components on this object remain.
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
        // After the base restores the transform, the cast leaves the field null when attr has
        // another type.
        base.SetAttribute(attr);
        this.attribute = attr as Attribute;
    }
}
