/*
 * While the buff is active, each attack on the owner whose outcome matches m_Condition may add
 * m_TriggerBuffId to the owner for m_KeepTime. Listening starts in onBuffBegin and stops in
 * onBuffEnd, and events for other characters are ignored.
 */
using UnityEngine;

class BeAttackSelfAddBuffEff : BuffEffect
{

	private	int		m_Percent;					//机率
	private	int		m_TriggerBuffId;			//触发的buff
	private	float	m_KeepTime;					//持续时间
	private	DamageType	m_Condition;
	
	public BeAttackSelfAddBuffEff ()
	{

	}

	public	override	void	onBuffBegin()
	{
		base.onBuffBegin ();
		ClientEvent.singleton().registerEvent(EventId.BeAttack, onBeattack, m_Owner);
	}
	
	public	override	void	onBuffEnd()
	{
		ClientEvent.singleton().unregisterEvent(EventId.BeAttack, onBeattack);
		base.onBuffEnd ();
	}
	
	protected	override	void	parseParam(localItem tableData)
	{
		base.parseParam (tableData);
		m_TriggerBuffId = System.Convert.ToInt32 (tableData.getByColumnName ("propertyid", "0"));
		m_Percent = tableData.getByColumnName ("trigger_chance", 0);
		m_KeepTime = tableData.getByColumnName ("keep_time", 0);
		// The condition comes from the propertyvalue column, read as a string and converted to int
		// before the cast; a non-numeric cell makes Convert.ToInt32 throw.
		m_Condition = (DamageType)System.Convert.ToInt32(tableData.getByColumnName ("propertyvalue", "0"));
	}

	private	void	onBeattack(EventId eveId, EventBase data)
	{
		if (data.ch != m_Owner)
		{
			return;
		}

		DamageEvent eveData = data as DamageEvent;
		if (!fillCondition(eveData.attackInfo))
		{
			return;
		}

		int rand = UnityEngine.Random.Range(0, 10000);
		// Chance in ten-thousandths against 0..9999; 0 never passes.
		if (rand < m_Percent)
		{
			// There is no hasBuff check here, so each passing roll calls addBuff again.
			m_Owner.addBuff(m_TriggerBuffId, m_KeepTime);
		}
	}

	private	bool	fillCondition(FallenTitan.postAttack attackInfo)
	{
		switch (m_Condition)
		{
		case DamageType.DT_All:
			return true;
		case DamageType.DT_Block:
			return attackInfo.postBlock;
		case DamageType.DT_Crit:
			return attackInfo.postCritical;
		case DamageType.DT_Dodge:
			return attackInfo.postDodge;
		default:
			return false;
		}
	}
}
