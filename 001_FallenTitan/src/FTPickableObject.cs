/*
 * A scene object whose attribute records one of four pickup kinds. When created as a scene object,
 * it gets a unit-size trigger BoxCollider and borrows the mesh and materials of a temporary cube
 * primitive, which is then destroyed, so it appears as a visible box.
 */
using System;
using UnityEngine;
using System.Xml.Serialization;
using FallenTitan;

public class FTPickableObject : FTSceneObject
{
    [System.Serializable]
    [System.Xml.Serialization.XmlRoot("FTPickableObject")]
    public class Attribute : ObjectAttribute
    {
        /// <summary>
        /// XmlSerializer writes the enum by member name, for example type="Bomb".
        /// </summary>
        [XmlAttribute]
        public Type type;

        public enum Type
        {
            MechanismKey,
            Skill,
            Bomb,
            Buff
        }
    }

    [HideInInspector]
    public Attribute attribute = new Attribute();
    public override FTComponent.FTAttribute GetAttribute()
    {
        return UpdateTransform(attribute);
    }

    public override void SetAttribute(FTComponent.FTAttribute attr)
    {
        base.SetAttribute(attr);
        attribute = attr as Attribute;
    }

    public override void OnCreateSceneObject()
    {
        GameObject t_box = GameObject.CreatePrimitive(PrimitiveType.Cube);

        BoxCollider box_collider = gameObject.AddComponent<BoxCollider>();
        // As a trigger, the collider reports overlaps without physically blocking anything.
        box_collider.isTrigger = true;
        box_collider.size = new Vector3(1,1,1);

        MeshFilter mesh = gameObject.AddComponent<MeshFilter>();
        mesh.sharedMesh = t_box.GetComponent<MeshFilter>().sharedMesh;

        MeshRenderer meshr = gameObject.AddComponent<MeshRenderer>();
        meshr.sharedMaterials = t_box.GetComponent<MeshRenderer>().sharedMaterials;

        // The temporary cube is removed at once, while this object's components keep referencing
        // the shared mesh and materials.
        GameObject.DestroyImmediate(t_box);
    }
}
