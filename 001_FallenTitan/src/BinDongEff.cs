/*
 * Freezes the owner while the buff lasts: it gets the BS_NoControler and BS_Steel states, its
 * animation is disabled, and it is stopped and set to idle; the end restores animation, then sets
 * idle again.
 */
using UnityEngine;
/// <summary>
/// 禁锢
/// </summary>
class BinDongEff : BuffEffect {
	
	public BinDongEff()
	{
	}
	
	public override void onBuffBegin ()
	{
		base.onBuffBegin ();
		m_Owner.addBodyState(BodyState.BS_NoControler, "BinDongBuff" + GetHashCode());
		m_Owner.addBodyState(BodyState.BS_Steel, "BinDongBuff" + GetHashCode());
		m_Owner.bodyObj.animation.enabled = false;

		m_Owner.stop();
		m_Owner.toIdle();
	}
	
	public override void onBuffEnd ()
	{
		m_Owner.removeBodyState(BodyState.BS_NoControler, "BinDongBuff" + GetHashCode());
		m_Owner.removeBodyState(BodyState.BS_Steel, "BinDongBuff" + GetHashCode());
		m_Owner.bodyObj.animation.enabled = true;

		m_Owner.toIdle();
		
		base.onBuffEnd ();
	}
}
