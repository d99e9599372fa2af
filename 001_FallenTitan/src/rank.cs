using System.Collections.Generic;
using PBMessage;


/// <summary>
/// A temporary PvP ranking keyed by player name; the constructor becomes the shared instance, and
/// getintance returns null until one is built.
/// </summary>
public class rank  {
    public Dictionary<string, GM_PvpRank> rankinfo;
    public rank() {
        rankinfo = new Dictionary<string, GM_PvpRank>();
        m_Instaince = this;
    }

    private static rank m_Instaince = null;
    public static rank getintance() {
        
        return m_Instaince;
    }

    public void initdata( GM_PvpRankInfo rank_info ) {
        GM_PvpRank remove=new GM_PvpRank(); ;
        GM_PvpRank ac=new GM_PvpRank();
        string str=string.Empty;
        // An entry for a new name is added; rank -1 for a known name removes it, and any other
        // rank replaces it.
        foreach (GM_PvpRank info in rank_info.rankInfo )
        {
            // The first entry into an empty table is only added, and str is still empty here, so
            // the loop moves on to the next entry.
            if (rankinfo.Count == 0)
            {
                rankinfo.Add(info.name,info);
            }
            else
            {
                if (rankinfo.ContainsKey(info.name))
                {                  
                    foreach (var info_0 in rankinfo)
                    {
                        if (info_0.Key == info.name)
                        {
                            if (info.rank == -1)
                            {
                                remove = info_0.Value;
                                str = "remove";
                                
                            }
                            else
                            {
                                remove = info_0.Value;
                                ac = info;
                                str = "change";
                                
                                
                            }
                        }
                    }
                }
                else
                {
                    rankinfo.Add(info.name, info);
                }
            }

            // str is never reset, so after the first remove or change, later entries in the same
            // message repeat that action with the saved values.
            if (str == "remove")
            {
                rankinfo.Remove(remove.name);
            }else if (str == "change")
            {
                rankinfo.Remove(remove.name);
                rankinfo.Add(ac.name, ac);
            }
            else
            {
                // An entry for a name not yet in the table leaves str empty, so the loop moves on
                // to the next entry.
                continue;
            }
        }
    }

    public Dictionary<string, GM_PvpRank> m_rankinfo {
        get { return rankinfo; }
    }
}
