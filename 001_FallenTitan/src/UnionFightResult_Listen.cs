/*
 * Shows the end-of-union-fight results panel and then returns the player automatically after a
 * one-minute countdown. Start caches the panel's widgets, registers this object with the union
 * model and sends the result request. The model's reply arrives in returnGangFightResult, which
 * builds one row per team member from a hidden template, fills the title, duration and headcount
 * labels, and starts the countdown. Update ticks the countdown once per second, and when it
 * reaches zero ExitFight either closes the window or sends the character back to the city.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;

public class UnionFightResult_Listen : MonoBehaviour
{
    //controller.
    private BaseModel model;
    private GameObject template_obj;
    //time
    private float now_time;
    /// <summary>
    /// Seconds left before the automatic exit. Each tick lowers it by one and the label shows "00:"
    /// followed by the number, so 59 appears as "00:59".
    /// </summary>
    private int end_time = 60;
    /// <summary>
    /// Becomes true only once the result has been shown, so the countdown does not run while the
    /// panel waits for the server.
    /// </summary>
    private bool star_end;
    private UILabel exit_label;

    void Start()
    {
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union);
        // Without the union model no result can be requested, so the panel stays as it is and
        // never starts its countdown.
        if (model == null)
        {
            Helper.LogError("UnionFightResult_Listen.cs model is null...");
            return;
        }

        exit_label = transform.Find("exit_time/Label").GetComponent<UILabel>();

        template_obj = transform.Find("combat_gains/table/template").gameObject;
        // The template row stays hidden and only serves as the source for clones, so it never
        // shows as an extra empty row.
        template_obj.SetActive(false);
        // The registration key matches the handler name returnGangFightResult, and it is set
        // before the request goes out.
        model.RegisterViewObject("returnGangFightResult", this.gameObject);
        
        //request fight result.
        model.notifyfunction("requestGangFightResult",null);
    }

    void Update()
    {
        if (star_end)
        {
            // Now_time is reset on each tick, so each decrement comes at least one second after
            // the one before.
            if (Time.time - now_time >= 1f)
            {
                end_time--;
                exit_label.text = "00:" + end_time.ToString();
                now_time = Time.time;
                if (end_time <= 0)
                {
                    star_end = false;
                    ExitFight();
                }
            }
        }
    }

    void returnGangFightResult(global::PBMessage.GM_GangFightResult gangFight_result)
    {
        if (gangFight_result == null)
            return;
        // Empty member entries are skipped but still use up their index, so a gap of one row is
        // left at their position.
        for (int i = 0; i < gangFight_result.ourteam.Count;i++ )
        {
            PBMessage.GM_GangFightResultMember gangFightMember = gangFight_result.ourteam[i];
            if (gangFightMember == null)
                continue;
            GameObject item_obj = MonoBehaviour.Instantiate(template_obj) as GameObject;
            item_obj.SetActive(true);
            item_obj.name = i.ToString();
            item_obj.transform.parent = template_obj.transform.parent;
            item_obj.transform.localScale = Vector3.one;
            // Rows are stacked 43 units apart going down, so row 0 sits at y 0 and row 2 at y -86
            // under the template's parent.
            item_obj.transform.localPosition = i * Vector3.down * 43;

            UILabel name_label = item_obj.transform.Find("name").GetComponent<UILabel>();
            UILabel kill_label = item_obj.transform.Find("kill").GetComponent<UILabel>();
            UILabel die_label = item_obj.transform.Find("death").GetComponent<UILabel>();
            UILabel score_label = item_obj.transform.Find("honor").GetComponent<UILabel>();
            UILabel gongx_label = item_obj.transform.Find("gongx").GetComponent<UILabel>();

            name_label.text = gangFightMember.name;
            kill_label.text = gangFightMember.kill.ToString();
            die_label.text = gangFightMember.die.ToString();
            score_label.text = gangFightMember.honor.ToString();
            gongx_label.text = gangFightMember.persent.ToString();
        }

        // A result of 0 selects sprite "33" and any other value selects "34".
        string title = gangFight_result.result == 0 ? "33" : "34";
        UISprite title_sprite = transform.Find("Title/name").GetComponent<UISprite>();
        title_sprite.spriteName = title;

        UILabel fight_lable = transform.Find("used_time/Label").GetComponent<UILabel>();
        fight_lable.text = getTimeSecond(gangFight_result.usetime);

        UILabel person_label = transform.Find("fight_hero/Label").GetComponent<UILabel>();
        string unit = Localization.Localize("union player");
        string load = string.Empty;
        // NGUI colour markup shows our side's name in [ff0000] and the other side's name in
        // [00B7FF]; "[-]" ends each colour before the headcount and its localized unit.
        load = "[ff0000]" + gangFight_result.ourname + "[-]" + gangFight_result.ourpeople + unit + "/";
        load += "[00B7FF]" + gangFight_result.othername + "[-]" + gangFight_result.otherpeople + unit;
        person_label.text = load;
        // The countdown starts from the moment the result is filled in.
        now_time = Time.time;
        star_end = true;
    }

    void ExitFight()
    {
        FTCameraControlManage.GetInstance().getState(1);
        FTCameraControlManage.GetInstance().SetCameraVisibleLayer(false);
        // With no battle object alive, the result window is closed directly. Otherwise the
        // character manager handles the return to the city.
        if (BattleBase.singleton() == null)
        {
            GTWindow scene = NGUITools.FindInParents<FTWindowsUnionFightResult>(gameObject);
            GTWindowManager.CloseWindow(ref scene);
        }
        else
        {
            FTCharacterManager.GetManager().ReturnCity(true);
        }
    }

    string getTimeSecond(int second)
    {
        // Converts seconds to "mm:ss" and drops whole hours: 125 gives "02:05", and 3725 also
        // gives "02:05".
        int m = (second % 3600) / 60;
        second = second % 60;
        string m_str = m.ToString();
        if (m < 10)
            m_str = "0" + m.ToString();
        string s = second.ToString();
        if (second < 10)
            s = "0" + second.ToString();
        return m_str + ":" + s;
    }
}
