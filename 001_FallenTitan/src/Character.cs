/*
 * The base MonoBehaviour that the role types built in createCharater (remote players, monsters,
 * traps, summons, pets, UI roles) derive from; it owns a role's body model, colliders, animation,
 * skills, AI, buffs and network sync. createCharater drives setup in a fixed order: the component
 * is disabled, parseData reads the server entry, the setupRole coroutine loads the body and builds
 * every subsystem, init applies position, speeds and layers, and only then is the component
 * enabled and RoleCreate raised. Each frame Update ticks animation, skills, knockback, turning,
 * gravity and buffered movement, then the network sender, receiver and pathfinding. Combat enters
 * through beAttack (locally computed hits or server damage packets), which runs damage blockers,
 * hit motions, HP and death handling and events. Body states are reference-counted by reason
 * strings, so several sources can hold the same state at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using PBMessage;
using ZalveFen;
using FallenTitan;

public class Character : MonoBehaviour
{
  /// <summary>
  /// Carries the result out of createCharater, because a coroutine cannot return a value; callers
  /// read ch after the coroutine finishes, and it stays null for an unknown role type.
  /// </summary>
  public class Holder
  {
    public Character ch;
  }

  /// <summary>
  /// Called when a damage blocker registered with addDamageBlocker is used up, just before beAttack
  /// removes it.
  /// </summary>
  public delegate void BlockEndDelegate();

  /// <summary>
  /// Hook run by damageAdditional for each outgoing attack; attackInfo is passed by ref so a
  /// callback can change the attack before it is applied.
  /// </summary>
  public delegate void DamageAdditionalDel(Character attacker,Character beAttack,ref FallenTitan.postAttack attackInfo);

  /// <summary>
  /// Hook run by getSkillCdById; every registered callback receives the same CdAdditionOutput and
  /// adds to its fix, percent or isFresh fields.
  /// </summary>
  public delegate void SkillCdAdditionDel(Character.CdAdditionOutput data);

  /// <summary>
  /// Accumulates cooldown changes for one skill lookup: fix is a flat number of seconds and percent
  /// a percentage of baseCd; callbacks write into it and finalCd gives the combined result.
  /// </summary>
  public class CdAdditionOutput
  {
    public int skillId;
    public float baseCd;
    public bool isFresh;
    public float fix;
    public float percent;

    public CdAdditionOutput(int si ,float cd)
    {
        skillId = si;
        baseCd = cd;
    }
    /// <summary>
    /// isFresh wins over everything and gives 0; otherwise e.g. baseCd 10, percent -20, fix 1 gives
    /// 10 * 0.8 + 1 = 9, and a negative total such as -3 is clamped to 0.
    /// </summary>
    public float finalCd
    {
        get
        {
            float final = 0f;
            if (isFresh)
            {
                final = 0f;
            }
            else
            {
                final = baseCd * (1 + percent / 100) + fix;
                if (final < 0)
                {
                    final = 0;
                }
            }
            return final;
        }
    }
    
  }
  /// <summary>
  /// Reused by exeTranslate so that raising RoleMove every frame does not allocate a new event
  /// object.
  /// </summary>
  protected EventBase m_cache_event = null;
  private float currentTime;
  /// <summary>
  /// Move speed value that maps to a multiplier of 1; setMoveSpeed divides server values by it.
  /// </summary>
  private static readonly int m_NormalMoveSpeed = 10000;
  /// <summary>
  /// Raw move speed from the server; parseData sets it and init turns it into the moveSpeed
  /// multiplier.
  /// </summary>
  private int m_MoveSpeedVal = m_NormalMoveSpeed;
  protected GameObject m_Collider;
  protected Transform m_ColliderTran;
  protected GameObject m_Shadow;
  /// <summary>
  /// Hit effect object, fetched once by showHitEff and then kept attached to the role.
  /// </summary>
  private GameObject m_BeattackObj;
  protected float m_Radius;
  /// <summary>
  /// Shaders cached by getBeAttackShader and getDiffuseShader so Shader.Find runs at most once per
  /// shader.
  /// </summary>
  private static Shader s_BeattackShader;
  private static Shader s_DiffuseShader;
  protected Renderer m_Render;
  /// <summary>
  /// Per-renderer material instance taken in setupRole; showHightLight and Update swap its shader
  /// to flash the role.
  /// </summary>
  protected Material m_MainMaterial;
  private CharacterBeHitManager m_BeHitManager;
  /// <summary>
  /// Starts as -1 so type matches no real role type until initMono sets it.
  /// </summary>
  private CharacterType m_CharacterType = (CharacterType)(-1);
  /// <summary>
  /// Builds or reuses the Character for a server role entry and runs the whole setup chain. A key
  /// equal to the local player's reuses that existing instance instead of creating a new object.
  /// Type ids in the two hard-coded ranges always become a TrapMachine whatever data.type says;
  /// otherwise data.type picks the subclass, and an unknown type ends the coroutine with holder.ch
  /// left null and none of the later steps run.
  /// </summary>
  public static IEnumerator createCharater(Character.Holder holder, GM_RoleEntryInfo data, Transform parent)
  {
      
      CharacterKey key = new CharacterKey(data.id, data.type);
      if (key == FTPlayerLocal.Instance().key)
      {
          holder.ch = FTPlayerLocal.Instance();
      }
      else
      {
          GameObject newChObj = new GameObject("Character");
          if ((data.typeId >= 1700055 && data.typeId <= 1700058)
              || (data.typeId >= 1900001 && data.typeId <= 1900005))
          {
              TrapMachine ch = newChObj.AddComponent<TrapMachine>();
              ch.initMono(data.typeId);
              holder.ch = ch;
          }
          else
          {
              switch ((CharacterType)data.type)
              {
                  case CharacterType.CT_Player:
                      {
                          RemotePlayer ch = newChObj.AddComponent<RemotePlayer>();
                          ch.initMono();
                          holder.ch = ch;
                      }
                      break;
                  case CharacterType.CT_Monster:
                      {
                          FallenTitan.Monster ch = newChObj.AddComponent<FallenTitan.Monster>();
                          ch.initMono();
                          holder.ch = ch;
                      }
                      break;
                  case CharacterType.CT_Machine:
                      {
                          TrapMachine ch = newChObj.AddComponent<TrapMachine>();
                          ch.initMono(data.typeId);
                          holder.ch = ch;
                      }
                      break;
                  case CharacterType.CT_Summoning:
                      {
                          Summoning ch = newChObj.AddComponent<Summoning>();
                          ch.initMono();
                          holder.ch = ch;
                      }
                      break;
                  case CharacterType.CT_UiRole:
                      {
                          UiRole ch = newChObj.AddComponent<UiRole>();
                          ch.initMono();
                          holder.ch = ch;
                      }
                      break;
                  case CharacterType.CT_Pet: {
                          Pet ch = newChObj.AddComponent<Pet>();
                          ch.initMono();
                          holder.ch = ch;
                      }
                      break;
                  case CharacterType.CT_NoobstacleMonster:
                      {
                          FallenTitan.NoObstacleMonster ch = newChObj.AddComponent<FallenTitan.NoObstacleMonster>();
                          ch.initMono();
                          holder.ch = ch;
                      }
                      break;
                  default:
                      yield break;
              }
          }
      }
      // The component stays disabled while it is half built so Update does not run on missing
      // subsystems; the later steps depend on one another in this order (parseData supplies
      // position and details, setupRole builds body and subsystems, init applies the pending
      // position and speeds).
      holder.ch.enabled = false;
      holder.ch.parseData(data);
      // Runs on the scene manager rather than the new component, which is still disabled.
      yield return FTSceneManager.GetManager().StartCoroutine(holder.ch.setupRole(parent));
      holder.ch.init();
      holder.ch.enabled = true;
      ClientEvent.singleton().sendEvent(EventId.RoleCreate, new EventBase(holder.ch));
  }

  /// <summary>
  /// Must run before the first Update, because Update reads m_TurnInfo without a null check.
  /// </summary>
  public virtual void initMono(GTSceneManager.LAYER layer, CharacterType roleType)
  {
      m_PosInfo = new PosInfo();
      m_TurnInfo = new TurnInfo();
      m_TurnInfo.reset();
      m_Layer = layer;
      m_CharacterType = roleType;
  }

  /// <summary>
  /// Server position waiting to be applied; initWithServerPos fills it and init or Update moves the
  /// role there once.
  /// </summary>
  private PosInfo m_PosInfo;

  protected CharacterAi m_Ai;

  protected AnimControler m_Animation;

  protected SkillManager m_Skills;

  protected GameObject m_BodyObj;

  protected string m_Name;

  protected Collider m_CharacterCollider;

  protected CharacterController m_CharacterController;

  protected GM_BattleRoleInfo m_Details = null;

  public RoleActionSender m_NetSender;

  protected RoleActionReciever m_NetReciver;

  protected GTSceneManager.LAYER m_Layer;

  /// <summary>
  /// Current smooth turn; the dir setter starts one and Update advances it.
  /// </summary>
  private TurnInfo m_TurnInfo;

  protected BuffCollect m_Buffs;

  /// <summary>
  /// Applies server attribute updates to details. Each item's changevalue replaces the stored field
  /// rather than being added to it. The packet is ignored while details is null; for the local
  /// player every item is also forwarded to roleInfo first. Attributes not listed in the switch are
  /// skipped.
  /// </summary>
  public void attributeChange(List<GM_FightDataChangeItem> changeData)
  {

      if (details == null)
      {
          Helper.LogWarning("ignore attri change pack from server!character name=" + name + ",objName=" + obj.name);
          return;
      }

      if (this == FTPlayerLocal.Instance())
      {
          foreach (var item in changeData)
          {
              FTPlayerLocal.roleInfo.ChangeValueForFightAttribute((FightAttribute)item.property, item.changevalue);
          }
      }

      foreach (var item in changeData)
      {
          switch ((FightAttribute)item.property)
          {
              case FightAttribute.enHP:
                  // HP and MP entries write the maximum values, not the current ones.
                  details.maxHp = (uint)item.changevalue;
                  break;
              case FightAttribute.enMP:
                  details.maxMp = (uint)item.changevalue;
                  break;
              case FightAttribute.enStrength:
                  details.strength = item.changevalue;
                  break;
              case FightAttribute.enIntellect:
                  details.intellect = item.changevalue;
                  break;
              case FightAttribute.enSpirit:
                  details.spirit = item.changevalue;
                  break;
              case FightAttribute.enStamina:
                  details.stamina = item.changevalue;
                  break;
              case FightAttribute.enPhyattack:
                  details.phyattack = item.changevalue;
                  break;
              case FightAttribute.enIndattack:
                  details.indattack = item.changevalue;
                  break;
              case FightAttribute.enMagattack:
                  details.magattack = item.changevalue;
                  break;
              case FightAttribute.enPhydefense:
                  details.phydefense = item.changevalue;
                  break;
              case FightAttribute.enMagdefense:
                  details.magdefense = item.changevalue;
                  break;
              case FightAttribute.enPhycritical:
                  details.phycritical = item.changevalue;
                  break;
              case FightAttribute.enMagcritical:
                  details.magcritical = item.changevalue;
                  break;
              case FightAttribute.enHit:
                  details.hit = item.changevalue;
                  break;
              case FightAttribute.enDodge:
                  details.dodge = item.changevalue;
                  break;
              case FightAttribute.enBocking:
                  details.blocking = item.changevalue;
                  break;
              case FightAttribute.enAttspeed:
                  details.attspeed = item.changevalue;
                  // Attack speed also rescales the playback speed of all non-movement motions.
                  setMotionSpeed(details.attspeed);
                  break;
              case FightAttribute.enCastspeed:
                  details.castspeed = item.changevalue;
                  break;
              case FightAttribute.enCopymovespeed:
              // Both move speed attributes write the same field and rescale movement animations.
              case FightAttribute.enTownmovespeed:
                  details.copymovespeed = item.changevalue;
                  setMoveSpeed(details.copymovespeed);
                  break;
              case FightAttribute.enMagresistance:
                  details.magresistance = item.changevalue;
                  break;
              case FightAttribute.enHprecover:
                  details.hprecover = item.changevalue;
                  break;
              case FightAttribute.enMprecover:
                  details.mprecover = item.changevalue;
                  break;
              case FightAttribute.enSpasticity:
                  details.spasticity = item.changevalue;
                  break;
              case FightAttribute.enRigidity:
                  details.rigidity = item.changevalue;
                  break;
              case FightAttribute.enIcereinforce:
                  details.icereinforce = item.changevalue;
                  break;
              case FightAttribute.enIceresistance:
                  details.iceresistance = item.changevalue;
                  break;
              case FightAttribute.enFirereinforce:
                  details.firereinforce = item.changevalue;
                  break;
              case FightAttribute.enFireresistance:
                  details.fireresistance = item.changevalue;
                  break;
              case FightAttribute.enLightreinforce:
                  details.lightreinforce = item.changevalue;
                  break;
              case FightAttribute.enLightresistance:
                  details.lightresistance = item.changevalue;
                  break;
              case FightAttribute.enDarkreinforce:
                  details.darkreinforce = item.changevalue;
                  break;
              case FightAttribute.enDarkresistance:
                  details.darkresistance = item.changevalue;
                  break;
              case FightAttribute.enSuperrigidity:
                  details.superrigidity = item.changevalue;
                  break;
              case FightAttribute.enBleedresistance:
                  details.bleedresistance = item.changevalue;
                  break;
              case FightAttribute.enIntoxresistance:
                  details.intoxresistance = item.changevalue;
                  break;
              case FightAttribute.enElecresistance:
                  details.elecresistance = item.changevalue;
                  break;
              case FightAttribute.enScorchresistance:
                  details.scorchresistance = item.changevalue;
                  break;
              case FightAttribute.enFrozenresistance:
                  details.frozenresistance = item.changevalue;
                  break;
              case FightAttribute.enVertigoresistance:
                  details.vertigoresistance = item.changevalue;
                  break;
              case FightAttribute.enTieresistance:
                  details.tieresistance = item.changevalue;
                  break;
              case FightAttribute.enSleepresistance:
                  details.sleepresistance = item.changevalue;
                  break;
              case FightAttribute.enPetriresistance:
                  details.petriresistance = item.changevalue;
                  break;
              case FightAttribute.enSensresistance:
                  details.sensresistance = item.changevalue;
                  break;
              case FightAttribute.enSlowresistance:
                  details.slowresistance = item.changevalue;
                  break;
              case FightAttribute.enChaosresistance:
                  details.chaosresistance = item.changevalue;
                  break;
              case FightAttribute.enCurseresistance:
                  details.curseresistance = item.changevalue;
                  break;
              case FightAttribute.enDisarmresistance:
                  details.disarmresistance = item.changevalue;
                  break;
              case FightAttribute.enSunderresistance:
                  details.sunderresistance = item.changevalue;
                  break;
              case FightAttribute.enSilentresistance:
                  details.silentresistance = item.changevalue;
                  break;
              case FightAttribute.enDreadresistance:
                  details.dreadresistance = item.changevalue;
                  break;

          }
      }
  }

  ~Character()
  {
  }

  /// <summary>
  /// Raises RoleDestroy first, while listeners can still read the role's state, then releases
  /// subsystems and resets speeds, type id, details, body states and weapon colliders. The local
  /// player's GameObject is kept so createCharater can reuse that instance later.
  /// </summary>
  public virtual void destory()
  {
      ClientEvent.singleton().sendEvent(EventId.RoleDestroy, new EventBase(this));
      if (m_Skills != null)
      {
          m_Skills.destory();
          m_Skills = null;
      }
      m_Animation = null;
      m_NetSender = null;
      if (m_NetReciver != null)
      {
          m_NetReciver.destory();
          m_NetReciver = null;
      }
      
      m_MotionSpeed = 1f;
      m_MoveSpeed = 1f;
      m_CurrentTypeId = 0;
      details = null;
      m_BodyState.Clear();
      m_WeaponColliders.Clear();
      m_PathFinding = null;
      if (this != FTPlayerLocal.Instance())
      {
          UnityEngine.Object.Destroy(obj);
      }
  }

  /// <summary>
  /// Builds a new key on each read; compare keys by value, as createCharater does.
  /// </summary>
  public CharacterKey key
  {
      get
      {
          return new CharacterKey(this);
      }
  }


  /// <summary>
  /// Reads name, raw move speed and position from the server entry; the server 2D position is
  /// turned into world space and dropped onto the ground. Only the first fullInfo entry is used,
  /// and with none details stays as it was.
  /// </summary>
  protected virtual void parseData(GM_RoleEntryInfo data)
  {
      m_Name = data.name;
      m_MoveSpeedVal = data.moveSpeed;
      Vector3 worldPos = FTCharacterManager.GetManager().PosServerToWorld(new Vector2(data.posX, data.posy), 0);
      setPos(FTCharacterManager.GetManager().ComputeCharacterPosY(worldPos));
      if (data.fullInfo.Count > 0)
      {
          updateFullAttribute(data.fullInfo[0]);
      }
  }

  /// <summary>
  /// Replaces the details reference; null is accepted and later makes attributeChange and the buff
  /// resistance lookups do nothing.
  /// </summary>
  public void updateFullAttribute(GM_BattleRoleInfo fullAttri)
  {
      m_Details = fullAttri;
      if (m_Details == null)
      {
          return;
      }
  }

  public RoleMotionType exeCommand(CharacterCommand command)
  {
      bool e;
      return exeCommand(command, out e);
  }
  
  /// <summary>
  /// Rejects a command, returning RMT_None with exeSuc false, when there is no animation, when it
  /// is CC_Stop (stop sends that itself), while the role has BS_NoControler, or while silenced and
  /// the command value lies between 101 and 199; otherwise the animation controller decides.
  /// </summary>
  public RoleMotionType exeCommand(CharacterCommand command,out bool exeSuc)
  {
      exeSuc = false;
      if (m_Animation == null)
          return RoleMotionType.RMT_None;
      if (command == CharacterCommand.CC_Stop)
          return RoleMotionType.RMT_None;
      if (hasBodyState(BodyState.BS_NoControler))
          return RoleMotionType.RMT_None;
      if (hasBodyState(BodyState.BS_Silence) && (int)command > 99 && (int)command < 200)
          return RoleMotionType.RMT_None; 
      RoleMotionType type = m_Animation.onCommand(command, out exeSuc);
      if (type == RoleMotionType.RMT_None)
          return RoleMotionType.RMT_None;
      return type;
  }

  /// <summary>
  /// Asks the current motion to start its command-driven movement and, when it does, reports the
  /// move start to the network sender; false if there is no animation, no motion or the motion
  /// refuses.
  /// </summary>
  public bool move()
  {
      if (m_Animation == null)
      {
          return false;
      }
      RoleMotion currentMotion = m_Animation.currentMotion();
      if (currentMotion == null)
      {
          return false;
      }
      bool bvalue = currentMotion.beginMoveByCommand();
      if (bvalue == true)
      {
          if (m_NetSender != null)
          {
              m_NetSender.commandMoveEvent((RoleMotionType)currentMotion.getType(), true);
          }
          return true;
      }
      return false;
  }

  public RoleMotionType currentMotion()
  {
      if (m_Animation == null)
      {
          return RoleMotionType.RMT_None;
      }
      return m_Animation.currentMotionType();
  }

  /// <summary>
  /// Hands a network action packet to the receiver; false means the role has no receiver, e.g. an
  /// NPC.
  /// </summary>
  public bool recieveAction(GM_NetRoleAction pack)
  {
      if (m_NetReciver == null)
          return false;
      m_NetReciver.recieveAction(pack);
      return true;
  }


  /// <summary>
  /// Sends CC_Stop straight to the animation controller, since exeCommand rejects that command.
  /// Returns true when there is no current motion, and otherwise whether the motion ended its
  /// command-driven movement, reporting that stop to the sender.
  /// </summary>
  public bool stop()
  {
      if (m_Animation == null)
      {
          return false;
      }
      bool exeSuc;
      m_Animation.onCommand(CharacterCommand.CC_Stop, out exeSuc);
      RoleMotion currentMotion = m_Animation.currentMotion();
      if (currentMotion != null)
      {
          bool bvalue = currentMotion.endMoveByCommand();
          if (bvalue == true)
          {
              if (m_NetSender != null)
              {
                  m_NetSender.commandMoveEvent((RoleMotionType)currentMotion.getType(), false);
              }
              return true;
          }
          return false;
      }

      return true;
  }

  /// <summary>
  /// Moves only when the target is more than 0.05 units away, so tiny corrections raise no RoleMove
  /// event; returns whether the role moved.
  /// </summary>
  public virtual bool setPos(Vector3 p)
  {
      Vector3 now = pos;
      if (Vector3.Distance(p, now) > 0.05f)
      {
          this.m_Tran.position = p;

          ClientEvent.singleton().sendEvent(EventId.RoleMove, new EventBase(this));
          return true;
      }
      return false;
  }

  /// <summary>
  /// Applies a server HP/MP notification. Current HP or MP is read from details or, for the local
  /// player without details, from roleInfo; an unchanged value returns early, otherwise the signed
  /// difference is sent as the event value (e.g. 100 to 80 sends -20). Max HP/MP events fire only
  /// if details or the local player's roleInfo actually changed.
  /// </summary>
  public void onHpMpChangePack(GM_NotifyHPMPChange packData)
  {
      if (m_Details == null && this != FTPlayerLocal.Instance())
      {
          return;
      }
      NotifyType type = (NotifyType)packData.type;
      if (type == NotifyType.Set_HP)
      {
          int oldValue = 0;
          if (m_Details != null)
          {
              oldValue = (int)m_Details.hp;
          }
          else
          {
              oldValue = FTPlayerLocal.roleInfo.m_hpnow;
          }
          if (oldValue == packData.value)
          {
              return;
          }

          if (m_Details != null)
          {
              m_Details.hp = (uint)packData.value;
          }
          if (this == FTPlayerLocal.Instance())
          {
              FTPlayerLocal.roleInfo.ForChangeValue((int)Role_BaseInfo.NotifyAttribute.notify_hpnow, (float)packData.value);
          }

          // Always non-zero here because equal values returned above.
          int delValue = packData.value - oldValue;
          if (delValue != 0)
          {
              CharacterIntEvent e = new CharacterIntEvent(this, delValue);
              ClientEvent.singleton().sendEvent(EventId.HpChange, e);
          }
      }
      else if (type == NotifyType.Set_MP)
      {
          int oldValue = 0;
          if (m_Details != null)
          {
              oldValue = (int)m_Details.mp;
          }
          else
          {
              oldValue = FTPlayerLocal.roleInfo.m_mpnow;
          }
          if (oldValue == packData.value)
          {
              return;
          }
          if (m_Details != null)
          {
              m_Details.mp = (uint)packData.value;
          }
          if (this == FTPlayerLocal.Instance())
          {
              FTPlayerLocal.roleInfo.ForChangeValue((int)Role_BaseInfo.NotifyAttribute.notify_mpnow, (float)packData.value);
          }
          int delValue = packData.value - oldValue;
          CharacterIntEvent e = new CharacterIntEvent(this, delValue);
          ClientEvent.singleton().sendEvent(EventId.MpChange, e);
      }
      else if (type == NotifyType.Set_FullHP)
      {
          bool b = false;
          if (details != null && details.maxHp != packData.value)
          {
              details.maxHp = (uint)packData.value;
              b = true;
          }
          if (this == FTPlayerLocal.Instance() && FTPlayerLocal.roleInfo.m_hpfull != packData.value)
          {
              FTPlayerLocal.roleInfo.ForChangeValue((int)Role_BaseInfo.NotifyAttribute.notify_hpfull, packData.value);
              b = true;
          }
          if (b == true)
          {
              EventBase e = new EventBase(this);
              ClientEvent.singleton().sendEvent(EventId.MaxHpChange, e);
          }
      }
      else if (type == NotifyType.Set_FullMP)
      {
          bool b = false;
          if (details != null && details.maxMp != packData.value)
          {
              details.maxMp = (uint)packData.value;
              b = true;
          }
          if (this == FTPlayerLocal.Instance() && FTPlayerLocal.roleInfo.m_mpfull != packData.value)
          {
              FTPlayerLocal.roleInfo.ForChangeValue((int)Role_BaseInfo.NotifyAttribute.notify_mpfull, packData.value);
              b = true;
          }
          if(b==true)
          {
              EventBase e = new EventBase(this);
              ClientEvent.singleton().sendEvent(EventId.MaxMpChange, e);
          }
      }
  }

  /// <summary>
  /// In a local battle MP is changed on the client and the change is sent as MpChange. Details MP
  /// is unsigned, so a drain larger than the pool clamps to 0 (mp 5, change -8 gives 0).
  /// </summary>
  public void mpChange(int changeVal)
  {
      if (BattleBase.localBattle())
      {

          if (m_Details != null)
          {
              if (changeVal < 0)
              {
                  if (m_Details.mp < Math.Abs(changeVal))
                  {
                      m_Details.mp = 0;
                  }
                  else
                  {
                      m_Details.mp -= (uint)Math.Abs(changeVal);
                  }
              }
              else
              {
                  m_Details.mp += (uint)Math.Abs(changeVal);
              }
          }
          if (this == FTPlayerLocal.Instance())
          {
              FTPlayerLocal.roleInfo.ForChangeValue((int)FightAttribute.enMP,
               (long)FTPlayerLocal.roleInfo.m_mpnow + changeVal);
          }
          CharacterIntEvent e = new CharacterIntEvent(this, changeVal);
          ClientEvent.singleton().sendEvent(EventId.MpChange, e);
      }
      else
      {
          GM_MpChangeNotify mpChange = new GM_MpChangeNotify();
          mpChange.roleId = id;
          mpChange.roleType = (int)type;
          mpChange.mpChange = changeVal;

      }
  }

  /// <summary>
  /// Lowers a buff chance by the owner's matching resistance. Ids without a case, a zero resistance
  /// or missing details return originalPer unchanged. Otherwise each resistance point removes 20
  /// (10000 / 500): resistance 100 with originalPer 5000 gives 5000 - 2000 = 3000, and results
  /// below 0 are clamped to 0.
  /// </summary>
  public static int buffPercent(int buffId, int originalPer, Character owner)
  {
      if (owner.details == null)
      {
          return originalPer;
      }

      float bearPercent = 0;
      switch (buffId)
      {
          //冰冻
          case 260001:
              {
                  bearPercent = owner.details.frozenresistance;         
              }
              break;
          //沉默
          case 260002:
              {
                  bearPercent = owner.details.silentresistance;
              }
              break;
          //出血
          case 260003:
              {
                  bearPercent = owner.details.bleedresistance;
              }
              break;
          //感电
          case 260004:
              {
                  bearPercent = owner.details.elecresistance;
              }
              break;
          //缓速
          case 260010:
              {
                  bearPercent = owner.details.slowresistance;
              }
              break;
          //恐惧
          case 260012:
              {
                  bearPercent = owner.details.dreadresistance;
              }
              break;
          //笑笑笑
          case 260014:
              {
                  bearPercent = owner.details.sensresistance;
              }
              break;
          //石化
          case 260015:
              {
                  bearPercent = owner.details.petriresistance;
              }
              break;
          //束缚
          case 260016:
              {
                  bearPercent = owner.details.tieresistance;
              }
              break;
          //嗜睡
          case 260017:
              {
                  bearPercent = owner.details.sleepresistance;
              }
              break;
          //眩晕
          case 260020:
              {
                  bearPercent = owner.details.vertigoresistance;
              }
              break;
          //中毒
          case 260021:
              {
                  bearPercent = owner.details.intoxresistance;
              }
              break;
          //灼热
          case 260026:
              {
                  bearPercent = owner.details.scorchresistance;
              }
              break;
          //诅咒
          case 260027:
              {
                  bearPercent = owner.details.curseresistance;
              }
              break;
      }
      if (bearPercent == 0)
      {
          return originalPer;
      }
      int finPer = (int)((float)bearPercent / 500f * 10000f);
      finPer = originalPer - finPer;
      if (finPer < 0)
      {
          finPer = 0;
      }
      return finPer;
  }

  /// <summary>
  /// Movement collected during a frame in the role's local space; exeTranslate applies and clears
  /// it.
  /// </summary>
  protected Vector3 m_TranslateBuff = Vector3.zero;

  /// <summary>
  /// Adds to the frame's movement buffer; inactive roles ignore it and return false.
  /// </summary>
  public virtual bool translate(Vector3 tran)
  {
      if (!obj.activeSelf)
      {
          return false;
      }
      m_TranslateBuff += tran;
      return true;
  }

  /// <summary>
  /// Without a controller, with BS_NoGravity, or while grounded nothing happens. Otherwise the role
  /// falls at a constant 10 units per second; there is no acceleration. Falling below the bottom of
  /// the ground bounds snaps other roles to the local player's position and the local player to the
  /// scene start point.
  /// </summary>
  protected virtual void computeGravity()
  {
      if(m_CharacterController == null)
      {
          return;
      }

      if (hasBodyState(BodyState.BS_NoGravity))
      {
          return;
      }

      if (!m_CharacterController.isGrounded)
      {
          Vector3 gravity = new Vector3(0, -10f * Time.deltaTime, 0);
          translate(gravity);
          float floor = FTCharacterManager.GetManager().groundBounds.center.y -
              FTCharacterManager.GetManager().groundBounds.size.y / 2;
          if (pos.y <= floor)
          {
              if (this != FTPlayerLocal.Instance())
              {
                  setPos(FTPlayerLocal.Instance().pos);
              }
              else
              {
                  FTSceneMain scene = FTSceneManager.GetManager().getMainScene();
                  if (scene != null)
                  {
                      FTStartPoint fs = scene.GetComponentInChildren<FTStartPoint>();
                      if (fs != null)
                      {
                          setPos(Helper.stringToVector3(fs.attribute.position));
                          Helper.LogError("there is a character drop buttom the ground!pos has been restore!name=" + 
                              obj.name);
                      }
                  }

              }              
          }
      }
  }

  /// <summary>
  /// Converts the buffered local movement to world space with the role's rotation and moves through
  /// the CharacterController so collisions apply, then clears the buffer and raises RoleMove;
  /// nothing happens while the buffer is zero or there is no controller.
  /// </summary>
  protected virtual void exeTranslate()
  {
      if (m_TranslateBuff == Vector3.zero)
      {
          return;
      }

      if (m_CharacterController == null)
      {
          return;
      }

      Vector3 moveTran = tran.TransformDirection(m_TranslateBuff);
      m_CharacterController.Move(moveTran); 
      m_TranslateBuff = Vector3.zero;
      if (m_cache_event == null)
      {
          m_cache_event = new EventBase(this);
      }
      ClientEvent.singleton().sendEvent(EventId.RoleMove, m_cache_event);
  }

  /// <summary>
  /// Turning needs control, an animation and a current motion that allows turning; the dir setter
  /// then starts a smooth turn.
  /// </summary>
  public virtual bool setDirection(Vector3 dir)
  {
      if (hasBodyState(BodyState.BS_NoControler))
          return false;
      if (m_Animation == null)
      {
          return false;
      }
      RoleMotion motion = m_Animation.currentMotion();
      if (motion == null)
      {
          return false;
      }

      if (!motion.turnAbel())
      {
          return false;
      }

      this.dir = dir;

      return true;
  }

  public AnimControler getAnim()
  {
    return m_Animation;
  }

  /// <summary>
  /// Ticks the role once per frame; gravity and buffered translation run after turning so they use
  /// this frame's rotation.
  /// </summary>
  protected virtual void Update()
  {

    if (m_Animation != null)
    {
      m_Animation.update();
    }
    if (m_Skills != null)
    {
      m_Skills.update();
    }

    if (m_BeHitManager != null)
    {
        m_BeHitManager.update();
    }

    if (m_PosInfo != null && m_PosInfo.needUpdate)
    {
        // The server position's z holds the server's second axis, as initWithServerPos stores it.
        Vector3 worldPos = FTCharacterManager.GetManager().PosServerToWorld(new Vector2(m_PosInfo.pos.x, m_PosInfo.pos.z), 0);
        worldPos = FTCharacterManager.GetManager().ComputeCharacterPosY(worldPos);
        setPos(worldPos);
        m_PosInfo.needUpdate = false;
    }

    // An identity target means no turn is pending; cur grows by 15 per second, so a turn finishes
    // in about 1/15 s.
    if (m_TurnInfo.to != Quaternion.identity)
    {
        m_TurnInfo.cur += Time.deltaTime * 15;
        if (m_TurnInfo.cur >= 1)
        {
            m_Tran.rotation = m_TurnInfo.to;
            m_TurnInfo.reset();
        }
        else
        {
            m_Tran.rotation = Quaternion.Lerp(m_TurnInfo.from,m_TurnInfo.to,m_TurnInfo.cur);
        }
    }

    computeGravity();
    exeTranslate();
    // The physics collider child may be pushed by its rigidbody; its offset becomes next frame's
    // movement and the child is snapped back, so the CharacterController follows the push.
    if (m_ColliderTran != null)
    {
        if (m_ColliderTran.localPosition != Vector3.zero)
        {
            m_TranslateBuff = m_ColliderTran.localPosition;
            m_ColliderTran.localPosition = Vector3.zero;
        }
    }

    // m_HighLightTime is -1 when no hit flash is running; after 0.25 s the diffuse shader is put
    // back.
    if (m_HighLightTime != -1)
    {
        if (m_Render != null)
        {
            m_HighLightTime += Time.deltaTime;
            if (m_HighLightTime >= 0.25f)
            {
                Shader func = getDiffuseShader();
                m_MainMaterial.shader = func;
                m_HighLightTime = -1;
            }
        }
    }   
    if (m_NetReciver != null)
    {
        m_NetReciver.update();
    }
    if (m_NetSender != null)
    {
        m_NetSender.update();
    }
    
    if (m_PathFinding != null)
    {
        m_PathFinding.update();
    }
  }

  protected virtual string fbxPath()
  {
      return "anim/character/";
  }

  protected virtual string xmlPath()
  {
      return "text/roleCfg/";
  }

  /// <summary>
  /// Replaces any existing BuffCollect with a fresh one bound to this role.
  /// </summary>
  protected virtual void initBuff()
  {
      if (m_Buffs != null)
      {
          GameObject.Destroy(m_Buffs);
      }
      m_Buffs = obj.AddComponent<BuffCollect>();
      m_Buffs.init(this);  
  }

  protected virtual IEnumerator setupRole(Transform parent)
  {
    yield return StartCoroutine(setupRole(parent, null));
  }

  /// <summary>
  /// For the local player only, logs the milliseconds since lastTime; the return value is the
  /// lastTime for the next call.
  /// </summary>
  private float logCodeExeTime(float lastTime, string logStr)
  {
      if (this == FTPlayerLocal.Instance())
      {
          Helper.Log((Time.realtimeSinceStartup - lastTime) * 1000 + ":" + logStr);
      }
      return Time.realtimeSinceStartup;
  }

  protected int m_TypeId;

  protected int m_CurrentTypeId;

  protected AutoPathfinding m_PathFinding;

  protected virtual void initPathFinding()
  {
      m_PathFinding = new AutoPathfinding(this);
  }

  /// <summary>
  /// Parents the role, resets rotation and scale, decides battle mode from the current main scene,
  /// creates buffs and pathfinding, then waits for loadRoleBody. The renderer is looked up as a
  /// skinned mesh first, then a plain mesh; reading .material gives this renderer its own material
  /// instance, so the hit flash shader swap touches only this role.
  /// </summary>
  public virtual IEnumerator setupRole(Transform parent, GameObject body)
  {
     
    tran.parent = parent;
    tran.rotation = Quaternion.identity;
    tran.localScale = Vector3.one;
    
    bool isBattle = false;
    FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
    if (mainScene != null)
    {
        int sceneId = mainScene.id;
        isBattle = FTSceneMain.isBattleId(sceneId);
    }

    initBuff();
    initPathFinding();
    
    yield return StartCoroutine(loadRoleBody(typeId, body, isBattle));
    
    if (m_BodyObj != null)
    {
        m_Render = m_BodyObj.GetComponentInChildren<SkinnedMeshRenderer>();
        if (m_Render == null)
        {
            m_Render = m_BodyObj.GetComponentInChildren<MeshRenderer>();
        }
        if (m_Render != null)
        {
            m_Render.receiveShadows = false;
            m_Render.useLightProbes = true;
            m_MainMaterial = m_Render.material;
        }
    }
  }

  /// <summary>
  /// Keeps the capsule at least as tall as its diameter, e.g. radius 0.5 with height 0.8 gives
  /// height 1.0, and centres it at half height so its bottom sits at the role's pivot.
  /// </summary>
  protected virtual void initCollider(RoleConfig data)
  {
      m_CharacterController = (CharacterController)obj.AddComponent(typeof(CharacterController));

      if (m_Height >= m_Radius * 2)
          m_CharacterController.height = m_Height;
      else
          m_CharacterController.height = m_Radius * 2;
      m_CharacterController.radius = m_Radius;
      m_CharacterController.center = new Vector3(0, m_CharacterController.height / 2, 0);
      m_CharacterCollider = m_CharacterController;
  }

  /// <summary>
  /// When the config asks for a collider and none exists, adds a child box with a rigidbody that
  /// ignores gravity and cannot rotate or move vertically; when one exists and the config no longer
  /// asks for it, it is destroyed.
  /// </summary>
  protected virtual void initPhysicCollider(RoleConfig config)
  {
      if (m_Collider == null)
      {
          if (config.collider)
          {
              m_Collider = new GameObject("collider");
              m_ColliderTran = m_Collider.transform;
              m_ColliderTran.parent = tran;
              m_ColliderTran.localPosition = Vector3.zero;
              m_ColliderTran.localRotation = Quaternion.identity;
              Rigidbody rigid = m_Collider.AddComponent<Rigidbody>();
              rigid.useGravity = false;
              rigid.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY;
              rigid.drag = 5;
              BoxCollider box = m_Collider.AddComponent<BoxCollider>();
              if (box != null)
              {
                  // The box is 90% of the scaled radius wide and 80% of the height tall; its mass
                  // is roughly pi r squared h, e.g. radius 0.5 and height 2 give 1.57.
                  box.size = new Vector3(radius * 0.9f, height * 0.8f, radius * 0.9f);
                  box.center = new Vector3(0, height * 0.5f, 0);
              }
              Rigidbody boxRigid = m_Collider.GetComponent<Rigidbody>();
              if (boxRigid != null)
              {
                  float m = radius * radius * 3.14f * height;
                  boxRigid.mass = m;
                  //厕所门检测
                  if (config.toilet)
                  {
                      boxRigid.isKinematic = true;
                  }
              }
          }
      }
      else
      {
          if (!config.collider)
          {
              GameObject.Destroy(m_Collider);
          }
      }
  }

  /// <summary>
  /// Any previous skill manager is destroyed; a new one is created only when the XML has child
  /// nodes, so m_Skills may stay null.
  /// </summary>
  protected virtual void setupSkill(XmlElement data)
  {
      if (m_Skills != null)
      {
          m_Skills.destory();
          m_Skills = null;
      }
      if (data != null && data.HasChildNodes)
      {
          m_Skills = new SkillManager(this, data);
      }
  }

  /// <summary>
  /// Chooses the AI source in order: the config's own AI data, then the common AI with id commonAi
  /// loaded asynchronously, then the default common AI. The AI is always left disabled; addAI
  /// enables it.
  /// </summary>
  protected virtual IEnumerator setupAi(RoleConfig data)
  {
      if (m_Ai != null)
      {
          Destroy(m_Ai);
      }
      if (data != null && data.ai != null)
      {
          m_Ai = obj.AddComponent<CharacterAi>();
          m_Ai.init(this, data.ai);
          m_Ai.setEnable(false);
      }
      if (m_Ai == null)
      {
          if (data.commonAi != 0)
          {
              CommonAi.XmlDataHolder xmlHolder = new CommonAi.XmlDataHolder();
              yield return StartCoroutine(CommonAi.singleton().getXmlData(data.commonAi, xmlHolder));
              if (xmlHolder.data != null)
              {
                  if (m_Ai == null)
                  {
                      m_Ai = obj.AddComponent<CharacterAi>();
                  }
                  m_Ai.init(this, xmlHolder.data);
                  m_Ai.setEnable(false);
              }
          }
          if (m_Ai == null)
          {
              m_Ai = obj.AddComponent<CharacterAi>();
              CommonAi.XmlDataHolder xmlHolder = new CommonAi.XmlDataHolder();
              yield return StartCoroutine(CommonAi.singleton().getXmlData(xmlHolder));
              m_Ai.init(this, xmlHolder.data);
              m_Ai.setEnable(false);
          }
      }


  }

  /// <summary>
  /// Weapon trigger objects per equip motion group, built by setupWeaponCollider; groups with no
  /// usable node are absent.
  /// </summary>
  private Dictionary<EquipMotionType, List<GameObject>> m_WeaponColliders = new Dictionary<EquipMotionType, List<GameObject>>();

  /// <summary>
  /// For each weapon, hangs a trigger box under the named body node with the configured offset,
  /// rotation, size and centre. Weapons whose node is missing are skipped. The kinematic rigidbody
  /// lets the trigger report contacts, and the object starts inactive until EnableWeaponCollision
  /// switches it on.
  /// </summary>
  protected virtual void setupWeaponCollider(Dictionary<EquipMotionType, List<WeaponInfo>> data)
  {
      m_WeaponColliders.Clear();
      foreach (KeyValuePair<EquipMotionType, List<WeaponInfo>> item in data)
      {
          EquipMotionType key = item.Key;
          List<WeaponInfo> datas = item.Value;
          List<GameObject> objs = new List<GameObject>();
          foreach (WeaponInfo weaponInfo in datas)
          {
              GameObject cobj = Helper.findChild(bodyObj, weaponInfo.colliderNode);
              if (cobj == null)
              {
                  continue;
              }
              GameObject wobj = new GameObject("WeaponParent_" + weaponInfo.name);
              wobj.transform.parent = cobj.transform;
              wobj.transform.localPosition = weaponInfo.colliderOffset;
              wobj.transform.localRotation = Quaternion.identity;
              wobj.transform.localScale = Vector3.one;
              wobj.transform.Rotate(weaponInfo.colliderRotation);
              BoxCollider box = wobj.AddComponent<BoxCollider>();
              box.size = weaponInfo.colliderSize;
              box.center = weaponInfo.colliderCenter;
              box.isTrigger = true;
              FTWeaponCollider script = wobj.AddComponent<FTWeaponCollider>();
              script.init(weaponInfo.name);
              script.owner = this;
              Rigidbody rigidbody = wobj.AddComponent<Rigidbody>();
              rigidbody.useGravity = false;
              rigidbody.isKinematic = true;
              rigidbody.collisionDetectionMode = CollisionDetectionMode.ContinuousDynamic;
              rigidbody.detectCollisions = true;
              wobj.SetActive(false);
              objs.Add(wobj);
          }
          if (objs.Count == 0)
          {
              continue;
          }
          m_WeaponColliders.Add(key, objs);
      }
  }

  /// <summary>
  /// Uses a flat blob shadow only when realtime shadows are off: rotated 90 degrees about x to lie
  /// on the ground and sized to 1.4 times the radius.
  /// </summary>
  protected virtual void setupShadow()
  {
      if (!EffectFilter.useRealtimeShadow)
      {
          m_Shadow = GameObjectCache.singleton().getObj("anim/shadow/shadow.prefab");
          if (m_Shadow != null)
          {
              Transform shadowTran = m_Shadow.transform;
              shadowTran.parent = tran;
              shadowTran.localPosition = Vector3.zero;
              shadowTran.localRotation = Quaternion.Euler(new Vector3(90, 0, 0));
              shadowTran.localScale = new Vector3(radius * 1.4f, radius * 1.4f, 1);
          }
      }
  }

  /// <summary>
  /// Does nothing if this type id is already loaded. Loads the role config, then the body, using
  /// the supplied body or the config model, with a fixed fallback prefab if that fails. Later steps
  /// depend on the body's scaled size: the shadow and both colliders read radius and height. Skills
  /// are built in battle or for the local player, AI and weapon colliders only in battle, and the
  /// network sender and receiver for every type but NPCs.
  /// </summary>
  protected virtual IEnumerator loadRoleBody(int tid, GameObject body, bool isBattle)
  {
      if (m_CurrentTypeId == tid)
      {
          yield break;
      }
      RoleConfig configData = null;
      yield return StartCoroutine(RoleConfigData.singleton().loadRoleData(tid));
      configData = RoleConfigData.singleton().getRoleData(tid);
      if (configData == null)
      {
          Helper.LogError("setup role get role data error!typeid=" + tid);
          yield break;
      }
      m_CurrentTypeId = tid;
      if (type == CharacterType.CT_Pet)
      {
          m_Name = configData.name;
      }
      if (body == null)
      {
          
          GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
          yield return StartCoroutine(GTResourceManager.CreateGameObjectAsync(holder, configData.modulePath, true));
          if (holder.obj == null)
          {
              string defaultPath = "anim/monster/base/1208001/1208001.prefab";
              yield return StartCoroutine(GTResourceManager.CreateGameObjectAsync(holder, defaultPath, true));
              if (holder.obj == null)
              {
                  Helper.LogError("default module load faild,path = " + defaultPath);
                  yield break;
              }
          }
         
          // Only a newly loaded body replaces and destroys the old one; a supplied body is used as
          // it is.
          if (m_BodyObj != null)
          {
              GameObject.Destroy(m_BodyObj);
          }
          m_BodyObj = holder.obj;
      }
      else
      {
          
          // A supplied body already sits in the scene, so the role takes its position and rotation
          // before the body is parented under it.
          m_BodyObj = body;
          obj.transform.position = m_BodyObj.transform.position;
          obj.transform.rotation = m_BodyObj.transform.rotation;

      }

      m_BodyObj.transform.parent = tran;
      m_BodyObj.transform.localPosition = Vector3.zero;
      m_BodyObj.transform.localRotation = Quaternion.identity;
      m_BodyObj.transform.localScale = Vector3.one * configData.scale;
      // Radius and height already include the config scale; the radius and height properties also
      // multiply by m_Scale.
      m_Radius = configData.width * configData.scale;
      m_Height = configData.height * configData.scale;

      setupShadow();

      initCollider(configData);
      if (configData.unmatched)
      {
          // Config-driven states use the reason "LocalConfig", separate from the "die" reasons
          // added by gotoDie.
          addBodyState(BodyState.BS_Unmatched, "LocalConfig");
      }
      if (configData.toilet)
      {
          addBodyState(BodyState.BS_Toilet, "LocalConfig");
      }

      initPhysicCollider(configData);
      if (m_Animation != null)
      {
          m_Animation = null;
      }
      if (configData.motions != null)
      {
          m_Animation = new AnimControler(this, configData.motions, EquipMotionType.MGT_SingleHand);
      }
      else
      {
          Helper.LogError("none animation state!typeId="+tid);
      }
      if (isBattle || this == FTPlayerLocal.Instance())
      {
          setupSkill(configData.skills);
      }
      if (isBattle)
      {
          yield return StartCoroutine(setupAi(configData));
      }

      if (m_NetReciver != null)
      {
          m_NetReciver.destory();
          m_NetReciver = null;
      }
      if (m_NetSender != null)
      {
          m_NetSender = null;
      }
      if (type != CharacterType.CT_Npc)
      {
          if (m_NetReciver != null)
          {
              m_NetReciver.destory();
          }
          m_NetReciver = new RoleActionReciever(this);
          m_NetSender = new RoleActionSender(this);
      }
      if (isBattle)
      {
          setupWeaponCollider(configData.colliders);
      }

  }

  /// <summary>
  /// Applies the server position stored before setup, attack speed from details, move speed from
  /// the value parseData read, and the layers; it runs after setupRole, so the body and weapon
  /// colliders exist.
  /// </summary>
  protected virtual void init()
  {
      if (m_PosInfo.needUpdate)
      {
          Vector3 worldPos = FTCharacterManager.GetManager().PosServerToWorld(new Vector2(m_PosInfo.pos.x, m_PosInfo.pos.z), 0);
          worldPos = FTCharacterManager.GetManager().ComputeCharacterPosY(worldPos);
          setPos(worldPos);
          m_PosInfo.needUpdate = false;
      }
      if (details != null)
      {
          setMotionSpeed(details.attspeed);
      }
      setMoveSpeed(m_MoveSpeedVal);
      setLayer();
  }

  /// <summary>
  /// The role gets its layer recursively, the physics collider the role collider layer and each
  /// weapon trigger the fixed layer index 22.
  /// </summary>
  public void setLayer()
  {
    GTSceneManager.SetLayerRecursively(obj, GTSceneManager.GetLayer(m_Layer));
    GTSceneManager.SetLayerRecursively(m_Collider, GTSceneManager.GetLayer(GTSceneManager.LAYER.ROLE_COLLIDER));
    foreach (List<GameObject> wcolliders in m_WeaponColliders.Values)
    {
        foreach (GameObject wcollider in wcolliders)
        {
            wcollider.layer = 22;
        }
    }

  }

  /// <summary>
  /// Server speeds are fixed point with 10000 meaning 1: 12000 gives 1.2, and 0 falls back to 1.
  /// </summary>
  private void setMotionSpeed(int val)
  {
      if (val == 0)
      {
          motionSpeed = 1;
      }
      else
      {
          float fval = ((float)val / 10000f);
          motionSpeed = fval;
      }
  }

  /// <summary>
  /// Same scale as setMotionSpeed, based on m_NormalMoveSpeed: 15000 gives a multiplier of 1.5, and
  /// 0 resets to the normal value.
  /// </summary>
  private void setMoveSpeed(int val)
  {
      if (val == 0)
      {
          m_MoveSpeedVal = m_NormalMoveSpeed;
          moveSpeed = 1;
      }
      else
      {
          m_MoveSpeedVal = val;
          float fval = (float)val / (float)m_NormalMoveSpeed;
          moveSpeed = fval;
      }
  }

  /// <summary>
  /// Returns only weapon triggers that are currently active, across all motion groups.
  /// </summary>
  public void getEnableWeaponCollider(out List<BoxCollider> colliders)
  {
      colliders = new List<BoxCollider>();

      foreach (List<GameObject> weaponCollider in m_WeaponColliders.Values)
      {
          foreach (GameObject wcollider in weaponCollider)
          {
              if (!wcollider.activeSelf)
              {
                  continue;
              }
              BoxCollider box = wcollider.GetComponent<BoxCollider>();
              if (box != null)
              {
                  colliders.Add(box);
              }              
          }
      }
  }

  /// <summary>
  /// Acts only on weapons of the current motion group; a null or empty name matches every weapon in
  /// the group. Enabling applies the given scale and disabling resets it to one before the object
  /// is toggled.
  /// </summary>
  public void EnableWeaponCollision(string name, bool enable,Vector3 scale)
  {
      EquipMotionType group = m_Animation.currentMotionGroup;
      List<GameObject> wcolliders = null;
      if (!m_WeaponColliders.TryGetValue(group, out wcolliders))
      {
          return;
      }
      foreach (GameObject wcollider in wcolliders)
      {
          if (!string.IsNullOrEmpty(name) && wcollider.name != "WeaponParent_" + name)
          {
              continue;
          }
          if (enable)
          {
              wcollider.transform.localScale = scale;
          }
          else
          {
              wcollider.transform.localScale = Vector3.one;
          }
          wcollider.SetActive(enable);
      }
  }

  /// <summary>
  /// Hands the hit to the target, which does all damage handling in beAttack.
  /// </summary>
  public virtual void hit(Character hitRole, FallenTitan.postAttack attachInfo, GameObject damager)
  {
      hitRole.beAttack(this, attachInfo, damager);
  }
  /// <summary>
  /// Called when an attacker's weapon touches this role. Roles with BS_Unmatched are ignored.
  /// Unless isRoleSee holds, hits count only in battle scenes, and in PvE dungeons not between
  /// roles of the same camp. The attacker's current skill then handles the contact.
  /// </summary>
  public void OnWeaponCollisionBy(Character from)
  {
      if (from == null)
      {
          return;
      }
      if (hasBodyState(BodyState.BS_Unmatched))
      {
          return;
      }

      if (!FTSceneManager.GetManager().isRoleSee())
      {
          if (!FTCharacterManager.GetManager().GetScene().isBattle())
          {
              return;
          }
          SceneType type = FTCharacterManager.GetManager().GetScene().type;
          if (type == SceneType.ST_PveDungeon && from.standPoint == standPoint)
          {
              return;
          }
      }

      Skill skill = from.getCurrentSkill();
      if (skill == null)
      {
          return;
      }
      skill.onPhysicCollide(this);
  }

  public void OnWeaponCollisionTo(Character to)
  {
      
  }

  /// <summary>
  /// Applies a locally computed hit. finalDamage is negative for damage. The order matters:
  /// blockers absorb first, then the hit motion, HP change, death check, network report and events.
  /// Example: -50 damage with blockers 30 then 40 exhausts the first (30, callback run, removed)
  /// and leaves the second at 20 with damage 0 and isBlock true.
  /// </summary>
  public virtual RoleMotionType beAttack(Character hiter, FallenTitan.postAttack attachInfo, GameObject damager)
  {
      int finalDamage = attachInfo.finalDamage;

      bool isBlock = false;
      // Blockers are only consulted for damage and are spent in dictionary order; if all are used
      // up before the damage reaches 0, the remaining damage still applies and isBlock stays
      // false.
      if (finalDamage < 0 && m_Blockers.Count != 0)
      {
          List<BlockEndDelegate> need2Delete = new List<BlockEndDelegate>();
          foreach (BlockEndDelegate del in m_Blockers.Keys)
          {
              finalDamage += m_Blockers[del];
              if (finalDamage >= 0)
              {
                  if (finalDamage == 0)
                  {
                      del();
                      need2Delete.Add(del);
                  }
                  else
                  {
                      m_Blockers[del] = finalDamage;
                      finalDamage = 0;
                  }
                  isBlock = true;
                   break;
              }
             else
              {
                  del();
                  need2Delete.Add(del);
              }
          }
          if (need2Delete.Count != 0)
          {
              foreach (BlockEndDelegate del in need2Delete)
              {
                  m_Blockers.Remove(del);
              }
             
          }
      }





      RoleMotionType hitType = RoleMotionType.RMT_None;
      bool besend = false;
      // Steel body, a hit without a hit motion or a blocked hit plays no reaction; if the
      // requested motion is refused the generic CC_BeAttack is tried, and only an accepted
      // requested motion allows knockback below.
      if (!hasBodyState(BodyState.BS_Steel) && attachInfo.hitMotion != CharacterCommand.CC_None && !isBlock)
      {
          hitType = exeCommand(attachInfo.hitMotion);
          if (hitType == RoleMotionType.RMT_None)
          {
              hitType = exeCommand(CharacterCommand.CC_BeAttack);
          }
          else
          {
              besend = true;
          }
      }
      if (hitType != RoleMotionType.RMT_None)
      {
          // Stops network playback and sending of motions so the hit motion is not overwritten.
          if (m_NetReciver != null)
          {
              m_NetReciver.unreceiveWithMotion(hitType);
          }
          if (m_NetSender != null)
          {
              m_NetSender.unsendNextMotion(hitType);
          }

          // Turns the role to face the damaging object, flattened to the ground plane.
          Vector3 vecHit = damager.transform.position - pos;
          vecHit.y = 0;
          tran.forward = vecHit;

          if (besend && m_Animation != null)
          {
              if (attachInfo.temBackAway != 0)
              {
                  m_Animation.setMotionTempSpeed(hitType, Vector3.zero, Vector3.zero);
                  m_BeHitManager = new CharacterBeHitManager(this, pos, attachInfo.tmpHitSpeed, attachInfo.temBackAway, false);
              }
              if (attachInfo.temFlyAway != 0)
              {
                  m_Animation.setMotionTempSpeed(hitType, Vector3.zero, Vector3.zero);
                  m_BeHitManager = new CharacterBeHitManager(this, pos, attachInfo.temHitFlySpeed, attachInfo.temFlyAway, true);
              }
          }

      }

      showDamage(finalDamage, attachInfo, hiter);

      // Hatred is damage divided by 100, e.g. -250 adds 2.5 toward the attacker.
      if (ai != null && finalDamage < 0)
      {
          ai.addHatred(hiter, -(float)finalDamage / 100f);
      }

      if (BattleBase.localBattle())
      {
          // Damage at least equal to HP sets it to 0; otherwise the negative int cast to uint
          // wraps so the addition subtracts, e.g. hp 100 with -20 gives 80.
          if (finalDamage < 0 && m_Details.hp <= Math.Abs(finalDamage))
          {
              m_Details.hp = 0;
          }
          else
          {
              m_Details.hp += (uint)finalDamage;
          }

          if (this == FTPlayerLocal.Instance())
          {
              FTPlayerLocal.roleInfo.ForChangeValue((int)FightAttribute.enHP,
              (float)m_Details.hp);
          }
          CharacterIntEvent e = new CharacterIntEvent(this, finalDamage);
          ClientEvent.singleton().sendEvent(EventId.HpChange, e);
      }

      if (BattleBase.singleton() != null)
      {
          BattleBase.singleton().onHitRole(hiter,this);
      }

      // Because && binds tighter than ||, this reads as (not dodged and damaging) or blocked.
      if (attachInfo.postDodge == false && finalDamage < 0 || isBlock)
      {
          showHightLight();
          showHitEff();
      }

      if (BattleBase.localBattle() && details.hp <= 0)
      {
          gotoDie(false);
          if (BattleBase.singleton() != null)
          {
              if (this == FTPlayerLocal.Instance())
              {
                  BattleBase.singleton().onLocalPlayerDie();
              }
              // Only the exact Obstacles type goes to onObstacleDestory; every other role goes to
              // onRoleDie.
              if (GetType() == typeof(Obstacles))
              {
                  BattleBase.singleton().onObstacleDestory((Obstacles)this);
              }
              else
              {
                  BattleBase.singleton().onRoleDie(this);
              }
          }
      }

      if (m_NetSender != null)
      {
          m_NetSender.getDamage(hiter, finalDamage, attachInfo, hitType);
      }

      // Two events: BeAttack from the victim's side and AttackComplete from the attacker's side,
      // carrying the same damage.
      ClientEvent.singleton().sendEvent(EventId.BeAttack, new DamageEvent(this, hiter, finalDamage, attachInfo));
      ClientEvent.singleton().sendEvent(EventId.AttackComplete, new DamageEvent(hiter, this, finalDamage, attachInfo));
      return hitType;
  }

  /// <summary>
  /// Only the first hit fetches the effect; later calls see m_BeattackObj set and do nothing. It
  /// sits at half height and is scaled by half the height.
  /// </summary>
  protected virtual void showHitEff()
  {
      if (m_BeattackObj == null)
      {
          string path = "effect/SceneEff/beattack/attack.prefab";

          m_BeattackObj = GameObjectCache.singleton().getObj(path);
          if (m_BeattackObj != null)
          {
              Vector3 localPos = new Vector3(0, height / 2, 0);
              m_BeattackObj.name = "beAttackEff";
              m_BeattackObj.transform.parent = tran;
              m_BeattackObj.transform.localPosition = localPos;
              m_BeattackObj.transform.localScale = new Vector3(height / 2, height / 2, height / 2);
              GTSceneManager.SetLayerRecursively(m_BeattackObj, (int)layer);
          }
      }
  }

  /// <summary>
  /// Applies a server damage packet. Packets with other than exactly one damage entry are ignored.
  /// The role faces the packet vector, the receiver chooses the hit motion, and an unknown attacker
  /// is logged and stops processing. This method does not change HP.
  /// </summary>
  public RoleMotionType beAttack(GM_Damage pack)
  {
      if (pack.damageInfo.Count != 1)
      {
          return RoleMotionType.RMT_None;
      }
      GM_DamageInfo damage = pack.damageInfo[0];
      RoleMotionType hitMotion = RoleMotionType.RMT_None;
      tran.forward = new Vector3(damage.vecX, 0, damage.vecZ);
      if (m_NetReciver != null)
      {
          hitMotion = m_NetReciver.recieveDamage(damage);
      }
      if (m_NetSender != null)
      {
          m_NetSender.unsendNextMotion(hitMotion);
      }

      Character attacker = null;
      attacker = FTCharacterManager.GetManager().getCharacter(new CharacterKey(pack.attackerId, pack.attackerType));

      if (attacker == null)
      {
          Helper.LogError("damage pack recieve error,damager not exist,attackid="+pack.attackerId+",attackerType="+
              (CharacterType)pack.attackerType);
          return hitMotion;
      }

     FallenTitan.postAttack attachInfo = new FallenTitan.postAttack();
      attachInfo.postBlock = damage.isBlock;
      attachInfo.postCritical = damage.isCritical;
      attachInfo.postDodge = damage.isDodge;
      attachInfo.postDounter = damage.isDounter;
      attachInfo.postPhysic = damage.isphyattack;
      attachInfo.skillId = damage.skillID;
      attachInfo.baseDamage = damage.damage;
      showDamage(damage.damage, attachInfo, attacker);
      if (damage.damage < 0)
      {
          showHightLight();
          showHitEff();
          if (ai != null)
          {
              ai.addHatred(attacker, -damage.damage / 100f);
          }
      }

      if (BattleBase.singleton() != null)
      {
          BattleBase.singleton().onHitRole(attacker, this);
      }

      ClientEvent.singleton().sendEvent(EventId.BeAttack, new DamageEvent(this, 
          attacker,damage.damage, attachInfo));
      ClientEvent.singleton().sendEvent(EventId.AttackComplete, new DamageEvent(
          attacker, this, damage.damage, attachInfo));
      return hitMotion;
  }

  protected virtual void showDamage(int damage, FallenTitan.postAttack damageInfo, Character damager)
  {
      FightSceneUI.singleton().showDamage(damage, damageInfo, this, damager);
  }

  public void run()
  {
    exeCommand(CharacterCommand.CC_Run);
    move();
  }

  public void walk()
  {
    exeCommand(CharacterCommand.CC_Walk);
    move();
  }

  /// <summary>
  /// Maps the current motion type to the skill that plays it.
  /// </summary>
  public Skill getCurrentSkill()
  {
    RoleMotionType type = currentMotion();
    return m_Skills.getSkill(type);
  }

  /// <summary>
  /// The camp from details, or 0 without details; OnWeaponCollisionBy compares camps in PvE
  /// dungeons.
  /// </summary>
  public int standPoint
  {
      get
      {
          if (details != null)
          {
              return details.camps;
          }
          return 0;
      }
  }


  public bool toIdle()
  {
    return m_Animation.toIdle();
  }

  public GameObject bodyObj
  {
      get
      {
          return m_BodyObj;
      }
      set
      {
          m_BodyObj = value;
      }
  }
 
  /// <summary>
  /// The GameObject this component is attached to.
  /// </summary>
  public GameObject obj
  {
      get
      {
          return base.gameObject;
      }
  }

  public Vector3 pos
  {
    get
    {
        if (tran != null)
        {
            return tran.position;
        }
        return Vector3.zero;
    }
  }

  /// <summary>
  /// Holds the server position until the next init or Update applies it once.
  /// </summary>
  private class PosInfo
  {
      public bool needUpdate;
      public Vector3 pos = Vector3.zero;
  }

  /// <summary>
  /// cur runs from 0 to 1 as Update lerps from from to to; toAngle keeps the requested facing so
  /// dir can report it while the turn is still running.
  /// </summary>
  private class TurnInfo
  {
      public float cur;
      public Quaternion from = Quaternion.identity;
      public Quaternion to = Quaternion.identity;
      public Vector3 toAngle = Vector3.zero;

      public void reset()
      {
          from = Quaternion.identity;
          to = Quaternion.identity;
          toAngle = Vector3.zero;
          cur = 0;
      }
  }
  /// <summary>
  /// While a turn is pending the getter returns its target direction rather than the current
  /// facing. The setter flattens the direction to the ground, ignores changes under 4 degrees and
  /// starts a turn from the current rotation, telling the network sender.
  /// </summary>
  public virtual Vector3 dir
  {
      get
      {
          if (m_TurnInfo.toAngle != Vector3.zero)
          {
              return m_TurnInfo.toAngle;
          }
          return tran.forward.normalized;
      }
      set
      {
          Vector3 face = new Vector3(value.x, 0, value.z);
          Quaternion toRoteation = Quaternion.LookRotation(face);
          if (Quaternion.Angle(m_Tran.rotation, toRoteation) < 4)
          {
              return;
          }
          m_TurnInfo.from = m_Tran.rotation;
          m_TurnInfo.to = toRoteation;
          m_TurnInfo.cur = 0;
          m_TurnInfo.toAngle = face;
          if (m_NetSender != null)
          {
              m_NetSender.directionChange();
          }
      }
  }

  /// <summary>
  /// The server's second coordinate is stored as z; the world position and ground height are
  /// computed when it is applied.
  /// </summary>
  public virtual void initWithServerPos(float posX, float posY)
  {
      m_PosInfo.pos.x = posX;
      m_PosInfo.pos.z = posY;
      m_PosInfo.needUpdate = true;
  }

  public virtual int id
  {
      get
      {
          return 0;
      }
  }

  /// <summary>
  /// The setter discards the value, so battleId always follows id unless a subclass overrides it.
  /// </summary>
  public virtual int battleId
  {
      get
      {
          return id;
      }
      set
      {
        
      }
  }

  public Vector2 serverPos
  {
      get
      {
          return FTCharacterManager.GetManager().PosWorldToServer(pos);
      }
  }
  private bool m_IsLocalControl;
  /// <summary>
  /// Switching to local control disables the network receiver and enables the sender, and the
  /// reverse when control is given up; the AI is told as well. Setting the same value does nothing.
  /// </summary>
  public virtual bool controling
  {
      get
      {
          return m_IsLocalControl;
      }
      set
      {
          if (m_IsLocalControl != value)
          {
              m_IsLocalControl = value;
              if (m_NetReciver != null)
              {
                  m_NetReciver.setEnable(!value);
              }
              if (m_NetSender != null)
              {
                  m_NetSender.setEnable(value);
              }
              if (m_Ai != null)
              {
                  m_Ai.onOwnerControlingChange(value);
              }
          }
      }
  }

  /// <summary>
  /// The AI is only given a target and enabled while the role is locally controlled.
  /// </summary>
  public virtual void addAI(Character target)
  {
      if (!controling)
      {
          return;
      }
      if (m_Ai != null)
      {
          m_Ai.target = target;
          m_Ai.setEnable(true);
      }
  }

  public void removeAI()
  {
      if (m_Ai != null)
      {
          m_Ai.setEnable(false);
          m_Ai.target = null;
      }
  }

  public virtual string getAssertName()
  {
      return RoleConfigData.typeidToString(m_CurrentTypeId);
  }

  
  /// <summary>
  /// Clears all body states before adding the death states under the reason "die", which relive
  /// removes. The physics collider is turned off so the body stops blocking movement. The server is
  /// notified only when notifyServer is true; beAttack passes false.
  /// </summary>
  public virtual void gotoDie(bool notifyServer)
  {
      if (m_Buffs != null)
      {
          m_Buffs.onDie();
      }
      resetBodyState();
      if (m_Animation != null)
      {
          m_Animation.gotoMotion(RoleMotionType.RMT_Die);
      }
      if (m_Collider != null)
      {
          m_Collider.SetActive(false);
      }
      addBodyState(BodyState.BS_Toilet, "die");
      addBodyState(BodyState.BS_Unmatched, "die");
      addBodyState(BodyState.BS_Die, "die");

      if (notifyServer)
      {
          GM_NotifyDie pack = new GM_NotifyDie();
          pack.roleID = (uint)id;
          pack.playerType = (int)type;
          FTClientManager.GetManager().SendProtoBuf(GameMessage.GM_CLIENT_NOTIFY_DIE, pack);
      }
      ClientEvent.singleton().sendEvent(EventId.RoleDie, new EventBase(this));
  }

  public virtual GM_BattleRoleInfo details
  {
     
      get
      {
          return m_Details;
      }
      set
      {
          m_Details = value;
      }
  }

  public bool playSkill(string name)
  {
      if (m_Skills == null)
      {
          return false;
      }
      return m_Skills.beginSkill(name);
  }

  public GTSceneManager.LAYER layer
  {
      get
      {
          return m_Layer;
      }
  }

  protected float m_MotionSpeed=1f;

  protected float m_MoveSpeed=1f;

  public float height
  {
      get
      {
          return m_Height * m_Scale;
      }
  }

  public float radius
  {
      get
      {
          return m_Radius * m_Scale;
      }
  }

  /// <summary>
  /// A counter is possible unless the body is steel, and only while the current motion value lies
  /// between 201 and 244 or between 101 and 198.
  /// </summary>
  public bool dounterAbel()
  {
      if (hasBodyState(BodyState.BS_Steel))
          return false;
      RoleMotionType type = currentMotion();
      if (((int)type > 200 && (int)type < 245) || ((int)type > 100 && (int)type < 199))
          return true;
      return false;
      
  }

  public Vector3 center
  {
      get
      {
          Vector3 local = new Vector3(0,height/2,0);
          return tran.TransformPoint(local);
      }
  }

  /// <summary>
  /// Maps each body state to the reasons holding it; a state counts as present while at least one
  /// reason remains.
  /// </summary>
  protected Dictionary<int,List<string>> m_BodyState = new Dictionary<int,List<string>>();

  protected float m_Height;
 

  public bool hasBodyState(BodyState state)
  {
      // BS_Normal means no state at all. It is true only when the dictionary is empty.
      if (state == BodyState.BS_Normal)
      {
          if (m_BodyState.Count == 0)
          {
              return true;
          }
          return false;
      }
      if (m_BodyState.ContainsKey((int)state))
      {
          return true;
      }
      return false;
  }

  private void resetBodyState()
  {
      m_BodyState.Clear();
  }

  /// <summary>
  /// Duplicate reasons are ignored. Only the first reason for BS_NoControler stops the role, so
  /// control is cut at once.
  /// </summary>
  public void addBodyState(BodyState state, string reason)
  {
      List<string> reasons = null;
      if (m_BodyState.TryGetValue((int)state, out reasons))
      {
          if (!reasons.Contains(reason))
              reasons.Add(reason);
      }
      else
      {
          reasons = new List<string>();
          reasons.Add(reason);
          m_BodyState.Add((int)state, reasons);
          if (state == BodyState.BS_NoControler)
          {
              stop();
          }
      }

  }

  /// <summary>
  /// The state stays while other reasons remain, e.g. a state added by two reasons survives
  /// removing one of them.
  /// </summary>
  public void removeBodyState(BodyState state, string reason)
  {
      List<string> reasons = null;
      if (m_BodyState.TryGetValue((int)state, out reasons))
      {
          if (reasons.Contains(reason))
          {
              reasons.Remove(reason);
              if (reasons.Count == 0)
              {
                  m_BodyState.Remove((int)state);
              }
          }
      }
  }

  /// <summary>
  /// Compares exact runtime types, so classes derived from Monster or Obstacles return false.
  /// </summary>
  public static bool isMonster(Character ch)
  {
      if (ch.GetType() == typeof(FallenTitan.Monster))
      {
          return true;
      }
      if (ch.GetType() == typeof(Obstacles))
      {
          return true;
      }
      return false;
  }

  /// <summary>
  /// Hides or shows the renderer, physics collider and shadow together.
  /// </summary>
  public void setVisible(bool b)
  {
      if (m_Render != null)
      {
          m_Render.enabled = b;
      }
      if (m_Collider != null)
      {
          m_Collider.SetActive(b);
      }
      if (m_Shadow != null)
      {
          m_Shadow.SetActive(b);
      }
  }




  /// <summary>
  /// Rescales every motion except those in the movement range; assigning the current value does
  /// nothing.
  /// </summary>
  public float motionSpeed
  {
      set
      {
          if (m_MotionSpeed == value)
          {
              return;
          }
          m_MotionSpeed = value;
          m_Animation.foreachMotion(refreshMotionSpeed);
      }
      get
      {
          return m_MotionSpeed;
      }
  }

  /// <summary>
  /// Rescales only motions whose type falls between RMT_MoveBegin and RMT_MoveEnd, inclusive.
  /// </summary>
  public float moveSpeed
  {
      set
      {
          if (m_MoveSpeed == value)
          {
              return;
          }
          m_MoveSpeed = value;
          m_Animation.foreachMotion(refreshMoveSpeed);
      }
      get
      {
          return m_MoveSpeed;
      }
  }

  private void refreshMotionSpeed(RoleMotion motion)
  {
      if (motion.getType() >= (int)RoleMotionType.RMT_MoveBegin && motion.getType() <= (int)RoleMotionType.RMT_MoveEnd)
      {
          return;
      }
      motion.setAnimSpeed(m_MotionSpeed);
  }

  private void refreshMoveSpeed(RoleMotion motion)
  {
      if (motion.getType() < (int)RoleMotionType.RMT_MoveBegin || motion.getType() > (int)RoleMotionType.RMT_MoveEnd)
      {
          return;
      }
      motion.setAnimSpeed(m_MoveSpeed);
  }

  /// <summary>
  /// Also multiplies the height and radius properties, so collider and shadow sizes made after a
  /// change use it.
  /// </summary>
  public float scale
  {
      get
      {
          return m_Scale;
      }
      set
      {
          m_Scale = value;
          tran.localScale = new Vector3(m_Scale, m_Scale, m_Scale);
      }
  }

  protected float m_Scale = 1f;

  /// <summary>
  /// Plays the relive motion, removes only the "die" reasons so states from other sources remain,
  /// reactivates the collider and tells the battle.
  /// </summary>
  public void relive()
  {
      m_Animation.gotoMotion(RoleMotionType.RMT_Relive);
      removeBodyState(BodyState.BS_Toilet, "die");
      removeBodyState(BodyState.BS_Unmatched, "die");
      removeBodyState(BodyState.BS_Die, "die");
      if (m_Collider != null)
      {
          m_Collider.SetActive(true);
      }
      if (BattleBase.singleton() != null)
      {
          if (this == FTPlayerLocal.Instance())
          {
              BattleBase.singleton().onLocalPlayerRelive();
          }
          BattleBase.singleton().onRoleRelive(this);
      }
  }

  public string name
  {
      get
      {
          return m_Name;
      }
  }

  public  MonsterType monsterType
  {
      get
      {
          if (m_Details == null)
          {
              return MonsterType.MT_NORMAL;
          }
          return (MonsterType)m_Details.type;
      }
  }	//	怪物类型	int32

  public CharacterType type
  {
      get
      {
          return this.m_CharacterType;
      }
  }

  /// <summary>
  /// Reads a monster's base stats from the type_monster table of the local game.db. If the row is
  /// missing, the data of type 1208001 is loaded into outData instead, but the method still returns
  /// false; the id check stops that retry from repeating. HP starts at its maximum.
  /// </summary>
  public static bool getLocalMonsterDetails(int typeId,out GM_BattleRoleInfo outData)
  {
      outData = new GM_BattleRoleInfo();
      localItem item = null;
      LocalConifg local = LocalConifg.getInstance();
      if (!local.open("game.db"))
      {
          Helper.LogError("open local game.db failed");
          return false;
      }
      string sql = "select * from type_monster where id =" + typeId;
      local.getLocalItem(sql, out item);
      if (item == null || !item.read())
      {
          Helper.LogError("get monster local data failed,monster id="+typeId);
          if (typeId != 1208001)
          {
              getLocalMonsterDetails(1208001, out outData);
          }
          return false;
      }
      outData.roleId = item.getByColumnName("id", 0);
      outData.name = item.getByColumnName("name", string.Empty);
      outData.level = (uint)item.getByColumnName("level", 0);

      outData.maxHp = (uint)item.getByColumnName("hp", 0);
      outData.hp = outData.maxHp;

      outData.type = item.getByColumnName("type", 0);
      outData.maxMp = (uint)item.getByColumnName("mp", 0);
      outData.mp = (uint)item.getByColumnName("magattack", 0);

      #region other atrribute
      outData.strength = item.getByColumnName("strength", 0);

      outData.spirit = item.getByColumnName("spirit", 0);

      outData.intellect = item.getByColumnName("intellect", 0);

      outData.stamina = item.getByColumnName("stamina", 0);



      outData.blocking = item.getByColumnName("blocking", 0);




      outData.icereinforce = item.getByColumnName("icereinforce", 0);

      outData.iceresistance = item.getByColumnName("iceresistance", 0);


      outData.firereinforce = item.getByColumnName("firereinforce", 0);

      outData.fireresistance = item.getByColumnName("fireresistance", 0);


      outData.lightreinforce = item.getByColumnName("lightreinforce", 0);

      outData.lightresistance = item.getByColumnName("lightresistance", 0);


      outData.darkreinforce = item.getByColumnName("darkreinforce", 0);

      outData.darkresistance = item.getByColumnName("darkresistance", 0);


      outData.phyattack = item.getByColumnName("phyattack", 0);
      outData.phydefense = item.getByColumnName("phydefense", 0);

      outData.magattack = item.getByColumnName("magattack", 0);
      outData.magdefense = item.getByColumnName("magdefense", 0);

      outData.indattack = item.getByColumnName("indattack", 0);

      outData.copymovespeed = item.getByColumnName("copymovespeed", 0);


      outData.phycritical = item.getByColumnName("phycritical", 0);
      outData.magcritical = item.getByColumnName("magcritical", 0);

      outData.magresistance = item.getByColumnName("magresistance", 0);


      outData.dodge = item.getByColumnName("dodge", 0);

      outData.attspeed = item.getByColumnName("attspeed", 0);

      outData.castspeed = item.getByColumnName("castspeed", 0);

      outData.hprecover = item.getByColumnName("hprecover", 0);

      outData.mprecover = item.getByColumnName("mprecover", 0);

      outData.hit = item.getByColumnName("hit", 0);

      outData.rigidity = item.getByColumnName("rigidity", 0);

      outData.riderId = 0;

      #endregion
      return true;
  }

  /// <summary>
  /// Reads player stats for a profession and level from the type_playerupgradetest table of the
  /// local game.db; false when the database cannot be opened or no row matches.
  /// </summary>
  public static bool getLocalPlayerDetails(int profession,int lv, out GM_BattleRoleInfo outData)
  {
      outData = new GM_BattleRoleInfo();
      LocalConifg local = LocalConifg.getInstance();
      if (!local.open("game.db"))
      {
          Helper.LogError("open local game.db failed");
          return false;
      }
      localItem item = null;
      string sql = "select * from type_playerupgradetest where level =" + lv + " and profession=" + profession;
      local.getLocalItem(sql, out item);
      if (item == null || !item.read())
      {
          return false;
      }
      outData.roleId = item.getByColumnName("id", 0);
      outData.name = item.getByColumnName("name", string.Empty);
      outData.professionID = (uint)item.getByColumnName("profession", 0);
      outData.level = (uint)item.getByColumnName("level", 0);
      outData.maxHp = (uint)item.getByColumnName("hp", 0);
      outData.hp = outData.maxHp;
      outData.maxMp = (uint)item.getByColumnName("mp", 0);
      outData.mp = (uint)item.getByColumnName("magattack", 0);
      outData.upgradeExp = (uint)item.getByColumnName("totalexp", 0);


      #region other atrribute

      outData.strength = item.getByColumnName("strength", 0);

      outData.spirit = item.getByColumnName("spirit", 0);

      outData.intellect = item.getByColumnName("intellect", 0);

      outData.stamina = item.getByColumnName("stamina", 0);

      outData.blocking = item.getByColumnName("blocking", 0);

      outData.icereinforce = item.getByColumnName("icereinforce", 0);

      outData.iceresistance = item.getByColumnName("iceresistance", 0);


      outData.firereinforce = item.getByColumnName("firereinforce", 0);

      outData.fireresistance = item.getByColumnName("fireresistance", 0);


      outData.lightreinforce = item.getByColumnName("lightreinforce", 0);

      outData.lightresistance = item.getByColumnName("lightresistance", 0);


      outData.darkreinforce = item.getByColumnName("darkreinforce", 0);

      outData.darkresistance = item.getByColumnName("darkresistance", 0);

      outData.phyattack = item.getByColumnName("phyattack", 0);
      outData.phydefense = item.getByColumnName("phydefense", 0);

      outData.magattack = item.getByColumnName("magattack", 0);
      outData.magdefense = item.getByColumnName("magdefense", 0);

      outData.indattack = item.getByColumnName("indattack", 0);

      outData.copymovespeed = item.getByColumnName("copymovespeed", 0);


      outData.phycritical = item.getByColumnName("phycritical", 0);
      outData.magcritical = item.getByColumnName("magcritical", 0);

      outData.magresistance = item.getByColumnName("magresistance", 0);


      outData.dodge = item.getByColumnName("dodge", 0);

      outData.attspeed = item.getByColumnName("attspeed", 0);

      outData.castspeed = item.getByColumnName("castspeed", 0);

      outData.hprecover = item.getByColumnName("hprecover", 0);

      outData.mprecover = item.getByColumnName("mprecover", 0);

      outData.hit = item.getByColumnName("hit", 0);

      outData.rigidity = item.getByColumnName("rigidity", 0);



      outData.riderId = 0;
      #endregion
      return true;
  }

  public CharacterAi ai
  {
      get
      {
          return m_Ai;
      }
  }

  public SkillManager skills
  {
      get
      {
          return m_Skills;
      }
  }

  public RoleActionSender actionSender
  {
      get
      {
          return m_NetSender;
      }
  }

  public RoleActionReciever actionReciever
  {
      get
      {
          return m_NetReciver;
      }
  }

  public Collider getcharactercontorller
  {
      get
      {
          return m_CharacterCollider;
      }
  }

  public int typeId
  {
      get
      {
          return m_TypeId;
      }
  }

  private static Shader getBeAttackShader()
  {
      if (s_BeattackShader == null)
      {
          s_BeattackShader = Shader.Find("Custom/Beattack");
      }
      return s_BeattackShader;
  }

  private static Shader getDiffuseShader()
  {
      if (s_DiffuseShader == null)
      {
          s_DiffuseShader = Shader.Find("Diffuse");
      }
      return s_DiffuseShader;
  }

  /// <summary>
  /// Starts a 0.25 s flash by swapping the material shader; a hit during a running flash neither
  /// restarts nor extends it. It needs a body and a renderer.
  /// </summary>
  protected virtual void showHightLight()
  {
      if (m_BodyObj == null)
      {
          return;
      }
      if (m_HighLightTime != -1)
      {
          return;
      }
      if (m_Render != null)
      {
          Shader bestShader = getBeAttackShader();
          m_MainMaterial.shader = bestShader;
          m_HighLightTime = 0;
      }
  }

  /// <summary>
  /// Seconds since the flash started, or -1 when no flash is running.
  /// </summary>
  private float m_HighLightTime = -1;

  #region buff

  public bool hasBuff(int buffId)
  {
      if (m_Buffs == null)
      {
          return false;
      }
      return m_Buffs.hasBuff(buffId);
  }

  protected List<int> m_SkillData = new List<int>();

  public bool hasSkill(int skillId)
  {
      if (m_SkillData.Contains(skillId))
      {
          return true;
      }
      return false;
  }
  #endregion

  private Transform m_Tran;

  /// <summary>
  /// Caches the transform on first access.
  /// </summary>
  public Transform tran
  {
      get
      {
          if (m_Tran == null && base.gameObject != null)
          {
              m_Tran = base.gameObject.transform;
          }
          return m_Tran;
      }
  }

  public List<int> skillData
  {
      get
      {
          return m_SkillData;
      }
  }

  public virtual bool toPos(Vector3 pos,RoleMotionType motion)
  {
      return toPos(pos,motion,null);
  }

  /// <summary>
  /// Delegates to the pathfinder that setupRole creates through initPathFinding.
  /// </summary>
  public bool toPos(Vector3 pos, RoleMotionType motion, AutoPathfinding.FindCompleteDelegate del)
  {
      return m_PathFinding.toPos(pos,motion,del);
  }

  public virtual bool stopFindPath()
  {
      return m_PathFinding.stopFindPath();
  }

  public bool hasBuffEff(int effId)
  {
      if (m_Buffs == null)
      {
          return false;
      }
      return m_Buffs.hasBuffEffect(effId);
  }

  private List<DamageAdditionalDel> m_DamageAddtional = new List<DamageAdditionalDel>();

  private List<DamageAdditionalDel> m_DamageAddtionalTrack = new List<DamageAdditionalDel>();

    /// <summary>
    /// Runs every registered hook on an outgoing attack. Hooks that are null or whose target is
    /// null, or whose target prints as "null", are collected and removed after the loop, so the
    /// list is not changed while it is iterated.
    /// </summary>
    public void damageAdditional(Character beAttack, ref FallenTitan.postAttack attackInfo)
    {
        if (m_DamageAddtional.Count != 0)
        {
            foreach (DamageAdditionalDel func in m_DamageAddtional)
            {
                if (func == null || func.Target == null || func.Target.ToString() == "null")
                {
                    m_DamageAddtionalTrack.Add(func);
                }
                else
                {
                    func(this, beAttack, ref attackInfo);
                }
            }
        }
        if (m_DamageAddtionalTrack.Count != 0)
        {
            foreach (DamageAdditionalDel func in m_DamageAddtionalTrack)
            {
                m_DamageAddtional.Remove(func);
            }
            m_DamageAddtionalTrack.Clear();
        }
    }

    /// <summary>
    /// A duplicate is ignored and still reports true.
    /// </summary>
    public bool addDamageAdditionalFunc(DamageAdditionalDel del)
    {
        if (m_DamageAddtional.Contains(del))
        {
            return true;
        }
        m_DamageAddtional.Add(del);
        return true;
    }

    public bool removeDamageAdditionalFunc(DamageAdditionalDel del)
    {
        if (!m_DamageAddtional.Contains(del))
        {
            return false;
        }
        m_DamageAddtional.Remove(del);
        return true;
    }

    /// <summary>
    /// Dead roles cannot receive buffs. On success the buff is described with the role's server
    /// position, facing and the server time, sent to the buff model, sent to the server only when
    /// the battle is not local, and raised as AddBuff.
    /// </summary>
    public bool addBuff(int buffId, float time)
  {
      if (m_Buffs == null)
      {
          return false;
      }
      //给目标方增加buff
      if (hasBodyState(BodyState.BS_Die))
      {
          return false;
      }

      bool ret = m_Buffs.addBuff(buffId, time);

      //同步属性
      if (ret)
      {
          GM_Buff pack = new GM_Buff();
          pack.buffId = buffId;
          pack.roleID = (uint)id;
          pack.roleType = (uint)(int)type;
          pack.posX = serverPos.x;
          pack.posZ = serverPos.y;
          pack.vecX = dir.x;
          pack.vecZ = dir.z;
          pack.time = FTServerTimer.Instance().nowServer;
          pack.existTime = time;

          BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_PlayerBuff);
          if (model != null)
          {
              PlayerBuffModel en = (PlayerBuffModel)model;
              en.notifyAddBuff(pack);
          }

          if (BattleBase.singleton() != null)
          {
              if (!BattleBase.singleton().isLocalBattle())
              {
                  FTClientManager.GetManager().SendProtoBuf(GameMessage.GM_SKILL_ADDBUFF_REQUEST, pack);
              }
          }

          ClientEvent.singleton().sendEvent(EventId.AddBuff, new BuffEvent(this, buffId, time));
      }
      return ret;
  }

  /// <summary>
  /// Applies a buff from a server packet; AddBuff is raised before any check, so it fires even when
  /// this returns false, and nothing is sent back to the server.
  /// </summary>
  public virtual bool addBuff(GM_Buff pack)
  {
      ClientEvent.singleton().sendEvent(EventId.AddBuff, new BuffEvent(this,pack.buffId,pack.time));

      if (m_Buffs == null)
      {
          return false;
      }
      
      //给目标方增加buff
      if (hasBodyState(BodyState.BS_Die))
      {
          return false;
      }

      bool ret = m_Buffs.addBuff(pack.buffId, pack.existTime);

      //同步属性
      if (ret)
      {
          BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_PlayerBuff);
          if (model != null)
          {
              PlayerBuffModel en = (PlayerBuffModel)model;
              en.notifyAddBuff(pack);
          }
      }

      return ret;
  }

  /// <summary>
  /// As with adding from a packet, RemoveBuff is raised before the buff is removed, whether or not
  /// removal succeeds.
  /// </summary>
  public bool removeBuff(GM_Buff pack)
  {
      ClientEvent.singleton().sendEvent(EventId.RemoveBuff, new BuffEvent(this, pack.buffId, 0));
      if (m_Buffs == null)
      {
          return false;
      }
      bool ret = m_Buffs.removeBuff(pack.buffId);
      if (ret)
      {
          BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_PlayerBuff);
          if (model != null)
          {
              PlayerBuffModel en = (PlayerBuffModel)model;
              en.notifyRemoveBuff(pack);
          }
      }
      return ret;
  }

  /// <summary>
  /// Only a successful removal notifies the buff model, the server (outside local battles) and
  /// listeners.
  /// </summary>
  public bool removeBuff(int buffId)
  {
      bool ret = false;
      if (m_Buffs != null)
      {
          ret = m_Buffs.removeBuff(buffId);
      }

      if (ret)
      {
          GM_Buff pack = new GM_Buff();
          pack.buffId = buffId;
          pack.roleID = (uint)id;
          pack.roleType = (uint)(int)type;
          pack.posX = serverPos.x;
          pack.posZ = serverPos.y;
          pack.vecX = dir.x;
          pack.vecZ = dir.z;
          pack.time = FTServerTimer.Instance().nowServer;
          pack.existTime = 0;

          BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_PlayerBuff);
          if (model != null)
          {
              PlayerBuffModel en = (PlayerBuffModel)model;
              en.notifyRemoveBuff(pack);
          }

          if (BattleBase.singleton() != null)
          {
              if (!BattleBase.singleton().isLocalBattle())
              {
                  FTClientManager.GetManager().SendProtoBuf(GameMessage.GM_SKILL_REMOVEBUFF_REQUEST, pack);
              }
          }
          ClientEvent.singleton().sendEvent(EventId.RemoveBuff, new BuffEvent(this, buffId, 0));
      }

      return ret;
  }

  /// <summary>
  /// Notifies the buff model, the server and listeners of a removal without touching m_Buffs.
  /// </summary>
  public void immediateRemoveBuff(int buffId)
  {
      GM_Buff pack = new GM_Buff();
      pack.buffId = buffId;
      pack.roleID = (uint)id;
      pack.roleType = (uint)(int)type;
      pack.posX = serverPos.x;
      pack.posZ = serverPos.y;
      pack.vecX = dir.x;
      pack.vecZ = dir.z;
      pack.time = FTServerTimer.Instance().nowServer;
      pack.existTime = 0;

      BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_PlayerBuff);
      if (model != null)
      {
          PlayerBuffModel en = (PlayerBuffModel)model;
          en.notifyRemoveBuff(pack);
      }

      if (BattleBase.singleton() != null)
      {
          if (!BattleBase.singleton().isLocalBattle())
          {
              FTClientManager.GetManager().SendProtoBuf(GameMessage.GM_SKILL_REMOVEBUFF_REQUEST, pack);
          }
      }
      ClientEvent.singleton().sendEvent(EventId.RemoveBuff, new BuffEvent(this, buffId, 0));
  }

    /// <summary>
    /// Maps each blocker's end callback to the damage it can still absorb; beAttack lowers or
    /// removes entries.
    /// </summary>
    private Dictionary<BlockEndDelegate, int> m_Blockers = new Dictionary<BlockEndDelegate, int>();

  /// <summary>
  /// The callback is the key, so the same callback cannot be registered twice; false reports a
  /// duplicate.
  /// </summary>
  public bool addDamageBlocker(int blockVal, BlockEndDelegate endDel)
  {
      if (m_Blockers.ContainsKey(endDel))
      {
          return false;
      }
      m_Blockers.Add(endDel,blockVal);
      return true;
  }

  public bool removeDamageBlocker(BlockEndDelegate endDel)
  {
      if (!m_Blockers.ContainsKey(endDel))
      {
          return false;
      }
      m_Blockers.Remove(endDel);
      return true;
  }

    private List<SkillCdAdditionDel> m_CdAddition = new List<SkillCdAdditionDel>();
   

  public bool addCdAdditionalFunc(SkillCdAdditionDel del)
  {
      if (m_CdAddition.Contains(del))
      {
          return true;
      }
      m_CdAddition.Add(del);
      return true;
  }

  public bool removeCdAdditionalFunc(SkillCdAdditionDel del)
  {
      if (!m_CdAddition.Contains(del))
      {
          return false;
      }
      m_CdAddition.Remove(del);
      return true;
  }

  /// <summary>
  /// Reads cdtime in milliseconds from type_skill and converts it to seconds, e.g. 2500 gives 2.5,
  /// then lets every CD hook adjust the shared output. A missing row or an exception gives 0.
  /// </summary>
  public float getSkillCdById(int skill_id)
  {
      localItem item = null;
      string sql = "SELECT cdtime FROM type_skill where id = " + skill_id;
      Helper.readLocalTableToInt(sql, ref item, string.Empty);
      if (item != null && item.read())
      {
          int cd = item.getByColumnName("cdtime", 0);
          try
          {
              float fcd = Convert.ToSingle(cd);
              if (item != null)
              {
                  item.close();
              }
			 float final  = fcd / 1000;
              if (m_CdAddition.Count != 0)
              {
                  CdAdditionOutput output = new CdAdditionOutput(skill_id, final);
                  foreach (SkillCdAdditionDel func in m_CdAddition)
                  {
                      func(output);
                  }
                  final = output.finalCd;
              }
              return final;

          }
          catch (Exception e)
          {
              Debug.LogException(e);
              return 0;
          }
      }
      return 0;
  }

}
