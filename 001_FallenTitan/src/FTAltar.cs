/*
 * Scene object for an altar that keeps its settings in a nested XML-serializable Attribute record.
 * GetAttribute passes that record through the base class's UpdateTransform, SetAttribute stores
 * the record it is given after the base class handles it, and OnCreateSceneObject gives the object
 * a unit cube look with a trigger collider.
 */
using UnityEngine;
using System.Xml.Serialization;
using ZalveFen;
using System;

/// <summary>
/// 祭坛
/// </summary>
public class FTAltar : FTSceneObject
{
	[HideInInspector]
	public Attribute	attribute = new Attribute();

	public override FTAttribute GetAttribute ()
	{
		return UpdateTransform(attribute);
	}
	
	public override void SetAttribute(FTAttribute attr)
	{
		base.SetAttribute (attr);

		// The as cast gives null when attr is not an FTAltar.Attribute, and attribute is then left
		// null.
		attribute = attr as Attribute;
	}

	public override void OnCreateSceneObject()
	{
		// The temporary primitive cube only lends its shared mesh and materials. It is destroyed
		// at the end, so only this object's own added components remain.
		GameObject cube = GameObject.CreatePrimitive(PrimitiveType.Cube);

		BoxCollider collider = gameObject.AddComponent<BoxCollider>();

		collider.isTrigger = true;

		collider.size = new Vector3(1, 1, 1);

		MeshFilter meshFilter = gameObject.AddComponent<MeshFilter>();

		meshFilter.sharedMesh = cube.GetComponent<MeshFilter>().sharedMesh;
		
		MeshRenderer renderer = gameObject.AddComponent<MeshRenderer>();

		renderer.sharedMaterials = cube.GetComponent<MeshRenderer>().sharedMaterials;

		DestroyImmediate(cube);
	}

	[System.Serializable]
	[XmlRoot("FTAltar")]
	public class Attribute : FTSceneObject.ObjectAttribute
	{
		[XmlAttribute]
		public bool     damageable = false;
		[XmlAttribute]	
		public float    hp = 0;
		[XmlAttribute]	
		public int      monsterRefreshTimer = 0;
		[XmlAttribute]  
		public int      monsterRefreshAmount = 0;
		[XmlAttribute]	
		public string   monsterRefreshId;
	}
}
