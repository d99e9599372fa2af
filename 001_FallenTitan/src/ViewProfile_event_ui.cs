/*
 * Shows a player's profile window, which may belong to the local player or to another player. It
 * has equipment, costume and attribute panels and a 3D preview of the character that can be
 * rotated. Start reads the player id from ViewProfileManager. initdata registers this GameObject
 * with the view-profile and trade models under the callback names UpdateAllRoleInfo and
 * ReceiveBeginTrade, and asks for the role data when the id is positive. The reply fills the
 * title, equipment slots, attributes, preview and gang label. Costume ids are looked up in game.db
 * to light tier icons and set the active suit level that the suit-property popup reads. The action
 * buttons forward the shown player's id or name to the chat, friend, union, mail and trade models.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using ZalveFen;
using FallenTitan;


/// <summary>
/// Unity calls Start, OnDrag and OnDestroy. The GameObject-taking click handlers and the two model
/// callbacks are never called from inside this class.
/// </summary>
public class ViewProfile_event_ui : MonoBehaviour
{

    /// <summary>
    /// Found in initdata under "Camera/Anchor/Panel outfit". If this panel or either of the next
    /// two is missing, initdata returns early, so m_create3D and the fashion lookup lists are never
    /// set.
    /// </summary>
    Transform m_equip_panel;		// 装备  Equipment
    Transform m_cloth_panel;		// 时装  Fashion
    Transform m_attribute_panel;	// 属性  Attribute

    /// <summary>
    /// Preview component on the child "show_3Dmodel". OnDrag rotates it, and CreatePlayerModel
    /// dresses it and renders it into the panel textures.
    /// </summary>
    Create3DModelToShow m_create3D;			// 3Dmodel
    
    /// <summary>
    /// Comes from ViewProfileManager in Start. It is compared with the local role id to choose the
    /// goods-dialog mode, and it is given to the trade model as the other party.
    /// </summary>
    int m_current_playerid;				// 当前玩家id

    /// <summary>
    /// View-profile model. initdata registers with it and OnDestroy unregisters from it.
    /// </summary>
    BaseModel m_model;

    /// <summary>
    /// Trade model, registered for ReceiveBeginTrade. OnTransactionClick casts it to TradeModel to
    /// set the other player's id.
    /// </summary>
    BaseModel m_trade_model;


    /// <summary>
    /// Both paths stay empty until initdata sets them. CreatePlayerModel looks up a UITexture at
    /// each path to receive the rendered preview.
    /// </summary>
    string outfit_camarapath = "";
    string cloth_camarapath = "";

    /// <summary>
    /// Stored by SetDisplayRolePropertyInfo. The whisper, friend, union, mail and blacklist
    /// handlers do nothing while it is null.
    /// </summary>
    PBMessage.GM_CheckRoleInfo m_player_info = null;	// 查看玩家基本信息	get player basic data
    /// <summary>
    /// Keeps the last non-empty equipment list. UpdateAllRoleInfo sets it through
    /// SetDisplayRoleEquipInfo before SetDisplayRolePropertyInfo calls CreatePlayerModel, so the
    /// preview is dressed from the current data.
    /// </summary>
    List<PBMessage.GMEquipInfo> equip_info = null;
    /// <summary>
    /// Costume type id per costume grid, indexed by grid and filled from packid -2 entries. Zero
    /// marks an empty slot, and ShowFashionLevel skips it.
    /// </summary>
    List<int> m_FashionList = new List<int>() { 0, 0, 0, 0 };		// 时装 适配阶级列表

    // fashion
    List<string> m_fashiongrade;	// 阶级关联列表
    /// <summary>
    /// Child names under the costume panel. A tier icon sits at "grade/place", for example
    /// "level_up/head". The index of a place matches the costume grid index.
    /// </summary>
    List<string> m_fashionplace;	// 部位关联列表
    /// <summary>
    /// The value is the index in m_fashiongrade plus one. UpdatefashionActive sets it that way, so
    /// normal maps to activeconmon and rare maps to activerare.
    /// </summary>
    enum fashion_activelevel { activenull = 0, activeconmon, activehigh, activerare };
    /// <summary>
    /// Starts as activenull. It only changes when every icon of a tier is lit, and ShowSuitProperty
    /// refuses to open while it is still activenull.
    /// </summary>
    fashion_activelevel currentactive;		// 当前时装激活状态

    void Start()
    {
        // Starts the wait keyed "CreateRole". CreatePlayerModel and CloseWindow stop it with the
        // same key.
        Wait.showLoad("CreateRole", new Vector2(250, 320));
        // Must run before initdata, which only sends the role-info request when this id is
        // positive.
        m_current_playerid = ViewProfileManager.GetInstance().GetPlayerID();
		initdata();
	}


    // Update is called once per frame
    void Update()
    {
    }


    /// <summary>
    /// Forwards the drag delta so the preview rotates with the pointer.
    /// </summary>
    void OnDrag(Vector2 delta)
    {
        m_create3D.RotateModel(delta);
    }

    // 对应model为人物roott
    void CreateRoleModelTexture(float fieldofview)
    {
        // Both caller groups call this with m_create3D set. Equipment, the initial load and the
        // attribute data use 47, and the costume panel uses 41.
        if (m_create3D != null)
        {
            
			// 相机
            Camera viewmodel_camera = m_create3D.transform.Find("ModelCamera").GetComponent<Camera>();
            // Unity applies fieldOfView to a perspective camera and orthographicSize to an
            // orthographic one. Both are set, so whichever projection the camera uses gets a
            // value.
            viewmodel_camera.fieldOfView = fieldofview;
			viewmodel_camera.orthographicSize = 0.18f;
			

			// 光
            Light viewmret_light = m_create3D.transform.Find("ModelLight").GetComponent<Light>();
		    viewmret_light.intensity = 0.25f;
			

        }
    }


    /// <summary>
    /// Works out the preview's outfit from equip_info. A packid -2 entry puts its type at its grid
    /// in the fashion list. A packid -1 entry at grid 0 is the weapon. For example, {packid -2,
    /// grid 1, type 5001} and {packid -1, grid 0, type 300} give the fashion list {0,5001,0,0} and
    /// weapon 300.
    /// </summary>
    void CreatePlayerModel(int professionid)
    {
        if (m_create3D != null)
        {
            // A new list for each build, so costumes from an earlier profile do not carry over.
            List<int> fashionlist = new List<int>() { 0, 0, 0, 0 };
            int weaponid = 0;
            if (equip_info != null)
            {
                for (int i = 0; i < equip_info.Count; i++)
                {
                    PBMessage.GMEquipInfo info = equip_info[i];
                    if (info.packid == -2) // 时装基包
                        fashionlist[info.grid] = equip_info[i].type;

                    if (info.packid == -1 && info.grid == 0)			// 武器
                        weaponid = info.type;
                }
            }

            // setweapon
            m_create3D.SetFashionList = fashionlist;
            // With no weapon entry, SetWeaponId is not assigned here.
            if (weaponid != 0)
            {
                m_create3D.SetWeaponId = weaponid;
            }

            // Runs as a coroutine on this behaviour, so the model change can span frames and stops
            // if this GameObject is destroyed or deactivated.
            StartCoroutine(m_create3D.ChangeModel((Profession)professionid, true));


            UITexture outfit_texture = null;
            UITexture cloth_texture = null;


            // Either texture stays null when its path is not found, and it is still passed to
            // setTexture.
            Transform outfit = transform.Find(outfit_camarapath);
            if (outfit != null)
            {
                outfit_texture = outfit.GetComponent<UITexture>();
            }


            Transform cloth = transform.Find(cloth_camarapath);
            if (cloth != null)
            {
                cloth_texture = cloth.GetComponent<UITexture>();
            }


            if (m_create3D != null)
            {

                // Both the equipment panel and the costume panel get the same preview.
                StartCoroutine(m_create3D.setTexture(outfit_texture));
                StartCoroutine(m_create3D.setTexture(cloth_texture));

            }

            // The wait stops as soon as the coroutines are started, not when they finish.
            Wait.stopWait("CreateRole");
        }
    }


    // 初始化面板
    void initdata()
    {
        // 创建不同model的RenderTexture		(3D模型显示所需)
        m_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ViewProfile);
		if (m_model != null) {

			// The model delivers the role data by calling back "UpdateAllRoleInfo" on this
			// GameObject.
			m_model.RegisterViewObject("UpdateAllRoleInfo",gameObject);

			// With an id of zero or less no request is sent, so no data arrives and the loading
			// wait lasts until CloseWindow.
			if(m_current_playerid>0)
			{
				m_model.notifyfunction("SendRoleAllInfoMsg",m_current_playerid);
			}
			
		}
        m_trade_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Trade);
        if (m_trade_model != null)
        {
            // When the trade model calls ReceiveBeginTrade, this window and the other profile
            // windows close.
            m_trade_model.RegisterViewObject("ReceiveBeginTrade", gameObject);
        }

        // Both preview targets sit inside the equipment and costume panels found just below.
        outfit_camarapath = "Camera/Anchor/Panel outfit/Panel/role_texture";
        cloth_camarapath = "Camera/Anchor/Panel outfit/Panel cloth/role_texture";

        // Each missing panel ends initdata here. The later panels, m_create3D and the fashion
        // lists then stay unset.
        m_equip_panel = transform.Find("Camera/Anchor/Panel outfit/Panel");
        if (m_equip_panel == null)
        {
            return;
        }
        m_cloth_panel = transform.Find("Camera/Anchor/Panel outfit/Panel cloth");
        if (m_cloth_panel == null)
        {
            return;
        }
        m_attribute_panel = transform.Find("Camera/Anchor/Panel outfit/Panel property");
        if (m_attribute_panel == null)
        {
            return;
        }
        // The lookup must find "show_3Dmodel", because the chained GetComponent dereferences its
        // result.
        m_create3D = gameObject.transform.Find("show_3Dmodel").GetComponent<Create3DModelToShow>();

        //隐藏时装和属性界面
        m_equip_panel.gameObject.SetActive(true);
        // The equipment panel opens by default, matching the fov of 47 that
        // SetDisplayRolePropertyInfo applies.
        m_cloth_panel.gameObject.SetActive(false);
        m_attribute_panel.gameObject.SetActive(false);


        // fashion setting
        m_fashiongrade = new List<string>();
        // The order matters. Updatefashionlevelicon maps grade 2, 3 and 4 to indices 0, 1 and 2,
        // and UpdatefashionActive maps index i to enum value i+1.
        m_fashiongrade.Add("normal");
        m_fashiongrade.Add("level_up");
        m_fashiongrade.Add("rare");

        m_fashionplace = new List<string>();
        // Index i is costume grid i, so only grids 0 to 2 have icons.
        m_fashionplace.Add("head");
        m_fashionplace.Add("cloth");
        m_fashionplace.Add("trouse");


    }

    /// <summary>
    /// Callback registered in initdata. Equipment is processed before the properties, so
    /// CreatePlayerModel sees this profile's equipment. A null reply changes nothing.
    /// </summary>
    void UpdateAllRoleInfo(PBMessage.GM_OtherPlayerResult pdata)
    {
        if (pdata != null)
        {
            SetDisplayRoleTitleInfo(pdata.title);
            SetDisplayRoleEquipInfo(pdata.equip);
            SetDisplayRolePropertyInfo(pdata.roleinfo);
            SetDisplayRoleGangeInfo(pdata.ganginfo);
        }
    }


    #region 更改面板显示列表

    // 显示装备界面		show equip show
    void Btn_equip_Onclicked(GameObject obj)
    {
        // Each of the three tab handlers plays the open sound, shows exactly one panel and hides
        // the suit-property popup.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        m_equip_panel.gameObject.SetActive(true);
        m_cloth_panel.gameObject.SetActive(false);
        m_attribute_panel.gameObject.SetActive(false);
        OpenClosePanelproperty(false);

        // Equipment view uses a field of view of 47.
        CreateRoleModelTexture(47);

    }

    // 显示时装
    void Btn_cloth_Onclicked(GameObject obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        m_equip_panel.gameObject.SetActive(false);
        m_cloth_panel.gameObject.SetActive(true);
        m_attribute_panel.gameObject.SetActive(false);
        OpenClosePanelproperty(false);
        // Costume view uses a narrower field of view of 41.
        CreateRoleModelTexture(41);

    }

    // 显示属性
    void Btn_attribute_Onclicked(GameObject obj)
    {
        // The attribute tab leaves the camera settings as they were.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        m_equip_panel.gameObject.SetActive(false);
        m_cloth_panel.gameObject.SetActive(false);
        m_attribute_panel.gameObject.SetActive(true);
        OpenClosePanelproperty(false);
    }

    // 显示装备面板		message info
    void SetDisplayRoleEquipInfo(List<PBMessage.GMEquipInfo> pdata)
    {
        // A null or empty list keeps the previous equip_info and slots and skips the tier update.
        if (pdata != null && pdata.Count !=0)
            equip_info = pdata;
        else
            return;

        // 将玩家装备信息赋值及显示到item上
        for (int i = 0; i < pdata.Count; i++)
        {
            // This local shadows the equip_info field for the rest of the loop.
            PBMessage.GMEquipInfo equip_info = pdata[i];
            // Entries whose packid is neither -1 nor -2 keep this empty path.
            string item_path = string.Empty;

            if (equip_info != null && equip_info.packid == -1) // Equip 包
            {
                // The slot name comes from the grid. Grid 3 gives ".../Panel/Image Button 3".
                item_path = "Camera/Anchor/Panel outfit/Panel/Image Button " + equip_info.grid;
            }
            else if (equip_info != null && equip_info.packid == -2) // 时装
            {
                item_path = "Camera/Anchor/Panel outfit/Panel cloth/Image Button " + equip_info.grid;

				// Records the costume type per grid so ShowFashionLevel can work out the tier
				// icons after the loop.
				m_FashionList[equip_info.grid] = equip_info.type;

			}

            ShowItemInfo(item_path, equip_info);
        }

		// Runs once, after every entry has been recorded.
		ShowFashionLevel(m_FashionList);

    }

	// 显示物品info
    void ShowItemInfo(string item_path, PBMessage.GMEquipInfo m_info)
    {
        // Fills one slot. It looks up the item type, sets the icon texture "icon/"+m_objecticon
        // from the pak, sets the frame sprite "kuang-"+m_color, and stores gmid, packid and type
        // on the slot for the click handlers. An unknown type returns before any of this.
        Transform m_item = transform.Find(item_path);
        if (m_item != null)
        {
            Type_Object type_object = Local_Type_Object.getInstance().GetObj((uint)m_info.type);
            if (type_object == null)
                return;

            Transform icon_obj = m_item.Find("dragitem/icon");
            Transform sprite_color = m_item.Find("dragitem/Sprite color");
            if (icon_obj != null && sprite_color != null)
            {
                UITexture texture = icon_obj.GetComponent<UITexture>();
                if (texture != null)
                {
                    string texurename = "icon/" + type_object.m_objecticon;
                    texture.mainTexture = PakFileManager.getInstance().getTextureFromPak(texurename);
                }

                UISprite sprite = sprite_color.GetComponent<UISprite>();
                if (sprite != null)
                {
                    sprite.spriteName = "kuang-" + type_object.m_color;
                    sprite_color.gameObject.SetActive(true);
                }
            }

            // ViewPlayerEquip and ViewPlayerFashion later read this ItemInfo back to open the
            // goods dialog.
            ItemGoodsInfo displayitem = m_item.GetComponent<ItemGoodsInfo>();
            if (displayitem != null)
            {
                ItemInfo m_iteminfo = new ItemInfo();
                m_iteminfo.gimd = m_info.gmid;
                m_iteminfo.packid = m_info.packid;
                m_iteminfo.typeid = m_info.type;
                displayitem.SetGoodsInfo(m_iteminfo);
            }

        }
    }

    // 玩家title		get player title
    void SetDisplayRoleTitleInfo(int titleid)
    {
        // 显示称号信息
        Transform title = transform.Find("Camera/Anchor/Panel outfit/Panel/Label title");
        if (title != null)
        {
            // The label is hidden while its text is replaced and shown again afterwards.
            title.gameObject.SetActive(false);
            UILabel titlelabel = title.GetComponent<UILabel>();
            if (titlelabel != null)
            {
                Title_Detail title_Detail = TitleManager.GetInstance().GetTitleInfoByTitleID(titleid);
                // A title with no name shows the localized "PlayerIsNoTitle" text instead.
                if (title_Detail.title_name != null)
                {
                    titlelabel.text = title_Detail.title_name;
                }
                else
                {
                    titlelabel.text = Localization.Localize("PlayerIsNoTitle");
                }
            }
            title.gameObject.SetActive(true);
            
        }
    }


    // 玩家公会信息		get player unions info
    void SetDisplayRoleGangeInfo(PBMessage.GM_GangInfoResult pdata)
    {

        // The gang name and job are shown on two lines. A null reply or an empty gang name shows
        // the two localized "no gang" strings instead.
        Transform gange = m_attribute_panel.Find("Panel/six/Label property");
            if (gange != null)
            {
                UILabel gangelabel = gange.GetComponent<UILabel>();
                if (gangelabel != null)
                {
                    if (pdata != null && pdata.gangname != null && pdata.gangname != string.Empty)
                    {
                        gangelabel.text = pdata.gangname + "\n" + pdata.gangjob;
                    }
                    else
                    {
                        gangelabel.text = Localization.Localize("PlayerIsNoGang") + "\n" + Localization.Localize("PlayerIsNoGangJob");
                    }

                }
            }
    }


    // 玩家属性		player property
    void SetDisplayRolePropertyInfo(PBMessage.GM_CheckRoleInfo pdata)
    {

        // 保存playerinfo
        m_player_info = pdata;

        // The preview is built only here, once role data exists, and the camera is then reset to
        // the equipment view.
        CreatePlayerModel(pdata.profession);
        CreateRoleModelTexture(47);

        // Without the attribute panel, the labels, fight value and button states are all skipped.
        if (m_attribute_panel == null)
        {
            return;
        }

        // 等级
        Transform level_transform = null;
        // One Transform variable is reused for every label lookup below.
        level_transform = m_attribute_panel.Find("Panel/first/level");
        if (level_transform != null)
        {
            UILabel player_levellabel = level_transform.GetComponent<UILabel>();
            if (player_levellabel != null)
            {
                player_levellabel.text = pdata.level.ToString();
            }
        }

        // 名字
        level_transform = m_attribute_panel.Find("Panel/first/name");
        if (level_transform != null)
        {
            UILabel player_namelabel = level_transform.GetComponent<UILabel>();
            if (player_namelabel != null)
            {
                player_namelabel.text = pdata.name.ToString();
            }
        }

        // 职业
        level_transform = m_attribute_panel.Find("Panel/first/profession");
        if (level_transform != null)
        {
            UILabel professionlabel = level_transform.GetComponent<UILabel>();
            if (professionlabel != null)
            {
                // The localization key joins the profession id, so profession 2 looks up
                // "professional 2".
                professionlabel.text = Localization.Localize("professional " + pdata.profession);
            }
        }

        // 体魄属性
        level_transform = m_attribute_panel.Find("Panel/second/Label property");

        if (level_transform != null)
        {
            UILabel firstlabel = level_transform.GetComponent<UILabel>();
            if (firstlabel != null)
            {
                // Values are joined with newlines into a single label, one stat per line in this
                // fixed order.
                firstlabel.text = pdata.hpnow + "\n" + pdata.mpnow + "\n" + pdata.strength + "\n" + pdata.intellect + "\n" +
                   pdata.stamina + "\n" + pdata.spirit + "\n" + pdata.copymovespeed + "\n" + pdata.townmovespeed;
            }
        }

        // 攻击属性
        level_transform = m_attribute_panel.Find("Panel/third/Label property");
        if (level_transform != null)
        {
            UILabel thirdlabel = level_transform.GetComponent<UILabel>();
            if (thirdlabel != null)
            {
                thirdlabel.text = pdata.phyattack + "\n" + pdata.magattack + "\n" + pdata.indattack + "\n" + pdata.phycritical + "\n" + pdata.magcritical
               + "\n" + pdata.hit + "\n" + pdata.attspeed + "\n" + pdata.castspeed + "\n" + pdata.spasticity;
            }
        }

        // 加强与抵抗
        level_transform = m_attribute_panel.Find("Panel/four/Label property");
        if (level_transform != null)
        {
            UILabel fourth = level_transform.GetComponent<UILabel>();
            if (fourth != null)
            {
                fourth.text = pdata.phydefense + "\n" + pdata.magdefense + "\n" + pdata.dodge + "\n" + pdata.blocking + "\n" + pdata.magresistance
                            + "\n" + pdata.hprecovernow + "\n" + pdata.mprecovernow + "\n" + pdata.rigidity;
            }
        }

        // 元素属性
        level_transform = m_attribute_panel.Find("Panel/five/Label property");
        if (level_transform != null)
        {
            UILabel fiveth = level_transform.GetComponent<UILabel>();
            if (fiveth != null)
            {
                fiveth.text = pdata.icereinforce + "\n" + pdata.iceresistance + "\n" + pdata.firereinforce + "\n" + pdata.fireresistance + "\n" + pdata.lightreinforce + "\n" +
                   pdata.lightresistance + "\n" + pdata.darkreinforce + "\n" + pdata.darkresistance;
            }
        }

        // 显示最下方玩家信息
        level_transform = transform.Find("Camera/Anchor/Panel outfit/Panel/Label score");
        if (level_transform != null)
        {
            UILabel lower_label = level_transform.GetComponent<UILabel>();
            if (lower_label != null)
            {
                lower_label.text = pdata.score.ToString();
            }
        }


        // 显示玩家战斗力
        string strfightval = pdata.fightvalue.ToString();

        // Each digit of the fight value picks a sprite on the child "fight_val/i". For example,
        // 12805 sets children 0 to 4 to one, two, eight, zero, five. Children past the last digit
        // are not touched.
        for (int i = 0; i < strfightval.Length; i++)
        {
            char value = strfightval[i];
            Transform fightval = m_attribute_panel.Find("fight_val/" + i);
            if (fightval != null)
            {
                UISprite fightvalsprite = fightval.GetComponent<UISprite>();

                if (fightvalsprite != null)
                {
                    // A non-digit character, such as a minus sign, leaves the sprite name
                    // unchanged but still resizes and shows the child.
                    switch (value)
                    {
                        case '0':
                            fightvalsprite.spriteName = "zero";
                            break;

                        case '1':
                            fightvalsprite.spriteName = "one";
                            break;
                        case '2':
                            fightvalsprite.spriteName = "two";
                            break;

                        case '3':
                            fightvalsprite.spriteName = "three";
                            break;

                        case '4':
                            fightvalsprite.spriteName = "four";
                            break;
                        case '5':
                            fightvalsprite.spriteName = "five";
                            break;

                        case '6':
                            fightvalsprite.spriteName = "six";
                            break;

                        case '7':
                            fightvalsprite.spriteName = "seven";
                            break;
                        case '8':
                            fightvalsprite.spriteName = "eight";
                            break;
                        case '9':
                            fightvalsprite.spriteName = "nine";
                            break;

                        default:
                            break;
                    }
                    // Resizes the sprite to its new image so digits of different widths keep their
                    // natural size.
                    fightvalsprite.MakePixelPerfect();

                }

                // The child is shown even when it has no UISprite.
                fightval.gameObject.SetActive(true);
            }

        }

        // 按钮组显示状态
        ShowButtonGroup(pdata);

    }

    // 按钮组
    void ShowButtonGroup(PBMessage.GM_CheckRoleInfo pdata)
    {
        // On the local player's own profile all six social buttons are turned off. For other
        // players only the union invite is turned off, and only when the local player is in no
        // union. This method never turns buttons back on.
        int playerid = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
        if (playerid == pdata.id)
        {
            IsShowButtonTran("Camera/Anchor/Panel outfit/Panel property/Btn_addfriend", false, "20");
            IsShowButtonTran("Camera/Anchor/Panel outfit/Panel property/Btn_addunion", false, "30");
            IsShowButtonTran("Camera/Anchor/Panel outfit/Panel property/Btn_blacklist", false, "40");
            IsShowButtonTran("Camera/Anchor/Panel outfit/Panel property/Btn_chart", false, "10");
            IsShowButtonTran("Camera/Anchor/Panel outfit/Panel property/Btn_sendemail", false, "60");
            IsShowButtonTran("Camera/Anchor/Panel outfit/Panel property/Btn_trade", false, "50");
        }
        else
        {
            UnionsModel unionsModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union) as UnionsModel;
            if (unionsModel != null)
            {
                bool bhasunions = unionsModel.getAmIInUnion();
                if (!bhasunions)
                {
                    IsShowButtonTran("Camera/Anchor/Panel outfit/Panel property/Btn_addunion", false, "30");
                }
            }
            
        }

    }

    /// <summary>
    /// Turning the BoxCollider off or on stops or allows clicks. The Background and words children
    /// then get ChangeSpriteColor with the opposite of isshow.
    /// </summary>
    void IsShowButtonTran(string path, bool isshow, string spritename)
    {
        // 按钮是否显示		
        Transform button = transform.Find(path);
        if (button != null)
        {
            BoxCollider boxcoll = button.GetComponent<BoxCollider>();
            if (boxcoll != null)
            {
                boxcoll.enabled = isshow;
            }


            // sprite 显示
            Transform backgroud = button.Find("Background");
            if (backgroud != null)
            {
                if (isshow)
                {
                    // true is passed when the button is hidden and false when it is shown.
                    FTFunctionClass.ChangeSpriteColor(backgroud, false);
                }
                else
                {
                    FTFunctionClass.ChangeSpriteColor(backgroud, true);
                }

            }

            // word 显示
            Transform word = button.Find("words");
            if (word != null)
            {
                if (isshow)
                {
                    FTFunctionClass.ChangeSpriteColor(word, false);
                }
                else
                {
                    FTFunctionClass.ChangeSpriteColor(word, true);
                }
            }


        }
    }


    #endregion

    #region 公用接口
    /// <summary>
    /// Opens the goods dialog for an equipment slot that holds an item (gimd &gt; 0). The last
    /// argument is true only when the profile being viewed is the local player's own.
    /// </summary>
    void ViewPlayerEquip(GameObject item)
    {
        if (item == null)
        {
            return;
        }
        ItemGoodsInfo itemgoodinfo = item.GetComponent<ItemGoodsInfo>();
        if (itemgoodinfo != null)
        {
            ItemInfo iteminfo = itemgoodinfo.GetGoodsInfo();
            if (iteminfo != null && iteminfo.gimd > 0)
            {
                // The dialog position is a static value, so it must be set before ShowGoodsDialog.
                UtilityDialogFactory.pos = new Vector3(460, 0, -10);
                if(m_current_playerid == FTPlayerLocal.roleInfo.m_RoleID)
                {
                    UtilityDialogFactory.ShowGoodsDialog(m_current_playerid, iteminfo.gimd, (uint)iteminfo.typeid, 1, null, false,true);
                }
                else
                {
                    UtilityDialogFactory.ShowGoodsDialog(m_current_playerid, iteminfo.gimd, (uint)iteminfo.typeid, 1, null, false,false);
                }
            }
        }
    }


    void ViewPlayerFashion(GameObject item)
    {
        // 时装显示，关闭显示属性按钮
        OpenClosePanelproperty(false);
        if (item == null)
        {
            return;
        }
        ItemGoodsInfo itemgoodinfo = item.GetComponent<ItemGoodsInfo>();
        if (itemgoodinfo != null)
        {
            ItemInfo iteminfo = itemgoodinfo.GetGoodsInfo();
            if (iteminfo != null && iteminfo.gimd > 0)
            {
                // Costume items open the dialog further left than equipment items, and always with
                // the last flag false.
                UtilityDialogFactory.pos = new Vector3(200, 0, -10);
                UtilityDialogFactory.ShowGoodsDialog(m_current_playerid, iteminfo.gimd, (uint)iteminfo.typeid, 1, null, false,false);
            }
        }
    }


    // 时装阶级显示
    void ShowFashionLevel(List<int> fashionlist)
    {
        // Replaces each non-zero costume id with its fashiongrade from game.db. For example,
        // {0,7001,0,0}, where 7001 has grade 3, gives {0,3,0,0}. A missing row or missing column
        // keeps 0.
        if (fashionlist == null)
            return;
        // One grade slot per costume slot. Only the first three match m_fashionplace (head, cloth,
        // trouse); the fourth slot lights no tier icon.
        List<int> fashionlevellist = new List<int>() { 0, 0, 0, 0 };

        for (int i = 0; i < fashionlist.Count; i++)
        {
            int fashionid = fashionlist[i];
            if (fashionid == 0)
                continue;
            
            LocalConifg db = LocalConifg.getInstance();
            // The database is opened once for each non-empty slot. A failed open logs an error and
            // returns before any icon or active state changes.
            if (!db.open("game.db"))
            {
                Helper.LogError("open local game.db failed");
                return;
            }
            string condition = "select * from type_fashion where id = " + fashionid;
            localItem item;
            bool result = db.getLocalItem(condition, out item);
            if (result && item.read())
            {
                int fashionlevel = -1;

                fashionlevel = item.getByColumnName("fashiongrade", -1);

                if (fashionlevel != -1)
                    fashionlevellist[i] = fashionlevel;
            }
        }

        // Icons must be lit before UpdatefashionActive reads their sprite names.
        UpdateFashionlevelshow(fashionlevellist);

        UpdatefashionActive();

    }

    /// <summary>
    /// A grade g lights the tiers from 2 up to g for that slot. Grade 4 lights normal, level_up and
    /// rare. Grades 0 and 1 light nothing.
    /// </summary>
    void UpdateFashionlevelshow(List<int> gradelist)
    {

        for (int i = 0; i < gradelist.Count; i++)
        {
            int fashiongrade = gradelist[i];

            for (int j = 2; j <= fashiongrade; j++)
            {
                Updatefashionlevelicon(i, j);
            }
        }
    }

    void Updatefashionlevelicon(int i, int grid)
    {
        // Grade 2 maps to m_fashiongrade index 0 ("normal"), 3 to "level_up" and 4 to "rare".
        int k = grid - 2;
        if (k < 0)
            return;

        // The fourth costume slot (i = 3) and any grade above 4 fall outside the lists and return
        // here.
        if (i >= m_fashionplace.Count || k >= m_fashiongrade.Count)
            return;

        string path = m_fashiongrade[k] + "/" + m_fashionplace[i];

        Transform triangle = m_cloth_panel.Find(path);
        if (triangle != null)
        {
            UISprite sprite = triangle.GetComponent<UISprite>();
            if (sprite != null)
            {
                // A lit icon is named after its node with "_active" added. UpdatefashionActive
                // compares against this same pattern.
                sprite.spriteName = triangle.name + "_active";
            }
        }

    }

    /// <summary>
    /// A tier counts as active when every icon found under it has its "_active" sprite. Icons that
    /// cannot be found do not block it. Later tiers overwrite currentactive, so the highest
    /// complete tier wins. Lit icons and currentactive are never reset here.
    /// </summary>
    void UpdatefashionActive()
    {
        for (int i = 0; i < m_fashiongrade.Count; i++)
        {
            bool level_active = true;
            for (int j = 0; j < m_fashionplace.Count; j++)
            {
                string path = m_fashiongrade[i] + "/" + m_fashionplace[j];
                Transform triangle = m_cloth_panel.Find(path);
                if (triangle != null)
                {
                    UISprite sprite = triangle.GetComponent<UISprite>();
                    if (sprite != null && sprite.spriteName != triangle.name + "_active")
                    {
                        level_active = false;
                    }
                }
            }

            if (level_active)
            {
                string path = m_fashiongrade[i] + "/active";
                // Tier index i becomes enum value i+1. For example, a complete "rare" row at index
                // 2 gives activerare.
                currentactive = (fashion_activelevel)(i + 1);
                Transform sprite = m_cloth_panel.Find(path);
                if (sprite != null)
                {
                    UISprite j = sprite.GetComponent<UISprite>();
                    if (j != null)
                    {
                        j.spriteName = "active";
                    }
                }
            }

        }

    }

    /// <summary>
    /// Fills the suit-property popup with strength, intellect, stamina and spirit from suit
    /// property rows 2, 3 and 4 into the normal, level and rare labels. It then sizes the
    /// background and hides the tiers above currentactive. With no active tier it only shows a
    /// prompt.
    /// </summary>
    void ShowSuitProperty()
    {
        Transform property = gameObject.transform.Find("Camera/Anchor/Panel outfit/Panel cloth/Panel property");
        Transform sprotibg = property.transform.Find("Sprite kuang");
        Transform common = property.transform.Find("normal");
        Transform high = property.transform.Find("level");
        Transform rare = property.transform.Find("rare");

        if (currentactive == ViewProfile_event_ui.fashion_activelevel.activenull)
        {
            // 飘字
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no property"));
            return;
        }
        else
        {
            OpenClosePanelproperty(true);
            common.gameObject.SetActive(true);
            //获取普通套装属性
            string sql = "select type_fashionsuitproperty.*,type_fashionsuit.fashiongrade from type_fashionsuit,type_fashionsuitproperty " +
            "where type_fashionsuit.fashionsuitid = type_fashionsuitproperty.fashionsuitid and type_fashionsuitproperty.id = "
            + 2;

            localItem normalitem;
            bool nromalIsok = LocalConifg.getInstance().getLocalItem(sql, out normalitem);
            if (nromalIsok && normalitem != null && normalitem.read())
            {
                UILabel commonlabel = common.transform.Find("Label").GetComponent<UILabel>();
                // A missing column reads as 0, so the label always gets four lines.
                commonlabel.text = normalitem.getByColumnName("strength", 0) + "\n" + normalitem.getByColumnName("intellect", 0)
                + "\n" + normalitem.getByColumnName("stamina", 0) + "\n" + normalitem.getByColumnName("spirit", 0);
            }
            normalitem.close();
            //获取进阶套装属性
            string levelsql = "select type_fashionsuitproperty.*,type_fashionsuit.fashiongrade from type_fashionsuit,type_fashionsuitproperty " +
            "where type_fashionsuit.fashionsuitid = type_fashionsuitproperty.fashionsuitid and type_fashionsuitproperty.id = "
            + 3;

            localItem levelitem;
            bool levelIsok = LocalConifg.getInstance().getLocalItem(levelsql, out levelitem);
            if (levelIsok && levelitem != null && levelitem.read())
            {
                UILabel levelabel = high.transform.Find("Label").GetComponent<UILabel>();
                levelabel.text = levelitem.getByColumnName("strength", 0) + "\n" + levelitem.getByColumnName("intellect", 0)
                + "\n" + levelitem.getByColumnName("stamina", 0) + "\n" + levelitem.getByColumnName("spirit", 0);
            }
            levelitem.close();
            //获取绝版套装属性
            string raresql = "select type_fashionsuitproperty.*,type_fashionsuit.fashiongrade from type_fashionsuit,type_fashionsuitproperty " +
            "where type_fashionsuit.fashionsuitid = type_fashionsuitproperty.fashionsuitid and type_fashionsuitproperty.id = "
            + 4;
            localItem rareitem;
            bool rareIsok = LocalConifg.getInstance().getLocalItem(raresql, out rareitem);
            if (rareIsok && rareitem != null && rareitem.read())
            {
                UILabel rarelabel = rare.transform.Find("Label").GetComponent<UILabel>();
                rarelabel.text = rareitem.getByColumnName("strength", 0) + "\n" + rareitem.getByColumnName("intellect", 0)
               + "\n" + rareitem.getByColumnName("stamina", 0) + "\n" + rareitem.getByColumnName("spirit", 0);
            }
            rareitem.close();

            //修改背景框水平位置
            if (currentactive == ViewProfile_event_ui.fashion_activelevel.activeconmon)
            {
                // The background grows with the number of tiers shown: 200 for one tier, 320 for
                // two and 450 for all three.
                sprotibg.transform.localScale = new Vector3(330, 200, 1);

                // Only the normal block stays visible at the lowest tier.
                high.gameObject.SetActive(false);
                rare.gameObject.SetActive(false);
            }

            else if (currentactive == ViewProfile_event_ui.fashion_activelevel.activehigh)
            {
                sprotibg.transform.localScale = new Vector3(330, 320, 1);
                rare.gameObject.SetActive(false);
            }

            else if (currentactive == ViewProfile_event_ui.fashion_activelevel.activerare)
            {
                sprotibg.transform.localScale = new Vector3(330, 450, 1);
            }

        }

    }
    #endregion

    #region 用户交互接口

    // 私聊
    void OnWhisperClick(GameObject game_obj)
    {
        // Closes this window, then asks the chat model to open a chat with the string "id,name",
        // for example "1024,Player". The other profile windows close even when there is no chat
        // model.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        if (m_player_info != null)
        {
			BaseModel m_chat_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Chat);
            if (m_chat_model != null)
            {
                CloseWindow();
                m_chat_model.notifyfunction("OpenChat", m_player_info.id + "," + m_player_info.name);
            }

            ViewProfileManager.GetInstance().CloseOtherWindow();
        }

    }

    // 加为好友
    void OnAddFriendClick(GameObject game_obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        if (m_player_info != null)
        {
            BaseModel friendmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Friend);
            if (friendmodel != null)
            {
                // The friend model receives only the player id.
                friendmodel.notifyfunction("RequestAddFriend", m_player_info.id);
            }
        }
    }

    // 邀请入会
    void OnAddUnionClick(GameObject game_obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        if (m_player_info != null)
        {
            BaseModel unionsModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union);
            if (unionsModel != null)
            {
                // The invite carries the target's name and id as operName and operId.
                PBMessage.GM_InviteData invitedata = new PBMessage.GM_InviteData();
                invitedata.operName = m_player_info.name;
                invitedata.operId = m_player_info.id;
                unionsModel.notifyfunction("SendInviteUnion", invitedata);
            }
        }
    }
    
    // 发送消息
    void OnSendMailClick(GameObject game_obj)
    {
        // The email window opens asynchronously. CallbackOpenEmail fills in the receiver and then
        // closes this window, so m_player_info must still be set when the callback runs.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        ViewProfileManager.GetInstance().CloseOtherWindow();

        if (m_player_info != null)
        {
            GTScene cur_scene = GTSceneManager.GetManager().GetCurrentScene();
            GTWindowManager.OpenWindow(cur_scene, "ui/scene_email/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowEmail), CallbackOpenEmail);
        }

    }
    private void CallbackOpenEmail(GTWindow window)
    {
		if (window == null) {
			return;
		}
        // With DontRequireReceiver, SendMessage raises no error if the email window has no
        // SetReceiverName handler.
        window.gameObject.SendMessage("SetReceiverName", m_player_info.name, SendMessageOptions.DontRequireReceiver);

        CloseWindow();
    }

    // 交易
    void OnTransactionClick(GameObject game_obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        if (m_trade_model != null)
        {
            // OtherPlayerID must be set before the request, because the request message itself
            // carries no arguments.
            TradeModel mtrade_model = (TradeModel)m_trade_model;
            mtrade_model.OtherPlayerID = m_current_playerid;
            m_trade_model.notifyfunction("SendRequestTradeMsg", null);
        }
    }

    void ReceiveBeginTrade(GMTradeMessage trade_msg)
    {
        // Callback from the trade model. Starting a trade closes this profile and the other
        // profile windows.
        CloseWindow();
        ViewProfileManager.GetInstance().CloseOtherWindow();
    }

    // 黑名单		black list
    void OnBlacklistClick(GameObject game_obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        if (m_player_info != null)
        {
            BaseModel friendmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Friend);
            if (friendmodel != null)
            {
                // Uses the same friend model as OnAddFriendClick, with a different request name.
                friendmodel.notifyfunction("RequestAddBlacklist", m_player_info.id);
            }
        }
    }


    // 查看时装详细属性		watch cloth property
    void Btn_viewclothOnClicked(GameObject btnobj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        Transform labelproperty = gameObject.transform.Find("Camera/Anchor/Panel outfit/Panel cloth/Panel property");
        if (labelproperty == null)
            return;

        // Only "Btn_viewcloth" toggles the popup. Any other sender just closes it.
        if (btnobj.name == "Btn_viewcloth") // 点击查看套装属性按钮
        {
            if (labelproperty.gameObject.activeSelf)
            {
                labelproperty.gameObject.SetActive(false);
            }
            else
            {
                // When no tier is active, ShowSuitProperty only shows a prompt and the popup stays
                // closed. Any open goods dialog is still closed.
                ShowSuitProperty();
                // 关闭dialog显示
                UtilityDialogFactory.CloseOpenDialog();
            }
        }
        else
        {
            OpenClosePanelproperty(false);
        }

    }

    void OpenClosePanelproperty(bool flag)
    {
        // The popup is looked up on every call. If it is missing, this does nothing.
        Transform labelproperty = gameObject.transform.Find("Camera/Anchor/Panel outfit/Panel cloth/Panel property");
        if (labelproperty == null)
            return;

        labelproperty.gameObject.SetActive(flag);
    }

    #endregion

    #region close window 接口	close window 

    // 关闭窗口
    public void CloseWindow()
    {
        // Stops the loading wait here too, for the case where role data never arrived and
        // CreatePlayerModel never ran.
        Wait.stopWait("CreateRole");

        // This window is closed through the GTWindow found in its parents. Without one, neither
        // the goods dialog nor the window is closed.
        GTWindow FrameWindow = NGUITools.FindInParents<GTWindow>(gameObject);

        if (FrameWindow != null)
        {
            UtilityDialogFactory.CloseOpenDialog();
            GTWindowManager.CloseWindow(ref FrameWindow);
        }

    }

    void Btn_ExitOnClicked()
    {
        // The exit button plays the close sound instead of the open sound.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        CloseWindow();
    }

    #endregion

    void OnDestroy()
    {
        // Unregisters so the view-profile model stops calling UpdateAllRoleInfo on a destroyed
        // object.
        if (m_model != null)
            m_model.UngisterViewObject(gameObject);
    }

  
}
