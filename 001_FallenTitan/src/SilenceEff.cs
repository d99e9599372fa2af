/*
 * Silence buff effect: adds the silence body state on begin, keyed by this instance's hash, and
 * removes that same entry on end.
 */
using UnityEngine;

/// <summary>
/// 沉默Buff
/// </summary>
class SilenceEff : BuffEffect
{

	public SilenceEff()
	{
	}


	public override void onBuffBegin()
	{
		base.onBuffBegin();

		m_Owner.addBodyState( BodyState.BS_Silence, "SilenceEff" + GetHashCode() );
	}

	public override void onBuffEnd()
	{
		m_Owner.removeBodyState( BodyState.BS_Silence, "SilenceEff" + GetHashCode() );
		base.onBuffEnd();
	}
}
