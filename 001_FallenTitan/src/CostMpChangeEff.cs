/*
 * Sets the mp cost percent for the chosen skill, or for every skill when propertyid is 0, but only
 * when the owner is the local player. For any other owner it reads no parameters and hooks
 * nothing.
 */
using UnityEngine;
using FallenTitan;
/// <summary>
/// 改变消耗mp效果
/// </summary>
class CostMpChangeEff : BuffEffect {
	
	private int m_Percent;
	private int m_SkillId;
	public CostMpChangeEff()
	{
	}
	
	protected override void parseParam (localItem tableData)
	{
		base.parseParam (tableData);
		if(m_Owner != FTPlayerLocal.Instance())
		{
			return;
		}
		m_SkillId = System.Convert.ToInt32(tableData.getByColumnName("propertyid", "0"));
		m_Percent = System.Convert.ToInt32(tableData.getByColumnName("propertyvalue", "0"));
	}
	
	public override void onBuffBegin ()
	{
		base.onBuffBegin ();
		
		if(m_Owner == FTPlayerLocal.Instance())
		{
			FTPlayerLocal.Instance().addCostMpAdditionalFunc(onComputeMp);
		}
	}
	public override void onBuffEnd ()
	{
		if(m_Owner == FTPlayerLocal.Instance())
		{
			FTPlayerLocal.Instance().removeCostMpAdditionalFunc(onComputeMp);
		}
		base.onBuffEnd ();
	}
	
	public void onComputeMp(FTPlayerLocal.MpCostOutput data)
	{
		if(m_SkillId != 0 && data.skillId != m_SkillId)
		{
			return;
		}
		// Overwrites the percent rather than adding to it.
		data.percent = m_Percent;
	}
}
