/*
 * Shows union skills as rows copied from a template, plus a detail panel for upgrading one skill.
 * Start registers updateUnionSkill and upgradeUnionSkillPromotion with the union model and
 * requests the skill list. Skill names, icons, descriptions and costs are read from the local
 * game.db by skill id and level. A skill button, named "level_id", opens the panel through
 * ClickAddSkill, which gives the upgrade button a UnionButton holding the skill id.
 * ClickUpSKillGrade sends the upgrade request, and the reply updates the row and the panel through
 * FindSkill and updateSkillPanel. Any key press outside the panel's frame closes it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PBMessage;

public class UnionSkill_Listen : MonoBehaviour {
	BaseModel model;
	GameObject template_obj;
	/// <summary>
	/// The player's level is read once in Start and drives the "Add" level-up marker.
	/// </summary>
	int player_lv;
	List<GameObject> skill_list;
	GameObject skill_panel;
    /// <summary>
    /// Cost text last written to the panel; the upgrade success prompt reuses it.
    /// </summary>
    private string cost_gold = string.Empty;

    void Start()
    {
		skill_list = new List<GameObject>();
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union);
        model.RegisterViewObject("updateUnionSkill", gameObject);
        model.RegisterViewObject("upgradeUnionSkillPromotion", gameObject);
        model.notifyfunction("SendRequestUnionSkill", null);
        skill_panel = transform.Find("Skill_panel").gameObject;
        template_obj = transform.Find("Panel/Table/template").gameObject;
        if (template_obj == null)
        {
            return;
        }
        template_obj.SetActive(false);
        player_lv = FallenTitan.FTPlayerLocal.roleInfo.m_Level;
    }

    void Update()
    {
        // Any key or mouse press while the panel is open runs the hit test.
        if (Input.anyKeyDown)
        {
            if (skill_panel.activeSelf)
            {
                colliderSpace();
            }
        }
    }
    /// <summary>
    /// Treats brack_3's screen point as the top-left corner and its local scale times screenScale
    /// as the size. With p=(100,500) and s=(200,300), a press with x between 100 and 300 and y
    /// between 200 and 500 keeps the panel open; any other press closes it.
    /// </summary>
    void colliderSpace()
    {
        Vector3 touchPos = Input.mousePosition;
        GameObject brack_3 = transform.Find("Skill_panel/brack_3").gameObject;
        Vector3 p = UICamera.currentCamera.WorldToScreenPoint(brack_3.transform.position);
        Vector3 s = brack_3.transform.localScale * FTSceneManager.screenScale;
        Vector3 maxP = new Vector3(p.x + s.x, p.y - s.y, 0);
        if (touchPos.x > p.x && touchPos.x < maxP.x && touchPos.y < p.y && touchPos.y > maxP.y)
        {
            return;
        }
        skill_panel.SetActive(false);
    }
    void updateUnionSkill(GM_GangSkill skill)
    {
        // skill.id and skill.lv are parallel lists read at the same index.
        for (int i = 0; i < skill.id.Count; i++)
        {
			GameObject skill_obj = Instantiate(template_obj) as GameObject;
			skill_obj.SetActive(true);
			skill_obj.name = i.ToString("D10");
			skill_obj.transform.parent = template_obj.transform.parent;
			skill_obj.transform.position = template_obj.transform.position;
			skill_obj.transform.localScale = template_obj.transform.localScale;
			UnionButton ub = skill_obj.AddComponent<UnionButton>();
			ub.lv = skill.lv[i];
			ub.skillId = skill.id[i];
			GTUIImageButton btn = skill_obj.transform.Find("skill_btn").
			GetComponent<GTUIImageButton>();
			btn.EnableAnim(false);
			// A skill at level 0 or below uses the "skill_no" sprite for every button state.
			if (skill.lv[i] <= 0)
			{
				btn.target.spriteName = ("skill_no");
				btn.hoverSprite = ("skill_no");
				btn.normalSprite = ("skill_no");
				btn.pressedSprite = ("skill_no");
			}
			// The player level rounded down to a multiple of five, then divided by five: level 23
			// gives (23-3)/5=4. The "Add" marker shows for skills below that value, so a level-3
			// skill shows it and a level-4 skill does not.
			int canLevelUp = (player_lv - player_lv % 5) / 5;
			GameObject add_label = skill_obj.transform.Find("Add").gameObject;
			add_label.SetActive(false);
			if (canLevelUp > skill.lv[i])
			{
				add_label.SetActive(true);
			}
			// The button name "level_id", e.g. "2_105", is parsed by ClickAddSkill and looked up
			// by FindSkill.
			btn.name = (skill.lv[i] + "_" + skill.id[i]);
			UILabel lvlabel = skill_obj.transform.Find("lv").GetComponent<UILabel>();
			lvlabel.text = skill.lv[i].ToString();
            UILabel detail = skill_obj.transform.Find("detail").GetComponent<UILabel>();
            // readDetail returns {description, upgrade cost} and readName returns {name, icon};
            // each is two empty strings when no row is found.
            detail.text = readDetail(skill.id[i], skill.lv[i])[0];
			UILabel name = skill_obj.transform.Find("name").GetComponent<UILabel>();
			string[] skillname = readName(skill.id[i]);
			name.text = skillname[0];
			UITexture icon = skill_obj.transform.Find("icon").GetComponent<UITexture>();
			string path = "icon/" + skillname[1];
			StartCoroutine(setTexture(path,icon));
			skill_list.Add(skill_obj);
        }
		 
		UITable table = transform.Find("Panel/Table").GetComponent<UITable>();
		table.repositionNow = true;
        // Runs after all rows are added so their copied UIPanel components are removed too.
        deletePlane();
    }
    public IEnumerator setTexture(string texturename, UITexture texture)
    {
        PakFileManager pFileManger = PakFileManager.getInstance();
        if(pFileManger == null)
        {
            yield return 0;
        }

        TextureHolder holder = new TextureHolder();
        // Waits for the pak loader to fill holder, then applies the texture and the unlit
        // transparent shader.
        yield return StartCoroutine(pFileManger.getTextureFromPak(texturename,holder));

        texture.mainTexture = holder.m_Texture;
        texture.shader = Shader.Find("Unlit/Transparent Colored");
    }
    /// <summary>
    /// 播放打开或关闭窗口音效
    /// </summary>
    /// <param name="isOpen"></param>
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
    void ClickAddSkill(GameObject obj_btn)
    {
        PlayAudio(true);
		string skill_name = obj_btn.name;
		// For "2_105", splitId is 1 and lv is 2; removing the first lv.ToString().Length+1 = 2
		// characters leaves "105".
		int splitId = skill_name.IndexOf("_");
		int lv = int.Parse(skill_name.Substring(0,splitId));
		skill_name = skill_name.Remove(0,lv.ToString().Length+1);
		int skillId = int.Parse(skill_name);
        skill_panel.SetActive(true);
		UILabel name_label = transform.Find("Skill_panel/skill/name").GetComponent<UILabel>();
		string[] skillname = readName(skillId);
        name_label.text = skillname[0];
		UILabel lv_label = transform.Find("Skill_panel/skill/grade").GetComponent<UILabel>();
		lv_label.text = lv.ToString();
		UITexture icon = transform.Find("Skill_panel/skill/icon").GetComponent<UITexture>();
        string iconpath = "icon/" + skillname[1];
        StartCoroutine(setTexture(iconpath,icon));

        string[] details = readDetail(skillId, lv);
        string now_detail = skillname[0] + ": " + details[0];
        string next_detail = string.Empty;
        // The cost shown is read for the skill's current level.
        cost_gold = Localization.Localize("consume gold 1") + " " + details[1];
        // Above level 30 the next-level text is a localized message; otherwise it is the
        // description at lv+1.
        if (lv > 30)
        {
            next_detail = skillname[0] + ": " + Localization.Localize("union skill error 2");
        }
        else
        {
            string[] nextdetail = readDetail(skillId, lv + 1);
            next_detail = skillname[0] + ": " + nextdetail[0];
        }
		UILabel cost = transform.Find("Skill_panel/cost").GetComponent<UILabel>();
		cost.text = cost_gold;
		UILabel now_detail_label = transform.Find("Skill_panel/now_detail").GetComponent<UILabel>();
		now_detail_label.text = now_detail;
		UILabel next_detail_label = transform.Find("Skill_panel/next_detail").GetComponent<UILabel>();
		next_detail_label.text = next_detail;
		GameObject up_btn = transform.Find("Skill_panel/upgrade_btn").gameObject;
		UnionButton ub = up_btn.GetComponent<UnionButton>();
		// The old UnionButton is replaced so the upgrade button carries only the skill now shown.
		if(ub!=null)
			Destroy(ub);
		ub = up_btn.AddComponent<UnionButton>();
		ub.skillId = skillId;
    }
    void ClickUpSKillGrade(GameObject obj_btn)
    {
        PlayAudio(true);
        UnionButton ub = obj_btn.GetComponent<UnionButton>();
        if (ub == null)
        {
            Helper.LogError("union_btn is null!~!!!");
            return;
        }
        int skillId = ub.skillId;
        // Sends the id of the skill the panel was last opened for; the result is handled by
        // upgradeUnionSkillPromotion, registered in Start.
        model.notifyfunction("SendRequestUpgradeUnionSill", skillId);
    }
    void CloseUpdatePanel()
    {
        PlayAudio(false);
        skill_panel.SetActive(false);
    }
    void upgradeUnionSkillPromotion(GM_Result result)
    {
        string info = string.Empty;
        if (result.m_Result >= 0)
        {
            // userData holds "id,level", e.g. "105,3", which gives skillId 105 and lv 3.
            int index = result.userData.IndexOf(",");
            int skillId = int.Parse(result.userData.Substring(0, index));
            string strLv = result.userData.Remove(0, index + 1);
            int lv = int.Parse(strLv);
            // cost_gold is read before FindSkill runs updateSkillPanel, which overwrites it with
            // the next level's cost, so the prompt shows the cost just spent.
            info = Localization.Localize("union upgrade error 1") + "," + cost_gold + "!";
            FindSkill(skillId, lv);
        }
        else if (result.m_Result == -1)
        {
            info = Localization.Localize("union warn 12");
        }
        else if (result.m_Result == -2)
        {
            info = Localization.Localize("union warn 13");
        }
		else if(result.m_Result == -3)
		{
			info = Localization.Localize("union tickout error 2");
		}

        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, info);
    }
    /// <summary>
    /// Finds rows by their UnionButton's skillId. The button child is found under its old name,
    /// level lv-1, so this lookup matches only when the level went up by exactly one; the button is
    /// then renamed and the labels and marker refreshed.
    /// </summary>
    void FindSkill(int skillId, int lv)
    {
        for (int i = 0; i < skill_list.Count; i++)
        {
            GameObject obj = skill_list[i];
            UnionButton ub = obj.GetComponent<UnionButton>();
            if (ub.skillId == skillId)
            {
				int canLevelUp = (player_lv - player_lv % 5) / 5;
				string objName = (lv-1).ToString()+"_"+skillId.ToString();
				GameObject skill_obj = obj.transform.Find(objName).gameObject;
				GameObject add_label = obj.transform.Find("Add").gameObject;
				add_label.SetActive(false);
				if(canLevelUp>lv)
				{
					add_label.SetActive(true);
				}
                skill_obj.name = (lv + "_" + skillId);
				UILabel lvlabel = obj.transform.Find("lv").GetComponent<UILabel>();
				lvlabel.text = lv.ToString();
				UILabel detail = obj.transform.Find("detail").GetComponent<UILabel>();
				detail.text = readDetail(skillId,lv)[0];
				UILabel name = obj.transform.Find("name").GetComponent<UILabel>();
				name.text = readName(skillId)[0];
            }
        }
        // The panel is refreshed even when no row matched.
        updateSkillPanel(skillId, lv);
    }
    void updateSkillPanel(int skillid, int lv)
    {
        // Skipped while the panel is closed, so a closed panel keeps its old text.
        if (!skill_panel.activeSelf)
            return;
        UILabel name_label = transform.Find("Skill_panel/skill/name").GetComponent<UILabel>();
        string[] skillname = readName(skillid);
        name_label.text = skillname[0];
        UILabel lv_label = transform.Find("Skill_panel/skill/grade").GetComponent<UILabel>();
        lv_label.text = lv.ToString();
        UITexture icon = transform.Find("Skill_panel/skill/icon").GetComponent<UITexture>();
        string iconpath = "icon/" + skillname[1];
        StartCoroutine(setTexture(iconpath,icon));

        string[] details = readDetail(skillid, lv);
		string now_detail = skillname[0] + ":" + details[0];
        cost_gold = Localization.Localize("consume gold 1") + " " + details[1];
        string next_detail = string.Empty;
        // At level 30 or above, the next-level text is the localized limit message.
        if (lv + 1 > 30)
        {
            next_detail = skillname[0] + ":" + Localization.Localize("union skill error 2");
        }
        else
        {
            string[] nextdetail = readDetail(skillid, lv + 1);
            next_detail = skillname[0] + ": " + nextdetail[0];
        }
        UILabel cost = transform.Find("Skill_panel/cost").GetComponent<UILabel>();
        cost.text = cost_gold;
        UILabel now_detail_label = transform.Find("Skill_panel/now_detail").GetComponent<UILabel>();
        now_detail_label.text = now_detail;
        UILabel next_detail_label = transform.Find("Skill_panel/next_detail").GetComponent<UILabel>();
        next_detail_label.text = next_detail;

    }
    void deletePlane()
    {
        // GetComponentsInChildren skips inactive objects, so the hidden template keeps its
        // UIPanel; the table's own UIPanel, if it has one, is removed too.
        UIPanel[] animels = transform.Find("Panel/Table").GetComponentsInChildren<UIPanel>();
        foreach (UIPanel animel in animels)
        {
            Destroy(animel);
        }
    }

    string[] readName(int skillid)
    {
        string[] result = new string[2]{ string.Empty,string.Empty};
        LocalConifg config = LocalConifg.getInstance();
        // game.db is opened on every call; a failed open is logged but the query is still tried.
        bool opensuccess = config.open("game.db");
        if(!opensuccess){
            Helper.LogError("open local db failed");
        }
        localItem item = null;
        // The query takes the integer id directly, so the string holds only digits there.
        string sentence = "select skill_name,skill_icon from type_gangskill where skill_id="
            + skillid.ToString() + ";";
        opensuccess = config.getLocalItem(sentence, out item);
        if(opensuccess && item != null){
            if(item.read())
            {
                result[0] = item.getByColumnName("skill_name", string.Empty);
                result[1] = item.getByColumnName("skill_icon", string.Empty);
            }
        }
        // close is called whenever an item was returned.
        if (item != null)
            item.close();
        return result;
    }
    string[] readDetail(int skillid, int lv)
    {
        string[] result = new string[2]{ string.Empty, string.Empty };
        LocalConifg config = LocalConifg.getInstance();
        bool opensuccess = config.open("game.db");
        if (!opensuccess)
        {
            Helper.LogError("open local db failed");
        }
        localItem item = null;
        string sentence = "select skill_describe,skill_upgradecost from type_gangskill_describe where skill_id="
            + skillid.ToString() + " and skill_level=" + lv.ToString() + ";";
        opensuccess = config.getLocalItem(sentence, out item);
        // When the query fails or returns no row, both strings come back empty.
        if (opensuccess && item != null && item.read())
        {
            result[0] = item.getByColumnName("skill_describe", string.Empty);
            result[1] = item.getByColumnName("skill_upgradecost", 0).ToString();
        }
        else
        {
            return result;
        }
        item.close();
        return result;
    }
}
