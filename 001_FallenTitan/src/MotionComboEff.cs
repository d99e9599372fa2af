/*
 * Combo buff effect: at the -2 event point of the owner's m_Motion it may, by trigger_chance out
 * of 10000, cut to idle and start m_TargetMotion, and the target motion's -1 event clears the
 * combo. Anim callbacks write m_IsComboCache, which update copies into m_IsCombo, so a change only
 * takes effect from the next update.
 */
using UnityEngine;

/// <summary>
/// Motion连击buff
/// </summary>
class MotionComboEff : BuffEffect
{

	/// <summary>
	/// 自身动作
	/// </summary>
	RoleMotionType m_Motion = RoleMotionType.RMT_None;

	/// <summary>
	/// 触发动作
	/// </summary>
	RoleMotionType m_TargetMotion = RoleMotionType.RMT_None;

	/// <summary>
	/// 标示是否是激活打击
	/// </summary>
	bool m_IsComboCache = false;

	/// <summary>
	/// 标示是否是激活打击
	/// </summary>
	bool m_IsCombo = false;
	float m_Time = 0f;

	int m_Percent = 10000;

	public MotionComboEff()
	{
	}

	protected override void parseParam( localItem tableData )
	{
		base.parseParam(tableData);

		m_Motion = (RoleMotionType)System.Enum.Parse( typeof( RoleMotionType ), tableData.getByColumnName( "propertyid", RoleMotionType.RMT_None.ToString( ) ) );

		m_Percent = System.Convert.ToInt32( tableData.getByColumnName( "trigger_chance", 10000 ) );

		m_TargetMotion = (RoleMotionType)System.Enum.Parse( typeof( RoleMotionType ), tableData.getByColumnName( "propertyvalue", RoleMotionType.RMT_None.ToString( ) ) );
	}

	public override void onBuffBegin()
	{
		base.onBuffBegin();
		// A zero chance registers no anim events at all.
		if( m_Percent == 0 )
			return;

		// Both motions must be real, non-idle motions before the events are hooked.
		if( m_Motion != RoleMotionType.RMT_None && m_Motion != RoleMotionType.RMT_Idle
		   && m_TargetMotion != RoleMotionType.RMT_None && m_TargetMotion != RoleMotionType.RMT_Idle )
		{
			m_Owner.getAnim().addAnimEvent( m_Motion, -2f, motionEnd );
			m_Owner.getAnim().addAnimEvent( m_TargetMotion, -1f, targetMotionEnd );
		 }
	}

	public override void update()
	{
		base.update();

		if( m_IsCombo != m_IsComboCache )
		{
			m_IsCombo = m_IsComboCache;
		}
	}

	public override void onBuffEnd()
	{
		m_Owner.getAnim().removeAnimEvent( m_Motion, -2f, motionEnd );
		m_Owner.getAnim().removeAnimEvent( m_TargetMotion, -1f, targetMotionEnd );
		base.onBuffEnd();
	}

	private void motionEnd( RoleMotionType motion, float time )
	{
		// 如果连击已经激活
		if( m_IsCombo == true )
			return;

		// Integer Random.Range excludes 10000, so rolls run 0 to 9999; m_Percent 2500 passes on
		// 2501 of them and 10000 always passes.
		int percent = Random.Range( 0, 10000 );
		if( percent <= m_Percent )
		{
			m_Owner.toIdle();
			// The combo counts as active only if the target motion actually started.
			if( m_Owner.getAnim().gotoMotion( m_TargetMotion ) )
			{
				m_IsComboCache = true;
			}
		}
	}

	private void targetMotionEnd( RoleMotionType motion, float time )
	{
		// Clears only a combo that update has already applied.
		if( m_IsCombo == false )
			return;

		m_IsComboCache = false;
	}
}
