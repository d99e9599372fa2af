/*
 * Four AI states move the owning character: a random run, a random walk, chasing the AI target,
 * and fleeing from it. In begin, each state puts the owner into the motion it needs, and it hands
 * control back through m_Owner.ai.gotoNextState if that fails. On every update, each state counts
 * toward a time limit and moves the owner. CharacterAi.changeAiState calls refreshAttribute once
 * the state has been entered, passing the chosen transition's param element. An attribute there
 * wins over the same attribute in m_DefualtAttri, and hard-coded values apply when neither has it.
 * A time of 0 turns the timeout off, and a distance of -1 turns the distance check off.
 */
using System;
using System.Xml;
using UnityEngine;

internal class AiRandomRun : AiStateBase
{
	/// <summary>
	/// Seconds spent in this state since begin; update compares it with m_MoveTime every frame.
	/// </summary>
	private float m_CurrentMoveTime;
	private float m_MoveTime = 5;

	public AiRandomRun(AiStateType type):base(type)
	{
	}
	
	public override void begin()
	{
		base.begin();
		// The run command is issued only when the owner is not already running. A result of 0 is
		// treated as the command failing, and the state gives way at once.
		if(m_Owner.currentMotion() != RoleMotionType.RMT_Run &&
		   m_Owner.exeCommand(CharacterCommand.CC_Run) == 0)
		{
			m_Owner.ai.gotoNextState();
			return;
		}
		// Picks a random heading on the ground plane with y left at 0. Each component lies in
		// [-1,1], so the vector is not unit length.
		float x = UnityEngine.Random.Range(-1f,1f);
		float z = UnityEngine.Random.Range(-1f,1f);
		m_Owner.dir = new Vector3(x,0,z);
		m_CurrentMoveTime = 0;
	}
	
	public override void refreshAttribute(XmlElement tempData)
	{
		base.refreshAttribute(tempData);
		// Reset to 1 before reading, so a value from an earlier entry never carries over; this
		// also replaces the field's initial 5. Example: tempData without "time" but m_DefualtAttri
		// with time="2.5" gives 2.5.
		m_MoveTime = 1;
		if(tempData != null)
		{
			if(tempData.HasAttribute("time"))
			{
				m_MoveTime = Convert.ToSingle(tempData.GetAttribute("time"));
			}
			else if(m_DefualtAttri.HasAttribute("time"))
			{
				m_MoveTime = Convert.ToSingle(m_DefualtAttri.GetAttribute("time"));
			}
		}
		else if(m_DefualtAttri.HasAttribute("time"))
		{
			m_MoveTime = Convert.ToSingle(m_DefualtAttri.GetAttribute("time"));
		}
	}
	public override void update()
	{
		base.update();
		// A time of 0 means the state runs until something else changes it.
		if(m_MoveTime != 0)
		{
			m_CurrentMoveTime += Time.deltaTime;
			if(m_CurrentMoveTime >= m_MoveTime)
			{
				m_Owner.ai.gotoNextState();
				// Also cleared here, because begin can return before it resets the counter.
				m_CurrentMoveTime = 0;
				return;
			}
		}
		m_Owner.move();
	}
}

/// <summary>
/// Follows the same flow as AiRandomRun, but uses the walk motion and the walk command.
/// </summary>
internal class AiRandomWalk : AiStateBase
{
	private float m_CurrentMoveTime;
	private float m_MoveTime = 5;
	
	public AiRandomWalk(AiStateType type):base(type)
	{
	}

	public override void begin()
	{
		base.begin();
		if(m_Owner.currentMotion() != RoleMotionType.RMT_Walk &&
		   m_Owner.exeCommand(CharacterCommand.CC_Walk) == 0)
		{
			m_Owner.ai.gotoNextState();
			return;
		}
		float x = UnityEngine.Random.Range(-1f,1f);
		float z = UnityEngine.Random.Range(-1f,1f);
		m_Owner.dir = new Vector3(x,0,z);
		m_CurrentMoveTime = 0;
	}
	
	public override void refreshAttribute(XmlElement tempData)
	{
		base.refreshAttribute(tempData);
		m_MoveTime = 1;
		if(tempData != null)
		{
			if(tempData.HasAttribute("time"))
			{
				m_MoveTime = Convert.ToSingle(tempData.GetAttribute("time"));
			}
			else if(m_DefualtAttri.HasAttribute("time"))
			{
				m_MoveTime = Convert.ToSingle(m_DefualtAttri.GetAttribute("time"));
			}
		}
		else if(m_DefualtAttri.HasAttribute("time"))
		{
			m_MoveTime = Convert.ToSingle(m_DefualtAttri.GetAttribute("time"));
		}
	}
	
	public override void update()
	{
		base.update();
		if(m_MoveTime != 0)
		{
			m_CurrentMoveTime += Time.deltaTime;
			if(m_CurrentMoveTime >= m_MoveTime)
			{
				m_Owner.ai.gotoNextState();
				m_CurrentMoveTime = 0;
				return;
			}
		}
		m_Owner.move();
	}
}

internal class AiTrackTarget : AiStateBase
{
	private float m_CurrentTrackTime;
	private float m_TrackTime = 3;
	private float m_EndDis = 0.1f;
	/// <summary>
	/// -1 means no path finding is in use and the owner steers straight at the target. A value of 0
	/// or more counts seconds since the last path request.
	/// </summary>
	private float m_TargetChangeTime = -1;
	public AiTrackTarget(AiStateType type):base(type)
	{
	}

	public override void refreshAttribute(XmlElement tempData)
	{
		base.refreshAttribute(tempData);
		// Defaults: stop when the two edges are 0.1 apart, and give up after 3 seconds.
		m_EndDis = 0.1f;
		m_TrackTime = 3;
		if(tempData != null)
		{
			if(tempData.HasAttribute("dis"))
			{
				m_EndDis = Convert.ToSingle(tempData.GetAttribute("dis"));
			}
			else if(m_DefualtAttri.HasAttribute("dis"))
			{
				m_EndDis = Convert.ToSingle(m_DefualtAttri.GetAttribute("dis"));
			}
			if(tempData.HasAttribute("time"))
			{
				m_TrackTime = Convert.ToSingle(tempData.GetAttribute("time"));
			}
			else if(m_DefualtAttri.HasAttribute("time"))
			{
				m_TrackTime = Convert.ToSingle(m_DefualtAttri.GetAttribute("time"));
			}
		}
		else if(m_DefualtAttri != null)
		{
			if(m_DefualtAttri.HasAttribute("dis"))
			{
				m_EndDis = Convert.ToSingle(m_DefualtAttri.GetAttribute("dis"));
			}
			if(m_DefualtAttri.HasAttribute("time"))
			{
				m_TrackTime = Convert.ToSingle(m_DefualtAttri.GetAttribute("time"));
			}
		}
	}

	public override void begin()
	{
		base.begin();

		if(m_Owner.currentMotion() != RoleMotionType.RMT_Run &&
		   m_Owner.exeCommand(CharacterCommand.CC_Run) == 0)
		{

			m_Owner.ai.gotoNextState();
			return;
		}
		m_CurrentTrackTime = 0;
		
		// With A* data the owner heads to the target's position through toPos, and a failed
		// request ends the state at once.
		if(FTSceneManager.GetManager().getMainScene().hasAstarInfo())
		{
			if(!m_Owner.toPos(m_Owner.ai.target.pos,RoleMotionType.RMT_Run))
			{
				m_Owner.ai.gotoNextState();
				return;
			}
			m_TargetChangeTime = 0;
		}
	}
	
	public override void end ()
	{
		// Set back to -1 so that a later entry without A* data steers directly; stopFindPath drops
		// any path request still in progress.
		m_TargetChangeTime = -1;
		m_Owner.stopFindPath();
		base.end ();
	}
	
	public override void update()
	{
		base.update();
		if(m_TrackTime != 0)
		{
			m_CurrentTrackTime += Time.deltaTime;
			if(m_CurrentTrackTime >= m_TrackTime)
			{
				m_Owner.ai.gotoNextState();
				m_CurrentTrackTime = 0;
				return;
			}
		}
		Character target = m_Owner.ai.target;
		Vector3 dir = target.pos - m_Owner.pos;
		if(m_EndDis != -1)
		{
			// Measures the gap between the two bodies rather than the centre distance. Example:
			// centres 3 apart with radii 1 and 0.5 give a gap of 1.5, so with dis 2 the state
			// ends.
			if(dir.magnitude - m_Owner.radius - target.radius <= m_EndDis)
			{
				m_Owner.ai.gotoNextState();
				m_CurrentTrackTime = 0;
				return;
			}
		}
		if(m_TargetChangeTime >= 0)
		{
			m_TargetChangeTime += Time.deltaTime;
			// In path mode the path is re-requested once per second so it follows a moving target;
			// between requests neither setDirection nor move is called here.
			if(m_TargetChangeTime >= 1)
			{
				m_Owner.toPos(target.pos,RoleMotionType.RMT_Run);
				m_TargetChangeTime = 0;
			}
		}
		else
		{
			m_Owner.setDirection(dir);
			m_Owner.move();
		}
	}
}

internal class AiEscape : AiStateBase
{
	private float m_CurrentEscapeTime;
	private float m_EscapeTime = 5;
	/// <summary>
	/// -1 disables the distance check, so the escape ends only when its time runs out.
	/// </summary>
	private float m_EndDis = -1;
	public AiEscape(AiStateType type) : base(type)
	{
	}

	public override void begin()
	{
		base.begin();
		if(m_Owner.currentMotion() != RoleMotionType.RMT_Run &&
		   m_Owner.exeCommand(CharacterCommand.CC_Run) == 0)
		{
			m_Owner.ai.gotoNextState();
			return;
		}
		m_CurrentEscapeTime = 0;
	}

	public override void refreshAttribute(XmlElement tempData)
	{
		base.refreshAttribute(tempData);
		m_EscapeTime = 5;
		m_EndDis = -1;
		if(tempData != null)
		{
			if(tempData.HasAttribute("dis"))
			{
				m_EndDis = Convert.ToSingle(tempData.GetAttribute("dis"));
			}
			else if(m_DefualtAttri.HasAttribute("dis"))
			{
				m_EndDis = Convert.ToSingle(m_DefualtAttri.GetAttribute("dis"));
			}
			if(tempData.HasAttribute("time"))
			{
				m_EscapeTime = Convert.ToSingle(tempData.GetAttribute("time"));
			}
			else if(m_DefualtAttri.HasAttribute("time"))
			{
				m_EscapeTime = Convert.ToSingle(m_DefualtAttri.GetAttribute("time"));
			}
		}
		else
		{
			if(m_DefualtAttri.HasAttribute("dis"))
			{
				m_EndDis = Convert.ToSingle(m_DefualtAttri.GetAttribute("dis"));
			}
			if(m_DefualtAttri.HasAttribute("time"))
			{
				m_EscapeTime = Convert.ToSingle(m_DefualtAttri.GetAttribute("time"));
			}
		}
	}
	public override void update()
	{
		base.update();
		if(m_EscapeTime != 0)
		{
			m_CurrentEscapeTime += Time.deltaTime;
			if(m_CurrentEscapeTime >= m_EscapeTime)
			{
				m_Owner.ai.gotoNextState();
				m_CurrentEscapeTime = 0;
				return;
			}
		}
		Character target = m_Owner.ai.target;
		if(target != null)
		{
			// Points away from the target. The escape ends once the centre distance reaches
			// m_EndDis, and radii are not subtracted here.
			Vector3 dir = m_Owner.pos - target.pos;
			if(m_EndDis != -1)
			{
				if(dir.magnitude >= m_EndDis)
				{
					m_Owner.ai.gotoNextState();
					m_CurrentEscapeTime = 0;
					return;
				}
			}
			m_Owner.setDirection(dir);
		}
		else
		{
			// Without a target the error is logged and the owner still moves along its current
			// direction.
			Helper.LogError("AiEscape::update error,character target is null,name="+m_Owner.obj.name);
		}
		m_Owner.move();
	}
}
