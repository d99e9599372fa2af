/*
 * Runs the duel screen. Start opens game.db, routes the return button to an exit confirmation
 * dialog, and registers this object with the duel model under names that match ShowReport,
 * lasttime and SHowQunpiResult. It also asks the model for the remaining time and the report. Each
 * frame, Update counts the remaining-time label down in one-second steps. Once SHowQunpiResult has
 * shown the final ranking, a second 60-second countdown runs and then sends the player back to the
 * city. Enemy updates from ArenasBattle redraw the HP/MP bars and portrait, and ShowReport builds
 * a kill ranking from the report.
 */
using UnityEngine;
using System.Collections.Generic;
using ZalveFen;
using FallenTitan;
using System.Security.Cryptography;
using PBMessage;

public class UiEvenT_Juedou : MonoBehaviour {
	/// <summary>
	/// Vertical gap between cloned result rows: row i sits 50 * i units below "rank 1", so "rank 3"
	/// (i = 2) is 100 units lower.
	/// </summary>
	private readonly static float RANK_OBJECT_HEIGHT = 50.0f;
	private BaseModel juedou_model;
	/// <summary>
	/// Length of one countdown tick in seconds.
	/// </summary>
	private float m_change_time = 1.0f;
	/// <summary>
	/// Time since the last tick. Both countdowns in Update add to and reset this same value.
	/// </summary>
	private float m_current_time = 0.0f;
	/// <summary>
	/// Total seconds of the match countdown, set by lasttime; count holds how many have passed.
	/// </summary>
	public uint maxcount;
	uint count;
	/// <summary>
	/// Becomes true in SHowQunpiResult and enables the 60-second return countdown.
	/// </summary>
	bool m_start;
	uint timeMaxCount;
	uint timecount;
	static UiEvenT_Juedou m_Instaince;

	/// <summary>
	/// Each construction overwrites the static instance, so getintance returns the most recently
	/// constructed object.
	/// </summary>
	public UiEvenT_Juedou()
	{
		m_Instaince = this;
	}
	
	public static UiEvenT_Juedou getintance()
	{
		if(m_Instaince == null)
		{
			m_Instaince = new UiEvenT_Juedou();
		}
		return m_Instaince;
	}

	PBMessage.GM_QunPiBattleReport report;
	void Start () {
		m_start = false;
		timeMaxCount = 60;
		juedou_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_JueDou);
		LoadDataFromDB();

		// OnDestroy unregisters this callback.
		UIMain.getInstance().RegisterReturnButtonClick(this.ExitJueDouFbCallback);

		if (juedou_model != null)
		{
			juedou_model.RegisterViewObject("ShowReport", this.gameObject);
			juedou_model.RegisterViewObject("lasttime",this.gameObject);
            juedou_model.RegisterViewObject("SHowQunpiResult", this.gameObject);
            // These two requests are sent only after the three view names are registered.
            juedou_model.notifyfunction("copylasttime", null);
			juedou_model.notifyfunction ("SendReportMsg",null);
        }
		count = 0;
		timecount =0;

		UIRoot rootui = NGUITools.FindInParents<UIRoot>(gameObject);
		// Throws if no UIRoot is found above this object.
		rootui.transform.localPosition = new Vector3 (0, 0, -5);
		//注册监听敌人信息变化
		ArenasBattle.ReigisterEnemyChange (DisplayEnemyInfoChange);
	}

	private void ExitJueDouFbCallback()
	{
		GTScene scene = FTCharacterManager.GetManager().GetScene();
		GTWindowManager.DialogBox(scene,Localization.Localize("JuedouFb_exit_tips"),GTDialog.DialogStyle.OKCancel,IsExitFb);
	}

	/// <summary>
	/// Only OK leaves, by calling ReturnCity(true); any other action closes the dialog and nothing
	/// else happens.
	/// </summary>
	private void IsExitFb(GTDialog dialog, GTDialog.Action action)
	{
		if(action == GTDialog.Action.OK)
		{
            FTCharacterManager.GetManager().ReturnCity(true);
		}
	}

	void OnDestroy()
	{
        UIMain.getInstance().UnRegisterReturnButtonClick();

    }

	/// <summary>
	/// count is not reset here, so the label shows maxcount minus the ticks already counted. For
	/// example, 30 with 10 ticks gone shows 20.
	/// </summary>
	private void lasttime(uint sur_time)
	{
		maxcount = sur_time;
	}
		// Update is called once per frame
	void Update () {
		if (count < maxcount) {
			m_current_time += Time.deltaTime;
			if (m_current_time >= m_change_time) {
				m_current_time = 0;
				count++;
				BackTimeCount ();
			}
		}
		// Runs only after the result screen has been shown.
		if(m_start)
		{
            //60秒超时便会自动返回城市
            if (timecount < timeMaxCount){
				m_current_time += Time.deltaTime;
				if (m_current_time >= m_change_time) {
					m_current_time = 0;
					timecount ++;
					LittleBackTimeCount ();
				}
			}
			else 
            {
                // This runs on every frame once timecount reaches timeMaxCount while m_start is
                // still true.
                FTCharacterManager.GetManager().ReturnCity(false);
            }
		}
	}

	private void LittleBackTimeCount()
	{
		if(timeMaxCount - timecount >= 0)
		{
			Transform DisplayTime = gameObject.transform.Find("Camera/Anchor middle/rank/bk/chuansong");
			
			UILabel LbTXx = DisplayTime.GetComponent<UILabel>();
			// For example, timecount 15 shows "00:45".
			LbTXx.text = "00:" + (timeMaxCount - timecount).ToString();
		}
		else 
        {
            FTCharacterManager.GetManager().ReturnCity(false);           
        }
	}

	private void BackTimeCount()
	{
		if(maxcount - count >= 0)
		{
			Transform DisplayTime = gameObject.transform.Find("Camera/Anchor topright/topright/Label time");
			
			UILabel LbTXx = DisplayTime.GetComponent<UILabel>();
			LbTXx.text = ((maxcount - count).ToString()+Localization.Localize("aseconds").ToString()).ToString();
		}
	}
	//加载角色贴图

	private void LoadRoleTexture(int id)
	{
		Transform TFpt_name = gameObject.transform.Find("Camera/Anchor topright/topright/role/role_texture");
		UISprite LbXpt_name = TFpt_name.GetComponent<UISprite>();
		// Sprite names start at 1, so profession 0 uses "head_1".
		LbXpt_name.spriteName = "head_"+(id+1).ToString();
	}
	//从本地数据库加载数据到内存里
	private  bool LoadDataFromDB()
	{
		// A failed open is logged, and Start ignores the return value.
		bool ret = LocalConifg.getInstance().open( "game.db" );
		if ( !ret)
		{
			Helper.LogError("open database failed");
		}
		return ret;
	}
	
	private void RoleBaseInfoChange(Role_BaseInfo info)
	{
		Transform Tsredbk = gameObject.transform.Find("Camera/Anchor topright/topright/role");
		string hp_value = info.m_hpnow.ToString() + "/" +info.m_hpfull.ToString();
		string mp_value = info.m_mpnow.ToString() + "/" + info.m_mpfull.ToString();

		Transform TFred = Tsredbk.Find("red");
		Transform TFblue = Tsredbk.Find("blue");
		Transform TFspriteHP = TFred.Find("Sprite hp");
		Transform TFspriteMP = TFblue.Find("Sprite mp");
		Transform TFspriteHPfor = TFred.Find("Sprite forhp");
		Transform TFspriteMPfor = TFblue.Find("Sprite formp");
		
		UISprite LbXspriteHP = TFspriteHP.GetComponent<UISprite>();
		UISprite LbXspriteMP = TFspriteMP.GetComponent<UISprite>();
		
		UISprite LbXspriteHPfor = TFspriteHPfor.GetComponent<UISprite>();
		UISprite LbXspriteMPfor = TFspriteMPfor.GetComponent<UISprite>();
		//計算scale
		float hp_scale = info.m_hpnow == 0 ? 0 : (float)info.m_hpnow / (float)info.m_hpfull;
		float mp_scale = info.m_mpnow == 0 ? 0 : (float)info.m_mpnow / (float)info.m_mpfull;
		UpdateSprite(LbXspriteHP,hp_scale);
		UpdateSprite(LbXspriteMP,mp_scale);
		UpdateSprite (LbXspriteHPfor, hp_scale);
		UpdateSprite (LbXspriteMPfor, mp_scale);
		//更新数值
		SetInfo (hp_value, "red/Label hp");
		SetInfo (mp_value, "blue/Label mp");
	}

	public void DisplayEnemyInfoChange(GM_BattleRoleInfo info)
	{
		Transform Tsredbk = gameObject.transform.Find("Camera/Anchor topright/topright/role");
		if (Tsredbk != null) {
			Tsredbk.gameObject.SetActive (true);
		}
		// A dead or empty enemy (hp 0) hides the whole panel; otherwise the bars, numbers and
		// portrait are redrawn.
		if (info.hp > 0) {
			Tsredbk.gameObject.SetActive (true);
			string hp_value = info.hp.ToString () + "/" + info.maxHp.ToString ();
			string mp_value = info.mp.ToString () + "/" + info.maxMp.ToString ();

			Transform TFred = Tsredbk.transform.Find ("red");
			Transform TFblue = Tsredbk.transform.Find ("blue");
			Transform TFspriteHP = TFred.transform.Find ("Sprite hp");
			Transform TFspriteMP = TFblue.transform.Find ("Sprite mp");
			Transform TFspriteHPfor = TFred.transform.Find ("Sprite forhp");
			Transform TFspriteMPfor = TFblue.transform.Find ("Sprite formp");
		
			UISprite LbXspriteHP = TFspriteHP.GetComponent<UISprite> ();
			UISprite LbXspriteMP = TFspriteMP.GetComponent<UISprite> ();
		
			UISprite LbXspriteHPfor = TFspriteHPfor.GetComponent<UISprite> ();
			UISprite LbXspriteMPfor = TFspriteMPfor.GetComponent<UISprite> ();
			//計算scale
			float hp_scale = info.hp == 0 ? 0 : (float)info.hp / (float)info.maxHp;
			float mp_scale = info.mp == 0 ? 0 : (float)info.mp / (float)info.maxMp;
			UpdateSprite (LbXspriteHP, hp_scale);
			UpdateSprite (LbXspriteMP, mp_scale);
			UpdateSprite (LbXspriteHPfor, hp_scale);
			UpdateSprite (LbXspriteMPfor, mp_scale);
			//更新数值
			SetInfo (hp_value, "red/Label hp");
			SetInfo (mp_value, "blue/Label mp");
			//加载贴图
			LoadRoleTexture ((int)info.professionID);
		} else {
			Tsredbk.gameObject.SetActive (false);

		}
	}


	private void ReportResult(GM_QunPiBattleReport report)
	{

	}
	/// <summary>
	/// Returns quietly at the first missing node or component, so a wrong path leaves the label
	/// unchanged.
	/// </summary>
	private void SetInfo(string txt, string labelname)
	{  
		Transform TFobj = gameObject.transform.Find("Camera/Anchor topright/topright/role/" + labelname);
		if(TFobj == null)
		{
			return;
		}
		GameObject obj = TFobj.gameObject;
		
		if (obj == null)
		{
			return;
		}
		
		UILabel lbl = obj.GetComponent<UILabel>();
		
		if (lbl == null)
		{
			return;
		}
		
		lbl.text = txt; 

	}
	private void UpdateSprite(UISprite sprite, float scale)
	{
        if (sprite == null)
        {
            return;
        }

        // Values above 1, such as 150/100 = 1.5, show as an empty bar rather than a full one.
        if (scale > 1.0f)
        {
            sprite.fillAmount = 0.0f;

            return;
        }

        sprite.fillAmount = scale;
	}

	/// <summary>
	/// Clears the grid, adds a fresh "items" container, sorts entries by kills and clones the
	/// "item" template once per entry. Each row is 40 units below the previous one and shows rank,
	/// name and kills. Null entries are skipped but still use up a rank number and a slot.
	/// </summary>
	private void ShowReport(GM_QunPiBattleReport report)
	{
        if (report == null)
        {
            return;
        }

        List<GM_QunPiSingleBattleReport> items = report.report;

        if (items == null || items.Count == 0)
        {
            return;
        }

        Transform trans = transform.Find("Camera/Anchor left/left/Panel");
        Transform grid = trans.Find("Panel/grid");

        if (grid.childCount > 0)
        {
            for (int i = 0; i < grid.childCount; ++i)
            {
                Transform child = grid.GetChild(i);

                if (child != null)
                {
                    // Destroy takes effect at the end of the frame, so the old rows are still
                    // children while the new container is added.
                    GameObject.Destroy(child.gameObject);
                }
            }
        }

        Transform items_ = NGUITools.AddChild(grid.gameObject).transform;

        items_.name = "items";
        items_.gameObject.layer = grid.gameObject.layer;

        Transform item_ = trans.Find("item");

        // Sorts report.report in place.
        items.Sort(SortByRanking);

        for (int i = 0; i <= items.Count - 1; ++i)
        {
            GM_QunPiSingleBattleReport data = items[i];

            if (data == null)
            {
                continue;
            }

            Transform tmp = MathOperation.Clone(item_, items_).transform;

            tmp.name = (i + 1).ToString();
            tmp.localPosition -= ((int)(i * 40)) * Vector3.up;

            FTFunctionClass.ChangeLabeText(tmp, "Label", tmp.name);
            FTFunctionClass.ChangeLabeText(tmp, "Label name", data.roleName);
            FTFunctionClass.ChangeLabeText(tmp, "Label count", data.killed);

        }

        trans.gameObject.SetActive(true);
	
	}

    /// <summary>
    /// Orders by killed, highest first: 7 against 3 returns -1, so 7 comes first. Equal counts
    /// return 0, and List.Sort does not keep the input order of ties.
    /// </summary>
    private int SortByRanking(GM_QunPiSingleBattleReport pdata1, GM_QunPiSingleBattleReport pdata2)
    {
        if (pdata1.killed > pdata2.killed)
        {
            return -1;
        }
        else if (pdata1.killed < pdata2.killed)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }
	private void ReturnTocity()
	{
		FTCharacterManager.GetManager().ReturnCity (false);
	}
    /// <summary>
    /// Switches from the battle list to the result panel and starts the 60-second return countdown.
    /// Clones the "rank 1" row once for each extra entry, then fills every row through
    /// ShowJuedouRank.SingleResult.
    /// </summary>
    void SHowQunpiResult(GM_QunpiResult result)
    {
		m_start = true;
		Transform juedoubattle = this.transform.Find("Camera/Anchor left/left/Panel");
		if (null != juedoubattle) {
			juedoubattle.gameObject.SetActive(false);
		}

		Transform Tfjuedouresult = this.transform.Find ("Camera/Anchor middle/rank");
		if (Tfjuedouresult != null) {
			Tfjuedouresult.gameObject.SetActive (true);
		}

		Transform tfjuedouresultContent = Tfjuedouresult.Find ("result");
		tfjuedouresultContent.gameObject.SetActive (true);

		Transform tfjuedouresultFirstRank = tfjuedouresultContent.Find ("rank 1");
		//例子 左下位置
		Vector3 frist_rank_local_pos = tfjuedouresultFirstRank.localPosition;
		//复制带位置的拷贝
		for (int i = 1; i < result.result.Count; ++i) {
			GameObject gameobjectjuedourank = Instantiate ( tfjuedouresultFirstRank.gameObject) as GameObject;
			// The name must match the "rank " + (i + 1) lookup in the second loop, because that is
			// how each entry finds its row.
			gameobjectjuedourank.name = "rank " + (i + 1);
			gameobjectjuedourank.transform.parent = tfjuedouresultContent;
			gameobjectjuedourank.transform.localPosition = new Vector3 (frist_rank_local_pos.x, frist_rank_local_pos.y - RANK_OBJECT_HEIGHT * i
			                                                            , frist_rank_local_pos.z);
			// Setting parent keeps the world transform, so the local scale is reset to one here.
			gameobjectjuedourank.transform.localScale = Vector3.one;
		}
        for (int i = 0; i < result.result.Count; ++i)
        {
			// Only the local player's entry writes its object count to "Label victory".
			if (result.result[i].roleID == FTPlayerLocal.roleInfo.m_RoleID) {
				Transform showguardnum = Tfjuedouresult.Find("bk/Panel/Label victory");
				if(showguardnum != null)
				{
					UILabel labelguardnum = showguardnum.GetComponent<UILabel>();
					labelguardnum.text = result.result[i].objcount.ToString();
				}
			} 
			Transform TFjuedourank = tfjuedouresultContent.Find("rank " + (i + 1));
			//更新数据

			ShowJuedouRank showjuedou = TFjuedourank.GetComponent<ShowJuedouRank>();
			if(showjuedou != null)
			{
			   showjuedou.SingleResult(result.result[i],i+1);
			}
        }
    }

	private void CloseResult()
	{
		Transform Tfjuedouresult = this.transform.Find ("Camera/Anchor middle/rank");
		if (Tfjuedouresult != null) {
			Tfjuedouresult.gameObject.SetActive (false);
		}
	}
	/// <summary>
	/// Plays the open-window sound and returns to the city without the confirmation dialog.
	/// </summary>
	void Return()
	{
		string filepath = "uieffect/OpenWindow.mp3";
		StartCoroutine(AudioManager.singleton().playEff(filepath));
		FTCharacterManager.GetManager().ReturnCity (false);
	}
}
