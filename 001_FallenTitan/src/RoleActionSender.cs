/*
 * Reports the local character's actions to the server. The constructor attaches start (time 0) and
 * end (time -1) animation events to a fixed list of motions and to every attack and skill motion,
 * and each event sends a motion-state packet. Joystick movement and direction changes go through
 * commandMoveEvent and directionChange. Direction packets are throttled to one per 0.5 s, and a
 * deferred one is flushed from update. Action sends are skipped until setEnable(true); sendAction
 * fills one reused packet and picks the normal or battle message from the scene state.
 */
using UnityEngine;
using System.Collections.Generic;
using FallenTitan;

public class RoleActionSender
{
	private const float m_DirectionSendInterval = 0.5f;	// 设定方向最短发送时间
	
	/// <summary>
	/// These packets are reused for every send, and their fields are overwritten each time.
	/// </summary>
	private PBMessage.GM_NetRoleAction m_ActionPack = new PBMessage.GM_NetRoleAction();
	private PBMessage.GM_Damage m_DamagePack = new PBMessage.GM_Damage();
	private PBMessage.GM_DamageInfo m_DamageInfo = new PBMessage.GM_DamageInfo();

	private float m_LastDirSendTime;
	private bool m_DirNeedSend = false;
	
	private Character m_Owner;
	private bool m_Enable = false;
	private List<RoleMotionType> m_UnsendMotion;	// 不用发送的动作
	//================================================================================
	
	public RoleActionSender(Character character)
	{
		m_Owner = character;
		m_Enable = false;
		AnimControler anim = m_Owner.getAnim();
		m_UnsendMotion = new List<RoleMotionType>();
		
		// 可以放大脚、横扫、大招轰击地面 放动作开始修改爆发伤害指令的发送时间
		// 部分动作过短 必须提前于移动开始发送 如放技能1
		RoleMotionType[] motionNeedSendStartEvent = {RoleMotionType.RMT_Walk, 
			RoleMotionType.RMT_Run, 
			RoleMotionType.RMT_BeAttack, 
			RoleMotionType.RMT_BeatBack, 
			RoleMotionType.RMT_BlowFly, 
			RoleMotionType.RMT_Idle,
			RoleMotionType.RMT_Dance1,
			RoleMotionType.RMT_Win,
			RoleMotionType.RMT_Mining};
		foreach(RoleMotionType mt in motionNeedSendStartEvent)
		{
			// The first list registers with EquipMotionType.MGT_All, while attack and skill
			// motions use the default overload.
			anim.addAnimEvent(mt, 0, commandMotionStart, EquipMotionType.MGT_All); // 对应武器
			anim.addAnimEvent(mt, -1, commandMotionEnd, EquipMotionType.MGT_All);	// 对应武器
		}

		// Walks the enum range from RMT_Attack1 up to, but not including, RMT_AttackEnd, which
		// requires those values to be contiguous.
		for (RoleMotionType i = RoleMotionType.RMT_Attack1; 
			i != RoleMotionType.RMT_AttackEnd; i++)
		{
			anim.addAnimEvent(i, 0, commandMotionStart);
			anim.addAnimEvent(i, -1, commandMotionEnd);
		}
		for (RoleMotionType i = RoleMotionType.RMT_Skill_1; 
			i != RoleMotionType.RMT_SkillEnd; i++)
		{
			anim.addAnimEvent(i, 0, commandMotionStart);
			anim.addAnimEvent(i, -1, commandMotionEnd);
		}
	}
	
	public void commandMoveEvent(RoleMotionType motion, bool isStart)
	{
		
		// 模块启用状态
		if (!m_Enable)
		{
			return;
		}
	
		// 检测是否发送
		if (m_UnsendMotion.Contains(motion))
		{
			return;
		}
		
		// 控制摇杆开始或结束
		if (isStart)
		{
			// RMT_None makes sendAction report the owner's current motion.
			sendAction(NetMotionState.NMS_CommandMoveStart, RoleMotionType.RMT_None);
		}
		else
		{
			sendAction(NetMotionState.NMS_CommandMoveEnd, RoleMotionType.RMT_None);
		}
	}
	
	public void directionChange()
	{
		if (!m_Enable)
		{
			return;
		}
		
		// While a deferred send is pending, further changes add nothing. The pending packet reads
		// the owner's direction only when sent, so it carries the latest value. Example: a send at
		// t=0, a change at t=0.2 is deferred, and update sends it at t≥0.5.
		if (!m_DirNeedSend)
		{
			// 检测最短发送时间
			float tem = Time.time - m_LastDirSendTime;
			
			if (tem >= m_DirectionSendInterval)
			{
				sendAction(NetMotionState.NMS_DirctionChange, RoleMotionType.RMT_None);
				m_LastDirSendTime = Time.time;
			}
			else
			{
				m_DirNeedSend = true;
			}
		}
	}
	
	public void update()
	{
		if (!m_Enable)
		{
			return;
		}
		
		if (m_DirNeedSend)
		{
			// 检测最短发送时间
			float tem = Time.time - m_LastDirSendTime;
			if (tem >= m_DirectionSendInterval)
			{
				sendAction(NetMotionState.NMS_DirctionChange, RoleMotionType.RMT_None);
				m_LastDirSendTime = Time.time;
				m_DirNeedSend = false;
			}
		}
	}
	
	
	///////// 以下两个函数专供动作事件调用 不可私自调用 /////////
	public void commandMotionStart(RoleMotionType motion, float time)
	{
		if (!m_Enable)
		{
			return;
		}
		
		// 检测是否发送
		if (m_UnsendMotion.Contains(motion))
		{
			return;
		}
		
		// 动作指令发送
		sendAction(NetMotionState.NMS_MotionStart, motion);
	}
	
	public void commandMotionEnd(RoleMotionType motion, float time)
	{
		if (!m_Enable)
		{
			return;
		}
		// 检测是否发送
		if (m_UnsendMotion.Contains(motion))
		{
			// A suppressed motion's entry is consumed at its end event, so unsendNextMotion hides
			// both the start and end of one play.
			m_UnsendMotion.Remove(motion);
			return;
		}
		// 动作指令发送
		sendAction(NetMotionState.NMS_MotionEnd, motion);
	}
	///////// 以上两个函数专供动作事件调用 不可私自调用 /////////
	
	public void setEnable(bool b)
	{
		m_Enable = b;
	}
	
	public bool enable
	{
		get{
			return m_Enable;
		}
	}
	
	private void sendAction(NetMotionState state, RoleMotionType motion)
	{
		// No action packet is sent while isRoleSee returns true.
		if (FTSceneManager.GetManager().isRoleSee())
		{
			return;
		}
		
		// Only the x and z of the direction are sent, paired with the 2D server position.
		Vector2 pos = FTCharacterManager.GetManager().PosWorldToServer(m_Owner.pos);
		Vector3 dir = m_Owner.dir.normalized;
		
		// set the data
		m_ActionPack.id = m_Owner.battleId;
		m_ActionPack.motionState = (int)state;
		m_ActionPack.posX = pos.x;
		m_ActionPack.posY = pos.y;
		m_ActionPack.vecX = dir.x;
		m_ActionPack.vecY = dir.z;
		m_ActionPack.time = FTServerTimer.Instance().nowServer;
		
		if (motion == RoleMotionType.RMT_None)
		{
			// RMT_None means the owner's current motion is reported.
			m_ActionPack.motionType = (int)m_Owner.currentMotion();
		}
		else
		{
			m_ActionPack.motionType = (int)motion;
		}
		m_ActionPack.type = (int)m_Owner.type;
		
		// set the request
		FTSceneMain main = FTSceneManager.GetManager().getMainScene();
		// If there is no main scene, nothing is sent.
		if (main != null)
		{
			if (!main.isBattle()) // 普通状态
			{
				FTClientManager.GetManager().SendProtoBuf(GameMessage.GM_ROLE_ACTION, m_ActionPack);
			}
			else
			{
				// The battle message also needs BattleBase for its fbid; without it the packet is
				// dropped.
				if (BattleBase.singleton() == null)
				{
					return;
				}
				m_ActionPack.fbid = (uint)BattleBase.singleton().fbId;
				FTClientManager.GetManager().SendProtoBuf(GameMessage.GM_INFORM_PLAYER_ACTION, m_ActionPack);
			}
		}
	}
	
	// damage Info
	public void getDamage(Character hiter, int damage, postAttack attachInfo, RoleMotionType hitMotion)
	{
		// Damage is reported only when the attacker is null or is one that is controlling.
		if (hiter != null && !hiter.controling)
		{
			return;
		}
		
		if (FTSceneManager.GetManager().isRoleSee())
		{
			return;
		}
		
		m_DamagePack.damageInfo.Clear();
		m_DamagePack.fbid = (uint)BattleBase.singleton().fbId;
		if (hiter != null)
		{
			m_DamagePack.attackerType = (int)hiter.type;
			m_DamagePack.attackerId = hiter.battleId;
		}
		else
		{
			// With no attacker, the attacker fields take a new packet's default values.
			PBMessage.GM_Damage blank = new PBMessage.GM_Damage();
			m_DamagePack.attackerType = blank.attackerType;
			m_DamagePack.attackerId = blank.attackerId;
		}
		m_DamagePack.damagerType = (int)m_Owner.type;
		m_DamagePack.damagerId = m_Owner.battleId;
		m_DamageInfo.damage = damage;
		m_DamageInfo.damageMotion = (int)hitMotion;
		m_DamageInfo.vecX = m_Owner.dir.x;
		m_DamageInfo.vecZ = m_Owner.dir.z;
		m_DamageInfo.isDodge = attachInfo.postDodge;
		m_DamageInfo.isBlock = attachInfo.postBlock;
		m_DamageInfo.isCritical = attachInfo.postCritical;
		m_DamageInfo.isphyattack = attachInfo.postPhysic;
		m_DamageInfo.isSuperBody = m_Owner.hasBodyState(BodyState.BS_Steel);
		// damageInfo is cleared earlier and then holds only this single reused entry.
		m_DamagePack.damageInfo.Add(m_DamageInfo);
		
		FTClientManager.GetManager().SendProtoBuf(GameMessage.GM_ATTACK, m_DamagePack);
	}
	
	// 特殊需求，强制不发送指定动作的动作事件
	public void unsendNextMotion(RoleMotionType motion)
	{
		if (!m_Enable)
		{
			return;
		}
		
		if (motion == RoleMotionType.RMT_None)
		{
			return;
		}
		if (!m_UnsendMotion.Contains(motion))
		{
			m_UnsendMotion.Add(motion);
		}
	}
	
}
