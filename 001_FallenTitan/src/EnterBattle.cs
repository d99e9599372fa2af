/*
 * Ways a character enters battle, each calling an EnterCompleteDelegate with the triggering
 * character once entry finishes. The base class marks battle and calls it at once.
 * MotionEnterBattle waits for the owner's enter motion, and EnterWithParticle shows a loaded
 * effect and times the reveal and callback from update. onLoadComplete prepares the owner before
 * battle, while update and destory are per-frame and teardown hooks.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ZalveFen;

/*
 * 进入战斗效果
 */
internal class EnterBattle
{
	public delegate void EnterCompleteDelegate(Character triggerCh);

	protected bool	m_IsBattle = false;
	public bool isInBattle
	{
		get { return m_IsBattle;}
	}

	protected Character m_Owner;

	public EnterBattle(Character owner)
	{
		m_Owner = owner;
	}

	public static Transform s_EffParent = null;
	/// <summary>
	/// Lazily creates one parent under the scene manager's transform for all entry effects; later
	/// calls return the cached transform.
	/// </summary>
	public static Transform getParent()
	{
		if (s_EffParent != null)
		{
			return s_EffParent;
		}

		GameObject go = new GameObject("enterBattleEff");
		s_EffParent = go.transform;
		s_EffParent.parent = FTSceneManager.GetManager().transform;
		
		return s_EffParent;
	}

	public virtual void beginBattle(EnterCompleteDelegate enterDel, Character triggerCh)
	{
		m_IsBattle = true;
		enterDel(triggerCh);
	}

	public virtual void onLoadComplete()
	{
	}

	public virtual void destory()
	{
	}

	public virtual void update()
	{
	}
}

//animation set effect
class MotionEnterBattle : EnterBattle
{
	EnterBattle.EnterCompleteDelegate		m_EnterDel;
	Character		m_TriggerRole;
	public MotionEnterBattle(Character owner) : base (owner)
	{
	}

	public override void beginBattle(EnterBattle.EnterCompleteDelegate enterDel, Character triggerCh)
	{
		// Only the first call starts an entry; once in battle, later calls run the delegate at
		// once.
		if (!m_IsBattle)
		{
			m_IsBattle = true;

			//play enter animation
			if (m_Owner.getAnim() != null)
			{
				// If there is no anim or the enter motion can't start, the delegate runs at once
				// rather than waiting for it.
				if (!m_Owner.getAnim().gotoMotion(RoleMotionType.RMT_Enter))
				{
					enterDel(triggerCh);
				}
				else
				{
					// The handler removes itself with the same arguments, so it runs once before
					// calling the stored delegate.
					m_Owner.getAnim().addAnimEvent(RoleMotionType.RMT_Enter, -1, onEnterMotionEnd);
					m_EnterDel = enterDel;
					m_TriggerRole = triggerCh;
				}
			}
			else
			{
				enterDel(triggerCh);
			}
		}
		else
		{
			enterDel(triggerCh);
		}
	}

	public override void onLoadComplete()
	{
		base.onLoadComplete();

		if (!m_IsBattle)
		{
			m_Owner.getAnim().gotoMotion(RoleMotionType.RMT_EnterReady);
		}
	}

	private void onEnterMotionEnd(RoleMotionType motion, float time)
	{
		m_Owner.getAnim().removeAnimEvent(RoleMotionType.RMT_Enter, -1, onEnterMotionEnd);
		m_EnterDel(m_TriggerRole);
	}
}

class EnterWithParticle : EnterBattle
{
	EnterBattle.EnterCompleteDelegate		m_EnterDel;
	Character		m_TriggerRole;

	GameObject		m_Object;
	float m_ShowDelay = 0.5f;
	float m_GetAiDelay = 1.0f;

	float m_PlayTime = -1;
	public EnterWithParticle(Character owner) : base (owner)
	{
	}

	public override void beginBattle(EnterBattle.EnterCompleteDelegate enterDel, Character triggerCh)
	{
		if (!m_IsBattle)
		{
			m_IsBattle = true;

			FTSceneManager.GetManager().StartCoroutine(loadParticle());

			m_EnterDel = enterDel;
			m_TriggerRole = triggerCh;
		}
		else
		{
			enterDel(triggerCh);
		}
	}

	public override void onLoadComplete()
	{
		base.onLoadComplete();

		if (!m_IsBattle)
		{
			// Before battle the owner is hidden and given BS_Unmatched under "enter_battle";
			// update later reveals it and removes that state.
			m_Owner.setVisible(false);
			m_Owner.addBodyState(BodyState.BS_Unmatched, "enter_battle");
		}
	}

	private IEnumerator loadParticle()
	{
		string fileName = "effect/EnterBattle/fazhen.prefab";
		GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
		yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsync(holder, fileName, true));
		m_Object = holder.obj;
		if (m_Object == null)
		{
			yield break;
		}

		m_Object.transform.parent = getParent();
		m_Object.transform.localScale = Vector3.one;
		// The effect goes to a fixed offset in the owner's local space, turned into world space,
		// and faces the owner's direction.
		m_Object.transform.position = m_Owner.obj.transform.TransformPoint(new Vector3(-0.7014518f, 1.188981f, -1.159458f));
		m_Object.transform.forward = m_Owner.dir;
		
		GTSceneManager.SetLayerRecursively(m_Object, GTSceneManager.GetLayer(m_Owner.layer));

		m_PlayTime = 0;
	}

	public override void destory()
	{
		if (m_Object != null)
		{
			GameObject.Destroy(m_Object);
		}

		base.destory();
	}

	public override void update()
	{
		base.update();

		if (m_PlayTime == -1)
		{
			return;
		}

		float time = m_PlayTime;
		m_PlayTime += Time.deltaTime;

		// Each threshold fires only on the frame the timer crosses it: going from 0.45 to 0.55
		// reveals the owner once, and crossing 1.0 runs the delegate and stops the timer.
		if (time < m_ShowDelay && m_PlayTime >= m_ShowDelay)
		{
			m_Owner.setVisible(true);
		}

		if (time < m_GetAiDelay && m_PlayTime >= m_GetAiDelay)
		{
			m_EnterDel(m_TriggerRole);
			m_PlayTime = -1;
			m_Owner.removeBodyState(BodyState.BS_Unmatched, "enter_battle");

			GameObject.Destroy(m_Object);
			m_Object = null;
		}
	}
}
