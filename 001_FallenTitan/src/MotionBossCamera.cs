/// <summary>
/// Flies the scene camera to the boss the trigger found and plays its entrance; the boss
/// camera state does the move and reports TriggerCameraEnd.
/// </summary>
public class MotionBossCamera : MotionCamera
{
    protected override TypeCameraControl CameraState
    {
        get { return TypeCameraControl.TypeTirggerBoss; }
    }

    protected override EventId CameraEvent
    {
        get { return EventId.TriggerBossCamera; }
    }
}
