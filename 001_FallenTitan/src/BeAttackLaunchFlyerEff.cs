/*
 * While the buff is active, may launch the configured flyer from the owner each time the owner is
 * attacked. onBuffBegin prepares the flyer and registers onBeAttack, and onBuffEnd unregisters and
 * unprepares it. With an empty flyer name both return early and skip the base calls too. An event
 * fires only after the cooldown, a trigger-moment match in hasTrigger and a chance roll.
 */
using UnityEngine;

class BeAttackLaunchFlyerEff : BuffEffect
{
	private	int	m_Percent;							//发射飞行道具的机率
	private	float	m_Cd;							//冷却时间
	private	float	m_LastUseTime;					//上次使用buff的时间
	private	DamageType	m_TriggerMoment;			//在攻击被闪避或者被格挡时发动
	private	string	m_FlyerName = string.Empty;		//发射的飞行道具名字
	
	public BeAttackLaunchFlyerEff ()
	{
	}

	protected	override	void	parseParam(localItem tableData)
	{
		base.parseParam (tableData);
		m_FlyerName = m_FlyerName = tableData.getByColumnName ("propertyvalue", string.Empty);
		m_Percent = tableData.getByColumnName ("trigger_chance", 0);
		m_Cd = tableData.getByColumnName ("cd", 0);
		m_TriggerMoment = (DamageType)tableData.getByColumnName ("propertytype", 0);
	}

	public	override	void	onBuffBegin()
	{
		if (string.IsNullOrEmpty (m_FlyerName))
		{
			return;
		}
		base.onBuffBegin ();
		FlyerManager.singleton().prepareFlyer(m_FlyerName, m_Owner);
		ClientEvent.singleton().registerEvent (EventId.BeAttack, onBeAttack, m_Owner);
	}

	public	override	void	onBuffEnd()
	{
		if (string.IsNullOrEmpty (m_FlyerName))
		{
			return;
		}
		ClientEvent.singleton().unregisterEvent (EventId.BeAttack, onBeAttack);
		FlyerManager.singleton().unprepareFlyer(m_FlyerName, m_Owner);
		base.onBuffEnd ();
	}

	private	void	onBeAttack(EventId eveId, EventBase data)
	{
        // An m_Cd of 0 turns the cooldown off; with m_Cd 2 and the last launch at 10.0, hits up to
        // Time.time 12.0 are ignored.
        if (m_Cd != 0)
        {
            float interval = Time.time - m_LastUseTime;
            if (interval <= m_Cd)
            {
                return;
            }
        }

		DamageEvent eveData = data as DamageEvent;
		if (!hasTrigger(eveData.attackInfo))
		{
			return;
		}

        int rand = UnityEngine.Random.Range(0, 10000);
		// Range 0..9999 with <, so chance is in ten-thousandths; 2500 gives 25%.
		if (rand < m_Percent)
		{
			FlyerManager.singleton().launchFlyer(m_FlyerName, m_Owner, m_Owner.obj, UnityEngine.Vector3.zero, UnityEngine.Vector3.zero);
			if (m_Cd != 0)
			{
				// Only a launch that happened starts the cooldown; failed rolls leave
				// m_LastUseTime alone.
				m_LastUseTime = Time.time;
			}
		}
	}
	
	/// <summary>
	/// DT_Crit and any unlisted value reach the default and return false.
	/// </summary>
	private	bool	hasTrigger(FallenTitan.postAttack attackInfo)
	{
		switch (m_TriggerMoment)
		{
		case DamageType.DT_All:
			return true;
			
		case DamageType.DT_Block:
			if (attackInfo.postBlock)
			{
				return true;
			}
			break;
			
		case DamageType.DT_Dodge:
			if (attackInfo.postDodge)
			{
				return true;
			}
			break;
			
		default:
			break;
		}
		
		return false;
	}
}
