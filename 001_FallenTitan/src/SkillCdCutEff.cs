/*
 * While the buff lasts, adds propertyvalue as it stands to the fixed cooldown change of the skill
 * with id propertyid.
 */
using UnityEngine;
using FallenTitan;
/// <summary>
/// buff效果，；减少技能的Cd时间
/// </summary>
class SkillCdCutEff : BuffEffect {
	
	private float m_PercentVal;
	private int m_SkillId;
	public SkillCdCutEff()
	{
	}
	
	
	
	protected override void parseParam (localItem tableData)
	{
		base.parseParam (tableData);
		m_PercentVal = System.Convert.ToSingle(tableData.getByColumnName("propertyvalue", "0"));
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
		// Unlike CdCutEff there is no wildcard: only an exact skill id match is changed, and the
		// value is not divided by 100.
		if(data.skillId != m_SkillId)
		{
			return;
		}
		
		data.fix += m_PercentVal;
	}
}
