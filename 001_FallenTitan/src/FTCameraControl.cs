using System.Collections.Generic;
using UnityEngine;
using ZalveFen;

/// <summary> FTCameraControl is the base class of the camera control states. </summary>
public class FTCameraControl : State
{
    /// <summary> M_start_pos.It is the point camera position. </summary>
    protected Vector3 m_start_pos;
    /// <summary> M_start_angle.It is the point camera euler angles. </summary>
    protected Vector3 m_start_angle;
    /// <summary> M_target_pos.It is the target camera position. </summary>
    protected Vector3 m_target_pos;
    /// <summary> M_target_angle.It is the target camera euler angles. </summary>
    protected Vector3 m_target_angle;
    /// <summary> M_start_time.Remember the time when begin in this state. </summary>
    protected float m_start_time;
    /// <summary> M_end_time.Remeber the time when end this state. </summary>
    protected float m_end_time;
    /// <summary> Remeber the camera change if start </summary>
    protected bool m_is_start = false;
    /// <summary> Remember the camera change is end </summary>
    protected bool m_is_end = true;

    /// <summary> Used to record camera change type </summary>
    /// <param name="type"> type the change camera type </param>
    public FTCameraControl(TypeCameraControl type)
        : base((int)type)
    {

    }

    /// <summary> Check change camera is start </summary>
    /// <returns> Start return true or return false </returns>
    public bool Is_Start { get { return m_is_start; } }
  
    /// <summary> Check if the camera moment is end current state </summary>
    /// <returns> return true end the current state or return false </returns>
    public bool Is_end { get { return m_is_end; } }
    
    /// <summary> Called when begin the current state </summary>
    /// <returns> none </returns>
    public override void begin()
    {
        // Marks the state as active so the event handlers and update checks in the derived states
        // can fire their one-shot end events once per entry.
        m_is_start = true;
        m_start_time = Time.time;
        // The start pose is captured from the camera's local transform; if no scene camera is set
        // yet, the previous start pose is kept unchanged.
        Transform scene_camera =  FTCameraControlManage.GetInstance().SceneCamera;
        if (null != scene_camera)
        {
            m_start_pos = new Vector3(scene_camera.transform.localPosition.x,
                scene_camera.transform.localPosition.y, scene_camera.transform.localPosition.z);
            m_start_angle = new Vector3(scene_camera.transform.localEulerAngles.x,
                scene_camera.transform.localEulerAngles.y, scene_camera.transform.localEulerAngles.z);
        }
    }

    /// <summary> Called when end the current state </summary>
    /// <returns> none  </returns>
    public override void end()
    {
        m_is_end = true;
        m_end_time = Time.time;
    }
    
    /// <summary> Called frame after frame </summary>
    /// <returns> none</returns>
    public override void update()
    {

    }
}

/// <summary> Used to handle normal camera change </summary>
///  There are main gradually change etc.
public class FTNormalCameraControl : FTCameraControl
{
    /// <summary> Used to record camera change type </summary>
    public FTNormalCameraControl() : base(TypeCameraControl.TypeNormal)
    {
    }

    /// <summary> Call when begin the current state </summary>
    /// <returns> none  </returns>
    public override void begin()
    {
        base.begin();
        // Entering the normal state hands control back to the player role; the click-NPC state
        // turns it off on entry.
        FTTRiggerGroup.GetInstance().SetControlRole(true);
    }

    /// <summary> Called when end the current state </summary>
    /// <returns> return none  </returns>
    public override void end()
    {
        base.end();
    }

    /// <summary> Called frame after frame </summary>
    /// <returns> return none </returns>
    public override void update()
    {
        FallenTitan.FTPlayerLocal player =  FallenTitan.FTPlayerLocal.Instance();
        Transform scene_camera =  FTCameraControlManage.GetInstance().SceneCamera;
        // The curve input runs at half speed, so the blend reaches the curve's end two seconds
        // after the state began, e.g. 1.0 s in evaluates the curve at 0.5.
        float insert_value = GTDialog.mTweenCurve.Evaluate((Time.time - m_start_time) * 0.5f);
        if (player != null && scene_camera != null)
        {
            GameObject role_go = player.obj;
            if (role_go != null)
            {
                Quaternion target_rotation = new Quaternion();
                // Pitch comes from the manager's scene angle and yaw from the current room's
                // camera angles; roll is always zero here.
                target_rotation = Quaternion.Euler(new Vector3(FTCameraControlManage.GetInstance().SceneAngle, 
                                 FTComponent.StringToVector3(FTGameScene.m_current_instance.currentRoom.attribute.cameraLocalEulerAngles).y, 0));
                // Smooth mode blends from the pose saved at begin, not from the current pose, so
                // the blend keeps the same shape for the whole two-second move.
                if (FTCameraControlManage.m_move_type == FTTRigger.Attribute.CameraMoveType.SmoothMove)
                {
                    Quaternion quat = Quaternion.Euler(m_start_angle);
                    scene_camera.localRotation = FTCameraControlManage.GetInstance().InterpolationWay(quat, target_rotation, insert_value);
                }
                else
                {
                    scene_camera.localRotation = target_rotation;
                }

                Vector3 player_postion = role_go.transform.position;
                // Aims at half the player's height rather than at the feet.
                player_postion += new Vector3(0, player.height * 0.5f, 0);
                // The rotation is set first because this position is derived from the camera's new
                // forward vector; swapping the two steps would place the camera along last frame's
                // direction.
                Vector3 target_postion =  player_postion - scene_camera.forward.normalized * FTCameraControlManage.GetInstance().SceneDistance;
                if (FTCameraControlManage.m_move_type == FTTRigger.Attribute.CameraMoveType.SmoothMove)
                {
                    scene_camera.position = FTCameraControlManage.GetInstance().InterpolationWay(m_start_pos, target_postion, insert_value);
                }
                else
                {
                    scene_camera.position = target_postion;
                }
                // The move event is sent only while the blend is still running.
                if (insert_value < 1)
                {
                    ClientEvent.singleton().sendEvent(EventId.SceneCameraMoveByPlayerLocal, new EventBase());
                }
            }
        }
    }
}

/// <summary>Used to handle follow camera change </summary>
///  There are main boss follow etc.
public class FTFollowCameraControl : FTCameraControl
{
    /// <summary>T  A transform follow target </summary>
    private Transform m_boss;
    /// <summary>Remeber boss character  follow target </summary>
    private Character m_find_boss;

    /// <summary> Used to record camera change type </summary>
    public FTFollowCameraControl() : base(TypeCameraControl.TypeFollow)
    {
        // Listens for every created role so a boss can be picked up even before this state is
        // entered.
        ClientEvent.singleton().registerEvent(EventId.RoleCreate, RoleCreate);
    }

    /// <summary> Called when begin the current state </summary>
    /// <returns> none  </returns>
    public override void begin()
    {
        base.begin();
    }

    /// <summary> Called when end the current state </summary>
    /// <returns> return none  </returns>
    public override void end()
    {
        base.end();
    }

    
    /// <summary> Called when a role be create in the scene </summary>
    /// <param name="id"> id event id </param>
    /// <param name="event_base"> event_base event base for self </param>
    /// <returns> return none </returns>
    private void RoleCreate(EventId id, EventBase event_base)
    {
        if (event_base == null)
        {
            return;
        }

        if (event_base.ch != null && event_base.ch.details != null)
        {
            Character ch = event_base.ch;
            string first_room_id = FTGameScene.GetFirstRoomId();
            bool is_monster = ch.type == CharacterType.CT_Monster ? true : false;
            // A monster counts as a boss for detail types 5 or 3, or for every monster when the
            // first room id matches the given string.
            bool is_boss = (ch.details.type == 5 || ch.details.type == 3 || first_room_id.CompareTo("RY-Np") == 0) ? true : false;
            if (is_monster && is_boss)
            {
                m_boss = ch.obj.transform;
                m_find_boss = ch;
            }

            // When a scene name is set, any monster overrides the boss target, so the last created
            // monster wins.
            if (null != FTSceneManager.GetManager().sceneName && is_monster)
            {
                m_boss = ch.obj.transform;
                m_find_boss = ch;
            }
        }
    }

    /// <summary> Called frame after frame </summary>  
    /// <returns> return none </returns>
    public override void update()
    {
        FallenTitan.FTPlayerLocal player = FallenTitan.FTPlayerLocal.Instance();
        Transform scene_camera = FTCameraControlManage.GetInstance().SceneCamera;

        if (null == scene_camera || null == player)
        {
            return;
        }

        // Without a boss this follows the player like the normal state, but snaps directly with no
        // blending and keeps the current roll.
        if (null == m_boss)
        {
            GameObject role_go = player.obj;
            if (role_go != null)
            {
                Vector3 player_postion = role_go.transform.position;
                player_postion += new Vector3(0, player.height * 0.5f, 0);
                Vector3 angles = scene_camera.localEulerAngles;
                scene_camera.rotation = Quaternion.Euler(new Vector3(FTCameraControlManage.GetInstance().SceneAngle,
                                FTComponent.StringToVector3(FTGameScene.m_current_instance.currentRoom.attribute.cameraLocalEulerAngles).y,
                                angles.z));
                scene_camera.position = player_postion - scene_camera.forward.normalized * FTCameraControlManage.GetInstance().SceneDistance;
            }
        }
        else
        {
            Vector3 dir = (player.obj.transform.position - m_boss.position).normalized;
            // The weight scales with the frame time, so each frame moves only a small fraction of
            // the remaining distance; the camera eases toward the target instead of reaching it at
            // a fixed time.
            float insert_value = GTDialog.mTweenCurve.Evaluate(Time.time - m_start_time) * 2 * Time.deltaTime;
            // The camera stands 10 units from the player on the side away from the boss, so the
            // player stays between the camera and the boss.
            float dis = 10;
            Vector3 target_pos = player.obj.transform.position + dir * dis;
            // Height is the player's base plus both the player's and the boss's heights, which
            // keeps a tall boss in frame.
            target_pos.Set(target_pos.x, player.obj.transform.position.y + player.height + m_find_boss.height, target_pos.z);
            scene_camera.position = FTCameraControlManage.GetInstance().InterpolationWay(scene_camera.position, target_pos, insert_value);
            // LookAt runs after the move so the view is aimed from the new position.
            scene_camera.LookAt(m_boss);
        }
        // defence for jump
        ClientEvent.singleton().sendEvent(EventId.SceneCameraMoveByPlayerLocal, new EventBase());
    }
}

/// <summary> Used to handle trigger camera change </summary>
///  There are main triggle etc.
public class FTTriggerCameraControl : FTCameraControl
{
    /// <summary> After trigger a event ,remember the message which is need by camera control </summary>
    EventTriggerCamera m_trigger_camera;

    /// <summary> Used to record camera change type </summary>
    public FTTriggerCameraControl() : base(TypeCameraControl.TypeTrigger)
    {
        ClientEvent.singleton().registerEvent( EventId.TriggerCamera, ReceiveTriggerCamera);
    }

    /// <summary> Call when begin the current state </summary>
    /// <returns> return none  </returns>
    public override void begin()
    {
        base.begin();
    }

    /// <summary> Called when end the current state </summary>
    /// <returns> return none  </returns>
    public override void end()
    {
        base.end();
        // Clearing the message stops update from acting until a new trigger event arrives.
        m_trigger_camera = null;
        // Re-arming the start flag here lets the next trigger step send its end event again.
        m_is_start = true;
        // After any trigger move, the normal state blends smoothly back to the player.
        FTCameraControlManage.m_move_type = FTTRigger.Attribute.CameraMoveType.SmoothMove;
    }

    /// <summary> Receive trigger camera event </summary>
    /// <param name="id"> id event id </param>
    /// <param name="event_base"> event_base event base for self </param>
    /// <returns> return none </returns>
    private void ReceiveTriggerCamera(EventId id, EventBase event_base)
    {
        if (event_base == null)
        {
            return;
        }
        
        EventTriggerCamera receive_message = event_base as EventTriggerCamera;
        if (receive_message != null)
        {
            m_trigger_camera = receive_message;
        }

        // Every trigger event restarts the timing and re-arms the one-shot end event, even if the
        // event is not a trigger-camera message.
        m_start_time = Time.time;
        m_is_start = true;
    }

    /// <summary> Called frame after frame </summary>
    /// <returns> return none </returns>
    public override void update()
    {
        Transform scene_camera =  FTCameraControlManage.GetInstance().SceneCamera;
        if (null != scene_camera && m_trigger_camera != null && m_trigger_camera.m_trigger != null)
        {
            // The elapsed time is multiplied by the frame time, so the weight stays small and the
            // move is an ease toward the target rather than a fixed-length tween.
            float insert_value = GTDialog.mTweenCurve.Evaluate((Time.time - m_start_time) * Time.deltaTime);
            // Position, angle and move type are read per step; each list must hold an entry for
            // m_step or the lookup throws.
            m_target_pos = Helper.stringToVector3(m_trigger_camera.m_trigger.attribute.cameraPos[m_trigger_camera.m_step]);
            FTTRigger.Attribute.CameraMoveType move_type = m_trigger_camera.m_trigger.attribute.cameraMoveType[m_trigger_camera.m_step];
            if (move_type == FTTRigger.Attribute.CameraMoveType.SmoothMove)
            {
                scene_camera.localPosition = FTCameraControlManage.GetInstance().InterpolationWay(scene_camera.transform.localPosition, m_target_pos, insert_value);
            }
            else
            {
                scene_camera.localPosition = m_target_pos;
            }
            
            // The position counts as arrived within a tolerance of 0.5.
            bool is_pos_end = Helper.JudgeIsEnd(scene_camera.localPosition, m_target_pos, false, 0.5f);

            Quaternion start_quat = Quaternion.Euler(scene_camera.localEulerAngles);
            m_target_angle = Helper.stringToVector3(m_trigger_camera.m_trigger.attribute.cameraAngle[m_trigger_camera.m_step]);
            // Angles are wrapped into the range below 360 so they can be compared with Unity's
            // local Euler angles, which are reported in 0..360.
            m_target_angle.Set(m_target_angle.x % 360, m_target_angle.y % 360, m_target_angle.z % 360);
            Quaternion end_quat = Quaternion.Euler(m_target_angle);
            if (move_type == FTTRigger.Attribute.CameraMoveType.SmoothMove)
            {
                scene_camera.localRotation = FTCameraControlManage.GetInstance().InterpolationWay(start_quat, end_quat, insert_value);
            }
            else
            {
                scene_camera.localRotation = end_quat;
            }

            bool is_rotation_end = Helper.JudgeIsEnd(scene_camera.localEulerAngles, m_target_angle, true, 0.5f);
            m_is_end = is_pos_end && is_rotation_end;
            // The end event fires only once per trigger step; the flags are cleared until the next
            // trigger event re-arms them.
            if ((m_is_end) && m_is_start)
            {
                m_is_end = false;
                m_is_start = false;
                
                ClientEvent.singleton().sendEvent(EventId.TriggerCameraEnd, new EventTriggerCamera(m_trigger_camera.m_trigger, m_trigger_camera.m_step));
            }
        }
    }
}

/// <summary> Used to handle trigger camera change </summary>
///  There are main triggle etc.
public class FTTriggerBossCameraControl : FTCameraControl
{
    /// <summary> Remeber boss animation control the show </summary>
    Animation m_boss_animation;
    /// <summary> After trigger a event ,remeber the message which is need by camera control </summary>
    EventTriggerCamera m_trigger_camera;

    /// <summary> Used to record camera change type </summary>
    public FTTriggerBossCameraControl()
        : base(TypeCameraControl.TypeTirggerBoss)
    {
        ClientEvent.singleton().registerEvent(EventId.TriggerBossCamera, ReceiveTriggerCamera);
    }

    /// <summary> Call when begin the current state </summary>
    /// <returns> return none  </returns>
    public override void begin()
    {
        base.begin();
    }

    /// <summary> Called when end the current state </summary>
    /// <returns> return none </returns>
    public override void end()
    {
        base.end();
        m_trigger_camera = null;
        m_boss_animation = null;
    }

    /// <summary> Receive trigger camera event </summary>
    /// <param name="id"> id event id </param>
    /// <param name="event_base"> event_base event base for self </param>
    /// <returns> return none </returns>
    private void ReceiveTriggerCamera(EventId id, EventBase event_base)
    {
        if (event_base == null)
        {
            return;
        }

        EventTriggerCamera receive_message = event_base as EventTriggerCamera;
        if (receive_message != null)
        {
            m_trigger_camera = receive_message;
        }
    }

    /// <summary> Called frame after frame </summary>
    /// <returns> none </returns>
    public override void update()
    {
        Transform scene_camera = FTCameraControlManage.GetInstance().SceneCamera;
        if (null != scene_camera && m_trigger_camera != null && m_trigger_camera.m_trigger != null)
        {
            Character character = m_trigger_camera.m_trigger.FindCharacter;
            if (null != character && character.ai != null)
            {
                if (m_boss_animation == null)
                {
                    // The boss's entrance animation is looked up and played only once per trigger;
                    // end clears the cached reference for the next entry.
                    m_boss_animation = character.ai.transform.GetComponentInChildren<Animation>();
                    if (null != m_boss_animation)
                    {
                        m_boss_animation.Play("enter");
                    }
                }

                float insert_value = GTDialog.mTweenCurve.Evaluate(Time.time - m_start_time) * 1 * Time.deltaTime;
                // The target sits 8 units along +Z from the boss and one boss height above it, in
                // world space.
                m_target_pos.Set(character.ai.transform.position.x, character.ai.transform.position.y + character.height * 1, character.ai.transform.position.z + 8);
                scene_camera.position = FTCameraControlManage.GetInstance().InterpolationWay(scene_camera.position, m_target_pos, insert_value);
                scene_camera.LookAt(character.ai.transform);
                // Tilts the view by 10 degrees after LookAt so the framing is not centred exactly
                // on the boss's pivot.
                scene_camera.Rotate(Vector3.left, 10);

                // Only the position decides arrival here; rotation is re-aimed every frame anyway.
                bool is_end = Helper.JudgeIsEnd(m_target_pos, scene_camera.position, false, 0.5f);
                if (is_end && m_is_start)
                {
                    m_is_start = false;
                    ClientEvent.singleton().sendEvent(EventId.TriggerCameraEnd, new EventTriggerCamera(m_trigger_camera.m_trigger, m_trigger_camera.m_step));
                }
            }
        }
    }
}

/// <summary> Used to handle npc follow camera change </summary>
public class FTNPCCameraControl : FTCameraControl
{
    /// <summary> Remeber click npc character </summary>
    Character m_click_npc;
    /// <summary> Remeber current Quaternion </summary>
    private Quaternion m_SourceQuaternion;
    /// <summary> Remeber target Quaternion </summary>
    private Quaternion m_TargetQuaternion;

    /// <summary> Remeber current position </summary>
    private Vector3 m_sourcePosition;
    /// <summary> Remeber target position </summary>
    private Vector3 m_targetPosition;
    /// <summary> Remeber npc distance </summary>
    float m_distance = 5f;
    /// <summary> Remeber change distance data </summary>
    private Dictionary<int, float> m_change_distance;
    /// <summary> Remeber change direction data </summary>
    private Dictionary<int, bool> m_change_direction;
    /// <summary> Remeber direction </summary>
    Vector3 m_direction;


    /// <summary> Used to record camera change type </summary>
    public FTNPCCameraControl()
        : base(TypeCameraControl.TypeClickNpc)
    {
        ClientEvent.singleton().registerEvent( EventId.ClickNpc, ReceiveClickNpc);

        // NPC type ids that need a closer camera than the default 5 units.
        m_change_distance = new Dictionary<int, float>();
        m_change_distance.Add(1105009, 3f);

        // NPC type ids that are framed from the side instead of from the front.
        m_change_direction = new Dictionary<int, bool>();
        m_change_direction.Add(1105017, true);
        m_change_direction.Add(1106028, true);
        m_change_direction.Add(1105019, true);
        m_change_direction.Add(1105007, true);
        m_change_direction.Add(1105008, true);
    }

    /// <summary> Call when begin the current state </summary>
    /// <returns> return none  </returns>
    public override void begin()
    {
        base.begin();
        Transform scene_camera =  FTCameraControlManage.GetInstance().SceneCamera;
        if (null != scene_camera)
        {
            // The source pose is taken in world space because update blends world position and
            // rotation.
            m_SourceQuaternion = scene_camera.gameObject.transform.rotation;
            m_sourcePosition = scene_camera.gameObject.transform.position;
        }
        FTTRiggerGroup.GetInstance().SetControlRole(false);
        // Enables the reduced culling mask while an NPC is framed; end restores the scene mask.
        FTCameraControlManage.GetInstance().SetCameraVisibleLayer(true);
    }


    /// <summary> Called when end the current state </summary>
    public override void end()
    {
        base.end();
        m_click_npc = null;
        FTCameraControlManage.GetInstance().SetCameraVisibleLayer(false);
    }

    /// <summary> Receive click npc event </summary>
    /// <param name="id"> id event id </param>
    /// <param name="event_base"> event_base event base for self </param>
    /// <returns> return none </returns>
    private void ReceiveClickNpc(EventId id, EventBase event_base)
    {
        if (null == event_base || null == event_base.ch)
        {
            return;
        }

        Character ch = event_base.ch;
        m_click_npc = ch;

        if (m_change_distance.ContainsKey(m_click_npc.typeId))
        {
            m_distance = m_change_distance[m_click_npc.typeId];
        }
        else
        {
            // Reset every time so a distance set for one NPC does not carry over to the next.
            m_distance = 5f;
        }

        if (m_change_direction.ContainsKey(m_click_npc.typeId))
        {
            m_direction = -ch.bodyObj.transform.right;
            // The body is rotated only to read off the facing rotation, then rotated back, so the
            // NPC ends in its original orientation.
            ch.bodyObj.transform.Rotate(Vector3.up, 90, Space.World);
            m_TargetQuaternion = ch.bodyObj.transform.rotation;
            ch.bodyObj.transform.Rotate(Vector3.down, 90, Space.World);
        }
        else  //正前
        {
            m_direction = ch.bodyObj.transform.forward;
            // A 180 degree turn gives a rotation that faces back toward the NPC's front; the
            // second 180 turn restores the body.
            ch.bodyObj.transform.Rotate(Vector3.up, 180, Space.World);
            m_TargetQuaternion = ch.bodyObj.transform.rotation;
            ch.bodyObj.transform.Rotate(Vector3.up, 180, Space.World);
        }

        m_targetPosition = ch.bodyObj.transform.position + m_direction * m_distance;
        // The camera is raised to three quarters of the NPC's height.
        m_targetPosition.y += ch.height * 0.75f;

        // The target is computed before the state change, so begin and update already see the new
        // NPC.
        FTCameraControlManage.GetInstance().gotoState((int)TypeCameraControl.TypeClickNpc);
    }

    /// <summary> Called frame after frame </summary>
    /// <returns> return none </returns>
    public override void update()
    {
        Transform scene_camera =  FTCameraControlManage.GetInstance().SceneCamera;
        if (null != scene_camera && null != m_click_npc && null != m_click_npc.bodyObj)
        {
            GameObject role_go = m_click_npc.bodyObj;
            if (role_go != null)
            {
                // With a 0.6 speed factor the curve input reaches 1 after about 1.67 seconds.
                float insert_value = GTDialog.mTweenCurve.Evaluate((Time.time - m_start_time) * 0.6f);
                scene_camera.position = FTCameraControlManage.GetInstance().InterpolationWay(m_sourcePosition, m_targetPosition, insert_value);
                scene_camera.rotation = FTCameraControlManage.GetInstance().InterpolationWay(m_SourceQuaternion, m_TargetQuaternion, insert_value);
                // The end event fires once, slightly before the curve fully finishes; until then,
                // the move event is sent every frame.
                if (insert_value >= 0.99f && m_is_start)
                {
                    m_is_start = false;
                    ClientEvent.singleton().sendEvent(EventId.ClickNpcEnd, new EventBase(m_click_npc));
                }
                else
                {
                    // defence for jump
                    ClientEvent.singleton().sendEvent(EventId.SceneCameraMoveByPlayerLocal, new EventBase());
                }
            }
        }
    }
}


/// <summary> Used to handle union fight camera change </summary>
public class UnionFightCamera : FTCameraControl
{
    /// <summary> Remeber target position </summary>
    private Vector3 target_pos;
    /// <summary> Remeber current position </summary>
    private Vector3 star_pos;
    /// <summary> Remeber the followed player character </summary>
    Character target_player;
    /// <summary> Remeber player is follow </summary>
    bool is_follow = false;
    

    /// <summary> Used to record camera change type </summary>
    public UnionFightCamera() : base(TypeCameraControl.TypeUnionFight)
    {
        ClientEvent.singleton().registerEvent(EventId.UnionFightCameraMove, UnionFightCameraMove);
    }

    /// <summary> Call when begin the current state </summary>
    /// <returns> none  </returns>
    public override void begin()
    {
        base.begin();
    }

    /// <summary> Called when end the current state </summary>
    /// <returns> none  </returns>
    public override void end()
    {
        base.end();
    }

    /// <summary> Receive union fight message </summary>
    /// <param name="id"> id event id </param>
    /// <param name="event_base"> event_base event base for self </param>
    /// <returns> return none </returns>
    private void UnionFightCameraMove( EventId id, EventBase event_base)
    {
        // Stores the character from any event on this id; event_base is read before its null
        // check, so a null event throws.
        if (event_base.ch == null || event_base == null || id == EventId.UnionFightCameraMove)
        {
            target_player = event_base.ch;
        }
    }

    /// <summary> Called frame after frame </summary>
    /// <returns> none </returns>
    public override void update()
    {
        if (target_player != null)
        {
            // Aims one unit in front of the target's body, raised by half its height.
            target_pos = target_player.bodyObj.transform.position + target_player.bodyObj.transform.forward;
            target_pos.y += (target_player.height * 0.5f);
            Transform scene_camera = FTCameraControlManage.GetInstance().SceneCamera;
            if (scene_camera != null)
            {
                star_pos = scene_camera.gameObject.transform.position;
            }
            // Nothing more can be placed without a scene camera.
            if (scene_camera == null)
            {
                return;
            }
            Vector3 angles = scene_camera.localEulerAngles;
            scene_camera.rotation = Quaternion.Euler(new Vector3(FTCameraControlManage.GetInstance().SceneAngle,
                                   FTComponent.StringToVector3(FTGameScene.m_current_instance.currentRoom.attribute.cameraLocalEulerAngles).y,
                                   angles.z));
            scene_camera.position = target_pos - scene_camera.forward.normalized * FTCameraControlManage.GetInstance().SceneDistance;
        }
    }
}
