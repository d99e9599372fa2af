/*
 * Builds a state machine of RoleMotion states for one character from an XML description, then
 * steers transitions between them every frame. Each child element becomes a RoleMotion with an
 * optional combo follow-up and a set of command-triggered transitions. After parsing, RMT_Idle is
 * chosen as the default. When the current motion reports a change and has finished, update chains
 * to its cached motion, then its combo motion, then the default. Entering RMT_Die raises a pause
 * flag that blocks every transition except RMT_Relive, and gotoDefualt clears it.
 */
using System;
using System.Collections.Generic;
using System.Xml;

public class MotionMachine : StateMachine
{
	private RoleMotion m_DefaultMotion;

	private bool m_Pause = false;

	private EquipMotionType m_GroupType;

	/// <summary>
	/// setupMotions must run before setDefualtMotion, because getState only finds motions that are
	/// already registered; if no RMT_Idle motion was registered, the default stays null.
	/// </summary>
	public MotionMachine( Character charcter, XmlElement xmlData, Dictionary<string, MotionInfo> motionInfo, EquipMotionType groupType )
	{
		m_GroupType = groupType;
		setupMotions( charcter, xmlData, motionInfo );
		setDefualtMotion( RoleMotionType.RMT_Idle );
	}

	/// <summary>
	/// Creates a machine with no motions and no default, so gotoDefualt returns false and update
	/// never falls back until setDefualtMotion succeeds.
	/// </summary>
	public MotionMachine( EquipMotionType groupType )
	{
		m_GroupType = groupType;
	}

	/// <summary>
	/// Each child element of xmlData describes one motion. An element is skipped when its clipName
	/// has no MotionInfo, or when it names an animation clip that the body's Animation lacks. The
	/// method returns true however many elements were skipped.
	/// </summary>
	private bool setupMotions( Character charcter, XmlElement xmlData, Dictionary<string, MotionInfo> motionInfo )
	{
		foreach ( XmlNode xmlUnit in xmlData )
		{
			XmlElement motionElememt = xmlUnit as XmlElement;
			string clipName = motionElememt.GetAttribute( "clipName" );
			RoleMotionType type = ( RoleMotionType )System.Enum.Parse( typeof( RoleMotionType ), motionElememt.GetAttribute( "type" ) );
			RoleMotionType comboMotion = RoleMotionType.RMT_None;
			// A combo is kept only if the character has every skill listed in comboNeedSkill and
			// none listed in comboWithoutSkill. For example, with comboNeedSkill "3,5" and only
			// skill 3 learned, isCombo becomes false and comboMotion stays RMT_None.
			if ( motionElememt.HasAttribute( "comboMotion" ) )
			{
				bool isCombo = true;
				if ( motionElememt.HasAttribute( "comboNeedSkill" ) )
				{
					string needSkill = motionElememt.GetAttribute( "comboNeedSkill" );
					string[] needSkillArray = needSkill.Split( new string[] { "," }, StringSplitOptions.None );
					foreach ( string skill in needSkillArray )
					{
						if ( !charcter.hasSkill( System.Convert.ToInt32( skill ) ) )
						{
							isCombo = false;
							break;
						}
					}
				}
				if ( isCombo == true )
				{
					if ( motionElememt.HasAttribute( "comboWithoutSkill" ) )
					{
						string withoutSkill = motionElememt.GetAttribute( "comboWithoutSkill" );
						string[] withoutSkillArray = withoutSkill.Split( new string[] { "," }, StringSplitOptions.None );
						foreach ( string skill in withoutSkillArray )
						{
							if ( charcter.hasSkill( System.Convert.ToInt32( skill ) ) )
							{
								isCombo = false;
								break;
							}
						}
					}
				}
				if ( isCombo == true )
				{
					comboMotion = ( RoleMotionType )System.Enum.Parse( typeof( RoleMotionType ), motionElememt.GetAttribute( "comboMotion" ) );
				}
			}
			MotionInfo info = null;
			if ( !motionInfo.TryGetValue( clipName, out info ) )
			{
				continue;
			}
			// Only real animation clips need the clip to exist on the body; non-clip motions run
			// on MotionAnim's own timer.
			if ( info.isAnimClip )
			{
				if ( charcter.bodyObj.animation.GetClip( clipName ) == null )
				{
					continue;
				}
			}
			RoleMotion motion = new RoleMotion( type, charcter, clipName, comboMotion, info );
			// Each child of a motion element is one transition, selected later by
			// RoleMotion.commandToNextMotion when its command arrives.
			foreach ( XmlNode changeUnit in motionElememt )
			{
				XmlElement changeElement = changeUnit as XmlElement;
				
				int skN = 0;
				if ( changeElement.HasAttribute( "needSkill" ) )
				{
					skN = System.Convert.ToInt32( changeElement.GetAttribute( "needSkill" ) );
				}
				
				int ws = 0;
				if ( changeElement.HasAttribute( "withoutSkill" ) )
				{
					ws = System.Convert.ToInt32( changeElement.GetAttribute( "withoutSkill" ) );
				}
				List<RoleMotionType> nextType = new List<RoleMotionType>( );
				// The type attribute is a comma-separated list of RoleMotionType names; when it is
				// absent, the list stays empty.
				if ( changeElement.HasAttribute( "type" ) )
				{
					string changeType = changeElement.GetAttribute( "type" );
					string[] changeTypeArray = changeType.Split( new string[] { "," }, StringSplitOptions.None );
					foreach ( string changeTypeUnit in changeTypeArray )
					{
						RoleMotionType nextUnit = ( RoleMotionType )System.Enum.Parse( typeof( RoleMotionType ), changeTypeUnit );
						nextType.Add( nextUnit );
					}
				}
				string skillName = string.Empty;
				if ( changeElement.HasAttribute( "skill" ) )
				{
					skillName = changeElement.GetAttribute( "skill" );
				}
				// command, timeL and timeR are read without a HasAttribute check, so every
				// transition element has to carry them.
				CharacterCommand command = ( CharacterCommand )System.Enum.Parse( typeof( CharacterCommand ), changeElement.GetAttribute( "command" ) );
				float timeLeft = System.Convert.ToSingle( changeElement.GetAttribute( "timeL" ) );
				float timeRight = System.Convert.ToSingle( changeElement.GetAttribute( "timeR" ) );
				bool cache = false;
				// A cacheTime of -1 means the cached motion has no deadline event; RoleMotion
				// tests for -1 before registering one.
				float cacheTime = -1;
				if ( changeElement.HasAttribute( "cache" ) )
				{
					cache = System.Convert.ToBoolean( changeElement.GetAttribute( "cache" ) );
					if ( changeElement.HasAttribute( "cacheTime" ) )
					{
						cacheTime = System.Convert.ToSingle( changeElement.GetAttribute( "cacheTime" ) );
					}
				}
				int needBuff = 0;
				if (changeElement.HasAttribute( "needBuff" ) )
				{
					needBuff = System.Convert.ToInt32( changeElement.GetAttribute( "needBuff" ) );
				}
				int withoutBuff = 0;
				if ( changeElement.HasAttribute( "withoutBuff" ) )
				{
					withoutBuff = System.Convert.ToInt32( changeElement.GetAttribute( "withoutBuff" ) );
				}
				bool suc = motion.addChangeAbelMotion( command, nextType, skillName, timeLeft, timeRight, cache, cacheTime, needBuff, withoutBuff, skN, ws );
				if ( suc == false )
				{
					continue;
				}
			}
			bool registered = registerState( motion );
			if ( registered == false )
			{
				continue;
			}
		}
		return true;
	}

	/// <summary>
	/// The pause is cleared first so the default can be entered even after death, and then begin is
	/// called on the default motion directly.
	/// </summary>
	public bool gotoDefualt( )
	{
		if ( m_DefaultMotion == null )
		{
			return false;
		}
		if ( m_Pause )
		{
			m_Pause = false;
		}
		gotoState( m_DefaultMotion.getType( ) );
		m_DefaultMotion.begin( );
		return true;
	}

	/// <summary>
	/// The current state is examined only after base.update. A finished motion is acted on only
	/// when getCurrentState reports a change.
	/// </summary>
	public override void update( )
	{
		base.update( );
		bool change = false;
		State state = getCurrentState( out change );
		if ( state == null )
		{
			if ( m_DefaultMotion != null )
			{
				gotoState( m_DefaultMotion.getType( ) );
			}
		}
		else
		{
			RoleMotion motion = state as RoleMotion;
			if ( change )
			{
				if ( motion.isEnd( ) )
				{
					// A finished die motion is ended and the machine pauses instead of chaining,
					// so the character stays dead until RMT_Relive is requested.
					if ( motion.getType( ) == ( int )RoleMotionType.RMT_Die )
					{
						motion.end( );
						m_Pause = true;
						return;
					}
					// Fallback priority is the cached motion, then the combo motion, then the
					// default. Each later option is tried only if the earlier gotoState returns
					// false.
					RoleMotionType type = motion.cacheMotion;
					if ( type != RoleMotionType.RMT_None )
					{
						if ( true == gotoState( ( int )type ) )
						{
							return;
						}
					}
					type = motion.combleMotion( );
					if ( type != RoleMotionType.RMT_None )
					{
						if ( true == gotoState( ( int )type ) )
						{
							return;
						}
					}
					if ( m_DefaultMotion != null )
					{
						int defaultType = m_DefaultMotion.getType( );
						gotoState( defaultType );
					}
				}
			}
		}
	}

	/// <summary>
	/// After death only RMT_Relive may leave the paused state; every other request fails.
	/// </summary>
	override public bool gotoState( int type )
	{
		if ( m_Pause )
		{
			if ( type != ( int )RoleMotionType.RMT_Relive )
			{
				return false;
			}
			else
			{
				m_Pause = false;
			}
		}
		// The pause is set after the pause check, so the transition into die itself goes through.
		// For example, with m_Pause false, requesting Die sets it to true and calls
		// base.gotoState(Die); a following Run request returns false.
		RoleMotionType motion = ( RoleMotionType )type;
		if ( motion == RoleMotionType.RMT_Die )
		{
			m_Pause = true;
		}
		return base.gotoState( type );
	}

	/// <summary>
	/// Returns false if the motion is not registered. If the machine currently sits in the old
	/// default, it moves to the new one at once; otherwise only the fallback target changes.
	/// </summary>
	public bool setDefualtMotion( RoleMotionType motion )
	{
		State state = getState( ( int )motion );
		if ( state == null )
		{
			return false;
		}
		// If the new default is already the current state, it is recorded without being
		// re-entered.
		if ( state == getCurrentState( ) )
		{
			m_DefaultMotion = state as RoleMotion;
			return true;
		}
		// When no default is set yet and there is no current state, both sides are null, so the
		// new default is entered as well.
		if ( m_DefaultMotion == getCurrentState( ) )
		{
			gotoState( ( int )motion );
		}
		m_DefaultMotion = state as RoleMotion;
		return true;
	}

	public void foreachMotion( MotionDelegate del )
	{
		// Each registered state is passed cast to RoleMotion, so a state of any other type reaches
		// the delegate as null.
		foreach ( State motion in m_StateCollect.Values )
		{
			del( motion as RoleMotion );
		}
	}

	public EquipMotionType groupType
	{
		get
		{
			return m_GroupType;
		}
	}
}
