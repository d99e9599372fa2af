/*
 * Drives the reward-task noticeboard screen. On Start it registers with the noticeboard model
 * under two view names and asks the model for the board. Each board reply is copied into a table
 * sorted by slot position; the task rows are then rebuilt from a hidden template, one countdown
 * runs per cooling task, and a selection is restored. Selecting a row fills the right side with
 * that task's materials or with a copy of its countdown. The get, delete and accelerate buttons
 * send the selected task's id and position back through the model.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

public class NoticeBoardUIEvent : MonoBehaviour 
{	
	private BaseModel model = null;	
	// UI message path
	private string m_path_task_item = null;
	private string m_path_task_item_table = null;
	private string m_path_material_item = null;
	private string m_path_material_item_table = null;
	private string m_path_material_item_panel = null;
	/// <summary>
	/// Starting local position and clip range of the material scroll panel, captured once and
	/// passed to FTFunctionClass.Reset each time a task is selected.
	/// </summary>
	private Vector3 m_positon_item_panel;
	private Vector4 m_panel_clip_range;
	
	// Manager all table  items
	private List<GameObject> m_manager_task_item = null;
	/// <summary>
	/// In the task list, rows follow the ascending key order of m_all_task_info, so a key's index
	/// among the keys is also its row index.
	/// </summary>
	private List<GameObject> m_manager_material_item = null;
	
	//window object
	private GameObject m_obj_detail_window = null;
	
	// All task data
    private SortedDictionary<int, RewardTaskData> m_all_task_info = null;    
    /// <summary>
    /// Position key of the selected task, or -1 when nothing is selected; it is also the number in
    /// that row's name, item3 for position 3.
    /// </summary>
    private int m_current_task_index;
    private int m_current_material_id;
	
	void Start()
	{
	    InitializeData();
	    // These are the two names the model passes to updateView: one for a board reply, one for a
	    // successful reward claim.
	    model.RegisterViewObject("StoreALlRewardTaskInfo",this.gameObject);
	    model.RegisterViewObject("DisplaySuccessTipInfoWindow",this.gameObject);
	    // The string is the name of the model's private method that sends the empty board request.
	    model.notifyfunction("RequestRewardTaskInfor",null);
	}
	
	private void InitializeData()
	{
	    // Without the noticeboard model, the method returns before any path, list or button
	    // handler is set up.
	    model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Noticeboard);
        if(model == null)
        {
            return;
        }
        
	    	    
	    m_path_task_item = "Camera/Anchor/Panel/left/panel_task/table/item";
        m_path_task_item_table = "Camera/Anchor/Panel/left/panel_task/table";
        m_path_material_item = "Camera/Anchor/Panel/right/product/panel_material/table/item";
        m_path_material_item_table = "Camera/Anchor/Panel/right/product/panel_material/table";
        m_path_material_item_panel = "Camera/Anchor/Panel/right/product/panel_material"; 
        m_positon_item_panel = transform.Find(m_path_material_item_panel).localPosition; 
        m_panel_clip_range = transform.Find(m_path_material_item_panel).GetComponent<UIPanel>().clipRange; 
        
        m_manager_task_item = new List<GameObject>();
        m_manager_material_item = new List<GameObject>();
        m_all_task_info = new SortedDictionary<int, RewardTaskData>();
         
        m_current_task_index = -1;          
        
        // The three action buttons sit outside the rows, so they are wired once here and always
        // act on m_current_task_index.
        GameObject game_obj = transform.Find("Camera/Anchor/Panel/right/product/button_delete").gameObject;
        UIEventListener.Get(game_obj).onClick = OnDeleteRewardTaskClick; 
        game_obj = transform.Find("Camera/Anchor/Panel/right/product/button_get").gameObject;
        UIEventListener.Get(game_obj).onClick = OnReceiveRewardClick; 
        game_obj = transform.Find("Camera/Anchor/Panel/right/panel_clock/button_accelerate").gameObject;
        UIEventListener.Get(game_obj).onClick = OnAccelerateColdTimeClick; 
        
	}	
	
	private void StoreALlRewardTaskInfo(GM_RewardTaskAllPack pdata)
	{
        ClearAllStoreData();
        int data_num = pdata.tasks.Count;
        // With an empty list the tip text is set, rows from an earlier reply are removed and
        // nothing is selected.
        if (data_num == 0)
        {
            UILabel label = transform.Find("Camera/Anchor/Panel/left/tip").GetComponent<UILabel>();
            label.text = Localization.Localize("notice_board_tip 2"); 
            StopAllCoroutines();
            ClearTaskItems();
            ClearMaterialItems();
            m_current_task_index = -1;
            return;
        }
       
        for (int i = 0; i < data_num;i++ )
        {             
            // Store current data
            RewardTaskData temp_data = new RewardTaskData();
            temp_data.position = pdata.tasks[i].position;
            temp_data.task_id = pdata.tasks[i].taskid;
            temp_data.star_num = pdata.tasks[i].star;
            temp_data.reward = pdata.tasks[i].reward;
            temp_data.cold_time = pdata.tasks[i].time;
            // Only a flag of 1 counts as true; any other value gives false.
            if(pdata.tasks[i].flag == 1)
            {
                temp_data.reward_flag = true;
            }
            else
            {
                temp_data.reward_flag = false;
            }
            
            temp_data.material_data = new List<RewardTask_ObjectData>();
            int t_num = pdata.tasks[i].objects.Count;
            for (int j = 0; j < t_num; j++)
            {
                RewardTask_ObjectData sub_obj = new RewardTask_ObjectData();
                sub_obj.object_id = pdata.tasks[i].objects[j].objectid;
                // The reply's getnum is the owned count and num is the required count; the
                // material row shows them as own/need, for example 3/6.
                sub_obj.own_num = pdata.tasks[i].objects[j].getnum;
                sub_obj.need_num = pdata.tasks[i].objects[j].num;
                temp_data.material_data.Add(sub_obj);
            }
            // SortedDictionary.Add throws on a repeated key, so a reply must not hold two tasks at
            // the same position.
            m_all_task_info.Add(temp_data.position,temp_data);
        } 
        
         // Display All Items  
        DisplayAllRewardTaskInfo();
	}
	
	private void DisplayAllRewardTaskInfo()
	{
	    // Stopping coroutines first ends every countdown and right-panel copy that still points at
	    // rows about to be destroyed.
	    StopAllCoroutines();
	    ClearTaskItems();
	    foreach(KeyValuePair<int,RewardTaskData> pair in m_all_task_info)
        {
            GameObject clone = (GameObject)GameObject.Instantiate(transform.Find(m_path_task_item).gameObject);
            // The name carries the position, item5 for position 5, and the click handlers read it
            // back with Substring(4).
            clone.name = "item" + pair.Key;
            clone.transform.parent = GameObject.Find(m_path_task_item_table).transform;
            clone.transform.localPosition = new Vector3(0, 0, 0);
            clone.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            clone.SetActive(true);
            m_manager_task_item.Add(clone);
            
            string temp_path = "task/money";
            UILabel label = clone.transform.Find(temp_path).GetComponent<UILabel>(); 
            label.text = pair.Value.reward.ToString();
            
            if(pair.Value.cold_time != 0)
            {
                // Starts one countdown per cooling task; coroutines from earlier refreshes were
                // stopped above.
                StartCoroutine(StartCountdownColdTime(m_manager_task_item.Count - 1,pair.Value.cold_time));
                // A cooling row shows its clock child and hides its task child; its countdown
                // swaps them back when it reaches zero.
                SetDisplayTaskorOrColdTime(clone,false);
            }
            else
            {                
                 SetDisplayTaskorOrColdTime(clone,true);
            }
            
            // Set task star number
            SetTaskStarNumber(clone,pair.Value.star_num);            
                          
            // Add button function
            GameObject temp_obj = clone.transform.Find("clock").gameObject;
            UIEventListener.Get(temp_obj).onClick = OnColdTimeClick; 
            temp_obj = clone.transform.Find("task").gameObject;
            UIEventListener.Get(temp_obj).onClick = OnRewardTaskClick; 
        }
        UITable table = transform.Find(m_path_task_item_table).GetComponent<UITable>(); 
        // Every clone was placed at the origin, so the NGUI table is asked to lay the rows out
        // again.
        table.repositionNow = true;
        
        // On first display, or when the selected position is gone, the lowest position is selected.
        if(m_current_task_index == -1 || !m_all_task_info.ContainsKey(m_current_task_index))
        {
            foreach(int key in m_all_task_info.Keys)
            {
                m_current_task_index = key;
                break;
            }
        }            
        // Rows were created in key order, so with keys 0, 2 and 5 and position 5 selected,
        // row_index is 2.
        int row_index = new List<int>(m_all_task_info.Keys).IndexOf(m_current_task_index);
        // The click handler is called directly to fill the right side, and the checkbox is ticked
        // by hand so the row shows as chosen.
        if(m_all_task_info[m_current_task_index].cold_time != 0)
        {
            GameObject temp_obj = m_manager_task_item[row_index].transform.Find("clock").gameObject;
            OnColdTimeClick(temp_obj);
            UICheckbox check = m_manager_task_item[row_index].transform.Find("clock").GetComponent<UICheckbox>();  
            check.startsChecked = true;
            check.checkSprite.alpha = 1.0f;
        }
        else
        {
            GameObject temp_obj = m_manager_task_item[row_index].transform.Find("task").gameObject;
            OnRewardTaskClick(temp_obj);
            UICheckbox check = m_manager_task_item[row_index].transform.Find("task").GetComponent<UICheckbox>();  
            check.startsChecked = true;
            check.checkSprite.alpha = 1.0f;
        }
	}
	
	private void DisplaySuccessTipInfoWindow()
	{
        // Takes the reward of the selected task from the rows held when the message arrives and
        // appends it to the localized tip.
        string temp_data = Localization.Localize("notice_board_tip 1") + m_all_task_info[m_current_task_index].reward.ToString();
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene(); 
        GTWindowManager.DialogBoxAutoClose(scene,temp_data);
	}
	
	private void OnRewardTaskClick(GameObject game_obj)
	{
	    GameObject temp_obj = transform.Find(m_path_material_item_panel).gameObject;
	    FallenTitan.FTFunctionClass.Reset(temp_obj,m_positon_item_panel,m_panel_clip_range);
	    ClearMaterialItems();
	    SetPanelSwitchDisplay(true);
	    // The clicked child's parent is the row, so a parent named item3 gives position 3.
	    int task_index = int.Parse(game_obj.transform.parent.name.Substring(4));
	    int material_num = m_all_task_info[task_index].material_data.Count;
	    
        // m_current_task_index still holds the previous selection here, because it changes only at
        // the end of this method; that row's clock background is made visible again.
        string temp_path = m_path_task_item_table + "/item" + m_current_task_index + "/clock/bk";
        temp_obj = transform.Find(temp_path).gameObject;
        temp_obj.SetActive(true);
        temp_path = "Camera/Anchor/Panel/right/product/money";
        UILabel money_label = transform.Find(temp_path).GetComponent<UILabel>();
        money_label.text = m_all_task_info[task_index].reward.ToString();
	    for(int i = 0; i < material_num;i++)
	    {
            RewardTask_ObjectData temp_data = m_all_task_info[task_index].material_data[i];
	        GameObject clone = (GameObject)GameObject.Instantiate(transform.Find(m_path_material_item).gameObject);
            // Material rows are named by object id, item1244 for object 1244, which
            // OnRewardTaskMaterialClick parses back.
            clone.name = "item" + temp_data.object_id;
            clone.transform.parent = GameObject.Find(m_path_material_item_table).transform;
            clone.transform.localPosition = new Vector3(0, 0, 0);
            clone.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            clone.SetActive(true);
            m_manager_material_item.Add(clone);
            UILabel number_label = clone.transform.Find("number").GetComponent<UILabel>(); 
            number_label.text = temp_data.own_num.ToString() + "/" + temp_data.need_num.ToString();
            
            Type_Object type_obj = Local_Type_Object.getInstance().GetObj((uint)temp_data.object_id);
            temp_path = "icon/" + type_obj.m_objecticon;
            Texture2D obj_icon = PakFileManager.getInstance().getTextureFromPak(temp_path);  
            UITexture icon_texture = clone.transform.Find("icon").GetComponent<UITexture>();
            icon_texture.mainTexture = obj_icon; 
            
            UIEventListener.Get(clone).onClick = OnRewardTaskMaterialClick;	   
	    }
	    
	    UITable table = transform.Find(m_path_material_item_table).GetComponent<UITable>(); 
        table.repositionNow = true;
        
        m_current_task_index = task_index;
	}
	
	private void OnRewardTaskMaterialClick(GameObject game_obj)
	{
	     // Only one detail window is kept open: any open one is closed before the next is
	     // requested.
	     if(m_obj_detail_window != null)
         {	        
    	    CloseWindow();
         }
         
         // Open material detail window
         m_current_material_id = int.Parse(game_obj.name.Substring(4));
         GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
         // The window is handled in OnMaterialClickCallback, which reads the m_current_material_id
         // set just above.
         GTWindowManager.OpenWindow(scene,"ui/scene_NPC_Shop/material_detail",
                                GTWindow.WindowLayer.SubWindow,
                                typeof(FTWindowNPCShopDetail),new GTWindowManager.OpenWindowCallback(OnMaterialClickCallback));
         
	}

    /// <summary>
    /// Stores the opened window so that the next material click or CloseWindow can close it, shifts
    /// its panel 420 units right, hides its buy button and shows the chosen material's details.
    /// </summary>
    void OnMaterialClickCallback(GTWindow wind)
    {
        if(wind == null)
        {
            return;
        }
        
        NPCShop_Material_Detail material_script = wind.gameObject.GetComponent<NPCShop_Material_Detail>();
        if(material_script == null)
        {
            Helper.LogError("Can't find NPCShop_Material_Detail");                   
            return;
        }
        m_obj_detail_window = wind.gameObject;
        Transform temp_tran = material_script.transform.Find("Camera/Anchor/panel");
        temp_tran.localPosition = new Vector3(temp_tran.localPosition.x + 420.0f,temp_tran.localPosition.y,temp_tran.localPosition.z);
        GameObject game_obj = material_script.transform.Find("Camera/Anchor/panel/button_buy").gameObject;
        game_obj.SetActive(false);
        material_script.ShowObjectInfo((uint)m_current_material_id, false);
    }
    
	
	private void OnColdTimeClick(GameObject game_obj)
	{
	    string temp_path = "bk"; 
	    GameObject temp_obj = game_obj.transform.Find(temp_path).gameObject;
        temp_obj.SetActive(false);
        // The previous selection's clock background is shown again, using the index before the
        // next line replaces it.
        temp_path = m_path_task_item_table + "/item" + m_current_task_index + "/clock/bk";
        temp_obj = transform.Find(temp_path).gameObject;
        temp_obj.SetActive(true);
	    m_current_task_index = int.Parse(game_obj.transform.parent.name.Substring(4));
	    SetPanelSwitchDisplay(false);
	    
	    // This copy keeps running until the next StopAllCoroutines, which happens when the board
	    // is rebuilt.
	    StartCoroutine(DisplayRightColdTime());
	}
	
	private void OnReceiveRewardClick(GameObject game_obj)
	{
	    // With no selection (-1) the click does nothing; the delete and accelerate buttons below
	    // build the same request for their own model methods.
	    if(m_current_task_index >= 0)
	    {
	        GM_TaskOperation data = new GM_TaskOperation();
	        data.taskid = m_all_task_info[m_current_task_index].task_id;
	        data.position = m_current_task_index;
	        model.notifyfunction("RequestGetReward",data);
	    }
	}
	
	private void OnDeleteRewardTaskClick(GameObject game_obj)
	{
	    if(m_current_task_index >= 0)
	    {
	        GM_TaskOperation data = new GM_TaskOperation();
	        data.taskid = m_all_task_info[m_current_task_index].task_id;
	        data.position = m_current_task_index;
	        model.notifyfunction("RequestDeleteRewardTask",data);
	    }
	}
	
	private void OnAccelerateColdTimeClick(GameObject game_obj)
	{
	     if(m_current_task_index >= 0)
	    {
	        GM_TaskOperation data = new GM_TaskOperation();
	        data.taskid = m_all_task_info[m_current_task_index].task_id;
	        data.position = m_current_task_index;
	        model.notifyfunction("RequestAccelerateTaskColdTime",data);
	    }
	}
	
	// True: display material info, false : display countdown
	private void SetPanelSwitchDisplay(bool material_dis_flag)
	{
	    string material_path = "Camera/Anchor/Panel/right/product";
        string countdown_path = "Camera/Anchor/Panel/right/panel_clock";
        
        GameObject temp_obj = transform.Find(material_path).gameObject;
	    // The two right-side panels are always set to opposite states, so exactly one of them is
	    // visible.
	    temp_obj.SetActive(material_dis_flag);
	  
        temp_obj = transform.Find(countdown_path).gameObject;
        temp_obj.SetActive(!material_dis_flag);
	}
	
	// True: display task,false:display cold time.
	private void SetDisplayTaskorOrColdTime(GameObject obj,bool task_dis_flag)
	{
	    string temp_str = "task";
	    GameObject temp_obj = obj.transform.Find(temp_str).gameObject;
	    temp_obj.SetActive(task_dis_flag);  
	    temp_str = "clock";
        temp_obj = obj.transform.Find(temp_str).gameObject;
	    temp_obj.SetActive(!task_dis_flag);
	}
	
	
	/// <summary>
	/// Counts a row's cooldown down once per second of game time, from second to zero inclusive,
	/// then switches the row back to its task view without changing the stored cold_time.
	/// </summary>
	private IEnumerator StartCountdownColdTime(int index,int second)
	{
	    // pre_time starts at 0, so the first label update happens on the first frame once
	    // Time.time is at least one second.
	    float pre_time = 0;
	    string temppath = "clock/time";
	    // The row is found by its index in the list of rows.
	    UILabel label = m_manager_task_item[index].transform.Find(temppath).GetComponent<UILabel>(); 	   
	    while(second >= 0)
	    {
	        float current_time = Time.time;
	        // Checked every frame; with a cooldown of 5 the label shows 00:00:05 down to 00:00:00,
	        // and the loop ends once second is -1.
	        if(current_time - pre_time >= 1.0f)
	        {
	            label.text = GetDateBySecond(second--);
	            pre_time = current_time;
	        }	    
	        yield return 0;
	    }
	    SetDisplayTaskorOrColdTime(m_manager_task_item[index],true);
	}

	/// <summary>
	/// Formats seconds as hh:mm:ss with each part padded to two digits. For example, 3725 gives
	/// hour 1, minute (3725 - 3600) / 60 = 2 and second 5, so 01:02:05. Hours of 100 or more print
	/// with three digits.
	/// </summary>
	private string GetDateBySecond(int secs)
	{
	    int hour = secs/3600;
        int minute  = (secs - hour * 3600)/60;
        int second = secs - hour * 3600 - minute*60;
        
        string hour_str = null;
        string minute_str = null;
        string second_str = null;        
          
        if(hour < 10)
	    {
	        hour_str = "0" + hour.ToString();
	    }
	    else
	    {
	        hour_str = hour.ToString();
	    }
	    
        if(minute < 10)
	    {
	        minute_str = "0" + minute.ToString();
	    }
	    else
	    {
	        minute_str = minute.ToString();
	    }
	    
        if(second < 10)
	    {
	        second_str = "0" + second.ToString();
	    }
	    else
	    {
	        second_str = second.ToString();
	    }
	    
        string str = hour_str + ":" + minute_str + ":" + second_str;
        
        return str;
	}
	
	
	private IEnumerator DisplayRightColdTime()
	{
	    string temppath = "Camera/Anchor/Panel/right/panel_clock/time";
	    UILabel right_label = transform.Find(temppath).GetComponent<UILabel>(); 
	    while(true)
	    {
	        temppath = "clock/time";
	        // The path is rebuilt every frame from m_current_task_index, so the right panel
	        // follows the selection when it moves to another cooling row.
	        UILabel label = transform.Find(m_path_task_item_table + "/item" + m_current_task_index + "/" + temppath).GetComponent<UILabel>();	        
	        right_label.text = label.text;
	        yield return 0;
	    }
	}
	
	private void SetTaskStarNumber(GameObject obj,int star_num)
	{
	    // Activates children sp1 up to spN for N stars; zero stars activates none.
	    for(int i = 1 ; i < star_num + 1; i++)
	    {
            string temppath = "task/sp" + i.ToString(); 
            GameObject temp_obj = obj.transform.Find(temppath).gameObject;
            temp_obj.SetActive(true);
	    }
	}
	
	private void ClearTaskItems()
	{
	    for(int i = 0; i < m_manager_task_item.Count;i++)
	    {
	        // DestroyImmediate removes the rows at once instead of at frame end, so name lookups
	        // such as item3 later in the same frame find only the new rows.
	        Object.DestroyImmediate(m_manager_task_item[i]);
	    }
	    m_manager_task_item.Clear();
	}
	
	private void ClearMaterialItems()
	{
	    for(int i = 0; i < m_manager_material_item.Count;i++)
	    {
	        Object.DestroyImmediate(m_manager_material_item[i]);
	    }
	    m_manager_material_item.Clear();
	}
	
	public void ClearAllStoreData()
	{	   
        foreach(KeyValuePair<int,RewardTaskData> pair in m_all_task_info)
        {	
            pair.Value.material_data.Clear();  	   
        }	   
	    m_all_task_info.Clear();
	}
	
	public void CloseWindow()
    {   
	    // m_obj_detail_window holds the detail window's GameObject, so its GTWindow is looked up
	    // from there upward; the field is reset whether or not one is found.
	    GTWindow window = NGUITools.FindInParents<GTWindow>(m_obj_detail_window); 
	    if(window != null) 
	    {
	        GTWindowManager.CloseWindow(ref window);
	    }	   
        m_obj_detail_window = null;
    }
}
