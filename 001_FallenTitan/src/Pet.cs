/*
 * Drives a summoned companion that follows its owning player. The owner starts as the local
 * player. parseData can change it to the player named by the summoner id, or subscribe to
 * RoleCreate if that player does not exist yet. Update re-checks the gap to the owner once per
 * second and runs toward it or stops pathfinding. AI, skills, weapon and physics colliders and
 * buffs are all left empty, so the pet only moves.
 */
using UnityEngine;
using PBMessage;
using System.Collections;
using ZalveFen;
using System.Collections.Generic;
using System.Xml;
using FallenTitan;

public class Pet : Character
{
    /// <summary>
    /// Time since the last follow check; it is reset after each check, not on every frame.
    /// </summary>
    float m_TrackSpace = 0;
    readonly float m_TrackSpaceTime = 1;
    int m_Id = 0;
    Player m_Owner = null;
    int m_OwnerId;

    public Pet() { }

    public void initMono()
    {
        base.initMono(GTSceneManager.LAYER.PET, CharacterType.CT_Pet);
        m_Owner = FTPlayerLocal.Instance();
    }

    private void onAiStateChange(EventId eveId, EventBase data)
    {
        
    }

    protected override void Update()
    {
        if (obj == null)
            return;

        base.Update();

        if (m_Owner != null)
        {
            m_TrackSpace += Time.deltaTime;
            if (m_TrackSpace >= m_TrackSpaceTime)
            {
                // Compares the gap between the two bodies' edges, not their centres. Centres 2.0
                // apart with radii 0.5 and 0.8 leave a gap of 0.7, which is at least 0.3, so the
                // pet runs. At 1.5 apart the gap is 0.2 and any path search stops.
                if (((pos - m_Owner.pos).magnitude - (radius + m_Owner.radius)) >= 0.3f)
                {
                    toPos(m_Owner.pos, RoleMotionType.RMT_Run);
                }
                else
                {
                    if (m_PathFinding.isFinding)
                        m_PathFinding.stopFindPath();
                }
                m_TrackSpace = 0;
            }
        }
    }

    /// <summary>
    /// The local player's own pet is not torn down here; a RoleDestroy event is raised instead. Any
    /// other pet goes through the normal base teardown.
    /// </summary>
    public override void destory()
    {
        if (m_Owner == FTPlayerLocal.Instance() && m_Owner.pet == this)
        {
            ClientEvent.singleton().sendEvent(EventId.RoleDestroy, new EventBase(this));
        }
        else
            base.destory();
    }
    override protected void parseData(GM_RoleEntryInfo data)
    {
        base.parseData(data);
        m_Id = data.id;
        m_TypeId = data.typeId;
        m_OwnerId = data.summonerId;
        // For player summoners, the owner is looked up by id and type and set to null if not
        // found. Other summoner types keep the owner set by initMono. Only a null owner subscribes
        // to RoleCreate.
        if (data.summonerType== GM_RoleEntryInfo.SummonerType.PLAYER)
        {
            CharacterKey key = new CharacterKey(data.summonerId, data.summonerType);
            Character ch = FTCharacterManager.GetManager().getCharacter(key);
            if (ch != null)
                m_Owner = ch as Player;
            else
                m_Owner = null;
        }
        if (m_Owner == null)
        {
            ClientEvent.singleton().registerEvent(EventId.RoleCreate, onRoleCreate);
        }
    }

    public Character owner
    {
        get
        {
            return m_Owner;
        }
    }

    /// <summary>
    /// Binds the owner when a player with the stored summoner id appears, then unsubscribes so
    /// later creations are ignored.
    /// </summary>
    void onRoleCreate(EventId eveId, EventBase data)
    {
        if (eveId != EventId.RoleCreate)
            return;
        if (data.ch.type == CharacterType.CT_Player)
        {
            if (data.ch.id == this.m_OwnerId)
            {
                m_Owner = data.ch as Player;
                ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onRoleCreate);
            }
        }
    }

    /// <summary>
    /// Loads the role config before creating its model. A missing config reports null through the
    /// callback. Otherwise the callback gets the object created from modulePath, after the async
    /// creation finishes.
    /// </summary>
    public static IEnumerator getPetBody(int typeId, GameObjectCallback del)
    {
        yield return FTSceneManager.GetManager().StartCoroutine(RoleConfigData.singleton().loadRoleData(typeId));
        RoleConfig data = RoleConfigData.singleton().getRoleData(typeId);
        if (data == null)
        {
            del(null);
            yield break;
        }
        ZalveFen.GTResourceManager.GameObjectHolder holder = new ZalveFen.GTResourceManager.GameObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsync(holder, data.modulePath, true));
        del(holder.obj);
    }

    protected override IEnumerator loadRoleBody(int tid, GameObject body, bool isBattle)
    {
        yield return FTSceneManager.GetManager().StartCoroutine(base.loadRoleBody(tid, body, isBattle));
    }

    protected override IEnumerator setupRole(Transform parent)
    {
        yield return FTSceneManager.GetManager().StartCoroutine(base.setupRole(parent));
    }

    protected override IEnumerator setupAi(RoleConfig data)
    {
        yield break;
    }

    protected override void setupSkill(XmlElement data)
    {
    }

    protected override void setupWeaponCollider(Dictionary<EquipMotionType, List<WeaponInfo>> data)
    {

    }

    protected override void initPhysicCollider(RoleConfig config)
    {

    }

    protected override void initBuff()
    {
    }

    override protected void init()
    {
        base.init();
        // The name combines the id and the type id, so an id of 7 and type 300 give "pet 7_300".
        obj.name = "pet " + m_Id + "_" + m_TypeId;
    }

    protected override string fbxPath()
    {
        return "anim/pet/";
    }

    public override bool setDirection(Vector3 dir)
    {
        return base.setDirection(dir);
    }

    public override bool translate(Vector3 tran)
    {
        return base.translate(tran);
    }

    public override bool setPos(Vector3 p)
    {
        return base.setPos(p);
    }

    public override int id
    {
        get
        {
            return m_Id;
        }
    }
}
