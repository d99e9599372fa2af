/// <summary>
/// While the buff is active, watches the owner's completed attacks and may add an extra buff to the
/// owner. onBuffBegin registers onAttackCom for AttackComplete and onBuffEnd unregisters it. Each
/// event must come from the owner, match m_SkillId (0 means any skill) and pass fillDamageType. A
/// roll of 0..9999 against the rate from Character.buffPercent then decides, and the buff is added
/// only if the owner lacks it.
/// </summary>
class AttackToBuffEff : BuffEffect
{
	private	int		m_AdditionalBuff;			//额外产生的buffId
	private	int		m_Percent;					//产生的机率
	private	float	m_KeepTime;					//持续时间
	private	int		m_SkillId;					//判定的技能
	private	DamageType	m_DamageType;

	public AttackToBuffEff ()
	{

	}

	protected	override	void	parseParam(localItem tableData)
	{
		base.parseParam (tableData);
		m_AdditionalBuff = System.Convert.ToInt32 (tableData.getByColumnName ("propertyid", "0"));
		m_Percent = tableData.getByColumnName ("trigger_chance", 0);
		m_KeepTime = tableData.getByColumnName ("keep_time", 0);
		m_SkillId = System.Convert.ToInt32 (tableData.getByColumnName ("propertyvalue", "0"));
		// Values other than All, Block, Crit and Dodge make fillDamageType return false, so the
		// effect never fires.
		m_DamageType = (DamageType)tableData.getByColumnName ("propertytype", 0);
	}

	public	override	void	onBuffBegin()
	{
		base.onBuffBegin ();
		ClientEvent.singleton().registerEvent(EventId.AttackComplete, onAttackCom, m_Owner);
	}

	public	override	void	onBuffEnd()
	{
		ClientEvent.singleton().unregisterEvent (EventId.AttackComplete, onAttackCom);
		base.onBuffEnd ();
	}

	private	void	onAttackCom(EventId eveId, EventBase data)
	{
		if (data.ch != m_Owner)
		{
			return;
		}

		DamageEvent eveData = data as DamageEvent;
		if (m_SkillId != 0)
		{
			if (eveData.attackInfo.skillId != m_SkillId)			//判定技能ID不相符
			{
                return;
			}
		}

		if (!fillDamageType(eveData.attackInfo))
		{
			return;
		}

		int rand = UnityEngine.Random.Range(0, 10000);
		//技能触发额外buff
		int aditionalTriggerRate = Character.buffPercent(m_AdditionalBuff, m_Percent, m_Owner);
		// The test is inclusive: a rate of 2500 passes for rand 0 to 2500, which is 2501 of the
		// 10000 values.
		if (rand <= aditionalTriggerRate)
		{
			if (!m_Owner.hasBuff (m_AdditionalBuff))
			{
				m_Owner.addBuff (m_AdditionalBuff, m_KeepTime);
			}
		}

	}

	private	bool	fillDamageType(FallenTitan.postAttack attackInfo)
	{
		switch (m_DamageType)
		{
		case DamageType.DT_All:
			return true;
		case DamageType.DT_Block:
			return attackInfo.postBlock;
		case DamageType.DT_Crit:
			return attackInfo.postCritical;
		case DamageType.DT_Dodge:
			return attackInfo.postDodge;
		default:
			return false;
		}
	}
}
