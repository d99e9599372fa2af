/*
 * Builds a scene's GameObject tree from XML and remembers the loaded scene. LoadFromXml loads the
 * scene text asset. ParseXml turns each element into a GameObject with a component whose attribute
 * is deserialized from that element. LoadFromXml then picks the current room, runs every scene
 * object's OnLoadedXml coroutine one at a time, and places the player from the room's start point.
 * Last, SerializeXml parses the trigger file and then the light file, each under its own factory
 * in FTSceneObject.m_current_factory.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using FallenTitan;
using ZalveFen;

public class FTGameScene:FTComponent
{
	[Serializable]
	[XmlRootAttribute("FTGameScene")]
	public class Attribute:FTAttribute
	{
		public enum SceneType
		{
			City,
			Dungeon
		}
		[XmlAttributeAttribute]
		public SceneType type;
		[XmlAttributeAttribute]
		public string firstRoomId;
	}
	public enum InputXmlType
	{
		TriggerXmlType,
		LightXmlType,
        AllXml
	}
	[HideInInspector]
	public InputXmlType m_input_xml_type = InputXmlType.TriggerXmlType;
    [HideInInspector]
    public FTSceneXmlAbstruct m_abstruct_factory;
	public static FTGameScene m_current_instance;
	[HideInInspector]
	public Attribute attribute = new Attribute();
	public FTGameRoom currentRoom;
	public override FTAttribute GetAttribute ()
	{
		return UpdateTransform (attribute);
	}
	/// <summary>
	/// The as-cast leaves attribute null when attr is some other FTAttribute subtype.
	/// </summary>
	public override void SetAttribute(FTAttribute attr)
	{
		base.SetAttribute (attr);
		attribute = attr as Attribute;
	}
	
	/// <summary>
	/// The room GameObject most recently created by ParseXml; SerializeXml reads it to find the
	/// objects to finish loading.
	/// </summary>
	private static GameObject m_xml_room;
	/// <summary>
	/// Recursive. The element name picks the type: &lt;FTGroup typeName="x"&gt; looks up
	/// "FTGroup+Attribute", the nested FTGroup.Attribute, whose XmlRoot must match the element. If
	/// no type is found, obj stays empty and the whole subtree is skipped.
	/// </summary>
	private static void ParseXml (GameObject obj, XmlNode node)
	{
		XmlElement element = (XmlElement)node;
		//first copy xml fragment into other xml document,otherwise bad xml document exception will occured
		XmlDocument newDoc = new XmlDocument();
		XmlDeclaration declaration = newDoc.CreateXmlDeclaration("1.0", "utf-8", "yes");
		newDoc.InsertBefore(declaration, newDoc.DocumentElement);
		XmlNode newNode = newDoc.ImportNode(element, true);
		newDoc.AppendChild(newNode);
		//get attribute by xml string
		MemoryStream localStream = new MemoryStream ();
		newDoc.Save (localStream);
		localStream.Seek (0, SeekOrigin.Begin);
		Type type = Type.GetType (element.Name + "+Attribute");
		if (type != null) {
			XmlSerializer serializer = new XmlSerializer (type);
			FTAttribute attr = (FTAttribute)serializer.Deserialize (localStream);
			obj.name = element.Name;
			FTComponent component = null;
			// Rooms are added by type and remembered in m_xml_room; any other name is added by
			// string, so it must name an FTComponent class.
			if("FTGameRoom" == element.Name)
			{
				component = obj.AddComponent<FTGameRoom>();
				m_xml_room = obj;
			}
			else
			{
				component = obj.AddComponent(element.Name) as FTComponent;
			}
			component.SetAttribute (attr);
			// Each child node gets a fresh GameObject under obj, so the GameObject tree mirrors
			// the XML tree.
			foreach (XmlNode childNode in element.ChildNodes) {
				ParseXml (new GameObject () {
					transform = {
						parent = obj.transform
					}
				}
				, childNode);
			}
		}
	}
	
	/// <summary>
	/// Linear scan of the NPC list; returns the first NPC whose typeId matches, or null.
	/// </summary>
	public static Npc IsNpcInScene(int npcId)
	{
		List<Npc> npcList = FTCharacterManager.GetManager ().getNpcs ();
		foreach (Npc npc in npcList)
		{
			if (npc.typeId == npcId)
			{
				return npc; 
			}
		}
		return null;
	}
	
	/// <summary>
	/// Searches root children, then their children with typeName FTNPCStronghold, then entries with
	/// type NPC and a matching npcId. Vector3.zero means not found and cannot be told apart from a
	/// real origin position.
	/// </summary>
	public static Vector3 IsNpcInScene(int npcId, string xml)
	{
		XmlDocument doc = new XmlDocument ();
		doc.XmlResolver = null;
		doc.LoadXml (xml); 
		foreach (XmlNode node in doc.DocumentElement.ChildNodes) {
			foreach (XmlNode child in node.ChildNodes) {
				XmlElement childElement = child as XmlElement;
				if (childElement.GetAttribute ("typeName") == "FTNPCStronghold"){
					foreach (XmlNode entry in childElement.ChildNodes) {
						XmlElement entryElement = entry as XmlElement;
						if (entryElement.GetAttribute ("type") == "NPC" && entryElement.GetAttribute("npcId") ==npcId.ToString() ){
							return Helper.stringToVector3(entryElement.GetAttribute("position"));
						}
					}
				}
			}
		}
		
		return Vector3.zero;
	}

	/// <summary>
	/// Coroutine to be run through a MonoBehaviour; logs an error and stops if the text asset fails
	/// to load.
	/// </summary>
	public static IEnumerator LoadFromXml (GameObject obj,string name)
	{
		GTResourceManager.ObjectHolder holder=new GTResourceManager.ObjectHolder();
		yield return FTSceneManager.GetManager().StartCoroutine (GTResourceManager.ResourcesLoadAsync (holder, "text/scene xml/" + name, typeof(TextAsset)));
		Helper.Log("load xml finsh:"+name);
		if (holder.obj == null) {
			Debug.LogError("failed load " + "text/scene xml/" + name);
			yield break;
		}
		Helper.Log("load xml success "+"text/scene xml/" + name);
		TextAsset asset = holder.obj as TextAsset;
		XmlDocument doc = new XmlDocument();
		doc.XmlResolver = null;
		doc.LoadXml(asset.text);
        FTSceneObject.m_current_factory = new FTAllXmlFactory(InputXmlType.AllXml);
		ParseXml(obj,doc.DocumentElement);
		Helper.Log ("FTGameScene PaseXM finsh");
		FTGameScene gameScene = obj.GetComponent<FTGameScene> ();
		if (gameScene != null) {
			FTGameRoom[] rooms = gameScene.GetComponentsInChildren<FTGameRoom> ();
			// If firstRoomId is set, the room with that id becomes current; if no room matches,
			// currentRoom stays unset. If firstRoomId is empty, the first room returned is used
			// and its id is written back.
			foreach (FTGameRoom r in rooms) {
				if (r.attribute.id == gameScene.attribute.firstRoomId) {
					gameScene.currentRoom = r;
					break;
				}else if(string.IsNullOrEmpty(gameScene.attribute.firstRoomId)){
					gameScene.attribute.firstRoomId=r.attribute.id;
					gameScene.currentRoom=r;
					break;
				}
			}
			
			m_current_instance = gameScene;
		}
		
		//load assets
		FTSceneObject[] objs = obj.GetComponentsInChildren<FTSceneObject>();
		foreach (FTSceneObject o in objs)
		{
			yield return FTSceneManager.GetManager().StartCoroutine(o.OnLoadedXml());
		}
		if (String.IsNullOrEmpty(FTSceneManager.GetManager().sceneName) == false && gameScene != null && gameScene.currentRoom != null)
		{
			//bind start position in room
			FTStartPoint start = gameScene.currentRoom.GetComponentInChildren<FTStartPoint>();
			if (start != null)
			{
				Bounds b = gameScene.currentRoom.GetBounds();
				// center minus extents is the bounds minimum, so the position is taken relative to
				// the room corner: center (50,0,50) and extents (50,10,50) give (0,-10,0), so a
				// start point at (12,0,30) sends x 12 and z 30.
				Vector3 serverPos = start.transform.position - (b.center - b.extents);
				FTPlayerLocal.Instance().initWithServerPos(serverPos.x,serverPos.z);
			}
		}
		
		//create instance for trigger group manager
		FTTRiggerGroup.GetInstance ();

		//serialize trigger component data
		yield return FTSceneManager.GetManager().StartCoroutine(SerializeXml(InputXmlType.TriggerXmlType,name,obj));
		//serialize light component data
		yield return FTSceneManager.GetManager().StartCoroutine(SerializeXml(InputXmlType.LightXmlType,name,obj));
	}

	/// <summary>
	/// Returns with a warning when the bundle file (name plus ".unity3d" under the data path) is
	/// missing or the asset fails to load. The asset itself is requested without that suffix.
	/// </summary>
	public static IEnumerator SerializeXml(InputXmlType xml_type ,string name,GameObject obj)
	{
        FTSceneObject.m_current_factory = FTSceneObject.CreateXmlFactory(xml_type);
	    string str_path = FTSceneObject.m_current_factory.GetXmlPath();
		GTResourceManager.ObjectHolder holder=new GTResourceManager.ObjectHolder();
		name = FTSceneObject.m_current_factory.GetXmlName(name);
		
		if(!File.Exists(GTResourceManager.GetDataPath() + str_path + name+".unity3d"))
		{
			Helper.LogWarning("failed load " + GTResourceManager.GetDataPath() + str_path + name + ".unity3d");
			yield break;
		}
		yield return FTSceneManager.GetManager().StartCoroutine (GTResourceManager.ResourcesLoadAsync (holder, str_path + name, typeof(TextAsset)));

		if (holder.obj == null) {
			Helper.LogWarning("failed load " + GTResourceManager.GetDataPath() + str_path + name);
			yield break;
		}

		TextAsset asset = holder.obj as TextAsset;
		XmlDocument doc = new XmlDocument();
		doc.XmlResolver = null;
		doc.LoadXml(asset.text);
		// Parses into the same root as the main scene, so the new elements are added beside the
		// existing tree.
		ParseXml(obj,doc.DocumentElement);
		FTSceneObject[] objs = m_xml_room.GetComponentsInChildren<FTSceneObject>();
		foreach(FTSceneObject o in objs)
		{
		    if(o == null)
		    {
		        continue;
		    }
			// Skips GameObjects named FTGroundArea so ground areas are not loaded again; ParseXml
			// names each GameObject after its element.
			if (o.name!="FTGroundArea")
			{
				yield return FTSceneManager.GetManager().StartCoroutine(o.OnLoadedXml());
			}
		}
        // Sent each time SerializeXml reaches its end, so LoadFromXml raises it twice when both
        // files exist.
        if(Application.isPlaying)
            ClientEvent.singleton().sendEvent(EventId.EnterSceneLoadXmlFinished, new EventBase());
	}
	
	public static string GetFirstRoomId()
	{
		if (m_current_instance == null) {
			return null;
		}
		return m_current_instance.attribute.firstRoomId;
	}
}
