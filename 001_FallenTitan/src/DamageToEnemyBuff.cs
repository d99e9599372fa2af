/*
 * Once an attack by the owner completes, may put buff propertyid on the target for keep_time. The
 * attack must match the skill id, read from propertyvalue with 0 meaning any skill, and the damage
 * type. A roll of 0 to 9999 is then checked against the chance that Character.buffPercent derives
 * from trigger_chance and the target.
 */
using UnityEngine;
using FallenTitan;
/// <summary>
/// 对敌人造成伤害时给敌人添加BUFF  
/// </summary>
class DamageToEnemyBuff : BuffEffect {
	private int m_AdditionalBuff;
	private int m_Percent;
	private float m_KeepTime;
	
	private int m_SkillId;
	private DamageType m_DamageType;
	
	public DamageToEnemyBuff()
	{
	}

	protected override void parseParam (localItem tableData)
	{
		base.parseParam(tableData);
		m_AdditionalBuff = System.Convert.ToInt32(tableData.getByColumnName("propertyid", "0"));
		m_Percent = tableData.getByColumnName("trigger_chance", 0);
		m_KeepTime = tableData.getByColumnName("keep_time", 0);
		// Here propertyvalue holds the skill id and propertyid holds the buff id.
		m_SkillId = System.Convert.ToInt32(tableData.getByColumnName("propertyvalue", "0"));
		m_DamageType = (DamageType)(tableData.getByColumnName("propertytype", 0));
	}

	public override void onBuffBegin ()
	{
		base.onBuffBegin ();
		ClientEvent.singleton().registerEvent(EventId.AttackComplete, new ClientEvent.EventDelegate(onAttackCom), m_Owner);
	}
	
	public override void onBuffEnd ()
	{
		ClientEvent.singleton().unregisterEvent(EventId.AttackComplete, new ClientEvent.EventDelegate(onAttackCom));
		base.onBuffEnd ();
	}
	
	private void onAttackCom(EventId eveId, EventBase data)
	{
		if(data.ch != m_Owner)
		{
			return ;
		}
		DamageEvent dmg = data as DamageEvent;
		
		if(m_SkillId != 0 && dmg.attackInfo.skillId != m_SkillId)
		{
			return ;
		}
		
		if(!fillDamageType(dmg.attackInfo))
		{
			return ;
		}
		int rand = UnityEngine.Random.Range(0, 10000);
		Character ch = dmg.otherCh;
		int per = Character.buffPercent(m_AdditionalBuff, m_Percent, ch);
		// Because the test is <=, a chance of 0 still fires on a roll of 0.
		if(rand <= per)
		{
			ch.addBuff(m_AdditionalBuff, m_KeepTime);
		}
	}
	
	/// <summary>
	/// Same matching rules as in DamageAdditionEff: unlisted types never match.
	/// </summary>
	private bool fillDamageType(postAttack attackInfo)
	{
		bool b = true;
		switch(m_DamageType)
		{
		case DamageType.DT_All:
			return true;
		case DamageType.DT_Block:
			return attackInfo.postBlock == b;
		case DamageType.DT_Crit:
			return attackInfo.postCritical == b;
		case DamageType.DT_Dodge:
			return attackInfo.postDodge == b;
		}
		
		return false;
	}
}
