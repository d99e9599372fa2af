using System.Collections;
using UnityEngine;

/// <summary>
/// Moves the scene camera to the step's cameraPos/cameraAngle (smoothly or directly, after
/// cameraMoveType): the trigger camera state does the move and reports TriggerCameraEnd.
/// </summary>
public class MotionCamera : MotionBase
{
    /// <summary>Seconds after which the step ends even when the camera never arrives.</summary>
    private const float MAX_TIME = 10f;

    protected virtual TypeCameraControl CameraState
    {
        get { return TypeCameraControl.TypeTrigger; }
    }

    protected virtual EventId CameraEvent
    {
        get { return EventId.TriggerCamera; }
    }

    protected override void OnExcute()
    {
        ClientEvent.singleton().registerEvent(EventId.TriggerCameraEnd, OnCameraEnd);
        FTCameraControlManage.m_move_type = StepValue(m_trigger.attribute.cameraMoveType, FTTRigger.Attribute.CameraMoveType.SmoothMove);
        FTCameraControlManage.GetInstance().gotoState((int)CameraState);
        ClientEvent.singleton().sendEvent(CameraEvent, new EventTriggerCamera(m_trigger, m_step, CameraState));
        m_trigger.StartCoroutine(TimeOut());
    }

    private IEnumerator TimeOut()
    {
        yield return new WaitForSeconds(MAX_TIME);
        if (!Is_End)
        {
            ClientEvent.singleton().unregisterEvent(EventId.TriggerCameraEnd, OnCameraEnd);
            EndStep();
        }
    }

    private void OnCameraEnd(EventId id, EventBase eventBase)
    {
        EventTriggerCamera end = eventBase as EventTriggerCamera;
        if (end == null || end.m_trigger != m_trigger || end.m_step != m_step)
        {
            return;
        }
        ClientEvent.singleton().unregisterEvent(EventId.TriggerCameraEnd, OnCameraEnd);
        EndStep();
    }
}
