/*
 * Builds and drives a three-tab task list on an NGUI panel, and keeps the sibling "Panel Right" in
 * step with the selected task. The task model registers this object by method name, and
 * ReceiveData stores the TaskData and rebuilds the list. AddAllTask clears the cloned tabs, and
 * AddTask clones one "Queen" tab per key into the red (scene), yellow (accepted) and blue
 * (unaccepted) grids. SearchData then fills each tab's Tween with task entries, each wired to
 * OnButtonClick. A click selects a task through the static m_select_id and FindTaskByGmid and
 * pushes its details to the right panel by SendMessage. A guide pointer is cloned once after a
 * table reposition and shown or hidden as entries and headers are clicked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FallenTitan;
using PBMessage;
using UnityEngine;

/// <summary>
/// Result code and id for a task request; ReceiveTaskResoult compares m_byte against
/// GMMessageErrorType values.
/// </summary>
public class TaskResult
{
    public uint m_byte;
    public long m_gmid;
}

public class TaskManageEnvent : MonoBehaviour
{
    /// <summary>
    /// Chooses which TaskData collection feeds a grid and which colored panel receives it, in
    /// AddTask and SearchData.
    /// </summary>
    enum Task_Mode
    {
        All_Mode = 0,
        Accepted_Mode = 1,
        UnAcceped_Mode = 2,
        None_Mode = 3,
    };

    TaskModel m_task_model;
    TaskData m_data;
    /// <summary>
    /// Static because FindTaskByGmid is a static predicate passed to List.Find and can only read
    /// the target id from here, so it must be set before every Find call.
    /// </summary>
    static long m_select_id;
    private GMTask m_select_task;
    private GameObject m_select_big_obj;
    private GameObject m_select_obj;

    //新手指引等
    private int checknumber = 0; // 设置打开此页面的次数.
    /// <summary>
    /// Guide key; AddChildTask sets it and asks Guide_Model whether the guide is still pending.
    /// </summary>
    NewGuidelines guideIndex;  // 指引参数
    private bool StartGuide; // 指引是否开启
    private GameObject m_obj; //新手指引NGUI 界面
    private GameObject m_NewGuide;// 指引Object
    /// <summary>
    /// Guide target id: a task click matching it ends the guide, and GuidetrueOrfalse builds a
    /// child path from it.
    /// </summary>
    long gmid;// 设置的GMID.
    private GameObject m_parent_save;
    /// <summary>
    /// Set once the pointer has been cloned, so Repostion does not call Fatherguide again.
    /// </summary>
    private bool on_guide;
    /// <summary>
    /// Counts header clicks that find the guide target; its parity decides whether the pointer
    /// shows.
    /// </summary>
    int number = 0; // 新手指引点击次数记录
    /// <summary>
    /// Cleared when the guide's own task is clicked, so later even-numbered header clicks keep the
    /// pointer hidden.
    /// </summary>
    private bool Onenabled = true;


    /// <summary>
    /// Registers the message names before calling notifyfunction("SendData"), so any reply the
    /// model sends under those names during that call can already reach this object.
    /// </summary>
    void Awake()
    {
        m_task_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Task) as TaskModel;
        if (m_task_model != null)
        {
            m_task_model.RegisterViewObject("ReceiveData", gameObject);
            m_task_model.RegisterViewObject("ReceiveTaskResoult", gameObject);
            m_task_model.notifyfunction("SendData", null);
            m_task_model.RegisterViewObject("FbCloseWIndow", gameObject);

            if (m_data != null)
            {
                AddAllTask();
            }
        }
        //first open the db
        LocalConifg.getInstance().open("game.db");
    }

    /// <summary>
    /// Stores the incoming data first, because every branch reads it through m_data. A finished
    /// task only refreshes the entry remembered from the last click. A successful accept hides the
    /// right panel and rebuilds the list. A failed accept changes nothing. Every other message id
    /// rebuilds the list.
    /// </summary>
    void ReceiveData(TaskData taskdata)
    {
        m_data = taskdata;
        //first open the db
        LocalConifg.getInstance().open("game.db");

        switch (taskdata.msg_id)
        {
            case (int)(GameMessage.GM_ROLE_FINSH_TASK):
                Transform right_page = transform.parent.Find("Panel Right");
                if (right_page != null)
                {
                         right_page.SendMessage("UpdateTaskState",m_select_obj);
                }
                break;
            case (int)(GameMessage.GM_ROLE_ACCEPT_TASK_RETURN):
                if (m_data.m_task_result.m_byte == (uint)GMMessageErrorType.SEM_SUCCESS)
                {
                    // Here the right panel is looked up under the enclosing UICamera, while the
                    // other handlers look it up under this object's parent.
                    UICamera cameraObject = NGUITools.FindInParents<UICamera>(gameObject);
                    if (cameraObject != null)
                    {
                        Transform task_page = cameraObject.transform.Find("Panel Right");
                        if (task_page != null)
                        {
                            task_page.gameObject.SetActive(false);
                        }
                    }
                    AddAllTask();
                }
                break;
            default:
                AddAllTask();
                break;
        }
    }
    /// <summary>
    /// Shows a localized prompt for the result code, e.g. code 7 becomes the key "task resoult 7".
    /// On success it marks the selected task, redraws it on the right panel and rebuilds the list;
    /// any other code only shows the prompt.
    /// </summary>
    void ReceiveTaskResoult(TaskResult resoult)
    {
        if (resoult == null)
        {
            return;
        }
        // A task still in progress is treated as a successful accept, so it gets the success
        // prompt and the success branch below.
        if (resoult.m_byte == (uint)GMMessageErrorType.SEM_TASK_NOT_FINISH)//进行中状态的任务按“任务领取成功”处理
        {
            resoult.m_byte = (uint)GMMessageErrorType.SEM_SUCCESS;
        }

        string rxzt = "task resoult " + resoult.m_byte;
        rxzt = Localization.Localize(rxzt);
        FTCharacterManager.GetManager().GetScene();
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, rxzt);
        Transform task_page = transform.parent.Find("Panel Right");
        if (task_page != null && resoult.m_byte == (uint)GMMessageErrorType.SEM_SUCCESS)
        {
            // On success the selected task is marked with state 2 before the right panel redraws
            // it. This relies on m_select_task having been set by an earlier click or the first activation.
            m_select_task.m_State = 2;
            task_page.SendMessage("ChangeTaskInfo", m_select_task);
            AddAllTask();
        }

    }
    /// <summary>
    /// Object names pick the branch. Tab checkboxes reposition their grid, and task entries become
    /// the selection. Every click plays the open sound first.
    /// </summary>
    void OnButtonClick(GameObject obj)
    {
        PlayAudio(true);
        if (obj.name.Contains("Checkbox"))
        {
            try
            {
                int number = 0;
                // The character right after the eight letters of "Checkbox" picks the panel, e.g.
                // "Checkbox1" gives 1 and "/Panel Yellow/". A non-digit there is caught and
                // logged.
                number = int.Parse(obj.name.Substring(8, 1));
                string[] name = { "/Panel Red/", "/Panel Yellow/", "/Panel Blue/" };
                Transform task_grid = obj.transform.parent.Find("Page" + name[number] + "Panel Clip/Grid");
                RepostionTable(task_grid);
                Transform task_page = transform.parent.Find("Panel Right");
                if (task_page != null)
                {
                    task_page.SendMessage("GuideEnd", false);
                }
            }
            catch (FormatException)
            {
                Helper.Log("cannot convert");
            }
            guideOnEnabled(true);
        }
        else if (obj.name.Contains("task"))
        {
            // Kept so a later finish message can tell the right panel which entry to update.
            m_select_obj = obj;
            long task_gmid = FTFunctionClass.GetCheckBoxGMId(obj.name);
            m_select_id = task_gmid;
            // m_select_id was set on the line above, so the static predicate matches this id; if
            // no task matches, null is sent to the right panel.
            m_select_task = m_data.m_all_task.Find(FindTaskByGmid);
            Transform task_page = transform.parent.Find("Panel Right");
            LocalConifg.getInstance().open("game.db");
            if (task_page != null)
            {
                task_page.SendMessage("ChangeTaskInfo", m_select_task);
                // Sends the condition text for the id with two NGUI color tags for the task model
                // to use.
                task_page.SendMessage("ChangeConditionText", m_data.GetTaskConditionById(task_gmid, "[ff0000]", "[1eff00]"));
                task_page.SendMessage("CheckSpringPanel");
                 //guide
                if (StartGuide)
                {
                    // The id read from the clicked name is compared with the guide's gmid.
                    // Only a click on that exact entry ends the
                    // guide and hides the pointer.
                    if (task_gmid == gmid)
                    {
                        guideOnEnabled(false); // Destroy
                        task_page.SendMessage("GuideEnd", true);
                        Onenabled = false;
                    }
                    else {
                        task_page.SendMessage("GuideEnd", false);
                        guideOnEnabled(true);
                        Onenabled = true;
                     
                    }
                }
            }
            }
        }

    /// <summary>
    /// Selects a task by id from code, not by a click. It looks in the red grid for the tab whose
    /// name equals the type_copy name of the task's scene, then expands that tab. It checks the
    /// entry named as AddChildTask names it and updates the right panel. It returns once a matching
    /// tab is found, whether or not the entry exists.
    /// </summary>
    public void SelectTaskByGMID(long task_gmid)
    {
        m_select_id = task_gmid;
        m_select_task = m_data.m_all_task.Find(FindTaskByGmid);

        Transform task_grid = transform.Find("Anchor/Options/Page/Panel Red/Panel Clip/Grid");
        localItem tmpItem = null;
        string taskTitle = string.Empty;
        if (m_select_task != null && task_grid != null)
        {
            queen[] tabs = task_grid.GetComponentsInChildren<queen>();
            foreach (queen tab in tabs)
            {
                string sql = "select name from type_copy where id =" + m_select_task.m_TaskSceneID;
                FTFunctionClass.ReadLocalTable(sql, ref tmpItem, "name");
                taskTitle = tmpItem.getByColumnName("name", string.Empty);
                if (tab.name.CompareTo(taskTitle) == 0)
                {
                    FTFunctionClass.SetButtonTween(tab.transform, "Checkbox", true);
                    task_grid = tab.transform.Find("Tween");
                    if (task_grid != null)
                    {
                        string level_name = "lv";
                        FTFunctionClass.AddStrNull(ref level_name, (int)m_select_task.m_LVNeed);
                        // This name must be built exactly as in AddChildTask, or the entry is not
                        // found.
                        Transform select_task = task_grid.FindChild(level_name + "task_" + task_gmid);
                        if (select_task != null)
                        {
                            FTFunctionClass.SetCheckBoxState(select_task, true);
                            FTFunctionClass.SetButtonTween(select_task.gameObject, true);
                            task_grid = transform.parent.Find("Panel Right");
                            task_grid.SendMessage("ChangeTaskInfo", m_select_task);
                            task_grid.SendMessage("ChangeConditionText", m_data.GetTaskConditionById(task_gmid, "[ff0000]", "[1eff00]"));
                        }
                    }
                    return;
                }
            }
        }
        if (tmpItem != null)
        {
            tmpItem.close();
        }
    }
    /// <summary>
    /// Remembers the clicked tab header so ChangeSprite can find its "spread_press" sibling,
    /// updates the guide pointer, then sets the arrow from the checkbox state.
    /// </summary>
    void ChangeSpriteObj(GameObject obj)
    {
        PlayAudio(true);
        this.m_select_big_obj = obj.transform.gameObject;
        GuidetrueOrfalse(obj);
        UICheckbox checkbox = obj.GetComponent<UICheckbox>();
        ChangeSprite(checkbox.isChecked);
    }
    /// <summary>
    /// Swaps the arrow sprite by name for the expanded or collapsed state of the last clicked
    /// header.
    /// </summary>
    void ChangeTrigonSprite(bool is_spread)
    {
        Transform general_task_spread = m_select_big_obj.transform.parent.Find("spread_press");
        if (general_task_spread == null)
        {
            return;
        }
        UISprite spread = general_task_spread.GetComponent<UISprite>();
        if (spread == null)
        {
            return;
        }
        if (!is_spread)
        {
            spread.spriteName = "spread_nor";
        }
        else
        {
            spread.spriteName = "un_spread_press";
        }
        spread.MakePixelPerfect();
    }
    /// <summary>
    /// Expanded headers get the arrow rotated 90 degrees with its sprite unchanged. Collapsed
    /// headers reset both the sprite name and the rotation.
    /// </summary>
    void ChangeSprite(bool is_spread)
    {
        if (m_select_big_obj == null)
        {
            return;
        }

        Transform general_task_spread = m_select_big_obj.transform.parent.Find("spread_press");
        if (general_task_spread == null)
        {
            return;
        }
        UISprite spread = general_task_spread.GetComponent<UISprite>();
        if (spread != null)
        {
            if (is_spread)
            {
                spread.transform.localEulerAngles = new Vector3(0, 0, 90);
            }
            else
            {
                spread.spriteName = "spread_nor";
                spread.transform.localEulerAngles = new Vector3(0, 0, 0);
            }
            spread.MakePixelPerfect();
        }

        else
        {
            return;
        }
    }
    /// <summary>
    /// Match predicate for List.Find; it compares each task with the static m_select_id.
    /// </summary>
    static public bool FindTaskByGmid(GMTask task)
    {
        if (m_select_id == task.m_GMID)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Clears the grids, then fills each one whose collection is non-null, in the order red,
    /// yellow, blue.
    /// </summary>
    void AddAllTask()
    {
        ClearTask();

        if (m_data.m_all_task != null)
        {
            AddTask(Task_Mode.All_Mode);
        }
        if (m_data.m_accepted_task != null)
        {
            AddTask(Task_Mode.Accepted_Mode);
        }
        if (m_data.m_no_accepted_task != null)
        {
            AddTask(Task_Mode.UnAcceped_Mode);
        }
    }
    /// <summary>
    /// Hides the right panel and removes every cloned tab, including inactive ones, while keeping
    /// the "Queen" template. DestroyImmediate matters because AddTask and SearchData look tabs up
    /// by name in the same frame; a deferred Destroy would leave the old objects findable.
    /// </summary>
    void ClearTask()
    {
        FTFunctionClass.SetVisible(transform.parent, "Panel Right", false);
        string all_path = "Anchor/Options/Page";
        string[] name = { "/Panel Red/", "/Panel Yellow/", "/Panel Blue/" };
        for (int number = 0; number < 3; number++)
        {
            string task_Tab = all_path + name[number] + "Panel Clip/Grid";
            Transform find = transform.Find(task_Tab);
            if (find != null)
            {
                queen[] task_tabs = find.GetComponentsInChildren<queen>(true);
                foreach (queen task_tab in task_tabs)
                {
                    if (task_tab.name == "Queen")
                    {
                        continue;
                    }
                    UnityEngine.Object.DestroyImmediate(task_tab.gameObject);
                }
            }
        }
    }
    /// <summary>
    /// Collects the keys for the mode, then clones one tab per key from the grid's "Queen"
    /// template. Each tab is named by its title so SearchData can find it by path. Scene tabs take
    /// their title from the local type_copy table and the other tabs from localization. The method
    /// then fills in tasks and repositions the table.
    /// </summary>
    void AddTask(Task_Mode mode)
    {
        string all_path = "Anchor/Options/Page";
        string name = string.Empty;
        List<object> key_list = new List<object>();
        switch (mode)
        {
            case Task_Mode.All_Mode:
                name = "/Panel Red/";
                foreach (uint key in m_data.m_scene_task.Keys)
                {
                    key_list.Add(key);
                }
                break;
            case Task_Mode.Accepted_Mode:
                name = "/Panel Yellow/";
                foreach (uint key in m_data.m_accepted_task.Keys)
                {
                    key_list.Add(key);
                }
                break;
            case Task_Mode.UnAcceped_Mode:
                name = "/Panel Blue/";
                foreach (uint key in m_data.m_no_accepted_task.Keys)
                {
                    key_list.Add(key);
                }
                break;
        }

        string task_Tab = "Panel Clip/Grid";
        Transform find = transform.Find(all_path + name + task_Tab);
        if (find != null)
        {
            Transform clone = find.Find("Queen");
            if (clone == null)
            {
                return;
            }
            localItem tmpItem = null;
            for (int number = 0; number < key_list.Count; number++)
            {
                object key = key_list[number];
                string title = string.Empty;
                if (mode == Task_Mode.All_Mode)
                {
                    string sql = "select name from type_copy where id = " + key;
                    FTFunctionClass.ReadLocalTableStr(sql, ref tmpItem, "name");
                    if (tmpItem != null)
                    {
                        title = tmpItem.getByColumnName("name", string.Empty);
                    }
                }
                else
                {
                    uint clone_key = (uint)key;
                    string task_title_key = "task txt " + clone_key;
                    title = Localization.Localize(task_title_key);
                }
                // Each clone keeps the template's scale and sits at the origin; RepostionTable
                // lays the tabs out afterwards.
                GameObject clone_tab = UnityEngine.Object.Instantiate(clone.gameObject) as GameObject;
                Vector3 clone_scale = clone.localScale;
                clone_tab.transform.parent = find;
                clone_tab.transform.localScale = clone_scale;
                clone_tab.SetActive(true);
                clone_tab.transform.localPosition = Vector3.zero;
                clone_tab.name = title;
                // The label is found through the new tab's name, so the tab must be renamed before
                // this call.
                FTFunctionClass.ChangeLabeText(find, title + "/Checkbox/Label", title);
            }
            if (tmpItem != null)
            {
                tmpItem.close();
            }
        }
        // SearchData runs even when this grid was not found; it returns on its own when the tab
        // path fails.
        SearchData(mode);
        RepostionTable(find);
    }
 

    /// <summary>
    /// Does nothing when the grid has no UITable.
    /// </summary>
    void RepostionTable(Transform find)
    { 
        UITable table = find.GetComponent<UITable>();
        if (table == null)
        {
            return;
        }
        table.Reposition();
    }

    /// <summary>
    /// Rebuilds the same key list as AddTask and then adds one entry per task under each tab. Keys
    /// with no task list get an empty list, so their tab is only repositioned. For accepted key 3
    /// the lookup path is "Anchor/Options/Page/Panel Yellow/Panel Clip/Grid/" plus the localized
    /// "task txt 3" plus "/Tween/Checkbox". If any tab is missing, the method returns and later
    /// keys get no entries.
    /// </summary>
    void SearchData(Task_Mode mode)
    {
        string all_path = "Anchor/Options/Page";
        string name = string.Empty;
        List<object> key_list = new List<object>();
        switch (mode)
        {
            case Task_Mode.All_Mode:
                name = "/Panel Red/";
                foreach (uint key in m_data.m_scene_task.Keys)
                {
                    key_list.Add(key);
                }
                break;
            case Task_Mode.Accepted_Mode:
                name = "/Panel Yellow/";
                foreach (uint key in m_data.m_accepted_task.Keys)
                {
                    key_list.Add(key);
                }
                break;
            case Task_Mode.UnAcceped_Mode:
                name = "/Panel Blue/";
                foreach (uint key in m_data.m_no_accepted_task.Keys)
                {
                    key_list.Add(key);
                }
                break;
        }

        localItem tmpItem = null;
        for (int number = 0; number < key_list.Count; number++)
        {
            List<GMTask> list = null;
            object key = key_list[number];
            string title = string.Empty;
            uint task_key = 0;
            if (mode == Task_Mode.All_Mode)
            {
                task_key = (uint)key;
                string sql = "select name from type_copy where id =" + task_key;
                FTFunctionClass.ReadLocalTableStr(sql, ref tmpItem, "name");
                if (tmpItem != null)
                {
                    title = tmpItem.getByColumnName("name", string.Empty);
                }
                m_data.m_scene_task.TryGetValue(task_key, out list);
                if (list == null)
                {
                    list = new List<GMTask>();
                }
            }
            else
            {
                uint clone_key = (uint)key;
                string task_title_key = "task txt " + clone_key;
                title = Localization.Localize(task_title_key);
                if (mode == Task_Mode.Accepted_Mode)
                {
                    m_data.m_accepted_task.TryGetValue(clone_key, out list);
                    if (list == null)
                    {
                        list = new List<GMTask>();
                    }
                }
                else
                {
                    m_data.m_no_accepted_task.TryGetValue(clone_key, out list);
                    if (list == null)
                    {
                        list = new List<GMTask>();
                    }
                }
            }

            // The "Checkbox" under each tab's Tween is the template that AddChildTask clones for
            // every task.
            string task_Tab = "Panel Clip/Grid/" + title + "/Tween/Checkbox";
            Transform find = transform.Find(all_path + name + task_Tab);
            if (find == null)
            {
                return;
            }
            foreach (GMTask task in list)
            {
                AddChildTask(find.parent, find, task);
            }
            UIGrid grid = find.parent.GetComponent<UIGrid>();
            // Lays out the new entries of this tab before the next key is processed.
            grid.Reposition();
        }
    }
    /// <summary>
    /// Clones the template under the tab's Tween, names it from the level and GMID, and sets the
    /// label and two state sprites. It routes its clicks to OnButtonClick and then refreshes the
    /// guide flags. A null argument adds nothing.
    /// </summary>
    void AddChildTask(Transform parent, Transform clone, GMTask task)
    {
        if (parent == null||clone == null || task == null)
        {
            return;
        }
        Vector3 scale = clone.localScale;
        GameObject obj = UnityEngine.Object.Instantiate(clone.gameObject) as GameObject;
        obj.transform.parent = parent;
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localScale = scale;
        string level_name = "lv";
        FTFunctionClass.AddStrNull(ref level_name, (int)task.m_LVNeed);
        obj.name = level_name + "task_" + task.m_GMID;
        obj.SetActive(true);
        FTFunctionClass.ChangeLabeText(obj.transform, "Label", task.m_Name);

        // States 0 and 1 map directly and higher states shift down by one, so state 2 shares
        // sprite 1. With category 1, state 3 gives "txt_2_1".
        if (task.m_State < 2)
        {
            FTFunctionClass.ChangeSprite(obj.transform, "Sprite", "txt_" + task.m_State + "_" + task.m_Category);
        }
        else
        {
            FTFunctionClass.ChangeSprite(obj.transform, "Sprite", "txt_" + (task.m_State - 1) + "_" + task.m_Category);
        }

        // The second sprite shows "txt" plus the state, and is hidden for tasks not yet accepted.
        if (task.m_State != (uint)Task_State.No_Accept)
        {
            FTFunctionClass.ChangeSprite(obj.transform, "Sprite_1", "txt" + (task.m_State));
        }
        else
        {
            FTFunctionClass.SetVisible(obj.transform, "Sprite_1", false);
        }

        UIButtonMessage button_message = obj.AddComponent<UIButtonMessage>();
        if (button_message == null)
        {
            return;
        }
        button_message.target = gameObject;
        button_message.functionName = "OnButtonClick";
        // This runs once per entry, so the guide flags reflect the guide model as of the last
        // entry built.
        guideIndex = NewGuidelines.NG_TitleTask;  // 引用指引参数.
        StartGuide = Guide_Model.GetHasGuide(guideIndex); // 判断是否需要指引
    }

    /// <summary>
    /// Records the parent for the pointer only while no pointer exists and result is true;
    /// Fatherguide later builds the pointer from it.
    /// </summary>
    void NewGuide(GameObject obj, bool result, GameObject m_parent)
    {
        if (result == true && m_obj == null)
        {
            m_parent_save = m_parent;
        }
        else
        {
            return;
 
        }
    }

    /// <summary>
    /// Shows or hides the pointer; it does nothing until Fatherguide has cloned it.
    /// </summary>
    void guideOnEnabled(bool result)
    {
        if (m_obj != null)
        {
            m_obj.gameObject.SetActive(result);
        }
    
    }
    /// <summary>
    /// Clones the "guideplayer" template next to the recorded parent's ancestors and fills in its
    /// localized text. It places the pointer at x 150 and 111 units below the parent's parent, e.g.
    /// y -200 gives y -311. Without a recorded parent nothing is created.
    /// </summary>
    void Fatherguide()
    {
        if(m_parent_save!=null)
        {
            on_guide = true;
            m_NewGuide = transform.Find("Anchor/Options/Page/guideplayer").gameObject;
            m_obj = (GameObject)GameObject.Instantiate(m_NewGuide);
            m_obj.transform.parent = m_parent_save.transform.parent.parent.parent;
            m_obj.transform.localPosition = new Vector3(150f, m_parent_save.transform.parent.transform.localPosition.y - 111f, 0);
            m_obj.transform.localScale =  Vector3.one;
            // 加入文字
            m_obj.name = "NewGuideTask";
            UILabel txt = m_obj.transform.Find("Object/Label").GetComponent<UILabel>();
            txt.text = Localization.Localize("task guide txt 0");
            m_obj.gameObject.SetActive(true);
        }
        else
        {
             return;
        }
    }

    /// <summary>
    /// Finds the UITable two levels above the finished tween and lays it out over the next frames.
    /// </summary>
    void RepostionGrid(UITweener tween)
    {
        Transform parent = tween.transform.parent.parent;
        UITable table = parent.GetComponent<UITable>();
        StartCoroutine(Repostion(table));
    }

    /// <summary>
    /// Applies only while the guide is pending and the clicked header holds the target child. Odd
    /// counts hide the pointer, and even counts show it unless the guide task was already clicked.
    /// The first matching click hides it and the second shows it again.
    /// </summary>
    void GuidetrueOrfalse(GameObject obj)
    {
        if (StartGuide)
        {
            string taskPath = "Tween/task" + gmid.ToString();
            Transform taskNode = obj.transform.parent.Find(taskPath);
            if (taskNode != null)
            {
                number++;
                if (number % 2 == 0 && Onenabled == true)
                {
                    guideOnEnabled(true);
               
                }
                else
                {
                    guideOnEnabled(false);
                }
            }
        }
    }

    /// <summary>
    /// Repositions once, waits a frame and repositions again, so sizes that change after the first
    /// pass are taken into account. The pointer is created only after that, and only once.
    /// </summary>
    IEnumerator Repostion(UITable uitable)
    {
        for (int i = 0; i < 2; i++)
        {
            uitable.Reposition();
            yield return 0;
        }
        if (on_guide != true)
        {
            Fatherguide();
        }

    }
    /// <summary>
    /// Only the first activation acts, because the counter is raised before the check. It opens the
    /// right panel on the first task of the first scene key, which also gives ReceiveTaskResoult a
    /// selected task.
    /// </summary>
    void OnActivate(bool result)
    {
        checknumber++;
        if (checknumber > 1){
            return;
        }
        if (result && m_data != null && m_data.m_scene_task != null && m_data.m_scene_task.Count != 0)
        {
            Transform task_right_panel = transform.parent.Find("Panel Right");
            if (task_right_panel != null)
            {
                foreach (uint key in m_data.m_scene_task.Keys)
                {
                    task_right_panel.transform.gameObject.SetActive(true);
                    m_select_task = m_data.m_scene_task[key][0];
                    task_right_panel.SendMessage("ChangeTaskInfo", m_select_task);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Each effect plays in its own coroutine, so the click handlers do not wait for it.
    /// </summary>
    void PlayAudio(bool isOpen)
    {
        if (isOpen)
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        }
        else
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        }
    }

    /// <summary>
    /// Handler registered in Awake; closes the enclosing GTWindow through the window manager, if
    /// one exists.
    /// </summary>
    void FbCloseWIndow()
    {
        GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
        if (window != null)
        {
            ZalveFen.GTWindowManager.CloseWindow(ref window);
        }
    }

}
