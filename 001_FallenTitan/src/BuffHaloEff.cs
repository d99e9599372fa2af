/*
 * Aura that gives buff m_AddBuffId to characters on the owner's standPoint within m_Scope of the
 * owner. It tags those in range when it begins. On each RoleMove event it adds or removes the buff
 * for the moving character as that character crosses the range, and ending takes the buff off
 * everyone it tagged.
 */
using UnityEngine;
using System.Collections.Generic;

class BuffHaloEff : BuffEffect {
	
	private int m_AddBuffId;
	
	private float m_Scope = 10;
	
	/// <summary>
	/// Characters that currently hold the aura buff; this list keeps the buff from being added or
	/// removed twice.
	/// </summary>
	private List<Character> m_UsedRoles = new List<Character>();
	
	public BuffHaloEff()
	{
	}
	protected override void parseParam (localItem tableData)
	{
		base.parseParam (tableData);
		m_Scope = tableData.getByColumnName("effectrange", 0);
		m_AddBuffId = System.Convert.ToInt32(tableData.getByColumnName("propertyid", "0"));
	}
	
	public override void onBuffBegin ()
	{
		base.onBuffBegin ();
		FallenTitan.FTCharacterManager.GetManager().foreachCharacter(initBuffGetter, null);
		ClientEvent.singleton().registerEvent(EventId.RoleMove, new ClientEvent.EventDelegate(onRoleMove));
	}
	
	private void onRoleMove(EventId eveId, EventBase data)
	{
		if(data.ch.standPoint != m_Owner.standPoint)
		{
			return;
		}
		float dis = (data.ch.pos - m_Owner.pos).magnitude;
		if(m_UsedRoles.Contains(data.ch))
		{
			if(dis > m_Scope)
			{
				removeBuffFromRole(data.ch);
			}
		}
		else
		{
			if(dis <= m_Scope)
			{
				addBuffToRole(data.ch);
			}
		}
	}
	
	public override void onBuffEnd ()
	{
		
		// Iterates a copy because removeBuffFromRole removes from m_UsedRoles, and changing a List
		// during foreach throws.
		List<Character> chrs = new List<Character>(m_UsedRoles);
		
		foreach(Character ch in chrs)
		{
			removeBuffFromRole(ch);
		}
		m_UsedRoles.Clear();
		ClientEvent.singleton().unregisterEvent(EventId.RoleMove, new ClientEvent.EventDelegate(onRoleMove));
		base.onBuffEnd ();
	}
	
	private bool addBuffToRole(Character ch)
	{
		if(m_UsedRoles.Contains(ch))
		{
			return false;
		}
		// Passes -1 as the keep time; the buff is taken off by removeBuffFromRole.
		ch.addBuff(m_AddBuffId, -1);
		m_UsedRoles.Add(ch);
		
		return true;
	}
	
	private bool removeBuffFromRole(Character ch)
	{
		if(!m_UsedRoles.Contains(ch))
		{
			return false;
		}
		ch.removeBuff(m_AddBuffId);
		m_UsedRoles.Remove(ch);
		
		return true;
	}
	
	private void initBuffGetter(Character ch, object data)
	{
		if(ch.standPoint != m_Owner.standPoint)
		{
			return;
		}
		float dis = (ch.pos - m_Owner.pos).magnitude;
		if(dis <= m_Scope)
		{
			addBuffToRole(ch);
		}
	}
}
