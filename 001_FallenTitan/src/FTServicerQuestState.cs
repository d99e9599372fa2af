/*
 * Tracks a quest marker state for each NPC type and floats a matching marker prefab above the live
 * NPC of that type. Role create and destroy events attach and detach the scene Npc in `mNPCs`,
 * which is keyed by type id, so instances sharing a type share one entry. `ReceiveData` rebuilds
 * every entry's state list from a `TaskData` snapshot and then calls `refreshOneShow` on each
 * entry. `refreshOneShow` picks the state to show and swaps the flag object. The `LoadFlag`
 * coroutine either reuses an existing marker with the same name or loads the prefab
 * asynchronously.
 */
using System.Collections;
using System.Collections.Generic;
using ZalveFen;
using FallenTitan;
using PBMessage;
using UnityEngine;
using System;

public class FTServicerQuestState : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Per-NPC-type record; `npc` and `flag` are cleared when the NPC leaves, but `states` survives
    /// so a recreated NPC can show it again.
    /// </summary>
    class QuestInfo
    {
        public class State
        {
            public uint questId;
            public QuestState state;
        }

        public Npc npc;
        public List<State> states;
        public GameObject flag;
    }

    /// <summary>
    /// The numeric order is the display priority: `refreshOneShow` sorts ascending, so a
    /// submittable quest (1) wins over an acceptable one (2), and so on.
    /// </summary>
    public enum QuestState
    {
        None = 0,
        QuestSubmitable = 1,
        QuestAcceptable = 2,
        QuestUnsubmitable = 3,
        QuestUnacceptable = 4,
    }

    private Dictionary<uint, QuestInfo> mNPCs = new Dictionary<uint, QuestInfo>();
    // Use this for initialization
    void Start()
    {
        ClientEvent.singleton().registerEvent(EventId.RoleCreate, onRoleCreate);
        ClientEvent.singleton().registerEvent(EventId.RoleDestroy, onRoleDestory);
    }

    void OnDestroy()
    {
        ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onRoleCreate);
        ClientEvent.singleton().unregisterEvent(EventId.RoleDestroy, onRoleDestory);
    }

    private void onRoleCreate(EventId eveId, EventBase data)
    {
        // Non-NPC roles are ignored; the cast below relies on this type check.
        if (data.ch.type != CharacterType.CT_Npc) return;
        Npc n = data.ch as Npc;
        registerNpc(n);
    }

    private void onRoleDestory(EventId eveId, EventBase data)
    {
        if (data.ch.type != CharacterType.CT_Npc) return;

        // Only the scene links are dropped; the quest states stay so `registerNpc` can redraw them
        // when this type reappears.
        if (mNPCs.ContainsKey((uint)data.ch.typeId))
        {
            QuestInfo info = mNPCs[(uint)data.ch.typeId];
            info.npc = null;
            info.flag = null;
        }
    }

    private void registerNpc(Npc n)
    {
        uint npcid = (uint)n.typeId;
        QuestInfo info = null;
        // An existing entry may already hold states from an earlier `ReceiveData`, so the marker
        // is redrawn at once; a new entry has no states and nothing to draw.
        if (mNPCs.TryGetValue(npcid, out info))
        {
            info.npc = n;
            refreshOneShow(info);
        }
        else
        {
            info = new QuestInfo();
            info.npc = n;
            info.states = null;
            info.flag = null;
            mNPCs.Add(npcid, info);

        }
    }

    private void ReceiveData(TaskData data)
    {
        // Every old state list is dropped first, so NPCs absent from the new data lose their
        // marker in the refresh pass below.
        foreach (KeyValuePair<uint, QuestInfo> v in mNPCs)
        {
            v.Value.states = null;
        }

        if (data == null || data.m_all_task == null) return;


        foreach (GMTask task in data.m_all_task)
        {
            QuestInfo curInfo = null;
            QuestInfo.State s = new QuestInfo.State();
            s.questId = task.m_TaskID;
            s.state = QuestState.None;
            // Entries are made for both the accept and commit NPCs even if the task ends up on
            // neither; entries with no live npc are skipped by `refreshOneShow`.
            if (!mNPCs.ContainsKey(task.m_AcceptNPC))
            {
                mNPCs.Add(task.m_AcceptNPC, new QuestInfo());
            }

            QuestState tstate = QuestState.None;
            // State 0 means not yet accepted; e.g. a level 10 player and `m_LVNeed` 12 gives
            // QuestUnacceptable on the accept NPC.
            if (task.m_State == 0)
            {//接任务
                if (FTPlayerLocal.roleInfo.m_Level >= task.m_LVNeed)
                {
                    tstate = QuestState.QuestAcceptable;
                }
                else
                {
                    tstate = QuestState.QuestUnacceptable;
                }
            }

            if (tstate != QuestState.None)
            {
                curInfo = mNPCs[task.m_AcceptNPC];
                s.state = tstate;
            }

            if (!mNPCs.ContainsKey(task.m_CommitNPC))
            {
                mNPCs.Add(task.m_CommitNPC, new QuestInfo());
            }

            tstate = QuestState.None;
            // States 1 and 3 both show as unsubmittable; only state 2 shows as submittable. These
            // branches exclude state 0, so each task lands on at most one NPC.
            if (task.m_State == 1)
            {//任务未完成
                tstate = QuestState.QuestUnsubmitable;
            }
            else if (task.m_State == 2)
            {
                tstate = QuestState.QuestSubmitable;
            }
            else if (task.m_State == 3)
            {//任务达成
                tstate = QuestState.QuestUnsubmitable;
            }

            if (tstate != QuestState.None)
            {
                curInfo = mNPCs[task.m_CommitNPC];
                s.state = tstate;
            }

            // `curInfo` is only set when some state was chosen, so a state of None is never
            // stored, and the sort always has a real state first.
            if (curInfo != null)
            {
                if (curInfo.states == null)
                {
                    curInfo.states = new List<QuestInfo.State>();
                }
                curInfo.states.Add(s);
            }
        }

        foreach (KeyValuePair<uint, QuestInfo> v in mNPCs)
        {
            refreshOneShow(v.Value);
        }

    }

    void refreshOneShow(QuestInfo data)
    {
        if (data.npc == null) return;
        if (data.states != null)
        {
            // Ascending sort puts the highest-priority state at index 0, which alone decides the
            // prefab.
            data.states.Sort((QuestInfo.State a, QuestInfo.State b) =>
                {
                    return (int)a.state - (int)b.state;
                });

            string asset = "model/npc state/" + data.states[0].state.ToString() + ".prefab";
            // The flag object's name is the asset path with '/' replaced by '_', e.g. "model_npc
            // state_QuestSubmitable.prefab", so a matching name means the right marker is already
            // up and nothing is rebuilt.
            if (data.flag == null || (data.flag != null && asset.Replace('/', '_') != data.flag.name))
            {
                GameObject parentObject = new GameObject(asset.Replace('/', '_'));
                parentObject.transform.parent = data.npc.obj.transform;
                parentObject.transform.rotation = Quaternion.identity;
                parentObject.layer = GTSceneManager.GetLayer(GTSceneManager.LAYER.NPC);
                if (data.flag == null)
                {
                    data.flag = parentObject;
                    StartCoroutine(LoadFlag(parentObject, asset, data));
                }
                else
                {
                    // The old marker is only hidden, not destroyed; `LoadFlag` can find and
                    // reactivate it later by name instead of loading again.
                    data.flag.SetActive(false);
                    data.flag = parentObject;
                    StartCoroutine(LoadFlag(parentObject, asset, data));
                }
            }
        }
        else if (data.flag != null)
        {//隐藏 

            data.flag.SetActive(false);
            data.flag = null;
        }
    }

    IEnumerator LoadFlag(GameObject parent, string asset, QuestInfo info)
    {
        // Looks for an earlier marker with the same name under the NPC object; if found, the new
        // empty parent is discarded and the old one reactivated.
        foreach (Transform i in parent.transform.parent)
        {
            if (i.name == parent.name && i.gameObject != parent)
            {
                Destroy(parent);
                info.flag = i.gameObject;
                info.flag.SetActive(true);
                yield break;
            }
        }
        parent.transform.localPosition = Vector3.zero;
        parent.transform.localRotation = Quaternion.identity;
        parent.transform.localScale = Vector3.one;
        GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
        yield return StartCoroutine(GTResourceManager.CreateGameObjectAsync(holder, asset, true));
        // On a failed load, `info.flag` keeps the empty parent, so the same state is not retried
        // until the state changes.
        if (holder.obj == null)
        {
            Debug.LogError("failed loacd " + asset);
            yield break;
        }

        GameObject flag = holder.obj;
        flag.name = asset.Replace('/', '_');
        flag.transform.parent = parent.transform;
        // The marker sits 2.6 units above the NPC origin and bobs between 2.6 and 3 on a
        // one-second ping-pong tween.
        flag.transform.localPosition = new Vector3(0, 2.6f, 0);
        flag.transform.localScale = Vector3.one;
        flag.transform.localRotation = Quaternion.identity;
        Camera ca = FTSceneManager.GetManager().getMainScene().getSceneCamera();
        if (ca != null)
        {
            // Sets the marker's right axis opposite the camera's right, turning the marker toward
            // the camera.
            flag.transform.right = -ca.transform.right;
        }
        flag.layer = parent.layer;
        flag.AddComponent<BoxCollider>();
        TweenPosition t = flag.AddComponent<TweenPosition>();
        t.style = TweenPosition.Style.PingPong;
        t.duration = 1.0f;
        t.from = new Vector3(0, 2.6f, 0);
        t.to = new Vector3(0, 3f, 0);
        MeshRenderer mesh = flag.GetComponent<MeshRenderer>();
        if (mesh != null)
        {
            mesh.useLightProbes = true;
        }
    }
}
