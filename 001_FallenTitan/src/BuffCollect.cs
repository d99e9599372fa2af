/*
 * Keeps a character's active buffs and applies changes once per frame. addBuff and removeBuff only
 * queue ids. Update first ends queued removals, then creates queued additions, checks each against
 * active buffs of the same type and begins those accepted, and last updates every active buff.
 * Ready buffs that lose a contest are parked and may return when a buff of their type ends.
 */
using UnityEngine;
using System.Collections.Generic;

public class BuffCollect : MonoBehaviour {
	
	private Character m_Owner;
	
	private List<BuffBase> m_BeginBuff = new List<BuffBase>();
	private Dictionary<int,BuffBase> m_Buffs = new Dictionary<int, BuffBase>();
	private List<int> m_RemoveBuffs = new List<int>();
	private Dictionary<int,float> m_AddBuffs = new Dictionary<int, float>();
	
	private Dictionary<int, BuffBase> m_ReadyBuffs = new Dictionary<int, BuffBase>();
	
	
	public List<int> buffView = new List<int>();
	
	public void init(Character owner)
	{
		m_Owner = owner;
	}
	
	void Update () {
		if(m_RemoveBuffs.Count != 0)
		{
			foreach(int bId in m_RemoveBuffs)
			{
				if(!m_Buffs.ContainsKey(bId))
				{
					continue;
				}
				// Runs before the buff ends and leaves m_Buffs, so a parked buff of its type can
				// take over.
				starReady(m_Buffs[bId]);
				m_Buffs[bId].end();
				m_Buffs.Remove(bId);
				buffView.Remove(bId);
			}
			m_RemoveBuffs.Clear();
		}
		
		if(m_AddBuffs.Count != 0)
		{
			foreach(KeyValuePair<int,float> p in m_AddBuffs)
			{
				if(m_Buffs.ContainsKey(p.Key))
				{
					continue;
				}
				
				BuffBase buff = new BuffBase(m_Owner, p.Key, p.Value);
				// A buff displaced here is queued after this frame's removals have run, so it ends
				// on the next Update.
				if(starOrReady(buff))
				{
					m_Buffs.Add(p.Key, buff);
					buffView.Add(p.Key);
					m_BeginBuff.Add(buff);
				}
			}
			m_AddBuffs.Clear();
			if(m_BeginBuff.Count != 0)
			{
				for(int i = 0; i != m_BeginBuff.Count; ++i)
				{
					m_BeginBuff[i].begin();
				}
				m_BeginBuff.Clear();
			}
		}
		
		foreach(BuffBase b in m_Buffs.Values)
		{
			b.update();
		}
	}
	
	private void starReady(BuffBase buff)
	{
		BuffBase bestBuff = null;
		BuffBase parked;
		// A buff that was parked when it was displaced must not bring itself straight back.
		if(m_ReadyBuffs.TryGetValue(buff.m_Id, out parked) && parked == buff)
		{
			return;
		}
		foreach(BuffBase b in m_ReadyBuffs.Values)
		{
			if(buff.m_BuffType != b.m_BuffType)
			{
				continue;
			}

			if(bestBuff == null)
			{
				bestBuff = b;
				continue;
			}
			
			if(bestBuff.m_BuffRank < b.m_BuffRank)
			{
				bestBuff = b;
				continue;
			}
		}
		if(bestBuff != null)
		{
			m_ReadyBuffs.Remove(bestBuff.m_Id);
			// Remaining time is the parked keep time minus its elapsed time minus the ending
			// buff's keep time: 10 - 3 - 4 = 3 seconds; a result of zero or less re-adds nothing.
			float time = bestBuff.m_KeepTime - bestBuff.m_CurrentTime- buff.m_KeepTime;
			if(time > 0)
			{
				m_Owner.addBuff(bestBuff.m_Id,time);
			}
		}
	}
	
	private bool starOrReady(BuffBase buff)
	{
		foreach(BuffBase b in m_Buffs.Values)
		{
			if(buff.m_BuffType != b.m_BuffType)
			{
				continue;
			}
			// Stops at the first active buff of the same type whose kind matches; mixed kinds are
			// skipped. A lower-ranked Star is dropped; otherwise the old one is replaced.
			if(buff.m_AvailableType == BuffData.AvailableType.BAT_Star && b.m_AvailableType == BuffData.AvailableType.BAT_Star)
			{
				if(buff.m_BuffRank < b.m_BuffRank)
				{
					return false;
				}
				m_RemoveBuffs.Add(b.m_Id);
				return true;
			}
			if(buff.m_AvailableType == BuffData.AvailableType.BAT_Ready && b.m_AvailableType == BuffData.AvailableType.BAT_Ready)
			{
				// Ready: the loser is parked in m_ReadyBuffs rather than discarded. A later buff with
				// an already parked id takes its place.
				if(buff.m_BuffRank < b.m_BuffRank)
				{
					m_ReadyBuffs[buff.m_Id] = buff;
					
					return false;
				}
				m_ReadyBuffs.Add(b.m_Id, b);
				m_RemoveBuffs.Add(b.m_Id);
				return true;
			}
		}
		return true;
	}
	
	public bool hasBuff(int buffId)
	{
		if(m_Buffs.ContainsKey(buffId))
		{
			return true;
		}
		
		return false;
	}
	
	public bool hasBuffEffect(int effId)
	{
		foreach(BuffBase b in m_Buffs.Values)
		{
			if(b.hasEffect(effId))
			{
				return true;
			}
		}
		
		return false;
	}
	
	public bool addBuff(int id, float keepTime)
	{
		if(m_AddBuffs.ContainsKey(id))
		{
			return false;
		}
		// Refreshing an active id queues both steps, so the next Update ends the old buff and
		// starts it again with keepTime.
		if(m_Buffs.ContainsKey(id))
		{
			m_RemoveBuffs.Add(id);
			m_AddBuffs.Add(id, keepTime);
			return true;
		}
		m_AddBuffs.Add(id, keepTime);
		return true;
	}
	public bool removeBuff(int id)
	{
		if(m_AddBuffs.ContainsKey(id))
		{
			m_AddBuffs.Remove(id);
			return true;
		}
		if(!m_Buffs.ContainsKey(id))
		{
			return false;
		}
		m_RemoveBuffs.Add(id);
		return true;
	}
	
	public delegate void BuffDelegate(BuffBase buff);
	
	public void onDie()
	{
		foreach(BuffBase b in m_Buffs.Values)
		{
			b.end();
			b.removeBuff();
		}
		m_Buffs.Clear();
	}

	private bool updateBuff()
	{
		return true;
	}
	public void foreachBuff(BuffDelegate del)
	{
		foreach(BuffBase b in m_Buffs.Values)
		{
			del(b);
		}
	}
}
