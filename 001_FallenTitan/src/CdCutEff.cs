/*
 * While the buff lasts, adds propertyvalue / 100 to the cooldown percent of the chosen skill, or
 * of every skill when propertyid is 0; a value of 20 adds 0.2.
 */
using UnityEngine;
using FallenTitan;
/// <summary>
/// 技能Cd减少百分比
/// </summary>
class CdCutEff : BuffEffect {
	
	private float m_ChangeVal;
	private int m_SkillId;
	public CdCutEff()
	{
	}
	
	
	protected override void parseParam (localItem tableData)
	{
		base.parseParam (tableData);
		float percent = tableData.getByColumnName("propertyvalue", 0f);
		m_ChangeVal = percent/100;
		m_SkillId = System.Convert.ToInt32(tableData.getByColumnName("propertyid", "0"));
	}
	
	public override void onBuffBegin ()
	{
		base.onBuffBegin ();
		m_Owner.addCdAdditionalFunc(SkillCdAdditionDel);
	}
	public override void onBuffEnd ()
	{
		m_Owner.removeCdAdditionalFunc(SkillCdAdditionDel);
		base.onBuffEnd ();
	}
	
	public void SkillCdAdditionDel(Character.CdAdditionOutput data)
	{
		if(m_SkillId != 0 && data.skillId != m_SkillId)
		{
			return;
		}
			
		// Adds rather than sets, so several such effects stack.
		data.percent += m_ChangeVal;
	}
}
