/*
 * Drives an NPC dialogue window from the player's task list. Start gets the task model, opens the
 * local game.db, builds the colour-tag table, registers handler names against this game object
 * with the model, and then requests task data. ReceiveData stores the tasks and calls LoadUI.
 * LoadUI reads the NPC id from FTWindowNPCChart and shows one of three layouts: a task page with
 * accept or commit buttons, a shop panel, or a plain chat panel. Dialogue text is split into pages
 * that ClickNextChart steps through. Buttons are rebound at runtime by method name, and most table
 * helpers select their row by currentnpcid, so GetNPCID must run before them.
 */
using FallenTitan;
using ZalveFen;
using PBMessage;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NPCChartUIEvent : MonoBehaviour
{
    /// <summary>
    /// Every task received from the task model. Start sets it to an empty list, so lookups made
    /// before ReceiveData arrives find nothing rather than failing.
    /// </summary>
    private List<GMTask> listTasks;
    /// <summary>
    /// Maps named colour tags such as "[yellow]" to hex tags such as "[FFFF00]". It stays null
    /// until InitColor runs, and addcolorToString and GetColorByFlag both depend on it.
    /// </summary>
    private Dictionary<string, string> colordict;
    /// <summary>
    /// Pages of the dialogue currently shown. splitChartStringByS splits on '$' and
    /// GetAllChartString splits on '|', and both overwrite this field. showchartIndex points into
    /// it.
    /// </summary>
    private string[] chartcontent;
    /// <summary>
    /// Index of the page on screen. ShowTaskChart resets it to 0, ClickNextChart advances it, and
    /// it may run past the last page.
    /// </summary>
    private int showchartIndex;
    /// <summary>
    /// The NPC this window is showing, copied from FTWindowNPCChart by GetNPCID. The npcid-keyed
    /// table helpers build their query from this field, so it must be set before they are called.
    /// </summary>
    private int currentnpcid;
    /// <summary>
    /// GM id of the task on the task page. ClickAccetpTask and ClickCommitTask send it to the
    /// model.
    /// </summary>
    private long currenttaskid;
    /// <summary>
    /// State of the task on the task page. 0 binds the action button to accept, 1 or 2 binds it to
    /// commit, and any other value leaves the buttons unchanged.
    /// </summary>
    private int currenttaskstatus;
    /// <summary>
    /// The task model, or null when ModelManager has none. In that case Start returns before
    /// registering handlers or requesting data.
    /// </summary>
    private BaseModel model;
    /// <summary>
    /// Set once LoadUI has found a task for this NPC. A later LoadUI that finds no task closes the
    /// window instead of dropping back to the plain chat view.
    /// </summary>
    private bool bDialogClose;
    /// <summary>
    /// Shared easing curve for every fade and slide tween this class creates.
    /// </summary>
    private static readonly AnimationCurve mTweenCurve;

    /// <summary>
    /// Keyframe (0,0) has an out-tangent of 3 and (1,1) is flat, so tweens start fast and settle
    /// gently at the end.
    /// </summary>
    static NPCChartUIEvent()
    {
        AnimationCurve curve = new AnimationCurve(new Keyframe[] { new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f) });
        mTweenCurve = curve;
    }

    /// <summary>
    /// Closes the chart window directly, so unlike CloseWindow it plays no closing sound.
    /// </summary>
    private void AutoLookRoad()
    {
        FTWindowNPCChart chartWindow = base.gameObject.GetComponent<FTWindowNPCChart>();
        if (chartWindow != null)
        {
            chartWindow.CloseWindow();
        }
    }

    /// <summary>
    /// Reads chartflag from type_npc_before_chart for the row matching currentnpcid. A missing row
    /// or column gives -1, which is returned as 0.
    /// </summary>
    private int CheckBeforeChart(int npcid)
    {
        int chartFlag = this.GetIntFieldValueByFieldName("chartflag", "type_npc_before_chart");
        return ((chartFlag != -1) ? chartFlag : 0);
    }

    /// <summary>
    /// Reads npc_type from type_npc for currentnpcid, mapping the -1 "not found" value to 0.
    /// </summary>
    private int CheckNPCFunction(int npcid)
    {
        int npcType = this.GetIntFieldValueByFieldName("npc_type", "type_npc");
        return ((npcType != -1) ? npcType : 0);
    }

    /// <summary>
    /// Sets the normal, hover and pressed sprites to the same name, so the button looks the same in
    /// every state. bSH also switches the animation and the UIButtonMessage, so false leaves a
    /// static, non-clickable picture. The button component itself is toggled only when a child
    /// UISprite exists.
    /// </summary>
    private void ChangeImageButton(string btnpath, string picname, bool bSH)
    {
        Transform button = base.transform.Find(btnpath);
        if (button != null)
        {
            GTUIImageButton imageButton = button.gameObject.GetComponentInChildren<GTUIImageButton>();
            if (imageButton != null)
            {
                imageButton.normalSprite = picname;
                imageButton.hoverSprite = picname;
                imageButton.pressedSprite = picname;
                imageButton.EnableAnim(bSH);
                UISprite sprite = imageButton.GetComponentInChildren<UISprite>();
                if (sprite != null)
                {
                    sprite.spriteName = picname;
                    sprite.MakePixelPerfect();
                    imageButton.enabled = bSH;
                }
                UIButtonMessage message = imageButton.GetComponent<UIButtonMessage>();
                if (message != null)
                {
                    message.enabled = bSH;
                }
            }
        }
    }

    /// <summary>
    /// Sprite names "31" and "33" move the object to x = -93, and "29" and "79" move it to x =
    /// -100. y and z are kept. Activating the parent makes a hidden button visible once its art has
    /// been set.
    /// </summary>
    private void ChangeSprite(string sppath, string spname)
    {
        Transform spriteTransform = base.transform.Find(sppath);
        if (spriteTransform != null)
        {
            if ((spname == "31") || (spname == "33"))
            {
                spriteTransform.localPosition = new Vector3(-93f, spriteTransform.localPosition.y, spriteTransform.localPosition.z);
            }
            if ((spname == "29") || (spname == "79"))
            {
                spriteTransform.localPosition = new Vector3(-100f, spriteTransform.localPosition.y, spriteTransform.localPosition.z);
            }
            UISprite sprite = spriteTransform.gameObject.GetComponent<UISprite>();
            if (sprite != null)
            {
                sprite.spriteName = spname;
                sprite.MakePixelPerfect();
            }
            spriteTransform.parent.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// The action button is bound to this name when the task state is 0. It sends the accept
    /// request with currenttaskid; the outcome comes back through the handlers registered in Start.
    /// </summary>
    private void ClickAccetpTask()
    {
        if (this.model != null)
        {
            this.model.notifyfunction("SendAcceptTask", this.currenttaskid);
        }
        base.StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }

    /// <summary>
    /// Bound to the action button when the task state is 1 or 2. It sends the commit request for
    /// currenttaskid.
    /// </summary>
    private void ClickCommitTask()
    {
        if (this.model != null)
        {
            this.model.notifyfunction("SendCommitTask", this.currenttaskid);
        }
        base.StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }

    /// <summary>
    /// ShowDifferentNpcStore binds this method by name. The shop type comes from type_npcshop for
    /// the current NPC, and -1 is passed on unchanged when no row exists.
    /// </summary>
    private void ClickConsumeStore()
    {
        FTWindowNPCChart chartWindow = base.gameObject.GetComponent<FTWindowNPCChart>();
        if (chartWindow != null)
        {
            int currentnpcid = this.currentnpcid;
            int npcTypeIntable = this.GetNpcTypeIntable(currentnpcid);
            chartWindow.OpenNpcShopUI(currentnpcid, npcTypeIntable);
        }
    }

    /// <summary>
    /// Shows the "function not open" prompt instead of any action.
    /// </summary>
    private void ClickDoubleExp()
    {
        FTWindowNPCChart chartWindow = base.gameObject.GetComponent<FTWindowNPCChart>();
        if (chartWindow != null)
        {
            chartWindow.FuntionNotOpenPromotion();
        }
    }

    /// <summary>
    /// Shows the same "function not open" prompt as ClickDoubleExp.
    /// </summary>
    private void ClickDropTask()
    {
        FTWindowNPCChart chartWindow = base.gameObject.GetComponent<FTWindowNPCChart>();
        if (chartWindow != null)
        {
            chartWindow.FuntionNotOpenPromotion();
        }
    }

    /// <summary>
    /// Same shop-opening flow as ClickConsumeStore: look up the shop type for currentnpcid, then
    /// open the NPC shop UI.
    /// </summary>
    private void ClickInhertPaperStore()
    {
        FTWindowNPCChart chartWindow = base.gameObject.GetComponent<FTWindowNPCChart>();
        if (chartWindow != null)
        {
            int currentnpcid = this.currentnpcid;
            int npcTypeIntable = this.GetNpcTypeIntable(currentnpcid);
            chartWindow.OpenNpcShopUI(currentnpcid, npcTypeIntable);
        }
    }

    /// <summary>
    /// Same shop-opening flow as ClickConsumeStore.
    /// </summary>
    private void ClickJobPaperStore()
    {
        FTWindowNPCChart chartWindow = base.gameObject.GetComponent<FTWindowNPCChart>();
        if (chartWindow != null)
        {
            int currentnpcid = this.currentnpcid;
            int npcTypeIntable = this.GetNpcTypeIntable(currentnpcid);
            chartWindow.OpenNpcShopUI(currentnpcid, npcTypeIntable);
        }
    }

    /// <summary>
    /// Bound by name for NPCs 1105013 and 1106012. The shop type is resolved from type_npcshop, the
    /// same way as in ClickConsumeStore.
    /// </summary>
    private void ClickjewelryStore()
    {
        FTWindowNPCChart chartWindow = base.gameObject.GetComponent<FTWindowNPCChart>();
        if (chartWindow != null)
        {
            int currentnpcid = this.currentnpcid;
            int npcTypeIntable = this.GetNpcTypeIntable(currentnpcid);
            chartWindow.OpenNpcShopUI(currentnpcid, npcTypeIntable);
        }
    }

    /// <summary>
    /// Same shop-opening flow as ClickConsumeStore.
    /// </summary>
    private void ClickMeterialStore()
    {
        FTWindowNPCChart chartWindow = base.gameObject.GetComponent<FTWindowNPCChart>();
        if (chartWindow != null)
        {
            int currentnpcid = this.currentnpcid;
            int npcTypeIntable = this.GetNpcTypeIntable(currentnpcid);
            chartWindow.OpenNpcShopUI(currentnpcid, npcTypeIntable);
        }
    }

    /// <summary>
    /// Opens the smithy window as a sub-window of the current scene and then closes this window.
    /// Nothing happens when there is no current scene.
    /// </summary>
    private void ClickMeterialUpgradeStore()
    {
        FTWindowNPCChart chartWindow = base.gameObject.GetComponent<FTWindowNPCChart>();
        if (chartWindow != null)
        {
            GTScene currentScene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
            if (currentScene != null)
            {
                GTWindowManager.OpenWindow(currentScene, "ui/scene_material_produce/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowSmithy));
                this.CloseWindow();
            }
        }
    }

    /// <summary>
    /// Bound by name for NPCs 1105014 and 1106013, and opens the shop for the type found in
    /// type_npcshop.
    /// </summary>
    private void ClickMegicStore()
    {
        FTWindowNPCChart chartWindow = base.gameObject.GetComponent<FTWindowNPCChart>();
        if (chartWindow != null)
        {
            int currentnpcid = this.currentnpcid;
            int npcTypeIntable = this.GetNpcTypeIntable(currentnpcid);
            chartWindow.OpenNpcShopUI(currentnpcid, npcTypeIntable);
        }
    }

    /// <summary>
    /// Steps to the next dialogue page. With 3 pages, the first two clicks show pages 1 and 2. The
    /// third click sets the index to 3, which fails the bounds check, so the server chat
    /// notification is sent and the accept or commit buttons appear. The index keeps growing, so
    /// each later click sends again. A null chartcontent goes straight to the else branch.
    /// </summary>
    private void ClickNextChart()
    {
        this.showchartIndex++;
        if ((this.chartcontent != null) && (this.showchartIndex < this.chartcontent.Length))
        {
            this.SetLabelContent("Camera/AnchorBottom/Panel/npc-task/HeaderPanel/lb-content", this.addcolorToString(this.chartcontent[this.showchartIndex]));
        }
        else
        {
            this.model.notifyfunction("SendChartWithSever", this.currentnpcid);
            this.ShowBottomButtonByTaskStatus();
        }
        base.StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }

    /// <summary>
    /// Same flow as ClickConsumeStore, but this variant also plays the open-window sound.
    /// </summary>
    private void ClickOpenDefenseStore()
    {
        FTWindowNPCChart chartWindow = base.gameObject.GetComponent<FTWindowNPCChart>();
        if (chartWindow != null)
        {
            int currentnpcid = this.currentnpcid;
            int npcTypeIntable = this.GetNpcTypeIntable(currentnpcid);
            chartWindow.OpenNpcShopUI(currentnpcid, npcTypeIntable);
        }
        base.StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }

    /// <summary>
    /// Same as ClickOpenDefenseStore, including the open-window sound.
    /// </summary>
    private void ClickOpenWeapenStore()
    {
        FTWindowNPCChart chartWindow = base.gameObject.GetComponent<FTWindowNPCChart>();
        if (chartWindow != null)
        {
            int currentnpcid = this.currentnpcid;
            int npcTypeIntable = this.GetNpcTypeIntable(currentnpcid);
            chartWindow.OpenNpcShopUI(currentnpcid, npcTypeIntable);
        }
        base.StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }

    /// <summary>
    /// Opens the relieve-seal view on the chart window rather than the NPC shop UI.
    /// </summary>
    private void ClickShenQiStore()
    {
        FTWindowNPCChart chartWindow = base.gameObject.GetComponent<FTWindowNPCChart>();
        if (chartWindow != null)
        {
            int currentnpcid = this.currentnpcid;
            this.GetNpcTypeIntable(currentnpcid);
            chartWindow.OpenRelieveSeal();
        }
    }

    /// <summary>
    /// Bound by name for NPCs 1105018 and 1106029. It marks the backpack guidance step, tells the
    /// bag model to open in outfit mode, and opens the BAG window with OpenStorage as its callback
    /// so the storage window opens on top. Then it closes this window.
    /// </summary>
    private void ClickStorage()
    {
        FTWindowNPCChart chartWindow = base.gameObject.GetComponent<FTWindowNPCChart>();
        if (chartWindow != null)
        {
            GTScene currentScene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
            if (currentScene != null)
            {
                bag_info_model bagModel = (bag_info_model) ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
                NewGuidanceManage.GetInterface().nofitySetFunctionNumber(SYSTEM_UNLOCK_LIST.NPG_BACKPACK, 0);
                bagModel.notifyfunction("SetIfOpenOutfit", true);
                GTWindowManager.OpenWindow(currentScene, "ui/scene_role_info/BAG", GTWindow.WindowLayer.SubWindow, typeof(FTwindowforopen), new GTWindowManager.OpenWindowCallback(this.OpenStorage));
                this.CloseWindow();
            }
        }
    }

    /// <summary>
    /// Bound by name for NPCs 1106009 and 1105010, using the same shop lookup as ClickConsumeStore.
    /// </summary>
    private void ClickSuiPianStore()
    {
        FTWindowNPCChart chartWindow = base.gameObject.GetComponent<FTWindowNPCChart>();
        if (chartWindow != null)
        {
            int currentnpcid = this.currentnpcid;
            int npcTypeIntable = this.GetNpcTypeIntable(currentnpcid);
            chartWindow.OpenNpcShopUI(currentnpcid, npcTypeIntable);
        }
    }

    /// <summary>
    /// Closes this window first, then opens the VIP machine at Window layer. ShowDifferentNpcStore
    /// opens the same UI at SubWindow layer.
    /// </summary>
    private void ClickTestVipStore()
    {
        this.CloseWindow();
        GTScene currentScene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(currentScene, "ui/scene_vip_machine/ui", GTWindow.WindowLayer.Window, typeof(FTWindowVipMachine));
    }

    /// <summary>
    /// Bound by name for NPCs 1105015 and 1106014, using the same shop lookup as ClickConsumeStore.
    /// </summary>
    private void ClickZhenguanStore()
    {
        FTWindowNPCChart chartWindow = base.gameObject.GetComponent<FTWindowNPCChart>();
        if (chartWindow != null)
        {
            int currentnpcid = this.currentnpcid;
            int npcTypeIntable = this.GetNpcTypeIntable(currentnpcid);
            chartWindow.OpenNpcShopUI(currentnpcid, npcTypeIntable);
        }
    }

    /// <summary>
    /// Asks FTWindowNPCChart to close the window. The close sound plays even when that component is
    /// missing.
    /// </summary>
    private void CloseWindow()
    {
        FTWindowNPCChart chartWindow = base.gameObject.GetComponent<FTWindowNPCChart>();
        if (chartWindow != null)
        {
            chartWindow.CloseWindow();
        }
        base.StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
    }

    /// <summary>
    /// Shows the store TaskGuide marker only when the guide flag at index 0x15 is set and the NPC
    /// store system is unlocked. Otherwise the marker keeps its current state.
    /// </summary>
    private void ConsumableGuide()
    {
        bool guideFlagSet = Guide_Model.guide_num[0x15];
        bool systemOpen = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_NPCSTORE).is_open;
        if (guideFlagSet && systemOpen)
        {
            string objectpath = "Camera/AnchorBottom/Panel/npc-store/TaskGuide";
            Transform guide = base.transform.Find(objectpath);
            if (guide != null)
            {
                guide.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Builds a coloured task line. State 0 gives "kind  name  text" all in yellow, with the text
    /// from promotion key P0001. Any other state gives kind and name in yellow followed by green
    /// text from P0002, for example "[FFFF00]kind  name[-][00FF33]  text[-]". InitColor must have
    /// run, because a missing tag comes back as null and is concatenated as an empty string.
    /// </summary>
    private string AddTaskKindAndStatus(int taskStatus, string taskkind, string taskname)
    {
        if (taskStatus == 0)
        {
            List<string> acceptKeys = new List<string>();
            acceptKeys.Clear();
            acceptKeys.Add("P0001");
            string acceptText = ZalveFen.GTCsvManager.GetCsvManaer().GetFieldNameByKeys("promotion", "content", ref acceptKeys);
            return (this.GetColorByFlag("[yellow]") + taskkind + "  " + taskname + "  " + acceptText + "[-]");
        }
        List<string> commitKeys = new List<string>();
        commitKeys.Clear();
        commitKeys.Add("P0002");
        string commitText = ZalveFen.GTCsvManager.GetCsvManaer().GetFieldNameByKeys("promotion", "content", ref commitKeys);
        return (this.GetColorByFlag("[yellow]") + taskkind + "  " + taskname + "[-]" + this.GetColorByFlag("[green]") + "  " + commitText + "[-]");
    }

    /// <summary>
    /// Replaces every named colour tag with its hex tag and turns "[/]" into the NGUI closing tag
    /// "[-]". For example, "[red]Hi[/]" becomes "[990033]Hi[-]". The keys never overlap, so the
    /// dictionary's enumeration order does not change the result.
    /// </summary>
    private string addcolorToString(string targetString)
    {
        foreach (KeyValuePair<string, string> pair in this.colordict)
        {
            if (targetString.Contains(pair.Key))
            {
                targetString = targetString.Replace(pair.Key, pair.Value);
            }
        }
        targetString = targetString.Replace("[/]", "[-]");
        return targetString;
    }

    /// <summary>
    /// Splits on '|' and also stores the pages in chartcontent. "a|b" gives two pages. A null input
    /// returns null and leaves chartcontent unchanged.
    /// </summary>
    private string[] GetAllChartString(string strCharacter)
    {
        if (strCharacter == null)
        {
            return null;
        }
        char[] separator = new char[] { '|' };
        this.chartcontent = strCharacter.Split(separator);
        return ((this.chartcontent.Length != 0) ? this.chartcontent : null);
    }

    /// <summary>
    /// Uses the same filter as GetTaskByNPCID but collects every match: tasks in state 0 that this
    /// NPC hands out, plus tasks in state 1 or 2 that are handed in to this NPC.
    /// </summary>
    private List<GMTask> GetAllTasksByNPCID(int npcid)
    {
        List<GMTask> tasks = new List<GMTask>();
        foreach (GMTask task in this.listTasks)
        {
            if (((task.m_AcceptNPC == npcid) && (task.m_State == 0)) || ((task.m_CommitNPC == npcid) && ((task.m_State == 1) || (task.m_State == 2))))
            {
                tasks.Add(task);
            }
        }
        return tasks;
    }

    /// <summary>
    /// Every task whose accepting NPC is npcid, in any state, kept in listTasks order.
    /// </summary>
    private List<GMTask> GetAcceptTasksByNPCID(int npcid)
    {
        List<GMTask> tasks = new List<GMTask>();
        foreach (GMTask task in this.listTasks)
        {
            if (task.m_AcceptNPC == npcid)
            {
                tasks.Add(task);
            }
        }
        return tasks;
    }

    /// <summary>
    /// Every task whose commit NPC is npcid, in any state, kept in listTasks order.
    /// </summary>
    private List<GMTask> GetCommitTasksByNPCID(int npcid)
    {
        List<GMTask> tasks = new List<GMTask>();
        foreach (GMTask task in this.listTasks)
        {
            if (task.m_CommitNPC == npcid)
            {
                tasks.Add(task);
            }
        }
        return tasks;
    }

    /// <summary>
    /// Returns the hex tag for a named tag, or null for an unknown name.
    /// </summary>
    private string GetColorByFlag(string flag)
    {
        return (!this.colordict.ContainsKey(flag) ? null : this.colordict[flag]);
    }

    /// <summary>
    /// Queries the row of tablename where npcid equals currentnpcid. Returns null when there is no
    /// row, and otherwise the column value, with string.Empty as the default. The item is closed
    /// only on the path that found a row.
    /// </summary>
    private string GetFieldValueByFieldName(string strFieldName, string tablename)
    {
        string sqlStr = "select * from " + tablename + " where npcid =" + this.currentnpcid + ";";
        localItem item = null;
        bool found = LocalConifg.getInstance().getLocalItem(sqlStr, out item);
        if (!found || ((item == null) || !item.read()))
        {
            return null;
        }
        string value = item.getByColumnName(strFieldName, string.Empty);
        if (item != null)
        {
            item.close();
        }
        return value;
    }

    /// <summary>
    /// Reads four columns from one row of tableName for currentnpcid. All four outputs are null
    /// when no row is found. The name parameters are reused as temporaries before being copied to
    /// the outputs.
    /// </summary>
    private void GetFourFieldByFieldName(string tableName, string firstFieldName, out string firstFieldValue, string secondFieldName, out string secondFiledValue, string thirdFieldName, out string thirdFieldValue, string forthFileName, out string forthFieldValue)
    {
        firstFieldValue = null;
        secondFiledValue = null;
        thirdFieldValue = null;
        forthFieldValue = null;
        string sqlStr = "select * from " + tableName + " where npcid =" + this.currentnpcid + ";";
        localItem item = null;
        bool found = LocalConifg.getInstance().getLocalItem(sqlStr, out item);
        if ((!found || (item == null)) || !item.read())
        {
            firstFieldValue = null;
            secondFiledValue = null;
            thirdFieldValue = null;
            forthFieldValue = null;
        }
        else
        {
            firstFieldName = item.getByColumnName(firstFieldName, string.Empty);
            secondFieldName = item.getByColumnName(secondFieldName, string.Empty);
            thirdFieldName = item.getByColumnName(thirdFieldName, string.Empty);
            forthFileName = item.getByColumnName(forthFileName, string.Empty);
            firstFieldValue = firstFieldName;
            secondFiledValue = secondFieldName;
            thirdFieldValue = thirdFieldName;
            forthFieldValue = forthFileName;
            if (item != null)
            {
                item.close();
            }
        }
    }

    /// <summary>
    /// Maps a task type to a guide type: 1, 4 and 8 give TaskNpc; 2, 3, 5, 6 and 7 give TaskFight;
    /// 9 gives TaskShop; any other value, including 0, falls back to TaskNpc.
    /// </summary>
    private GuideType GetGuideType(int type)
    {
        if ((type == 1) || (type == 4) || (type == 8))
        {
            return GuideType.TaskNpc;
        }
        if ((type == 2) || (type == 3) || (type == 5) || (type == 6) || (type == 7))
        {
            return GuideType.TaskFight;
        }
        if (type == 9)
        {
            return GuideType.TaskShop;
        }
        return GuideType.TaskNpc;
    }

    /// <summary>
    /// Returns "icon/" followed by the object's m_actobject. When the type id is unknown, it
    /// returns a fixed default icon path.
    /// </summary>
    private string GetIconNameByTypeID(uint ntypeid)
    {
        Type_Object typeObject = Local_Type_Object.getInstance().GetObj(ntypeid);
        if (typeObject != null)
        {
            return ("icon/" + typeObject.m_actobject.ToString());
        }
        return "icon/1000010001.png";
    }

    /// <summary>
    /// Integer version of GetFieldValueByFieldName. -1 means either a missing row or a missing
    /// column, because it is also the column default.
    /// </summary>
    private int GetIntFieldValueByFieldName(string strFieldName, string tablename)
    {
        string sqlStr = "select * from " + tablename + " where npcid =" + this.currentnpcid + ";";
        localItem item = null;
        bool found = LocalConifg.getInstance().getLocalItem(sqlStr, out item);
        if (!found || ((item == null) || !item.read()))
        {
            return -1;
        }
        int value = item.getByColumnName(strFieldName, -1);
        if (item != null)
        {
            item.close();
        }
        return value;
    }

    /// <summary>
    /// Must run before any npcid-keyed lookup. If FTWindowNPCChart is absent, currentnpcid keeps
    /// its old value, which starts at 0 and makes LoadUI skip building the view.
    /// </summary>
    public void GetNPCID()
    {
        FTWindowNPCChart chartWindow = base.gameObject.GetComponent<FTWindowNPCChart>();
        if (chartWindow != null)
        {
            this.currentnpcid = chartWindow.GetNPCID();
        }
    }

    /// <summary>
    /// Returns the state of the first task in list order where the NPC is either the accepting or
    /// the committing NPC, whatever that state is. Returns -1 when no task matches.
    /// </summary>
    private int GetNPCTaskStatus(int npcid)
    {
        foreach (GMTask task in this.listTasks)
        {
            if (((int) task.m_AcceptNPC == npcid) || ((int) task.m_CommitNPC == npcid))
            {
                return (int) task.m_State;
            }
        }
        return -1;
    }

    /// <summary>
    /// Unlike the other lookups, this one is keyed by its npcid argument. It returns the shoptype
    /// column from type_npcshop, or -1 when the row or column is missing.
    /// </summary>
    private int GetNpcTypeIntable(int npcid)
    {
        int shopType = -1;
        string sqlStr = "select * from type_npcshop where npcid =" + npcid + ";";
        localItem item = null;
        if (!LocalConifg.getInstance().getLocalItem(sqlStr, out item) || ((item == null) || !item.read()))
        {
            return -1;
        }
        shopType = item.getByColumnName("shoptype", -1);
        if (item != null)
        {
            item.close();
        }
        return shopType;
    }

    /// <summary>
    /// Plain concatenation with no padding: 1105012 becomes "NPC0001105012".
    /// </summary>
    private string GetSTRNPCByINT(int npcid)
    {
        return ("NPC000" + npcid);
    }

    /// <summary>
    /// Returns the first task, in list order, that this NPC can act on now: one it hands out in
    /// state 0, or one handed in to it in state 1 or 2. A task in state 1 whose only link to the
    /// NPC is m_AcceptNPC does not match. A null list returns null.
    /// </summary>
    private GMTask GetTaskByNPCID(int npcid)
    {
        if (this.listTasks == null)
        {
            return null;
        }
        using (List<GMTask>.Enumerator enumerator = this.listTasks.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                GMTask current = enumerator.Current;
                if (((current.m_AcceptNPC == npcid) && (current.m_State == 0)) || ((current.m_CommitNPC == npcid) && ((current.m_State == 1) || (current.m_State == 2))))
                {
                    return current;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Linear search by GM id; returns null when no task matches.
    /// </summary>
    private GMTask GetTaskByTaskGMID(long gmid)
    {
        foreach (GMTask task in this.listTasks)
        {
            if (task.m_GMID == gmid)
            {
                return task;
            }
        }
        return null;
    }

    /// <summary>
    /// Keyed by the task_id text. Single quotes are doubled so the id stays inside the SQL literal,
    /// and a null id is treated as an empty string. Returns null when no row is found.
    /// </summary>
    private string GetTaskFieldValueByFieldName(string strFieldName, string taskID, string tablename)
    {
        string sqlStr = "select * from " + tablename + " where task_id ='" + (taskID ?? string.Empty).Replace("'", "''") + "';";
        localItem item = null;
        bool found = LocalConifg.getInstance().getLocalItem(sqlStr, out item);
        if (!found || ((item == null) || !item.read()))
        {
            return null;
        }
        string value = item.getByColumnName(strFieldName, string.Empty);
        if (item != null)
        {
            item.close();
        }
        return value;
    }

    /// <summary>
    /// Three-column version of GetFourFieldByFieldName. The outputs start as empty strings and
    /// become null when no row is found.
    /// </summary>
    private void GetThreeFieldByFieldName(string tableName, string firstFieldName, out string firstFieldValue, string secondFieldName, out string secondFiledValue, string thirdFieldName, out string thirdFieldValue)
    {
        firstFieldValue = string.Empty;
        secondFiledValue = string.Empty;
        thirdFieldValue = string.Empty;
        string sqlStr = "select * from " + tableName + " where npcid =" + this.currentnpcid + ";";
        localItem item = null;
        bool found = LocalConifg.getInstance().getLocalItem(sqlStr, out item);
        if ((!found || (item == null)) || !item.read())
        {
            firstFieldValue = null;
            secondFiledValue = null;
            thirdFieldValue = null;
        }
        else
        {
            firstFieldName = item.getByColumnName(firstFieldName, string.Empty);
            secondFieldName = item.getByColumnName(secondFieldName, string.Empty);
            thirdFieldName = item.getByColumnName(thirdFieldName, string.Empty);
            firstFieldValue = firstFieldName;
            secondFiledValue = secondFieldName;
            thirdFieldValue = thirdFieldName;
            if (item != null)
            {
                item.close();
            }
        }
    }

    /// <summary>
    /// Two-column version. The outputs become null when no row is found, which SetLabelContent then
    /// treats as "leave the label as it is".
    /// </summary>
    private void GetTwoFieldByFieldName(string tableName, string firstFieldName, out string firstFieldValue, string secondFieldName, out string secondFiledValue)
    {
        firstFieldValue = string.Empty;
        secondFiledValue = string.Empty;
        string sqlStr = "select * from " + tableName + " where npcid =" + this.currentnpcid + ";";
        localItem item = null;
        bool found = LocalConifg.getInstance().getLocalItem(sqlStr, out item);
        if ((!found || (item == null)) || !item.read())
        {
            firstFieldValue = null;
            secondFiledValue = null;
        }
        else
        {
            firstFieldName = item.getByColumnName(firstFieldName, string.Empty);
            secondFieldName = item.getByColumnName(secondFieldName, string.Empty);
            firstFieldValue = firstFieldName;
            secondFiledValue = secondFieldName;
            if (item != null)
            {
                item.close();
            }
        }
    }

    /// <summary>
    /// Builds a fresh dictionary on each call, so calling it again cannot hit a duplicate-key Add.
    /// </summary>
    private void InitColor()
    {
        this.colordict = new Dictionary<string, string>();
        this.colordict.Add("[white]", "[FFFFFF]");
        this.colordict.Add("[yellow]", "[FFFF00]");
        this.colordict.Add("[green]", "[00FF33]");
        this.colordict.Add("[red]", "[990033]");
        this.colordict.Add("[blue]", "[0000CC]");
        this.colordict.Add("[orange]", "[FF6600]");
        this.colordict.Add("[purple]", "[FF33CC]");
    }

    /// <summary>
    /// Registered with the model. It looks only at the first finish object of the given task, and
    /// animates the reward icons into the bag when the bag for that object's kind is not full. Any
    /// missing link in the chain means nothing happens.
    /// </summary>
    private void isPlayVideo(long id)
    {
        GMTask task = TaskModel.m_task_data.GetTaskByGMID(id);
        if (((task != null) && (task.m_FinishObject != null)) && ((task.m_FinishObject.Count != 0) && ((task.m_FinishObject[0] != null) && (task.m_FinishObject[0].m_ObjectTypeID != 0))))
        {
            Type_Object typeObject = Local_Type_Object.getInstance().GetObj(task.m_FinishObject[0].m_ObjectTypeID);
            if ((typeObject != null) && !PlayerBagManager.getInstance().IsFull(typeObject.m_kind))
            {
                this.MoveRecieveGoodsInBag();
            }
        }
    }

    /// <summary>
    /// Opens the local game.db that every table lookup in this class reads, and logs an error if
    /// that fails.
    /// </summary>
    private bool LoadDataFromDB()
    {
        bool opened = LocalConifg.getInstance().open("game.db");
        if (!opened)
        {
            Helper.LogError("open database failed");
        }
        return opened;
    }

    /// <summary>
    /// The NPC id must be read before the server notification, which is sent even when the id is 0.
    /// A task in state 1 still gets the plain NPC view; states 0 and 2 get the task page. When no
    /// task matches, bDialogClose decides between closing the window and showing the chat view.
    /// </summary>
    private void LoadUI()
    {
        this.GetNPCID();
        this.model.notifyfunction("SendChartWithSever", this.currentnpcid);
        if (this.currentnpcid != 0)
        {
            GMTask taskByNPCID = this.GetTaskByNPCID(this.currentnpcid);
            if (taskByNPCID == null)
            {
                if (this.bDialogClose)
                {
                    this.CloseWindow();
                }
                else
                {
                    this.ShowNoTaskChart();
                }
            }
            else
            {
                this.bDialogClose = true;
                if (taskByNPCID.m_State == 1)
                {
                    this.ShowNoTaskChart();
                }
                else
                {
                    this.ShowTaskChart();
                }
            }
        }
    }

    /// <summary>
    /// Checks reward slots btn1 to btn5, the slots that ShowTaskChart fills. Only slots holding an
    /// item with typeid above 0 and having both a Texture and a Count child are animated.
    /// </summary>
    private void MoveRecieveGoodsInBag()
    {
        for (int i = 0; i < 5; i++)
        {
            Transform selectObject = base.transform.Find("Camera/AnchorBottom/Panel/npc-task/BottomPanel/bottom/reward-items/btn" + (i + 1));
            if (selectObject != null)
            {
                ItemGoodsInfo itemGoodsInfo = selectObject.GetComponent<ItemGoodsInfo>();
                if (itemGoodsInfo != null)
                {
                    ItemInfo goodsInfo = itemGoodsInfo.GetGoodsInfo();
                    if ((goodsInfo != null) && (goodsInfo.typeid > 0))
                    {
                        Transform texture = null;
                        Transform txt = null;
                        texture = selectObject.Find("Texture");
                        txt = selectObject.Find("Count");
                        if ((texture != null) && (txt != null))
                        {
                            Utility.MoveToBag(texture, txt, null, 0);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs whenever this component is disabled, including when the window closes. It restores
    /// smooth camera movement and camera state 1, then raises ClickNpcReturn.
    /// </summary>
    private void OnDisable()
    {
        FTCameraControlManage.m_move_type = FTTRigger.Attribute.CameraMoveType.SmoothMove;
        FTCameraControlManage.GetInstance().gotoState(1);
        ClientEvent.singleton().sendEvent(EventId.ClickNpcReturn, null);
    }

    /// <summary>
    /// Static, so it can be used as a tween finish delegate. It hides each panel once its fade-out
    /// completes.
    /// </summary>
    private static void OnPanelOutFinished(UITweener t)
    {
        t.gameObject.SetActive(false);
    }

    /// <summary>
    /// Callback for the BAG window opened in ClickStorage. It opens the storage window in the
    /// character manager's scene, on top of the bag.
    /// </summary>
    private void OpenStorage(GTWindow wind)
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_role_info/Storage", GTWindow.WindowLayer.SubWindow, typeof(FTWindowNPCShop));
    }

    /// <summary>
    /// Fades only on a state change: fade-out runs only if the object is active, and fade-in only
    /// if it is inactive. Any other combination does nothing. An existing TweenAlpha is destroyed
    /// before a new one is added, and alpha is set to the start value so the first frame does not
    /// flash.
    /// </summary>
    private void PanelOutIn(string panelName, bool isIn)
    {
        GameObject panelObject = base.gameObject.transform.Find("Camera/" + panelName).gameObject;
        if (panelObject == null)
        {
            return;
        }
        if (panelObject.activeSelf)
        {
            if (!isIn)
            {
                // The true argument includes inactive children. GetComponentsInChildren also
                // returns a UIPanel on the root itself, so the root can be faded and hidden as
                // well.
                UIPanel[] panels = panelObject.GetComponentsInChildren<UIPanel>(true);
                foreach (UIPanel panel in panels)
                {
                    TweenAlpha tweenAlpha = panel.gameObject.GetComponent<TweenAlpha>();
                    if (tweenAlpha != null)
                    {
                        UnityEngine.Object.Destroy(tweenAlpha);
                    }
                    tweenAlpha = panel.gameObject.AddComponent<TweenAlpha>();
                    tweenAlpha.from = 1f;
                    tweenAlpha.to = 0f;
                    tweenAlpha.duration = 0.5f;
                    tweenAlpha.animationCurve = mTweenCurve;
                    tweenAlpha.onFinished = new UITweener.OnFinished(NPCChartUIEvent.OnPanelOutFinished);
                    panel.alpha = tweenAlpha.from;
                }
            }
        }
        else if (isIn)
        {
            // Each panel is activated before it gets its 0-to-1 fade. These fade-ins have no
            // finish callback.
            UIPanel[] panels = panelObject.GetComponentsInChildren<UIPanel>(true);
            foreach (UIPanel panel in panels)
            {
                panel.gameObject.SetActive(true);
                TweenAlpha tweenAlpha = panel.gameObject.GetComponent<TweenAlpha>();
                if (tweenAlpha != null)
                {
                    UnityEngine.Object.Destroy(tweenAlpha);
                }
                tweenAlpha = panel.gameObject.AddComponent<TweenAlpha>();
                tweenAlpha.from = 0f;
                tweenAlpha.to = 1f;
                tweenAlpha.duration = 0.5f;
                tweenAlpha.animationCurve = mTweenCurve;
                panel.alpha = tweenAlpha.from;
            }
        }
    }

    /// <summary>
    /// Sliding out goes from start to end, and sliding in goes from end to start. For example, with
    /// start (10,0,0), end (50,0,0) and isIn true on an inactive panel, the panel jumps to x = 50
    /// and slides to x = 10 over 0.5 s. An active panel asked to slide in does not move. The
    /// matching fade always follows.
    /// </summary>
    private void PanelOutInMove(string panelName, string obj_name, Vector3 start, Vector3 end, bool isIn)
    {
        Transform panel = base.gameObject.transform.Find("Camera/" + panelName);
        if (panel == null)
        {
            return;
        }
        GameObject panelObject = panel.gameObject;
        if (panelObject.activeSelf)
        {
            if (!isIn)
            {
                TweenPosition tweenPosition = panelObject.GetComponent<TweenPosition>();
                if (tweenPosition != null)
                {
                    UnityEngine.Object.Destroy(tweenPosition);
                }
                tweenPosition = panelObject.AddComponent<TweenPosition>();
                tweenPosition.from = start;
                tweenPosition.to = end;
                tweenPosition.duration = 0.5f;
                tweenPosition.animationCurve = mTweenCurve;
                tweenPosition.transform.localPosition = tweenPosition.from;
            }
        }
        else if (isIn)
        {
            TweenPosition tweenPosition = panelObject.GetComponent<TweenPosition>();
            if (tweenPosition != null)
            {
                UnityEngine.Object.Destroy(tweenPosition);
                Helper.Log(tweenPosition);
            }
            tweenPosition = panelObject.AddComponent<TweenPosition>();
            tweenPosition.from = end;
            tweenPosition.to = start;
            tweenPosition.duration = 0.5f;
            tweenPosition.animationCurve = mTweenCurve;
            tweenPosition.transform.localPosition = tweenPosition.from;
        }
        this.PanelOutIn(panelName, isIn);
    }

    /// <summary>
    /// Same check as ConsumableGuide, but uses guide flag index 14. It shows the same store
    /// TaskGuide marker.
    /// </summary>
    private void PocketPotGuide()
    {
        bool guideFlagSet = Guide_Model.guide_num[14];
        bool systemOpen = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_NPCSTORE).is_open;
        if (guideFlagSet && systemOpen)
        {
            string objectpath = "Camera/AnchorBottom/Panel/npc-store/TaskGuide";
            Transform guide = base.transform.Find(objectpath);
            if (guide != null)
            {
                guide.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Registered with the model. It closes the window whatever result value arrives.
    /// </summary>
    private void ReceiveCommitTaskResoult(uint result)
    {
        GuideType taskNpc = GuideType.TaskNpc;
        if (NewGuidanceManage.GetInterface().is_RunGuide(taskNpc))
        {
        }
        this.CloseWindow();
    }

    /// <summary>
    /// Registered with the model. When the payload is null or has no task list, the previous
    /// listTasks is kept, but LoadUI still runs and refreshes the view from it.
    /// </summary>
    private void ReceiveData(object objTasks)
    {
        if (objTasks != null)
        {
            TaskData data = (TaskData) objTasks;
            if ((data != null) && (data.m_all_task != null))
            {
                this.listTasks = data.m_all_task;
            }
        }
        this.LoadUI();
    }

    /// <summary>
    /// A result byte of 2 is reset to 0 on the object the model passed in, before the window is
    /// closed through FTFunctionClass. A null result does nothing.
    /// </summary>
    private void ReceiveTaskResoult(TaskResult resoult)
    {
        if (resoult != null)
        {
            if (resoult.m_byte == 2)
            {
                resoult.m_byte = 0;
            }
            FTFunctionClass.CloseWindow(base.transform);
        }
    }

    /// <summary>
    /// Click handler for a reward slot. typeid 0 marks an empty slot. Otherwise it shows the item
    /// dialog at the fixed position (55, -110) for the type that ShowTaskChart stored.
    /// </summary>
    private void RecieveGoodsOnclicked(GameObject item)
    {
        ItemGoodsInfo itemGoodsInfo = item.GetComponent<ItemGoodsInfo>();
        if (itemGoodsInfo != null)
        {
            ItemInfo goodsInfo = itemGoodsInfo.GetGoodsInfo();
            if ((goodsInfo != null) && (goodsInfo.typeid != 0))
            {
                Type_Object typeObject = Local_Type_Object.getInstance().GetObj((uint) goodsInfo.typeid);
                UtilityDialogFactory.pos = new Vector3(55f, -110f, 0f);
                UtilityDialogFactory.ShowGoodsDialog(typeObject, 1, null, false);
            }
        }
    }

    /// <summary>
    /// Changes which method the button's UIButtonMessage calls, so one prefab button can serve
    /// several actions. The string must match a method name exactly, which is why the Click
    /// handlers must keep their names.
    /// </summary>
    private void SetButtonFunnctionName(string gameobjectpath, string funcname)
    {
        Transform button = base.transform.Find(gameobjectpath);
        if (button != null)
        {
            GTUIImageButton imageButton = button.gameObject.GetComponentInChildren<GTUIImageButton>();
            if (imageButton != null)
            {
                UIButtonMessage buttonMessage = imageButton.GetComponent<UIButtonMessage>();
                if (buttonMessage != null)
                {
                    buttonMessage.functionName = funcname;
                }
            }
        }
    }

    /// <summary>
    /// A null content leaves the label's previous text in place, so a failed table lookup keeps
    /// whatever was shown before.
    /// </summary>
    private void SetLabelContent(string gamepath, string content)
    {
        Transform labelTransform = base.transform.Find(gamepath);
        if (labelTransform != null)
        {
            UILabel label = labelTransform.gameObject.GetComponent<UILabel>();
            if (((label != null) && (content != null)))
            {
                label.text = content;
            }
        }
    }

    /// <summary>
    /// State 0 sets the action button's art to "19_1" and binds it to accept. States 1 and 2 bind
    /// it to commit without changing the art. The next-page button is shown and the double-exp and
    /// drop buttons are hidden in both cases.
    /// </summary>
    private void ShowBottomButtonByTaskStatus()
    {
        if (this.currenttaskstatus == 0)
        {
            this.ShowHideBottomButton("Camera/AnchorBottom/Panel/npc-task/HeaderPanel/opeerator-next", true);
            this.ShowHideBottomButton("Camera/AnchorBottom/Panel/npc-task/BottomPanel/bottom/operation-double-exp", false);
            this.ShowHideBottomButton("Camera/AnchorBottom/Panel/npc-task/BottomPanel/bottom/operation-drop", false);
            FTFunctionClass.ChangeImageButton(base.transform, "Camera/AnchorBottom/Panel/npc-task/BottomPanel/bottom/operation-do", "19_1");
            this.ShowHideBottomButton("Camera/AnchorBottom/Panel/npc-task/BottomPanel/bottom/operation-do", true);
            this.SetButtonFunnctionName("Camera/AnchorBottom/Panel/npc-task/BottomPanel/bottom/operation-do", "ClickAccetpTask");
        }
        if ((this.currenttaskstatus == 1) || (this.currenttaskstatus == 2))
        {
            this.ShowHideBottomButton("Camera/AnchorBottom/Panel/npc-task/HeaderPanel/opeerator-next", true);
            this.ShowHideBottomButton("Camera/AnchorBottom/Panel/npc-task/BottomPanel/bottom/operation-double-exp", false);
            this.ShowHideBottomButton("Camera/AnchorBottom/Panel/npc-task/BottomPanel/bottom/operation-drop", false);
            this.ShowHideBottomButton("Camera/AnchorBottom/Panel/npc-task/BottomPanel/bottom/operation-do", true);
            this.SetButtonFunnctionName("Camera/AnchorBottom/Panel/npc-task/BottomPanel/bottom/operation-do", "ClickCommitTask");
        }
    }

    /// <summary>
    /// Stops at the first missing object, so the objects already changed stay changed. The labels
    /// are used only when exactly four exist: the third gets the EXP and the fourth the money. For
    /// state 1, the first image button gets the "13-1" art and is rebound to "CommitTask".
    /// </summary>
    private void ShowBottomRewardPanel(int taskstatus)
    {
        Transform acceptPanel = base.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Right/Panel-Task-Accept");
        if (acceptPanel == null)
        {
            return;
        }
        acceptPanel.gameObject.SetActive(true);
        Transform nextButton = base.gameObject.transform.Find("Camera/Panel-Scene-Chart/btn-nextchart");
        if (nextButton == null)
        {
            return;
        }
        nextButton.gameObject.SetActive(false);
        Transform chartPanel = base.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Right/Panel-Chart");
        if (chartPanel == null)
        {
            return;
        }
        chartPanel.gameObject.SetActive(false);
        Transform rewardDetail = base.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Right/Panel-Task-Accept/Panel-reward-detail");
        if (rewardDetail == null)
        {
            return;
        }
        rewardDetail.gameObject.SetActive(false);
        Transform taskPanel = base.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Right/Panel-Task-Accept/npc-task");
        if (taskPanel == null)
        {
            return;
        }
        GMTask task = this.GetTaskByNPCID(this.currentnpcid);
        UILabel[] labels = taskPanel.gameObject.GetComponentsInChildren<UILabel>();
        if (labels.Length == 4)
        {
            labels[2].text = task.m_EXP.ToString();
            labels[3].text = task.m_Money.ToString();
        }
        if (taskstatus == 1)
        {
            GTUIImageButton[] buttons = taskPanel.gameObject.GetComponentsInChildren<GTUIImageButton>();
            if (buttons.Length != 0)
            {
                buttons[0].normalSprite = "13-1";
                buttons[0].hoverSprite = "13-1";
                buttons[0].pressedSprite = "13-1";
                UISprite sprite = buttons[0].gameObject.GetComponentInChildren<UISprite>();
                if (sprite != null)
                {
                    sprite.spriteName = "13-1";
                }
                UIButtonMessage message = buttons[0].GetComponent<UIButtonMessage>();
                if (message != null)
                {
                    message.functionName = "CommitTask";
                }
            }
        }
    }

    /// <summary>
    /// Does nothing when this NPC has no actionable task. Otherwise it shows the selection panel,
    /// hides the next-page button, and puts the NPC's operation text on the job button. The button
    /// is renamed "btnjob" plus the NPC string, for example "btnjobNPC0001105012".
    /// </summary>
    private void ShowBottomTaskPanel()
    {
        GMTask task = this.GetTaskByNPCID(this.currentnpcid);
        if (task == null)
        {
            return;
        }
        Transform selectionPanel = base.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Right/Panel-Task-Selection");
        if (selectionPanel == null)
        {
            return;
        }
        selectionPanel.gameObject.SetActive(true);
        Transform nextButton = base.gameObject.transform.Find("Camera/Panel-Scene-Chart/btn-nextchart");
        if (nextButton == null)
        {
            return;
        }
        nextButton.gameObject.SetActive(false);
        Transform taskPanel = base.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Right/Panel-Task-Selection/npc-task");
        if (taskPanel == null)
        {
            return;
        }
        string operation = this.GetFieldValueByFieldName("operation", "type_npc");
        Transform jobPanel = base.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Right/Panel-Task-Selection/npc-job");
        if (jobPanel == null)
        {
            return;
        }
        UIButton button = jobPanel.gameObject.GetComponentInChildren<UIButton>();
        if (button != null)
        {
            UILabel label = button.GetComponentInChildren<UILabel>();
            if (label != null)
            {
                label.text = operation;
            }
            button.name = "btnjob" + this.GetSTRNPCByINT(this.currentnpcid);
        }
    }

    /// <summary>
    /// Both the weapon and defense buttons must exist, or nothing changes. NPC ids come in pairs
    /// that each select a layout. Layouts that do not hide the defense button leave it as it was,
    /// and ids not listed leave both buttons untouched.
    /// </summary>
    private void ShowDifferentNpcStore()
    {
        Transform weaponButton = base.transform.Find("Camera/AnchorBottom/Panel-Store-btn/btn-weapon");
        if (weaponButton == null)
        {
            return;
        }
        Transform defenseButton = base.transform.Find("Camera/AnchorBottom/Panel-Store-btn/btn-defense");
        if (defenseButton == null)
        {
            return;
        }
        int npcid = this.currentnpcid;
        // This pair opens the VIP machine as a sub-window and closes the chat window, rather than
        // restyling the store buttons.
        if ((npcid == 1105017) || (npcid == 1106028))
        {
            GTScene currentScene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
            GTWindowManager.OpenWindow(currentScene, "ui/scene_vip_machine/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowVipMachine));
            this.CloseWindow();
        }
        else if ((npcid == 1105012) || (npcid == 1106011))
        {
            // Only this layout also checks whether to show the consumable guide marker.
            this.ChangeSprite("Camera/AnchorBottom/Panel-Store-btn/btn-weapon/sp", "42");
            this.ChangeSprite("Camera/AnchorBottom/Panel-Store-btn/btn-weapon/icon", "25");
            this.ShowHideGameobject("Camera/AnchorBottom/Panel-Store-btn/btn-defense", false);
            this.SetButtonFunnctionName("Camera/AnchorBottom/Panel-Store-btn/btn-weapon", "ClickConsumeStore");
            this.ConsumableGuide();
        }
        else if ((npcid == 1105013) || (npcid == 1106012))
        {
            this.ChangeSprite("Camera/AnchorBottom/Panel-Store-btn/btn-weapon/sp", "43");
            this.ChangeSprite("Camera/AnchorBottom/Panel-Store-btn/btn-weapon/icon", "26");
            this.ShowHideGameobject("Camera/AnchorBottom/Panel-Store-btn/btn-defense", false);
            this.SetButtonFunnctionName("Camera/AnchorBottom/Panel-Store-btn/btn-weapon", "ClickjewelryStore");
        }
        else if ((npcid == 1105014) || (npcid == 1106013))
        {
            this.ChangeSprite("Camera/AnchorBottom/Panel-Store-btn/btn-weapon/sp", "46");
            // Icon "29" makes ChangeSprite move the icon to x = -100.
            this.ChangeSprite("Camera/AnchorBottom/Panel-Store-btn/btn-weapon/icon", "29");
            this.SetButtonFunnctionName("Camera/AnchorBottom/Panel-Store-btn/btn-weapon", "ClickMegicStore");
            this.PocketPotGuide();
        }
        else if ((npcid == 1105015) || (npcid == 1106014))
        {
            this.ChangeSprite("Camera/AnchorBottom/Panel-Store-btn/btn-weapon/sp", "35");
            this.ChangeSprite("Camera/AnchorBottom/Panel-Store-btn/btn-weapon/icon", "34");
            this.ShowHideGameobject("Camera/AnchorBottom/Panel-Store-btn/btn-defense", false);
            this.SetButtonFunnctionName("Camera/AnchorBottom/Panel-Store-btn/btn-weapon", "ClickZhenguanStore");
        }
        else if ((npcid == 1106009) || (npcid == 1105010))
        {
            this.ChangeSprite("Camera/AnchorBottom/Panel-Store-btn/btn-weapon/sp", "50");
            this.ChangeSprite("Camera/AnchorBottom/Panel-Store-btn/btn-weapon/icon", "30");
            this.SetButtonFunnctionName("Camera/AnchorBottom/Panel-Store-btn/btn-weapon", "ClickSuiPianStore");
        }
        else if ((npcid == 1105018) || (npcid == 1106029))
        {
            this.ChangeSprite("Camera/AnchorBottom/Panel-Store-btn/btn-weapon/sp", "53");
            // Icon "79" also makes ChangeSprite move the icon to x = -100.
            this.ChangeSprite("Camera/AnchorBottom/Panel-Store-btn/btn-weapon/icon", "79");
            this.SetButtonFunnctionName("Camera/AnchorBottom/Panel-Store-btn/btn-weapon", "ClickStorage");
        }
    }

    /// <summary>
    /// Shows or hides the object at btnpath; a path that does not resolve is ignored.
    /// </summary>
    private void ShowHideBottomButton(string btnpath, bool bSH)
    {
        Transform button = base.transform.Find(btnpath);
        if (button != null)
        {
            button.gameObject.SetActive(bSH);
        }
    }

    /// <summary>
    /// Same as ShowHideBottomButton, used for panels and non-button objects.
    /// </summary>
    private void ShowHideGameobject(string objectpath, bool bSH)
    {
        Transform target = base.transform.Find(objectpath);
        if (target != null)
        {
            target.gameObject.SetActive(bSH);
        }
    }

    /// <summary>
    /// Switches from the right-hand panel to the left-hand panel and shows the current page there,
    /// under the local player's name. chartcontent must already be set, because its Length is read.
    /// Each missing object stops the method partway through.
    /// </summary>
    private void ShowLeftChart()
    {
        Transform rightPanel = base.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Right");
        if (rightPanel == null)
        {
            return;
        }
        rightPanel.gameObject.SetActive(false);
        Transform leftPanel = base.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Left");
        if (leftPanel == null)
        {
            return;
        }
        leftPanel.gameObject.SetActive(true);
        Transform chartPanel = base.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Left/Panel-Chart-Left");
        if (chartPanel == null)
        {
            return;
        }
        UILabel chartLabel = chartPanel.gameObject.GetComponentInChildren<UILabel>();
        if (chartLabel == null)
        {
            return;
        }
        // Pages past the end leave the label's previous text in place.
        if ((this.showchartIndex < this.chartcontent.Length) && (this.chartcontent.Length > 0))
        {
            chartLabel.text = "  " + this.addcolorToString(this.chartcontent[this.showchartIndex]);
        }
        Transform namePanel = base.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Left/Panel-Name-Left");
        if (namePanel == null)
        {
            return;
        }
        UILabel nameLabel = namePanel.gameObject.GetComponentInChildren<UILabel>();
        if (nameLabel == null)
        {
            return;
        }
        nameLabel.text = FTPlayerLocal.roleInfo.m_Name;
    }

    /// <summary>
    /// An npc_type of 1 gives the store layout with the store buttons. Any other value, including
    /// -1 for a missing row, gives the plain chat layout. Both layouts slide the bottom panel in
    /// and fill the header from the npcname and npc_chart columns. If the icon lookup fails, the
    /// path becomes just "icon/".
    /// </summary>
    private void ShowNoTaskChart()
    {
        int npcType = this.GetIntFieldValueByFieldName("npc_type", "type_npc");
        string picname = this.GetFieldValueByFieldName("npcicon", "type_npc");
        this.PanelOutInMove("AnchorBottom/Panel", "Panel", new Vector3(10f, 0f, 0f), new Vector3(50f, 0f, 0f), true);
        if (npcType == 1)
        {
            base.StartCoroutine(this.LoadTexture("Camera/AnchorBottom/Panel/npc-store/header/Texture", "icon/" + picname));
            this.ShowHideGameobject("Camera/AnchorBottom/Panel/npc-task", false);
            this.ShowHideGameobject("Camera/AnchorBottom/Panel/npc-chart", false);
            this.ShowHideGameobject("Camera/AnchorBottom/Panel/npc-store/header/lb-task-name", false);
            this.ShowHideGameobject("Camera/AnchorBottom/Panel/npc-store", true);
            this.ShowHideGameobject("Camera/AnchorBottom/Panel-Store-btn", true);
            string content = null;
            string strFieldName = null;
            this.GetTwoFieldByFieldName("type_npc", "npcname", out strFieldName, "npc_chart", out content);
            this.SetLabelContent("Camera/AnchorBottom/Panel/npc-store/header/header-name", strFieldName);
            this.SetLabelContent("Camera/AnchorBottom/Panel/npc-store/header/lb-content", content);
            // Runs after the labels are filled, because the VIP pair closes the window straight
            // away.
            this.ShowDifferentNpcStore();
        }
        else
        {
            base.StartCoroutine(this.LoadTexture("Camera/AnchorBottom/Panel/npc-chart/header/Texture", "icon/" + picname));
            this.ShowHideGameobject("Camera/AnchorBottom/Panel/npc-task", false);
            this.ShowHideGameobject("Camera/AnchorBottom/Panel/npc-store", false);
            this.ShowHideGameobject("Camera/AnchorBottom/Panel/npc-store/header/lb-task-name", false);
            this.ShowHideGameobject("Camera/AnchorBottom/Panel/npc-chart", true);
            this.ShowHideGameobject("Camera/AnchorBottom/Panel-Store-btn", false);
            string afterfirstnpcchart = null;
            string afterfirstnpcname = null;
            this.GetTwoFieldByFieldName("type_npc", "npcname", out afterfirstnpcname, "npc_chart", out afterfirstnpcchart);
            this.SetLabelContent("Camera/AnchorBottom/Panel/npc-chart/header/header-name", afterfirstnpcname);
            this.SetLabelContent("Camera/AnchorBottom/Panel/npc-chart/header/lb-content", afterfirstnpcchart);
        }
    }

    /// <summary>
    /// The mirror of ShowLeftChart. The name comes from the NPC's type_npc row, and a missing name
    /// leaves the label as it was.
    /// </summary>
    private void ShowRightChart()
    {
        Transform rightPanel = base.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Right");
        if (rightPanel == null)
        {
            return;
        }
        rightPanel.gameObject.SetActive(true);
        Transform leftPanel = base.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Left");
        if (leftPanel == null)
        {
            return;
        }
        leftPanel.gameObject.SetActive(false);
        Transform chartPanel = base.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Right/Panel-Chart");
        if (chartPanel == null)
        {
            return;
        }
        UILabel chartLabel = chartPanel.gameObject.GetComponentInChildren<UILabel>();
        if (chartLabel == null)
        {
            return;
        }
        if ((this.showchartIndex < this.chartcontent.Length) && (this.chartcontent.Length > 0))
        {
            chartLabel.text = "  " + this.addcolorToString(this.chartcontent[this.showchartIndex]);
        }
        // Looked up before the name object is found, so this query runs even when the method stops
        // at the next check.
        string npcname = this.GetFieldValueByFieldName("npcname", "type_npc");
        Transform namePanel = base.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Right/Panel-Name");
        if (namePanel == null)
        {
            return;
        }
        UILabel nameLabel = namePanel.gameObject.GetComponentInChildren<UILabel>();
        if ((nameLabel == null) || (npcname == null))
        {
            return;
        }
        nameLabel.text = npcname;
    }

    private void ShowTaskChart()
    {
        this.PanelOutInMove("Panel", "Panel", new Vector3(10f, 0f, 0f), new Vector3(50f, 0f, 0f), true);
        this.ShowHideGameobject("Camera/AnchorBottom/Panel/npc-task", true);
        this.ShowHideGameobject("Camera/AnchorBottom/Panel/npc-chart", false);
        this.ShowHideGameobject("Camera/AnchorBottom/Panel/npc-store", false);
        this.ShowHideGameobject("Camera/Panel-Store-btn", false);
        this.ShowHideBottomButton("Camera/AnchorBottom/Panel/npc-task/BottomPanel/BottomPanel/bottom/operation-double-exp", false);
        this.ShowHideBottomButton("Camera/AnchorBottom/Panel/npc-task/BottomPanel/bottom/operation-drop", false);
        this.ShowHideBottomButton("Camera/AnchorBottom/Panel/npc-task/BottomPanel/bottom/operation-do", false);
        this.ShowHideGameobject("CameraCamera/Panel/npc-store/header/lb-task-name", true);
        string picname = this.GetFieldValueByFieldName("npcicon", "type_npc");
        base.StartCoroutine(this.LoadTexture("Camera/AnchorBottom/Panel/npc-task/header/Texture", "icon/" + picname));
        // Both lists are built before the fallbacks below so the fallback order can be chosen.
        List<GMTask> acceptTasksByNPCID = this.GetAcceptTasksByNPCID(this.currentnpcid);
        List<GMTask> commitTasksByNPCID = this.GetCommitTasksByNPCID(this.currentnpcid);
        GMTask task = this.GetTaskByNPCID(this.currentnpcid);
        // The task this npc can act on comes first. Only without one does a task to hand in here
        // take priority over one to accept here. Neither list is filtered by state, so index 0 is
        // simply the earliest entry in listTasks.
        if ((task == null) && (commitTasksByNPCID.Count > 0))
        {
            task = commitTasksByNPCID[0];
        }
        if ((task == null) && (commitTasksByNPCID.Count == 0) && (acceptTasksByNPCID.Count != 0))
        {
            task = acceptTasksByNPCID[0];
        }
        if (task != null)
        {
            string firstFieldValue = null;
            string secondFiledValue = null;
            string txt = null;
            string batlechart = null;
            this.GetFourFieldByFieldName("type_npc", "npcname", out secondFiledValue, "functin_desc", out txt, "operation", out firstFieldValue, "npc_chart", out batlechart);
            this.SetLabelContent("Camera/AnchorBottom/Panel/npc-task/header/header-name", secondFiledValue);
            // State and GM id are stored here because ClickNextChart and the accept and commit
            // handlers read them later.
            this.currenttaskstatus = (int) task.m_State;
            this.currenttaskid = task.m_GMID;
            // States 0 and 2 page through the accept text, and state 1 pages through the task
            // text. Any other state, or a null text, leaves chartcontent with its previous pages.
            if (0 == this.currenttaskstatus)
            {
                this.splitChartStringByS(task.m_AcceptTaskDescribe);
            }
            else if (1 == this.currenttaskstatus)
            {
                this.splitChartStringByS(task.m_TaskDescribe);
            }
            else if (2 == this.currenttaskstatus)
            {
                this.splitChartStringByS(task.m_AcceptTaskDescribe);
            }
            this.SetLabelContent("Camera/AnchorBottom/Panel/npc-task/HeaderPanel/lb-task-name", task.m_Name);
            // Split always returns at least one element for a non-null string, so page 0 exists
            // whenever chartcontent is set.
            if (this.chartcontent != null)
            {
                this.showchartIndex = 0;
                this.SetLabelContent("Camera/AnchorBottom/Panel/npc-task/HeaderPanel/lb-content", this.addcolorToString(this.chartcontent[this.showchartIndex]));
            }
            this.ShowBottomButtonByTaskStatus();
            this.SetLabelContent("Camera/AnchorBottom/Panel/npc-task/BottomPanel/bottom/reward-exp/lb-exp", task.m_EXP.ToString());
            this.SetLabelContent("Camera/AnchorBottom/Panel/npc-task/BottomPanel/bottom/reward-money/lb-money", task.m_Money.ToString());
            // Reward i goes into slot btn(i+1). A type missing from Local_Type_Object skips that
            // slot and leaves it as it was, and so does a slot whose texture path does not
            // resolve.
            for (int i = 0; i < task.m_FinishObject.Count; i++)
            {
                Type_Object typeObject = Local_Type_Object.getInstance().GetObj(task.m_FinishObject[i].m_ObjectTypeID);
                if (typeObject == null)
                {
                    continue;
                }
                string iconName = typeObject.m_objecticon;
                uint repeat = task.m_FinishObject[i].m_ObjectRepeat;
                Transform textureTransform = FTFunctionClass.ChangeTexture(base.transform, "Camera/AnchorBottom/Panel/npc-task/BottomPanel/bottom/reward-items/btn" + (i + 1) + "/Texture", iconName);
                if (textureTransform == null)
                {
                    continue;
                }
                UITexture texture = textureTransform.GetComponent<UITexture>();
                if (texture != null)
                {
                    texture.shader = Shader.Find("Unlit/Transparent Colored");
                }
                Transform countTransform = textureTransform.parent.Find("Count");
                if (countTransform != null)
                {
                    UILabel countLabel = countTransform.GetComponent<UILabel>();
                    // A quantity of 1 shows no number, so the label keeps its prefab text.
                    if ((countLabel != null) && (repeat > 1))
                    {
                        countLabel.text = repeat.ToString();
                    }
                }
                Transform colorTransform = textureTransform.parent.Find("color");
                if (colorTransform != null)
                {
                    UISprite colorSprite = colorTransform.GetComponent<UISprite>();
                    if (colorSprite != null)
                    {
                        // The frame sprite is named from the item colour, for example "kuang-3",
                        // scaled to 57 and then hidden.
                        colorSprite.spriteName = "kuang-" + typeObject.m_color.ToString();
                        colorTransform.localScale = new Vector3(57f, 57f, 1f);
                        colorTransform.gameObject.SetActive(false);
                    }
                }
                ItemGoodsInfo goodsInfo = textureTransform.parent.GetComponent<ItemGoodsInfo>();
                if (goodsInfo != null)
                {
                    // Only typeid matters here. RecieveGoodsOnclicked and MoveRecieveGoodsInBag
                    // read it back, and 0 means an empty slot.
                    ItemInfo info = new ItemInfo();
                    info.typeid = (int) typeObject.m_id;
                    info.gimd = 0L;
                    info.packid = 0;
                    goodsInfo.SetGoodsInfo(info);
                }
                textureTransform.parent.gameObject.SetActive(true);
            }
            GuideType taskNpc = GuideType.TaskNpc;
            // Moves a running task-NPC guide on to step 2 once a task page has been shown.
            if (NewGuidanceManage.GetInterface().is_RunGuide(taskNpc))
            {
                NewGuidanceManage.GetInterface().task_step = 2;
            }
        }
    }

    /// <summary>
    /// The texture is assigned before the first yield, so it is set in the same frame as
    /// StartCoroutine. A missing transform or pak manager ends the coroutine without loading
    /// anything.
    /// </summary>
    private IEnumerator LoadTexture(string texturepath, string iconpath)
    {
        Transform transTexture = base.transform.Find(texturepath);
        if (transTexture == null)
        {
            yield return 0;
            yield break;
        }
        UITexture texture = transTexture.gameObject.GetComponent<UITexture>();
        if (texture != null)
        {
            if (PakFileManager.getInstance() == null)
            {
                yield return 0;
                yield break;
            }
            texture.mainTexture = PakFileManager.getInstance().getTextureFromPak(iconpath);
            texture.MakePixelPerfect();
        }
        yield return 0;
    }

    /// <summary>
    /// Reads task_status for task ids "10004", "10005" and "10006" from type_task_status_type. Each
    /// output is null when its row is missing.
    /// </summary>
    private void TaskStatus(out string strMainTask, out string strOhterTask, out string strjinyingtask)
    {
        strMainTask = string.Empty;
        strOhterTask = string.Empty;
        strjinyingtask = string.Empty;
        strMainTask = this.GetTaskFieldValueByFieldName("task_status", "10004", "type_task_status_type");
        strOhterTask = this.GetTaskFieldValueByFieldName("task_status", "10005", "type_task_status_type");
        strjinyingtask = this.GetTaskFieldValueByFieldName("task_status", "10006", "type_task_status_type");
    }

    /// <summary>
    /// Splits dialogue into pages on '$': "Hi$Bye" gives two pages. A null input returns null and
    /// keeps the previous pages.
    /// </summary>
    private string[] splitChartStringByS(string strCharacter)
    {
        if (strCharacter == null)
        {
            return null;
        }
        char[] separator = new char[] { '$' };
        this.chartcontent = strCharacter.Split(separator);
        return ((this.chartcontent.Length != 0) ? this.chartcontent : null);
    }

    /// <summary>
    /// Registered with the model. It closes the window for any result.
    /// </summary>
    private void updateAcceptTask(int result)
    {
        this.CloseWindow();
    }

    /// <summary>
    /// Order matters. The database and colour table must be ready before any handler runs, and the
    /// handlers are registered before the SendData request, so they are in place when the model
    /// answers.
    /// </summary>
    void Start()
    {
        this.listTasks = new List<GMTask>();
        bool hasTaskModel = ModelManager.GetModelManager().CheckModelByName(Model_Type.Model_Task);
        if (hasTaskModel)
        {
            this.model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Task);
        }
        if (this.model == null)
        {
            return;
        }
        this.LoadDataFromDB();
        this.InitColor();
        this.model.RegisterViewObject("ReceiveData", base.gameObject);
        this.model.RegisterViewObject("updateAcceptTask", base.gameObject);
        this.model.RegisterViewObject("ReceiveTaskResoult", base.gameObject);
        this.model.RegisterViewObject("ReceiveCommitTaskResoult", base.gameObject);
        this.model.RegisterViewObject("isPlayVideo", base.gameObject);
        this.model.notifyfunction("SendData", null);
    }

    void Update()
    {
    }
}
