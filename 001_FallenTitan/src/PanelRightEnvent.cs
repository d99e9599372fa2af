/*
 * Shows the details of one selected quest in a task window: its name, colour-tagged description,
 * level requirement, accept and commit NPC names from the local table, reward icons and the
 * buttons that fit its state. ChangeTaskInfo is the entry point; it caches the task's id and
 * state, rebuilds the reward grid through AddAwardIcon, AddAwardGrid and Change_BgMid, and fills
 * labels found by fixed child paths. OnButtonClick later sends the cached id to the task model, or
 * starts pathfinding to the cached task. Start must run before ChangeTaskInfo so the task model is
 * set and the local database is opened.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;
using FallenTitan;

public class PanelRightEnvent : MonoBehaviour
{
    #region Member
    /// <summary>
    /// Reward cells per row; the grid wraps to a new row after this many icons.
    /// </summary>
    private readonly int MaxColumnNum = 5;
    /// <summary>
    /// Added to the -50 row step, so each reward row sits 40 units below the previous one.
    /// </summary>
    private readonly int RowInterval = 10;
    /// <summary>
    /// Added to the 50 column step, so reward icons sit 60 units apart horizontally.
    /// </summary>
    private readonly int ColumnInterval = 10;
    private TaskModel m_task_model = null;
    /// <summary>
    /// Id and state of the shown task, cached by ChangeTaskInfo for the accept and commit requests
    /// sent from OnButtonClick.
    /// </summary>
    private long m_select_id = 0;
    private uint m_select_state = 0;
    private GMTask m_select_task = null;
    private GameObject m_award = null;
    private GameObject m_award_icon = null;
    private Dictionary<string, string> colordict;
    /// <summary>
    /// Set by GuideEnd; when guide is true, every button click reports this guide step as finished.
    /// </summary>
    private NewGuidelines guideIndex;
    private bool guide;
    private Transform panel;
    private SpringPanel spring;
    #endregion


    #region Method
    void Start()
    {
        // Without this model, accept and complete clicks send nothing.
        m_task_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Task) as TaskModel;
        InitColor();
        // The NPC name lookups in ChangeTaskInfo query tables through LocalConifg.
        LocalConifg.getInstance().open("game.db");
    }

    /// <summary>
    /// Points the guide at the task-title step and always sets the hint text. Its visibility
    /// follows result only when Guide_Model reports that step; otherwise it is left as it was.
    /// </summary>
    void GuideEnd(bool result)
    {
        guideIndex = NewGuidelines.NG_TitleTask;
        guide = Guide_Model.GetHasGuide(guideIndex);
        GameObject guideplayer = transform.Find("Group/Panel Clip/Table/Move_Group/Button_Auto/guideplayer").gameObject;
        UILabel label = guideplayer.transform.Find("Label").GetComponent<UILabel>();
        label.text = Localization.Localize("task guide txt 1");
        if (guide)
        {
            guideplayer.gameObject.SetActive(result);
        }


    }

    /// <summary>
    /// Maps named colour tags used in task text to NGUI hex colour tags. A new dictionary is built
    /// on each call, so repeated calls don't hit duplicate keys in Add.
    /// </summary>
    void InitColor()
    {
        colordict = new Dictionary<string, string>();

        if (colordict == null)
        {
            return;
        }

        colordict.Add("[white]", "[FFFFFF]");
        colordict.Add("[yellow]", "[FFFF00]");
        colordict.Add("[green]", "[00FF33]");
        colordict.Add("[red]", "[990033]");
        colordict.Add("[blue]", "[00F0FF]");
        colordict.Add("[orange]", "[EF7139]");
        colordict.Add("[purple]", "[C832FF]");
    }

    /// <summary>
    /// Turns named colour tags into hex tags and the "[/]" closer into NGUI's "[-]". For example,
    /// "[red]Boss[/]" becomes "[990033]Boss[-]".
    /// </summary>
    string addcolorToString(string targetString)
    {
        InitColor();
        foreach (KeyValuePair<string, string> key in colordict)
        {
            bool contains = targetString.Contains(key.Key);
            if (contains)
            {
                targetString = targetString.Replace(key.Key, key.Value);
            }
        }

        targetString = targetString.Replace("[/]", "[-]");
        return targetString;
    }


    /// <summary>
    /// Refreshes the whole panel for one task. AddAwardIcon runs before the null check, so a null
    /// task still clears the reward grid and hides its background before returning.
    /// </summary>
    public void ChangeTaskInfo(GMTask task)
    {
        UtilityDialogFactory.CloswAllDialog();

        m_select_task = task;
        AddAwardIcon(task);

        if (task == null)
        {
            return;
        }

        m_select_id = task.m_GMID;
        m_select_state = task.m_State;

        Transform t = null;

        t = transform.Find("Group/Panel Clip/Table/Move_Group/Award");
        if (t != null)
        {
            m_award = t.gameObject;
        }

        t = transform.Find("Group/Panel Clip/Table/Move_Group/Award/Button_award");
        if (t != null)
        {
            m_award_icon = t.gameObject;
        }

        string str = "task txt panel";
        //奖励标题
        string s = Localization.Localize(str + " 0");
        ChangeLabelText("Group/Panel Clip/Table/Move_Group/Bottom/Label_e", s);

        //可获得
        s = Localization.Localize(str + " 1");
        ChangeLabelText("Group/Panel Clip/Table/Move_Group/Bottom/Label_g", s);

        ChangeLabelText("Group/1Title/Label_Name", task.m_Name);

        ChangeLabelText("Group/Panel Clip/Table/Move_Group/Bottom/Label_Gold", task.m_Money.ToString());
        ChangeLabelText("Group/Panel Clip/Table/Move_Group/Bottom/Label_Exp", task.m_EXP.ToString());

        s = Localization.Localize(str + " 2") + task.m_EXP.ToString();
        ChangeLabelText("Group/Panel Clip/Table/Move_Group/Bottom/Label_0", s);

        //[阅历]
        s = Localization.Localize(str + " 3") + task.m_EXP.ToString();
        ChangeLabelText("Group/Panel Clip/Table/Move_Group/Bottom/Label_1", s);



        // Not-accepted and accomplished tasks show the long description; accepted tasks show their
        // goal text instead. Other states leave the previous text in place.
        switch ((Task_State)task.m_State)
        {
            case Task_State.No_Accept:
                ChangeLabelText("Group/Panel Clip/Table/Descripe/descripe", addcolorToString(task.m_Describle2));

                break;
            case Task_State.Has_Accepted:
                ChangeLabelText("Group/Panel Clip/Table/Descripe/descripe", addcolorToString(task.m_TaskGoal));
                break;
            case Task_State.Accomplished:
                ChangeLabelText("Group/Panel Clip/Table/Descripe/descripe", addcolorToString(task.m_Describle2));
                break;
            default:
                break;
        }

        // If the player meets the level, both labels show plain text. Otherwise both are prefixed
        // with a red tag.
        if ((uint)FTPlayerLocal.roleInfo.m_Level >= task.m_LVNeed)
        {
            //等级要求
            string s1 = Localization.Localize("task descripe 0");
            ChangeLabelText("Group/Panel Clip/Table/Move_Group/NPC/Label_LV", (int)task.m_LVNeed);
            ChangeLabelText("Group/Panel Clip/Table/Move_Group/NPC/Label", s1);
        }
        else
        {
            //等级要求
            string s2 = Localization.Localize("task descripe 0");
            s2 = "[FF0000]" + s2;
            ChangeLabelText("Group/Panel Clip/Table/Move_Group/NPC/Label", s2);

            string s3 = task.m_LVNeed.ToString();
            s3 = "[FF0000]" + s3;
            ChangeLabelText("Group/Panel Clip/Table/Move_Group/NPC/Label_LV", s3);
        }

        if (LocalConifg.getInstance() != null)
        {

            localItem acceptNpcItem = null;
            // The NPC ids come from the task and are joined straight into the query. The name is
            // read from the npcname column.
            string sql = "SELECT * FROM type_npc WHERE npcid =" + task.m_AcceptNPC + ";";
            string acceptNpcName = FTFunctionClass.ReadLocalTableStr(sql, ref acceptNpcItem, "npcname");

            acceptNpcItem.close();
            localItem commitNpcItem = null;
            sql = "SELECT * FROM type_npc WHERE npcid =" + task.m_CommitNPC + ";";
            string commitNpcName = FTFunctionClass.ReadLocalTableStr(sql, ref commitNpcItem, "npcname");

            commitNpcItem.close();

            ChangeLabelText("Group/Panel Clip/Table/Move_Group/NPC/LabelNpc0", acceptNpcName);

            // An empty accept-NPC name hides only its caption, while LabelNpc0 keeps the empty
            // text. An empty commit-NPC name hides both its caption and its name label.
            if (string.IsNullOrEmpty(acceptNpcName))
            {
                FTFunctionClass.SetVisible(transform, "Group/Panel Clip/Table/Move_Group/NPC/Label_0", false);
            }
            else
            {
                FTFunctionClass.SetVisible(transform, "Group/Panel Clip/Table/Move_Group/NPC/Label_0", true);
            }


            ChangeLabelText("Group/Panel Clip/Table/Move_Group/NPC/LabelNpc1", commitNpcName);

            if (string.IsNullOrEmpty(commitNpcName))
            {
                FTFunctionClass.SetVisible(transform, "Group/Panel Clip/Table/Move_Group/NPC/Label_1", false);
                FTFunctionClass.SetVisible(transform, "Group/Panel Clip/Table/Move_Group/NPC/LabelNpc1", false);
            }
            else
            {
                FTFunctionClass.SetVisible(transform, "Group/Panel Clip/Table/Move_Group/NPC/Label_1", true);
                FTFunctionClass.SetVisible(transform, "Group/Panel Clip/Table/Move_Group/NPC/LabelNpc1", true); 
            }


            ChangeLabelText("Group/Panel Clip/Table/Move_Group/NPC/lb-npclevel", GetPlayerLevel(task));

        }


        // States below Accomplished pick a title sprite from state and category. For example,
        // state 1 with category 2 gives "txt_1_2"; later states all share "txt_0_11".
        if (task.m_State < (uint)Task_State.Accomplished)
        {
            ChangeSprite("Group/1Title/txt_0_1", "txt_" + task.m_State + "_" + task.m_Category);
        }
        else
        {
            ChangeSprite("Group/1Title/txt_0_1", "txt_0_11");
        }

        // Only the button group named after the current state number stays active. The loop runs
        // once per Task_State value and skips groups that are not present.
        for (int i = 0; i < System.Enum.GetValues(typeof(Task_State)).Length; i++)
        {
            string tag = "Group/Btn/Btn_" + i;
            t = transform.Find(tag);
            if (t == null)
            {
                continue;
            }

            if (i == task.m_State)
            {
                t.gameObject.SetActive(true);
            }
            else
            {
                t.gameObject.SetActive(false);
            }

        }

        // Main and branch tasks cannot be abandoned, so their give-up buttons are hidden in both
        // button groups.
        if (m_select_task.m_Category == (uint)Task_Type.Task_Main ||
            m_select_task.m_Category == (uint)Task_Type.Task_Branch)
        {

            FTFunctionClass.SetVisible(transform,"Group/Btn/Btn_2/Button_give_up", false);
            FTFunctionClass.SetVisible(transform,"Group/Btn/Btn_1/Button_give_up", false);
        }

        else
        {
            FTFunctionClass.SetVisible(transform,"Group/Btn/Btn_2/Button_give_up", true);
            FTFunctionClass.SetVisible(transform,"Group/Btn/Btn_1/Button_give_up", true);
        }
    }


    /// <summary>
    /// Sets the condition text, then calls Reposition so the table lays its rows out again once the
    /// label's size changes.
    /// </summary>
    private void ChangeConditionText(string text)
    {
        ChangeLabelText("Group/Panel Clip/Table/Descripe2/LabelConditon", text);
        Transform tt = transform.Find("Group/Panel Clip/Table");
        if (tt != null)
        {
            UITable uiTable = tt.GetComponent<UITable>();
            if (uiTable != null)
            {
                uiTable.Reposition();
            }

        }
    }


    /// <summary>
    /// Returns the required level, wrapped in the dark red tag when the player is below it. For
    /// example, need 30 at level 25 gives "[990033]30[-]".
    /// </summary>
    private string GetPlayerLevel(GMTask task)
    {
        int level = FTPlayerLocal.roleInfo.m_Level;
        if (task.m_LVNeed > level)
        {
            return "[990033]" + task.m_LVNeed.ToString() + "[-]";
        }
        return task.m_LVNeed.ToString();
    }


    /// <summary>
    /// Builds a sprite name from the cached state, for example "txt2", and applies it to the
    /// object's "Sprite" child.
    /// </summary>
    private void UpdateTaskState(GameObject obj)
    {
        string sprite_name = "txt" + m_select_state;
        ChangeSpriteByObj(obj, sprite_name);
    }

    /// <summary>
    /// Both overloads return null, and change nothing, when the path or its UILabel is missing.
    /// This lets callers write to optional labels.
    /// </summary>
    private UILabel ChangeLabelText(string path, string txt)
    {

        Transform trans = transform.Find(path);
        if (trans == null)
        {
            return null;
        }

        UILabel label = trans.GetComponent<UILabel>();
        if (label == null)
        {
            return null;
        }

        label.text = txt;
        return label;
    }

    private UILabel ChangeLabelText(string path, int txt)
    {

        Transform trans = transform.Find(path);
        if (trans == null)
        {
            return null;
        }

        UILabel label = trans.GetComponent<UILabel>();
        if (label == null)
        {
            return null;
        }

        label.text = txt.ToString();
        return label;
    }

    private string GetLabelText(string path)
    {

        Transform trans = transform.Find(path);
        if (trans == null)
        {
            return string.Empty;
        }

        UILabel label = trans.GetComponent<UILabel>();
        if (label == null)
        {
            return string.Empty;
        }
        return label.text;
    }



    /// <summary>
    /// MakePixelPerfect resizes the sprite to its native size after the swap. The sprite is then
    /// activated, since it may have been hidden.
    /// </summary>
    private void ChangeSprite(string path, string name)
    {
        Transform trans = transform.Find(path);
        if (trans == null)
        {
            return;
        }

        UISprite sprite = trans.GetComponent<UISprite>();
        if (sprite == null)
        {
            return;
        }
        sprite.spriteName = name;
        sprite.MakePixelPerfect();
        sprite.gameObject.SetActive(true);
    }

    private void ChangeSpriteByObj(GameObject obj, string name)
    {
        if (obj == null)
        {
            return;
        }

        Transform trans = obj.transform.Find("Sprite");

        if (trans == null)
        {
            return;
        }

        UISprite sprite = trans.GetComponent<UISprite>();
        if (sprite == null)
        {
            return;
        }

        sprite.spriteName = name;
        sprite.MakePixelPerfect();
    }

    /// <summary>
    /// Dispatches on the clicked object's name. When the guide flag is set, the guide step is
    /// reported finished after any click, including names that match no case.
    /// </summary>
    private void OnButtonClick(GameObject obj)
    {
        switch (obj.name)
        {
            case "Button_accept":
                PlayAudio(true);
                if (m_task_model != null)
                {
                    m_task_model.notifyfunction("SendAcceptTask", m_select_id);
                }
                break;
            case "Button_complete":
                StartCoroutine(AudioManager.singleton().playEff("uieffect/10044.mp3"));
                if (m_task_model != null)
                {
                    m_task_model.notifyfunction("SendCommitTask", m_select_id);

                    // Walks three parents up to reach the NPC dialogue window, so this panel must
                    // stay at that depth under it. The panel hides itself only when the commit
                    // request was sent.
                    FTWindowNPCChart windowNPCChart = gameObject.transform.parent.parent.parent.GetComponent<FTWindowNPCChart>();

                    if (windowNPCChart != null)
                    {
                        windowNPCChart.CloseWindow();
                    }
                    gameObject.SetActive(false);
                }
                break;
            case "Button_Auto":
                StartCoroutine(AudioManager.singleton().playEff("uieffect/10019.mp3"));

                // Closes dialogs and windows before starting pathfinding to the selected task.
                UtilityDialogFactory.CloswAllDialog();
                ZalveFen.GTWindowManager.CloseFirstForwardWindow();
                ZalveFen.GTWindowManager.closeWindow(gameObject);
                FTPlayerLocal.Instance().FindPathQuest(m_select_task);
                break;
        }
        if (guide)
        {
        NewGuidanceManage.GetInterface().nofityFinishGuide(guideIndex);
        }
    }

    /// <summary>
    /// Rebuilds the reward icons. The Award object is found lazily and cached; without it nothing
    /// is drawn.
    /// </summary>
    private void AddAwardIcon(GMTask task)
    {
        if (m_award == null)
        {
            Transform t = transform.Find("Group/Panel Clip/Table/Move_Group/Award");
            if (t != null)
            {
                m_award = t.gameObject;
            }
            else
            {
                return;
            }


        }

        // A null task yields zero rewards, which clears the grid and hides the background through
        // Change_BgMid.
        int count = task == null ? 0 : task.m_FinishObject.Count;

        FTFunctionClass.ClearIcon(m_award);

        Transform bottom = m_award.transform.parent.Find("Bottom");
        // Pins the Bottom block at y = -47 on each refresh.
        bottom.localPosition = new Vector3(bottom.localPosition.x, -47f, bottom.localPosition.z);

        AddAwardGrid(count);

        for (int i = 0; i < count; i++)
        {
            uint type_id = task.m_FinishObject[i].m_ObjectTypeID;
            // Entries of the null object type are skipped, leaving their cell empty rather than
            // shifting later rewards forward.
            if (type_id == (uint)FTObjType.FTObjType_NULL)
            {
                continue;
            }

            string num = string.Empty;

            // Cell names are zero-padded for the first ten ("00" to "09"), then plain ("10",
            // "11"). This must match the names AddAwardGrid creates, or Find returns null and the
            // reward is not drawn.
            if (i < 10)
            {
                num = "0" + i;
            }
            else
            {
                num = i.ToString();
            }

            Transform t = m_award.transform.Find(num);
            if (t != null)
            {

                // Registers ButtonIcon on this object as the click handler for the added icon.
                FTFunctionClass.AddTexter(t.gameObject, (int)type_id,
                                   new Vector3(5.5f, 3f, -21f),
                                   "Unlit/Premultiplied Colored", this.gameObject, "ButtonIcon", true);
                Type_Object obj = Local_Type_Object.getInstance().GetObj(type_id);
                if (obj != null)
                {

                    FTFunctionClass.ChangeSprite(t.transform, "Item_award/kuang-1", ("kuang-" + obj.m_color));
                    string name = null;

                    // Names longer than four characters are cut to their first four plus "...".
                    // For example, "Dragonblade" becomes "Drag...". Either way the name is wrapped
                    // in the item's quality colour and closed with "[-]".
                    if (obj.m_name.Length > 4)
                    {
                        name = Utility.GetEquipColor(obj.m_color) + obj.m_name.Substring(0, 4) + "...[-]";
                    }
                    else
                    {
                        name = Utility.GetEquipColor(obj.m_color) + obj.m_name + "[-]";
                    }

                    FTFunctionClass.ChangeLabeText(t.transform, "Item_award/Label", name);
                    FTFunctionClass.ChangeLabeText(t.transform, "Item_award/Label_Num", (long)task.m_FinishObject[i].m_ObjectRepeat);
                }
            }
        }

        Change_BgMid(count, m_award);
    }

    /// <summary>
    /// DestroyImmediate removes old cells at once, because the new cells get the same names in the
    /// same frame and Find would otherwise still return the old ones.
    /// </summary>
    private void ClearGrid()
    {
        if (m_award == null)
        {
            return;
        }

        UIImageButton[] btns = m_award.GetComponentsInChildren<UIImageButton>();

        foreach (UIImageButton btn in btns)
        {
            if (btn != null)
            {
                GameObject.DestroyImmediate(btn.gameObject);
            }
        }

    }

    /// <summary>
    /// Clones the template button once per reward into a grid. Cell i goes to row i / 5 and column
    /// i % 5, offset from the template by 60 units per column and -40 per row. For example, i = 7
    /// gives row 1, column 2, an offset of (+120, -40) and the name "07".
    /// </summary>
    private void AddAwardGrid(int nums)
    {
        ClearGrid();

        if (m_award_icon == null)
        {
            Transform t = transform.Find("Group/Panel Clip/Table/Move_Group/Award/Button_award");
            if (t != null)
            {
                m_award_icon = t.gameObject;
            }
            else
            {
                return;
            }


        }

        for (int i = 0; i < nums; i++)
        {
            int between = i / MaxColumnNum;
            int column = i - between * MaxColumnNum;

            float pos_x = m_award_icon.transform.localPosition.x;
            float pos_y = m_award_icon.transform.localPosition.y;

            Vector3 v = new Vector3(pos_x
                + (50 + ColumnInterval) * column,
                pos_y + (-50 + RowInterval) * between, -1f);

            string num = string.Empty;

            if (i < 10)
            {
                num = "0" + i;
            }
            else
            {
                num = i.ToString();
            }
            FTFunctionClass.AddObj(m_award, m_award_icon, v, num);
        }

    }


    /// <summary>
    /// Reads the item type id from the clicked icon's name, starting at character index 5. Icon
    /// names must carry the id from that position, or int.Parse throws. The goods dialog is then
    /// opened at a fixed offset.
    /// </summary>
    private void ButtonIcon(GameObject obj)
    {
        int type_id = int.Parse(obj.name.Substring(5));



        UtilityDialogFactory.pos = new Vector3(0, -20f, 0f);
        UtilityDialogFactory.ShowGoodsDialog((uint)type_id, 1, null, false);
    }

    /// <summary>
    /// Adjusts the buy button of the material info dialog, then cancels any pending Invoke of
    /// itself so a repeating invoke stops once it has run.
    /// </summary>
    private void ChangeimageButt()
    {
        string name = "ui_scene_role_info_material";
        GameObject current = GameObject.Find(name);
        if (current == null)
        {
            return;
        }

        string p = "Camera/Anchor/Panel out_details/button_row/Image Button buy";
        current = current.transform.Find(p).gameObject;

        if (current == null)
        {
            return;
        }

        current.transform.GetComponent<BoxCollider>().center = new Vector3(-3f, 1f, -6f);
        FTFunctionClass.ChangeImageBackSprite(current.transform.Find("Sprite (1_0037_----)"), transform.Find("Group/icon_dialogbuttonOk"));
        CancelInvoke("ChangeimageButt");
    }

    /// <summary>
    /// Maps the dialog's buy button to CloseDialog, so pressing it closes the material property
    /// dialog.
    /// </summary>
    private Dictionary<FunctionButton, EventHandler> InitDownDialogBtn()
    {
        Dictionary<FunctionButton, EventHandler> dic = new Dictionary<FunctionButton, EventHandler>();
        dic.Add(FunctionButton.buyBtn, CloseDialog);
        return dic;
    }

    private void CloseDialog(GameObject obj)
    {
        ShowMaterialProperyDialog.getInstance().close();
    }

    /// <summary>
    /// Turns on the table's SpringPanel towards a fixed target, which scrolls the content to that
    /// position. It does nothing if either component is missing.
    /// </summary>
    private void CheckSpringPanel()
    {
        panel = transform.Find("Group/Panel Clip/Table");
        if (panel == null)
        {
            return;
        }

        spring = panel.GetComponent<SpringPanel>();
        if (spring == null)
        {
            return;
        }

        spring.target = new Vector3(0, -91.49002f, -6.1f);
        spring.enabled = true;
    }


    /// <summary>
    /// Scales the reward background to a height of 133 per step. One to three rewards give 1 step;
    /// zero gives 0; above three it is num / 3 + 1. For example, 4 or 5 give 2 (266), and 6 gives 3
    /// (399).
    /// </summary>
    private void Change_BgMid(int num, GameObject award)
    {
        int i = 0;
        if (num <= 3 && num > 0)
        {
            i = 1;
        }
        else if (num / 3 == 0)
        {
            i = num / 3;
        }
        else
        {
            i = num / 3 + 1;
        }

        Transform t_mid = award.transform.parent.Find("bg_mid");

        if (t_mid == null)
        {
            return;
        }

        t_mid.transform.localScale = new Vector3(335.8f, 133 * i, 1f);
        // With rewards present, the background is shown and the award table is flagged to
        // re-layout its new cells; otherwise the background is hidden.
        if (num > 0)
        {
            t_mid.gameObject.SetActive(true);
            award.gameObject.GetComponent<UITable>().repositionNow = true;
        }
        else
            t_mid.gameObject.SetActive(false);
    }

    private static Dictionary<string, int> uj = null;

    /// <summary>
    /// true plays the open-window sound and false the close-window sound. The accept button uses
    /// the open sound.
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
    #endregion
}
