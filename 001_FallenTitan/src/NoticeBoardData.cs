/*
 * Plain records that the noticeboard view fills from each board reply: one per task slot, each
 * owning its list of material counts.
 */
using UnityEngine;
using System.Collections.Generic;


public class RewardTaskData
{
    public int position;
    public int task_id;
    public int star_num;
    public int reward;
    public bool reward_flag;
    public int cold_time;
    public List<RewardTask_ObjectData> material_data;
}

public class RewardTask_ObjectData
{
    public int object_id;
    public int own_num;
    public int need_num;
}
