/*
 * Switches the union screen between four tab panels: Index, Fight, Skills and Union_log. Start
 * shows the panel picked by ui_state, refreshes it and checks the matching checkbox under Kind.
 * Later tab clicks go to ClickDisplay, which hides all four panels, then shows and refreshes the
 * clicked one. obj_name remembers the current tab, so a repeated click is ignored.
 */
using System;
using UnityEngine;
using PBMessage;
using FallenTitan;
using ZalveFen;

public class Function_Button : MonoBehaviour
{
    GameObject index_obj;
    GameObject skills_obj;
    GameObject log_obj;
    GameObject fight_obj;
    private BaseModel union_model;
    private Union_Listen union_listen;
    private UnionLog_Listen log_listen;
    private Union_Fight union_fight;
    /// <summary>
    /// Read only in Start: 0 Index, 1 Fight, 2 Skills, 3 Union_log. Any other value shows no panel
    /// and unchecks every checkbox, while obj_name stays index_btn, so a later click on index_btn
    /// is ignored.
    /// </summary>
    public int ui_state = 0;

    //0、index_btn，1、fight_btn，2、skill_btn，3、log_btn
    private string obj_name = "index_btn";

    // Use this for initialization
    void Start()
    {
        NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_GUILD);
        NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_GUILDFIGHT);
        union_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union);
        // Without the union model, Start stops before any panel field is set.
        if (union_model == null)
        {
            return;
        }
        index_obj = transform.Find("Index").gameObject;
        skills_obj = transform.Find("Skills").gameObject;
        log_obj = transform.Find("Union_log").gameObject;
        fight_obj = transform.Find("Fight").gameObject;

        // Only the chosen panel is activated here; the other three keep whatever active state they
        // already have.
        if (ui_state == 0)
        {
            index_obj.SetActive(true);
            union_listen = transform.Find("Index").GetComponent<Union_Listen>();
        }
        else if (ui_state == 1)
        {
            fight_obj.SetActive(true);
            union_fight = fight_obj.GetComponent<Union_Fight>();
            union_fight.requestGangFightInfo();
        }
        else if (ui_state == 2)
        { 
            skills_obj.SetActive(true); 
        }
        else if (ui_state == 3)
        {
            log_obj.SetActive(true);
            log_listen = transform.Find("Union_log").GetComponent<UnionLog_Listen>();

            log_listen.UpdateUnionLog();
        }
        // Checks the box named for ui_state and records its name in obj_name; every other box is
        // unchecked.
        UICheckbox[] checks = transform.Find("Kind").GetComponentsInChildren<UICheckbox>();
        foreach (UICheckbox check in checks)
        {
            if (check.name.Equals("index_btn") && ui_state == 0)
            {
                check.isChecked = true;
                obj_name = "index_btn";
            }
            else if (check.name.Equals("fight_btn") && ui_state == 1)
            {
                check.isChecked = true;
                obj_name = "fight_btn";
            }
            else if (check.name.Equals("skill_btn") && ui_state == 2)
            {
                check.isChecked = true;
                obj_name = "skill_btn";
            }
            else if (check.name.Equals("log_btn") && ui_state == 3)
            {
                check.isChecked = true;
                obj_name = "log_btn";
            }
            else
            {
                check.isChecked = false;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
    private void ClickHelper()
    {
        PlayAudio(true);
		HelpManager.GetInstance().OpenHelpWindow(Help_Layer.Union_system,GTWindow.WindowLayer.Dialog);
    }
    private void PlayAudio(bool isOpen)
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
    /// The name of btn_obj selects the tab. Leaving the Fight tab first hides its inner panels
    /// through HiddenAllPanel. Components are fetched the first time their tab opens, since Start
    /// fetches only the one for its own tab. Skills gets no refresh call. A name matching no tab
    /// leaves all four panels hidden and still becomes the current tab.
    /// </summary>
    void ClickDisplay(UnityEngine.GameObject btn_obj)
    {
        if (obj_name.Equals(btn_obj.name))
        {
            return;
        }
        PlayAudio(true);
        if (obj_name == "fight_btn" && union_fight != null)
        {
            union_fight.HiddenAllPanel();
        }
        index_obj.SetActive(false);
        skills_obj.SetActive(false);
        log_obj.SetActive(false);
        fight_obj.SetActive(false);
        if (btn_obj.name.Equals("index_btn"))
        {
            index_obj.SetActive(true);
            if (union_listen == null)
            {
                union_listen = transform.Find("Index").GetComponent<Union_Listen>();
            }
            union_listen.updatePlayer();
        }
        else if (btn_obj.name.Equals("skill_btn"))
        {
            skills_obj.SetActive(true);
        }
        else if (btn_obj.name.Equals("log_btn"))
        {
            log_obj.SetActive(true);
            if (log_listen == null)
            {
                log_listen = transform.Find("Union_log").GetComponent<UnionLog_Listen>();
            }
            log_listen.UpdateUnionLog();
        }
        else if (btn_obj.name.Equals("fight_btn"))
        {
            fight_obj.SetActive(true);
            if (union_fight == null)
            {
                union_fight = fight_obj.GetComponent<Union_Fight>();
            }
            union_fight.requestGangFightInfo();
        }
        obj_name = btn_obj.name;
    }

}
