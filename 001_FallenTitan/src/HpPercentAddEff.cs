/*
 * Periodic buff effect that, every stime seconds while the buff runs, passes the owner a hit with
 * a positive base damage equal to propertyvalue percent of its max HP.
 */
using UnityEngine;

/// <summary>
/// Hp百分比例增加BuffEff
/// </summary>
class HpPercentAddEff : BuffEffect
{
	uint m_Percent = 1;
	float m_SpaceTime = 0.8f;
	/// <summary>
	/// -1 means not ticking; onBuffBegin sets it to m_SpaceTime so the first update fires at once.
	/// </summary>
	float m_CurrentSpace = -1f;

	public HpPercentAddEff()
	{ }

	protected override void parseParam( localItem tableData )
	{
		base.parseParam(tableData);
		m_SpaceTime = tableData.getByColumnName( "stime", 0f );
		// Abs keeps the percent non-negative before the uint cast.
		m_Percent = (uint)System.Math.Abs( tableData.getByColumnName( "propertyvalue", 0 ) );
	}

	public override void onBuffBegin()
	{
		base.onBuffBegin();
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
		// Integer percent of max HP, rounded down: maxHp 1000 at 5 gives 50.
		uint hp = m_Owner.details.maxHp * m_Percent / 100;
		FallenTitan.postAttack info = new FallenTitan.postAttack();
		info.hitMotion = CharacterCommand.CC_None;
		info.baseDamage = (int)hp;
		m_Owner.beAttack( null, info, null );
	}

	public override void onBuffEnd()
	{
		m_CurrentSpace = -1f;
		base.onBuffEnd();
	}
}
