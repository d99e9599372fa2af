/*
 * Loads and caches per-role configuration for characters. loadXmlData parses an XML file under
 * text/roleCfg into a cache of raw elements and a per-name table of collider sets. loadRoleData
 * merges rows from the local type_role_show, type_role_module_info and type_role_module_collider
 * tables with the same XML file into a RoleConfig, cached by type id. Both loads are coroutines
 * that wait on the resource manager, so a caller must let them finish before getXmlData,
 * getWeaponInfo or getRoleData return anything; until then those getters give null or false.
 * Static helpers map type ids to character types and to file names.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
using System.Collections.Generic;
using ZalveFen;
using Ionic.Zlib;

/// <summary>
/// Reached only through singleton(). Nothing in this class ever removes entries from its three
/// caches, so loaded data stays for as long as the instance lives.
/// </summary>
class RoleConfigData
{
	static RoleConfigData m_Singleton = null;
	/// <summary>
	/// Root element of each parsed XML file, keyed by the resource name passed to loadXmlData; only
	/// that method fills it.
	/// </summary>
	Dictionary<string, XmlElement> m_CacheData;
	/// <summary>
	/// Collider sets per resource name, then per motion group. A name is present only when its file
	/// yielded at least one non-empty set.
	/// </summary>
	Dictionary<string, Dictionary<EquipMotionType, List<WeaponInfo>>> m_CacheWeaponData = new Dictionary<string, Dictionary<EquipMotionType, List<WeaponInfo>>>();
	/// <summary>
	/// Finished RoleConfig objects keyed by type id, added at the very end of loadRoleData.
	/// </summary>
	Dictionary<int, RoleConfig> m_ConfigData = new Dictionary<int, RoleConfig>();
	RoleConfigData()
	{
		m_CacheData = new Dictionary<string, XmlElement>();
	}
	
	public static RoleConfigData singleton()
	{
		if( m_Singleton == null)
		{
			m_Singleton = new RoleConfigData();
		}
		return m_Singleton;
	}
	
	/// <summary>
	/// Returns null until loadXmlData has finished for this name, or when that load failed.
	/// </summary>
	public XmlElement getXmlData(string resName)
	{
		XmlElement retData = null;
		if(m_CacheData.TryGetValue(resName, out retData))
		{
			return retData;
		}
		return null;
	}
	
	public IEnumerator loadXmlData(string resName)
	{
		// An already cached name returns at once, so repeated calls cost nothing and do not
		// register flyer data again.
		if(m_CacheData.ContainsKey(resName))
			yield break;
		string cfgFileName = "text/roleCfg/"+ resName +".xml";

		GTResourceManager.ObjectHolder xmlHolder = new GTResourceManager.ObjectHolder();
		// Waits for the asynchronous resource load. When the file is missing, the holder's obj
		// stays null, the coroutine ends with only a log entry and nothing cached, and a later
		// call will try again.
		yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.ResourcesLoadAsync(xmlHolder, 
			cfgFileName, typeof(TextAsset)));
		if (xmlHolder.obj == null)
		{
			Helper.LogError("RoleConfigData::loadXmlData error, res name="+resName);
			yield break;
		}
		TextAsset asset = xmlHolder.obj as TextAsset;
		XmlDocument xml = new XmlDocument();
		xml.LoadXml(asset.text);
		// Checked again after the wait because another call for the same name may have finished
		// while this one was loading; the later call then stops without parsing.
		if(!m_CacheData.ContainsKey(resName))
			m_CacheData.Add(resName, xml.DocumentElement);
		else
			yield break;
		
		// Collects the file's collider sets. Each weaponSet is stored under the motion group named
		// by its type attribute, which Enum.Parse must match to an EquipMotionType member name.
		Dictionary<EquipMotionType, List<WeaponInfo>> weaponInfo = new Dictionary<EquipMotionType, List<WeaponInfo>>();
		foreach(XmlNode childNode in xml.DocumentElement.ChildNodes)
		{
			if(childNode.Name=="weaponSet")
			{
				XmlElement weaponSetData = childNode as XmlElement;
				List<WeaponInfo> weapons = new List<WeaponInfo>();
				EquipMotionType type = (EquipMotionType)System.Enum.Parse(typeof(EquipMotionType), 
					weaponSetData.GetAttribute("type"));
				foreach(XmlNode weaponChild in weaponSetData.ChildNodes)
				{
					XmlElement weaponData = weaponChild as XmlElement;
					WeaponInfo weapon = new WeaponInfo();
					// A child without a colliderNode attribute still adds a WeaponInfo whose node
					// is null and whose size and center are zero.
					if(weaponData.HasAttribute("colliderNode"))
					{
						weapon.colliderNode = weaponData.GetAttribute("colliderNode");
						weapon.colliderSize = Helper.stringToVector3(weaponData.GetAttribute("colliderSize"));
						weapon.colliderCenter = Helper.stringToVector3(weaponData.GetAttribute("colliderCenter"));
						// Here the optional offset and rotation come from colliderOffset and
						// colliderRotation, while the weaponSet branch of loadRoleData reads
						// offset and rotation instead.
						if(weaponData.HasAttribute("colliderOffset"))
							weapon.colliderOffset = Helper.stringToVector3(weaponData.GetAttribute("colliderOffset"));
						if(weaponData.HasAttribute("colliderRotation"))
							weapon.colliderRotation = Helper.stringToVector3(weaponData.GetAttribute("colliderRotation"));
						if(weaponData.HasAttribute("name"))
							weapon.name = weaponData.GetAttribute("name");
					}
					weapons.Add(weapon);
				}
				if(weapons.Count!=0)
				{
					weaponInfo.Add(type, weapons);
				}
			}
			else if (childNode.Name == "flyers")
			{
				// Flyer definitions are handed to FlyerManager under this resource name rather
				// than kept here.
				FlyerManager.singleton().addRoleFlyerData(childNode as XmlElement, resName);
			}
			else if (childNode.Name == "colliders")
			{
				XmlElement weaponSetData = childNode as XmlElement;
				List<WeaponInfo> weapons = new List<WeaponInfo>();
				// A colliders element has no type attribute and always belongs to MGT_SingleHand.
				// It uses nodeName instead of colliderNode and is added only if no weaponSet
				// earlier in the file already filled that group.
				EquipMotionType type = EquipMotionType.MGT_SingleHand;
				foreach(XmlNode weaponChild in weaponSetData.ChildNodes)
				{
					XmlElement weaponData = weaponChild as XmlElement;
					WeaponInfo weapon = new WeaponInfo();
					if(weaponData.HasAttribute("nodeName"))
					{
						weapon.colliderNode = weaponData.GetAttribute("nodeName");
						weapon.colliderSize = Helper.stringToVector3(weaponData.GetAttribute("colliderSize"));
						weapon.colliderCenter = Helper.stringToVector3(weaponData.GetAttribute("colliderCenter"));
						if(weaponData.HasAttribute("offset"))
							weapon.colliderOffset = Helper.stringToVector3(weaponData.GetAttribute("offset"));
						if(weaponData.HasAttribute("rotation"))
							weapon.colliderRotation = Helper.stringToVector3(weaponData.GetAttribute("rotation"));
						if(weaponData.HasAttribute("name"))
							weapon.name = weaponData.GetAttribute("name");
					}
					weapons.Add(weapon);
				}
				if(weapons.Count!=0 && !weaponInfo.ContainsKey(type))
				{
					weaponInfo.Add(type, weapons);
				}
			}
		}
		// Files without any collider set leave no entry, so getWeaponInfo returns false for them
		// while getXmlData still returns their XML.
		if (weaponInfo.Count != 0)
		{
			m_CacheWeaponData.Add(resName, weaponInfo);
		}
	}
	
	/// <summary>
	/// Maps a type id to a character type by fixed numeric ranges, lower bound inclusive and upper
	/// bound exclusive: 1150000 gives CT_Npc and 205000 gives CT_Machine. Ids outside every range,
	/// such as 1450000 or 0, are logged and treated as CT_Monster. loadRoleData uses this when a
	/// type id has no row in type_role_show.
	/// </summary>
	public static CharacterType getAssertRoleType(int typeId)
	{
		if(typeId>=1000000 && typeId<1100000)
			return CharacterType.CT_Player;
		else if(typeId>=1100000 && typeId<1200000)
			return CharacterType.CT_Npc;
		else if(typeId>=1200000 && typeId<1400000)
			return CharacterType.CT_Monster;
		else if (typeId >= 1606410001 && typeId < 1606420000)
			return CharacterType.CT_Pet;
		else if(typeId>=1500000 && typeId<1600000)
			return CharacterType.CT_Mount;
		else if(typeId>=1600000 && typeId<1700000)
			return CharacterType.CT_Obstacles;
		else if(typeId>=1700000 && typeId<1800000)
			return CharacterType.CT_Machine;
		else if (typeId >= 190000 && typeId < 200000)
			return CharacterType.CT_Monster;
		else if (typeId >= 200000 && typeId < 210000)
			return CharacterType.CT_Machine;
		else if (typeId >= 210000 && typeId < 220000)
			return CharacterType.CT_Monster;
		else if (typeId >= 220000 && typeId < 230000)
			return CharacterType.CT_Summoning;
		Helper.LogError("role config data getAssertRoleType error,no character type id:" + typeId);
		return CharacterType.CT_Monster;
	}
	
	/// <summary>
	/// Four fixed player ids map to names, and any other id maps to its decimal text. The result
	/// names the XML file, so 1000001 loads text/roleCfg/mage.xml and 1300005 loads
	/// text/roleCfg/1300005.xml.
	/// </summary>
	public static string typeidToString(int typeId)
	{
		switch(typeId)
		{
		case 1000000:
			return "warrior";
		case 1000001:
			return "mage";
		case 1000002:
			return "archer";
		case 1000003:
			return "pastor";
		default:
			return typeId.ToString();
		}
	}
	
	/// <summary>
	/// Inverse of typeidToString: the four names give their ids, and other text is parsed as a
	/// decimal number. Text that cannot be parsed, such as "abc" or a value beyond int range, is
	/// logged and gives 0.
	/// </summary>
	public static int stringToTypeid(string str)
	{
		switch(str)
		{
		case "warrior":
			return 1000000;
		case "mage":
			return 1000001;
		case "archer":
			return 1000002;
		case "pastor":
			return 1000003;
		default:
			break;
		}
		
		int id;
		try
		{
			id = System.Convert.ToInt32(str);
		}
		catch( System.Exception e)
		{
			Helper.LogError("role config data stringToTypeid error,str is valid= "+e.ToString());
			id = 0;
		}
		return id;
	}

	/// <summary>
	/// Returns the current real time since startup; neither argument affects the result.
	/// </summary>
	private float logCodeExeTime(float lastTime, string logStr)
	{
		return Time.realtimeSinceStartup;
	}

	/// <summary>
	/// Builds a RoleConfig for one type id in two stages, local table data first and then the role
	/// XML file, with table values taking precedence. The config is cached only when the XML loads
	/// and parses. On a missing or malformed file the coroutine ends with nothing cached,
	/// getRoleData keeps returning null, and the next call starts over.
	/// </summary>
	public IEnumerator loadRoleData( int typeId)
	{
		if(m_ConfigData.ContainsKey(typeId))
			yield break;
		string typeResName = typeidToString(typeId);
		
		RoleConfig config = new RoleConfig();
		config.typeId = typeId;
		// Queries the local table for this id. When no row is found, the else branch falls back to
		// values derived from the id itself.
		string sql = "select * from type_role_show where id=" + typeId;
		localItem iter = null;
		LocalConifg.getInstance().getLocalItem(sql, out iter);
		if (iter != null && iter.read())
		{
			config.name = iter.getByColumnName("name", string.Empty);
			string chTypeStr = iter.getByColumnName("type", string.Empty);
			if(!string.IsNullOrEmpty(chTypeStr))
			{
				// The type column must hold an exact CharacterType member name; an empty value is
				// logged and treated as CT_Monster.
				config.type = (CharacterType)System.Enum.Parse(typeof(CharacterType), chTypeStr);
			}
			else
			{
				Helper.Log("type_role_show table data error,role type is wrong!id=" + typeId);
				config.type = CharacterType.CT_Monster;
			}
			
			int resId = iter.getByColumnName("module_id", 0);
			if (resId == 0)
			{
				Helper.Log("type_role_show table data error,resid is null!id=" + typeId);
			}
			// A zero module id becomes the text "0" and is then cleared, which makes modulePath
			// point at anim/NoSeeRole.prefab.
			config.moduleRes = resId.ToString();
			if(string.IsNullOrEmpty(config.moduleRes) || config.moduleRes == "0")
				config.moduleRes = string.Empty;
			config.textureRes = iter.getByColumnName("texture", string.Empty);

			config.commonAi = iter.getByColumnName("ai_id", 0);
			// Scale is stored in ten-thousandths: 15000 gives 1.5, and a missing column defaults
			// to 10000, which gives 1.0.
			int intScale = iter.getByColumnName("scale", 10000);
            config.scale  = intScale/10000f;
			// Integer flags: any nonzero value means true. The collider column defaults to 1, so a
			// missing column keeps colliders on.
			int toilet = iter.getByColumnName("toilet", 0);
			config.toilet = (toilet==0)?false:true;
			int unmatched = iter.getByColumnName("unmatched", 0);
            config.unmatched = (unmatched == 0)?false:true;
            int collider = iter.getByColumnName("collider", 1);
            config.collider = (collider == 0)?false:true;
			// Height and width come from the module row when one exists. Otherwise they stay 0,
			// which lets the XML capsule attributes fill them later.
			sql = "select * from type_role_module_info where id='" + resId + "'";
			iter = null;
			LocalConifg.getInstance().getLocalItem(sql, out iter);
			if (iter != null && iter.read())
			{
				config.height = iter.getByColumnName("height", 0f);
				config.width = iter.getByColumnName("width", 0f);
			}
			
			sql = "select * from type_role_module_collider where module_id=" + resId;
			iter = null;
			LocalConifg.getInstance().getLocalItem(sql, out iter);
			List<WeaponInfo> weapons = new List<WeaponInfo>();
			EquipMotionType groupType = EquipMotionType.MGT_SingleHand;
			// Every collider row for the module goes into one list under MGT_SingleHand. Rows with
			// an empty node_name still add an empty WeaponInfo.
			while (iter != null && iter.read())
			{
				WeaponInfo weapon = new WeaponInfo();
				if(!string.IsNullOrEmpty(iter.getByColumnName("node_name", string.Empty)))
				{
					weapon.colliderNode = iter.getByColumnName("node_name", string.Empty);
					weapon.colliderSize = Helper.stringToVector3(iter.getByColumnName("size", string.Empty));
					weapon.colliderCenter = Helper.stringToVector3(iter.getByColumnName("center", string.Empty));
					if(!string.IsNullOrEmpty(iter.getByColumnName("offset", string.Empty)))
						weapon.colliderOffset = Helper.stringToVector3(iter.getByColumnName("offset", string.Empty));
					if(!string.IsNullOrEmpty(iter.getByColumnName("rotation", string.Empty)))
						weapon.colliderRotation = Helper.stringToVector3(iter.getByColumnName("rotation", string.Empty));
					weapon.name = iter.getByColumnName("name", string.Empty);
				}
				weapons.Add(weapon);
			}
			if(weapons.Count!=0)
			{
				// Because table colliders go in first, the XML branches below skip that group, so
				// the table overrides the file for MGT_SingleHand.
				config.colliders.Add(groupType, weapons);
			}
		}
		else
		{
			Helper.LogWarning("role config data warning!there is no role show data in table!typeid = " + typeId);
			// Without a table row, the file name doubles as role name and module resource, and the
			// type comes from the id ranges in getAssertRoleType.
			config.name = typeResName;
			config.moduleRes = typeResName;
			config.type = getAssertRoleType(typeId);
		}

		string cfgFileName = "text/roleCfg/"+ typeResName +".xml";
		GTResourceManager.ObjectHolder xmlHolder = new GTResourceManager.ObjectHolder();
		yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.ResourcesLoadAsync(xmlHolder, 
			cfgFileName, typeof(TextAsset)));
		if (xmlHolder.obj == null)
		{
			Helper.LogError("RoleConfigData::loadXmlData error, res typeid="+ typeId+",xmlName="+typeResName);
			yield break;
		}
		TextAsset asset = xmlHolder.obj as TextAsset;
		XmlDocument xml = new XmlDocument();
		// Parse errors are caught here, so a malformed file ends this load with a log entry
		// instead of an exception.
		try
		{
			xml.LoadXml(asset.text);
		}
		catch
		{
			Helper.LogError("parse role xml error!res name="+cfgFileName);
			yield break;
		}
		XmlElement xmlData = xml.DocumentElement;

		// Capsule size and AI id from the root element apply only where the tables left 0, so a
		// table height of 1.8 means capsuleHeight is ignored.
		if (config.height == 0 && xmlData.HasAttribute("capsuleHeight"))
			config.height = System.Convert.ToSingle(xmlData.GetAttribute("capsuleHeight"));
		if (config.width == 0 && xmlData.HasAttribute("capsuleWidth"))
			config.width = System.Convert.ToSingle(xmlData.GetAttribute("capsuleWidth"));
		if(config.commonAi == 0 && xmlData.HasAttribute("ai"))
		{
			config.commonAi = System.Convert.ToInt32(xmlData.GetAttribute("ai"));
		}
		//add motion،weapon and so on into role config
		foreach(XmlNode childNode in xml.DocumentElement.ChildNodes)
		{
			if(childNode.Name=="weaponSet")
			{
				XmlElement weaponSetData = childNode as XmlElement;
				List<WeaponInfo> weapons = new List<WeaponInfo>();
				// The group comes from the type attribute. If config.colliders already holds it,
				// from the table or from an earlier element, the whole set is skipped so the first
				// source wins.
				EquipMotionType type = (EquipMotionType)System.Enum.Parse(typeof(EquipMotionType), 
					weaponSetData.GetAttribute("type"));
				//already contains data of this type!
				if (config.colliders.ContainsKey(type))
					continue;
				foreach(XmlNode weaponChild in weaponSetData.ChildNodes)
				{
					XmlElement weaponData = weaponChild as XmlElement;
					WeaponInfo weapon = new WeaponInfo();
					if(weaponData.HasAttribute("colliderNode"))
					{
						weapon.colliderNode = weaponData.GetAttribute("colliderNode");
						weapon.colliderSize = Helper.stringToVector3(weaponData.GetAttribute("colliderSize"));
						weapon.colliderCenter = Helper.stringToVector3(weaponData.GetAttribute("colliderCenter"));
						if(weaponData.HasAttribute("offset"))
							weapon.colliderOffset = Helper.stringToVector3(weaponData.GetAttribute("offset"));
						if(weaponData.HasAttribute("rotation"))
							weapon.colliderRotation = Helper.stringToVector3(weaponData.GetAttribute("rotation"));
						if(weaponData.HasAttribute("name"))
							weapon.name = weaponData.GetAttribute("name");
					}
					weapons.Add(weapon);
				}
				if(weapons.Count!=0)
				{
					config.colliders.Add(type, weapons);
				}
			}
			else if (childNode.Name == "flyers")
			{
				// Flyer data goes to FlyerManager under the file name, the same key loadXmlData
				// uses for the same file.
				FlyerManager.singleton().addRoleFlyerData(childNode as XmlElement, typeResName);
			}
			else if (childNode.Name == "colliders")
			{
				XmlElement weaponSetData = childNode as XmlElement;
				List<WeaponInfo> weapons = new List<WeaponInfo>();
				EquipMotionType type = EquipMotionType.MGT_SingleHand;
				//already contains data of this type!
				if (config.colliders.ContainsKey(type))
					continue;
				foreach(XmlNode weaponChild in weaponSetData.ChildNodes)
				{
					XmlElement weaponData = weaponChild as XmlElement;
					WeaponInfo weapon = new WeaponInfo();
					if(weaponData.HasAttribute("nodeName"))
					{
						weapon.colliderNode = weaponData.GetAttribute("nodeName");
						weapon.colliderSize = Helper.stringToVector3(weaponData.GetAttribute("colliderSize"));
						weapon.colliderCenter = Helper.stringToVector3(weaponData.GetAttribute("colliderCenter"));
						if(weaponData.HasAttribute("offset"))
							weapon.colliderOffset = Helper.stringToVector3(weaponData.GetAttribute("offset"));
						if(weaponData.HasAttribute("rotation"))
							weapon.colliderRotation = Helper.stringToVector3(weaponData.GetAttribute("rotation"));
						if(weaponData.HasAttribute("name"))
							weapon.name = weaponData.GetAttribute("name");
					}
					weapons.Add(weapon);
				}
				if(weapons.Count!=0)
				{
					config.colliders.Add(type, weapons);
				}
			}
			else if (childNode.Name == "roleMotions")
			{
				// Motions, skills and AI sections are kept as raw elements for other code to read;
				// a later element with the same name replaces an earlier one.
				config.motions = childNode as XmlElement;
			}
			else if (childNode.Name == "skills")
			{
				config.skills = childNode as XmlElement;
			}
			else if( childNode.Name == "ai")
			{
				config.ai = childNode as XmlElement;
			}
		}
		// A file without roleMotions is only logged; the config is still cached with null motions.
		if (config.motions == null)
		{
			Helper.LogError("catch error!!!!!!!animation data is null!!!!!!!!!!typeid="+typeId);
		}

		// Another call for the same id may have finished during the resource wait. In that case
		// its config is kept and this one is dropped.
		if(!m_ConfigData.ContainsKey(typeId))
			m_ConfigData.Add(typeId, config);
	}
	
	/// <summary>
	/// Returns null until loadRoleData has completed successfully for this id.
	/// </summary>
	public RoleConfig getRoleData(int typeId)
	{
		RoleConfig	retData = null;
		if( m_ConfigData.TryGetValue(typeId, out retData))
		{
			return retData;
		}
		return null;
	}
	
	/// <summary>
	/// Copies the cached list into a new one, so callers may change outData without touching the
	/// cache, though the WeaponInfo objects themselves are shared. Returns false with an empty list
	/// when the name was never loaded, had no collider sets, or lacks this motion group.
	/// </summary>
	public bool getWeaponInfo(string assertName, EquipMotionType motionGroup, out List<WeaponInfo> outData)
	{
		List<WeaponInfo> retData = new List<WeaponInfo>();
		outData = new List<WeaponInfo>();
		Dictionary<EquipMotionType, List<WeaponInfo>> groupData;
		if (!m_CacheWeaponData.TryGetValue(assertName, out groupData))
		{
			return false;
		}
		if (!groupData.TryGetValue(motionGroup, out retData))
		{
			return false;
		}
		foreach(WeaponInfo it in retData)
		{
			outData.Add(it);
		}
		return true;
	}
}
#region Role Config
/************************************************************************
* Role config data
* 
* *********************************************************************/
public class RoleConfig
{
    public int typeId;
    public string moduleRes //role body model res name
    {
        get;
        set;
    }
    /// <summary>
    /// Built from the character type and moduleRes: a CT_Monster with moduleRes 123 gives
    /// anim/monster/base/123/123.prefab. An empty moduleRes gives anim/NoSeeRole.prefab regardless
    /// of type. A type with no case, such as CT_Mount, is logged and yields anim/123/123.prefab.
    /// </summary>
    public string modulePath//role body model assert name
    {
        get
        {
            string retPath = "anim/";
            if (string.IsNullOrEmpty(moduleRes))
                return retPath + "NoSeeRole.prefab";
            switch (type)
            {
                case CharacterType.CT_Player:
                    retPath += "character/";
                    break;
                case CharacterType.CT_Monster:
                    retPath += "monster/base/";
                    break;
                case CharacterType.CT_Npc:
                    retPath += "npc/";
                    break;
                case CharacterType.CT_Obstacles:
                    retPath += "obstacles/";
                    break;
                case CharacterType.CT_Machine:
                    retPath += "machine/";
                    break;
                case CharacterType.CT_Summoning:
                    retPath += "summoning/";
                    break;
                case CharacterType.CT_Pet:
                    retPath += "pet/";
                    break;
                default:
                    Helper.LogError("modeule path error,not exists type!show id=" + typeId + ",type=" + type);
                    break;
            }
            retPath += moduleRes + "/" + moduleRes + ".prefab";
            return retPath;
        }
    }
    public string textureRes //role texture res name
    {
        get;
        set;
    }
    /// <summary>
    /// Follows the same scheme without the per-resource folder: a CT_Npc with textureRes skin gives
    /// anim/npc/texture/skin.png, and a CT_Player gives anim/character/ttexture/skin.png. Pets,
    /// summons and mounts reach the default case and are logged.
    /// </summary>
    public string texturePath //role texture assert name
    {
        get
        {
            string retPath = "anim/";
            switch (type)
            {
                case CharacterType.CT_Player:
                    retPath += "character/t";
                    break;
                case CharacterType.CT_Monster:
                    retPath += "monster/";
                    break;
                case CharacterType.CT_Npc:
                    retPath += "npc/";
                    break;
                case CharacterType.CT_Obstacles:
                    retPath += "obstacles/";
                    break;
                case CharacterType.CT_Machine:
                    retPath += "machine/";
                    break;
                default:
                    Helper.LogError("texture path error,not exists type!show id=" + typeId + ",type=" + type);
                    break;
            }
            retPath += "texture/" + textureRes + ".png";
            return retPath; 
        }
    }
    public string name; //role name for debug
    public CharacterType type; //role type for resource load
    /// <summary>
    /// Multiplier derived from the table's ten-thousandths value; it stays 1.0 for roles without a
    /// table row.
    /// </summary>
    public float scale = 1.0f;
    //AI
    public int commonAi;	//use to create controler
    public bool collider = true;	//if use collider
    public bool toilet = false;//if role can be remove when it far away

    public bool unmatched = false;

    /// <summary>
    /// Zero means unset, in which case loadRoleData takes capsuleHeight and capsuleWidth from the
    /// role XML.
    /// </summary>
    public float height;
    public float width;
    public System.Xml.XmlElement motions;
    public System.Xml.XmlElement skills;
    public System.Xml.XmlElement ai;
    /// <summary>
    /// Collider sets per motion group, merged from the collider table and the XML weaponSet and
    /// colliders elements.
    /// </summary>
    public Dictionary<EquipMotionType, List<WeaponInfo>> colliders = new Dictionary<EquipMotionType, List<WeaponInfo>>();
    
	public RoleConfig() { }
}

//collider data for role
public class WeaponInfo
{
    public string colliderNode;
    public Vector3 colliderSize;
    public Vector3 colliderCenter;
    //add for heros
    public string name = string.Empty;
    /// <summary>
    /// Offset and rotation stay zero when the source gives none, and colliderNode stays null for
    /// entries without a node.
    /// </summary>
    public Vector3 colliderRotation = Vector3.zero;
    public Vector3 colliderOffset = Vector3.zero;

    public WeaponInfo() { }
}
#endregion
