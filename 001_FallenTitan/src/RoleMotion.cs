/*
 * Models one character motion as a State. MotionAnim either plays an animation clip or keeps a
 * virtual clock, and RoleMotion uses that clock to fire timed callbacks, move the character and
 * decide what a player command leads to. Callbacks live in a dictionary keyed by hash and are
 * removed lazily: unregisterEvent only queues keys, and the next update deletes them before firing
 * anything. Movement comes from a per-sample speed table, a fixed speed with optional
 * acceleration, a timed start/stop window or command-driven start/stop. A command can switch
 * motion at once, play a skill, or cache a motion that starts at a set time or when the owning
 * machine finds this motion finished.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Gives a single time, length and loop view over either a Unity AnimationState or a manually
/// advanced timer.
/// </summary>
internal class MotionAnim
{
	private string m_ClipName;

	private Animation m_Animation;

	private AnimationState m_AnimState;

	private float m_Time;

	private float m_AnimTime;

	private float m_Speed = 1f;

	private float m_CrossTime = 0.1f;

	public MotionAnim( MotionInfo info, Character ch, float crossTime )
	{
		if ( info.isAnimClip )
		{
			m_ClipName = info.name;
			m_Animation = ch.bodyObj.animation;
			// If the clip is not found, m_AnimState stays null and isAnimClip is false. The motion
			// then runs on the timer with m_AnimTime left at 0, which makes loop return true.
			m_AnimState = m_Animation[ m_ClipName ];
			if ( m_AnimState != null )
			{
				if ( info.loop )
				{
					m_AnimState.wrapMode = WrapMode.Loop;
				}
				else
				{
					m_AnimState.wrapMode = WrapMode.ClampForever;
				}
			}
			m_CrossTime = crossTime;
		}
		else
		{
			m_AnimTime = info.viturlTime;
		}
	}

	private bool isAnimClip
	{
		get
		{
			return m_AnimState != null;
		}
	}

	public void motionBegin()
	{
		if ( isAnimClip )
		{
			// A cross time of 0 plays the clip instantly; otherwise it cross-fades over
			// m_CrossTime. In both cases the state time is reset to 0.
			if ( m_CrossTime == 0 )
			{
				m_Animation.Play( m_ClipName );
			}
			else
			{
				m_Animation.CrossFade( m_ClipName, m_CrossTime );
			}
			m_AnimState.time = 0f;
		}
		m_Time = 0f;
	}

	public void motionEnd()
	{
		m_Time = 0f;
	}

	public float time
	{
		get
		{
			if ( isAnimClip )
			{
				return m_AnimState.time;
			}
			return m_Time;
		}
	}

	/// <summary>
	/// Only the timer advances here, scaled by m_Speed; for clips the time getter reads the
	/// AnimationState instead.
	/// </summary>
	public void motionUpdate()
	{
		m_Time += Time.deltaTime * m_Speed;
	}

	public void setSpeed( float speed )
	{
		m_Speed = speed;
		if ( isAnimClip )
		{
			Helper.setAnimSpeed( m_AnimState, speed );
		}
	}

	public bool loop
	{
		get
		{
			if ( !isAnimClip )
			{
				if ( m_AnimTime == 0 )
				{
					return true;
				}
				return false;
			}
			return m_AnimState.wrapMode == WrapMode.Loop;
		}
	}

	/// <summary>
	/// A non-looping clip reports its clip length. A looping clip, whose m_AnimTime is never set,
	/// and a zero virtual time both return 99999. Other virtual motions return their virtual time.
	/// </summary>
	public float length
	{
		get
		{
			if ( isAnimClip && !loop )
			{
				return m_AnimState.length;
			}
			if ( m_AnimTime == 0 )
			{
				return 99999;
			}
			return m_AnimTime;
		}
	}
}

public class RoleMotion : State
{
	public class FrameOffsetInfo
	{
		public float time;

		public Vector3 speed = Vector3.zero;

		public FrameOffsetInfo( float t, Vector3 s )
		{
			time = t;
			speed = s;
		}
	}

	public enum MoveType
	{
		MT_NoMove,
		MT_MoveAlways,
		MT_MoveAuto,
		MT_MoveByCommand
	}

	private class CallBackInfo
	{
		public float time;

		public MotionEventDelegate del;
	}

	/// <summary>
	/// Accumulates deltaTime so that event callbacks are checked in batches no more than once every
	/// 0.03 seconds.
	/// </summary>
	private float currentUpdateTime = 0f;

	private int m_OffsetIndex;

	private AudioClip m_AudioClip;

	private MotionAnim m_Anim;

	private Character m_Charcter;

	private bool m_IsMoving;

	private Dictionary<int, CallBackInfo> m_EventDelegates;

	private Vector3 m_MoveSpeed;

	private float m_LastFrameTime;

	private RoleMotionType m_ComboMotion;

	private bool m_TurnAbel;

	private MoveType m_MoveType;

	private List<FrameOffsetInfo> m_OffsetInfo = new List<FrameOffsetInfo>();

	/// <summary>
	/// Keys queued by unregisterEvent. They are removed at the start of update, because callbacks
	/// call unregisterEvent while update is enumerating m_EventDelegates, and a dictionary cannot
	/// change during enumeration.
	/// </summary>
	private List<int> m_UnregisterEventKey;

	private Dictionary<CharacterCommand, List<RoleNextMotion>> m_ChangeAbleMotions = new Dictionary<CharacterCommand, List<RoleNextMotion>>();

	/// <summary>
	/// The motion queued by a cached command transition, or RMT_None when nothing is pending; while
	/// it is set, commandToNextMotion accepts no further commands.
	/// </summary>
	private RoleMotionType m_TempNextCacheMotion;

	private Vector3 m_Acceleration = Vector3.zero;

	private float m_BeginMoveTime;

	private float m_EndMoveTime;

	private bool m_HideWeapon;

	/// <summary>
	/// m_TmpSpeed and m_TmpAcceleration are overrides set by setTempSpeed, with
	/// Helper.p_SpacailVector3 meaning unset; end resets both.
	/// </summary>
	private Vector3 m_TmpSpeed = Helper.p_SpacailVector3;

	private Vector3 m_TmpAcceleration = Helper.p_SpacailVector3;

	private float m_CacheTime = -1f;

	public RoleMotion( RoleMotionType type, Character charcter, string clipName, RoleMotionType comboMotion, MotionInfo info ) : base( ( int )type )
	{
		m_IsMoving = false;
		m_Charcter = charcter;
		// m_Anim must exist before the registerEvent calls below, because registerEvent returns
		// false while it is null.
		m_Anim = new MotionAnim( info, charcter, info.crossTime );
		m_LastFrameTime = 0f;
		m_ComboMotion = comboMotion;
		m_IsMoving = false;
		m_UnregisterEventKey = new List<int>( );
		m_EventDelegates = new Dictionary<int, CallBackInfo>( );
		m_HideWeapon = info.hideWeapon;
		// A non-empty per-sample speed table always moves. Otherwise endMoveTime picks the mode:
		// -1 moves always, -2 moves by command, a positive value moves between startMoveTime and
		// endMoveTime through moveStart and moveEnd events, and any other value does not move.
		if ( info.animMoveInfo.Count == 0 )
		{
			if ( info.endMoveTime == -1 )
			{
				m_MoveSpeed = info.speed;
				m_MoveType = MoveType.MT_MoveAlways;
			}
			else if ( info.endMoveTime == -2 )
			{
				m_MoveType = MoveType.MT_MoveByCommand;
			}
			else if ( info.endMoveTime > 0 )
			{
				m_BeginMoveTime = info.startMoveTime;
				m_EndMoveTime = info.endMoveTime;
				registerEvent( m_BeginMoveTime, moveStart );
				registerEvent( m_EndMoveTime, moveEnd );
				m_MoveType = MoveType.MT_MoveAuto;
			}
			else
			{
				m_MoveType = MoveType.MT_NoMove;
			}
			if ( m_MoveType != MoveType.MT_NoMove )
			{
				m_MoveSpeed = info.speed;
				m_Acceleration = info.acceleration;
			}
		}
		else
		{
			m_OffsetInfo = info.animMoveInfo;
			m_MoveType = MoveType.MT_MoveAlways;
			m_MoveSpeed = Vector3.zero;
			m_Acceleration = Vector3.zero;
		}
		m_TurnAbel = info.turnAbel;
		// Auto-aim is registered only for the local player, at info.aimedTime.
		if ( m_Charcter == FallenTitan.FTPlayerLocal.Instance( ) )
		{
			if ( info.autoAimed )
			{
				registerEvent( info.aimedTime, aimed );
			}
		}
		// The audio clip loads asynchronously, and begin plays it only once m_AudioClip is set, so
		// a begin before loading finishes is silent.
		if ( !string.IsNullOrEmpty( info.audio ) )
		{
			FTSceneManager.GetManager( ).StartCoroutine( loadAudio( info.audio ) );
		}
	}

	/// <summary>
	/// Types whose integer value lies between 1 and 7 inclusive are scaled by the character's
	/// moveSpeed in getSpeedScale.
	/// </summary>
	public static bool isMoveMotion( RoleMotionType motion )
	{
		return ( int )motion >= 1 && ( int )motion <= 7;
	}

	/// <summary>
	/// Scans all characters through checkNearlyRole, collecting the best target in the Holder. If
	/// one is found, it is locked and the character faces it horizontally with y zeroed; otherwise
	/// the character faces the joystick direction if the stick is pushed.
	/// </summary>
	private void aimed( RoleMotionType motion, float time )
	{
		Character.Holder h = new Character.Holder( );
		Vector3 dir = FallenTitan.FTJoyStick.GetJoyStick( ).getJoyStickDir( );
		FallenTitan.FTCharacterManager.GetManager( ).foreachCharacter( checkNearlyRole, h );
		if ( h.ch != null )
		{
			Character ch = h.ch;
			FallenTitan.FTPlayerLocal.Instance( ).lockCharacter( ch );
			Vector3 suggestDir = ch.pos - m_Charcter.pos;
			m_Charcter.dir = new Vector3( suggestDir.x, 0, suggestDir.z );
		}
		else if ( dir != Vector3.zero )
		{
			m_Charcter.dir = dir;
		}
	}

	public RoleMotionType combleMotion( )
	{
		return m_ComboMotion;
	}

	public MoveType moveType
	{
		get
		{
			return m_MoveType;
		}
	}

	/// <summary>
	/// Returns RMT_None with suc false while a cached motion is pending. Transitions for the
	/// command are checked in insertion order, and the first one whose condition holds and whose
	/// time window contains the clock wins. A skill transition returns RMT_None with suc taken from
	/// playSkill.
	/// </summary>
	public RoleMotionType commandToNextMotion( CharacterCommand command, out bool suc )
	{
		suc = false;
		RoleMotionType type = RoleMotionType.RMT_None;
		if ( m_TempNextCacheMotion != type )
		{
			return type;
		}
		if ( m_Anim == null )
		{
			return type;
		}
		List<RoleNextMotion> list = null;
		if ( !m_ChangeAbleMotions.TryGetValue( command, out list ) )
		{
			return type;
		}
		foreach ( RoleNextMotion motion in list )
		{
			if ( motion.fillCondition( m_Charcter ) == false )
			{
				continue;
			}
			// If both bounds are 0, the transition is open at any time; otherwise the time must be
			// at least L and at most R, where an R of 0 leaves the window open-ended. For example,
			// L = 0.2 and R = 0 at time 0.5 is accepted.
			if ( ( motion.changeAbelR( ) == 0 && motion.changeAbelL( ) == 0 ) || ( m_Anim.time >= motion.changeAbelL( ) && ( m_Anim.time <= motion.changeAbelR( ) || motion.changeAbelR( ) == 0 ) ) )
			{
				if ( motion.isMotion( ) )
				{
					RoleMotionType nextType = motion.motionType( );
					if ( motion.isCache == false )
					{
						suc = true;
						return nextType;
					}
					else
					{
						// A cached transition sets suc but keeps looping and returns RMT_None.
						// Because m_TempNextCacheMotion is now set, this check skips every later
						// cached entry.
						if ( m_TempNextCacheMotion != type )
						{
							continue;
						}
						// A deadline that has already passed skips the entry.
						if ( motion.cacheTime != -1 && m_Anim.time >= motion.cacheTime )
						{
							continue;
						}
						// With a deadline, onCacheTime starts the motion at cacheTime. Without
						// one, the motion waits until MotionMachine.update reads cacheMotion after
						// this motion ends.
						if ( motion.cacheTime != -1 )
						{
							m_CacheTime = motion.cacheTime;
							registerEvent( motion.cacheTime, onCacheTime );
							m_TempNextCacheMotion = nextType;
							suc = true;
						}
						else
						{
							m_TempNextCacheMotion = nextType;
							suc = true;
						}
					}
				}
				else
				{
					suc = m_Charcter.playSkill( motion.skill );
					return type;
				}
			}
		}
		return type;
	}

	/// <summary>
	/// Switches the character to the cached motion, then clears the cache and queues this
	/// callback's own removal.
	/// </summary>
	private void onCacheTime( RoleMotionType motion, float time )
	{
		m_Charcter.getAnim( ).gotoMotion( m_TempNextCacheMotion );
		m_TempNextCacheMotion = RoleMotionType.RMT_None;
		m_CacheTime = -1;
		unregisterEvent( time, onCacheTime );
	}

	/// <summary>
	/// Runs in a fixed order: purge queued event keys, advance the clock, fire due events, step the
	/// speed table, then move the character.
	/// </summary>
	public override void update( )
	{
		if ( m_UnregisterEventKey.Count != 0 )
		{
			for ( int i = 0; i != m_UnregisterEventKey.Count; i++ )
			{
				m_EventDelegates.Remove( m_UnregisterEventKey[ i ] );
			}
			m_UnregisterEventKey.Clear( );
		}
		if ( m_Anim == null )
		{
			return;
		}
		m_Anim.motionUpdate( );
		currentUpdateTime += Time.deltaTime;
		if ( currentUpdateTime >= 0.03f )
		{
			Dictionary<int, CallBackInfo>.ValueCollection col = m_EventDelegates.Values;
			Dictionary<int, CallBackInfo>.ValueCollection.Enumerator e = col.GetEnumerator( );
			for ( int i = 0; i != col.Count; i++ )
			{
				e.MoveNext( );
				CallBackInfo info = e.Current;
				// An event fires when its time lies between the previous batch time and the
				// current time, both inclusive, and never while the clock reads 0. For example,
				// with the last batch at 0.30, the clock at 0.34 and an event at 0.32, the event
				// fires. Times -1 and -2 get special handling in end.
				if ( info.time >= m_LastFrameTime && info.time <= m_Anim.time && m_Anim.time != 0 )
				{
					info.del( ( RoleMotionType )getType( ), info.time );
				}
			}
			m_LastFrameTime = m_Anim.time;
			currentUpdateTime = 0f;
		}
		if ( m_OffsetInfo.Count != 0 )
		{
			if ( m_OffsetIndex < m_OffsetInfo.Count )
			{
				// The clock is divided by ZalveFen.GTResourceManager.p_AnimSpeedUp. While it has
				// reached the current entry's time, the index steps forward and takes that entry's
				// speed, stopping at the last entry.
				while ( ( m_Anim.time / ZalveFen.GTResourceManager.p_AnimSpeedUp ) >= m_OffsetInfo[ m_OffsetIndex ].time )
				{
					if ( m_OffsetIndex < m_OffsetInfo.Count - 1 )
					{
						m_OffsetIndex++;
						m_MoveSpeed = m_OffsetInfo[ m_OffsetIndex ].speed;
					}
					else
					{
						break;
					}
				}
			}
		}
		if ( !m_Charcter.hasBodyState( BodyState.BS_NoMove ) && m_MoveType != MoveType.MT_NoMove )
		{
			// MT_MoveAlways moves regardless of m_IsMoving, while the other moving types need the
			// flag that moveStart or beginMoveByCommand sets.
			if ( m_IsMoving || m_MoveType == MoveType.MT_MoveAlways )
			{
				if ( m_Anim != null )
				{
					float moveSpeed = getSpeedScale( );
					Vector3 initSpeed = m_TmpSpeed != Helper.p_SpacailVector3 ? m_TmpSpeed : m_MoveSpeed;
					Vector3 accel = m_TmpAcceleration != Helper.p_SpacailVector3 ? m_TmpAcceleration : m_Acceleration;
					Vector3 v = Vector3.zero;
					if ( accel == Vector3.zero )
					{
						v = initSpeed;
					}
					else
					{
						// Temporary overrides win over the configured values. Velocity is the
						// initial speed plus acceleration times the clock divided by the scale,
						// and it is then multiplied by deltaTime and the scale. For example,
						// initial speed (0, 0, 2), no acceleration, scale 1.5 and deltaTime 0.02
						// translate by (0, 0, 0.06).
						float time = m_Anim.time / moveSpeed;
						v = initSpeed + time * accel;
					}
					Vector3 speed = v * Time.deltaTime * moveSpeed;
					m_Charcter.translate( speed );
				}
			}
		}
	}

	/// <summary>
	/// Move-type motions, and looping motions that move always or by command, use the character's
	/// moveSpeed; every other motion uses motionSpeed.
	/// </summary>
	private float getSpeedScale( )
	{
		float temp;
		if ( isMoveMotion( ( RoleMotionType )getType( ) ) )
		{
			temp = m_Charcter.moveSpeed;
		}
		else if ( m_Anim.loop && ( m_MoveType == MoveType.MT_MoveAlways || m_MoveType == MoveType.MT_MoveByCommand ) )
		{
			temp = m_Charcter.moveSpeed;
		}
		else
		{
			temp = m_Charcter.motionSpeed;
		}
		return temp;
	}

	/// <summary>
	/// Restarts the clock and the event window and hides the weapon for players. It also restarts
	/// the speed table at entry 0. For the local player it turns toward the joystick and, if the
	/// stick is pushed, starts command-driven movement. Finally it plays the audio if it has
	/// loaded.
	/// </summary>
	public override void begin( )
	{
		m_Anim.motionBegin( );
		m_LastFrameTime = 0;
		if ( m_HideWeapon )
		{
			if ( m_Charcter.type == CharacterType.CT_Player )
			{
				Player ply = m_Charcter as Player;
				ply.setWeaponVisible( false );
			}
		}
		if ( m_OffsetInfo.Count != 0 )
		{
			m_OffsetIndex = 0;
			m_MoveSpeed = m_OffsetInfo[ m_OffsetIndex ].speed;
		}
		if ( m_Charcter == FallenTitan.FTPlayerLocal.Instance( ) )
		{
			Vector3 dir = FallenTitan.FTJoyStick.GetJoyStick( ).getJoyStickDir( );
			if ( dir != Vector3.zero )
			{
				m_Charcter.dir = dir;
			}
			if ( dir != Vector3.zero && m_MoveType == MoveType.MT_MoveByCommand )
			{
				beginMoveByCommand( );
			}
		}
		if ( m_AudioClip != null )
		{
			AudioManager.singleton( ).play3DEff( m_AudioClip, m_Charcter.obj, 10f );
		}
	}

	private IEnumerator loadAudio( string audioName )
	{
		string filaPath = "audio/motion/" + audioName + ".mp3";

		ZalveFen.GTResourceManager.ObjectHolder audioClipHolder = new ZalveFen.GTResourceManager.ObjectHolder( );
		yield return FTSceneManager.GetManager( ).StartCoroutine( ZalveFen.GTResourceManager.ResourcesLoadAsync( audioClipHolder, filaPath, typeof ( AudioClip ), true, null ) );

		if ( audioClipHolder.obj == null )
		{
			Helper.LogError( "SkillAudioPlug loadAudio error!load audio file failed,audioPath=" + filaPath );
			yield break;
		}
		m_AudioClip = audioClipHolder.obj as AudioClip;
	}

	/// <summary>
	/// Callback for foreachCharacter. A candidate must be another character with a different
	/// standPoint, without BS_Unmatched, and within 10 units. An empty holder takes the first
	/// candidate. Otherwise a higher type priority replaces the holder and a lower one is ignored,
	/// while an equal priority is settled by the smaller angle to the pushed joystick or, with no
	/// stick input, by the shorter distance.
	/// </summary>
	private void checkNearlyRole( Character ch, System.Object userData )
	{
		if ( ch == null || m_Charcter == null )
		{
			return;
		}
		if ( ch == m_Charcter )
		{
			return;
		}
		if ( ch.standPoint == m_Charcter.standPoint )
		{
			return;
		}
		if ( ch.hasBodyState( BodyState.BS_Unmatched ) )
		{
			return;
		}
		Vector3 closeToMe = ch.pos - m_Charcter.pos;
		float closeToMeDist = closeToMe.magnitude;
		if ( closeToMeDist > 10f )
		{
			return;
		}
		Character curMinimalCharacter = null;
		Character.Holder holder = userData as Character.Holder;
		if ( holder.ch != null )
		{
			curMinimalCharacter = holder.ch;
			int res = isTypeFirst( ch.type, curMinimalCharacter.type );
			if ( res > 0 )
			{
				holder.ch = ch;
				return;
			}
			else if ( res < 0 )
			{
				return;
			}
			Vector3 lockCharacter = curMinimalCharacter.pos - m_Charcter.pos;
			Vector3 dir = FallenTitan.FTJoyStick.GetJoyStick( ).getJoyStickDir( );
			if ( dir != Vector3.zero )
			{
				Vector3 currentCharacter = ch.pos - m_Charcter.pos;
				float lockAngle = Vector3.Angle( lockCharacter, dir );
				float currentAngle = Vector3.Angle( currentCharacter, dir );
				if ( currentAngle < lockAngle )
				{
					holder.ch = ch;
				}
			}
			else
			{
				float temp = lockCharacter.magnitude;
				if ( closeToMeDist < temp )
				{
					holder.ch = ch;
				}
			}
		}
		else
		{
			holder.ch = ch;
		}
	}

	/// <summary>
	/// Ranks Player 50, Monster and Machine 45, Obstacles 35 and any other type 0, and returns the
	/// sign of the comparison. For example, Monster against Machine gives 0, so angle or distance
	/// decides.
	/// </summary>
	private int isTypeFirst( CharacterType type1, CharacterType type2 )
	{
		int value1 = 0;
		int value2 = 0;
		switch ( type1 )
		{
			case CharacterType.CT_Player:
				{
					value1 = 50;
					break;
				}
			case CharacterType.CT_Monster:
				{
					value1 = 45;
					break;
				}
			case CharacterType.CT_Machine:
				{
					value1 = 45;
					break;
				}
			case CharacterType.CT_Obstacles:
				{
					value1 = 35;
					break;
				}
			default:
				{
					break;
				}
		}
		switch ( type2 )
		{
			case CharacterType.CT_Player:
				{
					value2 = 50;
					break;
				}
			case CharacterType.CT_Monster:
				{
					value2 = 45;
					break;
				}
			case CharacterType.CT_Machine:
				{
					value2 = 45;
					break;
				}
			case CharacterType.CT_Obstacles:
				{
					value2 = 35;
					break;
				}
			default:
				{
					break;
				}
		}

		if ( value1 == value2 )
		{
			return 0;
		}
		else if ( value1 > value2 )
		{
			return 1;
		}
		return -1;
	}

	/// <summary>
	/// Stops movement, clears the temporary overrides and drops any pending cached motion along
	/// with its queued event. It then restores the weapon. Callbacks registered at -1 fire
	/// unconditionally, and those at -2 fire only if the motion has finished; the clock is reset
	/// last.
	/// </summary>
	public override void end( )
	{
		m_IsMoving = false;
		if ( m_TmpSpeed != Helper.p_SpacailVector3 )
		{
			m_TmpSpeed = Helper.p_SpacailVector3;
		}
		if ( m_TmpAcceleration != Helper.p_SpacailVector3 )
		{
			m_TmpAcceleration = Helper.p_SpacailVector3;
		}
		if ( m_TempNextCacheMotion != RoleMotionType.RMT_None )
		{
			m_TempNextCacheMotion = RoleMotionType.RMT_None;
			if ( m_CacheTime != -1 )
			{
				unregisterEvent( m_CacheTime, onCacheTime );
				m_CacheTime = -1;
			}
		}
		if ( m_HideWeapon )
		{
			if ( m_Charcter.type == CharacterType.CT_Player )
			{
				Player ply = m_Charcter as Player;
				ply.setWeaponVisible( true );
			}
		}
		Dictionary<int, CallBackInfo>.ValueCollection col = m_EventDelegates.Values;
		Dictionary<int, CallBackInfo>.ValueCollection.Enumerator e = col.GetEnumerator( );
		for ( int i = 0; i != col.Count; i++ )
		{
			e.MoveNext( );
			CallBackInfo info = e.Current;
			if ( info.time == -1 )
			{
				info.del( ( RoleMotionType )getType( ), info.time );
			}
			else if ( info.time == -2 )
			{
				if ( isEnd( ) )
				{
					info.del( ( RoleMotionType )getType( ), info.time );
				}
			}
		}
		m_Anim.motionEnd( );
	}

	/// <summary>
	/// Transitions are grouped by command in insertion order, which is the priority order
	/// commandToNextMotion uses. For the local player, a Run transition with a nonzero timeL
	/// registers inRunTime at timeL, so a held stick reissues Run once the window opens.
	/// registerEvent turns away duplicates.
	/// </summary>
	public bool addChangeAbelMotion( CharacterCommand command, List<RoleMotionType> type, string skillName, float timeL, float timeR, bool cache, float cacheTime, int needBuff, int withouBuff, int needSkill, int withoutSkill )
	{
		List<RoleNextMotion> list = null;
		if ( !m_ChangeAbleMotions.TryGetValue( command, out list ) )
		{
			list = new List<RoleNextMotion>( );
			m_ChangeAbleMotions.Add( command, list );
		}
		RoleNextMotion change = new RoleNextMotion( command, type, skillName, timeL, timeR, cache, cacheTime, needBuff, withouBuff, needSkill, withoutSkill );
		list.Add( change );
		if ( m_Charcter == FallenTitan.FTPlayerLocal.Instance( ) && command == CharacterCommand.CC_Run && timeL != 0 )
		{
			registerEvent( timeL, inRunTime );
		}
		return true;
	}

	private void inRunTime( RoleMotionType motion, float time )
	{
		Vector3 dir = FallenTitan.FTJoyStick.GetJoyStick( ).getJoyStickDir( );
		if ( dir != Vector3.zero )
		{
			m_Charcter.exeCommand( CharacterCommand.CC_Run );
		}
	}

	/// <summary>
	/// A null animation counts as ended and a looping one never ends; otherwise the motion ends
	/// once the clock reaches the length.
	/// </summary>
	public bool isEnd( )
	{
		if ( m_Anim == null )
		{
			return true;
		}
		if ( m_Anim.loop )
		{
			return false;
		}
		if ( m_Anim.time < m_Anim.length )
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Applies only to MT_MoveByCommand and returns false if movement has already started;
	/// endMoveByCommand mirrors this for stopping.
	/// </summary>
	public bool beginMoveByCommand( )
	{
		if ( m_MoveType != MoveType.MT_MoveByCommand )
		{
			return false;
		}
		if ( m_IsMoving )
		{
			return false;
		}
		m_IsMoving = true;
		return true;
	}

	public bool endMoveByCommand( )
	{
		if ( m_MoveType != MoveType.MT_MoveByCommand )
		{
			return false;
		}
		if ( !m_IsMoving )
		{
			return false;
		}
		m_IsMoving = false;
		return true;
	}

	/// <summary>
	/// An identical time and delegate pair still waiting for removal is first taken off the removal
	/// queue, so re-registering it within the same frame keeps it. A time past the length is
	/// clamped to the length. An exact duplicate returns false.
	/// </summary>
	public bool registerEvent( float time, MotionEventDelegate func )
	{
		List<int> unregister = new List<int>( );
		foreach ( int key in m_UnregisterEventKey )
		{
			if ( m_EventDelegates[ key ].time == time && m_EventDelegates[ key ].del == func )
			{
				unregister.Add( key );
			}
		}
		foreach ( int key in unregister )
		{
			m_UnregisterEventKey.Remove( key );
		}

		if ( m_Anim == null )
		{
			return false;
		}
		if ( m_Anim.length < time )
		{
			Helper.Log( "RoleMotion::registerEvent time length overflow" );
			time = m_Anim.length;
		}
		System.Collections.Generic.Dictionary<int, CallBackInfo>.ValueCollection.Enumerator e = m_EventDelegates.Values.GetEnumerator( );
		while ( e.MoveNext( ) )
		{
			CallBackInfo info = e.Current;
			if ( info.time == time && info.del == func )
			{
				return false;
			}
		}
		CallBackInfo newInfo = new CallBackInfo( );
		newInfo.time = time;
		newInfo.del = func;
		int hash = newInfo.GetHashCode( );
		m_EventDelegates.Add( hash, newInfo );
		return true;
	}

	/// <summary>
	/// Only queues matching keys for removal at the next update, because this is called from
	/// callbacks while update enumerates the dictionary. Returns whether anything matched.
	/// </summary>
	public bool unregisterEvent( float time, MotionEventDelegate func )
	{
		bool success = false;
		foreach ( KeyValuePair<int, CallBackInfo> pair in m_EventDelegates )
		{
			if ( pair.Value.del == func && time == pair.Value.time )
			{
				m_UnregisterEventKey.Add( pair.Key );
				success = true;
			}
		}
		return success;
	}

	public bool turnAbel( )
	{
		return m_TurnAbel;
	}

	public Vector3 moveSpeed( )
	{
		return m_MoveSpeed;
	}

	/// <summary>
	/// Keeps the direction and replaces the magnitude; a zero speed stays zero, since a zero vector
	/// normalizes to zero.
	/// </summary>
	public void setSpeed( float speed )
	{
		m_MoveSpeed = speed * m_MoveSpeed.normalized;
	}

	public void setAnimSpeed( float speed )
	{
		m_Anim.setSpeed( speed );
	}

	public bool isMoveAlways( )
	{
		return m_MoveType == MoveType.MT_MoveAlways;
	}

	/// <summary>
	/// Events fire with this motion's own type, so the guard passes for callbacks registered by
	/// this motion.
	/// </summary>
	private void moveStart( RoleMotionType motion, float time )
	{
		if ( ( int )motion != getType( ) )
		{
			return;
		}
		m_IsMoving = true;
	}

	private void moveEnd( RoleMotionType motion, float time )
	{
		if ( ( int )motion != getType( ) )
		{
			return;
		}
		m_IsMoving = false;
	}

	/// <summary>
	/// Each part is stored only when it is not the p_SpacailVector3 sentinel, so speed or
	/// acceleration can be overridden alone until end clears them.
	/// </summary>
	public void setTempSpeed( Vector3 initSpeed, Vector3 acceleration )
	{
		if ( acceleration != Helper.p_SpacailVector3 )
		{
			m_TmpAcceleration = acceleration;
		}
		if ( initSpeed != Helper.p_SpacailVector3 )
		{
			m_TmpSpeed = initSpeed;
		}
	}

	/// <summary>
	/// MotionMachine.update reads this once the motion ends, to start a cached motion that has no
	/// deadline.
	/// </summary>
	public RoleMotionType cacheMotion
	{
		get
		{
			return m_TempNextCacheMotion;
		}
	}
}
