/*
 * Runs the guild center battle. The constructor registers OpenCenterDoor for GM_CENTERBATTLE_START
 * and destory unregisters it. onLoadUI shows the GangFight panel and caches the center object that
 * the message reveals. Each player character gets a team marker prefab loaded as a child: one kind
 * for the local player's camp and another for the rest. Every loaded marker is kept in list_obj so
 * destory can remove it.
 */
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;
using UnityEngine;

public class UnionCenterFightBattle : BattleBase
{

    private GameObject  center_obj;

    private List<GameObject> list_obj;

    public UnionCenterFightBattle(int fBId)
        : base(fBId, BATTLETYPE.BATTLE_GANGFIGHT_CENTER)
    {
        list_obj = new List<GameObject>();

        MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_CENTERBATTLE_START, OpenCenterDoor);
    }

    public override void onLoadUI(GameObject obj)
    {

        // Find returns null for a missing path, and .gameObject on that throws, so the UI prefab
        // must contain this panel.
        GameObject go = obj.transform.Find("Camera/Panel/GangFight").gameObject;
        go.SetActive(true);

        center_obj =  obj.transform.Find("Camera/Panel/GangFight/result/center").gameObject;


    }

    private void OpenCenterDoor(FTGameClient client, GTNetPacket packet)
    {
        // The start message can arrive before onLoadUI; it is then ignored.
        if(center_obj == null)
        {
            return;
        }
        center_obj.SetActive(true);
    }

    public override void onRoleCreate(Character ch)
    {
        if (ch.type == CharacterType.CT_Player)
        {

            PBMessage.GM_BattleRoleInfo roleInfo = ch.details;


            // Old markers are destroyed first so markers do not pile up on a re-created character;
            // the names match those LoadByName gives new markers.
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
        // "TemaColor" becomes "ui/scene_3V3/TemaColor.prefab".
        resName = "ui/scene_3V3/" + resName + ".prefab";
        GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(Helper.loadObject(resName, holder, parent));
        if (holder.obj == null)
        {
            yield break;
        }
        holder.obj.transform.localRotation = Quaternion.Euler(new Vector3(270, 0, 0));
        // Named after the path so the Find calls in onRoleCreate match it.
        holder.obj.name = Path;


        list_obj.Add(holder.obj);
    }

    protected override void destory()
    {
        base.destory();

        MessageRecieveHandle.singleton().UnRegisterMessageHandler(GameMessage.GM_CENTERBATTLE_START, OpenCenterDoor);

        for (int i = 0; i < list_obj.Count; i++)
        {
            UnityEngine.GameObject.Destroy(list_obj[i]);
        }
        list_obj.Clear();
    }



}
