/// <summary>
/// State of the tutorial dungeon (GuideBattle): whether it is running, which dialog step it has
/// reached and how that dialog shows, and the step the player's actions are checked against. A
/// view shows the dialogs through the callbacks; each notify does nothing while no view has set
/// its callback.
/// </summary>
public class GuideManage
{
    public delegate void GuideEventFunction(int step);

    public bool is_GuideFb;
    /// <summary>Dialog step the battle has reached.</summary>
    public int dialog_step;
    /// <summary>How the current dialog shows, and for how many seconds when Temporary.</summary>
    public DisPlayType state = DisPlayType.None;
    public int time;
    /// <summary>Step whose hint is shown now.</summary>
    public int step;

    public GuideEventFunction nowEvent;
    public GuideEventFunction hiddenEvent;

    private static GuideManage s_Instance = null;
    private GuideManage() { }

    public static GuideManage GetInterface()
    {
        if (s_Instance == null)
        {
            s_Instance = new GuideManage();
        }
        return s_Instance;
    }

    /// <summary>
    /// Shows the hint of the given step.
    /// </summary>
    public void notifyNowEvent(int nowStep)
    {
        step = nowStep;
        if (nowEvent != null)
        {
            nowEvent(nowStep);
        }
    }

    /// <summary>
    /// Hides the hint of the given step once the player did what it asked.
    /// </summary>
    public void nofityHiddenEvent(int hiddenStep)
    {
        if (hiddenEvent != null)
        {
            hiddenEvent(hiddenStep);
        }
    }
}
