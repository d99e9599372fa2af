/*
 * Aura that gives buff m_AddBuffId to characters whose standPoint differs from the owner's while
 * they are within m_Scope of it. It tags those in range when it begins. On RoleMove events it
 * rechecks the moving character, or every character when the owner moves, and ending takes the
 * buff off everyone tagged, as in BuffHaloEff.
 */
using UnityEngine;
using System.Collections.Generic;

class DebuffHaloEff : BuffEffect {
	
	private int m_AddBuffId;
	
	private float m_Scope = 10;
	
	private List<Character> m_UsedRoles = new List<Character>();
	
	public DebuffHaloEff()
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
		// When the owner moves, every distance changes, so all characters are rechecked and gain
		// or lose the buff.
		if(data.ch == m_Owner)
		{
			FallenTitan.FTCharacterManager.GetManager().foreachCharacter(initBuffGetter, null);
		}
		
		// Also returns for the owner itself, which shares its own standPoint.
		if(data.ch.standPoint == m_Owner.standPoint)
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
		if(ch.standPoint == m_Owner.standPoint)
		{
			return;
		}
		float dis = (ch.pos - m_Owner.pos).magnitude;
		// Unlike BuffHaloEff's initial scan, this also removes the buff from tagged characters
		// that are now out of range.
		if(m_UsedRoles.Contains(ch))
		{
			if(dis > m_Scope)
			{
				removeBuffFromRole(ch);
			}
		}
		else
		{
			if(dis <= m_Scope)
			{
				addBuffToRole(ch);
			}
		}
	}
}
