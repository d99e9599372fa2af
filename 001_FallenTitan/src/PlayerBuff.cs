/// <summary>
/// A buff on the local player, as the buff bar shows it: table name, description and icon, the
/// seconds it still lasts, and the button that shows it.
/// </summary>
public class PlayerBuff : BuffObject
{
    public string m_buffName = string.Empty;
    public string m_describe = string.Empty;
    public string icon = string.Empty;
    /// <summary>Seconds left; the buff bar counts it down once a second.</summary>
    public int m_existTime;
    /// <summary>Time.time of the last count-down step.</summary>
    public float time;
    /// <summary>Name of the buff bar button made for this buff.</summary>
    public string btn_name = string.Empty;
}
