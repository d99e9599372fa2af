/*
 * Plain data records: Achievement_Detail is one type_achievement row plus its server-driven
 * progress and flags, and Achievement_Info groups such records with index, star and point
 * counters.
 */
using UnityEngine;
using System.Collections.Generic;
public class Achievement_Info
{
    public int m_current_success_index;
    public int m_star_num;
    public int m_current_point;
    public Dictionary<int, Achievement_Detail> m_success_list;
}

public class Achievement_Detail
{
    public int id;
    public int type;
    public string name;                     //名称 
    public string recievepath;              //获取路径
    public int awardgold;                   //奖金
    public string icon_path;                //动画id(成就图标)
    public int total_point;                 //总进度(到这个需求就达成，达成率为总进度/当前进度)
    public bool flag_complete;             //是否获得道具
    /// <summary>
    /// True means the reward has been claimed; a complete entry with this false counts toward the
    /// badge.
    /// </summary>
    public bool flag_reward;                //是否领取奖励
    public int current_point;       //当前进度
    public int value_time;                  //时间
    public int objectid;                     //成就所需要的物品objectid
    public int objectnum;                     //成就所需要的物品个数
}
