/*
 * Base for buff effects: init binds an effect to its owner and buff, then lets the subclass read
 * its table row, and subclasses override the begin, update and end hooks.
 */
using UnityEngine;

class BuffEffect {
	public enum DamageType
	{
		DT_None = -1,	// no special type; 0 is DT_All, which matches all
		DT_All = 0,
		DT_Block = 1,
		DT_Dodge = 2,
		DT_Crit = 3,
		
		DT_Physic = 11,
		DT_Magic = 12,
	};

	protected int m_BuffId;
	private int m_EffId;
	
	protected Character m_Owner;
	
	private bool m_ControlOnly = true;
	
	protected BuffEffect()
	{
	}
	public void init(int id, int buffId, Character owner, localItem data, bool controlOnly)
	{
		m_EffId = id;
		m_Owner = owner;
		m_BuffId = buffId;
		m_ControlOnly = controlOnly;
		
		// Runs after the fields are set, so overrides can already use m_Owner.
		parseParam(data);
	}

	public int id
	{
		get
		{
			return m_EffId;
		}
	}
	
	protected virtual void parseParam(localItem tableData)
	{
	}
	
	public virtual void onBuffBegin()
	{
	}
	public virtual void update()
	{
	}
	
	public virtual void onBuffEnd()
	{
	}
	
	public bool enable
	{
		get{
			if(!m_ControlOnly)
			{
				return true;
			}
			if(m_Owner.controling)
			{
				return true;
			}
			return false;
		}
	}
};
