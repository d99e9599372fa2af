/*
 * Drives a character's legacy Animation component and its CharacterController from per-clip
 * tables. Each frame it walks actionMoveInfo to push the body while a clip's normalized time is
 * inside a move window. It also walks effectInfo to spawn each effect once its start time has
 * passed. Play clears the spawned flags, so a replay spawns the effects again. Animation events
 * added with SetAnimationEvent call OnPlayTo on this object, which forwards the integer id to the
 * single delegate set by SetOnPlayToDelegate.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FTCharacterController : MonoBehaviour 
{
	/// <summary>
	/// Member names double as clip names through ToString, so clips must be named exactly like
	/// them, for example "attack_1"; skill clips are found by "skill_" plus a number instead.
	/// </summary>
	public enum ANIM_CLIP
	{
		idle_stand = 0,
		idle_battle,
		walk,
		run,
		be_attack,
		die,
		attack_1,
		attack_2,
		attack_3,
		hit_fly,
		stand_up,
		skill_base = 1000,
		skill_max = 1999,
		count = 2000,
	};
	
	public delegate void DelegateOnPlayTo(int id);
	
	protected CharacterController mCharacterController;
	protected DelegateOnPlayTo mDelegateOnPlayTo;
	
	public FallenTitan.FTCharacter character;
	
	/// <summary>
	/// Both tables are keyed by clip name and filled by the owning FTCharacter's setup; a clip with
	/// no entry gets no movement or effects.
	/// </summary>
	public Dictionary<string, List<FallenTitan.FTSkillConfig.ActionMove>> actionMoveInfo = new Dictionary<string, List<FallenTitan.FTSkillConfig.ActionMove>>();
	public Dictionary<string, List<FallenTitan.FTSkillConfig.Effect>> effectInfo = new Dictionary<string, List<FallenTitan.FTSkillConfig.Effect>>();
	
	private void Start () 
	{
		OnStart();
	}
	
	private void Update () 
	{
		OnUpdate();
	}
	
	
	/// <summary>
	/// Every clip first gets ClampForever so one-shot clips hold their last frame, then the four
	/// idle and movement clips are switched to Loop; SetClipWrapMode skips clips that don't exist.
	/// Reset then starts idle_battle.
	/// </summary>
	public virtual void OnStart()
	{
		mCharacterController = gameObject.GetComponent<CharacterController>();
		
		foreach( AnimationState state in animation )
		{
			state.wrapMode = WrapMode.ClampForever;
		}
		
		// loop animation
		SetClipWrapMode(ANIM_CLIP.idle_stand, WrapMode.Loop);
		SetClipWrapMode(ANIM_CLIP.idle_battle, WrapMode.Loop);
		SetClipWrapMode(ANIM_CLIP.walk, WrapMode.Loop);
		SetClipWrapMode(ANIM_CLIP.run, WrapMode.Loop);
		
		Reset();
	}
	
	public virtual void OnUpdate()
	{
		// 攻击动作刚体移动
		foreach( KeyValuePair<string, List<FallenTitan.FTSkillConfig.ActionMove>> pair in actionMoveInfo )
		{
			if( animation != null )
			{
				AnimationState state = animation[pair.Key];
				if( state != null && animation.IsPlaying(state.name) )
				{
					foreach( FallenTitan.FTSkillConfig.ActionMove move in pair.Value )
					{
						// Windows are half-open, so begin 0 and end 0.08 covers the first 8% of
						// the clip; the break means only the first window containing the current
						// time moves the body.
						if( state.normalizedTime >= move.begin && state.normalizedTime < move.end )
						{
							if( move.useDir == FallenTitan.FTSkillConfig.ActionMove.Dir.UseDir )
							{
								// UseDir moves along the stored direction without normalizing it,
								// so its length scales the speed; Forward and Backward use the
								// facing instead.
								mCharacterController.Move(move.speed*move.dir*Time.deltaTime);
							}
							else if( move.useDir == FallenTitan.FTSkillConfig.ActionMove.Dir.Forward )
							{
								mCharacterController.Move(move.speed*transform.forward.normalized*Time.deltaTime);
							}
							else if( move.useDir == FallenTitan.FTSkillConfig.ActionMove.Dir.Backward )
							{
								mCharacterController.Move(-move.speed*transform.forward.normalized*Time.deltaTime);
							}
							break;
						}
					}
				}
			}
		}
		
		// 攻击特效
		foreach( KeyValuePair<string, List<FallenTitan.FTSkillConfig.Effect>> pair in effectInfo )
		{
			AnimationState state = animation[pair.Key];
			if( animation != null && state != null && animation.IsPlaying(state.name) )
			{
				for( int i = 0; i < pair.Value.Count; i++ )
				{
					FallenTitan.FTSkillConfig.Effect effect = pair.Value[i];
					
					// The created flag makes each effect spawn once per play; without it an effect
					// would be instantiated on every frame after its begin time.
					if( state.normalizedTime >= effect.begin && !effect.created )
					{
						effect.created = true;
						
						GameObject e = Instantiate(effect.asset) as GameObject;
						e.name = effect.name;
						// Assigning the parent keeps the world rotation and rewrites the local
						// one, so the prefab's own rotation is saved first and restored as the
						// rotation relative to the character.
						Quaternion rot = e.transform.localRotation;
						e.transform.parent = transform;
						ZalveFen.GTSceneManager.SetLayerRecursively(e, gameObject.layer);
						e.transform.localPosition = effect.position;
						e.transform.localRotation = rot;
						
						//特效脱离人物Update坐标系统
						if( effect.separate )
						{
							// Unparenting after placement leaves the effect at its spawn point in
							// world space instead of following the character.
							e.transform.parent = null;
						}
						
						// life
						GTEffectLife life = e.AddComponent<GTEffectLife>();
						life.lifeTime = effect.life;
					}
				}
			}
		}
	}
	
	protected virtual bool Play(string anim, PlayMode mode)
	{
		// Resetting created before playing lets this clip's effects fire again on every new play.
		if( effectInfo.ContainsKey(anim) )
		{
			List<FallenTitan.FTSkillConfig.Effect> effects = effectInfo[anim];
			
			for( int j = 0; j < effects.Count; j++ )
			{
				FallenTitan.FTSkillConfig.Effect effect = effects[j];
				effect.created = false;
			}
		}
		
		return gameObject.animation.Play(anim, mode);
	}
	
	public virtual void PlayRun()
	{
		// CrossFade blends over 0.2 seconds here; PlayIdle uses the library's default fade length.
		animation.CrossFade(GetClipName(ANIM_CLIP.run),0.2f);
	}
	
	public virtual void PlayIdle()
	{
		animation.CrossFade(GetClipName(ANIM_CLIP.idle_battle));
	}
	
	public virtual void PlayStandUp()
	{
		Play(GetClipName(ANIM_CLIP.stand_up), PlayMode.StopAll);
	}
		
	public virtual void PlayAttack()
	{
		Play(GetClipName(ANIM_CLIP.attack_1), PlayMode.StopAll);
	}
	
	public virtual void PlayAttack2()
	{
		Play(GetClipName(ANIM_CLIP.attack_2), PlayMode.StopAll);
	}
	
	public virtual void PlayAttack3()
	{
		Play(GetClipName(ANIM_CLIP.attack_3), PlayMode.StopAll);
	}
	
	public virtual void PlaySkill(int id)
	{
		// With no clip by that name the call returns without playing anything.
		if( animation["skill_"+id] != null )
		{
			Play("skill_"+id, PlayMode.StopAll);
		}
	}
	
	public virtual void PlayBeAttack(Vector3 attackDir, float stiff, float hitBack)
	{
		// stiff和speed都增减范围都为0.6-1.4
		AnimationState state = animation[GetClipName(ANIM_CLIP.be_attack)];
		// Speed becomes length divided by stiff, so the clip lasts stiff seconds: a 0.8 s clip
		// with stiff 1.6 plays at 0.5 and takes 1.6 s.
		state.speed = state.length / stiff;
		
		// Requires a "be_attack" entry in actionMoveInfo; its first window is rewritten in place
		// to carry the knockback direction and speed.
		FallenTitan.FTSkillConfig.ActionMove move = actionMoveInfo[GetClipName(ANIM_CLIP.be_attack)][0];
		move.useDir = FallenTitan.FTSkillConfig.ActionMove.Dir.UseDir;
		move.dir = attackDir;
		move.speed = hitBack;
		
		// Stop rewinds every state, so a hit that lands while be_attack is already playing
		// restarts the clip from its start.
		animation.Stop();
		Play(GetClipName(ANIM_CLIP.be_attack), PlayMode.StopAll);
	}
	
	public virtual void PlayDie()
	{
		Play(GetClipName(ANIM_CLIP.die), PlayMode.StopAll);
	}
	
	public virtual void Stiff()
	{
		// Speed 0 freezes the hit reaction on its current frame until something plays again or
		// resets the speed.
		animation[GetClipName(ANIM_CLIP.be_attack)].speed = 0;
	}
	
	public virtual void Move(Vector3 motion)
	{
		// move
		mCharacterController.Move(motion);
	}
	//正在攻击中
	public bool IsAttacking()
	{
		// The controller counts as attacking while any of the three combo clips, or any clip whose
		// name starts with "skill_", is playing.
		bool attacking = animation.IsPlaying(GetClipName(ANIM_CLIP.attack_1)) ||
						animation.IsPlaying(GetClipName(ANIM_CLIP.attack_2)) ||
						animation.IsPlaying(GetClipName(ANIM_CLIP.attack_3));
		
		if( !attacking )
		{
			foreach( AnimationState state in animation )
			{
				if( state.name.StartsWith("skill_") )
				{
					if( animation.IsPlaying(state.name) )
					{
						attacking = true;
						break;
					}
				}
			}
		}
		
		return attacking;
	}
	
	public void Reset()
	{
		animation.Stop();
		animation.Play(GetClipName(ANIM_CLIP.idle_battle));
	}
	
	public AnimationClip GetAnimationClip(ANIM_CLIP clip)
	{
		return GetAnimationClip(clip.ToString());
	}
	
	public AnimationClip GetAnimationClip(string clip)
	{
		if( animation != null )
		{
			return animation.GetClip(clip);
		}
		
		return null;
	}
	
	public void SetClipSpeed(ANIM_CLIP clip, float speed)
	{
		animation[clip.ToString()].speed = speed;
	}
	
	public void SetOnPlayToDelegate(DelegateOnPlayTo del)
	{
		mDelegateOnPlayTo = del;
	}
	
	public void SetAnimationEvent(float time, ANIM_CLIP clip, int id)
	{
		SetAnimationEvent(time, clip.ToString(), id);
	}
	
	public void SetAnimationEvent(float time, string clip, int id)
	{
		// The event is added to the clip asset itself, and each call adds another one, so
		// registering the same event twice fires it twice. RequireReceiver makes a missing
		// OnPlayTo receiver an error, and the stored GameObject lets the receiver tell its own
		// events apart.
		AnimationEvent eve = new AnimationEvent();
		eve.time = time;
		eve.messageOptions = SendMessageOptions.RequireReceiver;
		eve.functionName = "OnPlayTo";
		eve.intParameter = id;
		eve.objectReferenceParameter = this.gameObject;
		
		animation[clip].clip.AddEvent(eve);
	}
	
	private void OnPlayTo(AnimationEvent eve)
	{
		// Events whose object parameter is a different GameObject, such as ones another character
		// added to the same clip, are dropped here.
		if( mDelegateOnPlayTo != null && eve.objectReferenceParameter == (UnityEngine.Object)gameObject )
		{
			mDelegateOnPlayTo(eve.intParameter);
		}
	}
	
	private string GetClipName(ANIM_CLIP clip)
	{
		return clip.ToString();
	}
	
	private void SetClipWrapMode(ANIM_CLIP clip, WrapMode mode)
	{
		if( animation[clip.ToString()] != null )
		{
			animation[clip.ToString()].wrapMode = mode;
		}
	}
	
	public IEnumerator LoadEffects()
	{
		// Loads each effect prefab by its name one after another, waiting for each load; an effect
		// needs its asset before OnUpdate can instantiate it.
		foreach( KeyValuePair<string, List<FallenTitan.FTSkillConfig.Effect>> pair in effectInfo )
		{
			for( int i = 0; i < pair.Value.Count; i++ )
			{
				FallenTitan.FTSkillConfig.Effect e = pair.Value[i];
				
				ZalveFen.GTResourceManager.ObjectHolder holder = new ZalveFen.GTResourceManager.ObjectHolder();
				yield return StartCoroutine(ZalveFen.GTResourceManager.ResourcesLoadAsync(holder, e.name, typeof(GameObject), true, null));
				e.asset = holder.obj as GameObject;
			}
		}
	}
	
	void OnDestroy()
	{
		effectInfo.Clear();
	}
}
