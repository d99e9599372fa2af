/*
 * A per-character AI component keeps a hatred table of other characters, makes the highest one its
 * target, and switches itself on or off to match. It also drives an AiStateMachine built from XML.
 * init loads the states and the behavior rules, and each rule pairs an AiTrigger of conditions
 * with weighted NextAiState candidates. When a state finishes or the owner is hit, gotoNextState
 * returns to state 0 and then chooses, in this order: a pending repeat, the next queued combo
 * state, or a candidate from the first rule whose conditions all hold. Update advances the state
 * machine and the event manager and, once per second, grows and decays hatred; CommonAi loads and
 * caches the shared AI XML.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
using System.Collections.Generic;
using System;
using FallenTitan;

public class CharacterAi : MonoBehaviour {

	private AiEventManager m_Event = new AiEventManager();

	/// <summary>
	/// Behavior rules read by init. gotoNextState walks them and uses the first trigger that fires
	/// and yields a state.
	/// </summary>
	private Dictionary<AiTrigger,List<NextAiState>> m_NextStateInfo = new Dictionary<AiTrigger,List<NextAiState>>();
	private Dictionary<Character,HatredInfo> m_Hatred = new Dictionary<Character,HatredInfo>();
	/// <summary>
	/// Seconds between hatred ticks in Update.
	/// </summary>
	private readonly float m_HatredChangeSpace = 1;
	/// <summary>
	/// Fraction taken off each hatred value of at least 1 on every tick.
	/// </summary>
	private readonly float m_HatredReducePercent = 0.1f;
	/// <summary>
	/// Set while a state chosen with count &gt; 1 still has repeats owed. It holds that state's own
	/// cd while the state runs with cd 0.
	/// </summary>
	private MultipleStateInfo m_MultipleState;

	private Character m_Target;
	private Character m_Owner;
	private AiStateMachine m_AiStateMachine;

	/// <summary>
	/// A copy of the last chosen candidate's combo list; entries are removed from the front as they
	/// run.
	/// </summary>
	private List<NextAiState> m_ComboState;

	private float m_CurrentHatredTime;

	/// <summary>
	/// Hatred added to each listed character on every tick, whether or not it already has an entry.
	/// </summary>
	private Dictionary<Character,float> m_AutoGrowthHatred = new Dictionary<Character,float>();

	/// <summary>
	/// Mirrors the target's GameObject and is kept in step by the target setter.
	/// </summary>
	public GameObject targetName;

	/// <summary>
	/// Name of the current state, refreshed in Update only when the state changes.
	/// </summary>
	public string stateName = string.Empty;

	/// <summary>
	/// One candidate from a behavior rule, read from a state element: its type, its chance in
	/// percent, its repeat count, an optional param element with a cooldown, and nested combo
	/// states.
	/// </summary>
	private class NextAiState
	{
		private AiStateType m_StateType;
		private XmlElement m_TempData;
		private int m_Percent = 100;
		private int m_ExeCount = 1;
		private List<NextAiState> m_ComboState;
		private float m_Cd;
		//上次执行该状态的时间
		private float m_LastRunTime; 
		public NextAiState(XmlElement data)
		{
			// The type attribute must name an AiStateType member, because Enum.Parse throws
			// otherwise.
			m_StateType = (AiStateType)Enum.Parse(typeof(AiStateType),data.GetAttribute("type"));
			if(data.HasAttribute("percent"))
			{
				m_Percent = Convert.ToInt32(data.GetAttribute("percent"));
			}
			if(data.HasAttribute("count"))
			{
				m_ExeCount = Convert.ToInt32(data.GetAttribute("count"));
			}
			foreach(XmlNode node in data.ChildNodes)
			{
				XmlElement childNode = node as XmlElement;
				if(node.Name == "param")
				{
					// If several param children exist, the last one wins.
					m_TempData = childNode;
					if(childNode.HasAttribute("cd"))
					{
						m_Cd = Convert.ToSingle(childNode.GetAttribute("cd"));
					}
				}
				else if(node.Name == "comboState")
				{
					if(m_ComboState == null)
					{
						m_ComboState = new List<NextAiState>();
					}
					// Combo entries are parsed recursively, so each can carry its own params and
					// combos.
					m_ComboState.Add(new NextAiState(childNode));
				}
			}
		}

		/// <summary>
		/// Builds an AST_Track candidate with percent 100, one run and no cooldown.
		/// </summary>
		public NextAiState()
		{
			m_Percent = 100;
			m_ExeCount = 1;
			m_Cd = 0;
			m_LastRunTime = 0;
			m_StateType = AiStateType.AST_Track;
		}

		public AiStateType stateType
		{
			get{ return m_StateType;}
		}

		public int percent
		{
			get{ return m_Percent;}
		}

		public XmlElement tmpData
		{
			get{return m_TempData;}
		}

		public int exeCount
		{
			get{return m_ExeCount;}
		}

		public List<NextAiState> comboState
		{
			get{return m_ComboState;}
		}

		public float cd
		{
			get{return m_Cd;}
		}

		/// <summary>
		/// Time.time of the last successful switch into this candidate; 0 means it has never run,
		/// which skips the cooldown check.
		/// </summary>
		public float lastRunTime
		{
			get{return m_LastRunTime;}
			set{m_LastRunTime = value;}
		}
	}

	/// <summary>
	/// A set of conditions that must all hold for a behavior rule to fire.
	/// </summary>
	private class AiTrigger
	{
		private List<AiConditionBase> m_Conditions = new List<AiConditionBase>();
		private Character m_Owner;
		public AiTrigger(Character owner)
		{
			m_Owner = owner;
		}

		public void destory()
		{

		}

		public void addCondition(XmlElement data)
		{
			string aiType = data.GetAttribute("type");
			// The condition object is created from its type name and then initialised from the
			// same element.
			AiConditionBase cond = (AiConditionBase)Helper.createObjectByString(aiType);
			cond.init(data,m_Owner);
			m_Conditions.Add(cond);
		}

		public bool isTriiger()
		{
			// Each condition is checked against the owner and its current target. An empty list
			// always fires.
			foreach(AiConditionBase cond in m_Conditions)
			{
				if(!cond.isEstablished(m_Owner,m_Owner.ai.target))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 条件全部满足
		/// </summary>
		public void createDefaultTrigger()
		{
			AiConditionBase cond = new AiDistanceCondition(999,1);
			m_Conditions.Add(cond);
		}
	}

	/// <summary>
	/// Repeat bookkeeping: which state repeats, its cached cd, and how many more runs are owed.
	/// </summary>
	private class MultipleStateInfo
	{
		public AiStateType type;
		public float cacheCd;
		public int leftCount;
		public MultipleStateInfo(AiStateType t,float c,int l)
		{
			type = t;
			cacheCd = c;
			leftCount = l;
		}
	}

	private class HatredInfo
	{
		public float hatredVal;
	}

	/// <summary>
	/// Adds val hatred toward ch. Machine characters are ignored, and a summon passes its hatred on
	/// to its summoner, or adds none if it has no summoner.
	/// </summary>
	public void addHatred(Character ch ,float val)
	{
		if(ch == null)
		{
			return;
		}
		if(ch.type == CharacterType.CT_Machine)
		{
			return;
		}

		// 战斗结束左侧角色不被攻击
		if (m_Owner == FTPlayerLocal.Instance())
		{
			// When the owner is the local player's character, hatred is taken only while a battle
			// of type BATTLE_JJC is running.
			if (BattleBase.singleton() == null)
			{
				return;
			}
			
			if (BattleBase.singleton().NowType != BATTLETYPE.BATTLE_JJC)
			{
				return;
			}
		}

		if(ch.type == CharacterType.CT_Summoning)
		{
			Summoning summoning = ch as Summoning;
			if(summoning.summoner != null)
			{
				ch = summoning.summoner;
			}
			else
			{
				return;
			}
		}
		HatredInfo info = null;
		if(m_Hatred.TryGetValue(ch,out info))
		{
			info.hatredVal += val;
		}
		else
		{
			info = new HatredInfo();
			info.hatredVal = val;
			m_Hatred.Add(ch,info);
			// A character's first entry subscribes to its die, destroy and relive events so the
			// table follows its life.
			ClientEvent.singleton().registerEvent(EventId.RoleDie,onRoleEvent,ch);
			ClientEvent.singleton().registerEvent(EventId.RoleDestroy,onRoleEvent,ch);
			ClientEvent.singleton().registerEvent(EventId.RoleRelive,onRoleEvent,ch);
		}

		// The target is re-picked only while the owner is under AI control.
		if(m_Owner.controling)
		{
			onHatredChange();
		}
	}

	/// <summary>
	/// 自己被角色控制时，应该停止当前状态
	/// </summary>
	public void onOwnerControlingChange(bool b)
	{
		// On losing control, all role listeners are dropped and the AI switches off. Regaining
		// control registers them again for every entry and re-runs target selection.
		if(!b)
		{
			ClientEvent.singleton().unregisterEvent(EventId.RoleDie,onRoleEvent);
			ClientEvent.singleton().unregisterEvent(EventId.RoleDestroy,onRoleEvent);
			ClientEvent.singleton().unregisterEvent(EventId.RoleRelive,onRoleEvent);
			target = null;
			setEnable(false);
		}
		else
		{
			ClientEvent.singleton().unregisterEvent(EventId.RoleDie,onRoleEvent);
			ClientEvent.singleton().unregisterEvent(EventId.RoleDestroy,onRoleEvent);
			ClientEvent.singleton().unregisterEvent(EventId.RoleRelive,onRoleEvent);
			foreach(Character ch in m_Hatred.Keys)
			{
				ClientEvent.singleton().registerEvent(EventId.RoleDie,onRoleEvent,ch);
				ClientEvent.singleton().registerEvent(EventId.RoleDestroy,onRoleEvent,ch);
				ClientEvent.singleton().registerEvent(EventId.RoleRelive,onRoleEvent,ch);
			}
			onHatredChange();
		}
	}

	/// <summary>
	/// Unity calls this when the component is destroyed; it drops the role listeners and the
	/// self-death listener.
	/// </summary>
	void OnDestroy()
	{
		ClientEvent.singleton().unregisterEvent(EventId.RoleDie,onRoleEvent);
		ClientEvent.singleton().unregisterEvent(EventId.RoleDestroy,onRoleEvent);
		ClientEvent.singleton().unregisterEvent(EventId.RoleRelive,onRoleEvent);
		ClientEvent.singleton().unregisterEvent(EventId.RoleDie,selfDie);
	}

	private void onRoleEvent(EventId eveId,EventBase data)
	{
		Character ch = data.ch;
		HatredInfo info = null;
		if(!m_Hatred.TryGetValue(ch,out info))
		{
			return;
		}
		if(eveId == EventId.RoleDie)
		{
			// A dead character keeps its entry at 0, so it can only be picked while every value is
			// 0, and that case disables the AI.
			info.hatredVal = 0;
		}
		else if(eveId == EventId.RoleRelive)
		{
			// Revival adds 1 so the character can be chosen as a target again.
			info.hatredVal += 1;
		}
		else if(eveId == EventId.RoleDestroy)
		{
			m_Hatred.Remove(ch);
		}
		if(m_Owner.controling)
		{
			onHatredChange();
		}
	}

	/// <summary>
	/// Picks the character with the highest hatred. Since hval starts at 0 and the test is &gt;=, a
	/// tie goes to the entry enumerated later. Example: A=3 and B=5 give target B and enable the
	/// AI, while an empty table or all zeros give no target and disable it.
	/// </summary>
	private void onHatredChange()
	{
		if(!m_Owner.controling)
		{
			return;
		}
		
		// A machine-type owner never takes a target from hatred.
		if(m_Owner.type == CharacterType.CT_Machine)
		{
			return;
		}
		
		Character ch = null;
		float hval = 0f;
		foreach(KeyValuePair<Character,HatredInfo> pair in m_Hatred)
		{
			if(pair.Value.hatredVal >= hval)
			{
				ch = pair.Key;
				hval = pair.Value.hatredVal;
			}
		}
		if(hval == 0)
		{
			target = null;
			setEnable(false);
		}
		else if(ch != null)
		{
			target = ch;
			setEnable(true);
		}
	}

	public void setEnable(bool b)
	{
		if(FTSceneManager.GetManager().isRoleSee() && !FTSceneManager.GetManager().hasAi)
		{
			return;
		}

		// Repeat calls with the same value stop here, so hit listeners are not added twice and
		// state 0 is not re-entered. Setting MonoBehaviour.enabled also stops Update, and with it
		// the hatred ticks, while the AI is off.
		if(enabled == b)
		{
			return;
		}
		enabled = b;
		AnimControler ac = m_Owner.getAnim();
		if(ac != null)
		{
			// While on, each hit-reaction motion calls onBeAttack to force a new state choice;
			// turning on also resets the machine to state 0.
			if (b)
			{
                m_Owner.getAnim().addAnimEvent(RoleMotionType.RMT_BeAttack, -1, onBeAttack);
                m_Owner.getAnim().addAnimEvent(RoleMotionType.RMT_BeatBack, -1, onBeAttack);
                m_Owner.getAnim().addAnimEvent(RoleMotionType.RMT_BlowFly, -1, onBeAttack);
                m_Owner.getAnim().addAnimEvent(RoleMotionType.RMT_BeatBackStand, -1, onBeAttack);
                m_Owner.getAnim().addAnimEvent(RoleMotionType.RMT_BlowFlyStand, -1, onBeAttack);
				m_AiStateMachine.gotoState(0);
            }
            else
            {

                m_Owner.getAnim().removeAnimEvent(RoleMotionType.RMT_BeAttack, -1, onBeAttack);
                m_Owner.getAnim().removeAnimEvent(RoleMotionType.RMT_BeatBack, -1, onBeAttack);
                m_Owner.getAnim().removeAnimEvent(RoleMotionType.RMT_BlowFly, -1, onBeAttack);
                m_Owner.getAnim().removeAnimEvent(RoleMotionType.RMT_BeatBackStand, -1, onBeAttack);
                m_Owner.getAnim().removeAnimEvent(RoleMotionType.RMT_BlowFlyStand, -1, onBeAttack);
            }
		}
		// Any pending repeat or combo is dropped, and the repeated state gets back the cd cached
		// when its repeats began.
		if(m_MultipleState != null)
		{
			AiStateBase multiState = m_AiStateMachine.getState((int)m_MultipleState.type) as AiStateBase;
			if(multiState != null)
			{
				multiState.cd = m_MultipleState.cacheCd;
			}
		}
		m_MultipleState = null;
		m_ComboState = null;
		// Listeners learn the new on/off value through RoleAiStateChange.
		ClientEvent.singleton().sendEvent(EventId.RoleAiStateChange,new BoolEvent(m_Owner,enabled));
	}

	/// <summary>
	/// Reads state elements into the state machine, and turns each behavior element into one
	/// trigger with its candidate list. The owner and the state machine come from the first call
	/// only, while a later call still adds its behavior rules.
	/// </summary>
	public void init(Character owner,XmlElement data)
	{
		if (m_Owner == null)
		{
			m_Owner = owner;
		}

		if(m_AiStateMachine == null)
		{
			m_AiStateMachine = new AiStateMachine();
		}
		foreach(XmlNode node in data.ChildNodes)
		{
			XmlElement childNode = node as XmlElement;
			if(childNode.Name == "state")
			{
				m_AiStateMachine.init(childNode,owner);
			}
			else if(childNode.Name == "behavior")
			{
				AiTrigger trigger = new AiTrigger(owner);
				List<NextAiState> nas = new List<NextAiState>();
				foreach(XmlNode n in childNode.ChildNodes)
				{
					XmlElement c = n as XmlElement;
					if(c.Name == "condition")
					{
						trigger.addCondition(c);
					}
					else if(c.Name == "state")
					{
						nas.Add(new NextAiState(c));
					}
				}
				//至此temp条件已经满足
				m_NextStateInfo.Add(trigger,nas);
			}
		}
		// The owner's own death turns the AI off and clears all hatred.
		ClientEvent.singleton().registerEvent(EventId.RoleDie,selfDie,m_Owner);
	}

	private void selfDie(EventId eveId,EventBase data)
	{
		setEnable(false);
		m_Hatred.Clear();
	}

	/// <summary>
	/// Sets or replaces the per-tick growth for ch; Update applies it once per second.
	/// </summary>
	public void registerHatredAutoGrowth(Character ch,float val)
	{
		if(m_AutoGrowthHatred.ContainsKey(ch))
		{
			m_AutoGrowthHatred[ch] = val;
		}
		else
		{
			m_AutoGrowthHatred.Add(ch,val);
		}
	}

	public void unregisterHatredAutoGrowth(Character ch)
	{
		if(m_AutoGrowthHatred.ContainsKey(ch))
		{
			m_AutoGrowthHatred.Remove(ch);
		}
	}

	void onBeAttack(RoleMotionType type,float time)
	{
		if(!enabled)
		{
			return;
		}
		gotoNextState();
	}

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Nothing runs until init has set the owner.
		if(m_Owner == null)
		{
			return;
		}
		if(m_AiStateMachine != null)
		{
			State oldState = m_AiStateMachine.getCurrentState();
			m_AiStateMachine.update();
			if(oldState != m_AiStateMachine.getCurrentState())
			{
				stateName = m_AiStateMachine.getCurrentState().ToString();
			}
		}
		if(m_Event != null)
		{
			m_Event.update();
		}

		// Hatred tick: once m_HatredChangeSpace seconds have passed, auto-growth is added first,
		// then every value of at least 1 loses 10%. Example: 20 with growth 2 becomes 22 and then
		// 19.8, while a value of 0.8 is left alone.
		m_CurrentHatredTime += Time.deltaTime;
		if(m_CurrentHatredTime >= m_HatredChangeSpace)
		{
			bool hasChange = false;
			if(m_AutoGrowthHatred.Count != 0)
			{
				foreach(KeyValuePair<Character,float> pair in m_AutoGrowthHatred)
				{
					HatredInfo info = null;
					if(m_Hatred.TryGetValue(pair.Key,out info))
					{
						info.hatredVal += pair.Value;
					}
					else
					{
						info = new HatredInfo();
						info.hatredVal = pair.Value;
						m_Hatred.Add(pair.Key,info);
						// Entries created by growth subscribe to the same role events as those
						// created in addHatred.
						ClientEvent.singleton().registerEvent(EventId.RoleDie,onRoleEvent,pair.Key);
						ClientEvent.singleton().registerEvent(EventId.RoleDestroy,onRoleEvent,pair.Key);
						ClientEvent.singleton().registerEvent(EventId.RoleRelive,onRoleEvent,pair.Key);
					}
				}
				hasChange = true;
				m_CurrentHatredTime = 0;
			}
			if(m_Hatred.Count != 0)
			{
				foreach(HatredInfo info in m_Hatred.Values)
				{
					if(info.hatredVal >= 1)
					{
						info.hatredVal -= info.hatredVal * m_HatredReducePercent;
						if(!hasChange)
						{
							hasChange = true;
						}
					}
				}
			}
			// The target is re-picked only when some value changed during this tick.
			if(hasChange)
			{
				onHatredChange();
			}
			m_CurrentHatredTime = 0;
		}
	}
	
	/// <summary>
	/// Callback that keeps the nearest hostile character in the Character.Holder passed as data. It
	/// skips the owner's own standPoint and the obstacle, pet and machine types, and on equal
	/// distance the later candidate wins.
	/// </summary>
	private void getTargetRole(Character ch,object data)
	{
		if(ch.standPoint == m_Owner.standPoint)
		{
			return;
		}
		else if(ch.type == CharacterType.CT_Obstacles || ch.type == CharacterType.CT_Pet || ch.type == CharacterType.CT_Machine)
		{
			return;
		}
		Vector3 dir = ch.pos - m_Owner.pos;
		Character.Holder holder = data as Character.Holder;
		if(holder.ch == null)
		{
			holder.ch = ch;
		}
		else
		{
			if((holder.ch.pos - m_Owner.pos).magnitude >= dir.magnitude)
			{
				holder.ch = ch;
			}
		}
	}

	public Character target
	{
		get{return m_Target;}
		set{ m_Target = value;
			if(m_Target != null)
			{
				targetName = m_Target.obj;
			}
			else
			{
				targetName = null;
			}}
	}

	/// <summary>
	/// Tries to enter the candidate's state. It returns false without switching when the candidate
	/// is cooling down or the machine has no such state; otherwise it returns the result of
	/// gotoState.
	/// </summary>
	private bool changeAiState(NextAiState nextAiData)
	{
		// Cooldown check, skipped on the first run. Example: with cd 4, a last run at 10 s and the
		// time now 12 s, 2 < 4, so the caller tries something else.
		if(nextAiData.cd != 0 && nextAiData.lastRunTime != 0)
		{
			float dt = Time.time - nextAiData.lastRunTime;
			if(dt < nextAiData.cd)
			{
				//再条件成熟之前不转向该状态,尝试其他状态
				return false;
			}
		}
		int stateType = (int)(nextAiData.stateType);
		State state = m_AiStateMachine.getState(stateType);
		if(state == null)
		{
			return false;
		}
		AiStateBase aiState = state as AiStateBase;
		bool ret = m_AiStateMachine.gotoState(stateType);
		if(ret)
		{
			// The candidate's param element, which may be null, is applied only after the switch
			// has succeeded.
			aiState.refreshAttribute(nextAiData.tmpData);
			if(nextAiData.exeCount > 1)
			{
				// A count above 1 queues count-1 further runs and sets the state's cd to 0 until
				// they finish or the AI is turned off. Example: count 3 runs the state once here
				// and twice more from gotoNextState.
				m_MultipleState = new MultipleStateInfo(nextAiData.stateType,aiState.cd,nextAiData.exeCount-1);
				aiState.cd = 0;
			}
			nextAiData.lastRunTime = Time.time;
		}
		return ret;
	}

	/// <summary>
	/// 通过事件回馈来触发，不使用轮询
	/// </summary>
	public void gotoNextState()
	{
		//放回待机状态
		m_AiStateMachine.gotoState(0);
		// Owed repeats come first: the same state is entered again and the count drops, and at 0
		// the cached cd is restored.
		if(m_MultipleState != null && m_MultipleState.leftCount > 0)
		{
			m_AiStateMachine.gotoState((int)m_MultipleState.type);
			m_MultipleState.leftCount -= 1;
			if(m_MultipleState.leftCount == 0)
			{
				AiStateBase aiState = m_AiStateMachine.getState((int)m_MultipleState.type) as AiStateBase;
				aiState.cd = m_MultipleState.cacheCd;
				m_MultipleState = null;
			}
			return;
		}
		// Next, combo states queued by the last candidate run in order, one per call.
		if(m_ComboState != null)
		{
			if(m_ComboState.Count == 0)
			{
				m_ComboState = null;
				//切入下一个大的分类
			}
			else
			{
				NextAiState nextState = m_ComboState[0];
				m_ComboState.RemoveAt(0);
				if(m_ComboState.Count == 0)
				{
					m_ComboState = null;
				}
				// Random.Range(0,100) yields 0 to 99 and the test is <=, so percent 100 always
				// passes and percent 30 passes for rolls 0 to 30.
				int val = UnityEngine.Random.Range(0,100);
				if(val <= nextState.percent)
				{
					if(!changeAiState(nextState))
					{
						// A combo entry that fails or is skipped falls through to the next by
						// recursion. Once the queue is empty the call moves on to the behavior
						// rules.
						gotoNextState();
					}
				}
				else
				{
					gotoNextState();
				}
				return;
			}
		}

		bool stateChange = false;
		List<NextAiState> nextStateList = null;
		foreach(KeyValuePair<AiTrigger,List<NextAiState>> pair in m_NextStateInfo)
		{
			if(!pair.Key.isTriiger())
			{
				continue;
			}
			else
			{
				nextStateList = pair.Value;
				// Weighted choice: each candidate owns the roll range from the running sum up to
				// the sum plus its percent. Example: percents 30 and 50 give rolls 0-29 to the
				// first, 30-79 to the second and 80-99 to neither.
				int rand = UnityEngine.Random.Range(0,100);
				int val = 0;
				NextAiState nextStateData = null;
				foreach(NextAiState nextState in nextStateList)
				{
					if(rand >= val && rand < nextState.percent + val)
					{
						nextStateData = nextState;
						break;
					}
					val += nextState.percent;
				}
				/// 在满足其它条件情况下，完全没有概率切换到该状态。如角色处于眩晕状态，但是没有切换到该状态
				/// 这样会丢掉前一个条件满足的回合，直到下一次
				if(nextStateData!= null && changeAiState(nextStateData))
				{
					stateChange = true;
					if(nextStateData.comboState != null)
					{
						// Copied so that removing entries as they run leaves the candidate's own
						// list intact for later picks.
						m_ComboState = new List<NextAiState>(nextStateData.comboState);
					}
					break;
				}
			}
		}
		// When nothing was chosen, the owner stays in state 0.
		if(!stateChange)
		{
			m_AiStateMachine.gotoState(0);
		}
	}

	public void registerEvent(EventId eveId)
	{
		// Captured events are kept in m_Event, which Update advances every frame.
		m_Event.registerEvent(eveId);
	}

	public bool getEventData(EventId eveId,ref List<EventBase> data)
	{
		return m_Event.getEventData(eveId,ref data);
	}

	public Character Owner
	{
		get{return m_Owner;}
	}
}

/// <summary>
/// A lazily created singleton that loads AI XML from resources in coroutines and caches the parsed
/// root elements. Results come back through an XmlDataHolder, because a coroutine cannot return a
/// value.
/// </summary>
internal class CommonAi
{
	public class XmlDataHolder
	{
		public XmlElement data;
	}

	private XmlElement m_Data;
	private Dictionary<int,XmlElement> m_CommonAiData = new Dictionary<int, XmlElement>();
	
	private static CommonAi m_Singleton = null;
	private CommonAi()
	{

	}
	
	public static CommonAi singleton()
	{
		if (m_Singleton == null)
		{
			m_Singleton = new CommonAi();
		}
		return m_Singleton;
	}

	public IEnumerator getXmlData(XmlDataHolder holder)
	{
		// The shared CommonAi.xml is parsed once, and later calls take the cached root without
		// waiting.
		if(m_Data != null)
		{
			holder.data = m_Data;
			yield break;
		}

		string cfgFileName = "text/roleCfg/CommonAi.xml";
		ZalveFen.GTResourceManager.ObjectHolder xmlHolder = new ZalveFen.GTResourceManager.ObjectHolder();
		yield return FTSceneManager.GetManager().StartCoroutine
            ( ZalveFen.GTResourceManager.ResourcesLoadAsync(xmlHolder,cfgFileName,typeof(TextAsset))
        );
		// If the asset is missing, holder.data is left as it was.
		if(xmlHolder.obj == null)
		{
			yield break;
		}
		TextAsset xmlFile = xmlHolder.obj as TextAsset;
		XmlDocument xml = new XmlDocument();
		// A null XmlResolver stops the parser from fetching external entities or DTDs.
		xml.XmlResolver = null;
		xml.LoadXml(xmlFile.text);
		m_Data = xml.DocumentElement;
		holder.data = m_Data;
	}

	public IEnumerator getXmlData(int aiid,XmlDataHolder holder)
	{
		XmlElement data = null;
		// Each CommonAi<aiid>.xml file is cached under its id.
		if(!m_CommonAiData.TryGetValue(aiid,out data))
		{
			string cfgFileName = "text/roleCfg/CommonAi" + aiid + ".xml";
			ZalveFen.GTResourceManager.ObjectHolder xmlHolder = new ZalveFen.GTResourceManager.ObjectHolder();
			yield return FTSceneManager.GetManager().StartCoroutine
	            (ZalveFen.GTResourceManager.ResourcesLoadAsync(xmlHolder,cfgFileName,typeof(TextAsset))
	        );
			if(xmlHolder.obj == null)
			{
				Helper.LogError("common ai not exist,aiid="+aiid);
				yield break;
			}
			TextAsset xmlFile = xmlHolder.obj as TextAsset;
			XmlDocument xml = new XmlDocument();
			xml.XmlResolver = null;
			try
			{
				xml.LoadXml(xmlFile.text);
				// Another call for the same id may have finished while this one waited on the
				// load, so the add is guarded.
				if(!m_CommonAiData.ContainsKey(aiid))
				{
					m_CommonAiData.Add(aiid,xml.DocumentElement);
				}
				holder.data = xml.DocumentElement;
			}
			catch
			{
				// A parse error is logged and nothing is cached, so a later call tries the load
				// again.
				Helper.LogError("load ai xml data error!ai id="+aiid);
			}
		}
		else
		{
			holder.data = data;
		}
	}
}
