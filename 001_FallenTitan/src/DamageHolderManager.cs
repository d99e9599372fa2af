/*
 * Finds and caches the scene's damage-display pool manager and sends pool requests, by damage
 * type, to child DamageObjHolder components. Start registers the three types against children
 * named "NormalNum", "CritNum" and "ImageDamage". If a type's child or component is missing, the
 * type stays unregistered: getObj then returns null and recyclingObj returns false for it.
 */
using System.Collections.Generic;
using UnityEngine;

public class DamageHolderManager : MonoBehaviour 
{
	public enum DamageType
	{
		DT_NormalNum,
		DT_CritNum,
		DT_SingleImage,
	}
	
	static DamageHolderManager p_Singleton = null;
	/// <summary>
	/// Searches for "DamageShowHolder" under the scene manager on each call until a manager is
	/// found; only a successful lookup is cached.
	/// </summary>
	static public DamageHolderManager singleton()
	{
		if (p_Singleton == null)
		{
			Transform tran = FTSceneManager.GetManager().transform.Find("DamageShowHolder");
			if (tran != null)
				p_Singleton = tran.GetComponent<DamageHolderManager>();
		}
		return p_Singleton;
	}
	
	Dictionary<DamageType, DamageObjHolder> m_Holders = new Dictionary<DamageType, DamageObjHolder>();
	
	void Start ()
    {
		registerHolder("NormalNum", DamageType.DT_NormalNum);
		registerHolder("CritNum", DamageType.DT_CritNum);
		registerHolder("ImageDamage", DamageType.DT_SingleImage);
	}
	
	bool registerHolder(string objName, DamageType type)
	{
		if (m_Holders.ContainsKey(type))
			return false;
		Transform holderTran = transform.Find(objName);
		if (holderTran != null)
        {
            DamageObjHolder holder = holderTran.GetComponent<DamageObjHolder>();
			if (holder != null)
			{
				m_Holders.Add(type, holder);
				return true;				
			}
		}
		return false;
	}
	
	void Update () 
	{
		
	}
	
	//public ---------------------
	public GameObject getObj(DamageType type)
	{
		DamageObjHolder holder = null;
		if (m_Holders.TryGetValue(type, out holder))
			return holder.getObj();
		return null;
	}
	
	public bool recyclingObj(DamageType type, GameObject obj)
	{
		DamageObjHolder holder = null;
		if (m_Holders.TryGetValue(type, out holder))
			return holder.recyclingObj(obj);
		return false;
	}
}
