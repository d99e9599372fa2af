/*
 * Drives a costume screen made of three parts: seven equipped-slot panels on the left and right
 * anchors, a row of bag grids along the bottom, and an option panel with item details and an
 * equip/unequip button. Start opens the local game database, draws the equipped bag through
 * show_cloth and fills the grid row from the costume bag for the current slot. Clicking a slot
 * panel sets selectPlace and rebuilds the row for that slot; if the slot holds an item, it also
 * opens the details in unequip mode. Clicking a bag grid records the item's type and GMID and
 * opens the details in equip mode. Equip_Unequip reads the button sprite to choose which request
 * goes out through the bag model.
 */
using UnityEngine;
using System.Collections;
using System;

public class UiEvent_Cloth : MonoBehaviour
{
	/// <summary>
	/// Ease-out curve shared by every fade tween that PanelOutIn creates. The first key leaves with
	/// slope 3 and the last arrives flat, so alpha changes fast at first and settles at the end.
	/// </summary>
	private static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f));
	/// <summary>
	/// Completion callback attached only to fade-out tweens; it deactivates each faded object once
	/// its alpha reaches 0.
	/// </summary>
	private static void OnPanelOutFinished(UITweener t) { t.gameObject.SetActive(false); }
	private int clothes_count = 0;
	/// <summary>
	/// Costume bag cached in Start; the slot click handlers rebuild the grid row from it.
	/// </summary>
	private Bag bag_clothes;
	/// <summary>
	/// m_count is the number of grid objects the last initbaggrid call created, and tells the next
	/// call how many 'grid N' children to destroy.
	/// </summary>
	private int m_count = 0, m_iconcount = 0;
	BaseModel localmodel;
	/// <summary>
	/// Type id and GMID of the bag item last clicked in the grid row; fashionEquip looks the item
	/// up again by this GMID.
	/// </summary>
	private uint select_typeid = 0;
	private long gmid = 0;
	/// <summary>
	/// Type id parsed back from the name of the clicked slot's texture.
	/// </summary>
	private uint equiped_typeid = 0;
	/// <summary>
	/// Texture of the slot panel that show_cloth is currently filling.
	/// </summary>
	private Transform find_show;

	/// <summary>
	/// 用来创建背包转换enum到int方便比较和传参
	/// </summary>
	enum Package
	{
		clothed = -2,
		clothes = 12,
	}

	/// <summary>
	/// Slot numbers 0 to 6 for the seven equipped panels. selectPlace holds one of them, is
	/// compared with the part value read from type_fashion, and is sent with unequip requests.
	/// </summary>
	enum cloth_place
	{
		head = 0,
		shoulder,
		back,
		hand ,
		jacket ,
		trousers,
		foot ,
	}

	/// <summary>
	/// Starts at the first slot, so the grid row built in Start holds only items for that slot.
	/// </summary>
	int selectPlace = Convert.ToInt32(cloth_place.head);

	/// <summary>
	/// Nothing is set up when the bag model is missing. The database is opened before any table
	/// lookups, and both the equipped view and the grid row are drawn right away rather than
	/// waiting for a model update.
	/// </summary>
	void Start ()
	{
		ModelManager.GetModelManager();
		localmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);

		if(localmodel==null)
		{
			return;
		}

		LoadDataFromDB();
		//绑定服务器返回模型更新	
		localmodel.RegisterViewObject("UpDateCloth", gameObject);	
		localmodel.RegisterViewObject("UpdateClothes", gameObject);	
		//查找已装备时装
		Bag clothed = PlayerBagManager.getInstance().getBagByType(BagType.BT_Clothed);
		UpDateCloth(clothed);
					
		bag_clothes = PlayerBagManager.getInstance().getBagByType(BagType.BT_Clothes);
		// Counts occupied grids; empty grids come back as null.
		for(int i = 0; i < bag_clothes.GridCount; i++)
		{
			BagObject clothes = bag_clothes.getGridByIndex(i);
			if(clothes != null)clothes_count++;
		}			
		// initbaggrid must run before add_icon, because add_icon looks up the 'grid N' objects
		// that initbaggrid creates.
		initbaggrid(bag_clothes);
		add_icon(bag_clothes);
	}

	//调取数据库数据
	bool LoadDataFromDB()
	{
		// Opens the shared local config database. A failure is only logged, and Start carries on
		// either way.
		bool ret = LocalConifg.getInstance().open("game.db");
		if (!ret)
		{
			Helper.LogError("open database failed");
		}
		return ret;
	}
//========================创建当前时装==================
	void UpDateCloth(Bag bag)
	{
		// Runs as a coroutine because each icon is loaded from the pak file asynchronously.
		StartCoroutine(show_cloth(bag));
	}

	/// <summary>
	/// Works in two passes. First, all seven panels are cleared (textures renamed 'show' and
	/// hidden, colour frame removed, label emptied), so slots that became empty show blank. Then
	/// each occupied grid i of the bag fills Panel i; panels 0 to 3 sit under the left anchor and 4
	/// to 6 under the right.
	/// </summary>
	IEnumerator show_cloth(Bag bag)
	{
		int count = 0;
		Transform find_label = null;

		for(int i = 0; i < 7; i++)
		{			
			if(i < 4)
			{
				Transform find_panel = gameObject.transform.Find("Anchor left/GameObject/Panel " + i);
				UITexture[] show_texture = find_panel.GetComponentsInChildren<UITexture>(true);
				Transform find_color = find_panel.transform.Find("Sprite color");
				UISprite sprite_color = find_color.GetComponent<UISprite>();
				if (sprite_color != null)
				{
					DestroyImmediate(sprite_color);
				}
				foreach(UITexture texture in show_texture)
				{
					// The name 'show' lets the second pass find the texture and marks the slot as
					// empty for the click handlers, which treat any other name as an equipped type
					// id.
					texture.gameObject.name = "show";
					texture.gameObject.SetActive(false);
				}

				find_label = find_panel.transform.Find("Label");
				UILabel label_text = find_label.GetComponent<UILabel>();
				label_text.text = string.Empty;
			}
			else
			{
				Transform find_panel = gameObject.transform.Find("Anchor right/GameObject/Panel " + i);
				UITexture[] show_texture = find_panel.GetComponentsInChildren<UITexture>(true);
				Transform find_color = find_panel.transform.Find("Sprite color");
				UISprite sprite_color = find_color.GetComponent<UISprite>();
				if (sprite_color != null)
				{
					DestroyImmediate(sprite_color);
				}
				foreach(UITexture texture in show_texture)
				{
					texture.gameObject.name = "show";
					texture.gameObject.SetActive(false);
				}
				find_label = find_panel.transform.Find("Label");
				UILabel label_text = find_label.GetComponent<UILabel>();
				label_text.text = string.Empty;
			}
		}

		if(bag == null)
		{
			yield return 0;
		}
		if(bag != null)
		{
			for(int i=0; i < 7; i++)
			{
				// Bag grid index equals panel index, so grid 3 fills Panel 3 on the left and grid
				// 4 fills Panel 4 on the right.
				BagObject bagobject = bag.getGridByIndex(i);
				if(bagobject == null)
				{
					continue;
				}
				count++;
				
				uint typeId = bagobject.ObjetType;
				PakFileManager pFileManger = PakFileManager.getInstance();
				if (null == pFileManger)
				{
					break;
				}
				Transform find_panel;
				if(i < 4)
				{
					find_panel = gameObject.transform.Find("Anchor left/GameObject/Panel " + i);
					find_show = find_panel.transform.Find("show");
					find_show.gameObject.SetActive(true);
					find_label = find_panel.transform.Find("Label");
				}
				else
				{
					find_panel = gameObject.transform.Find("Anchor right/GameObject/Panel " + i);
					find_show = find_panel.transform.Find("show");
					find_show.gameObject.SetActive(true);
					find_label = find_panel.transform.Find("Label");
				}

				TextureHolder holder = new TextureHolder();
				Local_Type_Object type_obj = Local_Type_Object.getInstance();
				string icon_name = "icon/" + type_obj.GetObj(typeId).m_objecticon;
				// Waits for the texture to load before assigning it, so slots fill one after
				// another.
				yield return StartCoroutine(pFileManger.getTextureFromPak(icon_name, holder));
				// Stores the type id in the object name (type 1203 gives a texture named '1203'),
				// which click_head and the other slot handlers parse back with Convert.ToUInt32.
				find_show.gameObject.name = typeId.ToString();
				UITexture texture = find_show.GetComponent<UITexture>();
				texture.mainTexture = holder.m_Texture;
				
				localItem object_table;
				LocalConifg.getInstance().getLocalItem("type_object", typeId, out object_table);
				if (object_table != null && object_table.read() && find_label != null)
				{
					UILabel label_text = find_label.GetComponent<UILabel>();
					// Name and colour come from the type_object row for this type; the colour
					// picks the frame drawn by AddColor.
					string name = object_table.getByColumnName("name", "0").ToString();
					label_text.text = name;
					Transform find_color = find_panel.transform.Find("Sprite color");
					int color = object_table.getByColumnName("color", 0);
					UISprite sprite_color = find_color.GetComponent<UISprite>();
					if (sprite_color != null)
					{
						DestroyImmediate(sprite_color);
					}
					AddColor(find_color, color);	//添加时装背景颜色
				}
				object_table.close();				
			}
		}
		yield return 0;
	}
//=====================点击时装图标更换时装==================
	void click_head(GameObject btn_obj)
	{
		selectPlace = Convert.ToInt32(cloth_place.head);
		UpdateClothes(bag_clothes);
		UITexture[] temp = btn_obj.transform.parent.GetComponentsInChildren<UITexture>(true);

		foreach(UITexture texture in temp)
		{
			if(texture.gameObject.name != "show")
			{
				equiped_typeid = Convert.ToUInt32(texture.gameObject.name);
				panelout(equiped_typeid);
				changeSprite();
			}
		}
	}

	/// <summary>
	/// Same steps as click_head, for the hand slot.
	/// </summary>
	void click_hand(GameObject btn_obj)
	{
		selectPlace = Convert.ToInt32(cloth_place.hand);
		UpdateClothes(bag_clothes);
		UITexture[] temp = btn_obj.transform.parent.GetComponentsInChildren<UITexture>(true);

		foreach(UITexture texture in temp)
		{
			if(texture.gameObject.name != "show")
			{
				equiped_typeid = Convert.ToUInt32(texture.gameObject.name);
				panelout(equiped_typeid);
				changeSprite();
			}
		}
	}

	void click_shoulder(GameObject btn_obj)
	{
		selectPlace = Convert.ToInt32(cloth_place.shoulder);
		UpdateClothes(bag_clothes);
		UITexture[] temp = btn_obj.transform.parent.GetComponentsInChildren<UITexture>(true);

		foreach(UITexture texture in temp)
		{
			if(texture.gameObject.name != "show")
			{
				equiped_typeid = Convert.ToUInt32(texture.gameObject.name);
				panelout(equiped_typeid);
				changeSprite();
			}
		}
	}

	void click_back(GameObject btn_obj)
	{
		selectPlace = Convert.ToInt32(cloth_place.back);
		UpdateClothes(bag_clothes);
		UITexture[] temp = btn_obj.transform.parent.GetComponentsInChildren<UITexture>(true);

		foreach(UITexture texture in temp)
		{
			if(texture.gameObject.name != "show")
			{
				equiped_typeid = Convert.ToUInt32(texture.gameObject.name);
				panelout(equiped_typeid);
				changeSprite();
			}
		}
	}

	void click_trousers(GameObject btn_obj)
	{
		selectPlace = Convert.ToInt32(cloth_place.trousers);
		UpdateClothes(bag_clothes);
		UITexture[] temp = btn_obj.transform.parent.GetComponentsInChildren<UITexture>(true);

		foreach(UITexture texture in temp)
		{
			if(texture.gameObject.name != "show")
			{
				equiped_typeid = Convert.ToUInt32(texture.gameObject.name);
				panelout(equiped_typeid);
				changeSprite();
			}
		}
	}

	void click_jacket(GameObject btn_obj)
	{
		selectPlace = Convert.ToInt32(cloth_place.jacket);
		UpdateClothes(bag_clothes);
		UITexture[] temp = btn_obj.transform.parent.GetComponentsInChildren<UITexture>(true);

		foreach(UITexture texture in temp)
		{
			if(texture.gameObject.name != "show")
			{
				equiped_typeid = Convert.ToUInt32(texture.gameObject.name);
				panelout(equiped_typeid);
				changeSprite();
			}
		}
	}

	void click_foot(GameObject btn_obj)
	{
		selectPlace = Convert.ToInt32(cloth_place.foot);
		UpdateClothes(bag_clothes);
		UITexture[] temp = btn_obj.transform.parent.GetComponentsInChildren<UITexture>(true);

		foreach(UITexture texture in temp)
		{
			if(texture.gameObject.name != "show")
			{
				equiped_typeid = Convert.ToUInt32(texture.gameObject.name);
				panelout(equiped_typeid);
				changeSprite();
			}
		}
	}
	
	/// <summary>
	/// Fades the option panel in and fills its labels for the given type.
	/// </summary>
	void panelout(uint typeid)//调出详细说明
	{		
		PanelOutIn("Panel option", true);
		show_details(typeid);
	}

	/// <summary>
	/// Sets a sprite name other than 'zhuangbei-zhuangbei-zi', which Equip_Unequip treats as
	/// unequip mode.
	/// </summary>
	void changeSprite()
	{
		Transform t = gameObject.transform.Find("Panel option/Image Button equip/Sprite");
		UISprite sprite = t.GetComponent<UISprite>();
		sprite.spriteName = "xiexia";
		sprite.MakePixelPerfect();
	}

	/// <summary>
	/// Rebuilds the grid row for selectPlace; the call order matters for the same reason as in
	/// Start.
	/// </summary>
	void UpdateClothes(Bag bag)//刷新时装背包
	{	
		initbaggrid(bag);
		add_icon(bag);		
	}
	
	void Option_return()
	{
		PanelOutIn("Panel option", false);
	}

	/// <summary>
	/// First counts the costume-bag items whose part (column 1 of their type_fashion row) equals
	/// selectPlace. It then destroys the previous grids and clones the hidden 'model' template that
	/// many times, with a minimum of nine. For example, 3 matching items still give 9 grids, while
	/// 12 give 12.
	/// </summary>
	void initbaggrid(Bag bag)
	{
		int grid_count = 0;
		Transform find_transform = gameObject.transform.Find("Anchor bottom/Panel bottom/bottom_obj/Panel dragable/model");
		// The template is activated so its clones start active, and is hidden again after cloning.
		find_transform.gameObject.SetActive(true);
		
		for(int i = 0; i < bag.GridCount; i++)
		{
			BagObject clothes = bag.getGridByIndex(i);
			if( clothes == null ) 
			{
				continue;
			}
			uint typeId = clothes.ObjetType;
			localItem clothes_info = null;
			bool localconfig = LocalConifg.getInstance().getLocalItem("type_fashion", typeId, out clothes_info);
			if (!localconfig)
			{
				Helper.LogError("localconfig error!");
			}
			
			int c_part = 0;
			if ( clothes_info != null && clothes_info.read())
			{
				c_part = clothes_info.getByIndex(1, 1);
				if(c_part == selectPlace)
				{
					grid_count ++;
				}
			}
			clothes_info.close();
		}
		
		Transform parent = transform.Find("Anchor bottom/Panel bottom/bottom_obj/Panel dragable");
		if (null == parent)
		{
			return;
		}

		//清除_物品背包的格子
		for(int i = 0;i < m_count; i ++)
		{
			// Destroys immediately so the new grids created below can reuse the same names without
			// Find still returning the old objects.
			Transform t = parent.transform.Find("grid " + i);
			if(t != null)DestroyImmediate(t.gameObject);
		}
		//创建_背包格子

		if(grid_count <= 9)
		{
			grid_count = 9;
		}
		for(int i=0; i< grid_count; i++)
		{
			GameObject grid =  Instantiate(find_transform.gameObject) as GameObject;
			// The shared radio root makes the grids one group, so checking one unchecks the
			// others.
			grid.GetComponent<UICheckbox>().radioButtonRoot = parent.transform;
			grid.transform.parent = parent.transform;
			grid.transform.localScale = Vector3.one;
			// Lays grids in a row 90 units apart from x = -360: grid 0 at -360, grid 4 at 0, grid
			// 8 at 360.
			grid.transform.localPosition = new Vector3(-360 + 90*i, -210, -2);
			grid.transform.name = "grid " + i;
		}
		find_transform.gameObject.SetActive(false);
		m_count = grid_count;

		return;
	}
	
	/// <summary>
	/// Walks the whole costume bag and fills the next grid in order for each item whose equipplace
	/// matches selectPlace. count is the grid number and i the bag index; for example, if bag items
	/// 2 and 7 match, grid 0 shows item 2 and grid 1 shows item 7.
	/// </summary>
	void add_icon(Bag bag)
	{	//添加时装icon
		int count = 0;
		for(int i=0; i < bag.GridCount; i++)
		{
			BagObject clothes = bag.getGridByIndex(i);			
			if(clothes == null)
			{
				continue;
			}
			uint typeId = clothes.ObjetType;
			localItem clothes_info = null;
			bool localconfig = LocalConifg.getInstance().getLocalItem("type_fashion", typeId, out clothes_info);
			if (!localconfig)
			{
				Helper.LogError("localconfig error!");
			}
			
			int c_part = 0;
			if ( clothes_info != null && clothes_info.read())
			{
				c_part = clothes_info.getByColumnName("equipplace", 1);
				if(c_part == selectPlace)
				{
					m_iconcount++;
					Transform find_icon=gameObject.transform.Find("Anchor bottom/Panel bottom/bottom_obj/Panel dragable/grid " + count + "/icon");
					find_icon.transform.localScale = new Vector3(64, 64, 1);
					// Renaming the icon from 'icon' to the bag index lets click_unEquip find the
					// bag item. Grids still named 'icon' count as empty.
					find_icon.name = i.ToString();	//添加icon名字（index）
					UITexture icon_texture = find_icon.GetComponent<UITexture>();
					// The texture is filled later by the coroutine; the loop does not wait for it.
					StartCoroutine(add_texture((int)typeId, icon_texture));
					localItem clothes_grow;
					LocalConifg.getInstance().getLocalItem("type_object", typeId, out clothes_grow);

					if(clothes_grow!=null && clothes_grow.read())
					{
						Transform find_color = gameObject.transform.Find("Anchor bottom/Panel bottom/bottom_obj/Panel dragable/grid " + count + "/Sprite color");
						count++;
						int color = clothes_grow.getByColumnName("color", 0);
						UISprite sprite_color = find_color.GetComponent<UISprite>();
						if (sprite_color != null)
						{
							DestroyImmediate(sprite_color);
						}
						AddColor(find_color, color);	//添加时装背景颜色
					}
				}
			}
			clothes_info.close();
		}
	}
	
	/// <summary>
	/// Replaces any UISprite on the frame object with a fresh one from the details atlas and sizes
	/// it to 67 by 65. Colours 1 to 5 select sprites 'kuang-1' to 'kuang-5'; any other value leaves
	/// the new sprite without a name.
	/// </summary>
	void AddColor(Transform find_color, int color)
	{
		UIAtlas item_atlas = Resources.Load("ui/public/details Atlas", typeof(UIAtlas)) as UIAtlas;
		UISprite temp = find_color.GetComponent<UISprite>();
		if (temp != null)
		{
			DestroyImmediate(temp);
		}
		temp = find_color.gameObject.AddComponent<UISprite>();
		temp.atlas = item_atlas;
		find_color.transform.localScale = new Vector3(67, 65, 1);
		if (1 <= color && color <= 5)
		{
			temp.spriteName = "kuang-" + color;
		}
	}
	
	/// <summary>
	/// Looks up the icon file name for the type in Local_Type_Object, loads it from the pak file
	/// and assigns it once loading completes.
	/// </summary>
	IEnumerator add_texture(int id, UITexture icon_texture)
	{
		PakFileManager pFileManger = PakFileManager.getInstance();
		if (null == pFileManger)
		{
			yield return 0;
		}
		
		TextureHolder holder = new TextureHolder();
		Local_Type_Object type_obj = Local_Type_Object.getInstance();
		string icon_name = "icon/" + type_obj.GetObj((uint)id).m_objecticon;
		yield return StartCoroutine(pFileManger.getTextureFromPak(icon_name, holder));
		icon_texture.mainTexture = holder.m_Texture;
	}
	
	/// <summary>
	/// Handles a click on a bag grid. A child texture still named 'icon' means the grid is empty;
	/// otherwise its name is the bag index set by add_icon, which gives the item's type id and
	/// GMID. The button sprite is then set to 'zhuangbei-zhuangbei-zi' so Equip_Unequip sends an
	/// equip request.
	/// </summary>
	void click_unEquip(GameObject Btn_obj)
	{
		UITexture icon = Btn_obj.GetComponentInChildren<UITexture>();
		if(icon.gameObject.name != "icon")
		{
			int selectindex = int.Parse(icon.gameObject.name);
			Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Clothes);
			BagObject selectObject = bag.getGridByIndex(selectindex);
			select_typeid = selectObject.ObjetType;
			gmid = selectObject.GMID;
			panelout(select_typeid);
			Transform t = gameObject.transform.Find("Panel option/Image Button equip/Sprite");
			UISprite sprite = t.GetComponent<UISprite>();
			sprite.spriteName = "zhuangbei-zhuangbei-zi";
			sprite.MakePixelPerfect();
		}
	}

	/// <summary>
	/// The button sprite name is the only record of which mode the option panel was opened in:
	/// click_unEquip sets equip mode and changeSprite sets unequip mode.
	/// </summary>
	void Equip_Unequip()
	{
		Transform t = gameObject.transform.Find("Panel option/Image Button equip/Sprite");
		UISprite sprite = t.GetComponent<UISprite>();
		if(sprite.spriteName == "zhuangbei-zhuangbei-zi")
		{
			fashionEquip();
		}
		else 		
		{
			fashionUnequip();
		}
	}

	/// <summary>
	/// Finds the item's current bag index from the GMID recorded on click and sends that index with
	/// the equip request.
	/// </summary>
	void fashionEquip()
	{
		Bag clothes_bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Clothes);
		int index = clothes_bag.getGridByGMID( gmid );

		localmodel.notifyfunction ("sendEquipMsg", index);	
		PanelOutIn("Panel option", false);
	}
	void fashionUnequip()
	{
		// i is declared outside the loop because its final value is tested afterwards: it is the
		// first empty grid index, or GridCount when every grid is filled.
		int i = 0;
		Bag clothes_bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Clothes);
		// Scans the costume bag grids for an empty one to receive the unequipped costume.
		for( i = 0; i < clothes_bag.GridCount; i++)
		{
			BagObject grid = clothes_bag.getGridByIndex(i);
			if(grid == null)
			{
				break;
			}
		}
		// If every grid of the costume bag is occupied the player is told the bag has no room
		// and no unequip request is sent.
		if(i == clothes_bag.GridCount)
		{
			GTScene scene = FallenTitan.FTCharacterManager.GetManager().GetScene();
			ZalveFen.GTWindowManager.DialogBox( scene, Localization.Localize("bag nonull 1")
			                          , GTDialog.DialogStyle.Info, null);
			Helper.LogError("there is no space for you to place your fashion");
		}
		else
		{
			// Sends the slot last chosen by a click handler, not a bag index.
			localmodel.notifyfunction ("sendUnequipMsg", (int)selectPlace );
		}
		
		PanelOutIn("Panel option", false);
	}
//========================详细信息=================
	void show_details(uint typeid)
	{
		//显示物品texture
		Transform find_show = gameObject.transform.Find("Panel option/GameObject contain/show");
		// This local find_show hides the field of the same name, so only the option panel's
		// texture is touched here.
		if (find_show == null)
		{
			Helper.LogError("Can't find the texture");
			return;
		}
		UITexture item_texture = find_show.GetComponent<UITexture>();
		// The icon loads asynchronously while the labels below fill immediately.
		StartCoroutine(add_texture((int)typeid, item_texture));
		//添加物品颜色
		localItem object_info;
		LocalConifg.getInstance().getLocalItem("type_object", typeid, out object_info);
		localItem clothes_info;
		LocalConifg.getInstance().getLocalItem("type_fashion", typeid, out clothes_info);
		if (object_info != null && object_info.read())
		{
			// Reads type_object columns by position. Column 1 is the name, column 2 is the level
			// shown with the localized 'above' suffix, and column 20 goes to 'Label time', where 0
			// shows the localized 'nolimit' text.
			SetInfo(object_info.getByIndex(1, "0").ToString(), "Label name");
			//物品等级
			SetInfo(object_info.getByIndex(2, 0).ToString() + Localization.Localize("above").ToString(), "Label level");
			if(object_info.getByIndex(20, 0) == 0)
			{
				SetInfo(Localization.Localize("nolimit").ToString(), "Label time");
			}
			else
			{
				SetInfo(object_info.getByIndex(20, 0).ToString(), "Label time");
			}
			
			int color = object_info.getByColumnName("color", 0);
			Transform find_color = gameObject.transform.Find("Panel option/GameObject contain/Sprite color");
			UISprite sprite_color = find_color.gameObject.GetComponent<UISprite>();
			DestroyImmediate(sprite_color);
			AddColor(find_color, color);	//添加物品颜色
		}
		object_info.close();	//关闭物品数据库
		
		//显示物品拥有部位以及职业
		if (clothes_info != null && clothes_info.read())
		{
			// Builds localization keys from the row values; for example, equipplace 3 gives 'place
			// 3' and profession 2 gives 'professional 2'.
			SetInfo(Localization.Localize("place " + clothes_info.getByColumnName("equipplace", 0).ToString()), "Label place");
			SetInfo(Localization.Localize("professional " + clothes_info.getByColumnName("profession", 0).ToString()), "Label profession");
		}
		clothes_info.close();
	}
	
	/// <summary>
	/// Writes text to a label under 'Panel option/'; a missing object or label is skipped silently.
	/// </summary>
	public void SetInfo(string txt, string labelname)
	{
		Transform find_con = gameObject.transform.Find("Panel option/" + labelname);
		if (find_con == null)
		{
			return;
		}
		GameObject contain = find_con.gameObject;
		if (contain == null)
		{
			return;
		}
		UILabel label = contain.GetComponent<UILabel>();
		if (label == null)
		{
			return;
		}	
		label.text = txt;
	}

	/// <summary>
	/// Only two cases act. An active panel asked to go out fades each child UIPanel from alpha 1 to
	/// 0 over 0.5 seconds and then hides it. An inactive panel asked to come in activates each
	/// child UIPanel and fades it from 0 to 1. Asking an active panel in, or an inactive one out,
	/// does nothing.
	/// </summary>
	void PanelOutIn(string panelName, bool isIn)
	{
		GameObject panel = gameObject.transform.Find(panelName).gameObject;
		if (panel.activeSelf)
		{
			if (!isIn)
			{
				// Includes inactive children so every panel gets a tween.
				UIPanel[] panels = panel.GetComponentsInChildren<UIPanel>(true);
				foreach(UIPanel p in panels)
				{
					TweenAlpha ta = p.gameObject.GetComponent<TweenAlpha>();
					if (ta != null)
					{
						// Replaces any existing tween so an earlier fade cannot run against the
						// new one.
						Destroy(ta);
					}
					ta = p.gameObject.AddComponent<TweenAlpha>();
					ta.from = 1;
					ta.to = 0;
					ta.duration = 0.5f;
					ta.animationCurve = mTweenCurve;
					ta.onFinished = OnPanelOutFinished;
					// Sets alpha to the tween's start value so the first frame shows no jump.
					p.alpha = ta.from;
				}
			}
		}
		else
		{
			if (isIn)
			{
				UIPanel[] panels = panel.GetComponentsInChildren<UIPanel>(true);
				foreach(UIPanel p in panels)
				{
					p.gameObject.SetActive(true);
					TweenAlpha ta = p.gameObject.GetComponent<TweenAlpha>();
					if (ta != null)
					{
						Destroy(ta);
					}
					ta = p.gameObject.AddComponent<TweenAlpha>();
					ta.from = 0;
					ta.to = 1;
					ta.duration = 0.5f;
					ta.animationCurve = mTweenCurve;
					p.alpha = ta.from;
				}
			}
		}
	}
}
