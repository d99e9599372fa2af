/// <summary>
/// A GTWindow subclass whose Unity Start hook does nothing.
/// </summary>
public class LoginQueueWindow : GTWindow
{
    #region Monobehavior  function

    private void Start()
    {

    }

    #endregion

}
