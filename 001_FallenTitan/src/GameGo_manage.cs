/// <summary>
/// Lazily created holder for the shared is_tower_fb flag, which LeaveTower clears on leaving the
/// tower.
/// </summary>
public class GameGo_manage
{
    public bool is_tower_fb;
    private static GameGo_manage m_time_go;
    public GameGo_manage()
    {
    }
    public static GameGo_manage GetInstance()
    {
        if (m_time_go == null)
        {
            m_time_go = new GameGo_manage();
        }
        return m_time_go;
    }
}
