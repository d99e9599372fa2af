/*
 * Scene marker that sends the local player to another city when entered. Its Attribute carries the
 * target scene id, collider data and exit-box data. GetAttribute refreshes the exit box from a
 * child before saving, and SetAttribute restores the record.
 */
using UnityEngine;
using System.Collections;
using FallenTitan;
using System;
using System.Xml.Serialization;
using ZalveFen;

public class FTCityEntrance : FTSceneObject
{
	[HideInInspector]
	public FTCityEntrance.Attribute attribute = new FTCityEntrance.Attribute();

	[Serializable]
	[XmlRoot("FTCityEntrance")]
	public class Attribute:FTSceneObject.ObjectAttribute
	{
		[XmlAttribute]
		public string citySceneId;
		[XmlAttribute]
		public string colliderSize;
		[XmlAttribute]
		public string outBoxPos;
        [XmlAttribute]
        public string outBoxSize;
		[XmlAttribute]
		public int entranceId;
		[XmlAttribute]
		public string enteanceTopShow;
		
	}
	public override void OnCreateSceneObject()
	{
	}
	/// <summary>
	/// Adds a trigger box sized from colliderSize and loads the jump-point effect under this
	/// object, logging an error if the prefab fails to load.
	/// </summary>
	private IEnumerator createEntrance()
	{
		BoxCollider collider = gameObject.AddComponent<BoxCollider>();
        collider.isTrigger = true;
		collider.size = Helper.stringToVector3(attribute.colliderSize);

		GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
		
		string path = "effect/SceneEff/JumpPoint/JumpPoint.prefab";
		yield return StartCoroutine(Helper.loadObject(path,holder,gameObject));
		
		if(holder.obj==null)
		{
			Helper.LogError("dungeon entrance create failed,"+path+" is not exists!");
		}
	}
	
	public override FTAttribute GetAttribute()
	{
		// Exit-box values come from a child named outBox; if that child or its BoxCollider is
		// absent, the previous strings stay.
		Transform t = gameObject.transform.Find("outBox");
		if(t != null)
		{
			attribute.outBoxPos = t.gameObject.transform.position.ToString();
            BoxCollider c = t.GetComponent<BoxCollider>();
            if (c != null)
            {
                attribute.outBoxSize = c.size.ToString();
            }
		}
		
		return UpdateTransform(attribute);
	}
	
	public override void SetAttribute(FTAttribute attr)
	{
		base.SetAttribute(attr);
		attribute = attr as Attribute;
	}
	
	public override IEnumerator OnLoadedXml()
	{
		yield break;
	}
	
	public void OnTriggerEnter(Collider other)
	{
		// The joystick is reset on every trigger entry, before any check.
		FTJoyStick.GetJoyStick().Rest();
		// The jump happens only when the current listener has finished loading, no scene load is
		// in progress, and the collider belongs to the local player's object.
		if(other!=null && GTListenerFactory.GetInstance().m_current_listener.Is_Load_End &&GTSceneManager.GetManager().loadMoment == false && FTPlayerLocal.Instance().obj == other.gameObject)
		{
			// Entering City-2 below level 35 shows a localized hint instead of jumping.
			if(attribute.citySceneId == "City-2" && FTPlayerLocal.roleInfo.m_Level < 35)
			{
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("hintgotocity2"));
				return;
			}
			Helper.Log("jump to city "+attribute.citySceneId);
			
			FTCharacterManager.GetManager().JumpCity(attribute.citySceneId);
		}
        
	}
}
