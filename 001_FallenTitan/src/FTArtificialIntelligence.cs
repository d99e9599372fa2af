/*
 * Drives a monster each frame. SetNPC must be called first to bind the controlled character, after
 * which Update runs toward target and attacks when in range and off cooldown. GotoState starts a
 * random run or a chase; SetNPC enters Stay, which issues no command.
 */
using System;
using UnityEngine;

public class FTArtificialIntelligence : MonoBehaviour
{
	enum State
	{
		Stay,
		ChaseTarget,
		RunRandom,
		Attack,
		Count
	}
	
	Character mNPC;
	public Character target;

	/// <summary>
	/// For Monster
	/// </summary>
	public long monsterId;
	
	State mState;

	/// <summary>
	/// range attackcharacter
	/// </summary>
	float m_AttackSpace;
	float m_AttackScope = 2.0f;
	readonly float m_AttackCd = 2;
	
	private void GotoState(State s)
	{
		mState = s;
		
		if (mState == State.RunRandom)
		{
			// A random angle in 0 to 2π gives a unit direction on the XZ plane.
			float angle = UnityEngine.Random.Range(0.0f, (float)Math.PI*2);
			mNPC.setDirection(new Vector3(Mathf.Cos(angle),0, Mathf.Sin(angle)));
			mNPC.exeCommand(CharacterCommand.CC_Run);
			mNPC.move();
		}
		else if (mState == State.ChaseTarget)
		{
			Vector3 diff = target.pos -  mNPC.pos;
			float f_sqr_mag = diff.sqrMagnitude;
			if (f_sqr_mag != 0)
			{
				mNPC.setDirection(diff);
			}
			
			mNPC.exeCommand(CharacterCommand.CC_Run);
			mNPC.move();
		}
	}
	
	void Update()
	{
		// if target is dead end
		if (target == null)
		{
			Helper.LogError("FTArtificialIntelligence::Update target is null,monsterId="+monsterId);
			return;
		}

		Vector3 targetP = target.pos;
		Vector3 selfP = mNPC.pos;
		Vector3 offset = targetP - selfP;
		float distance = offset.magnitude;
		// distance is measured before y is zeroed, so height counts toward range, while facing
		// uses the flattened offset.
		offset.y = 0;
		m_AttackSpace += Time.deltaTime;

		if (distance < m_AttackScope)
		{
			if (m_AttackSpace >= m_AttackCd)
			{
				mNPC.setDirection(offset.normalized);

				// The timer resets only when the attack command is accepted, so attacks come at
				// least 2 s apart and a rejected attack is retried next frame.
				if (mNPC.exeCommand(CharacterCommand.CC_Attack) != RoleMotionType.RMT_None)
				{
					m_AttackSpace = 0.0f;
				}
			}
		}
		else
		{
			mNPC.setDirection(offset.normalized);
			mNPC.exeCommand(CharacterCommand.CC_Run);
			mNPC.move();
		}
	}
	
	public void SetNPC(Character npc)
	{
		mNPC=npc;
		GotoState(State.Stay);
	}
}
