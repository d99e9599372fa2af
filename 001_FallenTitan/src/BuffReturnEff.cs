/*
 * While the buff lasts, each hit on the owner may put buff m_TriggerBuffId on the attacker for
 * m_KeepTime. The chance is out of 10000 and comes from Character.buffPercent, given
 * trigger_chance and the attacker.
 */
using UnityEngine;
/// <summary>
/// 技能反弹buff效果
/// </summary>
class BuffReturnEff : BuffEffect {
	private int m_Percent;
	private int m_TriggerBuffId;
	private float m_KeepTime;
	public BuffReturnEff()
	{
	}
	
	public override void onBuffBegin ()
	{
		base.onBuffBegin ();
		ClientEvent.singleton().registerEvent(EventId.BeAttack, new ClientEvent.EventDelegate(onBeattack), m_Owner);
	}
	
	public override void onBuffEnd ()
	{
		ClientEvent.singleton().unregisterEvent(EventId.BeAttack,  new ClientEvent.EventDelegate(onBeattack));
		base.onBuffEnd ();
	}
	
	protected override void parseParam (localItem tableData)
	{
		base.parseParam (tableData);
		m_TriggerBuffId = System.Convert.ToInt32(tableData.getByColumnName("propertyid", "0"));
		m_Percent = tableData.getByColumnName("trigger_chance", 0);
		m_KeepTime = tableData.getByColumnName("keep_time", 0);
	}
	
	private void onBeattack(EventId eveId, EventBase data)
	{
		DamageEvent dmg = data as DamageEvent;
		Character attacker = dmg.otherCh;
		
		int rand = UnityEngine.Random.Range(0, 10000);
		int per = Character.buffPercent(m_TriggerBuffId, m_Percent, attacker);
		// The roll is 0 to 9999 and the test uses <=, so per 2500 fires on 2501 rolls, and per 0
		// still fires on a roll of 0.
		if(rand <= per)
		{
			attacker.addBuff(m_TriggerBuffId, m_KeepTime);
		}
	}
}
