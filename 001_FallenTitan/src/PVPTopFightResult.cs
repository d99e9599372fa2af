/// <summary>
/// Plain data holder for a top-fight result: outcome, profession, level, win and loss counts,
/// target and server fields.
/// </summary>
public class PVPTopFightResult
{
    public bool  m_result;     
    public int   m_profession;  
    public int   m_level;
    public int   m_topfightwin;
    public int   m_topfightlose;
    public int   m_targetname;
    public int   m_serverid;
    public int   m_servername;

    public PVPTopFightResult()
    {
           
    }
}
