/*
 * Runs the client side of a 3V3 battle on top of BattleBase. At construction it finds the local
 * player's record in the PK3V3 model. Unless the scene is in spectator mode, it also opens the
 * local database and subscribes to hit and role-destroy events. When a role appears in room
 * "GD-3V3", any old team-color marker is removed and a red or blue marker prefab is loaded under
 * it by a coroutine. Each loaded marker is kept in ColorObjList so the battle UI can destroy them
 * when the player leaves. Hits on roles are forwarded through the static enemy_change delegate,
 * and a local death opens a revive window that is held in SaveWin until revival closes it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;
using FallenTitan;

public class PK3V3_Battle : BattleBase 
{
    /// <summary>
    /// Signature of the callback stored in enemy_change; it receives the same EventBase that the
    /// BeAttack event carries.
    /// </summary>
    public delegate void OnEnemyChange(EventBase data);

    private PK3V3_Model _PK3V3_Model;
    /// <summary>
    /// Static, so only one receiver is held at a time; each call to TopFightEnemyinfo replaces the
    /// previous one.
    /// </summary>
    public static PK3V3_Battle.OnEnemyChange enemy_change;
    private GM_SinglePlayer PlayerInfo;
    /// <summary>
    /// Marker objects created by LoadByName; PK3V3_BattleUI destroys them and empties this list
    /// when the player confirms leaving.
    /// </summary>
    public List<GameObject> ColorObjList = new List<GameObject>();
    /// <summary>
    /// Revive window handed over by openDeadWinCallBack, kept so onRoleRelive can close it.
    /// </summary>
    private GTWindow SaveWin;
    public PK3V3_Battle(int fBId) : base(fBId, BATTLETYPE.BATTLE_3V3)
    {
        //Model加载
        _PK3V3_Model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_PK3V3) as PK3V3_Model;
        if(_PK3V3_Model == null)
        {
            Helper.LogError("PK3V3_Model load error");
        }

        // PlayerInfo stays null if the local role is missing from SavePlayerInfo, and onRoleCreate
        // then adds no rings.
        for (int i = 0; i < _PK3V3_Model.SavePlayerInfo.Count; i++)
        {
            GM_SinglePlayer _info = _PK3V3_Model.SavePlayerInfo[i];
            // The model's roleID is cast to long so it compares with the local role id.
            if ((long)_info.roleID == FTPlayerLocal.roleInfo.m_RoleID)
            {
                PlayerInfo = _info;
                break;
            }
        }

        //如果进入的为界面观看者，则屏蔽以下功能
        if (FTSceneManager.GetManager().isRoleSee())
        {
            // For a spectator the database is not opened, ColorObjList keeps its initial empty list,
            // and no hit or destroy events are registered.
            return;
        }

        LoadDataFromDB();
        ColorObjList = new List<GameObject>();
        
        //战斗血量变化事件
        ClientEvent.singleton().registerEvent(EventId.BeAttack, new ClientEvent.EventDelegate(onHpChange));
        ClientEvent.singleton().registerEvent(EventId.RoleDestroy, new ClientEvent.EventDelegate(onRoleDestory));
    }
    //顶部战斗回调函数
    public static void TopFightEnemyinfo(OnEnemyChange del)
    {
        enemy_change = del;
    }
    public override void onLoadUI(GameObject obj)
    {
        base.onLoadUI(obj);
    }
    private bool LoadDataFromDB()
    {
        // Returns whether the open succeeded; a failure is only logged and the constructor carries
        // on.
        bool  isOpen =  LocalConifg.getInstance().open("game.db");
        if(!isOpen)
        {
            Helper.LogError("open database failed");
        }
		return isOpen;
    }

    //角色创建事件
    public override void onRoleCreate(Character ch)
    {
        // Only roles in a 3V3 battle get a marker; other object types pass through untouched.
        if (ch.type == GTObject.ObjectType.ROLE && NowType == BATTLETYPE.BATTLE_3V3)
        {
            string roomId = FTGameScene.GetFirstRoomId();
            // Markers are added only in room "GD-3V3" and only once the local player's team record
            // is known.
            if (roomId == "GD-3V3" && PlayerInfo != null)
            {
                GM_BattleRoleInfo _SingleInfo = ch.details;
                // Any existing marker of either color is removed first so a re-created role does
                // not keep an older marker beside the new one.
                Transform retTrans = ch.tran.Find("TemaColor");
                if (retTrans != null)
                {
                    UnityEngine.Object.Destroy(retTrans.gameObject);
                }
                Transform retTrans2 = ch.tran.Find("TemaBlueColor");
                if (retTrans2 != null)
                {
                    UnityEngine.Object.Destroy(retTrans2.gameObject);
                }
                // Color is chosen relative to the local team: the local role and roles in the
                // local player's camp get the local color, all others get the opposite. Example:
                // local teamtype 1 gives TemaBlueColor to self and allies and TemaColor to
                // enemies, and teamtype 0 gives the reverse.
                if (_SingleInfo.roleId == FTPlayerLocal.roleInfo.m_RoleID && _SingleInfo.name == FTPlayerLocal.roleInfo.m_Name)
                {
                    if (PlayerInfo.teamtype == 0)
                    {
                        FTSceneManager.GetManager().StartCoroutine(LoadByName("TemaColor", ch.obj));
                    }
                    else
                    {
                        FTSceneManager.GetManager().StartCoroutine(LoadByName("TemaBlueColor", ch.obj));
                    }
                    
                }
                else if (_SingleInfo.camps == FTPlayerLocal.Instance().standPoint)
                {
                    if (PlayerInfo.teamtype == 0)
                    {
                        FTSceneManager.GetManager().StartCoroutine(LoadByName("TemaColor", ch.obj));
                    }
                    else
                    {
                        FTSceneManager.GetManager().StartCoroutine(LoadByName("TemaBlueColor", ch.obj));
                    }
                    
                }
                else
                {
                    if (PlayerInfo.teamtype == 0)
                    {
                        FTSceneManager.GetManager().StartCoroutine(LoadByName("TemaBlueColor", ch.obj));
                    }
                    else
                    {
                        FTSceneManager.GetManager().StartCoroutine(LoadByName("TemaColor", ch.obj));
                    }
                }
            }
        }
    }
    private System.Collections.IEnumerator LoadByName(string Path, GameObject parent)
    {
        string resName = Path;
        resName = "ui/scene_3V3/" + resName + ".prefab";
        GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
        // Waits for the loader coroutine; if holder.obj is still null afterwards, the marker is
        // dropped and nothing is added to ColorObjList.
        yield return FTSceneManager.GetManager().StartCoroutine(Helper.loadObject(resName, holder, parent));
        if (holder.obj == null)
        {
            yield break;
        }
        // Tilts the marker 270 degrees around X and names it after Path, so the later
        // Find("TemaColor") or Find("TemaBlueColor") lookups can locate it.
        holder.obj.transform.localRotation = Quaternion.Euler(new Vector3(270, 0, 0));
        holder.obj.name = Path;
        ColorObjList.Add(holder.obj);
    }

    public override void onRoleDie(Character ch)
    {
        base.onRoleDie(ch);
        // Only the local player's death opens the revive window and grays the screen.
        if (ch == FTPlayerLocal.Instance())
        {
            //复活窗口
            GTScene levelScene = FTCharacterManager.GetManager().GetScene();
            // The window arrives through openDeadWinCallBack, which stores it and fills in the 3V3
            // labels.
            GTWindowManager.OpenWindow(levelScene, "ui/scene_tower/death/siwang/tower_dead", GTWindow.WindowLayer.Dialog, typeof(FTWindow3V3), openDeadWinCallBack);
            FightSceneUI.singleton().setScreenGray(true);
        }
    }
    public override void onRoleRelive(Character ch)
    {
        base.onRoleRelive(ch);
        if (ch == FTPlayerLocal.Instance())
        {
            // SaveWin is null if the window never arrived or was already closed, so the close is
            // skipped.
            if (SaveWin != null)
            {
                GTWindowManager.CloseWindow(ref SaveWin);
                SaveWin = null;
            }
            FightSceneUI.singleton().setScreenGray(false);
        }
    }
    
    private void openDeadWinCallBack(GTWindow win)
    {
        if (win == null)
            return;
        SaveWin = win;
        Event_TowerDeath TD = win.GetComponent<Event_TowerDeath>();
        if (TD != null)
        {
            TD.SetType(1); //设置窗口类型为：3V3
        }
        Transform Img = win.transform.Find("Camera/Anchor/Panel/dead/Image Button/label_ydfh");
        if (Img != null)
        {
            Img.GetComponent<UILabel>().text = "立即复活";
        }
        Img = win.transform.Find("Camera/Anchor/Panel/dead/Image Button/cost_num");
        if (Img != null)
        {
            // The cost label shows the model's relive cost, or 5 when GetReliveCost returns null.
            PBMessage.GM_Notify3v3ReliveCost cost = _PK3V3_Model.GetReliveCost();
            if (cost != null)
            {
                Img.GetComponent<UILabel>().text = "" + cost.cost;
            }
            else
            {
                Img.GetComponent<UILabel>().text = "" + 5;
            }
        }

        Img = win.transform.Find("Camera/Anchor/Panel/dead/Label");
        if (Img != null)
        {
            Img.GetComponent<UILabel>().text = Localization.Localize("PK3V3_Relive");
        }
    }
    //战斗血量变化事件
    private void onHpChange(EventId eveid, EventBase data)
    {
        Character ch = data.ch;
        // Only hits on roles reach the UI, and only while a callback is set.
        if (ch.type == GTObject.ObjectType.ROLE)
        {
            if (enemy_change != null)
            {
                enemy_change(data);
            }
        }
    }
    private void onRoleDestory(EventId eveid, EventBase data)
    {
        Character ch = data.ch;
        // Only the local player's markers are cleared here, and tran is checked for null before
        // searching it.
        if (ch == FTPlayerLocal.Instance())
        {
            if (ch.tran != null)
            {
                Transform retTrans = ch.tran.Find("TemaColor");
                if (retTrans != null)
                {
                    UnityEngine.Object.Destroy(retTrans.gameObject);
                }
                Transform retTrans2 = ch.tran.Find("TemaBlueColor");
                if (retTrans2 != null)
                {
                    UnityEngine.Object.Destroy(retTrans2.gameObject);
                }
            }
        }
    }
}
