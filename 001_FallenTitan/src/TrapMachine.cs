/*
 * A character type for trap machines whose behaviour comes from a MachineType created by
 * initMachine. Update drives that object each frame and re-picks the AI target every two seconds
 * as the nearest opposing monster. It also counts down a temporary BS_Unmatched state granted by
 * addBuff and destroys the machine two seconds after gotoDie. The controling setter passes control
 * changes to the machine type, or to the AI when there is no machine type.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;
using PBMessage;
using System;
using FallenTitan;

public class TrapMachine : Character
{
    int m_Id;
    string m_AssertName;
    MachineType m_MachineType;
    /// <summary>
    /// Seconds since the last target scan; reset after each scan.
    /// </summary>
    float m_ChooseTargetTime;
    float m_DieTime;
    bool m_IsDie;
    readonly float m_DieKeepTime = 2.0f;
    /// <summary>
    /// The value 100 marks that no BS_Unmatched countdown is running. addBuff sets it to 30, and
    /// Update counts it down, then restores 100 after removing the state.
    /// </summary>
    float m_BuffTime = 100;

    public TrapMachine()
        : base()
    {
    }

    public void initMono(int machine_id)
    {
        base.initMono(GTSceneManager.LAYER.Machine, CharacterType.CT_Machine);
        m_TypeId = machine_id;
        // Setting controling goes through the override below, so the machine type or the AI is
        // enabled here when isRoleSee is true.
        if (FTSceneManager.GetManager().isRoleSee())
        {
            controling = true;
        }
    }

    public void initMachine(TrapMachineType type, List<string> param, Vector3 d)
    {
        // Any existing machine type is destroyed before the new one replaces it, so initMachine
        // can be called again.
        if (m_MachineType != null)
        {
            m_MachineType.destroy();
            m_MachineType = null;
        }
        m_MachineType = MachineType.create(type, this, param);
        dir = d;
    }

    override protected void initBuff()
    {

    }

    override public bool controling
    {
        get
        {
            return base.controling;
        }
        set
        {
            base.controling = value;
            if (m_MachineType != null)
            {
                m_MachineType.controlChange(value);
            }
            else if (ai != null)
            {
                ai.setEnable(value);
            }
        }
    }

    override public void destory()
    {
        base.destory();
    }

    override protected void parseData(GM_RoleEntryInfo data)
    {
        base.parseData(data);
        m_Id = data.id;
        m_TypeId = data.typeId;
        // The asset name is the type id as text; getAssertName rebuilds it from typeId on every
        // call.
        m_AssertName = Convert.ToString(m_TypeId);
    }

    override protected void init()
    {
        base.init();
        obj.name = "TrapMachine " + m_Id;
        if (m_Buffs != null)
        {
            GameObject.Destroy(m_Buffs);
            m_Buffs = null;
        }
        // Only a collider that has a kinematic rigidbody is moved to layer 18.
        if (m_Collider != null && m_Collider.rigidbody != null && m_Collider.rigidbody.isKinematic)
        {
            m_Collider.layer = 18;
        }
        // Network receiving and sending are both switched off for machines.
        m_NetReciver.setEnable(false);
        m_NetSender.setEnable(false);

        // When isRoleSee is true, the AI starts enabled with the local player as its first target;
        // the two-second scan in Update may replace that target.
        if (FTSceneManager.GetManager().isRoleSee() && m_Ai != null)
        {
            m_Ai.setEnable(true);
            m_Ai.target = FTPlayerLocal.Instance();
        }
    }

    void reChooseTarget()
    {
        FTCharacterManager.GetManager().foreachCharacter(judgeIsTarget, null);
    }

    /// <summary>
    /// Keeps the current target unless this character is an opposing monster closer to the machine.
    /// Example: with the target at 8 units and a monster at 5, the machine switches to the monster.
    /// The target is not cleared before a scan, so an earlier target stays chosen until something
    /// closer appears.
    /// </summary>
    void judgeIsTarget(Character ch, object data)
    {
        if (ch.type != CharacterType.CT_Monster)
        {
            return;
        }
        if (ch.standPoint == standPoint)
        {
            return;
        }

        if (ai == null)
        {
            return;
        }

        if (ai.target == null)
        {
            ai.target = ch;
            return;
        }

        Vector3 a = ai.target.pos - pos;
        Vector3 b = ch.pos - pos;
        if (a.magnitude > b.magnitude)
        {
            ai.target = ch;
        }
    }

    override protected void showDamage(int damage, postAttack damageInfo, Character damager)
    {
    }

    override protected void Update()
    {
        base.Update();
        // After gotoDie, the machine is destroyed through the character manager once 2 seconds
        // have passed; clearing m_IsDie first makes this happen only once.
        if (m_IsDie)
        {
            m_DieTime += Time.deltaTime;
            if (m_DieTime >= m_DieKeepTime)
            {
                m_IsDie = false;
                FTCharacterManager.GetManager().destoryCharacter(this);
            }
        }
        if (m_MachineType != null)
        {
            m_MachineType.update();
        }

        m_ChooseTargetTime += Time.deltaTime;
        if (m_ChooseTargetTime >= 2.0f)
        {
            reChooseTarget();
            m_ChooseTargetTime = 0;
        }

        // Counts down the invulnerability window; the state key must match the one used in
        // addBuff.
        if (m_BuffTime != 100)
        {
            m_BuffTime -= Time.deltaTime;

            if (m_BuffTime <= 0)
            {
                removeBodyState(BodyState.BS_Unmatched, "LoverWuDi");
                m_BuffTime = 100;
            }
        }
    }

    public override void gotoDie(bool notifyServer)
    {
        m_IsDie = true;
        m_DieTime = 0;
        base.gotoDie(notifyServer);
    }

    override public int id
    {
        get { return m_Id; }
    }

    public override bool addBuff(GM_Buff pack)
    {
        // Only machines whose type id lies in one of these two ranges react, and only to this buff
        // id, gaining BS_Unmatched for 30 seconds; a repeat restarts the 30 seconds. Every buff is
        // reported as added, and nothing else is stored.
        if (typeId >= 1700055 && typeId <= 1700058 ||
            typeId >= 1900001 && typeId <= 1900005)
        {
            if (pack.buffId == 260019)
            {
                addBodyState(BodyState.BS_Unmatched, "LoverWuDi");
                m_BuffTime = 30;
            }
        }
        return true;
    }

    public override string getAssertName()
    {
        m_AssertName = typeId.ToString();
        return m_AssertName;
    }

    override protected IEnumerator setupRole(Transform parent)
    {
        yield return FTSceneManager.GetManager().StartCoroutine(base.setupRole(parent));
        if (FTSceneManager.GetManager().isRoleSee())
        {
        }
        // A null parent after setup destroys the machine.
        if (parent == null)
        {
            destory();
        }
    }

    public override bool setDirection(Vector3 dir)
    {
        return base.setDirection(dir);
    }

    override public Vector3 dir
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
}
