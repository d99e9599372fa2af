/*
 * Keeps a shared list of card prices filled from switch-card info and reached through getintance.
 */
using System.Collections.Generic;
using FallenTitan;
using Pathfinding;
using UnityEngine;
using ZalveFen;

public class plateinfo
{
    private List<uint> price = new List<uint>();
    
    public plateinfo()
    {
        price = new List<uint>();
        // Every construction replaces the shared instance, so a later new plateinfo() discards the
        // earlier list.
        m_Instaince = this;
    }
    private static plateinfo m_Instaince = null;

    public static plateinfo getintance()
    {
        if (m_Instaince == null)
        {
            m_Instaince = new plateinfo();
        }
        return m_Instaince;
    }

    public void initdata(PBMessage.GM_SwitchCardInfo cardinfo)
    {
        // Appends without clearing, so a second call keeps the old prices and adds the new ones
        // after them.
        foreach (uint id in cardinfo.cardprise)
        {
            price.Add(id);
        }

    }
    public List<uint> getprice
    {
        get
        {
            return price;
        }
    }
}
