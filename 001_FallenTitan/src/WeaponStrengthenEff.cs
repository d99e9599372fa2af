/*
 * Manages weapon strengthening effects on a player's body. Effects are chosen from the local table
 * type_weapon_strengthening_eff by profession, weapon motion group and weapon level. The static
 * and the instance path build the same query and load each matching row through loadWeaponEff,
 * which parents a prefab to a named body node with the row's offset, rotation and scale.
 * refreshEff keeps loaded effects in m_EffData keyed by row id, loads only new ids and destroys
 * those no longer matched. staticAddWeaponEff loads effects onto any body without tracking them.
 * setVisible and destory act only on the tracked effects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZalveFen;
using UnityEngine;


class WeaponStrengthenEff
{
    public WeaponStrengthenEff(Player owner){m_Owner = owner;}
    /// <summary>
    /// Weapon ids in this list select rows whose min_lv is -1 instead of a level range.
    /// </summary>
    private static int[] m_LightWeaponId = new int[] { 1000150003, 1000250003, 1000550003, 1000750003 };

    public void setVisible(bool b)
    {
        var data = m_EffData.Values;
        var iter = data.GetEnumerator();
        for (var i = 0; i != data.Count; ++i)
        {
            iter.MoveNext();
            var eff = iter.Current;
            eff.SetActive(b);
        }
    }

    public static IEnumerator staticAddWeaponEff(GameObject body, Profession pro, EquipMotionType equipGroup, int weaponId, int weaponLv)
    {
        var sql = new StringBuilder();
        sql.AppendFormat("select * from type_weapon_strengthening_eff where profession={0} and weapon_type='{1}'", (int)pro, equipGroup.ToString());
        var isLightWeapon = m_LightWeaponId.Contains(weaponId);
        if (!isLightWeapon)
        {
            // Level-range rows: with weaponLv 7, a row with min_lv 5 and max_lv 9 matches, while a
            // row with min_lv 8 does not.
            sql.AppendFormat(" and min_lv<>-1 and  min_lv<={0} and max_lv>={1}", weaponLv, weaponLv);
        }
        else
        {
            sql.Append(" and  min_lv=-1");
        }
        localItem tableData = null; LocalConifg.getInstance().getLocalItem(sql.ToString(), out tableData);
        // Rows are loaded one after another; each load finishes before the next row is read.
        while (tableData != null && tableData.read())
        {
            var id = Convert.ToInt32(tableData.getByColumnName("id", 0));
            var holder = new GTResourceManager.GameObjectHolder();
            // The holder is discarded, so effects added this way are not tracked for later removal
            // or visibility changes.
            yield return FTSceneManager.GetManager().StartCoroutine(loadWeaponEff(holder, body, id, tableData));
        }
    }

    public IEnumerator refreshEff()
    {
        var sql = new StringBuilder();
        sql.AppendFormat("select * from type_weapon_strengthening_eff where profession={0} and weapon_type='{1}'", (int)m_Owner.getProfessionId(), m_Owner.getAnim().currentMotionGroup.ToString());
        var isLightWeapon = m_LightWeaponId.Contains(m_Owner.weaponId);
        if (!isLightWeapon)
        {
            sql.AppendFormat(" and min_lv<>-1 and  min_lv<={0} and max_lv>={1}", m_Owner.weaponLv, m_Owner.weaponLv);
        }
        else
        {
            sql.Append(" and  min_lv=-1");
        }
        localItem tableData = null; LocalConifg.getInstance().getLocalItem(sql.ToString(), out tableData);
        var allUsedId = new List<int>();
        while (tableData != null && tableData.read()) 
        {
            var id = Convert.ToInt32(tableData.getByColumnName("id", 0));
            // Ids that are already loaded are kept as they are and not reloaded.
            if (!m_EffData.ContainsKey(id))
            {
                var holder = new GTResourceManager.GameObjectHolder();
                yield return FTSceneManager.GetManager().StartCoroutine(loadWeaponEff(holder, m_Owner.bodyObj, id, tableData));
                if (null == holder.obj)
                {//may be player has been destroyed
                    // A failed load also skips allUsedId, so that id is tried again on the next
                    // refresh.
                    continue;
                }
                // Checked again because the dictionary can change while this coroutine waits on
                // the load; a second copy for the same id is destroyed.
                if (!m_EffData.ContainsKey(id))
                    m_EffData.Add(id, holder.obj);
                else
                    GameObject.Destroy(holder.obj);
            }
            // Every id matched by the current query is recorded, whether it was loaded now or
            // earlier.
            allUsedId.Add(id);
        }
        var removeKeys = new List<int>();
        // Effects whose ids no longer match, for example after a level or weapon change, are
        // destroyed. Keys are collected first because the dictionary cannot be modified while it
        // is being enumerated.
        foreach (var data in m_EffData)
        {
            if (!allUsedId.Contains(data.Key))
            {
                removeKeys.Add(data.Key);
                GameObject.Destroy(data.Value);
            }
        }
        foreach (var k in removeKeys)
            m_EffData.Remove(k);
    }

    public static IEnumerator loadWeaponEff(GTResourceManager.GameObjectHolder objHolder, GameObject body, int effId, localItem tableData)
    {
        var nodeName = tableData.getByColumnName("node_name", string.Empty);
        var parent = Helper.findChild(body, nodeName);
        // When the node is missing, the method logs and ends without loading, leaving the holder
        // empty.
        if (parent == null)
        {
            Helper.LogError("WeaponStrengthenEff error!role node not find!nodeName=" + nodeName + ",effId=" + effId);
            yield break;
        }
        var offset = Helper.stringToVector3(tableData.getByColumnName("offset", "(,0,0)"));
        var rorate = Helper.stringToVector3(tableData.getByColumnName("rorate", "(0,0,0)"));
        var scale = Helper.stringToVector3(tableData.getByColumnName("scale", "(1,1,1)"));
		var resName = tableData.getByColumnName("res_name", string.Empty);
        var rn = new StringBuilder();
        rn.AppendFormat("effect/WeaponEff/{0}.prefab", resName);
        // The prefab path is built from res_name; for example, res_name "x" gives
        // "effect/WeaponEff/x.prefab".
        yield return FTSceneManager.GetManager().StartCoroutine(Helper.loadObject(rn.ToString(), objHolder, parent));
        if (objHolder.obj == null)
        {
            Helper.LogError("WeaponStrengthenEff error!weapon eff not load failed=" + resName);
            yield break;
        }
        // A zero scale, whether parsed from the row or taken from the default, is treated as unit
        // scale.
        if (scale == Vector3.zero)
            scale = Vector3.one;
        var tr = objHolder.obj.transform;
        tr.localPosition = offset;
        tr.localRotation = Quaternion.Euler(rorate);
        tr.localScale = scale;
    }

    public void destory()
    {
        foreach (var eff in m_EffData.Values)
        {
            GameObject.Destroy(eff);
        }
        // Clearing the table means a later refreshEff loads every effect again.
        m_EffData.Clear();
    }

    Dictionary<int, GameObject> m_EffData = new Dictionary<int, GameObject>();
    Player m_Owner;
}
