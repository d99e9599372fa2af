/*
 * A scene trigger, configured from level XML, waits until a set of conditions is met and then
 * plays a scripted sequence of motions such as camera moves, dialogue and role commands.
 * SetAttribute reads the configuration, builds one motion per motionType entry keyed by step
 * index, and subscribes to the role, task and destroy events its condition types need. Each event
 * handler records a matched condition in m_meet_param_value and calls JudgeCondition, which starts
 * step 0 once every configured condition is recorded and the scene XML has finished loading. When
 * a RoleID condition decides the start, it is deferred to a 0.1 second poll of the player's
 * distance to the found role. Steps run in order, each opening only after the previous one has
 * both started and ended, and OnDisable removes the subscriptions.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using FallenTitan;

public class FTTRigger : FTSceneObject
{
    /// <summary>
    /// Serialized configuration read from the level file; conditions are parallel arrays where
    /// paramName[i] is paired with paramValue[i], and motionType[i] decides which kind of motion
    /// Init builds for step i.
    /// </summary>
    [System.Serializable,XmlRoot("FTTRigger")]
    public class Attribute : FTSceneObject.ObjectAttribute
    {

        public enum enent_type
        {
            Event_Change_Scene,
            Event_Boss,
            Event_None
        };
        [XmlAttribute]
        public enent_type eventType = enent_type.Event_None;
        [XmlAttribute]
        public bool isEnd;
        [XmlAttribute]
        public int triggerID;
        [XmlAttribute]
        public int conditionNums;
        public enum ParamNameType
        {
            SceneID,
            RoleID,
            RoleBloodNum,
            TaskID,
            TaskState,
            NoneType
        }
        [XmlAttribute]
        public ParamNameType[] paramName;
        [XmlAttribute]
        public int[] paramValue;

        [XmlAttribute]
        public int MotionNums;
        public enum motion_type
        {
            MotionMoveCamera,
            MotionDialoge,
            MotionRoleCommand,
            MotionBossCamera,
            Motion_None

        };
        [XmlAttribute]
        public motion_type[] motionType;

        //MotionMoveCamera属性
        public enum CameraMoveType
        {
            SmoothMove,
            DirectMove
        }
        [XmlAttribute]
        public CameraMoveType[] cameraMoveType;
        [XmlAttribute]
        public string[] cameraPos;
        [XmlAttribute]
        public string[] cameraAngle;

        //MotionDialoge属性
        public enum dialoge_type
        {
            DialogeUpDown,
            DialogeUpDownWhithRole,
            DialogeMiddleBlack,
            DialogeAllBlack,
            DialogeLeftRight,
            Dialoge_None
        }
        [XmlAttribute]
        public dialoge_type[] dialogeType;
        [XmlAttribute]
        public int[] dialogeRoleID;
        [XmlAttribute]
        public string[] dialogeVoice;
        [XmlAttribute]
        public string[] dialogeContent;
        [XmlAttribute]
        public bool[] dialogeEffect;

        //MotionRoleCommand属性
        [XmlAttribute]
        public CharacterCommand[] roleCommand;
        [XmlAttribute]
        public int[] roleID;
        [XmlAttribute]
        public string[] assertPath;
        [XmlAttribute]
        public string[] roleType;
        [XmlAttribute]
        public string[] rolePos;
        [XmlAttribute]
        public string[] roleAttackAngle;
        [XmlAttribute]
        public int[] roleAttackDistance;
        [XmlAttribute]
        public float[] attackDelayTime;

        //多判断条件下存储临时变量
        [XmlIgnore]
        public List<ParamNameType> paramName_ = new List<ParamNameType>();
        [XmlIgnore]
        public List<int> paramValue_ = new List<int>();
        //多动作信息下存储临时变量
        [XmlIgnore]
        public List<motion_type> motionType_ = new List<motion_type>();
        //MotionMoveCamera属性
        [XmlIgnore]
        public List<CameraMoveType> cameraMoveType_ = new List<CameraMoveType>();
        [XmlIgnore]
        public List<string> cameraPos_ = new List<string>();
        [XmlIgnore]
        public List<string> cameraAngle_ = new List<string>();
        //MotionDialoge属性
        [XmlIgnore]
        public List<dialoge_type> dialogeType_ = new List<dialoge_type>();
        [XmlIgnore]
        public List<int> dialogeRoleID_ = new List<int>();
        [XmlIgnore]
        public List<string> dialogeVoice_ = new List<string>();
        [XmlIgnore]
        public List<string> dialogeContent_ = new List<string>();
        [XmlIgnore]
        public List<bool> dialogeEffect_ = new List<bool>();
        //MotionRoleCommand属性
        [XmlIgnore]
        public List<CharacterCommand> roleCommand_ = new List<CharacterCommand>();
        [XmlIgnore]
        public List<int> roleID_ = new List<int>();
        [XmlIgnore]
        public List<string> assertPath_ = new List<string>();
        [XmlIgnore]
        public List<string> roleType_ = new List<string>();
        [XmlIgnore]
        public List<string> rolePos_ = new List<string>();
        [XmlIgnore]
        public List<string> roleAttackAngle_ = new List<string>();
        [XmlIgnore]
        public List<int> roleAttackDistance_ = new List<int>();
        [XmlIgnore]
        public List<float> attackDelayTime_ = new List<float>();
    }
    /// <summary>
    /// Motions keyed by step index, created in Awake and filled by Init; a step is idle while
    /// Is_Start is false and Is_End true, running while started and not ended, and counts as
    /// finished for the next step when both are true.
    /// </summary>
    private Dictionary<int, MotionBase> m_dic_steps;
    private bool m_is_over = false;
    private PBMessage.GM_BattleResult m_battle_result;
    /// <summary>
    /// Set once EnterSceneLoadXmlFinished arrives; JudgeCondition starts nothing while it is false,
    /// and the load handler re-checks so earlier matches are not lost.
    /// </summary>
    public bool m_is_loaded=false;
    /// <summary>
    /// Set when the local player is destroyed; StartMotion then opens step 0 but returns before
    /// executing it.
    /// </summary>
    private bool m_is_role_die = false;
    /// <summary>
    /// Keys are condition types already satisfied; JudgeCondition checks only for key presence, so
    /// the stored values do not affect the start.
    /// </summary>
    private Dictionary<Attribute.ParamNameType, int> m_meet_param_value;//参数检验通过的attribute.paramName
    /// <summary>
    /// Last created role whose typeId equals the RoleID condition; JudgePos measures the player's
    /// distance to it.
    /// </summary>
    private Character m_find_character;//找到的关联到并满足触发条件的character
    /// <summary>
    /// Latest character from TriggerMonsterCreate, sent back with TriggerMonsterEnd when step 0 has
    /// not started.
    /// </summary>
    private Character m_stop_ai_character;//停止AI的character;
    private TriggerModel m_trigger_model;
    [HideInInspector]
    public Object m_scene_camera_obj;
    [HideInInspector]
    public int m_insert_motion_pos = 0;//动作列表中所要插入的位置，配合夺舍供外部操作使用；
    [HideInInspector]
    public List<GameObject> m_load_assert;
    /// <summary>
    /// 用于创建一条运动自动曲线，x表示时间、y表示在该时刻的值，因此对于摄像机移动，x变化表示运动速率，y变化表示摄像机的offset量
    /// </summary>
    public static AnimationCurve m_cure = new AnimationCurve(new Keyframe(0, 0, 0, 0),
                                                             new Keyframe(0.5f,0.5f,0,0),
                                                             new Keyframe(1f, 1f, 1.12f, 1.12f));
    /// <summary>
    /// -1 until StartSteps opens a step, then the index of the most recently opened step.
    /// </summary>
    private int m_steps = -1;//表示steps当前步骤
    [HideInInspector]
    public Attribute attribute = new Attribute();
    public FTTRigger()
        : base()
    {

    }

    
    /// <summary>
    /// Returns the dictionary itself, so a caller can add or change recorded conditions.
    /// </summary>
    public Dictionary<Attribute.ParamNameType, int> MeetParamValue
    {
        get { return m_meet_param_value; }
    }

    public Character FindCharacter
    {
        get
        {
            return m_find_character;
        }
        set
        {
            m_find_character = value;
        }
    }

    public int Steps
    {
        get
        {
            return m_steps;
        }
        set
        {
            m_steps = value;
        }
    }
    public bool Is_over
    {
        get
        {
            return m_is_over;
        }
        set
        { 
            m_is_over = false; 
        }
    }

    public PBMessage.GM_BattleResult BattleResult
    {
        get
        {
            return m_battle_result;
        }
        set
        {
            m_battle_result = value;
        }
    }

    /// <summary>
    /// Both dictionaries are created here; AddStep, StartSteps and GetStepsMotion return early
    /// while m_dic_steps is null, so an Init run before Awake builds no steps.
    /// </summary>
    void Awake()
    {
        m_dic_steps = new Dictionary<int, MotionBase>();
        m_meet_param_value = new Dictionary<Attribute.ParamNameType, int>();
    }

    /// <summary>
    /// Reverses SetAttribute: stops the distance poll, removes the per-condition listeners, deletes
    /// this trigger from FTTRiggerGroup and drops the monster and scene-load listeners. Without a
    /// configured paramName only the monster listener is removed, since SetAttribute registers it
    /// before any early return.
    /// </summary>
    void OnDisable()
    {
        CancelInvoke("JudgePos");
        if (attribute == null || attribute.paramName == null)
        {
            ClientEvent.singleton().unregisterEvent(EventId.TriggerMonsterCreate, ReceiveMonsterCreate);
            return;
        }
        for (int i = 0; i < attribute.paramName.Length; i++)
        {
            Attribute.ParamNameType type = attribute.paramName[i];
            if (type == Attribute.ParamNameType.RoleID)
            {
                ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, RoleCreate);
            }
            else if (type == Attribute.ParamNameType.TaskID)
            {
                ClientEvent.singleton().unregisterEvent(EventId.TaskFinished, TaskFinished);
            }
            else if (type == Attribute.ParamNameType.RoleBloodNum)
            {
                ClientEvent.singleton().unregisterEvent(EventId.RoleDestroy, ReceiveRoleDestory);
            }
        }

        FTTRiggerGroup.GetInstance().DeleteTrigger(attribute.triggerID);
        ClientEvent.singleton().unregisterEvent(EventId.TriggerMonsterCreate, ReceiveMonsterCreate);
        ClientEvent.singleton().unregisterEvent(EventId.EnterSceneLoadXmlFinished, ReceiveEnterSceneLoadXml);
    }
    /// <summary>
    /// 查询属性ParamNameType对应的值
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    int FindParamNameByType(Attribute.ParamNameType type)
    {
        // Returns -1 when either array is missing, when the type is not listed, or when its index
        // lies past the end of paramValue. Example: paramName {RoleID, TaskID} with paramValue
        // {1001} gives 1001 for RoleID and -1 for TaskID.
        if (attribute.paramName == null || attribute.paramValue == null)
        {
            return -1;
        }
        int type_pos = -1;
        for (int i=0; i<attribute.paramName.Length; i++)
        {
            if (attribute.paramName[i] == type)
            {
                type_pos = i;
                break;
            }
        }
        if (type_pos >= 0 && type_pos < attribute.paramValue.Length)
        {
            return attribute.paramValue[type_pos];
        }
        return -1;
    }
    void ReceiveEnterSceneLoadXml(EventId id, EventBase event_base)
    {
        // Marks loading as done and re-checks, so conditions satisfied while the scene was loading
        // can now start the motions.
        m_is_loaded = true;
        JudgeCondition();
    }
    /// <summary>
    /// 任务状态完成，接收任务系统发出的消息
    /// </summary>
    /// <param name="event_id"></param>
    /// <param name="event_base"></param>
    void TaskFinished(EventId event_id, EventBase event_base)
    {
        // The TaskState entry is recorded only inside the TaskID match, so a matching state of
        // another task is never stored; both compare against the first configured value of their
        // type.
        EventTaskFinished event_= event_base as EventTaskFinished;
        int task_id = FindParamNameByType(Attribute.ParamNameType.TaskID);
        if (task_id == event_.m_task.m_TaskID)
        {
            if (m_meet_param_value.ContainsKey(Attribute.ParamNameType.TaskID))
            {
                m_meet_param_value[Attribute.ParamNameType.TaskID] = (int)event_.m_task.m_TaskID;
            }
            else
            {
                m_meet_param_value.Add(Attribute.ParamNameType.TaskID, (int)event_.m_task.m_TaskID);
            }
            int task_state = FindParamNameByType(Attribute.ParamNameType.TaskState);
            if (task_state == event_.m_task.m_State)
            {
                if (m_meet_param_value.ContainsKey(Attribute.ParamNameType.TaskState))
                {
                    m_meet_param_value[Attribute.ParamNameType.TaskState] = (int)event_.m_task.m_State;
                }
                else
                {
                    m_meet_param_value.Add(Attribute.ParamNameType.TaskState, (int)event_.m_task.m_State);
                }
            }
        }
        // Runs even for unrelated tasks; JudgeCondition starts nothing unless every configured
        // condition is recorded.
        JudgeCondition();
    }
    /// <summary>
    /// 监听最新创建的对象
    /// </summary>
    /// <param name="id"></param>
    /// <param name="event_base"></param>
    void RoleCreate(EventId id, EventBase event_base)
    {
        Character character = event_base.ch;
        if (character == null)
        {
            return;
        }
        // A role whose typeId differs from the configured RoleID value is ignored; with no RoleID
        // entry the value compared is -1.
        int role_id = FindParamNameByType(Attribute.ParamNameType.RoleID);
        if (character.typeId != role_id)
        {
            return;
        }
        m_find_character = character;
        if (m_meet_param_value.ContainsKey(Attribute.ParamNameType.RoleID))
        {
            m_meet_param_value[Attribute.ParamNameType.RoleID] = character.typeId;
        }
        else
        {
            m_meet_param_value.Add(Attribute.ParamNameType.RoleID, character.typeId);
        }
        // Shares the matched type id with FTTRiggerGroup.
        FTTRiggerGroup.GetInstance().GetRoleID = character.typeId;
        JudgeCondition();
    }

    void ReceiveMonsterCreate(EventId id, EventBase event_base)
    {
        if (event_base == null)
        {
            return;
        }
        // Sends TriggerMonsterEnd at once unless step 0 exists and has started; otherwise the
        // character is only stored.
        m_stop_ai_character = event_base.ch;
        MotionBase first_motion = GetStepsMotion(0);
        if (first_motion == null || first_motion.Is_Start == false)
        {
            ClientEvent.singleton().sendEvent(EventId.TriggerMonsterEnd, new EventBase(m_stop_ai_character));
        }
    }

    void ReceiveRoleDestory(EventId id, EventBase event_base)
    {
        if (event_base == null)
        {
            return;
        }

        Character character = event_base.ch;
        // This check precedes the null check and the RoleID filter, so the local player's death is
        // recorded whatever the trigger's conditions are.
        if(character == FTPlayerLocal.Instance())
        {
            m_is_role_die = true;
        }
        
        if (character == null)
        {
            return;
        }
        int role_id = FindParamNameByType(Attribute.ParamNameType.RoleID);
        if (character.typeId != role_id)
        {
            return;
        }
        // Destruction of the configured role is recorded as a RoleBloodNum value of 0, which is
        // what the RoleBloodNum condition needs to be present.
        if (m_meet_param_value.ContainsKey(Attribute.ParamNameType.RoleBloodNum))
        {
            m_meet_param_value[Attribute.ParamNameType.RoleBloodNum] = 0;
        }
        else
        {
            m_meet_param_value.Add(Attribute.ParamNameType.RoleBloodNum, 0);
        }       
        JudgeCondition();

    }

    /// <summary>
    /// 检查所匹配到的东西是否满足了触发条件，如果满足则进入步骤控制；
    /// </summary>
    bool JudgeCondition()
    {
        bool is_active = true;
        if (m_meet_param_value == null || attribute.paramName == null)
        {
            return false;
        }
        // A true state from GetTriggerXmlState for this triggerID blocks the trigger before any
        // condition is checked; with no trigger model the check is skipped.
        m_trigger_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Trigger) as TriggerModel;
        if (m_trigger_model != null)
        {
            is_active = !m_trigger_model.GetTriggerXmlState(attribute.triggerID);
        }
        if (!is_active)
        {
            return false;
        }
        bool waitNPC = false;
        // Every configured type must be recorded. waitNPC follows the last RoleID or RoleBloodNum
        // entry: {RoleID, TaskID} polls distance, {RoleID, RoleBloodNum} starts at once, and an
        // empty paramName leaves is_active true so the motions start as soon as loading is done.
        for (int i = 0; i < attribute.paramName.Length; i++)
        {
            Attribute.ParamNameType type = attribute.paramName[i];
            is_active &= m_meet_param_value.ContainsKey(type);
            if (type == Attribute.ParamNameType.RoleID)
            {
                waitNPC = true;
            }
            else if (type == Attribute.ParamNameType.RoleBloodNum)
            {
                waitNPC = false;
            }
        }
        // Returns is_active even when m_is_loaded is false, so true means the conditions are met,
        // not that the motions started.
        if(is_active && m_is_loaded)
        {
            if(waitNPC)
            {
                // Polls every 0.1 seconds starting now; JudgePos cancels the poll once it starts
                // the motions.
                InvokeRepeating("JudgePos", 0f, 0.1f);
            }
            else
            {
                StartMotion();
            }
        }
        return is_active;
    }
    /// <summary>
    /// 距离判断
    /// </summary>
    void JudgePos()
    {
        // Does nothing until the found role has a body and the local player has an object, so the
        // poll keeps running in the meantime.
        if (m_find_character != null && m_find_character.bodyObj != null)
        {
            FTTRiggerGroup.GetInstance().GetFindCharacter = m_find_character;
            Vector3 guide_pos = m_find_character.bodyObj.transform.position;
            if (FTPlayerLocal.Instance().obj != null)
            {
                // NPCs need the player within 2.5 units, other roles within 10.5; a player 3 units
                // from an NPC keeps polling. A monster whose monsterType is MT_BOSSSTATE starts
                // the motions without any distance check.
                float dist = m_find_character.type == CharacterType.CT_Npc ? 2.5f : 10.5f;
                if (m_find_character.type == CharacterType.CT_Monster && m_find_character.monsterType == MonsterType.MT_BOSSSTATE)
                {
                    StartMotion();
                    CancelInvoke("JudgePos");
                    return;
                }
                if ((FTPlayerLocal.Instance().obj.transform.position - guide_pos).magnitude <= dist)
                {
                    StartMotion();
                    CancelInvoke("JudgePos");
                }
            }
        }
    }

    /// <summary>
    /// 运行steps的0号运动，进入运动控制
    /// </summary>
    public void StartMotion()
    {
        // StartSteps returns true whenever step 0 exists, even if it has already started, so step 0
        // is checked first and the steps below run only on the call that opens it.
        MotionBase first_motion = GetStepsMotion(0);
        bool not_started = first_motion != null && first_motion.Is_Start == false;
        if (not_started && StartSteps(0) )
        {
            // StartSteps(0) has already marked step 0 as started, so after the local player's
            // death this call and every later one do nothing further.
            if(m_is_role_die)
            {
                return;
            }
            // Step 0 is initialised with this trigger and executed here; StartSteps itself only
            // changes flags, the step index and the start time.
            MotionBase motion = m_dic_steps[0];
            motion.Init(this);
            motion.ExcuteStep(this, 0);
            // While the sequence plays, AI is turned off, scene windows are disabled, the
            // click-to-move marker is hidden, the joystick is reset and the player is stopped.
            FTTRiggerGroup.GetInstance().SetAI(false);
            GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
            if (scene != null)
            {
                scene.SetAllWindowEnable(false);
            }
            if (FTCharacterManager.GetManager().MoveTarget != null)
            {
                FTCharacterManager.GetManager().MoveTarget.SetActive(false);/// 移动的点击
            }
            
            FTJoyStick.GetJoyStick().Rest();
            FTPlayerLocal.Instance().stop();
        }
    }

    /// <summary>
    /// Forwards ClearModel to the steps whose type name is exactly MotionRoleCommand, so subclasses
    /// of MotionRoleCommand are not matched.
    /// </summary>
    public void ClearModel()
    {
        if(m_dic_steps==null)
        {
            return;
        }
        foreach (int key in m_dic_steps.Keys)
        {
            MotionBase base_ =   m_dic_steps[key];
            if (base_ != null && base_.GetType().Name == "MotionRoleCommand")
            {
                MotionRoleCommand command=base_ as MotionRoleCommand;
                if(command!=null)
                    command.ClearModel();
            }
        }
    }
    public override FTComponent.FTAttribute GetAttribute()
    {
        return UpdateTransform(attribute);
    }

    /// <summary>
    /// 该接口用于读关卡配置文件，从FTComponent继承
    /// attr参数传入的类型就是XmlRoot中类的类型
    /// </summary>
    /// <param name="attr"></param>
    public override void SetAttribute(FTComponent.FTAttribute attr)
    {
        // Registered before the team check, so this listener is active even when the rest of the
        // setup is skipped.
        ClientEvent.singleton().registerEvent(EventId.TriggerMonsterCreate, ReceiveMonsterCreate);
        TeamSystem_TeamList team_instance = TeamSystem_TeamList.GetInstance();
        PBMessage.GM_TeamInfo myTeam = team_instance.MyTeamInfo;
        // With team info present the method returns before storing attr, so attribute keeps its
        // empty default, no steps are built and no condition listeners are registered.
        if(myTeam != null)
        {
            return;
        }
        base.SetAttribute(attr);
        attribute = attr as Attribute;
        // The trigger is added to the group before Init, and Init must build the steps before any
        // of them can be started.
        FTTRiggerGroup.GetInstance().AddTrigger(this);
        Init();
        // SceneID and NoneType entries have no handler here that records them, so a trigger
        // listing them starts only if other code writes them into MeetParamValue; TaskState is
        // recorded through the TaskID listener.
        for (int i = 0; i < attribute.paramName.Length; i++)
        {
            Attribute.ParamNameType type = attribute.paramName[i];
            if (type == Attribute.ParamNameType.RoleID)
            {
                ClientEvent.singleton().registerEvent(EventId.RoleCreate, RoleCreate);
            }
            else if (type == Attribute.ParamNameType.TaskID)
            {
                ClientEvent.singleton().registerEvent(EventId.TaskFinished, TaskFinished);
            }
            else if (type == Attribute.ParamNameType.RoleBloodNum)
            {
                ClientEvent.singleton().registerEvent(EventId.RoleDestroy, ReceiveRoleDestory);
            }
        }
        // Registered last; its handler sets m_is_loaded and runs the condition check that can
        // start the motions.
        ClientEvent.singleton().registerEvent(EventId.EnterSceneLoadXmlFinished, ReceiveEnterSceneLoadXml);
    }

    /// <summary>
    /// 初始化steps和steps中motion的步骤数量
    /// </summary>
    private void Init()
    {
        int step = 0;
        if (attribute.motionType == null)
        {
            return;
        }
        // Builds steps 0 to motionType.Length - 1 in ascending order, which AddStep relies on to
        // link each step to the next.
        for (; step < attribute.motionType.Length; step++)
        {
            AddStep(step);
        }
    }

    public override IEnumerator OnLoadedXml()
    {
        if (attribute != null)
        {
            // For example, triggerID 12 names the object FTTRigger12.
            gameObject.name = "FTTRigger"+attribute.triggerID;
        }
        // Yields once, after the object has been named.
        yield return 0; 
    }

    public override void OnCreateSceneObject()
    {
        if (attribute != null)
        {
            gameObject.name = "FTTRigger" + attribute.triggerID;
        }
    }

    /// <summary>
    /// 添加新steps步骤,step应为steps步骤数加1，以此值作为key将motion存入Collection
    /// </summary>
    /// <param name="step"></param>
    /// <returns></returns>
    private bool AddStep(int step)
    {
        if (m_dic_steps == null)
        {
            return false;
        }
        // An existing step is left untouched and the method returns false.
        if (!m_dic_steps.ContainsKey(step))
        {
            MotionBase motion = null;
            switch (attribute.motionType[step])
            {
                case Attribute.motion_type.MotionMoveCamera:
                    motion = new MotionCamera();
                    break;
                case Attribute.motion_type.MotionDialoge:
                    motion = new MotionDialoge();
                    break;
                case Attribute.motion_type.MotionRoleCommand:
                    motion = new MotionRoleCommand();
                    break;
                case Attribute.motion_type.MotionBossCamera:
                    motion = new MotionBossCamera();
                    break;
                case Attribute.motion_type.Motion_None:
                    motion = new MotionNone();
                    break;
                // A value outside the enum adds no step but still returns true.
                default:
                    return true;
            }

            if (motion == null)
            {
                return false;
            }
            // New motions start idle, not started and already ended, which is the state StartSteps
            // requires before opening them.
            motion.Is_Start = false;
            motion.Is_End = true;
            m_dic_steps.Add(step, motion);

            // Sets the previous step's m_last_motion to this motion; with steps added in ascending
            // order, each step is linked to the one after it.
            if (m_dic_steps.ContainsKey(step - 1))
            {
                MotionBase preMotion = m_dic_steps[step - 1];
                preMotion.m_last_motion = motion;
            }

            return true;
        }
        return false;
    }

    /// <summary>
    /// 打开steps任意步骤的motion,前提是其前一步骤已经完成
    /// </summary>
    /// <param name="step"></param>
    /// <returns></returns>
    public bool StartSteps(int step)
    {
        if (m_dic_steps == null)
        {
            return false;
        }
        if (m_dic_steps.ContainsKey(step))
        {

            // Opens the step only if the previous step is finished and this one is idle; otherwise
            // nothing changes, yet the method still returns true because the step exists. Example:
            // StartSteps(2) while step 1 is running leaves step 2 idle and returns true.
            if (JudgePreIsEnd(step)
                && m_dic_steps[step].Is_Start == false && m_dic_steps[step].Is_End == true)
            {
                // Records the step index and the open time before switching the step to running.
                m_steps = step;
                m_dic_steps[step].m_start_time = Time.time;
                m_dic_steps[step].Is_Start = true;
                m_dic_steps[step].Is_End = false;
            }

            return true;
        }
        return false;
    }
    /// <summary>
    /// 判断steps motion前面的一步是否运行完 
    /// </summary>
    /// <param name="step"></param>
    /// <returns></returns>
    public bool JudgePreIsEnd(int step)
    {
        // Step 0 has no predecessor and is always allowed; step n needs step n-1 to have both
        // started and ended, so an idle predecessor (not started, ended) or a missing one blocks
        // it.
        if (step < 0)
        {
            return false;
        }
        else if (step == 0)
        {
            return true;
        }
        else
        {
            MotionBase motion = GetStepsMotion(step - 1);
            if (motion == null)
            {
                return false;
            }
            return motion.Is_End && motion.Is_Start;
        }
    }
    /// <summary>
    /// 得到steps的当前步骤
    /// </summary>
    /// <param name="step"></param>
    /// <returns></returns>
    private MotionBase GetStepsMotion(int step)
    {
        if (m_dic_steps == null)
        {
            return null;
        }
        if (m_dic_steps.ContainsKey(step))
        {
            return m_dic_steps[step];
        }
        return null;
    }
    /// <summary>
    /// 改变存储在子动作方法类中关于该类的引用，目前未使用
    /// </summary>
    /// <param name="step"></param>
    /// <param name="motion"></param>
    /// <returns></returns>
    private bool ChangeStepsState(int step, MotionBase motion)
    {
        if (m_dic_steps == null)
        {
            return false;
        }
        // Replaces the motion stored for an existing step without changing its flags or the
        // m_last_motion links; returns false when the step is absent.
        if (m_dic_steps.ContainsKey(step))
        {
            m_dic_steps[step] = motion;
            return true;
        }
        return false;
    }
}
