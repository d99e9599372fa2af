/*
 * Hidden trigger box that reports jumps to the battle logic. When loaded from XML, it builds a
 * cube-shaped trigger scaled from its attribute, moves onto the visible-trigger layer and is
 * deactivated. It stays inert until setJumpPointEnable turns on all jump points or those with a
 * given id.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Xml.Serialization;
using FallenTitan;
using ZalveFen;
public class FTJumpPoint : FTSceneObject
{
	public enum ShowType
	{
		ST_NoShow,
		
		ST_FbJump
	}
	
	[Serializable]
	[XmlRootAttribute("FTJumpPoint")]
	public class Attribute:ObjectAttribute
	{
		[XmlAttribute]
        public string target;
		
		[XmlAttribute]
		public ShowType type;
	}
	
	[HideInInspector]
	public Attribute attribute = new Attribute();

	public override FTAttribute GetAttribute ()
	{
		return UpdateTransform (attribute);
	}
	
	public override void SetAttribute(FTAttribute attr)
	{
		base.SetAttribute (attr);
		attribute = attr as Attribute;
	}
	
	public override void OnCreateSceneObject()
	{
        // A temporary primitive lends its shared mesh and materials and is then destroyed; the
        // renderer stays disabled, so only the trigger collider matters.
        GameObject testCube = GameObject.CreatePrimitive(PrimitiveType.Cube);
        BoxCollider bc = gameObject.AddComponent<BoxCollider>();
        bc.isTrigger = true;
        MeshFilter mf = gameObject.AddComponent<MeshFilter>();
        mf.sharedMesh = testCube.GetComponent<MeshFilter>().sharedMesh;
        MeshRenderer mr = gameObject.AddComponent<MeshRenderer>();
        mr.sharedMaterials = testCube.GetComponent<MeshRenderer>().sharedMaterials;
        mr.enabled = false;
        

		transform.localScale = StringToVector3(attribute.scale);

        GameObject.DestroyObject(testCube);
	}
	
	public override IEnumerator OnLoadedXml()
	{
		OnCreateSceneObject();
		GTSceneManager.SetLayerRecursively (gameObject, GTSceneManager.GetLayer (GTSceneManager.LAYER.VISIBLE_TRIGGER));
		gameObject.SetActive(false);
		yield return 0;
	}
	
	
	
	void OnTriggerEnter(Collider other)
	{
		// Only colliders whose exact type is CharacterController and that map to a known Character
		// get their jump point's id passed to BattleBase.
		if ( other.GetType() != (typeof(CharacterController)) )
			return;
		
		Character character = FTCharacterManager.GetManager().getCharacterByObj(other.gameObject);
		
		if ( character == null )
			return;
		
		
		if (BattleBase.singleton() != null)
		{
			BattleBase.singleton().onTriggerJumpPoint(attribute.id, character);
		}
	}
	
	public static void setJumpPointEnable(bool b)
	{
		// Passing true includes inactive jump points, which matters because they start
		// deactivated.
		foreach( FTJumpPoint obj in FTSceneManager.GetManager().GetComponentsInChildren<FTJumpPoint>(true) )
		{
			obj.gameObject.SetActive(b);
		}
	}
	
	public static void setJumpPointEnable(int id,bool b)
	{
		foreach( FTJumpPoint obj in FTSceneManager.GetManager().GetComponentsInChildren<FTJumpPoint>(true) )
		{
			if(obj.attribute.id == id )
			{
				obj.gameObject.SetActive(b);
			}
		}
	}
}
