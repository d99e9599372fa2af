/*
 * Keeps the client's copy of limited-time activities, grouped into an Activity layer and a Daily
 * layer and keyed by activity id, and opens or closes the activity window. A full server list
 * rebuilds both layers through UpdateActivityInfo, while UpdateSomeOneActivityInfo replaces single
 * entries that already exist. The lookups scan every layer for an id. Getdurtime computes
 * countdowns from a list of time windows, and the window methods store the chosen activity id
 * before asking the window manager to open the UI.
 */
using UnityEngine;
using System.Collections.Generic;
using ZalveFen;
using FallenTitan;
using PBMessage;

public class LimitedActivityManager
{
    /// <summary>
    /// Layer to (activity id to detail). It is created in the constructor and only ever cleared and
    /// refilled, so callers holding it see every later update.
    /// </summary>
    private Dictionary<LimitedActivity_Layer, Dictionary<int, LimitedActivity_Detail>> m_activity_data_list;
    /// <summary>
    /// Set by OpenWindowCallBack and used by CloseWindow; it stays null until a window has actually
    /// opened.
    /// </summary>
    private GTWindow m_window;
    private int m_activityid;

    private LimitedActivityManager()
    {
        m_activity_data_list = new Dictionary<LimitedActivity_Layer, Dictionary<int, LimitedActivity_Detail>>();
    }

    private static LimitedActivityManager m_instance = null;

    /// <summary>
    /// Creates the single instance on the first call and returns that same instance on every later
    /// call.
    /// </summary>
    public static LimitedActivityManager GetManager()
    {
        if (m_instance == null)
        {
            m_instance = new LimitedActivityManager();
        }

        return m_instance;
    }

    public int ActivityID
    {
        set
        {
            m_activityid = value;
        }
        get
        {
            return m_activityid;
        }
    }
    //更新活动字典中的内容
    public void UpdateActivityInfo(GM_ActivityDataList pdata)
    {
        // Both maps are filled completely before the stored data is touched. If an id repeats
        // within one type, Add throws before Clear runs, so the previous data stays as it was.
        Dictionary<int, LimitedActivity_Detail> activity_detail_list = new Dictionary<int, LimitedActivity_Detail>();
        Dictionary<int, LimitedActivity_Detail> daily_detail_list = new Dictionary<int, LimitedActivity_Detail>();

        for (int i = 0; i < pdata.data.Count; i++)
        {
            GM_ActivityData data = pdata.data[i];
            LimitedActivity_Detail mytemp = new LimitedActivity_Detail();
            mytemp.activity_id = data.activityid;
            mytemp.activity_describe = data.describe;
            mytemp.activity_level = data.level;
            mytemp.activity_name = data.name;
            mytemp.activity_rules = data.rules;
            mytemp.jointimes = data.jointimes;
            mytemp.maxtimes = data.times;
            mytemp.timelist = data.strtime;            
            mytemp.activity_type = data.activity_type;
            mytemp.Btn_type = (ActivityButton)data.buttontype;
            mytemp.Timelist = data.timelist;
            mytemp.Isever = data.isEver;
            //活动是否开始
            if (data.isactivity == 1)
            {
                mytemp.activity_start = true;
            }
            else
            {
                mytemp.activity_start = false;
            }
            // Type 1 goes to the Activity layer and type 2 to Daily. Entries of any other type are
            // dropped.
            if (mytemp.activity_type == 1)
            {
                activity_detail_list.Add(mytemp.activity_id, mytemp);
            }
            if (mytemp.activity_type == 2)
            {
                daily_detail_list.Add(mytemp.activity_id, mytemp);
            }
        }
        m_activity_data_list.Clear();
        m_activity_data_list.Add(LimitedActivity_Layer.Activity, activity_detail_list);
        m_activity_data_list.Add(LimitedActivity_Layer.Daily, daily_detail_list);
    }

    //返回更新字典中的内容
    public Dictionary<LimitedActivity_Layer, Dictionary<int, LimitedActivity_Detail>> GetActivityInfo()
    {
        return m_activity_data_list;
    }

    //更新某个活动字典中的内容
    public void UpdateSomeOneActivityInfo(GM_ActivityData pdata)
    {
        if (m_activity_data_list == null)
        {
            return;
        }
        foreach (KeyValuePair<LimitedActivity_Layer, Dictionary<int, LimitedActivity_Detail>> dic in m_activity_data_list)
        {
            foreach (KeyValuePair<int, LimitedActivity_Detail> limit_dic in dic.Value)
            {
                if (limit_dic.Key == pdata.activityid)
                {
                    LimitedActivity_Detail data = new LimitedActivity_Detail();
                    data.activity_id = pdata.activityid;
                    data.activity_describe = pdata.describe;
                    data.activity_level = pdata.level;
                    data.activity_name = pdata.name;
                    data.activity_rules = pdata.rules;
                    data.jointimes = pdata.jointimes;
                    data.maxtimes = pdata.times;
                    data.timelist = pdata.strtime;                    
                    data.activity_type = pdata.activity_type;
                    data.Btn_type = (ActivityButton)pdata.buttontype;
                    data.Timelist = pdata.timelist;
                    data.Isever = pdata.isEver;
                    //活动是否开始
                    if (pdata.isactivity == 1)
                    {
                        data.activity_start = true;
                    }
                    else
                    {
                        data.activity_start = false;
                    }
                    dic.Value[limit_dic.Key] = data;
                    // Leaves the inner loop straight after writing into the dictionary it is
                    // enumerating, so that enumerator is never advanced past the change. The outer
                    // loop still checks the other layer.
                    break;
                }
            }
        }
    }


    //根据活动ID取活动信息
    public LimitedActivity_Detail GetActivityDetailInfoByID(int id)
    {
        foreach (KeyValuePair<LimitedActivity_Layer, Dictionary<int, LimitedActivity_Detail>> dic in m_activity_data_list)
        {
            foreach (KeyValuePair<int, LimitedActivity_Detail> limit_dic in dic.Value)
            {
                if (limit_dic.Key == id)
                {
                    return limit_dic.Value;
                }
            }
        }

        return null;
    }

    //根据ID获取某活动参与的次数
    public int GetActivityJoinTimesByID(int id)
    {
        if (m_activity_data_list == null)
        {
            return 0;
        }
        foreach (KeyValuePair<LimitedActivity_Layer, Dictionary<int, LimitedActivity_Detail>> dic in m_activity_data_list)
        {
            foreach (KeyValuePair<int, LimitedActivity_Detail> limit_dic in dic.Value)
            {
                if (limit_dic.Key == id)
                {
                    return limit_dic.Value.jointimes;
                }
            }
        }

        return 0;
    }

    //获取时间差
    public long Getdurtime(List<GM_TimeLimit> timedata, long nowtime, bool isstart)
    {
        long durtime = 0;
        //活动开始计算与最近的结束时间的时间差
        if (isstart)
        {
            for (int i = 0; i < timedata.Count; i++)
            {
                GM_TimeLimit mydata = timedata[i];

                if (nowtime > mydata.starttime && nowtime < mydata.endtime)
                {
                    durtime = mydata.endtime - nowtime;
                }
                
            }
        }
        else //活动未开始计算与最近的开始时间的时间差
        {
            for (int i = 0; i < timedata.Count; i++)
            {
                GM_TimeLimit mydata = timedata[i];

                // Only the first two windows are checked for a start still ahead. Any other window
                // falls into the else branch, so the value from the last window reached wins.
                if (nowtime < mydata.starttime && i == 0)
                {
                    durtime = mydata.starttime - nowtime;
                    break;
                }
                else if (nowtime < mydata.starttime && i == 1)
                {
                    durtime = mydata.starttime - nowtime;
                    break;
                }                
                else
                {
                    // With starts at 500 and 800 and now at 1000, index 0 gives 86400-500=85900,
                    // then index 1 gives 86400-200=86200, which is returned. With starts at 500
                    // and 1200, index 1 breaks with 200.
                    durtime = 24*3600 - (nowtime - mydata.starttime);
                }

                
            }
        }


        return durtime;
    }

    //打开活动界面主窗口
    public void OpenLimitActivityWindow()
    {
        // Opens the window with activity id 0.
        m_activityid = 0;
        OpenLimitActivityWindow(m_activityid);
    }

    //打开活动界面主窗口
    public void OpenLimitActivityWindow(int activityid)
    {
        // The id is stored before the open request, so ActivityID already holds it when the window
        // opens.
        m_activityid = activityid;
        GTScene cur_scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(cur_scene, "ui/scene_limited_activity/ui",
        GTWindow.WindowLayer.SubWindow,
        typeof(FTWindowLimitedActivity),
        OpenWindowCallBack);
    }
    private void OpenWindowCallBack(GTWindow win)
    {
        // The window is kept only if it is non-null, but the close delegate and the secretary call
        // still run with whatever was passed.
        if (win != null)
        {
            m_window = win;
        }
        GTWindowManager.SetCloseDelegate(win);
        UI_SystemSec.IsCloseSmallSecretary();
    }

    //关闭界面主窗口
    public bool CloseWindow()
    {
        // Returns false when no window has been recorded, and true after asking the window manager
        // to close it.
        if (m_window == null)
        {
            return false;
        }
        GTWindowManager.CloseWindow(ref m_window);
        return true;
    }

    private void ChangeDictionaryValueOrder()
    {
    }
}

/// <summary>
/// Pairs an activity id with a long duration, the same type Getdurtime returns.
/// </summary>
public class limtactivetyorder
{
    public int activityid;
    public long timedur;
}
