/*
 * A start-point scene object whose attribute adds nothing to the inherited id. On creation it
 * attaches a trigger BoxCollider and takes the mesh and materials of a temporary cube primitive,
 * then destroys that cube, so the point shows as a box.
 */
using UnityEngine;
using System.Xml.Serialization;

public class FTStartPoint : FTSceneObject
{
    [System.Serializable]
    [System.Xml.Serialization.XmlRoot("FTStartPoint")]
    public class Attribute : ObjectAttribute
    {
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
        // No size is set here, so the collider keeps Unity's default size, unlike
        // FTPickableObject, which sets 1x1x1 explicitly.
        box_collider.isTrigger = true;

        MeshFilter mesh = gameObject.AddComponent<MeshFilter>();
        mesh.sharedMesh = t_box.GetComponent<MeshFilter>().sharedMesh;

        MeshRenderer meshr = gameObject.AddComponent<MeshRenderer>();
        meshr.sharedMaterials = t_box.GetComponent<MeshRenderer>().sharedMaterials;

        // The shared cube mesh and materials stay referenced after the temporary primitive is
        // destroyed.
        GameObject.DestroyImmediate(t_box);
    }
}
