/*
 * Shield buff effect that turns propertyvalue into a shield HP amount, registers it on the owner
 * as a damage blocker when the buff begins, and removes the buff once the blocker calls back.
 */
using UnityEngine;

/// <summary>
/// 护盾类型BuffEff
/// </summary>
class HuDunEff : BuffEffect
{
	// 护盾血量
	private int m_HuDunHp = 0;

	public HuDunEff()
	{
	}

	protected override void parseParam( localItem tableData )
	{
		base.parseParam(tableData);
		// 属性类型
		bool isPercent = false;
		// propertytype 0 reads the value as absolute shield HP; any other value reads it as a
		// percent of max HP.
		int proType = tableData.getByColumnName( "propertytype", 0 );
		// 0 - 绝对值
		if( proType == 0 )
		{
			isPercent = false;
		}
		// 1 - 百分比
		else
		{
			isPercent = true;
		}

		// 属性值
		int proValue = System.Convert.ToInt32( tableData.getByColumnName( "propertyvalue", "0" ) );
		if( isPercent )
		{
			if( m_Owner.details != null )
			{
				// Percent mode uses max HP at parse time: 20 with maxHp 5000 gives 1000. Without
				// details the shield stays 0 and onBuffBegin adds no blocker.
				m_HuDunHp = (int)( (float)proValue / 100 * m_Owner.details.maxHp);
			}
		}
		else
		{
			m_HuDunHp = proValue;
		}
	}

	public override void onBuffBegin()
	{
		base.onBuffBegin();
		if( m_HuDunHp == 0 )
		{
			return;
		}

		m_Owner.addDamageBlocker( m_HuDunHp, onBlockerEnd );
	}

	/// <summary>
	/// Passed to addDamageBlocker as the end callback; removing the buff in turn leads to
	/// onBuffEnd.
	/// </summary>
	public void onBlockerEnd()
	{
		m_Owner.removeBuff( id );
	}

	public override void onBuffEnd()
	{
		m_Owner.removeDamageBlocker( onBlockerEnd );
		base.onBuffEnd();
	}

	// 护盾结束时回调的处理函数
	void onBlockEnd()
	{
		// 清楚护盾产生的buff
		m_Owner.removeBuff( m_BuffId );
	}
};
