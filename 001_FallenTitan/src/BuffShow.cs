/*
 * Shows a buff's visuals on its owner from a type_buff_show row. onBuffTrigger shows the row's
 * trigger sprite on the fight UI and attaches its keep effect, taken from GameObjectCache or, when
 * it is not cached, through an async load callback. update holds that effect's world rotation
 * fixed, and onBuffEnd or destory destroys it.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// buff显示
/// </summary>
class BuffShow {
	private enum ShowType{
		ST_BlowBody,
		ST_BodyMid,
		ST_TopHead
	}
	class ShowInfo
	{
		public int id;
		public ShowType showType;
		public string triggerSprite = string.Empty;
		public string keepEff = string.Empty;
		public bool scale = true;
	}
	
	private static Dictionary<int, ShowInfo> s_ShowInfo = new Dictionary<int, ShowInfo>();
	
	public BuffShow(int showId, Character owner)
	{
		// The table is loaded once, on the first construction, into a static map shared by every
		// instance; a repeated show_id would make Dictionary.Add throw.
		if(s_ShowInfo.Count == 0)
		{
			string str = "select * from type_buff_show";
			localItem item = null;
			LocalConifg.getInstance().getLocalItem(str, out item);
			
			while(item.read())
			{
				ShowInfo info = new ShowInfo();
				info.id = item.getByColumnName("show_id", 0);
				info.triggerSprite = item.getByColumnName("trigger_eff", string.Empty);
				info.keepEff = item.getByColumnName("keep_eff", string.Empty);
				// A column value of 0, 1 or 2 maps to ST_BlowBody, ST_BodyMid or ST_TopHead.
				info.showType = (ShowType)item.getByColumnName("keep_show_type", 0);
				int scale = item.getByColumnName("scale", 0);
				if(scale == 0)
				{
					info.scale = false;
				}
				else
				{
					info.scale = true;
				}
				
				s_ShowInfo.Add(info.id, info);
			}
		}
		
		m_ShowId = showId;
		m_Owner = owner;
	}
	
	private int m_ShowId;
	private Character m_Owner;
	private GameObject m_KeepEff;
	
	public void onBuffTrigger()
	{
		ShowInfo info = null;
		if(!s_ShowInfo.TryGetValue(m_ShowId, out info))
		{
			Helper.LogWarning("get buff show info failed!buff show id=" + m_ShowId);
			return ;
		}
		
		if(!string.IsNullOrEmpty(info.triggerSprite))
		{
			FightSceneUI.singleton().showBuff(info.triggerSprite, m_Owner);
		}
		
		if(!string.IsNullOrEmpty(info.keepEff))
		{
			// For keep_eff X the prefab path is effect/Buff/X/X.prefab.
			string s = "effect/Buff/" + info.keepEff + "/" + info.keepEff + ".prefab";
			m_KeepEff = GameObjectCache.singleton().getObj(s);
			if(m_KeepEff == null)
			{
				GameObjectCache.singleton().registerObj(s, loadBuffEffComplete);
			}
			else
			{
				initKeepEffect(m_KeepEff, info.scale, info.showType, m_Owner);
				m_Rotation = m_KeepEff.transform.rotation;
			}
		}
	}
	
	public void onBuffEnd()
	{
		if(m_KeepEff != null)
		{
			Object.Destroy(m_KeepEff);
		}
	}
	
	static private void initKeepEffect(GameObject eff, bool scale, ShowType type, Character owner)
	{
		eff.transform.parent = owner.obj.transform;
		eff.transform.localScale = Vector3.one;
		eff.transform.localRotation = Quaternion.identity;
		
		// Placed halfway up the owner for ST_BodyMid and at its full height for ST_TopHead;
		// ST_BlowBody and any other value get the owner's origin.
		if(type == ShowType.ST_BodyMid)
		{
			eff.transform.localPosition = new Vector3(0, owner.height/2, 0);
		}
		else if(type == ShowType.ST_TopHead)
		{
			eff.transform.localPosition = new Vector3(0, owner.height, 0);
		}
		else
		{
			eff.transform.localPosition = Vector3.zero;
		}
		if(scale)
		{
			// Uniform scale of half the owner's height: a height of 3 gives 1.5.
			eff.transform.localScale = new Vector3(owner.height/2, owner.height/2, owner.height/2);
		}
		ZalveFen.GTSceneManager.SetLayerRecursively(eff, (int)owner.layer);
	}
	
	private void loadBuffEffComplete(GameObject eff)
	{
		if(eff == null)
		{
			Helper.LogError("load buff eff error!");
			return ;
		}
		ShowInfo info = null;
		if(!s_ShowInfo.TryGetValue(m_ShowId, out info))
		{
			Helper.LogWarning("get buff show info failed!buff show id=" + m_ShowId);
			Object.Destroy(eff);
			return ;
		}
		m_KeepEff = eff;
		initKeepEffect(m_KeepEff, info.scale, info.showType, m_Owner);
		
		m_Rotation = m_KeepEff.transform.rotation;
	}
	
	public void destory()
	{
		if(m_KeepEff != null)
		{
			Object.Destroy(m_KeepEff);
		}
	}
	
	/// <summary>
	/// World rotation captured right after attaching; update reapplies it every frame, so the
	/// effect doesn't turn with its parent.
	/// </summary>
	private Quaternion m_Rotation;
	
	public void update()
	{
		if(m_KeepEff != null)
		{
			m_KeepEff.transform.rotation = m_Rotation;
		}
	}
}
