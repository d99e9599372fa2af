/*
 * Keeps the client's tree of unlockable systems and the record of finished new-player guide steps,
 * both updated from server messages. UnLockSystem is a node in that tree. Guide_Model holds the
 * root, a dummy node with id -1, in the static m_unLock, and holds the guide flags in the static
 * guide_num; Start creates both. FindAllFuntionId fills the tree from the type_systemfunction
 * table in game.db and then requests the unlocked list. That reply marks nodes open and triggers a
 * request for the guide state. Other messages open or remove single systems and set effect flags,
 * passing results to views through updateView and to NewGuidanceManage callbacks. Static helpers
 * answer whether a system is unlocked or a guide step is done.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using PBMessage;
using ZalveFen;
using FallenTitan;

/// <summary>
/// Node of the unlock tree: m_Id identifies the system, m_parentId names its parent, and lock_list
/// holds its children. is_open marks it unlocked, and is_showEffect says whether its highlight
/// should be shown.
/// </summary>
public class UnLockSystem
{
    public int m_Id;
    public int m_parentId;
    public string m_name;
    /// <summary>
    /// Sort key for siblings: Hall_Listen orders its buttons by it and also uses it to build button
    /// names.
    /// </summary>
    public int m_position;
    public List<UnLockSystem> lock_list;
    public bool is_open;
    public int m_gradetier;
    public bool is_showEffect;
    /// <summary>
    /// Count shown on the system's hall button; GetParentTypeNum sums it over open children.
    /// </summary>
    public int m_num;
    public bool is_guide;

    public UnLockSystem(int Id, int parentId, string name, int position, int gradetier)
    {
        m_Id = Id;
        m_parentId = parentId;
        m_name = name;
        m_position = position;
        m_gradetier = gradetier;
        is_showEffect = false;
        m_num = 0;
        is_guide = false;

        // Every node starts with no children and, by default, with is_open false.
        lock_list = new List<UnLockSystem>();
    }

    /// <summary>
    /// 添加一个系统
    /// </summary>
    /// <param name="Id">辩识号</param>
    /// <param name="parentId">父类系统辩识号</param>
    /// <param name="name">系统名字</param>
    /// <param name="position">位置</param>
    /// <param name="gradetier">显示开放等级结构</param>
    /// <returns>返回bool值true表示系统持有此系统 false表示没有此系统 </returns>
    public bool AddOneLockSystem(int Id, int parentId, string name, int position, int gradetier)
    {
        // Inserts depth first. A parentId of -1 attaches the new node to the node the call is made
        // on, which for the root m_unLock is the top level; otherwise the first node whose m_Id
        // equals parentId gets the child. Returns false when no node matches, so a row whose
        // parent is not in the tree yet is dropped. A repeated id adds a second node, and lookups
        // then find the earlier one in depth-first order.
        if (parentId == -1 || m_Id == parentId)
        {
            UnLockSystem sys = new UnLockSystem(Id, parentId, name, position, gradetier);
            lock_list.Add(sys);
            return true; 
        }

        foreach (UnLockSystem sys2 in lock_list)
        {
            if (sys2 != null)
            {
                bool is_have = sys2.AddOneLockSystem(Id, parentId, name, position, gradetier);
                if (is_have)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 获取某一系统
    /// </summary>
    /// <param name="Id"></param>
    /// <returns></returns>
    public UnLockSystem GetNowTypeSystem(int Id)
    {
        // Depth-first search that checks a node before its children, in list order; returns null
        // when the id is absent. Asking the root for -1 returns the root itself.
        if (m_Id == Id)
        {
            return this;
        }

        foreach (UnLockSystem sys in lock_list)
        {
            if (sys != null)
            {
                UnLockSystem temp = sys.GetNowTypeSystem(Id);
                if (temp != null)
                {
                    return temp;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Looks only at direct children. It sums m_num over open children whose m_parentId equals Id;
    /// for example, open children with counts 2 and 3 plus a closed one give 5.
    /// </summary>
    public int GetParentTypeNum(int Id)
    {
        int total = 0;
        foreach (UnLockSystem sys in lock_list)
        {
            if (sys != null)
            {
                if (sys.m_parentId == Id && sys.is_open)
                {
                    total += sys.m_num;
                }
            }
        }
        return total;
    }

    /// <summary>
    /// Uses the same search as GetNowTypeSystem but returns the node's m_position, or -1 when the
    /// id is not found.
    /// </summary>
    public int GetPosition(int Id)
    {
        if (m_Id == Id)
        {
            return m_position;
        }

        foreach (UnLockSystem sys in lock_list)
        {
            if (sys != null)
            {
                UnLockSystem temp = sys.GetNowTypeSystem(Id);
                if (temp != null)
                {
                    return temp.m_position;
                }
            }
        }
        return -1;
    }

    /// <summary>
    /// Counts direct children only, not deeper descendants.
    /// </summary>
    public int GetLockSystemCount()
    {
        return lock_list.Count;
    }
}

public class Guide_Model : BaseModel
{
    /// <summary>
    /// Static so that UI scripts can query unlock state without a model reference. It is set to
    /// null on logout and created again only in Start.
    /// </summary>
    public static UnLockSystem m_unLock;
    /// <summary>
    /// Indexed by guide index, true once the server reports that step; GetHasGuide answers false
    /// for indexes at or beyond its length.
    /// </summary>
    public static bool[] guide_num;


    /// <summary>
    /// Message ids this model registers for in InitNet and unregisters on logout; the same array
    /// serves both.
    /// </summary>
    int[] COMMDS = 
                    {   (int)GameMessage.GM_UNLOCKSYSTEMLIST_RETURN,
                        (int)GameMessage.GM_UNLOCKSYSTEM,
                        (int)GameMessage.GM_SIGLESYSTEMUNLOCKSTATE_RETURN,
                        (int)GameMessage.GM_GET_NEWPLAYERGUIDE_RETURN,
                        (int)GameMessage.GM_NEWGUIDE_INDEX_NOTIFY,
                        (int)GameMessage.GM_SYSTEM_LOCK_STATE_NOTIFY
                    };

    public Guide_Model() : base(Model_Type.Model_Guide) { }

    // Use this for initialization
    void Start()
    {
        base.Start();
        InitNet();

        guide_num = new bool[100];
        // The root's id and parent are -1, so rows with parentId -1 become its direct children.
        m_unLock = new UnLockSystem(-1, -1, String.Empty, -1,-1);
    }

    void InitNet()
    {
        var mLogicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        // Without a logic client, no handlers are registered and no server messages reach this
        // model.
        if (mLogicClient == null) return;

        mLogicClient.RegisterMessageHandler(COMMDS, new OnRecvMessageDelegate(OnRecvMessage)); 
    }

    public override void OnPlayerLogout()
    {
        // Dropping the manager singleton means the next GetInterface builds a fresh one with no
        // callbacks. Clearing the tree makes SystemIsUnlock report every system as locked.
        NewGuidanceManage.GetInterface().DestoryNewGuidance();
        ChannelManage.GetInterface().is_loading_model = false;
        m_unLock = null;
        var mLogicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (mLogicClient == null) return;

        mLogicClient.UnRegisterMessageHandler(COMMDS, new OnRecvMessageDelegate(OnRecvMessage));
    }
    
    void requestUnLockSystemList()
    {
        var mLogicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (mLogicClient == null)
        {
            return;
        }
        mLogicClient.SendMessageEmpty((int)GameMessage.GM_UNLOCKSYSTEMLIST_REQUEST);
    }

    void requestNowGuide()
    {
        var mLogicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (mLogicClient == null)
        {
            return;
        }
        mLogicClient.SendMessageEmpty((int)GameMessage.GM_GET_NEWPLAYERGUIDE_REQUEST);
    }

    void requestFinishGuide(int type)
    {
        var mLogicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (mLogicClient == null)
        {
            return;
        }

        GM_Request request = new GM_Request();
        request.request = type;
        mLogicClient.SendProtoBuf((int)GameMessage.GM_FINISH_NEWPLAYERGUIDE_REQUEST, request);
    }

    void OnRecvMessage(FTGameClient client, GTNetPacket pack)
    {
        GameMessage cmd = (GameMessage)pack.command;
        switch (cmd)
        {
            case GameMessage.GM_UNLOCKSYSTEMLIST_RETURN:
                {
                    var ret = FTGameClient.DeserializeProtoBuf<GM_UnlockSystemList>(pack);
                    // The guide state is requested only after the unlocked list has been applied,
                    // chaining the two startup replies.
                    setAllFuntionState(ret);
                    requestNowGuide();
                    break;
                }
            case GameMessage.GM_UNLOCKSYSTEM:
                {
                    var order = FTGameClient.DeserializeProtoBuf<GM_UnlockSystem>(pack);
                    // Ids missing from the tree are ignored, and their flags stay untouched.
                    UnLockSystem unlockSys = m_unLock.GetNowTypeSystem(order.enumID);
                    if (unlockSys == null)
                    {
                        return;
                    }
                    unlockSys.is_showEffect = true;
                    unlockSys.is_open = true;
                    // With isSpecialEffect 0, the system goes straight to addOne listeners such as
                    // the hall. With 1, it goes to the popup view through openOneFuntion and
                    // reaches addOne after the fly-in. Any other value only sets the two flags.
                    if (order.isSpecialEffect == 0)
                    {
                        if (NewGuidanceManage.GetInterface().addOne != null)
                        {
                            NewGuidanceManage.GetInterface().addOne(unlockSys);
                        }
                    }
                    else if (order == null || order.isSpecialEffect == 1)
                    {
                        updateView("openOneFuntion", order);
                    }
                    break;
                }
            case GameMessage.GM_SIGLESYSTEMUNLOCKSTATE_RETURN:
                {
                    break;
                }
            case GameMessage.GM_GET_NEWPLAYERGUIDE_RETURN:
                {
                    GM_Guides guides = FTGameClient.DeserializeProtoBuf<GM_Guides>(pack);
                    foreach (var item in guides.guides)
                    {
                        // Every reported guide index is flagged, but entries with systemindex 0
                        // highlight no system.
                        guide_num[item.guideindex] = true;
                        if (item.systemindex == 0)
                        {
                            continue;
                        }
                        UnLockSystem sys = m_unLock.GetNowTypeSystem(item.systemindex);
                        if (sys != null)
                        {
                            sys.is_showEffect = true;
                        }
                    }
                    // The view is redrawn once, after the whole list has been applied.
                    updateView("DisplayRightMenu", null);
                    break;
                }
            case GameMessage.GM_NEWGUIDE_INDEX_NOTIFY:
                {
                    GM_Guide idex = FTGameClient.DeserializeProtoBuf<GM_Guide>(pack);
                    guide_num[idex.guideindex] = true;
                    if (idex.systemindex == 0)
                    {
                        return;
                    }
                    UnLockSystem unlockSys = m_unLock.GetNowTypeSystem(idex.systemindex);
                    if (unlockSys != null)
                    {
                        // Unlike the list reply, this goes through notifyDisplayEffect, which sets
                        // is_showEffect and calls displayMenu only if the effect was not already
                        // on.
                        NewGuidanceManage.GetInterface().notifyDisplayEffect((SYSTEM_UNLOCK_LIST)unlockSys.m_Id, true);
                    }
                    break;
                }
            case GameMessage.GM_SYSTEM_LOCK_STATE_NOTIFY:
                {
                    GM_SyetemState state = FTGameClient.DeserializeProtoBuf<GM_SyetemState>(pack);
                    // Passed to the view's removeOneFunction, which closes the system and notifies
                    // the removeOne listeners.
                    updateView("removeOneFunction", state);
                    break;
                }
            case GameMessage.GM_FINISH_NEWPLAYERGUIDE_RETURN:
                {
                    break;
                }
        }
    }

    /// <summary>
    /// Only marks the listed ids open. Systems not in the list keep their current flag, and ids
    /// missing from the tree are skipped.
    /// </summary>
    void setAllFuntionState(GM_UnlockSystemList lock_list)
    {
        foreach (Int32 id in lock_list.enumID)
        {
            UnLockSystem sys = m_unLock.GetNowTypeSystem(id);
            if (sys != null)
            {
                sys.is_open = true;
            }
        }
    }

    /// <summary>
    /// Reads every row of type_systemfunction into the tree, with missing columns defaulting to -1
    /// or empty. Rows are added in query order, so a child whose parent row comes later finds no
    /// parent and is dropped. A failed open is only logged; the query is still attempted, and a
    /// null result returns before the unlock list is requested.
    /// </summary>
    void FindAllFuntionId()
    {
        LocalConifg config = LocalConifg.getInstance();
        //打开数据库
        bool res = config.open("game.db");
        if (!res)
        {
            Helper.LogError("open local db failed");
        }

        //读取本地数据
        localItem item = null;
        string sqlText = "select * from type_systemfunction;";
        res = config.getLocalItem(sqlText, out item);
        if (item == null)
        {
            Helper.LogError("game.db not find type_systemfunction!!!");
            return;
        }
        while (res && item != null && item.read())
        {
            int id = item.getByColumnName("id", -1);
            string name = item.getByColumnName("name", String.Empty);
            int parentId = item.getByColumnName("parentid", -1);
            int positon = item.getByColumnName("gradeposition", -1);
            int gradetier = item.getByColumnName("gradetier", -1);
            m_unLock.AddOneLockSystem(id, parentId, name, positon, gradetier);
        }

        //释放资源
        item.close();
        // Requested only once the tree exists, because setAllFuntionState looks each returned id
        // up in it.
        requestUnLockSystemList();
    }

    /// <summary>
    /// Returns false when the flags are not yet created or the index is out of range.
    /// </summary>
    public static bool GetHasGuide(NewGuidelines guide)
    {
        int guid = (int)guide;
        if (guide_num != null && guide_num.Length > guid)
        {
            return guide_num[guid];
        }
        return false;
    }

    public static bool SystemIsUnlock(SYSTEM_UNLOCK_LIST sys, bool showMessage)
    {
        int id = (int)sys;
        return SystemIsUnlock(id, showMessage);
    }

    /// <summary>
    /// Returns true only if the tree exists, holds the id and marks it open. Otherwise it
    /// optionally shows the localized system-lock prompt and returns false.
    /// </summary>
    public static bool SystemIsUnlock(int id, bool showMessage)
    {
        if (m_unLock != null)
        {
            UnLockSystem unlock_sys = m_unLock.GetNowTypeSystem(id);
            if (unlock_sys != null && unlock_sys.is_open)
            {
                return true;
            }
        }
        if (showMessage)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("system lock"));
        }

        return false;
    }
}
