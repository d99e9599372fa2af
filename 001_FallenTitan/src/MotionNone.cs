/// <summary>
/// A step that does nothing and is over at once.
/// </summary>
public class MotionNone : MotionBase
{
    protected override void OnExcute()
    {
        EndStep();
    }
}
