/*
 * Every stime seconds while the buff runs, rolls to give the owner the buff named by propertyid
 * for keep_time seconds, unless the owner already has it.
 */
using UnityEngine;

/// <summary>
/// Buff触发BuffEff
/// </summary>
class SpaceBuffTriggerEff : BuffEffect
{
	/// <summary>
	/// 时间间隔
	/// </summary>
	float m_SpaceTime = 0f;

	/// <summary>
	/// 触发概率
	/// </summary>
	int m_Percent = 0;

	/// <summary>
	/// 触发的BuffId
	/// </summary>
	int m_AddBuffId = 0;

	/// <summary>
	/// 触发的Buff持续时间
	/// </summary>
	float m_BuffKeepTime = 0f;

	/// <summary>
	/// 当前所经过的时间，-1表示未开始计时
	/// </summary>
	float m_CurrentSpace = -1f;

	public SpaceBuffTriggerEff()
	{
	}

	protected override void parseParam( localItem tableData )
	{
		base.parseParam(tableData);
		m_SpaceTime = tableData.getByColumnName( "stime", 0 );
		m_Percent = tableData.getByColumnName( "trigger_chance", 0 );
		m_AddBuffId = System.Convert.ToInt32( tableData.getByColumnName( "propertyid", "0" ) );
		m_BuffKeepTime = tableData.getByColumnName( "keep_time", 0f );
	}

	public override void onBuffBegin()
	{
		base.onBuffBegin();
		// Starting at the interval makes the first check happen on the first update; -1 keeps it
		// idle before the buff begins.
		m_CurrentSpace = m_SpaceTime;
	}

	public override void onBuffEnd()
	{
		base.onBuffEnd();
	}

	public override void update()
	{
		base.update();
		if( m_CurrentSpace != -1f )
		{
			m_CurrentSpace += Time.deltaTime;

			if( m_CurrentSpace >= m_SpaceTime )
			{
				// The check runs before the counter resets, so each interval gives exactly one
				// roll.
				judgeBuffTrigger();
				m_CurrentSpace = 0f;
			}
		}
	}

	private void judgeBuffTrigger()
	{
		if( m_AddBuffId == 0 )
		{
			return;
		}
		//如果已经有了这个buff，直接返回
		if( m_Owner.hasBuff( m_AddBuffId ) )
		{
			return;
		}

		int percent = Random.Range( 0, 10000 );
		// The raw chance goes through Character.buffPercent with the buff id and owner before
		// being compared with a 0 to 9999 roll.
		int perPercent = Character.buffPercent(m_AddBuffId, m_Percent, m_Owner);
		if( percent > perPercent )
		{
			return;
		}

		m_Owner.addBuff( m_AddBuffId, m_BuffKeepTime );
	}
}
