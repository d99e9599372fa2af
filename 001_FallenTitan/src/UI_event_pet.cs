/*
 * Drives the pet window. It lists the player's pets and shows the selected pet's per-level
 * attributes, fight score, skills and a rotatable 3D model. It forwards train, fight, rest and
 * rename actions to the shared pet model. Start allocates the collections, registers this object
 * with the pet model, wires the tips-dialog buttons and builds a camera that renders into the
 * model texture. It then builds the list, whose first entry becomes the current pet. Selecting a
 * pet or receiving a level-up reloads numbers from the local game.db, recomputes the fight score
 * and loads the model asynchronously into that camera.
 */
using UnityEngine;
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;
using PBMessage;
public class UI_event_pet : MonoBehaviour
{
	//宠物属性
	private class PetAttribute
	{
		/// <summary>
		/// Holds one level's row of pet numbers read from game.db. A fresh instance keeps every
		/// field at 0, and that is what the panel shows when the database cannot be opened or no
		/// row matches, such as the level after the highest one.
		/// </summary>
		public int prestige=0;
		public int hp = 0;
		public int mp = 0;
		public int strength = 0;
		public int intellect = 0;
		public int stamina = 0;
		public int spirit = 0;
		public int phyattack = 0;
		public int magattack = 0;
		public int phydefense = 0;
		public int magdefense = 0;

		/// <summary>
		/// Never gets an attribute row of its own, yet UpdatePetlevel weights it by 40 in the fight
		/// score like the four stats.
		/// </summary>
		public int indattack = 0;
	}
	
	//宠物属性面板参数
	private class ShowAttribute
	{
		/// <summary>
		/// Filled from two lookups of the same pet type, one at the shown level and one at level
		/// plus one, so each attribute row can show the present value beside the next one.
		/// </summary>
		public PetAttribute currentinfo ;
		public PetAttribute nextinfo;
	}
	//宠物属性面板显示
	private Dictionary<long , GameObject> m_allpet_items;
	/// <summary>
	/// These lists own cloned GameObjects. m_allpet_items maps each pet's key to its list entry.
	/// This list holds the ten attribute rows that UpdatePetlevel destroys and rebuilds on every
	/// refresh.
	/// </summary>
	private List<GameObject> m_attribute_items;
	/// <summary>
	/// One cloned digit sprite per character of the fight score, rebuilt by ShowPetFightScore.
	/// </summary>
	private List<GameObject> m_fightvalues;
	/// <summary>
	/// The pet whose details are on screen. ShowAllPetList sets it to the first list entry and each
	/// list click replaces it. The train, fight and rename buttons read it.
	/// </summary>
	private PetInfo m_currentpet;
	/// <summary>
	/// ShowAllPetList overwrites the empty dictionary made in Start with the manager's own
	/// dictionary.
	/// </summary>
	private Dictionary<long ,PetInfo> m_showlist;
	//宠物技能参数
	private class petskillinfo
	{
		/// <summary>
		/// Display data for one skill row: the pak texture path built from the skill id, plus the
		/// description and skillname columns.
		/// </summary>
		public string	iconpath;
		public string	describe;
		public string   skillname;
	}
	/// <summary>
	/// GetPetSkillInfo rebuilds this from the database and UpdatePetskill turns it into rows.
	/// m_SkillItems holds those cloned rows so the next refresh can destroy them.
	/// </summary>
	private List<petskillinfo> m_currentpetskill;
	private List<GameObject> m_SkillItems;

	//基础model
	private BaseModel m_petmodel;
	/// <summary>
	/// The pet model currently parented under the render camera. GetPetModelCallBack destroys the
	/// old one before storing a new one, and OnDrag rotates it.
	/// </summary>
	private GameObject m_3Dmodel;
	/// <summary>
	/// Transform of the render camera made in CreateRenderTextrue. Pet models and the light are
	/// parented here, and OnDestroy releases the camera's target texture through it.
	/// </summary>
	private Transform Petparent;

	/// <summary>
	/// OpenTipsDialog caches this on first use.
	/// </summary>
	private Transform m_TipsDialog;
	//窗口元素
	private string m_trainpanel_path = "Camera/Anchor/Panel/PetInfopanel";
	/// <summary>
	/// These paths are relative to this window's transform and are resolved with transform.Find
	/// each time they are used. If a node is renamed in the prefab, the lookup returns null and the
	/// dependent step is skipped or logged.
	/// </summary>
	private string m_skillpanel_path = "Camera/Anchor/Panel/PetSkillpanel";
	private string m_petchangenamedialog = "Camera/Anchor/Panel/PetChangenameDialog";
	private string m_pet_clone_path = "Camera/Anchor/Panel/PetPanel/PetList/petclone";
	private string m_btn_fight_path = "Camera/Anchor/Panel/Petmodelshow/Btn_fight";
	private string m_btn_rest_path = "Camera/Anchor/Panel/Petmodelshow/Btn_rest";
	
    /// <summary>
    /// ShowPlayerCurrencyInfo writes the gold value to m_path_gold and the money value to
    /// m_path_money.
    /// </summary>
    private string m_path_gold = "Camera/Anchor/Panel/silver_coin";
    private string m_path_money = "Camera/Anchor/Panel/gold_coin";

    /// <summary>
    /// Id of the pet the role currently has out, read from Role_BaseInfo; 0 means none.
    /// </summary>
    private long PetGmid = 0;

	/// <summary>
	/// Template for the level-up effect. It is looked up once and cloned on each level-up.
	/// </summary>
	private Transform Effect_clone;

	/// <summary>
	/// Order matters here. The collections must exist before any refresh iterates them. The render
	/// camera must exist before ShowAllPetList starts loading the first pet's model, because
	/// GetPetModelCallBack ignores a model while Petparent is null. The guide check runs last,
	/// after the list exists.
	/// </summary>
	void Start ()
	{
        NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_PET);

		m_allpet_items = new Dictionary<long, GameObject>();
		m_attribute_items = new List<GameObject> ();
		m_fightvalues = new List<GameObject>();
		m_showlist  = new Dictionary<long ,PetInfo>();
		m_currentpetskill = new List<petskillinfo>();
        m_SkillItems = new List<GameObject>();
		Initdata ();
		InitGoto ();
		CreateRenderTextrue ();
		ShowAllPetList ();
		PetUpgradeGuide ();
	}
	
	//加载菜单顶出面板栏Goto
	void InitGoto()
	{
		// Each tips-dialog button gets ClosePetWindow as its callback, so using any of them closes
		// this window. The numeric arguments are passed through unchanged.
		Transform goto_ = transform.Find ("Camera/Anchor/Panel/TipsDialog/Btngroup/Button1");
		if (goto_ != null)
		{
			UI_GuideBtn mgoto = goto_.GetComponent<UI_GuideBtn>();
			if(mgoto != null)
				mgoto.Init(59,2,0,new EventHandler(ClosePetWindow));
		}

        goto_ = transform.Find("Camera/Anchor/Panel/TipsDialog/Btngroup/Button2");
        if (goto_ != null)
        {
            UI_GuideBtn mgoto = goto_.GetComponent<UI_GuideBtn>();
            if (mgoto != null)
                mgoto.Init(34, 2, 0, new EventHandler(ClosePetWindow));
        }

        goto_ = transform.Find("Camera/Anchor/Panel/TipsDialog/Btngroup/Button3");
        if (goto_ != null)
        {
            UI_GuideBtn mgoto = goto_.GetComponent<UI_GuideBtn>();
            if (mgoto != null)
                mgoto.Init(11000, 6, 0, new EventHandler(ClosePetWindow));
        }

    }

	/// <summary>
	/// Closes the whole pet window through the window manager, not only the tips dialog.
	/// </summary>
	void ClosePetWindow(GameObject obj)
	{
		GTWindowManager.closeWindow (this.gameObject);
	}

	//初始化数据
	void Initdata()
	{
		// Gets the shared pet model and registers this window under four names, each matching a
		// method of this class. OnDestroy removes the registration.
		m_petmodel = ModelManager.GetModelManager ().GetModelByName (Model_Type.Model_pet_info);

		if (m_petmodel != null) {
			m_petmodel.RegisterViewObject ("UpdatePetFightState" , this.gameObject);
			m_petmodel.RegisterViewObject ("UpdatePetNewName" , this.gameObject);
			m_petmodel.RegisterViewObject ("NotifyUpdatePetLevel" , this.gameObject);
			m_petmodel.RegisterViewObject ("OpenTipsDialog" , this.gameObject);
		}
	}

    //玩家金币更新
    void ShowPlayerCurrencyInfo()
    {
        // Reads both currencies from the local role info and writes them to the two header labels.
        // It logs an error when a label path or its UILabel is missing.
        long Gold_Num = FTPlayerLocal.roleInfo.m_gold;
        long Diamond_Num = FTPlayerLocal.roleInfo.m_money;
        //金币更新
        if (!FindTranlabelPutinText(m_path_gold, Gold_Num.ToString()))
        {
            Helper.LogError("update playergoldfailed!");
        }
        //钻石更新
        if (!FindTranlabelPutinText(m_path_money, Diamond_Num.ToString()))
        {
            Helper.LogError("update playerdiamond failed!");
        }
    }

    /// <summary>
    /// is_show and is_open gate the pet-upgrade guide and are both set in PetUpgradeGuide. is_show
    /// is cleared once the guide finishes, so it completes once per window. pet_fight records
    /// whether a pet was out when the guide started.
    /// </summary>
    bool is_show = false;
    bool is_open = false;
    bool pet_fight = false;
    /// <summary>
    /// Guide hint transforms, looked up and given their localized label text on first use.
    /// </summary>
    Transform tran_guide = null;
    Transform tran_guide1 = null;
    /// <summary>
    /// Reads the guide flag and the unlock entry. When both hold, it shows the upgrade hint if the
    /// role already has a pet out, and otherwise the hint to send a pet out first. A missing unlock
    /// entry returns early, leaving is_open false and showing neither hint.
    /// </summary>
    void PetUpgradeGuide()
    {
        is_show = Guide_Model.guide_num[32];
        UnLockSystem st = Guide_Model.m_unLock.GetNowTypeSystem(57);
        if (st == null)
            return;
        is_open = st.is_open;
        
        if (is_show && is_open)
        {
            PetGmid = Role_BaseInfo.getinstance().m_pet;
            
            if(PetGmid!=0)
                pet_fight = true;

            if (pet_fight)
            {
               ShowGuideObjActive(true);
            }
            else
            {
                ShowGuidePetFight(true);
            }
        }
    }

    void GuideFinish()
    {
        // Sums each owned pet's levels above 1. One pet at level 4 gives 3, and two pets at levels
        // 2 and 3 give 1 + 2 = 3; either case meets the threshold.
        Dictionary< long , PetInfo> Pet_InfoDictionary = PetInfoManager.GetInstance().GetAllPetInfo();
        if (Pet_InfoDictionary != null)
        {
            int PetLevelAll = 0;
            Dictionary<long, PetInfo>.ValueCollection Pet_InfoValueCollection = Pet_InfoDictionary.Values;
            Dictionary<long, PetInfo>.ValueCollection.Enumerator petEnumerator = Pet_InfoValueCollection.GetEnumerator();
            // The enumerator is advanced exactly Count times, which visits each value once as long
            // as the dictionary does not change during the loop.
            for (int i = 0; i != Pet_InfoValueCollection.Count; ++i)
            {
                petEnumerator.MoveNext();
                PetInfo itemInfo = petEnumerator.Current;
                if (itemInfo != null)
                {
                    PetLevelAll += (itemInfo.level - 1);
                }
            }
            // Finishing clears is_show, so later level-ups in this window neither notify the
            // guidance manager again nor send the event again.
            if (PetLevelAll >= 3 && is_show && is_open)
            {
                is_show = false;
                NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_PetUpgrade);
                ClientEvent.singleton().sendEvent(EventId.HiddenHalleGuide, new UnlockSystemType(57));
                ShowGuideObjActive(false);
            }
        }
    }

    /// <summary>
    /// Finds the upgrade hint and sets its label once, then only toggles it.
    /// </summary>
    void ShowGuideObjActive(bool flag)
    {
        if (tran_guide == null)
        {
            tran_guide = transform.Find("Camera/Anchor/Panel/PetInfopanel/TaskGuide");
            tran_guide.ChangeLabeText("Label", Localization.Localize("pet_guide_words"));
        }

        if (tran_guide != null)
            tran_guide.gameObject.SetActive(flag);
    }

    /// <summary>
    /// Same lazy setup for the hint that asks for a pet to be sent out.
    /// </summary>
    void ShowGuidePetFight(bool flag)
    {
        if (tran_guide1 == null)
        {
            tran_guide1 = transform.Find("Camera/Anchor/Panel/TaskGuideFight");
            tran_guide1.ChangeLabeText("Label", Localization.Localize("pet_guide_fight"));
        }

        if (tran_guide1 != null)
            tran_guide1.gameObject.SetActive(flag);
    }

	//设置展开还是休息按钮的状态
	void SetFightOrRestBtnActive(bool isequip)
	{
		// Keeps the two buttons mutually exclusive: a pet that is out shows rest, otherwise fight
		// shows.
		FindGameobjectSetState (transform, m_btn_fight_path, (!isequip) );
		FindGameobjectSetState (transform, m_btn_rest_path, (isequip) );
	}

	//事件处理
	//宠物列表选择点击事件
	private bool isplay = false;
	/// <summary>
	/// Takes the clicked entry's pet from its PetInfoSave, then refreshes the attributes, skills
	/// and buttons, and starts loading that pet's model. The callback swaps the model on screen
	/// when it arrives.
	/// </summary>
	void PetChooseOnclicked(GameObject petitem)
	{
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		PetInfoSave m_infosave = petitem.GetComponent<PetInfoSave> ();
		if (m_infosave != null) 
		{
			m_currentpet = m_infosave.SavePetInfo; 
		}
		UpdatePetlevel(m_currentpet.level , m_currentpet.typeid);
		GetPetSkillInfo (m_currentpet.typeid);
		bool isequip = m_currentpet.isfight;
		SetFightOrRestBtnActive (isequip);
		StartCoroutine (Pet.getPetBody (m_currentpet.typeid , GetPetModelCallBack));
	}
	//改名字按钮
	void Btn_ChangeNameOnclicked()
	{
		// Clears the input before the rename dialog is shown.
		Transform m_input = transform.Find ("Camera/Anchor/Panel/PetChangenameDialog/Input");
		if (m_input != null) 
		{
			UIInput m_uiinput = m_input.GetComponent<UIInput>();
			if(m_uiinput != null)
				m_uiinput.text = string.Empty;
		}
		// OpenTipsDialog(false) also hides the rename dialog, so it has to run before the dialog
		// is shown here.
		OpenTipsDialog(false);
		IsShowPanel (m_petchangenamedialog,true);
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}
	//休息按钮
	void Btn_PetRestOnclicked()
	{
		if (m_petmodel != null && m_currentpet != null) 
		{
			// Sends 0 as the pet id. UpdatePetFightState treats 0 as no pet out: it clears every
			// out icon and restores the fight button.
			m_petmodel.notifyfunction("SendPetFightRequest",0);
		}
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}
	//展开按钮
	void Btn_PetStartFightOnclicked()
	{
		// Replaces the send-out hint with the upgrade hint while that guide is still active.
		ShowGuidePetFight(false);
		if(is_show && is_open)
            ShowGuideObjActive(true);
		if (m_petmodel != null && m_currentpet != null) 
		{
			// Sends the shown pet's gmid. This method does not change the buttons or icons;
			// UpdatePetFightState does.
			m_petmodel.notifyfunction("SendPetFightRequest",m_currentpet.gmid);
		}
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}
	//宠物训练按钮请求
	void Btn_TrainCurrentPet()
	{
		// Takes the pet's level from the manager, falling back to 1 if the pet is not found.
		// Training is refused when the pet is at or above the player's level; a level 10 pet with
		// a level 10 player shows the prompt.
		int petlevel = 1;
		int playlevel = FTPlayerLocal.roleInfo.m_Level;
		PetInfo mpetinfo = PetInfoManager.GetInstance ().GetPetInfoByGmid (m_currentpet.gmid);
		if (mpetinfo != null)
			petlevel = mpetinfo.level;
		if (petlevel >= playlevel)
		{
			string text = Localization.Localize ("petlevelmorethanplayerlevel");
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,text);
			isplay = false;
		}
		else if (m_petmodel != null && m_currentpet != null && !isplay) {
			m_petmodel.notifyfunction("SendPetTrainRequest",m_currentpet.gmid);
			isplay = true;
			Invoke("ResetPlayerState",2.0f);
		}
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}
	//改名字恢复默认按钮
	void Btn_DefultOnclicked()
	{
		Transform m_input = transform.Find ("Camera/Anchor/Panel/PetChangenameDialog/Input");
		if (m_input != null) 
		{
			UIInput m_uiinput = m_input.GetComponent<UIInput>();
			if(m_uiinput != null && m_currentpet != null)
			{
				// Fills the input with the pet type's name from the local type table, so
				// confirming afterwards renames the pet back to it.
				Type_Object mtype_obj = Local_Type_Object.getInstance().GetObj((uint)m_currentpet.typeid);
				if(mtype_obj != null)
					m_uiinput.text = mtype_obj.m_name;
			}
		}
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}
	//改名字确定按钮
	void Btn_SureChangeOnclicked()
	{
		// The dialog closes before the input is checked, so an empty name shows its prompt with
		// the dialog already hidden.
		IsShowPanel (m_petchangenamedialog,false);
		if (m_petmodel != null && m_currentpet != null)
        {
            Transform m_input = transform.Find("Camera/Anchor/Panel/PetChangenameDialog/Input");
            if (m_input != null)
            {
                UIInput m_uiinput = m_input.GetComponent<UIInput>();
                if (m_uiinput != null && m_uiinput.text != string.Empty)
                {
                    // The request carries the pet's gmid and the typed name. The list label
                    // changes only later, in UpdatePetNewName.
                    GM_NPetRename pdata = new GM_NPetRename();
                    pdata.gmid = m_currentpet.gmid;
                    pdata.name = m_uiinput.text;
                    m_petmodel.notifyfunction("SendPetChangeNameRequest",pdata);
                }
                else
                {
                    PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("pet_changename_error"));
                }
            }
		}
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}
	//改名字取消按钮
	void Btn_SkillDialogExitOncliced()
	{
		// Hides the rename dialog without sending anything.
		IsShowPanel (m_petchangenamedialog,false);
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
	}
	//训练界面转换
	void Btn_PetTrainOnclicked()
	{
		// The train and skill panels are switched as a pair, so only one of them is visible.
		IsShowPanel (m_trainpanel_path,true);
		IsShowPanel (m_skillpanel_path,false);
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }
	//技能界面转换
	void Btn_PetSkillOnclicked()
	{
		IsShowPanel (m_trainpanel_path,false);
		IsShowPanel (m_skillpanel_path,true);
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }

	//是否显示某个界面
	void IsShowPanel(string path , bool flag)
	{
		// Calls SetActive only when the state actually changes. A missing path is ignored.
		Transform mpanel = transform.Find (path);
		if (mpanel != null) {
			if(flag && !mpanel.gameObject.activeSelf)
			{
				mpanel.gameObject.SetActive(true);
			}
			else if(!flag && mpanel.gameObject.activeSelf)
			{
				mpanel.gameObject.SetActive(false);
			}
		}
	}
	//退出按钮
	void BtnExitOnclicked()
	{
		if (this.gameObject != null)
		{
			GTWindowManager.closeWindow(this.gameObject);
		}
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
    }
	//显示战斗力
	void ShowPetFightScore(int num)
	{
		// Draws the score as one sprite per decimal digit, each sprite named after its digit
		// character. For example, 35 becomes sprites "3" and "5" at x 0 and 18 in the template's
		// parent.
		string text = num.ToString ();
		Transform mnumclone = transform.Find("Camera/Anchor/Panel/Petmodelshow/fightinfo/numclone");
		if (mnumclone == null)
		{
			Helper.LogError("pet:numclone is null");
			return;
		}
		//清除原先actor
		for (int i =0 ; i < m_fightvalues.Count ; i ++)
		{
			// Old digits are destroyed immediately, so they are gone before the new ones are
			// created in the same parent.
			GameObject go = m_fightvalues[i];
			if(go != null)
			{
				DestroyImmediate(go);
			}
		}
		m_fightvalues.Clear ();
		for (int i = 0 ; i < text.Length ; i ++)
		{
			char itemchar = text [i];
			GameObject showgo = Instantiate (mnumclone.gameObject) as GameObject ;
			showgo.transform.parent = mnumclone.parent;
			showgo.transform.localPosition = new Vector3(18*i , 0 , 0);
			showgo.transform.localScale = new Vector3(19 , 25,1);
			showgo.name = i.ToString ();
			UISprite numsprite = showgo.GetComponent<UISprite>();
			if(numsprite != null)
			{
				numsprite.spriteName = itemchar.ToString();
				numsprite.MakePixelPerfect();
				showgo.SetActive(true);
			}
			m_fightvalues.Add(showgo);
		}
	}
	//填写面板信息函数
	private bool FindTranlabelPutinText(string path ,string content)
	{
		// Writes content into the UILabel at a path under this window. It returns false when the
		// node or its UILabel is missing, so callers can log the failure.
		Transform mlabel = transform.Find (path);
		if (mlabel != null) 
		{
			UILabel m_uilabel = mlabel.GetComponent<UILabel>();
			if(m_uilabel != null)
			{
				m_uilabel.text = content;
				return true;
			}
		}
		return false;
	}
	//填写面板信息函数：局部
	private bool FindTranlabelPutinText(Transform parent ,string path ,string content)
	{
		// Same as the overload above, but searches under a given parent, as used for cloned list,
		// skill and attribute entries. A null parent returns false.
		if (parent == null) 
			return false;

		Transform mlabel = parent.Find (path);
		if (mlabel != null) 
		{
			UILabel m_uilabel = mlabel.GetComponent<UILabel>();
			if(m_uilabel != null)
			{
				m_uilabel.text = content;
				return true;
			}
		}
		return false;
	}
	//改变面板内容：SetActive((bool))
	private bool FindGameobjectSetState(Transform parent , string path ,bool flag)
	{
		// Shows or hides the node at path under parent and reports whether it was found.
		if (parent == null)
			return false;

		Transform mgameobj = parent.Find (path);
		if (mgameobj != null)
		{
            mgameobj.gameObject.SetActive(flag);
			return true;
		}
		return false;
	}

	//显示获得的所有宠物
	void ShowAllPetList()
	{
		//PetList
		PetInfoManager.GetInstance ().UpdateAllPetInfo ();
		// The manager is asked to refresh before its dictionary is taken, and that dictionary
		// object is kept as m_showlist.
		m_showlist = PetInfoManager.GetInstance ().GetAllPetInfo ();
		if (m_showlist == null)
			return;

		Transform mpetclone = transform.Find(m_pet_clone_path);
		if (mpetclone == null) 
		{
			Helper.LogError("pet clone is null");
			return;
		}
		//创建宠物列表
		m_allpet_items.Clear();
		// Entries are cloned into the template's parent, named pet0, pet1 and so on, and stacked
		// 80 units apart from y 180; the third pet, i = 2, lands at y 20. ClearPetFightStateIcon
		// depends on these names.
		int i = 0;
		foreach (var item in m_showlist) 
		{
			GameObject m_petitem = Instantiate(mpetclone.gameObject) as GameObject;
			m_petitem.transform.parent = mpetclone.parent;
			m_petitem.transform.localPosition = new Vector3(-368,180-80*i,-3);
			m_petitem.transform.localScale = Vector3.one;
			m_petitem.name = "pet" + i.ToString();
			//名字
			if(!FindTranlabelPutinText(m_petitem.transform , "name" , item.Value.name))
			{
				Helper.LogError("error!");
			}
			//是否展开
			if(!FindGameobjectSetState(m_petitem.transform, "isequip",item.Value.isfight))
			{
				Helper.LogError("error!");
			}
			//保存信息
			PetInfoSave m_infosave = m_petitem.GetComponent<PetInfoSave>();
			if(m_infosave != null)
			{
				// Attaches the pet to its entry so PetChooseOnclicked can read it back on click.
				m_infosave.SetPetInfo(item.Value);
			}
			m_petitem.SetActive(true);
			// Keyed the same as the manager's dictionary. UpdatePetFightState and UpdatePetNewName
			// look entries up by gmid through it.
			m_allpet_items.Add(item.Key , m_petitem);
			//刷新宠物信息
			if(i==0)
			{
				// The first enumerated pet becomes the current pet and its checkbox is ticked, so
				// the detail panels start filled.
				m_currentpet = item.Value;
				//填充宠物等级/属性窗口
				UpdatePetlevel(item.Value.level , item.Value.typeid);
				//填充宠物技能信息
				GetPetSkillInfo (item.Value.typeid);
				//是否显示展开还是休息btn
				bool isequip = item.Value.isfight;
				SetFightOrRestBtnActive (isequip);
				//载入宠物模型
				StartCoroutine (Pet.getPetBody (item.Value.typeid , GetPetModelCallBack));
				UICheckbox mcheckbox = m_petitem.GetComponent<UICheckbox>();
				if(mcheckbox != null)
					mcheckbox.isChecked = true;
			}
			i ++;
		}
		//刷新动画
		ResetPlayAnimation ();
        //请求当前正在展示的宠物
        PetGmid = Role_BaseInfo.getinstance().m_pet;
        if (PetGmid != 0)
        {
            PetInfoManager.GetInstance().UpdatePetFightState(PetGmid);
            UpdatePetFightState(PetGmid);
        }
	}

	//刷新动画
	void ResetPlayAnimation()
	{
		// Returns the draggable list to its origin with clipping repositioned, then replays the
		// list's TweenPosition from the start.
		Transform mremodeselect_panel = transform.Find ("Camera/Anchor/Panel/PetPanel");
		if (mremodeselect_panel != null) {
			UIDraggablePanel mdragpanel = mremodeselect_panel.GetComponent<UIDraggablePanel>();
			if (mdragpanel != null)
			{
				mremodeselect_panel.localPosition = new Vector3(0.0f , 0.0f , 0.0f);
				mdragpanel.repositionClipping = true;
			}
		}
		Transform grids = transform.Find ("Camera/Anchor/Panel/PetPanel/PetList");
		if(grids != null) {
			TweenPosition mgridtween=  grids.GetComponent<TweenPosition>();
			if(mgridtween != null)
			{
				mgridtween.Reset();
				mgridtween.Play(true);
			}
		}
	}

	//单个宠物展开状态的变更
	void UpdatePetFightState(long gmid)
	{
		//展开休息按钮的变化
		if (gmid == 0)
		{
			// 0 means no pet is out: every out icon is cleared and the fight button is shown.
			ClearPetFightStateIcon();
			SetFightOrRestBtnActive(false);
		}
		else
		{
			// For a non-zero gmid, the matching list entry, if found, becomes the only one with
			// its out icon visible.
			if(m_allpet_items == null)
				return;
			GameObject m_gameobj;
			bool isfind = m_allpet_items.TryGetValue(gmid , out m_gameobj);
			if (isfind && m_gameobj != null)
			{
				ClearPetFightStateIcon();
				if(!FindGameobjectSetState(m_gameobj.transform, "isequip",true))
				{
					Helper.LogError("not find success");
				}
			}
		}
		//修复当前展示按钮状态
		if (m_currentpet != null && m_currentpet.gmid == gmid)
		{
			// The rest button is switched on only when the pet now out is the pet on screen.
			SetFightOrRestBtnActive(true);
		}
	}

	/// <summary>
	/// Hides the out icon of each entry named pet0 up to one less than the child count. The count
	/// also includes the template and any other children; their indices simply find no matching
	/// name.
	/// </summary>
	void ClearPetFightStateIcon()
	{
		string m_parent_path = "Camera/Anchor/Panel/PetPanel/PetList";
		Transform mparent = transform.Find (m_parent_path);
		if (mparent != null)
		{
			for (int i = 0 ; i < mparent.childCount ; i ++)
			{
				string child_path = "isequip";
				Transform child_pet = mparent.Find("pet"+i.ToString());
				if(child_pet != null && !FindGameobjectSetState(child_pet,child_path,false))
				{
					Helper.LogError("not find success");
				}
			}
		}
	}

	//改名字
	void UpdatePetNewName(GM_NPetInfo pdata)
	{
		// Changes only the name label of the matching list entry; the detail panels are left as
		// they are.
		if (m_allpet_items == null)
			return;
		GameObject m_gameobj;
		bool isfind = m_allpet_items.TryGetValue (pdata.gmid, out m_gameobj);
		if (isfind && m_gameobj != null && !FindTranlabelPutinText(m_gameobj.transform,"name",pdata.name))
		{
			Helper.LogError ("not find success");
		}
	}
	//宠物升级
	void NotifyUpdatePetLevel(GM_NPetInfo pdata)
	{
		// Plays the effect, redraws the attribute panel at the new level using the pet's type from
		// the manager, and then checks whether the upgrade guide is now complete.
		if (pdata != null) 
		{
			PlayPetGradeUpEffect ();
			PetInfo m_petinfo = PetInfoManager.GetInstance().GetPetInfoByGmid(pdata.gmid);
			if(m_petinfo != null)
			{
				UpdatePetlevel(pdata.level , m_petinfo.typeid);
			}
            GuideFinish();
		}
	}

	void PlayPetGradeUpEffect()
	{
		// Each level-up instantiates a new copy of the effect template at its parent's origin and
		// plays the level-up sound.
		if (Effect_clone == null) 
			Effect_clone = transform.Find("Camera/Anchor/EffectPanel/Quality_up");
		if (Effect_clone != null) {
			GameObject m_effect_clone = Instantiate (Effect_clone.gameObject) as GameObject;
			m_effect_clone.transform.parent = Effect_clone.parent;
			m_effect_clone.transform.localPosition = Vector3.zero;
			m_effect_clone.transform.localScale = Vector3.one;
			m_effect_clone.SetActive(true);
            StartCoroutine(AudioManager.singleton().playEff("uieffect/10071.mp3"));
        }
	}

	//恢复操作状态：避免多次发送训练请求
	void ResetPlayerState()
	{
		// Called by name through Invoke in Btn_TrainCurrentPet.
		isplay = false;
	}

    //读取并赋值宠物技能
    void GetPetSkillInfo(int petid)
    {
        // Collects every skill row joined to this pet type from the local game.db. If the database
        // cannot be opened, the previous skill list and rows stay as they were.
        LocalConifg localdatabase = LocalConifg.getInstance();
        //search the skilldatabase
        if (!localdatabase.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return;
        }
        m_currentpetskill.Clear();
        localItem item;
        // petid is an int, so only a number is spliced into the query.
        string sql = "select * from type_petskill,type_skill where type_petskill.petid = " + petid.ToString() + " and type_petskill.petskillid = type_skill.id";
        bool isfind = localdatabase.getLocalItem(sql, out item);
        while (isfind && item.read())
        {
            // Rows whose petskillid reads as the -1 fallback are skipped. Skill 1203, for example,
            // would get the icon path icon/1203.png.
            int skillid = item.getByColumnName("petskillid", -1);
            if (skillid != -1)
            {
                petskillinfo mpetskillinfo = new petskillinfo();
                mpetskillinfo.iconpath = "icon/" + skillid.ToString() + ".png";
                mpetskillinfo.describe = item.getByColumnName("description",string.Empty);
                mpetskillinfo.skillname = item.getByColumnName("skillname",string.Empty);
                m_currentpetskill.Add(mpetskillinfo);
            }
        }
        item.close();
        //技能skill
        UpdatePetskill();
    }

    //刷新宠物技能显示
    void UpdatePetskill()
    {
        // Destroys the previous skill rows, then clones one row per skill from the template, 315
        // units apart; the second skill, i = 1, sits at y -315.
        if (m_currentpetskill == null)
            return;
        //清除原先item
        if (m_SkillItems != null)
        {
            for (int i = 0; i < m_SkillItems.Count; i++)
            {
                GameObject go = m_SkillItems[i];
                if (go != null)
                {
                    DestroyImmediate(go);
                }
            }
            m_SkillItems.Clear();
        }

        Transform mpetskillclone = transform.Find("Camera/Anchor/Panel/PetSkillpanel/PetDraglepanel/petskill");
        if (mpetskillclone == null)
        {
            Helper.LogError("petskill clone is null");
            return;
        }
        //add item
        for (int i = 0; i < m_currentpetskill.Count; i++)
        {
            petskillinfo mpetskillinfo = m_currentpetskill[i];
            GameObject petskillitem = Instantiate(mpetskillclone.gameObject) as GameObject;
            petskillitem.transform.parent = mpetskillclone.parent;
            petskillitem.transform.localPosition = new Vector3(0, i * (-315), 0);
            petskillitem.transform.localScale = Vector3.one;
            petskillitem.name = "skill" + i.ToString();

            if (!FindTranlabelPutinText(petskillitem.transform, "skillinfo/describe", mpetskillinfo.describe))
            {
                Helper.LogError("petskill describe intput error");
            }

            if (!FindTranlabelPutinText(petskillitem.transform, "skillinfo/name", mpetskillinfo.skillname))
            {
                Helper.LogError("petskill describe intput error");
            }

            Transform mtexture = petskillitem.transform.Find("icon");
            if (mtexture != null)
            {
                UITexture murltext = mtexture.GetComponent<UITexture>();
                if (murltext != null)
                {
                    // Loads the icon from the pak by the path built in GetPetSkillInfo.
                    murltext.mainTexture = PakFileManager.getInstance().getTextureFromPak(mpetskillinfo.iconpath);
                }
            }

            petskillitem.SetActive(true);
            m_SkillItems.Add(petskillitem);
        }
    }

    //根据宠物技能的id取回宠物技能的describe信息
    string GetPetSkillDescribeByID(int skillid)
    {
        // Returns one skill's description, or an empty string when the database cannot be opened
        // or no row matches.
        string describename = string.Empty;
        LocalConifg localdatabase = LocalConifg.getInstance();
        if (!localdatabase.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return describename;
        }
        localItem item;
        string sql = "select * from type_skill where id = " + skillid.ToString();
        bool isfind = localdatabase.getLocalItem(sql, out item);
        if (isfind && item.read())
        {
            describename = item.getByColumnName("description",string.Empty);
            item.close();
        }
        return describename;
    }

	//刷新显示信息
	void UpdatePetlevel(int level , int petid)
	{
		//清除原先item
		foreach (var item in m_attribute_items) {
			// Old rows are destroyed immediately, before the ten new ones are cloned into the same
			// parent.
			DestroyImmediate(item);
		}
		m_attribute_items.Clear ();
		//数据结构
		ShowAttribute mshowinfo = new ShowAttribute ();
		mshowinfo.currentinfo = ReadPetAttributeInfo(level , petid);
		// When level + 1 has no row, every next value comes back as 0 from the default attribute.
		mshowinfo.nextinfo = ReadPetAttributeInfo(level+1 , petid);
		//声生成新的item
		CreateAttributItem(Localization.Localize("pet_atrribute 1")+mshowinfo.currentinfo.phyattack.ToString() , mshowinfo.nextinfo.phyattack.ToString(),0);
		// Each current label joins a localized caption with the current value. The next value goes
		// to its own label with no caption. The last argument sets the row's position.
		CreateAttributItem(Localization.Localize("pet_atrribute 2")+mshowinfo.currentinfo.magattack.ToString() , mshowinfo.nextinfo.magattack.ToString(),1);
		CreateAttributItem(Localization.Localize("pet_atrribute 3")+mshowinfo.currentinfo.phydefense.ToString() , mshowinfo.nextinfo.phydefense.ToString(),2);
		CreateAttributItem(Localization.Localize("pet_atrribute 4")+mshowinfo.currentinfo.magdefense.ToString() , mshowinfo.nextinfo.magdefense.ToString(),3);
		CreateAttributItem(Localization.Localize("pet_atrribute 5")+mshowinfo.currentinfo.hp.ToString() , mshowinfo.nextinfo.hp.ToString(),4);
		CreateAttributItem(Localization.Localize("pet_atrribute 6")+mshowinfo.currentinfo.mp.ToString() , mshowinfo.nextinfo.mp.ToString(),5);
		CreateAttributItem(Localization.Localize("pet_atrribute 7")+mshowinfo.currentinfo.strength.ToString() , mshowinfo.nextinfo.strength.ToString(),6);
		CreateAttributItem(Localization.Localize("pet_atrribute 8")+mshowinfo.currentinfo.intellect.ToString() , mshowinfo.nextinfo.intellect.ToString(),7);
		CreateAttributItem(Localization.Localize("pet_atrribute 9")+mshowinfo.currentinfo.stamina.ToString() , mshowinfo.nextinfo.stamina.ToString(),8);
		CreateAttributItem(Localization.Localize("pet_atrribute 10")+mshowinfo.currentinfo.spirit.ToString() , mshowinfo.nextinfo.spirit.ToString(),9);
		//计算宠物战斗力
		PetAttribute parent = mshowinfo.currentinfo;
		// The sum is hp + mp, plus 8 times the attacks, 3 times the defenses and 40 times the five
		// stats, then divided by 10 rounding up. Example: hp 105, mp 50, phyattack 10, both
		// defenses 5 and strength 2 give 105 + 50 + 80 + 30 + 80 = 345, which becomes 35; a sum of
		// 340 gives 34.
		int currentfight = parent.hp + parent.mp + 8 * (parent.phyattack + parent.magattack) + 3 * (parent.phydefense + parent.magdefense) + 40 * (parent.strength+parent.intellect+parent.stamina+parent.spirit+parent.indattack) ;
		if (currentfight % 10 > 0)
			currentfight = 1 + currentfight / 10;
		else
			currentfight = currentfight / 10;
		ShowPetFightScore (currentfight);

        //填写设置默认值
        string levelpath = "Camera/Anchor/Panel/PetInfopanel/PetInfo/CurrentLevel";
		// The same level is written under two captions, and the next-level label shows level + 1.
		string content = Localization.Localize ("pet_level 1")+level.ToString();
		if (!FindTranlabelPutinText (levelpath, content)) 
		{
			Helper.LogError("put in text error");
		}

		levelpath = "Camera/Anchor/Panel/PetInfopanel/PetInfo/LevelUpInfo/upgradeinfo/CurrentLevel";
		content = Localization.Localize ("pet_level 0")+level.ToString();
		if (!FindTranlabelPutinText (levelpath, content)) {
			Helper.LogError("put in text error");
		}
		levelpath = "Camera/Anchor/Panel/PetInfopanel/PetInfo/LevelUpInfo/upgradeinfo/NextLevel";
		content = Localization.Localize ("pet_level 0")+(level+1).ToString();
		if (!FindTranlabelPutinText (levelpath, content)) {
			Helper.LogError("put in text error");
		}

		levelpath = "Camera/Anchor/Panel/PetInfopanel/rongyudian";
		// This label shows the player's prestige, while needcount below shows the prestige from
		// the current level's row.
		content = FTPlayerLocal.roleInfo.m_prestige.ToString();
		if (!FindTranlabelPutinText (levelpath, content)) {
			Helper.LogError("put in text error");
		}
		levelpath = "Camera/Anchor/Panel/PetInfopanel/needcount";
		content = mshowinfo.currentinfo.prestige.ToString();
		if (!FindTranlabelPutinText (levelpath, content)) {
			Helper.LogError("put in text error");
		}
	}

	//改变面板内容：CheckedIcon
	private bool FindSpriteChangeSpritename(Transform parent , string path ,string spritename)
	{
		// Sets the sprite name on the UISprite at path under parent. It returns false when the
		// parent, node or sprite is missing.
		if (parent != null) {
			Transform msprite = parent.Find (path);
			if (msprite != null) {
				UISprite usprite = msprite.GetComponent<UISprite> ();
				if (usprite != null) {
					usprite.spriteName = spritename;
					return true;
				}
			}
		}
		return false;
	}

	//创建属性子类
	void CreateAttributItem(string curent , string next ,int i)
	{
		// Each row is cloned from the template and placed 25 units lower per index, starting at y
		// -35; row 0 sits at -35 and row 9 at -260.
		Transform mattributeclone = transform.Find ("Camera/Anchor/Panel/PetInfopanel/PetInfo/LevelUpInfo/cloneitem");
		if (mattributeclone == null) 
		{
			Helper.LogError("clone is null");
			return;
		}
		GameObject attributegameojbect = Instantiate (mattributeclone.gameObject) as GameObject;
		attributegameojbect.transform.parent = mattributeclone.parent;
		attributegameojbect.name = "attribute"+i.ToString();
		attributegameojbect.transform.localScale = Vector3.one;
		attributegameojbect.transform.localPosition = new Vector3(0 , -35 + i*-25, -1.0f);

		if (!FindTranlabelPutinText(attributegameojbect.transform , "CurrentLevel" , curent))
		{
			Helper.LogError("putin text error");
		}
		if (!FindTranlabelPutinText (attributegameojbect.transform , "NextLevel" , next)) 
		{
			Helper.LogError("putin text error");
		}
		Transform mcurrent = attributegameojbect.transform.Find("CurrentLevel");
		if (mcurrent != null) 
		{
			UILabel mcurrenLabel = mcurrent.GetComponent<UILabel>();
			Vector2 mcurrentsize = Vector2.zero;
			if(mcurrenLabel != null)
				mcurrentsize = mcurrenLabel.relativeSize;
			// Moves the arrow and the next label to follow the current label's drawn width. With x
			// scale 20 and relative width 4.5, the arrow goes to 20 × 4.5 + 145 = 235 and the next
			// label to 258. A missing UILabel leaves the width at 0, so they land at 145 and 168.
			float addposition = mcurrent.localScale.x  * mcurrentsize.x + 145.0f;
			
			Transform mcurrentIcon = attributegameojbect.transform.Find("picture");
			if (mcurrentIcon != null)
				mcurrentIcon.localPosition = new Vector3(addposition , mcurrentIcon.localPosition.y , mcurrentIcon.localPosition.z);
			Transform mnextlabel = attributegameojbect.transform.Find("NextLevel");
			if(mnextlabel != null)
				mnextlabel.localPosition = new Vector3(addposition+23.0f , mnextlabel.localPosition.y , mnextlabel.localPosition.z);
		}

		attributegameojbect.SetActive(true);
		m_attribute_items.Add (attributegameojbect);
	}

    //读取宠物属性面板
    PetAttribute ReadPetAttributeInfo(int level, int typeid)
    {
        // Reads the row joining the pet type to its property table at the given level. Only the
        // first matching row is used, with -1 as the fallback for each column.
        PetAttribute mattribute = new PetAttribute();

        LocalConifg localdatabase = LocalConifg.getInstance();
        if (!localdatabase.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return mattribute;
        }
        localItem item;
        // typeid and level are ints, so only numbers are spliced into the query.
        string sql = "select * from type_pet,type_petproperty where type_pet.id = " + typeid.ToString() + " and type_pet.pettype = type_petproperty.pettype and level = "+level.ToString();
        bool isfind = localdatabase.getLocalItem(sql, out item);
        if (isfind && item.read())
        {
            mattribute.prestige = item.getByColumnName("prestige", -1);
            mattribute.hp = item.getByColumnName("hp", -1);
            mattribute.mp = item.getByColumnName("mp", -1);
            mattribute.strength = item.getByColumnName("strength", -1);
            mattribute.intellect= item.getByColumnName("intellect", -1);
            mattribute.stamina = item.getByColumnName("stamina", -1);
            mattribute.spirit = item.getByColumnName("spirit", -1);
            mattribute.phyattack = item.getByColumnName("phyattack", -1);
            mattribute.magattack = item.getByColumnName("magattack", -1);
            mattribute.phydefense = item.getByColumnName("phydefense", -1);
            mattribute.magdefense = item.getByColumnName("magdefense", -1);
            mattribute.indattack = item.getByColumnName("indattack",-1);
            item.close();
        }
        return mattribute;
    }

    /// <summary>
    /// Builds a camera at 10000 on each axis, tilted 30 degrees around x, that draws into a 500 by
    /// 340 ARGB32 texture with a 24-bit depth buffer. The texture is shown on the Pet_texture
    /// UITexture, and the camera becomes the parent for pet models and a light.
    /// </summary>
    void CreateRenderTextrue()
    {
        //创建摄像机
        GameObject CameraObj = new GameObject();
        CameraObj.name = "RoleCamera";
        CameraObj.transform.localScale = Vector3.one;
        CameraObj.transform.localPosition = new Vector3(10000.0f, 10000.0f, 10000.0f);
        CameraObj.transform.localEulerAngles = new Vector3(30.0f, 0.0f, 0.0f);

        // The temporary render texture is released with the camera in OnDestroy.
        RenderTexture modelRenderTexture = RenderTexture.GetTemporary(500, 340, 24, RenderTextureFormat.ARGB32);
        modelRenderTexture.name = "CameraTexture";

        //摄像机设置
        Camera mcamera = CameraObj.AddComponent<Camera>();
        if (mcamera != null)
        {
            mcamera.backgroundColor = new Color(0.043137256f, 0.03137255f, 0.07058824f, 0.019607844f);
            mcamera.targetTexture = modelRenderTexture;
        }

        //赋值给texture图片
        Transform mtargettexture = transform.Find("Camera/Anchor/Panel/Petmodelshow/Pet_texture");
        if (mtargettexture != null)
        {
            UITexture mUItexture = mtargettexture.GetComponent<UITexture>();
            if (mUItexture != null)
            {
                mUItexture.mainTexture = mcamera.targetTexture;
            }
        }

        //为宠物模型准备
        Petparent = CameraObj.transform;
        GameObject lightgo = new GameObject("ModelLight");
        lightgo.transform.parent = Petparent;
        lightgo.transform.localPosition = Vector3.zero;
        lightgo.transform.localScale = Vector3.one;
        Light mlight = lightgo.AddComponent<Light>();
        // The light sits at the camera's position with range 50, enough to reach the model placed
        // 1.4 units ahead.
        mlight.range = 50.0f;
    }

    /// <summary>
    /// Swaps in a newly loaded model. It destroys the old one, switches the skinned mesh's material
    /// to the Unlit/Texture shader, and places the model 0.4 below and 1.4 ahead of the camera,
    /// turned 180 degrees about y, with its idle clip looping. A null model or a missing camera
    /// leaves the old model in place.
    /// </summary>
    void GetPetModelCallBack(GameObject petmodel)
    {
        if (petmodel != null && Petparent != null)
        {
            if (m_3Dmodel != null)
            {
                DestroyImmediate(m_3Dmodel);
                m_3Dmodel = null;
            }
            SkinnedMeshRenderer musk = petmodel.GetComponentInChildren<SkinnedMeshRenderer>();
            if (musk != null)
            {
                musk.material.shader = Shader.Find("Unlit/Texture");
            }
            petmodel.transform.parent = Petparent;
            petmodel.transform.localPosition = new Vector3(0, -0.4f, 1.4f);
            petmodel.transform.localEulerAngles = new Vector3(0.0f, 180.0f, 0.0f);

            // The model needs an Animation component with a clip named idle.
            AnimationState mstate = petmodel.animation["idle"];
            mstate.wrapMode = WrapMode.Loop;
            petmodel.animation.Play("idle");
            m_3Dmodel = petmodel;
        }
    }

    /// <summary>
    /// Turns the model around its own up axis by half the horizontal drag, in the opposite
    /// direction; a drag of 10 gives -5 degrees.
    /// </summary>
    void OnDrag(Vector2 delta)
    {
        if (m_3Dmodel != null)
        {
            float angle = -(delta.x * 0.5f);
            m_3Dmodel.transform.Rotate(Vector3.up, angle);
        }
    }

	/// <summary>
	/// Releases the temporary texture through the camera's targetTexture, destroys the camera
	/// together with its model and light, and unregisters from the pet model.
	/// </summary>
	void OnDestroy()
	{
		if (Petparent != null) 
		{
			RenderTexture.ReleaseTemporary(Petparent.GetComponent<Camera>().targetTexture);
			Destroy(Petparent.gameObject);
		}
		if (m_petmodel != null)
			m_petmodel.UngisterViewObject (this.gameObject);
			
	}
	void Btn_helpOnclicked()
	{
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		// Opens the pet system's help page on the grandson window layer.
		HelpManager.GetInstance ().OpenHelpWindow (Help_Layer.Pet_System, GTWindow.WindowLayer.GrandsonWindow);
	}

	void Btn_TipsClose()
	{
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
		OpenTipsDialog (false);
	}

	/// <summary>
	/// Caches the tips dialog on first use. It always hides the rename dialog before showing or
	/// hiding the tips, so showing the tips closes the rename dialog.
	/// </summary>
	void OpenTipsDialog(bool flag)
	{
		if (m_TipsDialog == null)
			m_TipsDialog = transform.Find ("Camera/Anchor/Panel/TipsDialog");
		IsShowPanel (m_petchangenamedialog,false);
		if (m_TipsDialog != null)
			m_TipsDialog.gameObject.SetActive (flag);
	}
}
