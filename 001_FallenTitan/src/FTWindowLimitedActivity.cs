/*
 * Declares an empty GTWindow subclass and LimitedActivity_Detail, a plain data holder for one
 * activity's name, rules, level, timing, join counts and list of time-limit entries.
 */
using UnityEngine;
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;

public class FTWindowLimitedActivity : GTWindow
{
}
public class LimitedActivity_Detail
{
    public int activity_id;
    public string activity_name;
    public string activity_rules;
    public string activity_describe;
    public int activity_level;
    public string timelist;
    public bool activity_start;
    public int maxtimes;
    public int jointimes;
    public int activity_type;
    public int Isever;
    public ActivityButton Btn_type;
    public List<PBMessage.GM_TimeLimit> Timelist;
    public long tipstime;
}
