/*
 * A display-only copy of the local player for the UI layer. It takes the local player's type id
 * and skill data. Its empty overrides turn off gravity, path finding, the physics collider, AI,
 * weapon colliders and buffs. getRole creates one on a new GameObject, sets it up with a clone of
 * the local player's body and no parent, then hands it to the callback. After setup, its equipment
 * motion group is matched to the local player's current one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

class UiRole : Character
{
    public void initMono()
    {
        initMono(ZalveFen.GTSceneManager.LAYER.UI, CharacterType.CT_UiRole);
        m_TypeId = FTPlayerLocal.Instance().typeId;
        m_SkillData = FTPlayerLocal.Instance().skillData;
    }

    protected override void computeGravity() { }

    protected override void initPathFinding()
    {
    }

    protected override void initPhysicCollider(RoleConfig config)
    {
    }

    protected override IEnumerator setupAi(RoleConfig data)
    {
        yield break;
    }

    protected override void setupWeaponCollider(Dictionary<EquipMotionType, List<WeaponInfo>> data) { }

    protected override void initBuff() { }

    protected override IEnumerator loadRoleBody(int tid, GameObject body, bool isBattle)
    {
        // Always loads as if in battle, whatever the caller passes.
        return base.loadRoleBody(tid, body, true);
    }

    public override IEnumerator setupRole(Transform parent, GameObject body)
    {
        yield return FTSceneManager.GetManager().StartCoroutine(base.setupRole(parent, body));
        if (m_Animation != null)
        {
            var anim = FTPlayerLocal.Instance().getAnim();
            var nextGroup = anim.currentMotionGroup;
            m_Animation.changeEquip(nextGroup);
        }
    }

    protected override void initCollider(RoleConfig data)
    {
        base.initCollider(data);
    }

    public static IEnumerator getRole(FTCharacterManager.AddRoleEndDelegate del)
    {
        GameObject newObj = new GameObject("UiRole");
        UiRole ob = newObj.AddComponent<UiRole>();
        ob.initMono();

        yield return FTSceneManager.GetManager().StartCoroutine(ob.setupRole(null, UnityEngine.Object.Instantiate(FTPlayerLocal.Instance().bodyObj) as GameObject));
        // Called only after setup completes, so the callback receives a fully set-up role.
        del(ob);
    }
}
