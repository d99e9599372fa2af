/*
 * Damage bonus effect that adds propertyvalue to the percent bonus of the owner's attacks on
 * targets at or below propertyid percent of their max HP.
 */
using UnityEngine;

class LowHpMoreDamageEff : BuffEffect
{
	// 血量百分比
	int m_MaxHpPercent = 0;
	// 增加的伤害
	int m_AdditionalDamage = 0;

	public LowHpMoreDamageEff()
	{
	}

	public override void onBuffBegin()
	{
		base.onBuffBegin();
		m_Owner.addDamageAdditionalFunc( onDamage );
	}

	protected override void parseParam( localItem tableData )
	{
		base.parseParam(tableData);
		m_MaxHpPercent = System.Convert.ToInt32( tableData.getByColumnName( "propertyid", "0" ) );
		m_AdditionalDamage = System.Convert.ToInt32( tableData.getByColumnName( "propertyvalue", "0" ) );
	}

	public override void onBuffEnd()
	{
		m_Owner.removeDamageAdditionalFunc( onDamage );
		base.onBuffEnd();
	}

	public void onDamage( Character attacker, Character beAttack, ref FallenTitan.postAttack attackInfo )
	{
		// Only attacks made by the owner count.
		if( attacker != m_Owner )
		{
			return;
		}

		// 无效数据
		if( beAttack.details == null )
		{
			return;
		}

		// Target HP as a percentage: hp 300 of maxHp 1000 gives 30, which passes a threshold of
		// 30.
		float percent = (float)beAttack.details.hp / beAttack.details.maxHp * 100f;
		if( percent <= m_MaxHpPercent )
		{
			attackInfo.percentAddation += m_AdditionalDamage;
		}
	}
}
