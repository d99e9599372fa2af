/*
 * Drives the combat skill bar. Start binds the fixed attack, roll and run buttons and collects the
 * four skills/skill_N slots. The slots are then filled either from the local type_skill table in a
 * local battle or from the hotkey list that the New_skill model sends back through
 * ReceiveHotKeyList. Each button carries a SkillInfor whose CSkillHotKey holds the skill id,
 * motion and MP cost. After filling, the component registers with the role base info model, so MP
 * changes gray out skills the player cannot afford, while level-up events refresh their costs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;

///
/// 技能栏数据处理
///
public class Skill_Listen: MonoBehaviour {
	private const int skill_count = 8;
	/// <summary>
	/// Slot objects skills/skill_1 to skill_4; Start replaces this with a fresh list, so anything
	/// assigned in the Inspector is discarded.
	/// </summary>
	public List<GameObject> skill_list; 		//可释放的技能按钮
	public List<GameObject> ordinary_list; 		//常规按钮
	private BaseModel skill_model;

	public UIAtlas atlas;
	private GameObject skill_atls = null;
	/// <summary>
	/// Parallel to textrue_name: the texture at index i is packed under the name at index i, and
	/// PakTextrue empties both lists afterwards.
	/// </summary>
	private List<Texture2D> textrue_list;		//所有的图片
	private List<string> textrue_name;   		//名字
	private Texture2D texture = null;
	private Material material = null;
	private bool  is_packing = false;

	/// <summary>
	/// Last MP value handled by RoleBaseInfoChange; starting at -1 lets the first update through.
	/// </summary>
	private int now_mp=-1;

	void Start () {
		textrue_name = new List<string>();
		textrue_list = new List<Texture2D>();
		skill_list = new List<GameObject>();
		ordinary_list = new List<GameObject>();

		// Attack uses its action child as the button and gets a SkillInfor with a motion but no
		// skill id.
		GameObject attack = transform.Find("attack").gameObject;
		GTUIImageButton attackbutton = attack.transform.Find("action").GetComponent<GTUIImageButton>();
		attackbutton.EnableAnim(false);

		GameObject roll = transform.Find("roll").gameObject;
		GameObject run = transform.Find("run").gameObject;

		SkillInfor skillInfo=attackbutton.gameObject.AddComponent<SkillInfor>();
		skillInfo.skillInfo = new CSkillHotKey();
		skillInfo.skillInfo.motion = CharacterCommand.CC_Attack;

		// Roll and run take their skill ids from type_skill rows at positions -2 and -1 for the
		// player's profession, or -1 when no row matches.
		GTUIImageButton rollbutton = roll.transform.Find("texture_btn").GetComponent<GTUIImageButton>();
		rollbutton.EnableAnim(false);
		skillInfo = rollbutton.gameObject.AddComponent<SkillInfor>();
		skillInfo.skillInfo = new CSkillHotKey();
		skillInfo.skillInfo.skillid = FindIDByPosion(-2);
		skillInfo.skillInfo.motion = CharacterCommand.CC_Skill_1;

		GTUIImageButton runbutton = run.transform.Find("texture_btn").GetComponent<GTUIImageButton>();
		runbutton.EnableAnim(false);
		skillInfo = runbutton.gameObject.AddComponent<SkillInfor>();
		skillInfo.skillInfo = new CSkillHotKey();
		skillInfo.skillInfo.skillid = FindIDByPosion(-1);
		skillInfo.skillInfo.motion = CharacterCommand.CC_Skill_2;
		ordinary_list.Add(attack);
		ordinary_list.Add(roll);
		ordinary_list.Add(run);

		// The slots must be collected before either branch below fills them.
		LoadingSkill();
		// A local battle fills the slots straight from the table and returns, so it neither
		// listens for level-ups nor asks the New_skill model for hotkeys.
		if(BattleBase.localBattle()) 
		{
			LoadingNewBattle();
			return ;
		}
		else
		{
			ClientEvent.singleton().registerEvent(EventId.LocalPlayerLvUp,RoleUpLevel);
		}
	
		BaseModel model =   ModelManager.GetModelManager().GetModelByName(Model_Type.New_skill);
		if(null == model)
			return ;
		// Registering before the request lets the model answer by calling ReceiveHotKeyList on
		// this object.
		model.RegisterViewObject("ReceiveHotKeyList",gameObject);
		model.notifyfunction("SendSkillHotKey",null);
	}

	void OnDestroy ()
	{
		ClientEvent.singleton().unregisterEvent(EventId.LocalPlayerLvUp,RoleUpLevel);
	}

	/// <summary>
	/// Recomputes each slot's MP cost after a level-up, skipping slots that lack a button or a
	/// SkillInfor.
	/// </summary>
	private void RoleUpLevel(EventId eve, EventBase eveData)
	{
		if(eveData.ch.details == null)
			return ;
		foreach(var uiskill in skill_list)
		{
			if(uiskill == null)
				continue;
			var imgbtn = uiskill.transform.Find("texture_btn").gameObject;
			if(imgbtn == null)
				continue;
			var skillstate = imgbtn.GetComponent<SkillInfor>();
			if(skillstate == null)
				continue;
			skillstate.skillInfo.costmp = FTPlayerLocal.Instance().getSkillMpCost(skillstate.skillInfo.skillid);
		}
	}

	/// <summary>
	/// Called by the role base info model, and does nothing unless MP changed. A slot counts as
	/// usable when its cost is at most the MP read from FTPlayerLocal.roleInfo. Example: cost 30
	/// with 20 MP hides the background, clears is_click and swaps in the gray shader. Cost 20 with
	/// 20 MP stays usable.
	/// </summary>
	public void RoleBaseInfoChange(Role_BaseInfo roleInfo)
	{
		if(now_mp == roleInfo.m_mpnow)
			return;
		now_mp = roleInfo.m_mpnow;
		
		foreach(var uiskill in skill_list)
		{
			if(uiskill == null)
				continue;
			var imgbtn = uiskill.transform.Find("texture_btn").gameObject;
			if(imgbtn == null)
				continue;
			var skillstate = imgbtn.GetComponent<SkillInfor>();
			if(skillstate == null)
				continue;
			int mp = FTPlayerLocal.roleInfo.m_mpnow;
			bool state = false;
			if(skillstate.skillInfo.costmp>mp)
				state = false;
			else
				state = true;
			var sign = imgbtn.transform.Find("Background").gameObject;
			if(sign!=null)
				sign.SetActive(state);
			skillstate.is_click = state;
			var iconTexture = uiskill.transform.Find("icon").GetComponent<UITexture>();
			var texturetype = state?"Unlit/Transparent Colored":"ZalveFen/__GTIcon_Gray";
			iconTexture.shader = Shader.Find(texturetype);
		}
	}
	
	//在新手之前 读取本地表格  （目前只读职业表格）
	private void LoadingNewBattle()
	{
		// Keeps only rows whose skillaction is CC_Skill_1 through CC_Skill_4 and whose id is
		// nonzero. The slot position is the offset from CC_Skill_1, so CC_Skill_3 goes to slot 2.
		int profession = (int)FTPlayerLocal.Instance().getProfessionId();
		localItem item = null;
		string sql = "select * from type_skill where profession="+profession;
		LocalConifg.getInstance().getLocalItem(sql, out item);
		if(item == null)
			return ;
		List<CSkillHotKey> list = new List<CSkillHotKey>();
		while(item.read())
		{
			string skillaction = item.getByColumnName("skillaction",string.Empty);
			if(string.IsNullOrEmpty(skillaction))
				continue;
			// Enum.Parse throws when the column holds a name that CharacterCommand does not
			// define.
			CharacterCommand cmd = (CharacterCommand)Enum.Parse(typeof(CharacterCommand),skillaction);
			if(cmd < CharacterCommand.CC_Skill_1 || cmd > CharacterCommand.CC_Skill_4)
				continue; 

			int skillid = item.getByColumnName("id",0);
			if(skillid == 0)
				continue;
			CSkillHotKey skill = new CSkillHotKey();
			skill.postion = cmd-CharacterCommand.CC_Skill_1;
			skill.skillid = skillid;
			skill.motion = cmd;
			list.Add(skill);
		} 
		// With no usable rows, nothing is hidden and nothing registers for MP updates.
		if(list.Count==0)
			return;
		ReceiveHotKeyList(list);
	}


	/// <summary>
	/// Returns the type_skill id at the given skillpos for the player's profession, or -1 when no
	/// row comes back.
	/// </summary>
	public int FindIDByPosion(int postion)
	{
		int profession = FTPlayerLocal.roleInfo.m_profession;
		localItem item = null;
		string sql = "select id from type_skill where skillpos ="+postion+" and profession = "+profession+";";
		int skillid = Helper.readLocalTableToInt(sql,ref item, "id");
		if(item!=null)
			return skillid;
		return -1;
	}
	private void Update () {
	}

	/// <summary>
	/// 技能的初始化
	/// </summary>
	private void LoadingSkill()
	{
		// Collects skills/skill_1 to skills/skill_4 in that order.
		for(int i=1;i<5;i++)
		{
			GameObject obj = transform.Find("skills/skill_"+i).gameObject;
			skill_list.Add(obj);
		}
	}

	/// <summary>
	/// 收到列表下的普通技能及配置显示
	/// </summary>
	/// <param name="list">List.</param>
	public void ReceiveHotKeyList(List<CSkillHotKey> list)
	{
		// A null list skips filling but still hides unshown slots and registers for MP updates.
		if(list != null)
		{
			// Removes later duplicates of each skill id and keeps the first one. The inner loop
			// runs downward, so removals never shift entries it has yet to visit. Example: ids 5,
			// 7, 5 become 5, 7.
			for(int i = 0; i<list.Count-1; i++)
			{
				for(int j = list.Count-1; j>i;j--)
				{
					if(list[j].skillid == list[i].skillid)
					{
						list.RemoveRange(j, 1);
					}
				}
			}

			//最后的技能显示处理
			for (int i = 0; i<list.Count; i++)
			{
				CSkillHotKey temp = list[i];
				// The cohesion row supplies a combo follow-up. Its fields are copied only when
				// skill_need is nonzero and the player already has that skill, and click_count
				// defaults to 1.
				string sql = "select * from type_skill_cohesion where skill_id="+temp.skillid;
				localItem item = null;
				LocalConifg.getInstance().getLocalItem(sql,out item);
				if(item.read())
				{
					int need_id = item.getByColumnName("skill_need",0);
					if(need_id != 0 && FTPlayerLocal.Instance().hasSkill(need_id))
					{
						temp.tmpSkillId = item.getByColumnName("combo_skill",0);
						temp.tmpMotion = (CharacterCommand)Enum.Parse(typeof(CharacterCommand),item.getByColumnName("combo_motion","CC_None"));
						temp.tmpTime = item.getByColumnName("keep_time",0);
						temp.clickCount = item.getByColumnName("click_count",1);
					}
				}
				// Every slot is activated. A slot whose CoolingSkill position matches this hotkey,
				// with a nonzero skill id, is marked shown and gets a fresh SkillInfor copied from
				// the hotkey, with its MP cost. The loop after this one turns unmatched slots off
				// again.
				for (int j = 0; j<skill_list.Count; j++)
				{
					GameObject temp_obj = skill_list[j];
					temp_obj.SetActive(true);
					CoolingSkill skill = temp_obj.GetComponent<CoolingSkill>();
					if(skill == null)
						continue;
					if(skill.postion == temp.postion && temp.skillid != 0)
					{
						skill.is_show = true;
						UITexture icon_texture = temp_obj.transform.Find("icon").GetComponent<UITexture>();
						GameObject save_btn = temp_obj.transform.Find("texture_btn").gameObject;
						GTUIImageButton btn = save_btn.GetComponent<GTUIImageButton>();
						if(btn!=null)
							btn.EnableAnim(false);
						// Dropping the previous SkillInfor lets a repeated list replace the slot's
						// data.
						SkillInfor temp_info = save_btn.GetComponent<SkillInfor>();
						if(temp_info != null)
							Destroy(temp_info);
						temp_info = save_btn.AddComponent<SkillInfor>();
						temp_info.skillInfo = new CSkillHotKey(temp);
						temp_info.skillInfo.costmp = FallenTitan.FTPlayerLocal.Instance().getSkillMpCost(temp.skillid);
						// The icon path is icon/<skill id>.png, loaded by the setTexture
						// coroutine.
						string texturename = "icon/"+temp.skillid+".png";
						StartCoroutine(setTexture(texturename,icon_texture));
					}
				}
			}
			//处理没有配置的技能按钮
		}
		// Hides slots whose is_show is false. Nothing here resets is_show, so a slot shown by an
		// earlier list stays shown.
		foreach(GameObject obj in skill_list)
		{
			var cool = obj.GetComponent<CoolingSkill>();
			if( null == cool )
				continue;
			if(cool.is_show == false)
			{
				obj.SetActive(false);
			}
		}
		// MP updates are registered only after the slots hold the SkillInfor components that
		// RoleBaseInfoChange reads.
		BaseModel model =   ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RoleBaseInfo);
		if(model == null)
		{
			Helper.LogError("CoolingSkill.cs model is null....");
			return;
		}	
		model.RegisterViewObject("RoleBaseInfoChange",this.gameObject);
	}

	public void SkillRotate(float distance)
	{
	}


	/// <summary>
	/// 删除面板
	/// </summary>
	private void DeletePanel()
	{
		// Removes the UIPanel components under skills and leaves their GameObjects in place.
		UIPanel[] panels = transform.Find("skills").GetComponentsInChildren<UIPanel>();
		foreach(UIPanel panel in panels)
		{
			if(panel == null)
				continue;
			Destroy(panel);
		}
	}

	/// <summary>
	/// //打包图片
	/// </summary>
	/// <returns>The textrue.</returns>
	public IEnumerator PakTextrue()
	{  
		// Packs the queued textures into one texture of at most 256 pixels with no padding and
		// builds an NGUI atlas from it under this object's parent. It then points each active slot
		// icon, and its skill_NF sibling, at the sprite named after the slot's skill id.
		if(is_packing)
			yield break;
		material = new Material(Shader.Find("Unlit/Transparent Colored"));
		skill_atls = new GameObject();
		skill_atls.name = "skill_atls";
		skill_atls.transform.parent = transform.parent;
		atlas = skill_atls.AddComponent<UIAtlas>();
		atlas.coordinates = UIAtlas.Coordinates.Pixels;
		atlas.spriteMaterial = material;
		texture = new Texture2D(2,2, TextureFormat.ARGB32,false);
        int count = textrue_list.Count;
        Rect[] rects = texture.PackTextures(textrue_list.ToArray(),0,256);
        if(rects == null)
			yield break;
		material.mainTexture = texture;
		int width = texture.width;
		int hight = texture.height;
		for(int i=0;i<count;i++)
		{
			UIAtlas.Sprite temp = new UIAtlas.Sprite();
			// PackTextures gives normalized rects with a bottom-left origin; these lines turn them
			// into pixel rects measured from the top. Example: a 256-high atlas with rect y 0.5
			// and height 0.25 gives star_point 192 and y 64.
			int star_point  = hight - Mathf.RoundToInt(rects[i].height*hight);
			int x = Mathf.RoundToInt(rects[i].x * width);
			int y = star_point - Mathf.RoundToInt(rects[i].y * hight);
			int w = Mathf.RoundToInt(rects[i].width * width);
			int h = Mathf.RoundToInt(rects[i].height * hight);
			temp.inner = new Rect(x,y,w,h);
			temp.outer = new Rect(x,y,w,h);
            temp.rotated = false;
			temp.name = textrue_name[i];
			atlas.spriteList.Add(temp);
		}
		// Clearing both lists makes the next AddTexture calls start a new batch.
		textrue_list.Clear();
		textrue_name.Clear();

		for(int i=0;i<skill_list.Count;i++)
		{
			GameObject obj = skill_list[i];
			if(!obj.activeSelf)
				continue;
			GameObject trans = obj.transform.Find("texture_btn").gameObject;
			SkillInfor info = trans.GetComponent<SkillInfor>();
			UISprite icon_sprite = obj.transform.Find("icon").GetComponent<UISprite>();
			icon_sprite.atlas = atlas;
			icon_sprite.spriteName = info.skillInfo.skillid.ToString();

			GameObject obj_ = transform.Find("skills/"+obj.name+"F").gameObject;
			if(!obj_.activeSelf)
				continue;
			GameObject trans_ = obj_.transform.Find("texture_btn").gameObject;
			SkillInfor info_ = trans_.GetComponent<SkillInfor>();
			UISprite icon_sprite_ = obj_.transform.Find("icon").GetComponent<UISprite>();
			icon_sprite_.atlas = atlas;
			icon_sprite_.spriteName = info_.skillInfo.skillid.ToString();
		}
		yield return 0;
	}

	/// <summary>
	/// 添加图片
	/// </summary>
	/// <param name="typeId">Type identifier.</param>
	public void AddTexture(string typeId)
	{
		// Queues an icon under the typeId name; PakTextrue turns that name into the sprite name
		// and looks it up by skill id.
		PakFileManager pFileManger = PakFileManager.getInstance();
		if(pFileManger == null)
			return ;
		string textrue_path = "icon/"+typeId+".png";
		TextureHolder temp = new TextureHolder();
		StartCoroutine(pFileManger.getTextureFromPak(textrue_path,temp));  //才去携程
		textrue_list.Add(temp.m_Texture);
		textrue_name.Add(typeId);
	}

	public static IEnumerator setTexture(string texturename,UITexture texture)
	{
		// Runs the pak load on the FTSceneManager and waits for it, then shows the texture with
		// the normal colored shader, replacing a gray shader set earlier.
		PakFileManager pFileManger = PakFileManager.getInstance();
		if(pFileManger == null)
			yield break;
		TextureHolder holder = new TextureHolder();
		yield return FTSceneManager.GetManager().StartCoroutine(pFileManger.getTextureFromPak(texturename,holder));
		texture.shader = Shader.Find("Unlit/Transparent Colored");
		texture.mainTexture = holder.m_Texture;
	}
}
