/*
 * Holds the client's task list and answers the task UI's questions about it. AllocTask sorts the
 * full list with CompareAllTaskByState and regroups it into three dictionaries: by scene, by
 * category for accepted or accomplished tasks, and by category for the rest. The lookups and
 * condition-text builders find a task by setting one of two static search keys and then passing a
 * static predicate to List.Find, so that key state is shared by every caller, including outside
 * this class. The condition-text methods read monster and object names from local tables and
 * append finished/needed counts. m_all_task is assigned from outside and must be non-null before
 * the methods that search it without a check.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using PBMessage;
using FallenTitan;

public class TaskData
{
    /// <summary>
    /// Id of the last message handled for this data; callers set it before refreshing views.
    /// </summary>
    public int msg_id;
    public List<GMTask> m_all_task;
    /// <summary>
    /// Search keys read by FindTaskById and FindTaskByTypeID; being static, they are shared by all
    /// instances and must be assigned right before each Find that uses the matching predicate.
    /// </summary>
    public static long m_find_gmid;
    public static uint m_find_typeID;
    /// <summary>
    /// Rebuilt from m_all_task by AllocTask on every call; the key is the task's scene id in the
    /// first map and its category in the other two.
    /// </summary>
    public Dictionary<uint, List<GMTask>> m_scene_task = new Dictionary<uint, List<GMTask>>();
    public Dictionary<uint, List<GMTask>> m_accepted_task = new Dictionary<uint, List<GMTask>>();
    public Dictionary<uint, List<GMTask>> m_no_accepted_task = new Dictionary<uint, List<GMTask>>();
    /// <summary>
    /// Filled from outside with the last accept result so views can read the result code and task
    /// gmid.
    /// </summary>
    public TaskResult m_task_result = new TaskResult();
    /// <summary>
    /// Orders tasks for AllocTask: null first, then accomplished tasks before all others, then by
    /// category in the fixed rank 0, 1, 4, 5, 6, 2, 3, and by ascending m_LVNeed inside one
    /// category. Example: two unaccomplished tasks, A with category 2 and level 10, B with category
    /// 4 and level 30, put B first because category 4 ranks above 2 whatever the levels. When both
    /// are accomplished, or both are not, the state test passes through to the category rank. Two
    /// tasks whose categories are both outside the ranked set compare equal.
    /// </summary>
    private static int CompareAllTaskByState(GMTask task0, GMTask task1)
    {
        if (task0 == null)
            return task1 == null ? 0 : -1;
        if (task1 == null)
            return 1;
        if (task0.m_State == (uint)Task_State.Accomplished && task1.m_State != (uint)Task_State.Accomplished)//可提交
            return -1;
        if (task0.m_State != (uint)Task_State.Accomplished && task1.m_State == (uint)Task_State.Accomplished)//可提交
            return 1;
        if (task0.m_Category == 0 && task1.m_Category != 0)//主线
            return -1;
        if (task0.m_Category == 0 && task1.m_Category == 0)//主线
        {
            if (task0.m_LVNeed < task1.m_LVNeed)//主线
                return -1;
            if (task0.m_LVNeed > task1.m_LVNeed)//主线
                return 1;
            return 0;
        }
        if (task0.m_Category != 0 && task1.m_Category == 0)//主线
            return 1;

        if (task0.m_Category == 1 && task1.m_Category != 1)//索要胜利品
            return -1;
        if (task0.m_Category == 1 && task1.m_Category == 1)//索要胜利品
        {
            if (task0.m_LVNeed < task1.m_LVNeed)//索要胜利品
                return -1;
            if (task0.m_LVNeed > task1.m_LVNeed)//索要胜利品
                return 1;
            return 0;
        }
        if (task0.m_Category != 1 && task1.m_Category == 1)//索要胜利品
            return 1;


        if (task0.m_Category == 4 && task1.m_Category != 4)//勇者挑战
            return -1;
        if (task0.m_Category == 4 && task1.m_Category == 4)//勇者挑战
        {
            if (task0.m_LVNeed < task1.m_LVNeed)//勇者挑战
                return -1;
            if (task0.m_LVNeed > task1.m_LVNeed)//勇者挑战
                return 1;
            return 0;
        }
        if (task0.m_Category != 4 && task1.m_Category == 4)//勇者挑战
            return 1;

        if (task0.m_Category == 5 && task1.m_Category != 5)//获得称号 
            return -1;
        if (task0.m_Category == 5 && task1.m_Category == 5)//获得称号 
        {
            if (task0.m_LVNeed < task1.m_LVNeed)//获得称号 
                return -1;
            if (task0.m_LVNeed > task1.m_LVNeed)//获得称号 
                return 1;
            return 0;
        }
        if (task0.m_Category != 5 && task1.m_Category == 5)//获得称号 
            return 1;

        if (task0.m_Category == 6 && task1.m_Category != 6)//观看剧情
            return -1;
        if (task0.m_Category == 6 && task1.m_Category == 6)//观看剧情
        {
            if (task0.m_LVNeed < task1.m_LVNeed)//观看剧情
                return -1;
            if (task0.m_LVNeed > task1.m_LVNeed)//观看剧情
                return 1;
            return 0;
        }
        if (task0.m_Category != 6 && task1.m_Category == 6)//观看剧情
            return 1;

        if (task0.m_Category == 2 && task1.m_Category != 2)//跑环
            return -1;
        if (task0.m_Category == 2 && task1.m_Category == 2)//跑环
        {
            if (task0.m_LVNeed < task1.m_LVNeed)//跑环
                return -1;
            if (task0.m_LVNeed > task1.m_LVNeed)//跑环
                return 1;
            return 0;
        }
        if (task0.m_Category != 2 && task1.m_Category == 2)//跑环
            return 1;

        if (task0.m_Category == 3 && task1.m_Category != 3)//支线
            return -1;
        if (task0.m_Category == 3 && task1.m_Category == 3)//支线
        {
            if (task0.m_LVNeed < task1.m_LVNeed)//支线
                return -1;
            if (task0.m_LVNeed > task1.m_LVNeed)//支线
                return 1;
            return 0;
        }
        if (task0.m_Category != 3 && task1.m_Category == 3)//支线
            return 1;

        // Reached only when neither task has a ranked category, so their order is left to the
        // sort.
        return 0;
    }
    #region 查找
    /// <summary>
    /// Predicate for List.Find; matches on the gmid stored in m_find_gmid, so that field must be
    /// set first.
    /// </summary>
    public static bool FindTaskById(GMTask task)
    {
        if (task.m_GMID == m_find_gmid)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Predicate for List.Find; matches on the task type id stored in m_find_typeID.
    /// </summary>
    public static bool FindTaskByTypeID(GMTask task)
    {
        if (task.m_TaskID == m_find_typeID)
            return true;
        else
            return false;
    }
    #endregion
    public GMTask GetTaskByTypeID(uint type_id)
    {
        // The key is stored before the null check, so it changes even when no search runs; returns
        // the first task with that type id, or null.
        m_find_typeID = type_id;
        if (m_all_task == null)
            return null;
        GMTask task = m_all_task.Find(FindTaskByTypeID);
        return task;
    }
    public GMTask GetTaskByGMID(long gmid)
    {
        // Returns the first task whose gmid matches, or null when none matches or the list is
        // unset.
        m_find_gmid = gmid;
        if (m_all_task == null)
            return null;
        GMTask task = m_all_task.Find(FindTaskById);//根据唯一ID查找对应的任务
        return task;
    }
    //更新任务目标（条件）
    public void UpdateTaskCondition(GMUpdateTaskCondition update_conditon)
    {
        // m_all_task is searched without a null check here, so it must be set before progress
        // updates arrive.
        if (update_conditon == null)
            return;
        m_find_gmid = update_conditon.m_GMID;
        GMTask task = m_all_task.Find(FindTaskById);//根据唯一ID查找对应的任务
        if (task != null)
        {
            // For each condition sent by the server, every local condition with the same m_ID gets
            // the server's finished count; server conditions with no local match are ignored, as
            // are tasks not in the list.
            foreach (GMTaskCondition server_condition in update_conditon.m_condition)//遍历服务器传送的每一条任务条件
            {
                for (int i = 0; i < task.m_Condition.Count; i++)//遍历本任务的每一条条件   
                {
                    GMTaskCondition local_condition = task.m_Condition[i];
                    if (local_condition.m_ID == server_condition.m_ID)//根据索引查找同一条的条件
                        local_condition.m_FinishNum = server_condition.m_FinishNum;//更新
                    else
                        continue;
                }
            }
        }
    }
    public string GetTaskStateSpriteName(uint state, uint category)
    {
        string n = string.Empty;
        // States 0 and 1 pick a sprite per state and category, such as state 1 with category 3
        // giving "txt_1_3"; every state of 2 or more shares "txt_0_11".
        if (state < 2)
            n = "txt_" + state + "_" + category;
        else
            n = "txt_0_11";
        return n;
    }
    public string GetMainTaskSpriteName(uint state, uint category)
    {
        // Only the accomplished state gets the shared "txt_0_11"; every other state yields
        // "txt_0_" plus the category, so category 4 gives "txt_0_4".
        if (state == (uint)Task_State.Accomplished)
            return "txt_0_11";
        return "txt_0_" + category;
    }
    //获取任务目标描述，根据任务ID  
    public string GetTaskConditionById(long gmid)
    {
        // Builds one line per condition of the task with that gmid and joins them with newlines,
        // no newline after the last. A task with description text uses that text as the label of
        // every line; otherwise the label is a name read from the monster table (type 0) or the
        // object table (type 1), and type 2 leaves it empty. Returns an empty string when no task
        // matches.
        localItem item = null;
        string return_str = string.Empty;
        m_find_gmid = gmid;
        GMTask task = m_all_task.Find(FindTaskById);//根据唯一ID查找对应的任务

        if (task != null)
        {
            string sql = string.Empty;
            string cond = string.Empty;
            int i = 0;
            // cond is reset for each condition. Lines are appended once a table read has set
            // item, or when the task has description text.
            foreach (GMTaskCondition condition in task.m_Condition)//查找条件
            {
                // i counts conditions from 1 so the last one, where i equals the count, gets no
                // trailing newline.
                i++;
                cond = string.Empty;
                if (string.IsNullOrEmpty(task.m_drama))//任务描述为空，表示需要组合提交目标
                {
                    if (condition.m_Type == 0)//所有任务的条件都在怪物表里查找
                    {
                        sql = "select * from type_monster where id = " + condition.m_ID + ";";
                        //只有怪物ID，从type_monster里读表
                        cond += FTFunctionClass.ReadLocalTableStr(sql, ref item, "name");
                    }
                    else if (condition.m_Type == 1)//任务提交对应的物品 
                    {
                        sql = "select * from type_object where id = " + condition.m_ID + ";";
                        cond += FTFunctionClass.ReadLocalTableStr(sql, ref item, "name");
                    }
                    else if (condition.m_Type == 2)//任务点类型，在任务表中已配好，这里留空
                    {
                        cond = string.Empty;
                    }
                }
                //任务描述作为提交内容
                else
                {
                    cond += task.m_drama;
                }
                //配入已完成数量
                if (item != null || !string.IsNullOrEmpty(task.m_drama))
                {
                    // The finished count is capped at the needed count for display: 7 finished of
                    // 5 needed shows "  5/5", and 2 of 5 shows "  2/5".
                    if (condition.m_FinishNum < condition.m_NeedNum)
                    {
                        cond = cond + "  " + condition.m_FinishNum + "/" + condition.m_NeedNum;
                    }
                    else
                    {
                        cond = cond + "  " + condition.m_NeedNum + "/" + condition.m_NeedNum;
                    }
                    return_str += cond;
                    if (i != task.m_Condition.Count)
                    {
                        return_str += "\n";
                    }
                }
            }
        }
        // The table reader's item is closed once after the loop, not per read.
        if (item != null)
        {
            item.close();
        }
        return return_str;
    }
    /// <summary>
    /// Like the overload above, but each line starts with unfinished_color or finished_color,
    /// chosen per condition by whether its finished count has reached the needed count. Every
    /// condition adds a line here, whether or not a table read took place.
    /// </summary>
    public string GetTaskConditionById(long gmid, string unfinished_color, string finished_color)
    {
        localItem item = null;
        string return_str = string.Empty;
        m_find_gmid = gmid;
        GMTask task = m_all_task.Find(FindTaskById);//根据唯一ID查找对应的任务

        if (task != null)
        {
            string sql = string.Empty;
            string cond = string.Empty;
            int i = 0;
            foreach (GMTaskCondition condition in task.m_Condition)//查找条件
            {
                string str = string.Empty;
                i++;
                if (condition.m_FinishNum < condition.m_NeedNum)
                {
                    str += unfinished_color;
                }
                else
                {
                    str += finished_color;

                }
                if (string.IsNullOrEmpty(task.m_drama))//任务描述为空，表示需要组合提交目标
                {
                    if (condition.m_Type == 0)//所有任务的条件都在怪物表里查找
                    {
                        sql = "select * from type_monster where id = " + condition.m_ID + ";";
                        //只有怪物ID，从type_monster里读表
                        str += FTFunctionClass.ReadLocalTableStr(sql, ref item, "name");
                    }
                    else if (condition.m_Type == 1)//任务提交对应的物品 
                    {
                        sql = "select * from type_object where id = " + condition.m_ID + ";";
                        str += FTFunctionClass.ReadLocalTableStr(sql, ref item, "name");
                    }
                    else if (condition.m_Type == 2)//任务点类型，在任务表中已配好，这里留空
                    {
                        // Type 2 replaces the whole string, so the colour prefix chosen above is
                        // dropped for that line and only the count text follows.
                        str = string.Empty;
                    }
                }
                //任务描述作为提交内容
                else
                {
                    str += task.m_drama;
                }


                //配入已完成数量
                {
                    if (condition.m_FinishNum < condition.m_NeedNum)
                    {
                        str = str + "  " + condition.m_FinishNum + "/" + condition.m_NeedNum;
                    }
                    else
                    {
                        str = str + "  " + condition.m_NeedNum + "/" + condition.m_NeedNum;
                    }
                    return_str += str;
                    if (i != task.m_Condition.Count)
                    {
                        return_str += "\n";
                    }
                }
            }
        }
        if (item != null)
        {
            item.close();
        }
        return return_str;
    }
    public string GetTaskConditionById(GMTask task, string unfinished_color, string finished_color)
    {
        // Tasks without conditions show their description text, prefixed with finished_color when
        // accomplished; otherwise the text is built by gmid, so the task must also be in
        // m_all_task or the result is empty.
        if (task == null)
            return null;
        if (task.m_Condition == null || task.m_Condition.Count == 0)
        {
            string text = task.m_drama;
            if (task.m_State == (int)Task_State.Accomplished)
                text = text.Insert(0, finished_color);
            else
                text = text.Insert(0, unfinished_color);
            return text;
        }
        else
        {
            return GetTaskConditionById(task.m_GMID, unfinished_color, finished_color);
        }
    }
    //任务分类
    public void AllocTask()
    {
        // Returns without clearing anything when the task list is unset. The sort reorders
        // m_all_task in place, so later index-based access sees the sorted order.
        if (m_all_task == null || m_scene_task == null || m_accepted_task == null)
            return;
        m_scene_task.Clear();
        m_accepted_task.Clear();
        m_no_accepted_task.Clear();
        //先进行排序
        m_all_task.Sort(CompareAllTaskByState);
        // Tasks are appended in sorted order, so every bucket keeps the comparator's order. A task
        // joins a scene bucket when its scene id is zero or more, and exactly one of the accepted
        // or not-accepted buckets, chosen by its state.
        for (int i = 0; i < m_all_task.Count; i++)
        {
            GMTask task = m_all_task[i];
            List<GMTask> temp;
            {
                if (task.m_TaskSceneID >= 0)
                {
                    if (m_scene_task.ContainsKey(task.m_TaskSceneID))//NPC分布场景
                    {
                        m_scene_task.TryGetValue(task.m_TaskSceneID, out temp);//获取对应场景的数据
                        if (temp == null)
                            temp = new List<GMTask>();
                        temp.Add(task);
                    }
                    else
                    {
                        temp = new List<GMTask>();
                        temp.Add(task);
                        m_scene_task.Add(task.m_TaskSceneID, temp);//第一次保存对应场景的NPC列表
                    }
                }
                // Both accepted and accomplished tasks count as accepted; any other state goes to
                // m_no_accepted_task.
                if (task.m_State == (int)Task_State.Has_Accepted ||
                    task.m_State == (int)Task_State.Accomplished)
                {
                    if (m_accepted_task.ContainsKey(task.m_Category))
                    {
                        m_accepted_task.TryGetValue(task.m_Category, out temp);
                        if (temp == null)
                            temp = new List<GMTask>();
                        temp.Add(task);
                    }
                    else
                    {
                        temp = new List<GMTask>();
                        temp.Add(task);
                        m_accepted_task.Add(task.m_Category, temp);
                    }
                }
                else
                {
                    if (m_no_accepted_task.ContainsKey(task.m_Category))
                    {
                        m_no_accepted_task.TryGetValue(task.m_Category, out temp);
                        if (temp == null)
                            temp = new List<GMTask>();
                        temp.Add(task);
                    }
                    else
                    {
                        temp = new List<GMTask>();
                        temp.Add(task);
                        m_no_accepted_task.Add(task.m_Category, temp);
                    }
                }
            }
        }
    }
}
