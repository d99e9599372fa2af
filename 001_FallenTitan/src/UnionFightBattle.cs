/*
 * Runs the guild fight battle. onLoadUI shows the GangFight panel and caches its UnionFight_Detail
 * component and the win and fail result objects, and onRecieveBattleResult shows one of those
 * objects. Player characters get a team marker prefab after any old marker is removed, chosen by
 * whether their camp matches the local player's. Markers load asynchronously and are kept in
 * list_obj so destory can delete them.
 */
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;
using UnityEngine;

public class UnionFightBattle : BattleBase
{

    private GameObject  win_obj;
    private GameObject  fail_obj;

    private List<GameObject> list_obj;

    private UnionFight_Detail fight_detail;

    public UnionFightBattle(int fBId)
        : base(fBId, BATTLETYPE.BATTLE_GANGFIGHT)
    {
        list_obj = new List<GameObject>();
    }

    public override void onLoadUI(GameObject obj)
    {

        GameObject go = obj.transform.Find("Camera/Panel/GangFight").gameObject;
        go.SetActive(true);

        // Cached for the loss path in onRecieveBattleResult.
        fight_detail = go.GetComponent<UnionFight_Detail>();

        win_obj =  obj.transform.Find("Camera/Panel/GangFight/result/win").gameObject;
        fail_obj =  obj.transform.Find("Camera/Panel/GangFight/result/fail").gameObject;


    }

    public override void onRoleCreate(Character ch)
    {
        if (ch.type == CharacterType.CT_Player)
        {

            PBMessage.GM_BattleRoleInfo roleInfo = ch.details;


            Transform trans = ch.tran.Find("TemaColor");
            if (trans != null)
            {
                UnityEngine.Object.Destroy(trans.gameObject);
            }

            Transform blue = ch.tran.Find("TemaBlueColor");
            if (blue != null)
            {
                UnityEngine.Object.Destroy(blue.gameObject);
            }

            // The local player's camp loads TemaColor; any other camp loads TemaBlueColor.
            if (roleInfo.camps == FTPlayerLocal.Instance().standPoint)
            {
                FTSceneManager.GetManager().StartCoroutine(LoadByName("TemaColor", ch.obj));
            }
            else
            {
                FTSceneManager.GetManager().StartCoroutine(LoadByName("TemaBlueColor", ch.obj));
            }
        }
    }

    IEnumerator<object> LoadByName(string Path, GameObject parent)
    {
        string resName = Path;
        resName = "ui/scene_3V3/" + resName + ".prefab";
        GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
        // Waits for the load; a failed load leaves holder.obj null and nothing is tracked.
        yield return FTSceneManager.GetManager().StartCoroutine(Helper.loadObject(resName, holder, parent));
        if (holder.obj == null)
        {
            yield break;
        }
        // Rotated 270 degrees about X and named after the path, which is the name onRoleCreate
        // searches for.
        holder.obj.transform.localRotation = Quaternion.Euler(new Vector3(270, 0, 0));
        holder.obj.name = Path;


        list_obj.Add(holder.obj);
    }

    public override void onRecieveBattleResult(PBMessage.GM_BattleResult result)
    {
        base.onRecieveBattleResult(result);

        // Relies on onLoadUI having cached win_obj, fail_obj and fight_detail; a result before
        // that would hit null references.
        if(result.battleResult)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, "true..........");
            win_obj.SetActive(true);
        }else
        {
            fail_obj.SetActive(true);
            fight_detail.smallTeamEnd(30);


            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, "false..........");
           
        }
          
    }

    protected override void destory()
    {
        base.destory();

        // Destroys every marker that finished loading, then clears the list.
        for (int i = 0; i < list_obj.Count; i++)
        {
            UnityEngine.GameObject.Destroy(list_obj[i]);
        }
        list_obj.Clear();
    }



}
