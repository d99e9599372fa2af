/*
 * Holds one combat character's state on top of a GTAnimation and an FTCharacterController: a
 * STATUS state machine, a faction, and attack and movement tuning. Setup runs LoadAnimation, then
 * SetupAnimation, which fills the controller's move and effect tables and registers animation
 * events. InitDone then adds the character to a static registry shared by all characters. Public
 * Play methods check the status, start a clip through the controller and set the new status.
 * Animation events come back through OnAnimationPlayTo, which returns the character to IDLE or
 * STAND_UP and triggers skill hits that scan the registry.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ZalveFen;
using PBMessage;

namespace FallenTitan 
{
	public class FTCharacter
	{
		/// <summary>
		/// Event ids sent through the controller: combo and reaction events take 0 to 8, skill hits
		/// 1000 plus the skill number, skill ends 2000 plus the skill number, with any hit index
		/// packed above bit 16.
		/// </summary>
		protected enum ANIMATION_EVENT
		{
			ATTACK_1_HIT=0, ATTACK_1_END,
			ATTACK_2_HIT, ATTACK_2_END,
			ATTACK_3_HIT, ATTACK_3_END,
			BE_ATTACK_END, HIT_FLY_END, STAND_UP_END,
			SKILL_BASE_HIT=1000, SKILL_MAX_HIT=1999,
			SKILL_BASE_END=2000, SKILL_MAX_END=2999,
		};
		
		public enum FACTION
		{
			NEUTRAL = 0,
			JUSTICE = 1,
			EVIL = 2,
			COUNT = 3,
		}
		
		public enum STATUS
		{
			IDLE = 0,
			RUN,
			ATTACK,
			BE_ATTACK,
			SKILL,
			DIE,
			DEAD,
			HIT_FLY,
			STAND_UP,
		}
		
		/// <summary>
		/// Keyed by each character's GetHashCode; it stays null until the first InitDone.
		/// </summary>
		protected static Dictionary<int, FTCharacter> mCollections;
		
		protected GTAnimation mAnimation;
		protected FTCharacterController mController;
		protected FACTION mFaction = FACTION.NEUTRAL;
		public bool initDone = false;
		protected STATUS mStatus = STATUS.IDLE;
		
		public static float Gravity = 10;
		
		public float radiusAttack = 2f;
		public float velocityMove = 4f;
		public float stiff = 1f;
		
		public GM_BattleRoleInfo details;			// 战斗角色详细信息
		
		public FTModelUIController uiController;
		public FTWeaponCollider[] weaponColliders;
		
		protected virtual void Reset()
		{
			initDone = false;
			mStatus = STATUS.IDLE;
		}
		
		/// <summary>
		/// The character leaves the registry first, then releases its animation and drops back to
		/// IDLE with initDone false.
		/// </summary>
		public virtual void Destroy()
		{
			RemoveCharacter(this);
			
			// 生物释放
			if( mAnimation != null )
			{
				mAnimation.Destroy();
			}
			
			Reset();
		}
		
		private static void AddCharacter(FTCharacter c)
		{
			if( mCollections == null )
			{
				mCollections = new Dictionary<int, FTCharacter>();
			}
			// Dictionary.Add throws on a duplicate key, so calling InitDone again on a registered
			// character throws.
			mCollections.Add(c.GetHashCode(), c);
		}
		
		private static void RemoveCharacter(FTCharacter c)
		{
			if( mCollections != null )
			{
				mCollections.Remove(c.GetHashCode());
			}
		}
		
		public static Dictionary<int, FTCharacter> GetAllCharacters()
		{
			return mCollections;
		}
		
		public IEnumerator LoadAnimation(string name)
		{
			// animation
			if( mAnimation != null )
			{
				mAnimation.Destroy();
			}
			mAnimation = new GTAnimation();
			// The load runs on the scene manager's coroutine runner, and the character controller
			// is added only after it has finished.
			yield return FTSceneManager.GetManager().StartCoroutine(mAnimation.Load(name));
			
			// controller
			mAnimation.AddCharacterController();
		}
		
		public void EnableWeaponCollision(bool enable)
		{
			if( weaponColliders != null )
			{
				// Forces every weapon collider onto layer 0; each one must carry a Rigidbody,
				// whose detectCollisions is the on/off switch.
				foreach( FTWeaponCollider coll in weaponColliders )
				{
					// 碰撞层
					if( coll.gameObject.layer != 0 )
					{
						coll.gameObject.layer = 0;
					}
					
					// 碰撞检测
					Rigidbody body = coll.GetComponent<Rigidbody>();
					body.detectCollisions = enable;
				}
			}
		}
		
		public void OnWeaponCollisionBy(FTCharacter from)
		{
			// 检测是否攻击打中
			Vector3 attackDir = GetGameObject().transform.position-from.GetGameObject().transform.position;
			if( from.IsAttackableTo(this) )
				Damage(this, attackDir);
		}
		
		public void OnWeaponCollisionTo(FTCharacter to)
		{
		}
		
		public FTCharacterController GetController()
		{
			return mController;
		}
		
		public void InitDone()
		{
			AddCharacter(this);
			
			initDone = true;
		}
		
		public GTAnimation GetAnimation()
		{
			return mAnimation;
		}
		
		public GameObject GetGameObject()
		{
			return mAnimation.gameObject;
		}
		
		public FACTION GetFaction()
		{
			return mFaction;
		}
		
		public STATUS GetStatus()
		{
			return mStatus;
		}
		
		public bool IsAttackableTo(FTCharacter target)
		{
			FACTION targetFaction = target.GetFaction();
			// Only JUSTICE against EVIL, in either order, counts; NEUTRAL on either side,
			// same-faction pairs and targets in DIE or DEAD are never attackable.
			if( 
			   		(targetFaction==FACTION.EVIL && mFaction==FACTION.JUSTICE) ||
					(targetFaction==FACTION.JUSTICE && mFaction==FACTION.EVIL)
			   )
			{
				if( target.IsAlive() )
					return true;
			}
			return false;
		}
		
		public bool IsAlive()
		{
			return (mStatus!=STATUS.DIE && mStatus!=STATUS.DEAD);
		}
		
		public void FaceTo(Vector3 dir)
		{
			// Turning is allowed only while idle, running or being hit, so attacks, skills and
			// knockdowns keep their facing.
			if( mStatus == STATUS.IDLE || mStatus == STATUS.RUN || mStatus == STATUS.BE_ATTACK )
				mAnimation.gameObject.transform.forward = dir;
		}
		
		protected virtual void SetupAnimation()
		{
			// be_attack gets a zero-speed move window over its first 8%, which PlayBeAttack later
			// fills with the knockback; hit_fly gets a window over its first 40% that stays at
			// speed 0.
			List<FTSkillConfig.ActionMove> hit_fly = new List<FTSkillConfig.ActionMove>();
			hit_fly.Add(new FTSkillConfig.ActionMove());
			hit_fly[0].begin = 0;
			hit_fly[0].end = 0.08f;
			hit_fly[0].speed = 0;
			mController.actionMoveInfo.Add("be_attack", hit_fly);
			
			hit_fly = new List<FTSkillConfig.ActionMove>();
			hit_fly.Add(new FTSkillConfig.ActionMove());
			hit_fly[0].begin = 0;
			hit_fly[0].end = 0.4f;
			hit_fly[0].speed = 0;
			mController.actionMoveInfo.Add("hit_fly", hit_fly);
			
			// delegate
			mController.SetOnPlayToDelegate(OnAnimationPlayTo);
			
			// attack hit callback
			FTCharacterController.ANIM_CLIP clip;
			
			// End events sit at the clip length so they fire as the clip finishes; hit_fly and
			// stand_up are optional, while attack_1 and be_attack clips must exist.
			clip = FTCharacterController.ANIM_CLIP.attack_1;
			float length = mController.GetAnimationClip(clip).length;
			mController.SetAnimationEvent(length, clip, (int)ANIMATION_EVENT.ATTACK_1_END);
			
			clip = FTCharacterController.ANIM_CLIP.be_attack;
			length = mController.GetAnimationClip(clip).length;
			mController.SetAnimationEvent(length, clip, (int)ANIMATION_EVENT.BE_ATTACK_END);
			
			clip = FTCharacterController.ANIM_CLIP.hit_fly;
			if( mController.GetAnimationClip(clip) != null )
			{
				length = mController.GetAnimationClip(clip).length;
				mController.SetAnimationEvent(length, clip, (int)ANIMATION_EVENT.HIT_FLY_END);
			}
			
			// stand up end event
			clip = FTCharacterController.ANIM_CLIP.stand_up;
			if( mController.GetAnimationClip(clip) != null )
			{
				length = mController.GetAnimationClip(clip).length;
				mController.SetAnimationEvent(length, clip, (int)ANIMATION_EVENT.STAND_UP_END);
			}
			
			SetSkillConfig();
		}
		
		protected void SetSkillConfig()
		{
			string assetName = mAnimation.assetName;
			
			if( FTSkillConfig.Instance().characters.ContainsKey(assetName) )
			{
				// Each skill is keyed by its clip name in both controller tables, so two skills on
				// one clip, or a skill on be_attack or hit_fly, make Add throw.
				Dictionary<int, FTSkillConfig.Skill> skills = FTSkillConfig.Instance().characters[assetName].skills;
				foreach( KeyValuePair<int, FTSkillConfig.Skill> pair in skills )
				{
					FTSkillConfig.Skill skill = pair.Value;
					
					
					for( int i = 0; i < skill.hits.Count; i++ )
					{
						FTSkillConfig.Hit hit = skill.hits[i];
						
						FTCharacterController.ANIM_CLIP clip1 = FTCharacterController.ANIM_CLIP.attack_1;
						FTCharacterController.ANIM_CLIP clip2 = FTCharacterController.ANIM_CLIP.attack_2;
						FTCharacterController.ANIM_CLIP clip3 = FTCharacterController.ANIM_CLIP.attack_3;
						
						float length;
						if( skill.animClipName.StartsWith("skill_") )
						{
							AnimationClip clip = mController.GetAnimationClip(skill.animClipName);
							if( clip != null )
							{
								length = clip.length;
								// For "skill_5" with hit index 2 this gives 5 + 1000 = 1005, then
								// 1005 | (2 << 16) = 132077; the event fires at hit.time as a
								// fraction of the clip length. A non-numeric suffix makes
								// Convert.ToInt32 throw.
								int eventId = Convert.ToInt32(skill.animClipName.Substring("skill_".Length)) + (int)ANIMATION_EVENT.SKILL_BASE_HIT;
								eventId |= (i << 16);// hit index
								mController.SetAnimationEvent(length*hit.time, skill.animClipName, eventId);
							}
						}
						else if( skill.animClipName == clip1.ToString() )
						{
							length = mController.GetAnimationClip(clip1).length;
							mController.SetAnimationEvent(length*hit.time, clip1, (int)ANIMATION_EVENT.ATTACK_1_HIT);
						}
						else if( skill.animClipName == clip2.ToString() )
						{
							length = mController.GetAnimationClip(clip2).length;
							// attack_2 and attack_3 register their end event here, once per hit
							// entry, while attack_1's end event comes from SetupAnimation.
							mController.SetAnimationEvent(length, clip2, (int)ANIMATION_EVENT.ATTACK_2_END);
							mController.SetAnimationEvent(length*hit.time, clip2, (int)ANIMATION_EVENT.ATTACK_2_HIT);
						}
						else if( skill.animClipName == clip3.ToString() )
						{
							length = mController.GetAnimationClip(clip3).length;
							mController.SetAnimationEvent(length, clip3, (int)ANIMATION_EVENT.ATTACK_3_END);
							mController.SetAnimationEvent(length*hit.time, clip3, (int)ANIMATION_EVENT.ATTACK_3_HIT);
						}
					}
					
					mController.actionMoveInfo.Add(skill.animClipName, skill.moves);
					
					List<FTSkillConfig.Effect> effects = new List<FTSkillConfig.Effect>();
					
					foreach( FTSkillConfig.Effect effect in skill.effects )
					{
						// Effects are copied so each character keeps its own created flags; the
						// move list is stored as the config's own list.
						effects.Add(effect.GetCopy());
					}
					
					mController.effectInfo.Add(skill.animClipName, effects);
				}
			}
			
			// 无hit标记的动作播放结束
			foreach( AnimationState state in mAnimation.gameObject.animation )
			{
				if( state.name.StartsWith("skill_") )
				{
					// Every "skill_" clip on the object gets an end event at its length,
					// configured or not; "skill_5" ends with id 2005.
					int endCallbackId = Convert.ToInt32(state.name.Substring("skill_".Length)) + (int)ANIMATION_EVENT.SKILL_BASE_END;
					mController.SetAnimationEvent(state.length, state.name, endCallbackId);
				}
			}

		}
		
		protected virtual void OnAnimationPlayTo(int id)
		{
			// Splits the packed id: the low 16 bits pick the event and the rest is the hit index,
			// so 132077 gives 1005 and 2.
			int callBackId = id & 0xffff;
			int	param      = id >> 16;
			switch( (ANIMATION_EVENT)callBackId )
			{
			case ANIMATION_EVENT.ATTACK_1_END:
			case ANIMATION_EVENT.ATTACK_2_END:
			case ANIMATION_EVENT.ATTACK_3_END:
			case ANIMATION_EVENT.BE_ATTACK_END:
			case ANIMATION_EVENT.STAND_UP_END:
				mController.PlayIdle();
				mStatus = STATUS.IDLE;
				break;
				
			case ANIMATION_EVENT.HIT_FLY_END:
				mController.PlayStandUp();
				mStatus = STATUS.STAND_UP;
				break;
				
			case ANIMATION_EVENT.ATTACK_1_HIT:
			case ANIMATION_EVENT.ATTACK_2_HIT:
			case ANIMATION_EVENT.ATTACK_3_HIT:
				break;
			}
			
			// skill end
			// 2000 -- 2999
			if( callBackId >= (int)ANIMATION_EVENT.SKILL_BASE_END && callBackId <= (int)ANIMATION_EVENT.SKILL_MAX_END )
			{
				// An id of 2005 falls in this range and yields skill 5; the subclass hook runs
				// before the character returns to idle.
				int skillId = callBackId - (int)ANIMATION_EVENT.SKILL_BASE_END;
				
				OnSkillEndCallback(skillId);
				
				mController.PlayIdle();
				
				mStatus = STATUS.IDLE;
			}
			
			// skill active point
			if( callBackId >= (int)ANIMATION_EVENT.SKILL_BASE_HIT && callBackId <= (int)ANIMATION_EVENT.SKILL_MAX_HIT )
			{
				// Each skill hit event runs AttackHit once; the combo hit ids 0, 2 and 4 do
				// nothing in the switch above.
				int skillId = callBackId - (int)ANIMATION_EVENT.SKILL_BASE_HIT;
				AttackHit();
				
				Helper.Log(string.Format("{0} {1} {2}", skillId, callBackId, param));
			}
		}
		
		protected virtual void OnSkillEndCallback(int skillId)
		{
		}
		
		public virtual void PlayRun()
		{
			if( mStatus == STATUS.IDLE )
			{
				mController.PlayRun();
				mStatus = STATUS.RUN;
			}
		}
		
		public virtual void PlayIdle()
		{
			if( mStatus == STATUS.RUN )
			{
				mController.PlayIdle();
				mStatus = STATUS.IDLE;
			}
		}
		//攻击连招正在攻击中
		public bool IsAttacking()
		{
			return mController.IsAttacking();
		}
		
		public virtual bool IsCanAttack()
		{
			// Needs both a free controller, with no combo or skill clip playing, and an IDLE or
			// RUN status, so a new attack cannot cut into one in progress.
			return 	!mController.IsAttacking()&&(mStatus==STATUS.IDLE || mStatus==STATUS.RUN);
		}
		
		public virtual void PlayAttack()
		{
			if( IsCanAttack() )
			{
				mController.PlayAttack();
				mStatus = STATUS.ATTACK;
				
				OnPlayAttack();
			}
		}
		
		protected virtual void OnPlayAttack()
		{
		}
		
		public virtual void PlaySkill(int id)
		{
			if( IsCanAttack() )
			{
				mController.PlaySkill(id);
				mStatus = STATUS.SKILL;

				OnPlaySkill(id);
			}
		}
		
		protected virtual void OnPlaySkill(int id)
		{
		}
		
		public virtual void PlayBeAttack(Vector3 attackDir, float attackerStiff, float hitBack)
		{
			// Status is set to BE_ATTACK before FaceTo, so the turn toward the attacker always
			// applies.
			mController.PlayBeAttack(attackDir, attackerStiff, hitBack);		
			mStatus = STATUS.BE_ATTACK;
			
			FaceTo(-attackDir);
			
			OnPlayBeAttack(attackDir, attackerStiff, hitBack);
		}
		
		protected virtual void OnPlayBeAttack(Vector3 attackDir, float attackerStiff, float hitBack)
		{
		}
		
		public virtual void PlayDie()
		{
			// Only the first call acts, because afterwards the status is DIE and IsAlive is false.
			// It also destroys the object in mAnimation.controller and clears that field.
			if( IsAlive() )
			{
				mController.PlayDie();
				mStatus = STATUS.DIE;
				GameObject.Destroy(mAnimation.controller);
				mAnimation.controller = null;
				OnPlayDie();
			}
			
		}
		
		protected virtual void OnPlayDie()
		{
		}
		
		public virtual void Move()
		{
			if( mStatus == STATUS.RUN )
			{
				// move
				float dt = Time.deltaTime;
				
				// With dt 0.02, velocityMove 4 and Gravity 10 the motion is 0.08 forward and 0.2
				// down this frame; gravity applies only while running.
				Vector3 motion = GetGameObject().transform.forward.normalized * dt * velocityMove;
				
				motion.y -= (Gravity*dt);
				
				mController.Move(motion);
				
				OnMove();
			}
		}
		
		protected virtual void OnMove()
		{
		}
		
		private void AttackHit()
		{
			Dictionary<int, FTCharacter> list = GetAllCharacters();
			foreach( KeyValuePair<int, FTCharacter> pair in list )
			{
				FTCharacter c = pair.Value;
				if(c.Equals(this))
					continue;
				
				// new
				Vector3 attackDirR	= c.GetGameObject().transform.position - GetGameObject().transform.position;
				// cos is the dot product of the facing and the unit direction to the target, and
				// is non-negative for targets in the front half.
				float cos = Vector3.Dot(GetGameObject().transform.forward.normalized, attackDirR.normalized);
				
				// 是否有效攻击
				if( IsAttackableTo(c) )
				{
					// 范围
					if( (attackDirR.magnitude < radiusAttack && cos >= 0) || (attackDirR.magnitude < radiusAttack/2 && cos < 0) )
					{
						// Front-half targets are hit within radiusAttack and rear-half ones only
						// within half of it: with radiusAttack 2, a target 1.5 ahead is hit, 1.5
						// behind is not, and 0.8 behind is.
						Damage(c, attackDirR);
					}
				}
			}
		}
		
		private void Damage(FTCharacter target, Vector3 dir)
		{
		}
		
		public FTCharacter()
		{
		}
		
		/// <summary>
		/// Adds path-seeking and simple path-smoothing components to a loaded object.
		/// </summary>
		public static void LoadProcess(GameObject obj)
		{
			// path smooth script
			obj.AddComponent<Seeker>();
			
			obj.AddComponent<SimpleSmoothModifier>().smoothType = SimpleSmoothModifier.SmoothType.Simple;
		}
	}
}
