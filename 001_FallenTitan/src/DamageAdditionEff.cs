/*
 * While the buff lasts, raises the owner's outgoing damage percent by propertyvalue when the
 * attack matches the skill and the damage type, spending trigger_chance mp each time. It does
 * nothing when the owner has no details or less mp than that cost.
 */
using UnityEngine;
using FallenTitan;
/// <summary>
/// 伤害增加效果
/// </summary>
class DamageAdditionEff : BuffEffect {
	
	private int m_Percent;
	private int m_SkillId;
	private DamageType m_DamageType;
	private int m_MpCost;
	
	public DamageAdditionEff()
	{
	}
	
	protected override void parseParam (localItem tableData)
	{
		base.parseParam (tableData);
		m_SkillId = System.Convert.ToInt32(tableData.getByColumnName("propertyid", "0"));
		m_Percent = System.Convert.ToInt32(tableData.getByColumnName("propertyvalue", "0"));
		m_DamageType = (DamageType)(tableData.getByColumnName("propertytype", 0));
		// Here the trigger_chance column holds the mp cost.
		m_MpCost = tableData.getByColumnName("trigger_chance", 0);
	}
	
	public override void onBuffBegin ()
	{
		base.onBuffBegin ();
		m_Owner.addDamageAdditionalFunc(onDamage);
	}
	
	public override void onBuffEnd ()
	{
		m_Owner.removeDamageAdditionalFunc(onDamage);
		base.onBuffEnd ();
	}
	
	public void onDamage(Character attacker, Character beAttack, ref postAttack attackInfo)
	{
		if(attacker != m_Owner)
		{
			return ;
		}
		if(m_Owner.details == null)
		{
			return ;
		}
		if(m_Owner.details.mp < m_MpCost)
		{
			return ;
		}
		
		if(m_SkillId != 0 && attackInfo.skillId != m_SkillId)
		{
			return ;
		}
		
		if(!fillDamageType(attackInfo))
		{
			return ;
		}
		
		// The percent and the mp are changed together, and only after every check has passed.
		attackInfo.percentAddation += m_Percent;
		m_Owner.mpChange(-m_MpCost);
	}
	
	/// <summary>
	/// DT_All always matches; DT_Block, DT_Crit and DT_Dodge need their flag set; any other type
	/// never matches.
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
