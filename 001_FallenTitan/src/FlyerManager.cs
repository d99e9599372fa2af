/*
 * Manages projectile (`Flyer`) definitions, templates and live instances as a process-wide
 * singleton. `addRoleFlyerData` caches XML definitions under file name plus flyer name.
 * `prepareFlyer` builds one inactive template per owner asset name plus flyer name and counts
 * references, and `unprepareFlyer` releases them. `launchFlyer` clones a template into a pending
 * list, and `destoryFlyer` queues live flyers for removal. Each `update` call moves pending flyers
 * into the live list and then destroys the queued ones.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Xml;

class FlyerManager
{
	static FlyerManager m_Singleton = null;
	
	private FlyerManager()
	{
		m_Flyers = new List<Flyer>();
		m_DeleteFlyers = new List<Flyer>();
		m_NewFlyers = new List<Flyer>();
		m_Object = new GameObject();
		m_Object.name = name;
		m_Object.transform.parent = FTSceneManager.GetManager().transform;
		m_FlyerCache = new Dictionary<string, FlyerData>();
	}
	
	private static Transform p_CacheParent;
	public static Transform cacheParent
	{
		get 
		{ 
			// Created lazily; the holder also gets recreated if the cached transform's object has
			// been destroyed, since Unity's null check covers destroyed objects.
			if(p_CacheParent == null)
			{
				GameObject cacheObj = new GameObject("flyerCache");
				p_CacheParent = cacheObj.transform;
			}
			return p_CacheParent;
		}
	}
	
	public static FlyerManager singleton()
	{
		if( m_Singleton ==null )
		{
			m_Singleton = new FlyerManager();
		}
		
		return m_Singleton;
	}
	
	public void update()
	{
		// Pending flyers become live before deletions run, so a flyer launched and destroyed in
		// the same frame is still added first.
		if(m_NewFlyers.Count != 0)
		{
			foreach(Flyer nf in m_NewFlyers)
			{
				m_Flyers.Add(nf);
				nf.gameObject.SetActive(true);
				nf.enabled = true;
			}
			
			m_NewFlyers.Clear();
		}
		
		if(m_DeleteFlyers.Count != 0)
		{
			foreach(Flyer df in m_DeleteFlyers)
			{
				if(m_Flyers.Contains(df))
					m_Flyers.Remove(df);
				GameObject.Destroy(df.gameObject);
			}
			
			m_DeleteFlyers.Clear();
		}
	}

	private Dictionary<string,XmlElement> m_XmlCache = new Dictionary<string,XmlElement>();
	public void addRoleFlyerData(XmlElement xmlData,string fileName)
	{
		foreach (XmlNode node in xmlData.ChildNodes)
		{
			XmlElement each = node as XmlElement; 
			if (each == null)
				continue;
			string assertName = each.GetAttribute("name");
            assertName = fileName + assertName;

			// The first definition for a key wins; later duplicates are ignored.
			if(m_XmlCache.ContainsKey(assertName))
			{
				continue;
			}

			m_XmlCache.Add(assertName,each);
		}
	}
	
	public void reset()
	{
		// Only live and pending flyers are cleared; the prepared templates in `m_FlyerCache` are
		// left in place.
		foreach(Flyer fl in m_Flyers)
		{
			GameObject.Destroy(fl.gameObject);
		}
		foreach(Flyer nf in m_NewFlyers)
		{
			GameObject.Destroy(nf.gameObject);
		}
		
		m_Flyers.Clear();
		m_NewFlyers.Clear();
		m_DeleteFlyers.Clear();
	}
	
	public void prepareFlyer(string name,Character owner)
	{
		XmlElement data = null;
        // The key is the owner's asset name joined to the flyer name with no separator, e.g.
        // "1001" + "fire" gives "1001fire".
        string flyerName = owner.getAssertName() + name;
        if (!m_XmlCache.TryGetValue(flyerName, out data))
        {
            return;
        }
        FlyerData fdata = null;

        if (!m_FlyerCache.TryGetValue(flyerName, out fdata))
        {
            fdata = new FlyerData();
            GameObject obj = new GameObject();
            // Templates stay inactive under the shared cache parent and serve only as sources for
            // `Instantiate`.
            obj.transform.parent = cacheParent;
            obj.SetActive(false);

            Flyer fl = obj.AddComponent<Flyer>();
            fl.prepare(data, owner);

            fdata.data = fl;
            fdata.prepareCount = 1;
            m_FlyerCache.Add(flyerName, fdata);
        }
        else
        {
            fdata.prepareCount++;
        }
	}

    public void unprepareFlyer(string name, Character owner)
    {
        unprepareFlyer(name, owner, false);
    }

    public void unprepareFlyer(string name,Character owner, bool destoryNow)
	{
		FlyerData data = null;

        string flyerName = owner.getAssertName() + name;
        if (!m_FlyerCache.TryGetValue(flyerName, out data))
        {
            return;
        }

        // The count stops at zero, so extra unprepare calls do not wrap the unsigned counter.
        if (data.prepareCount != 0)
            data.prepareCount--;

        // `destoryNow` removes the template at once, whatever the remaining count.
        if (data.prepareCount == 0 || destoryNow)
    	{
            data.data.unprepare();
            m_FlyerCache.Remove(flyerName);
    		GameObject.Destroy(data.data.gameObject);
    	}
	}
	
    public static string name
    {
        get { return "Flyres"; }
    }

    private Dictionary<string, FlyerData> m_FlyerCache;
    private class FlyerData
    {
        public Flyer data;
        public uint prepareCount;
    }


    public bool launchFlyer(string name, Character owner, GameObject launcher, Vector3 offset, Vector3 rorate)
    {
		return launchFlyer(name, owner, launcher, launcher, offset, rorate);
    }

    public bool launchFlyer(string name, Character owner, GameObject launcher, GameObject posBase, Vector3 offset, Vector3 rorate)
    {
		if (posBase == null) {
			return false;
		}

        FlyerData data = null;
        if (!m_FlyerCache.TryGetValue(owner.getAssertName() + name, out data))
        {
            return false;
        }

        // The clone is activated right away, but it is only added to the update lists on the next
        // `update` call.
        GameObject each = Object.Instantiate(data.data.gameObject) as GameObject;
		each.SetActive(true );
        Flyer fl = each.GetComponent<Flyer>();
        fl.clone(data.data, owner);
        fl.init(owner, launcher, posBase, offset, rorate);

        m_NewFlyers.Add(fl);


        return true;
    }
	
    public bool destoryFlyer(Flyer flyer)
	{
		// A flyer not yet added is dropped from the pending list without end() and its object
		// is destroyed.
		if(m_NewFlyers.Contains(flyer))
		{
			m_NewFlyers.Remove(flyer);
			GameObject.Destroy(flyer.gameObject);
			return true;
		}
		
		// Unknown flyers return false; known ones get `end()` now and are destroyed on the next
		// `update`.
		if(!m_Flyers.Contains(flyer))
		{
			return false;
		}
		
		flyer.end();
		m_DeleteFlyers.Add(flyer);
		
		return true;
	}

	private List<Flyer> m_Flyers;
	private List<Flyer> m_DeleteFlyers;
	private List<Flyer> m_NewFlyers;
	private GameObject m_Object;
}
