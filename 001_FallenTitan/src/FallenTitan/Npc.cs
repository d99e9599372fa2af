/*
 * Defines the NPC character: a static scene model with idle animations that opens a window and
 * plays a voice line when clicked. `createNpc` builds the object, runs `setupRole`, and then
 * broadcasts `RoleCreate` so listeners can attach quest markers. A click listener on the body
 * leads to a `ClickNpcEnd` event, which every Npc receives; only the one carried in the event
 * opens its window. NPC type ids found in `m_dic_opentype` open special screens, and all others
 * open the dialogue window.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ZalveFen;


namespace FallenTitan
{
    public class Npc : Character
    {
        enum OpenwindowType
        {
            TypeNpcDialoge = 0,//对话框
            TypeEmaile,    //邮件
            TypeVipShop,    //vip商城
            TypeJopChange, //转职
            TypeCount
        }
        private void Awake()
        {
            // The map is an instance field, so each Npc builds its own copy; it holds only email
            // and VIP shop entries.
            if (m_dic_opentype == null)//添加打开特殊界面但是所属npcid
            {
                m_dic_opentype = new Dictionary<int, Npc.OpenwindowType>();
                m_dic_opentype.Add(1105019, OpenwindowType.TypeEmaile);
                m_dic_opentype.Add(1105029, OpenwindowType.TypeEmaile);
                m_dic_opentype.Add(1106030, OpenwindowType.TypeEmaile);
                m_dic_opentype.Add(1105017, OpenwindowType.TypeVipShop);
                m_dic_opentype.Add(1106028, OpenwindowType.TypeVipShop);
            }
        }
        public void initMono(int npcId,string audioName)
        {
            base.initMono(GTSceneManager.LAYER.NPC, CharacterType.CT_Npc);
            // A zero `npcId` keeps whatever type id the base class already holds.
            if (npcId != 0)
            {
                m_TypeId = npcId;
            }
            if (string.IsNullOrEmpty(audioName)==false)
            {
                // Voice names are comma-separated; empty entries between commas are kept, since
                // `StringSplitOptions.None` is used.
                string[] names = audioName.Split(new string[] { ","},System.StringSplitOptions.None);
                foreach(string _name in names)
                {
                    m_Audios.Add(_name);
                }
            }
            // Paired with the unregister call in `destory`; every NPC listens and filters by
            // identity in `ReceiveNpcCameraEnd`.
            ClientEvent.singleton().registerEvent(EventId.ClickNpcEnd, this.ReceiveNpcCameraEnd);
        }

        public override void destory()
        {
            base.destory();
            ClientEvent.singleton().unregisterEvent(EventId.ClickNpcEnd, this.ReceiveNpcCameraEnd);
        }

        public static IEnumerator createNpc(Character.Holder holder, Transform parent, GameObject body, int npcId,string audioName)
        {
            GameObject newObj = new GameObject("Npc");
            Npc n = newObj.AddComponent<Npc>();
            n.initMono(npcId, audioName);
            holder.ch = n;

            // `RoleCreate` is sent only after setup finishes, so listeners that parent objects
            // under `obj` find it built.
            yield return FTSceneManager.GetManager().StartCoroutine(holder.ch.setupRole(parent, body));

            ClientEvent.singleton().sendEvent(EventId.RoleCreate, new EventBase(holder.ch));
        }

        protected override void Update()
        {
            if (m_Animation != null)
            {
                m_Animation.update();
            }

            // Idle timer: the first special idle plays after 5 s, and each later one after a fresh
            // random wait of 5 to 15 s.
            if (m_Animation != null)
            {
                m_CurrentTime += Time.deltaTime;
                if (m_CurrentTime >= m_WaitTime)
                {
                    m_Animation.gotoMotion(RoleMotionType.RMT_SpacialIdle);
                    m_CurrentTime = 0;
                    m_WaitTime = Random.Range(5.0f, 15.0f);
                }
            }
        }

        protected override string fbxPath()
        {
            return "anim/npc/";
        }

        protected override void initBuff()
        {
        }

        protected override IEnumerator loadRoleBody(int tid, GameObject body, bool isBattle)
        {
            if (body == null)
            {
                yield break;
            }

            // `obj` comes from the base setup; without it the body cannot be parented and no
            // animation is built.
            if (obj == null)
            {
                yield break;
            }

            m_BodyObj = body;

            obj.transform.position = m_BodyObj.transform.position;
            obj.transform.rotation = m_BodyObj.transform.rotation;

            m_BodyObj.transform.parent = obj.transform;
            m_BodyObj.transform.localPosition = Vector3.zero;
            m_BodyObj.transform.localRotation = Quaternion.identity;

            BoxCollider co = m_BodyObj.GetComponent<BoxCollider>();
            if (co != null)
            {
                // Size is read from the body's BoxCollider scaled by its local scale; e.g. size.x
                // 1.2 at scale 2 gives radius 2.4.
                m_Radius = co.size.x * m_BodyObj.transform.localScale.x;
                m_Height = co.size.y * m_BodyObj.transform.localScale.y;
            }

            if (m_Animation != null)
            {
                m_Animation = null;
            }

            // Two states are registered: a looping "idle" as the default and a non-looping
            // "idle_stand" that `Update` triggers.
            MotionMachine motion = new MotionMachine(EquipMotionType.MGT_SingleHand);
            MotionInfo info = new MotionInfo();
            info.name = "idle";
            info.loop = true;

            RoleMotion Idle = new RoleMotion(RoleMotionType.RMT_Idle, this, "idle", RoleMotionType.RMT_None, info);
            motion.registerState(Idle);

            info.name = "idle_stand";
            info.loop = false;

            RoleMotion SpaceIdle = new RoleMotion(RoleMotionType.RMT_SpacialIdle, this, "idle_stand", RoleMotionType.RMT_None, info);
            motion.registerState(SpaceIdle);

            motion.setDefualtMotion(RoleMotionType.RMT_Idle);

            m_Animation = new AnimControler(motion.groupType, motion);
        }

        protected override void initPathFinding()
        {

        }

        protected override void computeGravity()
        {

        }

        public override IEnumerator setupRole(Transform parent, GameObject body)
        {
            yield return FTSceneManager.GetManager().StartCoroutine(base.setupRole(parent, body));
            // The click listener is added after base setup, because `bodyObj` is only set by then.
            NPCClick_Listen lis = bodyObj.AddComponent<NPCClick_Listen>();
            lis.m_NpcHolder = this;
            init();
        }

        public void ReceiveNpcCameraEnd(EventId id, EventBase event_base)
        {
            if (event_base == null || event_base.ch == null)
                return;
            Npc cha = event_base.ch as Npc;
            // Every NPC gets this event; the reference check makes sure only the clicked one opens
            // a window.
            if (cha != null && cha == this)
            {
                cha.OpenNpcWindow();
            }
        }

        public void OpenNpcWindow()
        {
            GTScene scene = FTCharacterManager.GetManager().GetScene();
            // A type id in the map opens email or the VIP shop; any other NPC opens the dialogue
            // window, whose callback passes in the NPC id.
            if (m_dic_opentype.ContainsKey(typeId))
            {
                switch(m_dic_opentype[typeId])
                {
                    case OpenwindowType.TypeEmaile:
                        UIMain.getInstance().notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_EMAIL);
                        break;
                    case OpenwindowType.TypeVipShop:
                        GTWindowManager.OpenWindow(scene, "ui/scene_vip_machine/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowVipMachine));
                        break;
                }
            }
            else
            {
                GTWindowManager.OpenWindow(scene, "ui/scene_npc_interaction/ui", GTWindow.WindowLayer.Window, typeof(FTWindowNPCChart), OpenWindowCallback);
            }
            if(m_Audios.Count!=0)
            {
                // `Random.Range` with int bounds excludes the maximum, so the index runs from 0 to
                // Count-1.
                int ranNumber = UnityEngine.Random.Range(0, m_Audios.Count);
                string pathAudio = "npc/" + m_Audios[ranNumber];
                FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff(pathAudio));
            }
        }

        private void OpenWindowCallback(GTWindow window)
        {
            FTWindowNPCChart npcWindow = window as FTWindowNPCChart;
            npcWindow.SetNPCID(System.Convert.ToInt32(typeId));
            FTTRiggerGroup.GetInstance().AddWindow(window);
        }

        protected override void init()
        {
            base.init();

            if (obj == null)
            {
                return;
            }

            obj.name = "npc_" + m_TypeId + "_" + id;

        }

        public override int id
        {
            get
            {
                // The id is the object's hash code, so it is per instance, not per NPC type;
                // `init` uses it to make object names unique.
                return base.GetHashCode();
            }
        }

        protected override void initPhysicCollider(RoleConfig config)
        {
            // 为Npc取消了PhysicCollider
        }

        protected override void initCollider(RoleConfig data)
        {
            // 为Npc取消了Collider
        }

        public override string getAssertName()
        {
            return m_TypeId.ToString();
        }

        public IEnumerator showFindPathLock()
        {
            if (obj == null)
            {
                yield break;
            }

            string fileName = "effect/SceneEff/effect/3d/lock.prefab";
            GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
            yield return FTSceneManager.GetManager().StartCoroutine(Helper.loadObject(fileName, holder, obj));
            // Auto pathfinding may stop while the effect loads; then the new effect is discarded,
            // otherwise it replaces any previous lock marker.
            if (FTPlayerLocal.Instance().isAutoFinding == false)
            {
                if (holder.obj != null)
                {
                    GameObject.Destroy(holder.obj);
                }
                m_LockObj = null;
            }
            else
            {
                if (m_LockObj != null)
                {
                    GameObject.Destroy(m_LockObj);
                }

                m_LockObj = holder.obj;
            }
        }

        GameObject m_LockObj = null;

        float m_WaitTime = 5.0f;
        float m_CurrentTime = 0;
        List<string> m_Audios = new List<string>();
        Dictionary<int, OpenwindowType> m_dic_opentype;
    }
}
