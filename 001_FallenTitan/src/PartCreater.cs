/*
 * Loads a part model asynchronously into a holder supplied by the caller, after a one-time read of
 * an XML table. That table maps each part name to collider data: a node name, size, center and
 * optional offset. createPart must run as a coroutine on the scene manager. Its first call waits
 * for readXml to fill m_ConfigData before loading the part file, and later calls reuse the table
 * through the shared singleton.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System.Xml;
using FallenTitan;
using ZalveFen;

class PartCreater
{
	class ColliderInfo
	{
		public ColliderInfo(XmlElement xml)
		{
			 nodeName = xml.GetAttribute("nodeName");		
			 size = Helper.stringToVector3(xml.GetAttribute("colliderSize"));
			 center = Helper.stringToVector3(xml.GetAttribute("colliderCenter"));
			 // When the offset attribute is absent, offset keeps its Vector3.zero initializer.
			 if (xml.HasAttribute("offset"))
			 {
				 offset = Helper.stringToVector3(xml.GetAttribute("offset"));
			 }
		}					
		public string nodeName;
		public Vector3 size;
		public Vector3 center;
		public Vector3 offset = Vector3.zero;
	}
	
	private Dictionary<string, ColliderInfo> m_ConfigData;
	private bool m_IsLoad = false;
	#region singleton
	private PartCreater(){}
	private static PartCreater m_Singleton = null;
	public static PartCreater singleton()
	{
		if (m_Singleton == null)
		{
			m_Singleton = new PartCreater();
		}
		return m_Singleton;
	}
	#endregion
	
	/// <summary>
	/// Builds a fresh dictionary keyed by each child element's tag name. The first element with a
	/// given name wins, and later duplicates are skipped.
	/// </summary>
	private IEnumerator readXml()
	{
		m_ConfigData = new Dictionary<string, ColliderInfo>();
		ZalveFen.GTResourceManager.ObjectHolder xmlHolder = new ZalveFen.GTResourceManager.ObjectHolder();
		string cfgFileName = "text/roleCfg/partCollider.xml";
		// Waits until the asynchronous load completes, because the text asset is only readable
		// from xmlHolder.obj afterwards.
		yield return FTSceneManager.GetManager().StartCoroutine(ZalveFen.GTResourceManager.ResourcesLoadAsync(xmlHolder, cfgFileName, typeof(TextAsset)));
		TextAsset asset = xmlHolder.obj as TextAsset;

		XmlDocument xml = new XmlDocument();
		xml.LoadXml(asset.text);
		foreach (XmlNode node in xml.DocumentElement.ChildNodes)
		{
			XmlElement data = node as XmlElement;
			string partName = data.Name;
			if (!m_ConfigData.ContainsKey(partName))
			{
				ColliderInfo info = new ColliderInfo(data);
				m_ConfigData.Add(partName, info);
			}
		}
	}
	
	public IEnumerator createPart(string partName, ZalveFen.GTResourceManager.GameObjectHolder holder)
	{
		if (!m_IsLoad)
		{
			yield return FTSceneManager.GetManager().StartCoroutine(readXml());
			m_IsLoad = true;
		}
		
		// The path comes straight from the part name, so the part "arm" loads
		// "anim/monster/part/arm.fbx".
		string decorationFileName = "anim/monster/part/" + partName + ".fbx";
		yield return FTSceneManager.GetManager().StartCoroutine(ZalveFen.GTResourceManager.CreateGameObjectAsync( holder,  decorationFileName , true));
		// A failed load is only logged and the coroutine continues, so the caller must check
		// holder.obj for null itself.
		if (holder.obj == null)
		{
			Helper.LogError("role decoration name error!,decoration name=" + partName);
		}
		ColliderInfo colliderInfo = null;
		if (!m_ConfigData.TryGetValue(partName, out colliderInfo))
		{
			yield break;
		}
	}
}
