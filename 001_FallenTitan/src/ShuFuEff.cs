/*
 * Gives the owner the BS_NoMove body state while the buff lasts; it is added and removed under the
 * same key, built from this instance's hash code.
 */
using UnityEngine;
/// <summary>
/// 束缚
/// </summary>
class ShuFuEff : BuffEffect {
	
	public ShuFuEff()
	{
	}
	
	public override void onBuffBegin ()
	{
		base.onBuffBegin ();
		m_Owner.addBodyState(BodyState.BS_NoMove, "ShuFuBuff" + GetHashCode());
	}
	
	public override void onBuffEnd ()
	{
		m_Owner.removeBodyState(BodyState.BS_NoMove, "ShuFuBuff" + GetHashCode());
		base.onBuffEnd ();
	}
}
