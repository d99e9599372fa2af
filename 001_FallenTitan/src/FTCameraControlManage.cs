using System;
using System.Linq;
using UnityEngine;
using ZalveFen;

/// <summary> FTCameraControlManage  is a main entry for camera control </summary>
public class FTCameraControlManage : StateMachine
{
    /// <summary> Remeber move type </summary>
    public static FTTRigger.Attribute.CameraMoveType m_move_type = FTTRigger.Attribute.CameraMoveType.DirectMove;
    /// <summary> Remeber the scene camera </summary>
    private Transform m_scene_camera;
    /// <summary> Remeber the scene distance </summary>
    private float m_scene_distance;
    /// <summary> Remeber the scene angle </summary>
    private float m_scene_angle;
    /// <summary> Remeber the camera manager </summary>
    static FTCameraControlManage m_camera_control_manage;

    /// <summary> Remeber the scene camera </summary>
    public Transform SceneCamera { get { return m_scene_camera; } }
    /// <summary> Remeber the scene distance </summary>
    public float SceneDistance { get { return m_scene_distance; } }
    /// <summary> Remeber the scene angle </summary>
    public float SceneAngle { get { return m_scene_angle; } }
    
    /// <summary> FTCameraControlManage construction init </summary>
    public FTCameraControlManage()
    {
        RegisterClentEvent();
        Init();
    }

    /// <summary> Set the scene camera </summary>
    /// <param name="scene_camera"> scene_camera the scene camera </param>
    /// <returns> none </returns>
    public void SetSceneCamera(Transform scene_camera)
    {
        m_scene_camera = scene_camera;
        if (m_scene_camera != null)
        {
            // The initial pose uses the manager's current distance and angle, so set those before
            // the camera.
            m_scene_camera.position = new Vector3(0, FTCameraControlManage.GetInstance().SceneDistance, 0);
            m_scene_camera.localEulerAngles = new Vector3(FTCameraControlManage.GetInstance().SceneAngle, 0, 0);
        }
    }

    /// <summary> Set the scene distance </summary>
    /// <param name="scene_distance"> scene_distance the scene distance </param>
    /// <returns> none </returns>
    public void SetSceneCameraDistance(float scene_distance)
    {
        m_scene_distance = scene_distance;
    }

    /// <summary> Set the scene angle </summary>
    /// <param name="scene_angle"> scene_angle the scene angle </param>
    /// <returns> none </returns>
    public void SetSceneCameraAngle(float scene_angle)
    {
        m_scene_angle = scene_angle;
    }

    /// <summary> Get the only one camera control manager </summary>
    /// <returns> The only one camera control manage </returns>
    public static FTCameraControlManage GetInstance()
    {
        // Lazily created; the constructor registers every state and enters the normal state.
        if (m_camera_control_manage == null)
        {
            m_camera_control_manage = new FTCameraControlManage();
        }
        return m_camera_control_manage;
    }

    /// <summary> Register all the kind camera controler  </summary>
    /// <returns> none </returns>
    private void Init()
    {
        // The states must be registered before the first gotoState, which selects the normal state
        // by default.
        registerState(new FTNormalCameraControl());
        registerState(new FTFollowCameraControl());
        registerState(new FTTriggerCameraControl());
        registerState(new FTTriggerBossCameraControl());
        registerState(new FTNPCCameraControl());
        registerState(new UnionFightCamera());
        //default normal camera,Set follow camera if scene have follow camera module
        gotoState((int)TypeCameraControl.TypeNormal);
    }

    /// <summary> Destruction all the camera control state </summary>
    ~FTCameraControlManage()
    {
        // Assumes the state ids from normal through union fight are contiguous.
        for (int index = (int)TypeCameraControl.TypeNormal; index <= (int)TypeCameraControl.TypeUnionFight; index++)
        {
            unregisterState(index);
        }

        ClientEvent.singleton().unregisterEvent(EventId.CameraType, ReceiveCameraType);
    }

    /// <summary> Register event </summary>
    /// <returns> none </returns>
    private void RegisterClentEvent()
    {
        ClientEvent.singleton().registerEvent(EventId.CameraType, ReceiveCameraType);
    }

    /// <summary> Receive camera type event </summary>
    /// <param name="id"> id event base </param>
    /// <param name="event_base"> event_base event base for self </param>
    /// <returns> none </returns>
    private void ReceiveCameraType(EventId id, EventBase event_base)
    {
        EventCameraCreate receive_message = event_base as EventCameraCreate;
        if (receive_message == null)
        {
            return;
        }

        // Only static and follow room cameras switch state; any other type leaves the current
        // state.
        switch (receive_message.m_camera_type)
        {
            case FTGameRoom.Attribute.CameraType.Type_Static:
                gotoState((int)TypeCameraControl.TypeNormal);
                break;
            case FTGameRoom.Attribute.CameraType.Type_Follow:
                gotoState((int)TypeCameraControl.TypeFollow);
                break;
            default:
                break;
        }
    }

    /// <summary> Called frame after frame </summary>
    /// <returns> none </returns>
    public override void update()
    {
        base.update();
    }

    /// <summary> Change the camera postion and rotation </summary>
    /// <param name="from"> from start postion, target, speed </param>
    /// <returns> Vector3 return a position value </returns>
    public Vector3 InterpolationWay(Vector3 from, Vector3 to, float speed)
    {
        // The weight is a blend fraction, not a speed; Unity clamps it to 0..1.
        Vector3 result = Vector3.Lerp(from, to, speed);
        return result;
    }

    /// <summary> Change the camera postion and rotation </summary>
    /// <param name="from"> from start angle, target angle, speed </param>
    /// <returns> Quaternion return a Quaternion value </returns>
    public Quaternion InterpolationWay(Quaternion from, Quaternion to, float speed)
    {
        Quaternion temp = Quaternion.Lerp(from, to, speed);
        return temp;
    }

    /// <summary> Set the camera layer render
    ///              Ground layer      scene ground 
    ///              Npc layer         npc_trigger npc
    ///           Monster layer     monster etc. 
    ///          Scene_Eff layer   boss skill effect </summary>
    /// <param name="is_start"> Is it starting </param>
    /// <returns> none </returns>
    public void SetCameraVisibleLayer(bool is_start)
    {
        Transform scene_camera = FTCameraControlManage.GetInstance().SceneCamera;
        if (null != scene_camera )
        {
            Camera camera = scene_camera.GetComponentInChildren<Camera>();
            if (camera != null)
            {
                if (is_start)
                {
                    // The NPC view draws only the ground, NPC, monster and scene effect layers.
                    camera.cullingMask = GTSceneManager.GetLayerMask(GTSceneManager.LAYER.GROUND)
                    | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.NPC)
                    | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.MONSTER)
                    | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.SCENE_EFF);
                }
                else
                {
                    camera.cullingMask = FTSceneMain.s_SceneCameraMask;
                }
            }
        }
    }
}
