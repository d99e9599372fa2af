/*
 * Plays a revive effect on the local player. The constructor creates a holder under the player's
 * object and subscribes to RoleRelive. Each such event for the local player starts a coroutine
 * that loads the buff_fuhuo prefab under the holder and destroys it two seconds later. destory
 * must be called to unsubscribe.
 */
using System;
using System.Collections;
using UnityEngine;
using FallenTitan;

class RoleReliveEff
{
	GameObject m_Object = null;
	GameObject m_deleteObj = null;
	
	public RoleReliveEff()
	{
		m_Object = new GameObject("RoleReLiveEff");
		m_Object.transform.parent = FTPlayerLocal.Instance().obj.transform; 
		m_Object.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		m_Object.transform.localRotation = Quaternion.identity;
		m_Object.transform.localScale = Vector3.one;
		
		ZalveFen.GTSceneManager.SetLayerRecursively(m_Object, FTPlayerLocal.Instance().obj.layer);
		
		ClientEvent.singleton().registerEvent(EventId.RoleRelive, OnRoleRelive);
	}
	
	public void destory()
	{
		ClientEvent.singleton().unregisterEvent(EventId.RoleRelive, OnRoleRelive);	
	}
	
	private void OnRoleRelive(EventId eveId, EventBase eveData)
	{
		if (eveData.ch == FTPlayerLocal.Instance())
		{
			FTSceneManager.GetManager().StartCoroutine(creatRoleReliveEff(eveData.ch));
		}
	}
	
	private IEnumerator creatRoleReliveEff(Character ch)
	{
		if (ch == null)
			yield break;
		String resName = "effect/Buff/buff_fuhuo/buff_fuhuo.prefab";
		ZalveFen.GTResourceManager.GameObjectHolder holder = new ZalveFen.GTResourceManager.GameObjectHolder();
		yield return FTSceneManager.GetManager().StartCoroutine(Helper.loadObject(resName,holder,m_Object));
		if (holder.obj == null)
			yield break;
		// If the holder was destroyed while the prefab was loading, the loaded object is discarded
		// instead of shown.
		if (m_Object == null)
		{
			GameObject.Destroy(holder.obj);
			yield break;
		}
		holder.obj.name = "ReliveEff";
		TweenAlpha tween = holder.obj.AddComponent<TweenAlpha>();
		tween.style = UITweener.Style.Once;
		tween.duration = 2.0F;
		tween.from = 1.0f;
		// Alpha goes from 1 to 1, so the tween changes nothing and only times the two seconds
		// before onFinished.
		tween.to = 1.0f;
		tween.onFinished = destoryEff;
		m_deleteObj = holder.obj;
	}
	
	void destoryEff(UITweener tween)
	{
		GameObject.Destroy(m_deleteObj);
	}
	
	public GameObject obj
	{
		get
		{
			return m_Object;
		}
	}
}
