/*
 * A summoned character that follows its summoner, picks nearby opponents as AI targets, and
 * removes itself after its lifetime ends or after it dies. initMono uses the local player as the
 * default summoner. parseData later replaces that with the character found by the summoner key
 * from the data and subscribes to that character's death. setupRole adds an entry effect, which
 * starts when this summoning's own RoleCreate event arrives. When the entry finishes, the AI
 * either gets hatred toward the nearest opponent or the summoning falls back to following. Update
 * handles following and the lifetime countdown; after death it waits five seconds before asking
 * the character manager to destroy the summoning. destory removes the event subscriptions.
 */
using PBMessage;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using FallenTitan;

class Summoning : Character
{
    /// <summary>
    /// Static, so shared by all summonings; it starts from the monster default.
    /// </summary>
    public static float p_VisibleScope = Monster.p_DefaultVisibleScope;

    public void initMono()
    {
        initMono(ZalveFen.GTSceneManager.LAYER.SUMMONING, CharacterType.CT_Summoning);
        if (BattleBase.localBattle())
        {
            // Goes through the overridden controling setter, which also turns on following when
            // there is no enabled AI.
            controling = true;
        }

        m_Summoner = FTPlayerLocal.Instance();

        ClientEvent.singleton().registerEvent(EventId.RoleAiStateChange,onAiStateChange, this);
    }

    void onAiStateChange(EventId eveId, EventBase data) 
    { 
        BoolEvent be = data as BoolEvent; 
        // The event's flag is inverted: true stops following and false resumes it.
        m_IsFollow = !be.b; 
    }

	protected override void Update()
	{
        // Nothing runs once the body object has been destroyed.
        if ((GameObject)null == obj)
            return;
		base.Update();
        if (m_IsDie)
        {
            m_DieTime += Time.deltaTime;
            // m_DieKeepTime is 5 seconds, so at 60 frames per second the destroy call comes after
            // about 300 frames.
            if (m_DieTime >= m_DieKeepTime)
            {
                m_DieTime = 0.0f;
                FTCharacterManager.GetManager().destoryCharacter(this);
            }
        }
        else
        {
            if (m_EnterBattle != null)
                m_EnterBattle.update();
            if (controling && m_IsFollow)
            {
                // m_FollowSpace is reset only when a run toward the summoner is issued, so once it
                // passes one second the target search repeats every frame until then.
                m_FollowSpace += Time.deltaTime;
                if (m_FollowSpace >= 1.0f)
                {
                    var h = new Holder();
                    FTCharacterManager.GetManager().foreachCharacter(getTargetRole, h);
                    if (null != h.ch)
                    {
                        // A visible opponent takes priority over following the summoner.
                        ai.addHatred(h.ch, 1.0f);
                    }
                    else if (null != m_Summoner)
                    {
                        // This is the gap between body edges, not centers. Centers 6 apart with
                        // radii of 0.5 each give a gap of 5, which is at least 4, so a run is
                        // ordered.
                        var dis = (pos - m_Summoner.pos).magnitude - radius - m_Summoner.radius;
                        if (dis >= 4.0f)
                        {
                            toPos(m_Summoner.pos, RoleMotionType.RMT_Run);
                            m_FollowSpace = 0.0f;
                        }
                        else if (m_PathFinding.isFinding)
                            m_PathFinding.stopFindPath();
                    }
                    else if (m_PathFinding.isFinding)
                        m_PathFinding.stopFindPath();
                }
            }
            m_CurrentExistTime += Time.deltaTime;
            // An m_ExistTime of zero means no lifetime limit. Zeroing it after expiry means
            // gotoDie is triggered only once.
            if (m_ExistTime != 0.0f && m_CurrentExistTime >= m_ExistTime)
            {
                m_ExistTime = 0.0f;
                gotoDie(true);
            }
        }
	}

    public float existTime
    {
        get { return m_CurrentExistTime; }
    }

    public Character summoner
    {
        get { return m_Summoner; }
    }

    public override void destory()
    {
        if (m_EnterBattle != null)
            m_EnterBattle.destory();
        ClientEvent.singleton().unregisterEvent(EventId.RoleAiStateChange,onAiStateChange);
        ClientEvent.singleton().unregisterEvent(EventId.RoleDie, onSummonerDie);
        ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onSelfCreate);
        base.destory();
    }

    protected override void parseData(PBMessage.GM_RoleEntryInfo data)
    {
        base.parseData(data);
        m_Id = data.id;
        m_TypeId = data.typeId;
        // Overwrites the 20-second default; a value of 0 disables the lifetime check in Update.
        m_ExistTime = data.existsTime;
        // Replaces the local-player default set in initMono. If the key is not found the summoner
        // becomes null, and Update no longer moves toward a summoner.
        m_Summoner = FTCharacterManager.GetManager().getCharacter(new CharacterKey(data.summonerId, data.summonerType));
        if (null != m_Summoner)
            ClientEvent.singleton().registerEvent(EventId.RoleDie, onSummonerDie, m_Summoner);
    }

    void onSummonerDie(EventId eveId, EventBase data)
    {
        gotoDie(true);
        // Unsubscribes, so the summoner's death is handled once.
        ClientEvent.singleton().unregisterEvent(EventId.RoleDie, onSummonerDie);
    }

    protected override IEnumerator loadRoleBody(int tid, GameObject body, bool isBattle)
    {
        yield return FTSceneManager.GetManager().StartCoroutine(base.loadRoleBody(tid, body, isBattle));
    }

    protected override IEnumerator setupRole(Transform parent)
    {
        yield return FTSceneManager.GetManager().StartCoroutine(base.setupRole(parent));

        m_EnterBattle = new EnterWithParticle(this);

        // The entry itself is started later, in onSelfCreate, when this summoning's RoleCreate
        // event arrives.
        if (m_EnterBattle != null)
            m_EnterBattle.onLoadComplete();

        ClientEvent.singleton().registerEvent(EventId.RoleCreate, onSelfCreate, this);

        // Without a parent transform, the summoning that was just set up is torn down again.
        if (null == parent)
            destory();
    }

    public override bool controling
    {
        get
        {
            return base.controling;
        }
        set
        {
            base.controling = value;
            if (value)
            {
                // Following is switched on only when there is no AI or it is disabled; with an
                // enabled AI, m_IsFollow is left unchanged.
                if (null == ai || !ai.enabled)
                    m_IsFollow = true;
            }
        }
    }

    public override PBMessage.GM_BattleRoleInfo details
    {
        get
        {
            return base.details;
        }
        set
        {
            // The value is stored directly. Ten combat and attribute fields are then overwritten
            // with the summoner's values as they are at assignment time. If the summoner or either
            // details object is null, the stored value is kept as given.
            m_Details = value;
            if (null != m_Details && null != m_Summoner && null != m_Summoner.details)
            {
                m_Details.phyattack = m_Summoner.details.phyattack;
                m_Details.phycritical = m_Summoner.details.phycritical;
                m_Details.magattack = m_Summoner.details.magattack;
                m_Details.magcritical = m_Summoner.details.magcritical;
                m_Details.strength = m_Summoner.details.strength;
                m_Details.intellect = m_Summoner.details.intellect;
                m_Details.stamina = m_Summoner.details.stamina;
                m_Details.spirit = m_Summoner.details.spirit;
                m_Details.indattack = m_Summoner.details.indattack;
                m_Details.hit = m_Summoner.details.hit;
            }
        }
    }

    void onSelfCreate(EventId eveId, EventBase data)
    {
        if (null == m_EnterBattle)
            return;
        // If the summoning is already in battle, the handler returns and stays subscribed.
        if (m_EnterBattle.isInBattle)
            return;

        m_EnterBattle.beginBattle(onEnterCompelete, null);
        // Unsubscribes after starting the entry, so it runs only once.
        ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onSelfCreate);
    }

    /// <summary>
    /// Keeps the nearest character of another stand point within Monster.p_VisibleScope, skipping
    /// obstacles, dead and unmatched bodies; on equal distance the later one wins.
    /// </summary>
    void getTargetRole(Character ch, System.Object data)
    {
        if (ch.standPoint == standPoint)
            return;
        if (CharacterType.CT_Obstacles == ch.type)
            return;
        if (ch.hasBodyState(BodyState.BS_Unmatched) || ch.hasBodyState(BodyState.BS_Die))
            return;
        var dis = ch.pos - pos;
        if (dis.magnitude > Monster.p_VisibleScope)
            return;
        // Callers pass a new Holder as data; its ch field carries the best match from one callback
        // to the next.
        Holder h = data as Holder;
        if (null == h.ch)
            h.ch = ch;
        else
        {
            if ((h.ch.pos - pos).magnitude >= dis.magnitude)
                h.ch = ch;
        }
    }

    protected override void init()
    {
        base.init();
        // For example, id 12 and type 305 give "summoning 12_305".
        obj.name = "summoning " + m_Id + "_" + m_TypeId;
    }

    protected override string fbxPath()
    {
        return "anim/summoning/";
    }

    public override int id
    {
        get { return m_Id; }
    }

    public bool isInBattle
    {
        get
        {
            // A summoning with no entry effect counts as already in battle.
            if (m_EnterBattle == null)
                return true;
            return m_EnterBattle.isInBattle;
        }
    }

    void onEnterCompelete(Character triggerRole)
    {
        if (ai != null)
        {
            var h = new Holder();
            FTCharacterManager.GetManager().foreachCharacter(getTargetRole, h);
            if (null != h.ch)
            {
                ai.addHatred(h.ch, 1.0f);
                return;
            }
            // With no opponent in range, the summoning falls back to following its summoner.
            m_IsFollow = true;
        }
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

    public override void gotoDie(bool notifyServer)
    {
        base.gotoDie(notifyServer);
        m_IsDie = true;
		m_DieTime = 0.0f;
        // The body is hidden at once unless the die animation is already playing; in that case it
        // stays visible while that motion plays.
        if (m_Animation.currentMotionType() != RoleMotionType.RMT_Die)
            setVisible(false);
    }

    public bool isDie()
    {
        if (m_IsDie)
            return true;
        // A destroyed body object also counts as dead.
        if ((GameObject)null == obj)
            return true;
        return false;
    }

    readonly float m_DieKeepTime = 5.0f;
    float m_DieTime;
    bool m_IsDie;
    int m_Id;
    float m_ExistTime = 20.0f;
    EnterBattle m_EnterBattle;
    Character m_Summoner;
    bool m_IsFollow;
    float m_FollowSpace;
    float m_CurrentExistTime = 0.0f;
}
