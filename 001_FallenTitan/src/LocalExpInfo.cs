/*
 * Builds a lazily created singleton table of per-level experience for levels 1 to 90. Init reads
 * it from the "type_playerupgrade" table of game.db.
 */
using System;
using System.Collections.Generic;
public class playerlocalexp
{
    public long total_exp;
    public long nex_value;


}
public class  LocalExpInfo
{
    /// <summary>
    /// Highest level loaded; the loop in Init covers 1 through MAX_LEVEL inclusive.
    /// </summary>
    private static readonly int MAX_LEVEL = 90;
    public Dictionary<uint,playerlocalexp> m_exp;
    public  static LocalExpInfo m_instance;
    private LocalExpInfo()
    {
       
       m_exp = new  Dictionary<uint,playerlocalexp>();
    }
    
    public static LocalExpInfo getinstance()
    {
     
        
        if (m_instance == null)
        {
            m_instance = new LocalExpInfo();
           
        }
        return m_instance;
        
    }
    public void Init()
    {
        
        long _exp = 0;
        long _nexp = 0;
        // _exp and _nexp are declared outside the loop, so a level whose row is missing or
        // unreadable repeats the previous level's values, and level 1 falls back to 0. If game.db
        // cannot be opened, Init stops and keeps the levels filled so far.
        for (int i = 1; i < MAX_LEVEL+1; i++)
        {
            LocalConifg _localconfig = LocalConifg.getInstance();
            if (!_localconfig.open("game.db"))
            {
                Helper.LogError("open local game.db failed");
                return;
            }
            localItem exp_item;
            LocalConifg.getInstance().getLocalItem("type_playerupgrade", Convert.ToUInt32(i), out exp_item);
            if (exp_item != null)
            {
                if (exp_item.read())
                {
                    _exp = exp_item.getByColumnName("exp",0);
                    _nexp = exp_item.getByColumnName("totalexp",0);
                }
                exp_item.close();

            }

            // Column "totalexp" goes to total_exp, and column "exp" goes to nex_value.
            playerlocalexp t_exp = new playerlocalexp();
            t_exp.total_exp = _nexp;
            t_exp.nex_value = _exp;
            // Running Init again overwrites existing levels instead of throwing on duplicate keys.
            if (m_exp.ContainsKey((uint)i))
            {
                m_exp[(uint)i] = t_exp;
            }
            else
                m_exp.Add((uint)i,t_exp);
        }
    }

    void Test()
    {
       
    }
    

}
