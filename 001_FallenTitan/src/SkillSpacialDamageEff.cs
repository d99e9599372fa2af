/*
 * Forces a crit, block or dodge onto damage dealt by the owner while the buff runs; propertyid
 * limits it to one skill and propertyvalue picks the outcome.
 */
using UnityEngine;

/// <summary>
/// 技能特殊伤害BuffEff
/// </summary>
class SkillSpacialDamageEff : BuffEffect
{
	int m_SkillId;
	BuffEffect.DamageType m_SpacialType;

	public SkillSpacialDamageEff()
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
		m_SkillId = System.Convert.ToInt32( tableData.getByColumnName( "propertyid", "0" ) );

		int proValue = System.Convert.ToInt32( tableData.getByColumnName( "propertyvalue", "0" ) );
		m_SpacialType = (BuffEffect.DamageType)proValue;
	}

	public override void onBuffEnd()
	{
		m_Owner.removeDamageAdditionalFunc( onDamage );
		base.onBuffEnd();
	}

	public void onDamage( Character attacker, Character beAttack, ref FallenTitan.postAttack attackInfo )
	{
		// 如果没有特殊属性
		if( m_SpacialType == DamageType.DT_None )
		{
			return;
		}

		// 不是自己触发，结束
		if( attacker != m_Owner )
		{
			return;
		}

		// 技能ID不等，结束
		if( m_SkillId != 0 && attackInfo.skillId != m_SkillId )
		{
			return;
		}

		// 只有伤害才做特殊处理
		if( attackInfo.finalDamage >= 0 )
		{
			return;
		}

		// Any other type falls through with no change.
		switch( m_SpacialType )
		{
			// 暴击
			case DamageType.DT_Crit:
				attackInfo.postCritical = true;
				break;
			// 格挡
			case DamageType.DT_Block:
				attackInfo.postBlock = true;
				break;
			// 未命中
			case DamageType.DT_Dodge:
				attackInfo.postDodge = true;
				break;
		}
	}
}
