/*
 * Fear buff effect: while active the owner is flagged uncontrollable, faces a random horizontal
 * direction and plays its run motion; on end the flag is lifted and the owner stops.
 */
using UnityEngine;

/// <summary>
/// 恐惧Buff
/// </summary>
class KongJuEff : BuffEffect
{

	public KongJuEff()
	{
	}

	public override void onBuffBegin()
	{
		base.onBuffBegin();

		// The key includes this instance's hash so onBuffEnd removes exactly this entry.
		m_Owner.addBodyState( BodyState.BS_NoControler, "KongJuEff" + GetHashCode() );

		float spaceX = Random.Range( -1f, 1f );
		float spaceZ = Random.Range( -1f, 1f );
		m_Owner.dir = new Vector3( spaceX, 0f, spaceZ );

		m_Owner.getAnim().gotoMotion( RoleMotionType.RMT_Run );
	}

	public override void onBuffEnd()
	{
		m_Owner.removeBodyState( BodyState.BS_NoControler, "KongJuEff" + GetHashCode() );
		m_Owner.stop();
		base.onBuffEnd();
	}
}
