/*
 * Object pool for one kind of damage display, cloned from a template. getObj moves objects into
 * the in-use list, and recyclingObj returns them to the cache for reuse.
 */
using System.Collections.Generic;
using UnityEngine;

public class DamageObjHolder : MonoBehaviour
{
	public GameObject m_SourceObj;

	Transform m_Parent;
	List<GameObject> m_CacheObj = new List<GameObject>();
	List<GameObject> m_UsingObj = new List<GameObject>();
		
	void Start ()
    {
		m_Parent = transform;
		if (m_SourceObj != null)
		{
			
			// Replaces the field with a hidden child copy, so later clones come from an inactive
			// template and stay hidden until getObj activates them.
			m_SourceObj = GameObject.Instantiate(m_SourceObj) as GameObject;
			m_SourceObj.transform.parent = m_Parent;
			m_SourceObj.SetActive(false);
		}
	}
	
	//public --------------------------
	public GameObject getObj()
	{
		GameObject obj = null;
		if (m_CacheObj.Count == 0)
		{
			obj = GameObject.Instantiate(m_SourceObj) as GameObject;
			DamageShowBase db = obj.GetComponent<DamageShowBase>();
			// initMono runs only on fresh instances; reused objects keep what it collected.
			db.initMono();
		}
		else
		{
			obj = m_CacheObj[0];
			m_CacheObj.Remove(obj);
		}
		m_UsingObj.Add(obj);
		
		if (obj != null)
			obj.SetActive(true);

		return obj;
	}
	
	public bool recyclingObj(GameObject obj)
	{
		if (!m_UsingObj.Remove(obj))
			return false;
		
		obj.transform.parent = m_Parent;
		DamageShowBase db = obj.GetComponent<DamageShowBase>();
		if (db != null)
			db.reset();
		
		obj.SetActive(false);
		m_CacheObj.Add(obj);
		return true;
	}
}
