/*
 * Keeps a networked character in line with its server-side position. Incoming role-action packets
 * move a hidden marker GameObject (ServerPos) to the server position and direction, and while the
 * server state is moving, the marker advances every frame by its own speed. Each update compares
 * the owner's position with the marker. Beyond a 0.7 tolerance it either raises the current
 * motion's animation speed or drives the owner with run commands until it catches up, then
 * restores the speed and direction. Action packets are ignored until setEnable(true), and both
 * action and damage packets are ignored while any motion registered through unreceiveWithMotion is
 * still playing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using FallenTitan;

public class RoleActionReciever
{
	private readonly float m_PosDeviation = 0.7f;		// 位置误差
	private readonly float m_MoveAdjustTime = 0.5f;		// 移动类状态下强行调整位置时间
	/// <summary>
	/// Shared by update and changeMotion: it holds the active correction mode, plus the animation
	/// speed to restore when the mode is SpeedUp.
	/// </summary>
	private PosAdjustInfo m_AdjustInfo;
	private Character m_Owner;
	private ServerPos m_ServerPos;
	private bool m_Enable = false;
	
	private List<RoleMotionType> m_UnenableMotion;	// 未接受的状态,必须服务器通知玩家状态改变后才能接受此状态
	//================================================================================
	
	public RoleActionReciever(Character character)
	{
		m_Owner = character;
		m_Enable = false;
		m_UnenableMotion = new List<RoleMotionType>();
		m_AdjustInfo = new PosAdjustInfo();
		m_AdjustInfo.state = AdjustState.AS_None;
		// The ServerPos constructor creates a scene GameObject at the owner's position, so destory
		// is needed to remove it.
		m_ServerPos = new ServerPos(m_Owner);
	}
	
	public void destory()
	{
		// Must be the last call on this object, because m_ServerPos is null afterwards.
		m_ServerPos.destory();
		m_ServerPos = null;
	}
	
	public void recieveAction(PBMessage.GM_NetRoleAction pack)
	{
		// Any motion still pending in m_UnenableMotion blocks every incoming packet until its end
		// event clears it.
		if (m_UnenableMotion.Count != 0)
		{
			return;
		}
		
		if (!m_Enable)
		{
			return;
		}
		
		// Packets addressed to other battle ids are dropped.
		if (pack.id != m_Owner.battleId)
		{
			return;
		}
		
		RoleMotionType type = (RoleMotionType)pack.motionType;
		NetMotionState netState = (NetMotionState)pack.motionState;
		// 因为服务器发送的攻击动画时间不准，所以收到服务器发送的攻击结束状态时，以服务器为准
		if (type == RoleMotionType.RMT_Idle && netState != NetMotionState.NMS_MotionEnd)
		{
			return;
		}
		
		AnimControler anim = m_Owner.getAnim();
		
		// 单位为毫秒
		long delayTime = FTServerTimer.Instance().nowServer - pack.time;
		// When the computed delay is zero or negative, the server clock is resynced and the packet
		// is treated as having no delay.
		if (delayTime <= 0) // 计算得到时间不对
		{
			FTServerTimer.Instance().adjustServerTime();
			delayTime = 0;
		}
		// The server's 2D (x, y) position is mapped to world space at the owner's current height.
		Vector3 serverPos = FTCharacterManager.GetManager().PosServerToWorld(new Vector2(pack.posX, pack.posY), m_Owner.pos.y);
		Vector3 serverDir = new Vector3(pack.vecX, 0, pack.vecY);
		// Normalized so the marker faces along a unit vector. A zero vector stays zero.
		serverDir = serverDir.normalized;
		m_ServerPos.setPos(serverPos);
		m_ServerPos.setDir(serverDir);
		
		
		// 摇杆移动开始或是有移动特性的动作改变
		if ((netState == NetMotionState.NMS_MotionStart && anim.isMotionMoveAlways(type))
			|| netState == NetMotionState.NMS_CommandMoveStart)
		{
			// 状态改变
			if (netState == NetMotionState.NMS_MotionStart)
			{
				// The owner faces the server direction before the motion switches.
				m_Owner.dir = serverDir;
				if (!changeMotion(type))
				{
				}
			}
			else // 控制模块control中含有闭包 没有NMS_CommandMoveStart的状态
			{
				// 状态已经在控制块的作用下提前改变了 这里需要调用正确的动作
				if (anim.currentMotion().getType() == (int)type)
				{
					anim.currentMotion().beginMoveByCommand();
				}
			}
			
			// Extrapolates the marker by the network delay: speed (4,0,0) with a 250 ms delay
			// moves it 1 unit. Transform.Translate works in local space, so the offset follows the
			// marker's axes, which setDir has just aligned. The stored speed then keeps moving the
			// marker in update.
			Vector3 speed = anim.motionSpeed(type);
			// 根据当前速度和服务器给出的值位置移动
			m_ServerPos.translate(speed * (delayTime * 0.001f));
			m_ServerPos.speed = speed;
		}
		else if (netState == NetMotionState.NMS_MotionStart)
		{
			// 非摇杆控制的动作 立即停止位置更新
			m_ServerPos.speed = Vector3.zero;
			
			// An idle start only changes the motion and keeps the owner's position and direction.
			if (type != RoleMotionType.RMT_Idle)
			{
				// 只有一定误差范围外才修改
				if (Vector3.Distance(serverPos, m_Owner.pos) >= 2.5f)
				{
					// The owner snaps to the server position only when the gap is at least 2.5
					// units; smaller gaps are left to the smooth correction in update.
					m_Owner.setPos(serverPos);
				}
				m_Owner.dir = serverDir;
			}
			
			// change anim
			if (!changeMotion(type))
			{
			}
		}
		else if (netState == NetMotionState.NMS_CommandMoveEnd)
		{
			// player move stop
			m_ServerPos.speed = Vector3.zero;
			
			// 状态已经在控制块的作用下提前改变了 这里需要调用正确的动作
			if (anim.currentMotion().getType() == (int)type)
			{
				// Ends the command-driven movement only if the current motion already matches the
				// packet's type.
				anim.currentMotion().endMoveByCommand();
			}
			else
			{	// 行走状态有服务器主动终止？？？
			}
		}
		else if (netState == NetMotionState.NMS_MotionEnd)
		{
			// 非摇杆控制的动作 立即停止位置更新
			// this means the attack or skill has end
			// so every thing is going back to normal or the role stop the move command to move it speed to zero
			m_ServerPos.speed = Vector3.zero;
		}
		else if (netState == NetMotionState.NMS_DirctionChange)
		{
		}
	}
	
	/// <summary>
	/// Runs every frame in a fixed order. It first advances the marker, then starts or continues a
	/// correction, and finally ends the correction once the owner is within tolerance.
	/// </summary>
	public void update()
	{
		if (!m_Enable)
		{
			return;
		}
		
		m_ServerPos.update();
		
		// 最大调整时间为0.5s 如果大于0.5秒 则采用闭包移动 普通移动不会持续调整
		
		if (m_ServerPos.speed != Vector3.zero)
		{
			// The marker moves by speed × frame time along its local axes.
			m_ServerPos.translate(m_ServerPos.speed * Time.deltaTime);
		}
		AnimControler anim = m_Owner.getAnim();
		// A new correction is chosen only when none is active.
		if (m_AdjustInfo.state == AdjustState.AS_None)
		{
			if (posNeedAdjust())
			{
				RoleMotionType motion = m_Owner.currentMotion();
				if (anim.isMotionMoveAlways( motion ) || motion == RoleMotionType.RMT_Idle)
				{
					float distance = distanceWithTarget();
					// Example: with a distance of 12, needSpeed = 12 / 0.5 = 24. If the motion's
					// normal speed is 6, the mode becomes SpeedUp, 6 is cached and 24 is applied.
					// If needSpeed is not greater, the mode stays None and the check repeats next
					// frame.
					if (distance >= 10)
					{
						// 采用闭包进行调整
						// 瞬时移动受影响太大 角色会修正位置 而且会踩空现象
						// 原来用的是位置移动修正 这里采用动画闭包进行移动
						float needSpeed = distance / m_MoveAdjustTime;
						float orignalSpeed = anim.motionSpeed(motion).magnitude;
						if (needSpeed > orignalSpeed)
						{
							m_AdjustInfo.state = AdjustState.AS_SpeedUp;
							m_AdjustInfo.cacheSpeed = orignalSpeed;
							m_AdjustInfo.speedChangeMotion = motion;
							anim.setMotionSpeed(motion, needSpeed);
						}
					}
					else // 采用位置移动进行调整
					{
						// Gaps between 0.7 and 10 use Auto mode instead.
						m_AdjustInfo.state = AdjustState.AS_Auto;
					}
				}
				else // 采用位置移动进行调整
				{
					// 静止、攻击、技能 全部采用位置调整
					m_AdjustInfo.state = AdjustState.AS_Auto;
				}
			}
		}
		else if (m_AdjustInfo.state == AdjustState.AS_Auto)
		{
			// 平滑移动
			Vector3 orignalVec = m_ServerPos.pos() - m_Owner.pos;
			// Only the horizontal part of the direction is used, and a run command plus move is
			// issued every frame until the gap closes.
			m_Owner.setDirection(new Vector3(orignalVec.x, 0 , orignalVec.z));
			m_Owner.exeCommand(CharacterCommand.CC_Run);
			m_Owner.move();
		}
		else if (m_AdjustInfo.state == AdjustState.AS_SpeedUp)
		{
			// SpeedUp mode only steers the owner; the raised animation speed does the moving.
			Vector3 orignalVec = m_ServerPos.pos() - m_Owner.pos;
			m_Owner.setDirection(new Vector3(orignalVec.x, 0 , orignalVec.z));
		}
		
		if (m_AdjustInfo.state != AdjustState.AS_None)
		{
			// Once the owner is within 0.7 of the marker, any speed change is undone and the mode
			// returns to None.
			if (!posNeedAdjust())
			{
				// 恢复原始动画速度
				if (m_AdjustInfo.state == AdjustState.AS_SpeedUp)
				{
					anim.setMotionSpeed(m_AdjustInfo.speedChangeMotion, m_AdjustInfo.cacheSpeed);
					m_AdjustInfo.cacheSpeed = 0;
					m_AdjustInfo.speedChangeMotion = RoleMotionType.RMT_None;
					
					if (m_ServerPos.speed == Vector3.zero) // 固定的调整 速度始终为零 不影响其他移动调整
					{
						// The owner is stopped only when the marker itself is stationary.
						m_Owner.stop();
					}
				} // 正常的调整 强制停止下达的移动命令
				else if(m_AdjustInfo.state == AdjustState.AS_Auto)
				{
					m_Owner.stop();
				}
				
				// 本来就是强制停止的命令
				m_AdjustInfo.state = AdjustState.AS_None;
				
				// After correcting, the owner takes the marker's direction.
				m_Owner.dir = m_ServerPos.dir();
			}
		}
	}
	
	/// <summary>
	/// Calls with the current value do nothing. Enabling resets the marker to the owner's position
	/// and direction with zero speed, so no stale offset triggers a correction.
	/// </summary>
	public void setEnable(bool b)
	{
		// 设定启用状态
		// 服务器有发协议时初始化服务器位置 防止产生AI
		if (b == m_Enable)
		{
			return;
		}
		m_Enable = b;
		if (m_Enable)
		{
			// 服务器发协议时初始化服务器位置
			m_ServerPos.setPos(m_Owner.pos);
			m_ServerPos.setDir(m_Owner.dir);
			m_ServerPos.speed = Vector3.zero;
		}
	}
	
	/// <summary>
	/// Returns the damage motion that was applied, or RMT_None when packets are blocked or
	/// gotoMotion refuses it. Unlike recieveAction, it does not check m_Enable.
	/// </summary>
	public RoleMotionType recieveDamage(PBMessage.GM_DamageInfo pack)
	{
		if (m_UnenableMotion.Count != 0)
		{
			return RoleMotionType.RMT_None;
		}
		
		RoleMotionType type = (RoleMotionType)pack.damageMotion;
		
		// change bad state motion
		if(m_Owner.getAnim().gotoMotion(type))
		{
			return type;
		}
		return RoleMotionType.RMT_None;
	}
	
	/// <summary>
	/// Registers an end event (time -1) on the motion and blocks packets until it fires. Returns
	/// false for RMT_None, for a motion already pending, or when the animation rejects the event.
	/// </summary>
	public bool unreceiveWithMotion(RoleMotionType motion)
	{
		if (motion == RoleMotionType.RMT_None)
		{
			return false;
		}
		if (m_UnenableMotion.Contains(motion))
		{
			return false;
		}
		if(!m_Owner.getAnim().addAnimEvent( motion, -1f, motionEvent))
		{
			return false;
		}
		m_UnenableMotion.Add(motion);
		return true;
	}
	
	/// <summary>
	/// Reacts only to end events. It unregisters itself and releases the motion, so each
	/// registration blocks packets for one play of that motion.
	/// </summary>
	private void motionEvent(RoleMotionType motion, float time)
	{
		if (time != -1f)
		{
			return;
		}
		if (m_UnenableMotion.Contains(motion))
		{
			m_Owner.getAnim().removeAnimEvent(motion, time, motionEvent);
			m_UnenableMotion.Remove(motion);
		}
	}
	
	/// <summary>
	/// On a successful transition, any active correction is cancelled and a cached animation speed
	/// is restored. When gotoMotion fails, the correction is left untouched.
	/// </summary>
	private bool changeMotion(RoleMotionType type)
	{
		AnimControler anim = m_Owner.getAnim();
		
		if(!anim.gotoMotion(type))
		{
			return false;
		}
		
		// 收到伤害停止行走 这个伤害和开始行走动作正好是一帧前后出现的指令
		// 伤害指令没有走条件判断 直接执行 关闭了原始开始行走指令的命令 所以伤害会穿透行走判断
		if (m_AdjustInfo.state != AdjustState.AS_None)
		{
			if (m_AdjustInfo.state == AdjustState.AS_SpeedUp)
			{
				anim.setMotionSpeed(m_AdjustInfo.speedChangeMotion, m_AdjustInfo.cacheSpeed);
				m_AdjustInfo.cacheSpeed = 0;
				m_AdjustInfo.speedChangeMotion = RoleMotionType.RMT_None;
			}
			m_AdjustInfo.state = AdjustState.AS_None;
		}
		return true;
	}
	
	private bool posNeedAdjust()
	{
		float distance = distanceWithTarget();
		if (distance <= m_PosDeviation)
		{
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Measures horizontal distance only: owner (0,5,0) and marker (3,0,4) give 5.
	/// </summary>
	private float distanceWithTarget()
	{
		Vector3 pos = m_Owner.pos;
		float tem = Vector2.Distance(new Vector2(pos.x, pos.z) , 
			new Vector2(m_ServerPos.pos().x, m_ServerPos.pos().z));
		return tem;
	}
	
	/// <summary>
	/// The hidden marker for the server-side position; speed is in units per second along the
	/// marker's local axes.
	/// </summary>
	private class ServerPos
	{
		
		public GameObject serverPoint;
		public Vector3 speed;
		public ServerPos( Character character)
		{
			speed = Vector3.zero;
			// The marker is an empty GameObject, and character.obj must be non-null for its
			// forward to be copied.
			serverPoint = new GameObject();
			GameObject model = character.obj;
			serverPoint.name = "net_reciever_" + character.id; 
			serverPoint.transform.position = character.pos;
			serverPoint.transform.forward = model.transform.forward;
		}
		
		private IEnumerator setupFbx(Character character)
		{
			string assertName = "mage";
			ZalveFen.GTResourceManager.GameObjectHolder holder = new ZalveFen.GTResourceManager.GameObjectHolder();
			string fbxFileName = "anim/character/" + assertName + "/" + assertName + ".fbx";
			
			yield return FTSceneManager.GetManager().StartCoroutine(
				ZalveFen.GTResourceManager.CreateGameObjectAsync( holder, fbxFileName , true));

			serverPoint = holder.obj;
			ZalveFen.GTSceneManager.SetLayerRecursively(serverPoint, ZalveFen.GTSceneManager.GetLayer(character.layer));
			serverPoint.name = "net_reciever" + character.id;
			serverPoint.transform.position = character.pos;
			serverPoint.transform.forward = character.dir;
			serverPoint.animation.Play("idle_stand");
			serverPoint.animation["idle_stand"].wrapMode = WrapMode.Loop;
		}
		
		public void destory()
		{
			GameObject.Destroy(serverPoint);
			serverPoint = null;
		}
		
		public void setDir(Vector3 dir)
		{
			if (serverPoint != null)
			{
				serverPoint.transform.forward = dir;
			}
		}
		
		/// <summary>
		/// When serverPoint is null, reads return Vector3.zero and writes are ignored.
		/// </summary>
		public Vector3 dir()
		{
			if (serverPoint != null)
			{
				return serverPoint.transform.forward;
			}
			return Vector3.zero;
		}
		
		public void translate(Vector3 tran)
		{
			if (serverPoint != null)
			{
				serverPoint.transform.Translate(tran);
			}
		}
		
		public Vector3 pos()
		{
			if (serverPoint != null)
			{
				return serverPoint.transform.position;
			}
			return Vector3.zero;
		}
		
		public void setPos(Vector3 pos)
		{
			if (serverPoint != null)
			{
				serverPoint.transform.position = pos;
			}
		}
		
		public void update()
		{
		}
	}
	
	private enum AdjustState
	{
		/// <summary>
		/// No correction is running.
		/// </summary>
		AS_None,
		AS_SpeedUp,	// 采用动画状态闭包 加速进行调整、保持正确状态同时跟随服务器发送的状态
		AS_Auto,	// 采用位置移动 自动矫正位置、保持正确状态
		
	}
	
	private class PosAdjustInfo
	{
		public AdjustState state;
		public float cacheSpeed;						//当进入调整状态时保存原始的速度备份
		public RoleMotionType speedChangeMotion;		// 当调整时更改的动作
	}
}
