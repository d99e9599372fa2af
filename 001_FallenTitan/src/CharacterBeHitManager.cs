using UnityEngine;

/// <summary>
/// Drives the knockback slide and the launch flight of one hit; update must be called every frame
/// to move the owner and release the control locks.
/// </summary>
public class CharacterBeHitManager
{
	Character	m_Owner;

	protected Vector3 m_MoveBackPos;
	/// <summary>
	/// The sentinel marks "no knockback running"; zero cannot serve, since a zero speed still ends
	/// the slide with one state removal.
	/// </summary>
	protected Vector3 m_MoveBackSpeed = Helper.p_SpacailVector3;
	protected float m_MoveBackAway;

	protected Vector3 m_BeatFlyPos;
	protected Vector3 m_BeatFlySpeed = Vector3.zero;
	protected float m_BeatFlyAway;
	//the time prediction for beatflyspeed to cover beatflyaway
	protected float m_BeatFlyTime;

	//the time prediction for movebackspeed reach movebackpos
	protected float m_MoveTime;
	bool m_MoveFlag = false;

	public CharacterBeHitManager(Character ch, Vector3 pos, Vector3 speed, float away, bool isFly = false)
	{
		m_Owner = ch;

		if (!isFly)
		{
			m_MoveBackPos = pos;
			m_MoveBackSpeed = speed;
			m_MoveBackAway = away;

			// remaining time
			if (speed.z != 0) 
			{
				// Example: away 3 and speed.z 6 give 0.5 seconds of sliding; with speed.z zero the
				// time stays 0 and the first update ends the slide.
				m_MoveTime = away/Mathf.Abs(speed.z);
			}
		}
		else
		{
			m_BeatFlyPos = pos;
			m_BeatFlySpeed = speed;
			m_BeatFlyAway = away;

			if (speed != Vector3.zero)
			{
				m_BeatFlyTime = away/speed.magnitude;
			}
		}
	}

	public void update()
	{
		if (m_MoveBackSpeed != Helper.p_SpacailVector3)
		{
			Vector3 dis = m_MoveBackSpeed*Time.deltaTime;
			m_MoveTime -= Time.deltaTime;

			if (m_MoveTime < 0 || m_MoveBackSpeed == Vector3.zero || dis == Vector3.zero)
			{
				m_Owner.removeBodyState(BodyState.BS_NoControler, "HitMoveBack");
				m_MoveBackSpeed = Helper.p_SpacailVector3;
				m_MoveBackAway = 0;
				m_MoveTime = 0;
				m_MoveFlag = false;
			}
			else
			{		
				// The flag keeps BS_NoControler from being added again on every frame of the same
				// slide.
				if (!m_MoveFlag)
				{
					m_Owner.addBodyState(BodyState.BS_NoControler, "HitMoveBack");
					m_MoveFlag = true;
				}
				m_Owner.translate(dis);
			}
		}

		if (m_BeatFlySpeed != Vector3.zero)
		{
			Vector3 dis = m_BeatFlySpeed*Time.deltaTime;
			m_BeatFlyTime -= Time.deltaTime;
			// Flight ends once the owner is at least away from the start point, or once the
			// predicted flight time has run out, so a blocked translate cannot keep it flying.
			if ((m_BeatFlyPos - m_Owner.pos).magnitude >= m_BeatFlyAway || dis == Vector3.zero || m_BeatFlyTime < 0)
			{
				m_Owner.removeBodyState(BodyState.BS_NoControler, "HitFly");
				m_Owner.removeBodyState(BodyState.BS_NoGravity, "NoGravity");
				m_BeatFlyAway = 0;
				m_BeatFlyTime = 0;
				m_BeatFlySpeed = Vector3.zero;
			}
			else
			{
				m_Owner.addBodyState(BodyState.BS_NoControler, "HitFly");
				m_Owner.addBodyState(BodyState.BS_NoGravity, "NoGravity");
				m_Owner.translate(dis);
			}
		}
	}
}
