/*
 * Scene marker for a dungeon entrance, serialized with its chapter name, collider data, exit-box
 * data and a color string. GetAttribute refreshes the exit box from an outBox child before saving.
 * OpenWindowCallback fills a chapter-selection window from the stored chapter name.
 */
using UnityEngine;
using System.Collections;
using FallenTitan;
using System;
using System.Xml.Serialization;
using ZalveFen;

public class FTDungeonEntrance : FTSceneObject
{
	[HideInInspector]
	public FTDungeonEntrance.Attribute attribute = new FTDungeonEntrance.Attribute();
	
	[Serializable]
	[XmlRoot("FTDungeonEntrance")]
	public class Attribute:FTSceneObject.ObjectAttribute
	{
		[XmlAttribute]
		public string chapterName;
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
		/// <summary>
		/// The default color is white, written in the same three-component string form that the
		/// vector parser reads.
		/// </summary>
		[XmlAttribute]
		public string color = "(1.0, 1.0, 1.0)";
		
	}
	public override void OnCreateSceneObject()
	{
	}
	/// <summary>
	/// Adds a trigger box from colliderSize and loads the jump-point effect as a child, logging an
	/// error if the load fails.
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
        // If the outBox child or its collider is missing, the previously stored strings stay.
        Transform t = gameObject.transform.Find("outBox");
        if (t != null)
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
	}
	/// <summary>
	/// Expects window to be an FTWindowsChooseFB. Sets its chapter id by looking up chapterName,
	/// and its dungeon to the one the local player is currently seeking.
	/// </summary>
	private void OpenWindowCallback(GTWindow window)
	{
		((FTWindowsChooseFB)window).chapterId = FTWorldInformation.Instance().GetChapterId(attribute.chapterName);
		((FTWindowsChooseFB)window).nowFB_Id = FTPlayerLocal.Instance().GetFindingDungeon();
	}
}
