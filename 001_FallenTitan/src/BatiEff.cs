/*
 * Puts the owner in the BS_Steel body state for as long as the buff lasts, under a key built from
 * this instance's hash code.
 */
using UnityEngine;

/// <summary>
/// 霸体
/// </summary>
class BatiEff : BuffEffect {
	
	public BatiEff()
	{
	}
	
	public override void onBuffBegin ()
	{
		base.onBuffBegin ();
		m_Owner.addBodyState(BodyState.BS_Steel, "BatiEff" + GetHashCode());
	}
	
	public override void onBuffEnd ()
	{
		m_Owner.removeBodyState(BodyState.BS_Steel, "BatiEff" + GetHashCode());
		base.onBuffEnd ();
	}
}
