/*
 * While the buff lasts, each cooldown computation for skill propertyid may be flagged as a
 * refresh, with a chance out of 10000 read from trigger_chance.
 */
using UnityEngine;
using FallenTitan;
/// <summary>
/// 技能刷新效果
/// </summary>
class SkillCdRefreshEff : BuffEffect {
	
	private int m_Percent;
	private int m_SkillId;
	
	public SkillCdRefreshEff()
	{
	}
	
	protected override void parseParam (localItem tableData)
	{
		base.parseParam (tableData);
		m_Percent = System.Convert.ToInt32(tableData.getByColumnName("trigger_chance", 0));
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
		if(data.skillId != m_SkillId)
		{
			return;
		}
		
		// Once another effect has set the flag, no roll is made.
		if(data.isFresh)
		{
			return;
		}
		
		// The roll is 0 to 9999. Because the test uses <, a chance of 0 never fires.
		int r = UnityEngine.Random.Range(0, 10000);
		// A chance of 3000 fires on rolls 0 to 2999, which is 30%.
		if(r < m_Percent)
		{
			data.isFresh = true;
		}
	}
}
