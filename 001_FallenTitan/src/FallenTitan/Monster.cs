/*
 * Runs a monster that waits until an opposing role comes within a set distance, then plays an
 * entry sequence before fighting. setupRole picks an entry variant and subscribes to role move and
 * create events. The first qualifying role starts beginBattle and drops those subscriptions. The
 * entry's completion callback broadcasts TriggerMonsterCreate, and the matching end event adds
 * hatred toward that role. The class also handles boss visuals, ground-snapped movement and death
 * cleanup. MonsterLocker parents a reusable lock effect onto a character, and RoleNextMotion holds
 * a random motion choice gated by buff and skill conditions.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using ZalveFen;

namespace FallenTitan
{
	public class Monster : Character
	{
		public static readonly float p_DefaultVisibleScope = 60.0f;

		/// <summary>
		/// Static and writable, so every monster shares one detection radius in world units; it
		/// starts at 60.
		/// </summary>
		public static float p_VisibleScope = p_DefaultVisibleScope;

		private Character m_Trigger;

		private readonly float m_DieKeepTime = 5.0f;

		private float m_DieTime = 0;

		private bool m_IsDie = false;

		private int m_Id = 0;

		private EnterBattle m_EnterBattle;


		public Monster()
		{
		}

		/// <summary>
		/// A nonzero monsterId replaces the type id. When isRoleSee holds, the monster takes
		/// control and uses its hash code as a local id; parseData replaces that id with the
		/// server's.
		/// </summary>
		public void initMono(int monsterId )
		{
			base.initMono(GTSceneManager.LAYER.MONSTER, CharacterType.CT_Monster);
			if (monsterId != 0)
			{
				m_TypeId = monsterId;
			}
			if (FTSceneManager.GetManager().isRoleSee())
			{
				this.controling = true;
				m_Id = this.GetHashCode();
			}
		}

		public void initMono()
		{
			base.initMono(GTSceneManager.LAYER.MONSTER, CharacterType.CT_Monster);

		}

		/// <summary>
		/// With no obj the whole tick is skipped, including base.Update and the entry sequence
		/// update.
		/// </summary>
		protected override void Update()
		{
			if (obj == null)
				return;
			base.Update();

			if (m_IsDie == true)
			{
				m_DieTime += Time.deltaTime;
				if (m_DieTime >= m_DieKeepTime)
				{
					m_IsDie = false;
					FTCharacterManager.GetManager().destoryCharacter(this);
				}
			}

			if (m_EnterBattle != null)
			{
				m_EnterBattle.update();
			}
		}

		/// <summary>
		/// Unregisters every handler this class registers before the base teardown, so later events
		/// cannot reach a destroyed monster. RoleCreate is unregistered once per handler because
		/// two handlers share that event.
		/// </summary>
		public override void destory()
		{
			if (m_EnterBattle != null)
			{
				m_EnterBattle.destory();
			}
			ClientEvent.singleton().unregisterEvent(EventId.TriggerMonsterEnd, onTriggerEnd);
			ClientEvent.singleton().unregisterEvent(EventId.RoleMove, onRoleMove);
			ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onRoleMove);
			ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onSelfCreate);
			base.destory();
		}

		/// <summary>
		/// Takes id and type from the server entry and clears the proximity handlers; setupRole
		/// registers them again at its end.
		/// </summary>
		protected override void parseData(PBMessage.GM_RoleEntryInfo data)
		{
			base.parseData(data);
			m_Id = data.id;
			m_TypeId = data.typeId;
			ClientEvent.singleton().unregisterEvent(EventId.RoleMove, onRoleMove);
			ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onRoleMove);
			ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onSelfCreate);
		}

		protected override IEnumerator loadRoleBody(int tid, GameObject body, bool isBattle)
		{
			yield return FTSceneManager.GetManager().StartCoroutine(base.loadRoleBody(tid, body, isBattle));

			// In BATTLE_LOVEKEEPER battles the animation keeps running when the body is off
			// screen.
			if (bodyObj != null && bodyObj.animation != null &&
			    BattleBase.singleton() != null &&
			    BattleBase.singleton().NowType == BATTLETYPE.BATTLE_LOVEKEEPER)
			{
				bodyObj.animation.cullingType = AnimationCullingType.AlwaysAnimate;
			}
		}

		protected override IEnumerator setupRole(Transform parent)
		{
			yield return FTSceneManager.GetManager().StartCoroutine(base.setupRole(parent));

			// Entry choice: zero details or type 1213099 get the plain EnterBattle. A config
			// showType of 1 gets MotionEnterBattle. Any other showType, a missing attribute or
			// missing config gets EnterWithParticle. Convert.ToInt32 throws on a non-numeric
			// showType.
			if (details != null && details.iszero == true)
			{
				m_EnterBattle = new EnterBattle(this);
			}
			else
			{
				XmlElement data = RoleConfigData.singleton().getXmlData(getAssertName());
				if(typeId == 1213099){
					this.m_EnterBattle = new EnterBattle(this);
				}else if(data != null){
					if (data.HasAttribute( "showType"))
					{
						int showType = Convert.ToInt32(data.GetAttribute("showType"));
						if (showType == 1)
						{
							m_EnterBattle = new MotionEnterBattle(this);
						}
						else
						{
							m_EnterBattle = new EnterWithParticle(this);
						}
					}
					else
					{
						m_EnterBattle = new EnterWithParticle(this);
					}
				}
				else
				{
					m_EnterBattle = new EnterWithParticle(this);
				}
			}

			if (this.details != null)
			{
				// Boss-like entries are detail types 3, 5 and 6 plus elite and magic bosses. They
				// switch the music to ZD.mp3 unless it is already playing or the battle is
				// BATTLE_SIWANG_TOWER; with no battle singleton the music is left alone.
				if (this.details.type == 3 ||
					this.details.type == 6 ||
				    this.details.type == 5 ||
					monsterType == MonsterType.MT_ELITEBOSS ||
					monsterType == MonsterType.MT_MAGICBOSS)
				{
					if (BattleBase.singleton() != null && 
					    BattleBase.singleton().NowType != BATTLETYPE.BATTLE_SIWANG_TOWER &&
						AudioManager.singleton().currentBg.Equals("ZD.mp3") == false)
					{
						yield return StartCoroutine(AudioManager.singleton().playBg("ZD.mp3"));
					}

					// The single-material check keeps the rim skin from being stacked twice. The
					// skin is placed first and the main material second on the same renderer.
					if (m_Render != null && m_MainMaterial != null && m_Render.materials.Length == 1)
					{
						string skinName = "anim/monster/bossSkin/lv_3.mat";
						string shaderName = "ShurikenMagic/TransparentRim";
						GTResourceManager.ObjectHolder skinHolder = new GTResourceManager.ObjectHolder();
						yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.ResourcesLoadAsync(skinHolder, skinName, typeof(Material)));
						if (skinHolder.obj != null)
						{
							Material skin = skinHolder.obj as Material;
							skin.shader = Shader.Find(shaderName);
							m_Render.materials = new Material[] { skin, m_MainMaterial };
						}
					}
				}
			}


			// The entry sequence finishes loading before the proximity listeners go live, so
			// beginBattle cannot run on an unprepared entry.
			if (m_EnterBattle != null)
			{
				m_EnterBattle.onLoadComplete();
			}

			ClientEvent.singleton().registerEvent(EventId.RoleMove, onRoleMove);
			ClientEvent.singleton().registerEvent(EventId.RoleCreate, onRoleMove);
			ClientEvent.singleton().registerEvent(EventId.RoleCreate, onSelfCreate, this);
		}

		protected override void setupShadow()
		{
			// Boss kinds get the halo effect instead of the base shadow.
			if (this.monsterType == MonsterType.MT_BOSS ||
			    this.monsterType == MonsterType.MT_WORLDBOSS ||
			    this.monsterType == MonsterType.MT_BOSSSTATE ||
			    this.monsterType == MonsterType.MT_ELITEBOSS ||
			    monsterType == MonsterType.MT_MAGICBOSS)
			{
				StartCoroutine(this.setupBossHale());
			}
			else
			{
				base.setupShadow();
			}
		}

		/// <summary>
		/// The halo is loaded under obj, scaled by 1.5 and stored as m_Shadow, so gotoDie hides it
		/// like a normal shadow.
		/// </summary>
		private IEnumerator setupBossHale()
		{
		    string resName = "effect/SceneEff/effect/3d/BOSS.prefab";
			GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
		    yield return StartCoroutine(Helper.loadObject(resName, holder, this.obj));

			if (holder.obj != null)
			{
				holder.obj.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);

				m_Shadow = holder.obj;
			}
		}

		/// <summary>
		/// Handles a role appearing after the monster is ready: it scans all characters for the
		/// nearest eligible one. If one is found, it starts the entry and unsubscribes, so the
		/// trigger fires only once.
		/// </summary>
		private void onSelfCreate(EventId eveId, EventBase data)
		{
            if (m_EnterBattle == null)
				return;
			if (m_EnterBattle.isInBattle == true)
				return;
			Character.Holder holder = new Character.Holder();
			FTCharacterManager.GetManager().foreachCharacter(getTargetRole, holder);
			if (holder.ch != null)
			{
                
				m_EnterBattle.beginBattle(new EnterBattle.EnterCompleteDelegate(onEnterCompelete), holder.ch);
				ClientEvent.singleton().unregisterEvent(EventId.RoleMove, onRoleMove);
				ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onRoleMove);
				ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onSelfCreate);
            }
		}

		private void triggerEnd()
		{

		}


		/// <summary>
		/// Filter and nearest-pick callback for foreachCharacter. Same-side characters, obstacles,
		/// pets, machines and anything beyond p_VisibleScope are skipped. Because of &gt;=, a tie
		/// replaces the held character: one held at 30 units is swapped for a later one also at 30.
		/// </summary>
		private void getTargetRole(Character ch, object data)
		{

			if (ch.standPoint == this.standPoint)
				return;

			if (ch.type == CharacterType.CT_Obstacles ||
				ch.type == CharacterType.CT_Pet ||
				ch.type == CharacterType.CT_Machine)
				return;
			Vector3 dis = ch.pos - this.pos;
		

			if (dis.magnitude > p_VisibleScope)
				return;

			Character.Holder holder = data as Character.Holder;
			if (holder.ch == null)
				holder.ch = ch;
			else if ((holder.ch.pos - pos).magnitude >= dis.magnitude)
				holder.ch = ch;

		}

		/// <summary>
		/// Checks only the role that moved. The same filters apply, and &lt;= means a role exactly
		/// 60 units away still triggers, matching getTargetRole.
		/// </summary>
		private void onRoleMove(EventId eveId, EventBase data)
		{
            if (m_EnterBattle == null)
				return;
			if (m_EnterBattle.isInBattle == true)
				return;

			if (data.ch.standPoint == this.standPoint)
				return;

			if (data.ch.type == CharacterType.CT_Obstacles ||
				data.ch.type == CharacterType.CT_Pet ||
				data.ch.type == CharacterType.CT_Machine)
				return;

			if ((data.ch.pos - this.pos).magnitude <= p_VisibleScope)
			{
				m_EnterBattle.beginBattle(new EnterBattle.EnterCompleteDelegate(onEnterCompelete), data.ch);
				ClientEvent.singleton().unregisterEvent(EventId.RoleMove, onRoleMove);
				ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onRoleMove);
				ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onSelfCreate);
			}
		}

		protected override void init()
		{
			base.init();
			// The name combines the id and type, for example "monster 42_1001".
			obj.name = "monster " + this.m_Id + "_" + this.m_TypeId;
			// Position comes from the network receiver only; this client sends nothing for
			// monsters.
			m_NetReciver.setEnable(true);
			m_NetSender.setEnable(false);
		}

		protected override string fbxPath()
		{
			return "anim/monster/";
		}

		public override int id
		{
			get
			{
				return m_Id;
			}
		}

		/// <summary>
		/// A monster without an entry sequence counts as already in battle.
		/// </summary>
		public bool isInBattle
		{
			get
			{
				if (m_EnterBattle == null)
					return true;
				return m_EnterBattle.isInBattle;
			}
		}

		private void noEnterBattleWithoutAi()
		{
		}

		/// <summary>
		/// Remembers the triggering role and listens for the end of the trigger before announcing
		/// it, so the end event can find the handler.
		/// </summary>
		private void onEnterCompelete(Character triggerRole)
		{
			this.m_Trigger = triggerRole;
			ClientEvent.singleton().registerEvent(EventId.TriggerMonsterEnd, onTriggerEnd, this);
			ClientEvent.singleton().sendEvent(EventId.TriggerMonsterCreate,
				new EventTriggerMonsterCreate(this));
		}

		/// <summary>
		/// Adds hatred of 1.0 toward the trigger role and unregisters, so each entry adds hatred
		/// once.
		/// </summary>
		private void onTriggerEnd(EventId eve, EventBase ba)
		{
			if (this.ai != null && m_Trigger != null)
			{
				this.ai.addHatred(m_Trigger, 1.0f);
			}
			ClientEvent.singleton().unregisterEvent(EventId.TriggerMonsterEnd, onTriggerEnd);
		}

		public override bool setDirection(Vector3 dir)
		{
			return base.setDirection(dir);
		}

		public override bool translate(Vector3 tran)
		{
			return base.translate(tran);
		}



		/// <summary>
		/// Applies the buffered local move in world space on the horizontal plane. Height comes
		/// from the path-finding point when that is above -1000, then from a ground raycast. For a
		/// target at y=5, the ray starts at 105 and reaches down to -95 on layer mask 512. The
		/// buffer is cleared so the move applies once per buffer fill.
		/// </summary>
		protected override void exeTranslate()
		{
			if (m_TranslateBuff == Vector3.zero)
				return;

			if (m_CharacterController == null)
				return;

			Vector3 dis = tran.TransformDirection(m_TranslateBuff);
			dis.y = 0;
			Vector3 toPos = this.transform.position + dis;
			float y = this.m_PathFinding.current.y;
			if (y > -1000.0f)
			{
				toPos.y = y;
			}
			RaycastHit rh;
			if (Physics.Raycast(toPos + new Vector3(0, 100, 0), new Vector3(0, -1, 0), out rh, 200, 512))
			{
				toPos.y = rh.point.y;
			}
			this.transform.position = toPos;
			m_TranslateBuff = Vector3.zero;


			if (m_cache_event == null)
			{
				m_cache_event = new EventBase(this);
			}
			// The cached event is reused for every move; other monsters' onRoleMove handlers
			// receive it.
			ClientEvent.singleton().sendEvent(EventId.RoleMove, m_cache_event);
		}

		public override bool setPos(Vector3 p)
		{
			return base.setPos(p);
		}

		/// <summary>
		/// Hides shadows and strips the rim skin back to the main material. DieEffect is then given
		/// that material, the onDieEnd callback and 2.0 before the base death runs.
		/// </summary>
		public override void gotoDie(bool notifyServer)
		{
			m_Render.castShadows = false;
			if (m_Shadow != null)
				m_Shadow.SetActive(false);

			if (m_Render.materials.Length > 1)
				m_Render.materials = new UnityEngine.Material[] { this.m_MainMaterial };
			DieEffect die   = obj.AddComponent<DieEffect>();

			die.init(m_MainMaterial, onDieEnd, 2.0f);
			base.gotoDie(notifyServer);
		}

		private void onDieEnd()
		{

			FTCharacterManager.GetManager().destoryCharacter(this);
		}
	}
}

/// <summary>
/// Loads the lock effect once and reuses it, moving it to each new target. A failed load leaves it
/// null, so the next call tries again.
/// </summary>
class MonsterLocker
{
	private GameObject m_Object;

	public MonsterLocker()
	{
	}

	public IEnumerator lockCharacter(Character ch)
	{
		if (m_Object == null)
		{
			string fileName = "effect/SceneEff/effect/3d/lock.prefab";
			GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
			yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsync(holder, fileName, true));
			m_Object = holder.obj;
		}

		if (m_Object == null)
			yield break;

		if (ch == null || ch.obj == null)
			yield break;
		// Resets the local transform after reparenting so the effect sits at the character's
		// origin at unit scale.
		m_Object.transform.parent = ch.obj.transform;
		m_Object.transform.localPosition = Vector3.zero;
		m_Object.transform.localRotation = Quaternion.identity;
		m_Object.transform.localScale = Vector3.one;

		// Matches the target's layer so the effect is drawn with the character.
		GTSceneManager.SetLayerRecursively(m_Object, GTSceneManager.GetLayer(ch.layer));

	}
}

/// <summary>
/// Describes a follow-up motion: candidate motion types, an optional skill, two float limits,
/// caching options and buff and skill gates.
/// </summary>
public class RoleNextMotion
{
	private List<RoleMotionType> m_Type = new List<RoleMotionType>();

	private float m_ChangeAbelL = 0;

	private float m_ChangeAbelR = 0;

	private bool m_IsCacheChange = false;

	private float m_CacheTime = -1;

	private int m_NeedBuff = 0;

	private int m_WithoutBuff = 0;

	private int m_NeedSkill = 0;

	private int m_WithoutSkill = 0;

	private string m_SkillName = string.Empty;

	public RoleNextMotion(
		CharacterCommand command,
		List<RoleMotionType> type,
		string skillName,
		float changeAbelL,
		float changeAbelR,
		bool cacheChange,
		float cacheTime,int needBuff ,
		int withouBuff ,
		int needSkill ,
		int withoutSkill )
	{
		m_Type = type;
		m_ChangeAbelL = changeAbelL;
		m_ChangeAbelR = changeAbelR;
		m_IsCacheChange = cacheChange;
		m_CacheTime = cacheTime;
		m_NeedBuff = needBuff;
		m_WithoutBuff = withouBuff;
		m_SkillName = skillName;
		m_NeedSkill = needSkill;
		m_WithoutSkill = withoutSkill;
	}

	public float changeAbelL()
	{
		return this.m_ChangeAbelL;
	}

	public float changeAbelR()
	{
		return this.m_ChangeAbelR;
	}

	/// <summary>
	/// Random.Range with int arguments excludes the maximum, so three types give an index of 0, 1
	/// or 2. No types yields RMT_None.
	/// </summary>
	public RoleMotionType motionType()
	{
		if (m_Type.Count == 0)
			return RoleMotionType.RMT_None;
		int typeIndex = UnityEngine.Random.Range(0, m_Type.Count);
		return m_Type[typeIndex];
	}

	public string skill
	{
		get
		{
			return this.m_SkillName;
		}
	}

	/// <summary>
	/// Also treats a null list as having no motion.
	/// </summary>
	public bool isMotion()
	{
		if (null == this.m_Type || this.m_Type.Count == 0)
			return false;
		return true;
	}

	/// <summary>
	/// A zero id means no requirement. All four gates must pass: a needed buff or skill must be
	/// present, and an excluded one must be absent.
	/// </summary>
	public bool fillCondition(Character ch)
	{
		if (m_NeedBuff != 0)
			if (ch.hasBuff(m_NeedBuff) == false)
				return false;
		if (m_WithoutBuff != 0)
			if (ch.hasBuff(m_WithoutBuff) == true)
				return false;
		if (m_NeedSkill != 0)
			if (ch.hasSkill(m_NeedSkill) == false)
				return false;
		if (m_WithoutSkill != 0)
			if (ch.hasSkill(m_WithoutSkill) == true)
				return false;
		return true;
	}

	public bool isCache
	{
		get
		{
			return this.m_IsCacheChange;
		}
	}

	public float cacheTime
	{
		get
		{
			return this.m_CacheTime;
		}
	}
}
