/*
 * Player subclass for other players shown in the scene. It takes its id, profession and skill data
 * from the server entry, enables network input, and deactivates its collider in city scenes. Its
 * pet follows the SET_SHOWPET setting: while pets are hidden the pet type is kept in
 * m_NextChangePet, and it is created again when the setting is turned on. When controlled with an
 * AI, Update picks the nearest valid enemy about once a second, and with none found it keeps the
 * character near the local player if both share a side.
 */
using System.Collections;
using FallenTitan;
using ZalveFen;
using UnityEngine;

public class RemotePlayer : Player
{
    float m_ChooseTargetSpace = 0.0f;

    /// <summary>
    /// Registers for setting changes; destory unregisters the same handler.
    /// </summary>
    public void initMono()
    {
        base.initMono(GTSceneManager.LAYER.PLAYER, CharacterType.CT_Player);
        ClientEvent.singleton().registerEvent(EventId.SystemSetChange, onSystemSetChange);
    }

    ~RemotePlayer()
    {

    }

    /// <summary>
    /// Hiding remembers the current pet type unless another request is already queued, then
    /// destroys the pet. Showing calls the base changePet directly with the remembered type, so the
    /// setting check of the override is skipped.
    /// </summary>
    void onSystemSetChange(EventId eveId, EventBase data)
    {
        SetChange setChange = data as SetChange;
        if (setChange.setType != SystemSetType.SET_SHOWPET)
        {
            return;
        }
        if (setChange.val)
        {
            StartCoroutine(base.changePet(m_NextChangePet));
        }
        else
        {
            if (m_Pet != null)
            {
                if (m_NextChangePet == 0)
                {
                    m_NextChangePet = m_Pet.typeId;
                }
                FTCharacterManager.GetManager().destoryCharacter(m_Pet);
                m_Pet = null;
            }
        }
    }

    protected override void init()
    {
        base.init();
        obj.name = "player " + m_RoleId;
        m_NetReciver.setEnable(true);
    }

    private int m_RoleId;

    public override int id
    {
        get
        {
            return m_RoleId;
        }
    }

    # region dir
    public override Vector3 dir
    {
        get
        {
            return base.dir;
        }
        set
        {
            base.dir = value;
        }
    }
    # endregion

    /// <summary>
    /// While pets are hidden the request is only stored, so turning the setting on later creates
    /// that pet.
    /// </summary>
    public override IEnumerator changePet(int petId)
    {
        if (SystemSetting.GetInstance().GetOneSet(SystemSetType.SET_SHOWPET))
        {
            yield return StartCoroutine(base.changePet(petId));
        }
        else
        {
            m_NextChangePet = petId;
        }
    }

    public override void destory()
    {
        ClientEvent.singleton().unregisterEvent(EventId.SystemSetChange, onSystemSetChange);
        base.destory();
    }



    protected override IEnumerator setupRole(Transform parent)
    {
        yield return FTSceneManager.GetManager().StartCoroutine(base.setupRole(parent));
        FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
        if (mainScene != null && mainScene.type == SceneType.ST_City && m_Collider != null)
        {
            m_Collider.SetActive(false);
        }
    }

    /// <summary>
    /// m_ChooseTargetSpace adds up frame time while the AI has no live target. When it reaches 1
    /// second it triggers a search and is reset.
    /// </summary>
    protected override void Update()
    {
        base.Update();
        if (controling)
        {
            if (ai != null)
            {
                if (ai.target == null || ai.target.hasBodyState(BodyState.BS_Die))
                {
                    m_ChooseTargetSpace += Time.deltaTime;
                    if (m_ChooseTargetSpace >= 1.0f)
                    {
                        Holder holder = new Holder();
                        FTCharacterManager.GetManager().foreachCharacter(getTargetRole, holder);
                        if (holder.ch != null)
                        {
                            ai.target = holder.ch;
                            ai.setEnable(true);
                        }
                        if (ai.target == null && this.standPoint == FTPlayerLocal.Instance().standPoint)
                        {
                            // Gap between the edges, i.e. the centre distance minus both radii.
                            // For example, centres 6 apart with radii 0.5 and 0.5 give 5, so the
                            // character runs toward the local player; below 4 any running path
                            // search stops.
                            float dis = (pos - FTPlayerLocal.Instance().pos).magnitude - radius - FTPlayerLocal.Instance().radius;
                            if (dis >= 4)
                            {
                                toPos(FTPlayerLocal.Instance().pos, RoleMotionType.RMT_Run);
                            }
                            else
                            {
                                if (m_PathFinding.isFinding)
                                {
                                    m_PathFinding.stopFindPath();
                                }
                            }
                        }
                        m_ChooseTargetSpace = 0.0f;
                    }

                }
            }
        }
    }

    /// <summary>
    /// Keeps the closest candidate in the Holder. On equal distance the later character replaces
    /// the earlier one.
    /// </summary>
    private void getTargetRole(Character ch, object data)
    {
        // Skips allies, obstacles, dead characters and characters in the BS_Unmatched state.
        if (ch.standPoint == standPoint)
        {
            return;
        }

        if (ch.type == CharacterType.CT_Obstacles)
        {
            return;
        }

        if (ch.hasBodyState(BodyState.BS_Unmatched) || ch.hasBodyState(BodyState.BS_Die))
        {
            return;
        }

        Vector3 vec = ch.pos - pos;
        Holder holder = data as Holder;
        if (holder.ch == null)
        {
            holder.ch = ch;
        }
        else if ((holder.ch.pos - pos).magnitude >= vec.magnitude)
        {
            holder.ch = ch;
        }
    }

    /// <summary>
    /// The profession is set before base.parseData because Player.parseData reads profession to
    /// choose the body type. The server typeId is cast straight to Profession.
    /// </summary>
    protected override void parseData(PBMessage.GM_RoleEntryInfo data)
    {
        m_Profession = (Profession)data.typeId;
        base.parseData(data);
        m_RoleId = data.id;
        m_SkillData = data.skillData;
    }
    private Profession m_Profession = Profession.P_WARRIOR;
    public override Profession profession
    {
        get
        {
            return m_Profession;
        }
    }
}
