/*
 * Sets the owner to idle, then gives it the BS_NoControler and BS_Steel body states until the buff
 * ends, both keyed by this instance's text and hash code.
 */
using UnityEngine;

/// <summary>
/// 眩晕
/// </summary>
class XuanYunEff : BuffEffect {
	public XuanYunEff()
	{
	}
	
	public override void onBuffBegin ()
	{
		base.onBuffBegin ();
		m_Owner.toIdle();
		m_Owner.addBodyState(BodyState.BS_NoControler, this.ToString() + this.GetHashCode());
		m_Owner.addBodyState(BodyState.BS_Steel, this.ToString() + this.GetHashCode());
	}
	
	public override void onBuffEnd ()
	{
		m_Owner.removeBodyState(BodyState.BS_NoControler, this.ToString() + this.GetHashCode());
		m_Owner.removeBodyState(BodyState.BS_Steel, this.ToString() + this.GetHashCode());
		base.onBuffEnd ();
	}
}
