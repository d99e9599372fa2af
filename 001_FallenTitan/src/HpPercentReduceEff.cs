/*
 * Periodic buff effect that, every stime seconds while the buff runs, hits its owner with a
 * negative base damage of propertyvalue percent of max HP, the same flow as HpPercentAddEff with
 * the sign flipped.
 */
using UnityEngine;

/// <summary>
/// Hp百分比例减少BuffEff
/// </summary>
class HpPercentReduceEff : BuffEffect
{
	uint m_Percent = 1;
	float m_SpaceTime = 0.8f;
	float m_CurrentSpace = -1f;

	public HpPercentReduceEff()
	{ }

	public override void onBuffBegin()
	{
		base.onBuffBegin();

		// Starting at the interval makes the first update tick immediately; -1 keeps the effect
		// idle outside the buff.
		m_CurrentSpace = m_SpaceTime;
	}

	public override void update()
	{
		base.update();

		if( m_CurrentSpace != -1f )
		{
			m_CurrentSpace += Time.deltaTime;
			if( m_CurrentSpace >= m_SpaceTime )
			{
				m_CurrentSpace = 0f;
				exeHpChange();
			 }
		 }
	}

	protected override void parseParam( localItem tableData )
	{
		base.parseParam(tableData);
		m_SpaceTime = tableData.getByColumnName( "stime", 0f );
		m_Percent = (uint)System.Math.Abs( tableData.getByColumnName( "propertyvalue", 0 ) );
	}

	private void exeHpChange()
	{
		if( m_Owner.details == null )
		{
			return;
		}

		// 无效数据
		if( m_Percent == 0 )
		{
			return;
		}

		uint hp = m_Owner.details.maxHp * m_Percent / 100;
		FallenTitan.postAttack info = new FallenTitan.postAttack();
		info.hitMotion = CharacterCommand.CC_None;
		// Negative base damage, the sign SkillSpacialDamageEff treats as damage: maxHp 2000 at 3
		// percent gives -60.
		info.baseDamage = -(int)hp;
		m_Owner.beAttack( null, info, null );
	}

	public override void onBuffEnd()
	{
		m_CurrentSpace = -1f;
		base.onBuffEnd();
	}
}
