/*
 * Animates picked-up drop items flying from their scene position to the backpack button in UI
 * space. pickObj starts a flight at once only if more than 0.1 s has passed since the last one,
 * and otherwise queues the item. update starts queued items one per interval in arrival order,
 * moves each flight, and removes finished ones. The effect prefab comes from GameObjectCache, and
 * the drop item's object is destroyed once its flight exists.
 */
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;

class SceneObjPickEff
{
	public static readonly string s_ResName = "effect/SceneEff/objPick/objPick.prefab";
	
	private static SceneObjPickEff p_Singleton = null;
	
	private GameObject m_PickObj = null;
	private float m_CurrentSpace = 0.0f;
	private readonly float m_PickTime = 2.5f; 
	/// <summary>
	/// m_CurrentSpace grows by 2.5 per second, so it reaches m_PickSpace (0.25) after 0.1 s.
	/// </summary>
	private readonly float m_PickSpace = 0.25f;
	
	private List<GameObject> m_RemoveCache = new List<GameObject>();
	private Dictionary<GameObject, PlayInfo> m_PlayEff = new Dictionary<GameObject, PlayInfo>();
	private List<FTDropItem> m_CacheItem = new List<FTDropItem>();
	
	private SceneObjPickEff()
	{
		GameObjectCache.singleton().registerObj(s_ResName);
	}
	
	public static SceneObjPickEff singleton()
	{
		if (p_Singleton == null)
			p_Singleton = new SceneObjPickEff();
		return p_Singleton;
	}
	
	public void pickObj(FTDropItem item)
	{
		if (m_CurrentSpace <= m_PickSpace )
		{
			m_CacheItem.Add(item);
			return;
		}
		exePick(item);
		m_CurrentSpace = 0.0f;
	}
	
	Vector3 targetPos
	{
		get
		{
			Camera cam = FTSceneManager.GetManager().getMainScene().getUICamera();
			Vector3 target = NewGuidanceManage.GetInterface().nofityGetMainButton(SYSTEM_UNLOCK_LIST.NPG_BACKPACK);
			target.z = 100;
			// A point at half the screen width and height becomes 0, and the result is scaled by
			// the UI camera's orthographicSize. z is 100, the same depth given to the flying
			// effect.
			target.x -= Screen.width/2f;
			target.y -= Screen.height/2f;
			target *= cam.orthographicSize;
			return target;
		}
	}
	
	private void exePick(FTDropItem item)
	{
		Camera ui_cam = FTSceneManager.GetManager().getMainScene().getUICamera();
		Camera cam = FTSceneManager.GetManager().getMainScene().getSceneCamera();
		
		Vector3 s_Pos = cam.WorldToScreenPoint(item.gameObject.transform.position);
		s_Pos = ui_cam.ScreenToWorldPoint(s_Pos);
		Vector3 e_Pos = targetPos;
		
		GameObject obj = null;
		if (m_PickObj == null)
		{
			m_PickObj =	GameObjectCache.singleton().getObj(s_ResName);
			if (m_PickObj == null)
			{
				Helper.LogError("load pick obj effect error!path="+s_ResName);
				return;
			}
		}
		
		obj = GameObject.Instantiate(m_PickObj) as GameObject;
		Transform trans = obj.transform;
		trans.parent = ui_cam.transform;
		trans.localPosition = Vector3.zero;
		trans.localRotation = Quaternion.identity;
		trans.localScale = Vector3.one;
		
		if (item != null && item.gameObject != null)
		{
			GameObject.Destroy(item.gameObject);
		}
		
		ZalveFen.GTSceneManager.SetLayerRecursively(obj, ZalveFen.GTSceneManager.GetLayer(ZalveFen.GTSceneManager.LAYER.UI));
		
		// Setting the world position and then reading localPosition converts the start point into
		// the UI camera's local space, with z forced to 100.
		obj.transform.position = s_Pos;
		obj.transform.localPosition = new Vector3(obj.transform.localPosition.x, obj.transform.localPosition.y, 100.0f);
		s_Pos = obj.transform.localPosition;
		
		PlayInfo info = new PlayInfo(s_Pos, e_Pos);
		m_PlayEff.Add(obj, info);
		obj.transform.localPosition = info.curPos(0.0f);
	}
	
	public void cleanup()
	{
		m_CurrentSpace = 0.0f;
		m_RemoveCache.Clear();
		m_CacheItem.Clear();
		foreach(GameObject obj in m_PlayEff.Keys)
		{
			GameObject.Destroy(obj);
		}
		m_PlayEff.Clear();
	}
	
	public void update()
	{
		m_CurrentSpace += m_PickTime*Time.deltaTime;
		if (m_CurrentSpace >= m_PickSpace)
		{
			if (m_CacheItem.Count != 0)
			{
				FTDropItem item = m_CacheItem[0];
				exePick(item);
				m_CurrentSpace = 0.0f;
				
				m_CacheItem.Remove(item);
			}
		}	
		if (m_PlayEff.Count != 0)
		{
			foreach (KeyValuePair<GameObject, PlayInfo> pair in m_PlayEff)
			{
				GameObject eff = pair.Key;
				PlayInfo info = pair.Value;
				// PlayInfo is a class, so advancing curPer here updates the stored entry. At 2.5
				// per second the effect arrives at 0.4 s, holds at the target, and is removed at
				// curPer 1.5, which is 0.6 s in.
				info.curPer += m_PickTime*Time.deltaTime;
				if (info.curPer >= 0.0f)
				{
					if (info.curPer <=1.0f)
					{
						eff.transform.localPosition = info.curPos(info.curPer);
					}
					else
					{
						eff.transform.localPosition = info.curPos(1);
					}
					if (info.curPer >= 1.5f)
					{
						// Keys are removed after the loop, because a Dictionary cannot change
						// while it is being enumerated.
						m_RemoveCache.Add(pair.Key);
						NewGuidanceManage.GetInterface().nofityStarMenuScale(SYSTEM_UNLOCK_LIST.NPG_BACKPACK);
					}
				}
			}
			
		}
		if (m_RemoveCache.Count != 0)
		{
			foreach(GameObject key in m_RemoveCache)
			{
				m_PlayEff.Remove(key);
				GameObject.Destroy(key);
			}
			m_RemoveCache.Clear();
		}
	}
	
	private class PlayInfo
	{
		private Vector3 from;
		private Vector3 to;
		public float curPer = 0.0f;
		public PlayInfo(Vector3 f, Vector3 t)
		{
			from = f;
			to = t;
		}
		
		public Vector3 curPos(float percent)
		{
			// Slerp interpolates direction and length about the UI camera's origin, so the path
			// curves instead of running straight.
			return Vector3.Slerp(from, to, percent);
		}
	}
}
