/*
 * Gives the owner the BS_Unmatched body state while the buff lasts, under a key built from this
 * instance's hash code.
 */
using UnityEngine;

class WudiEff : BuffEffect {
	
	public WudiEff()
	{
	}
	
	public override void onBuffBegin ()
	{
		base.onBuffBegin ();
		m_Owner.addBodyState(BodyState.BS_Unmatched, "WudiEff" + GetHashCode());
	}
	
	public override void onBuffEnd ()
	{
		m_Owner.removeBodyState(BodyState.BS_Unmatched, "WudiEff" + GetHashCode());
		base.onBuffEnd ();
	}
}
