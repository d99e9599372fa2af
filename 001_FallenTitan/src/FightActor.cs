/*
 * Two AI movement states built on AiStateBase: one closes in on the AI target and the other backs
 * away from it. Each ends after a timeout or on reaching a distance, read from XML attributes in
 * refreshAttribute with a fallback to the default attribute element and then to hard-coded values.
 * begin switches the owner's motion, and update measures the surface-to-surface gap to the target
 * each frame. Both hand control on through ai.gotoNextState.
 */
using UnityEngine;

internal class AiTrackTargetWalk : AiStateBase {
	private float m_CurrentTrackTime;
	private float m_TrackTime = 3f;
	private float m_EndDis = 0.1f;
	/// <summary>
	/// Negative means direct steering. Zero or more means path-following mode, where it counts
	/// seconds until the next repath.
	/// </summary>
	private float m_TargetChangeTime = -1f;
	public AiTrackTargetWalk(AiStateType type) : base(type){
	}

	public override void refreshAttribute(System.Xml.XmlElement tempData)
	{
		base.refreshAttribute(tempData);
		// Values are reset first so a state reused with new XML never keeps limits from the
		// previous element. For each attribute, the lookup order is tempData, then m_DefualtAttri,
		// then these defaults. Convert.ToSingle throws if an attribute is not a number.
		m_EndDis = 0.1f;
		m_TrackTime = 3f;
		if(tempData != null)
		{
			if(tempData.HasAttribute("dis"))
			{
				m_EndDis = System.Convert.ToSingle(tempData.GetAttribute("dis"));
			}else if(m_DefualtAttri != null && m_DefualtAttri.HasAttribute("dis")) {
				m_EndDis = System.Convert.ToSingle(m_DefualtAttri.GetAttribute("dis"));
			}

			if(tempData.HasAttribute("time"))
			{
				m_TrackTime = System.Convert.ToSingle(tempData.GetAttribute("time"));
			}else if(m_DefualtAttri != null && m_DefualtAttri.HasAttribute("time")) {
				m_TrackTime = System.Convert.ToSingle(m_DefualtAttri.GetAttribute("time"));
			}
		}else if(m_DefualtAttri != null)
		{
			if(m_DefualtAttri.HasAttribute("dis")) {
				m_EndDis = System.Convert.ToSingle(m_DefualtAttri.GetAttribute("dis"));
			}
			if(m_DefualtAttri.HasAttribute("time")) {
				m_TrackTime = System.Convert.ToSingle(m_DefualtAttri.GetAttribute("time"));
			}
		}
	}
	
	public override void begin()
	{
		base.begin();
		if(m_Owner.currentMotion() != RoleMotionType.RMT_Walk)
		{
			// If the walk command yields RMT_None, the owner cannot walk, so the state is skipped
			// rather than left stuck.
			if(m_Owner.exeCommand(CharacterCommand.CC_Walk) == RoleMotionType.RMT_None )
			{
				m_Owner.ai.gotoNextState();
				return;
			}
		}

		m_CurrentTrackTime = 0.0f;
		// With A* data, the owner path-finds to the target's current position; if no path is
		// found, the state is skipped as well.
		if(FTSceneManager.GetManager().getMainScene().hasAstarInfo())
		{
			//navigation
			if(!m_Owner.toPos(m_Owner.ai.target.pos, RoleMotionType.RMT_Run))
			{
				m_Owner.ai.gotoNextState();
				return;
			}
			m_TargetChangeTime = 0.0f;
		}
	}
	
	public override void end()
	{
		// Reset so the next begin falls back to direct steering unless it finds A* data again.
		m_TargetChangeTime = -1.0f;
		m_Owner.stopFindPath();
		base.end();
	}
	
	public override void update()
	{
		base.update();
		// A time limit of 0 means no timeout.
		if(m_TrackTime != 0)
		{
			m_CurrentTrackTime += Time.deltaTime;
			if(m_CurrentTrackTime >= m_TrackTime)
			{
				m_Owner.ai.gotoNextState();
				m_CurrentTrackTime = 0.0f;
				return;
			}
		}

		Character enemy = m_Owner.ai.target;
		Vector3 dV = enemy.pos - m_Owner.pos;
		// The gap subtracts both radii from the centre distance. For example, centres 2.0 apart
		// with radii 0.5 and 0.4 give a gap of 1.1, still above the 0.1 default, so tracking
		// continues. An end distance of -1 disables this check.
		if(m_EndDis != -1 &&  (dV.magnitude - m_Owner.radius - enemy.radius) <= m_EndDis)
		{
			m_Owner.ai.gotoNextState();
			m_CurrentTrackTime = 0.0f;
			return;
		}

		if(m_TargetChangeTime >= 0.0f)
		{
			m_TargetChangeTime += Time.deltaTime;
			// The path to the target's current position is recomputed once per second.
			if(m_TargetChangeTime >= 1.0f)
			{
				m_Owner.toPos(enemy.pos, RoleMotionType.RMT_Run);
				m_TargetChangeTime = 0.0f;
			}
		}else {
			m_Owner.setDirection(dV);
			m_Owner.move();
		}
	}
}

internal class AiWalkBack : AiStateBase {
	private float m_CurrentWalkTime;
	private float m_WalkTime = 3f;
	private float m_EndDis = 10f;

	public AiWalkBack(AiStateType type) : base(type){
	}

	public override void refreshAttribute(System.Xml.XmlElement tempData)
	{
		base.refreshAttribute(tempData);
		m_EndDis = 10f;
		m_WalkTime = 3f;
		if(tempData != null)
		{
			if(tempData.HasAttribute("dis"))
			{
				m_EndDis = System.Convert.ToSingle(tempData.GetAttribute("dis"));
			}else if(m_DefualtAttri != null && m_DefualtAttri.HasAttribute("dis")) {
				m_EndDis = System.Convert.ToSingle(m_DefualtAttri.GetAttribute("dis"));
			}
			
			if(tempData.HasAttribute("time"))
			{
				m_WalkTime = System.Convert.ToSingle(tempData.GetAttribute("time"));
			}else if(m_DefualtAttri != null && m_DefualtAttri.HasAttribute("time")) {
				m_WalkTime = System.Convert.ToSingle(m_DefualtAttri.GetAttribute("time"));
			}
		}else if(m_DefualtAttri != null)
		{
			if(m_DefualtAttri.HasAttribute("dis")) {
				m_EndDis = System.Convert.ToSingle(m_DefualtAttri.GetAttribute("dis"));
			}
			if(m_DefualtAttri.HasAttribute("time")) {
				m_WalkTime = System.Convert.ToSingle(m_DefualtAttri.GetAttribute("time"));
			}
		}
	}
	
	public override void begin()
	{
		base.begin();
		if(m_Owner.currentMotion() != RoleMotionType.RMT_WalkBack)
		{
			if(m_Owner.exeCommand(CharacterCommand.CC_WalkBack) == RoleMotionType.RMT_None )
			{
				m_Owner.ai.gotoNextState();
				return;
			}
		}
		
		if(m_Owner.ai != null && m_Owner.ai.target != null)
		{
			m_Owner.setDirection(m_Owner.ai.target.pos - m_Owner.pos);
		}
		m_CurrentWalkTime = 0.0f;
	}
	
	public override void end()
	{
		base.end();
	}
	
	public override void update()
	{
		base.update();
		if(m_WalkTime != 0)
		{
			m_CurrentWalkTime += Time.deltaTime;
			if(m_CurrentWalkTime >= m_WalkTime)
			{
				m_Owner.ai.gotoNextState();
				m_CurrentWalkTime = 0.0f;
				return;
			}
		}
		
		// update reads ai.target without a null check, so a target must be set while this state
		// runs.
		Character enemy = m_Owner.ai.target;
		Vector3 dV = enemy.pos - m_Owner.pos;
		// Ends once the gap has grown to at least the end distance, 10 by default; -1 disables the
		// check.
		if(m_EndDis != -1 &&  (dV.magnitude - m_Owner.radius - enemy.radius) >= m_EndDis)
		{
			m_Owner.ai.gotoNextState();
			m_CurrentWalkTime = 0.0f;
			return;
		}
		m_Owner.setDirection(dV);
		m_Owner.move();
	}
}
