/*
 * Buff effect with no state or handlers of its own; parsing is left entirely to the base.
 */
using UnityEngine;

class AttackLaunchFlyerEff : BuffEffect
{
	public AttackLaunchFlyerEff ()
	{
	}

	protected	override	void	parseParam(localItem tableData)
	{
		base.parseParam (tableData);
	}
}
