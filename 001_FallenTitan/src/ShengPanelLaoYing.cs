/*
 * Shows the bless backpack as a grid of rows, with the equipped bless slots on the left, and
 * routes clicks and server replies for both. SearchBag rebuilds both panels from the player's bags
 * on enable and after every successful reply, looking up each item's color and attribute in the
 * local type_wish table, writing name and level labels, loading an effect and attaching drag and
 * click components. Clicks open a detail window, ask to unlock bag grids at a diamond cost, show
 * the level a locked equip slot needs, open the exchange shop, or preview an automatic merge
 * before sending it. m_current_grid_num carries the chosen grid count from the unlock prompt to
 * its confirmation.
 */
using UnityEngine;
using System.Text;
using FallenTitan;
using ZalveFen;

public class ShengPanelLaoYing : MonoBehaviour
{
	private static readonly int MaxRow = 4;

	/// <summary>
	/// Bag grids are laid out MaxColumn per row; GetRowByGrid and the unlock prompt both rely on
	/// this width.
	/// </summary>
	private static readonly int MaxColumn = 5;
	
	/// <summary>
	/// Equip slots from the dress bag's GridCount up to this count are drawn as locked.
	/// </summary>
	private static readonly int MaxEquipNum = 8;
	
	/// <summary>
	/// Below this level the exchange button is greyed and refuses to open the shop.
	/// </summary>
	private static readonly int UnlockDuiHuanLV = 60;
	
	private Transform m_row_parent;
	
	private Transform m_left_row_parent;

	private GameObject m_sheng_hen_shop;

    /// <summary>
    /// Grid count the player is asked to unlock up to, set when a lock sprite is clicked and read
    /// by SureOpenGrid after the dialog closes.
    /// </summary>
    private int m_current_grid_num;
	
	private ShengHenModel m_sheng_model;
	
	/// <summary>
	/// Shared scratch buffer for label text, node paths and SQL; each use clears it first, so its
	/// content never outlives one step.
	/// </summary>
	private StringBuilder m_path;

	void Awake ()
	{	
		m_path = new StringBuilder();
		
		// m_row_parent stays null if "Anchor/Right" is missing, and SearchBag then draws nothing.
		Transform row_parent = this.transform.Find("Anchor/Right");
		if (row_parent != null)
		{
			m_row_parent = row_parent;
		}
		row_parent = this.transform.Find("Anchor/Left");
		m_left_row_parent = row_parent;
		
		m_sheng_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ShengHen) as ShengHenModel;
		if (m_sheng_model != null)
		{
			// Each registered name equals a private handler in this class that nothing here calls,
			// so renaming either side cuts that reply off.
			m_sheng_model.RegisterViewObject("ReceiveBlessEatResult", this.gameObject);
			m_sheng_model.RegisterViewObject("ReceiveBlessEquipResult", this.gameObject);
			m_sheng_model.RegisterViewObject("ReceiveBlessUnlockPackageResult", this.gameObject);
			m_sheng_model.RegisterViewObject("ReceiveExchResult", this.gameObject);
			m_sheng_model.RegisterViewObject("ReceiveBlessEatAllResult", this.gameObject);
			m_sheng_model.RegisterViewObject("ReceiveBlessUnloadResult", this.gameObject);
			m_sheng_model.RegisterViewObject("ReceiveLockBlessResult", this.gameObject);
			m_sheng_model.RegisterViewObject("ReceiveUnLockBlessResult", this.gameObject);
		}
		
		// Greys the exchange button's sprites while the role is below UnlockDuiHuanLV.
		FTFunctionClass.ChangeSpriteColor(this.transform, "Anchor/Background/Btn/ButtonDuiHuan/Background", FTPlayerLocal.roleInfo.m_Level < UnlockDuiHuanLV);
		FTFunctionClass.ChangeSpriteColor(this.transform, "Anchor/Background/Btn/ButtonDuiHuan/Sprite (shenghun-linghunlaoyin)", FTPlayerLocal.roleInfo.m_Level < UnlockDuiHuanLV);
	}

	// Use this for initialization
	void Start ()
	{
		FTFunctionClass.ChangeLabeText(this.transform, "Anchor/Background/LabelName", FTPlayerLocal.roleInfo.m_Name);
	}
	
	void OnEnable()
	{
		// Every enable redraws both panels from the current bag data.
		this.SearchBag();
	}
	
	void OnDisable()
	{
		if (ShengHenEventManage.m_current != null)
		{
			ShengHenEventManage.m_current.SetWindowEnable(false);
		}
	}
	
	private BlessItem GetRowByGrid(int grid)
	{
		// Splits a grid index by MaxColumn 5: grid 7 gives row 1, column 2, matching the node
		// "Row_1/ItemList/Item_2".
		BlessItem item = new BlessItem();
		item.row = grid / MaxColumn;
		item.column = grid - item.row * MaxColumn;
		
		return item;
	}
	
	private void SearchBag()
	{
		Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.enPackageBless);
		if (m_row_parent == null || bag == null || m_sheng_model == null)
		{
			return;
		}
		
		localItem row_local_item = null;
		string sql = null;
		int wish_color = 0;
		string wish_color_name = null;
		int bless_index = 0;
		
		for (int i = 0; i < bag.GridCount; i++)
		{
			wish_color = 0;
			bless_index = 0;
			wish_color_name = null;
			
			BlessItem blessitem = this.GetRowByGrid(i);
			Transform item_parent = m_row_parent.FindChild("Row_" + blessitem.row.ToString() + "/ItemList/Item_" + blessitem.column.ToString());
			if (item_parent == null)
			{
				continue;
			}
			
			// Each grid is reset first, with lock sprite hidden and labels and effect cleared, so
			// an emptied grid keeps nothing from the previous draw.
			FTFunctionClass.SetVisible(item_parent, "Sprite (pb-tubiaosuo)", false);
			FTFunctionClass.ChangeLabeText(item_parent, "Label", null);
			FTFunctionClass.ChangeLabeText(item_parent, "LabelLv", null);
			ShengHenEffectHelper.GetInstance().ClearEffect(item_parent, "Effect");
			
			BagObject bag_obj = bag.getGridByIndex(i);
			if (bag_obj != null)
			{
				Type_Object type_object = Local_Type_Object.getInstance().GetObj(bag_obj.ObjetType);
				if (type_object == null)
				{
					continue;
				}
				
				sql = "select * from type_wish where id = " + bag_obj.ObjetType.ToString();
				FTFunctionClass.ReadLocalTable(sql, ref row_local_item, string.Empty);
				// If type_wish has no row, color and attribute stay 0 and the color name null, so
				// the label shows only the object name.
				if (row_local_item != null && row_local_item.read() == true)
				{
					wish_color = row_local_item.getByColumnName("wishcolor", 0);
					wish_color_name = Localization.Localize("bless color " + wish_color.ToString());
					bless_index = row_local_item.getByColumnName("propertyindex", 0);
				}
		
				CBlessData bless_data = m_sheng_model.GetBlessDataByGmid(bag_obj);
				
				m_path.Remove(0, m_path.Length);
				m_path.Append(wish_color_name);
				m_path.Append(type_object.m_name);
				FTFunctionClass.ChangeLabeText(item_parent, "Label", m_path.ToString());
				
				m_path.Remove(0, m_path.Length);
				m_path.Append(wish_color_name);
				m_path.Append("lv");
				// The level label shows level + 1, so a stored level 0 appears as "lv1" after the
				// color name.
				m_path.Append(bless_data.level + 1);
				
				UILabel label = FTFunctionClass.ChangeLabeText(item_parent, "LabelLv", m_path.ToString());
				if (label != null)
				{
					Vector3 label_pos = new Vector3(40, 20, -3);
					label.transform.localPosition = label_pos;
				}
				
				BlessInfo binfo = new BlessInfo();
				binfo.color = wish_color;
				binfo.propertyindex = bless_index;
				GameObject item_effect = ShengHenEffectHelper.GetInstance().loadEffect(item_parent, "Effect", binfo, "UI", new Vector3(26, 0, -10));
				if(item_effect != null)
				{
					ShengDragItem drag_item = item_effect.GetComponent<ShengDragItem>();
					// Components are set only when the effect has none yet; the drag item keeps
					// the bag object and bless data, with color and type id written into that
					// bless data.
					if(drag_item == null)
					{
						drag_item = item_effect.gameObject.AddComponent<ShengDragItem>();
						drag_item.m_bag_obj = bag_obj;
						drag_item.BlessData = bless_data;
						drag_item.BlessData.color = wish_color;
						
						drag_item.BlessData.typeid = (int)bag_obj.ObjetType;
						// SpriteLock is shown when the bless data is marked locked (islock
						// non-zero).
						FTFunctionClass.SetVisible(item_parent, "SpriteLock",drag_item.BlessData.islock != 0);
						UIEventListener.Get(item_effect).onClick = OnSelectBagEffect;
					}
				}
			}
		}
		
		// The left panel uses the dress bag; its GridCount is the number of open equip slots.
		bag = PlayerBagManager.getInstance().getBagByType(BagType.enDressBless);
		if (m_left_row_parent == null || bag == null)
		{
			return;
		}
		
		for (int i = 0; i < bag.GridCount; i++)
		{
			wish_color = 0;
			bless_index = 0;
			wish_color_name = null;
			
			// SetVisible returns the lock sprite, so its parent is the Item_i slot node that the
			// label and effect calls below use.
			Transform item_parent = FTFunctionClass.SetVisible(m_left_row_parent, "Item_" + i.ToString() + "/Sprite (pb-tubiaosuo)", false);
			if (item_parent == null)
			{
				continue;
			}
			
			FTFunctionClass.ChangeLabeText(item_parent.parent, "Label", null);
			FTFunctionClass.ChangeLabeText(item_parent.parent, "LabelLv", null);
			ShengHenEffectHelper.GetInstance().ClearEffect(item_parent.parent, "Effect");
			
			BagObject bag_obj = bag.getGridByIndex(i);
			Transform lockeq = item_parent.parent.Find("Sprite (shenghun-kuangkuang)");
			if(lockeq!= null)
			{
				ShengDragDrop  dragdrop = lockeq.GetComponent<ShengDragDrop>();
				// Each slot frame gets a ShengDragDrop once, whether or not the slot holds an
				// item.
				if(dragdrop == null)
				{
					lockeq.gameObject.AddComponent<ShengDragDrop>();
				}
			}
			
			if (bag_obj != null)
			{
				Type_Object type_object = Local_Type_Object.getInstance().GetObj(bag_obj.ObjetType);
				if (type_object == null)
				{
					continue;
				}
				
				sql = "select * from type_wish where id = " + bag_obj.ObjetType.ToString();
				FTFunctionClass.ReadLocalTable(sql, ref row_local_item, string.Empty);
				if (row_local_item != null && row_local_item.read() == true)
				{
					wish_color = row_local_item.getByColumnName("wishcolor", 0);
					wish_color_name = Localization.Localize("bless color " + wish_color.ToString());
					bless_index = row_local_item.getByColumnName("propertyindex", 0);
				}
		
				CBlessData bless_data = m_sheng_model.GetBlessDataByGmid(bag_obj);
				
				m_path.Remove(0, m_path.Length);
				m_path.Append(wish_color_name);
				m_path.Append(type_object.m_name);
				FTFunctionClass.ChangeLabeText(item_parent.parent, "Label", m_path.ToString());
				
				m_path.Remove(0, m_path.Length);
				m_path.Append(wish_color_name);
				m_path.Append("lv");
				m_path.Append(bless_data.level + 1);
				
				UILabel label = FTFunctionClass.ChangeLabeText(item_parent.parent, "LabelLv", m_path.ToString());
				if (label != null)
				{
					Vector3 label_pos = new Vector3(12, 19, -3);
					label.transform.localPosition = label_pos;
				}
				
				BlessInfo binfo = new BlessInfo();
				binfo.color = wish_color;
				binfo.propertyindex = bless_index;
				
				GameObject item_effect = ShengHenEffectHelper.GetInstance().loadEffect(item_parent.parent, "Effect", binfo, "UI", new Vector3(0, 0, -10));
				if (item_effect != null)
				{
					ShengEquipDragItem drag_item = item_effect.GetComponent<ShengEquipDragItem>();
					if (drag_item == null)
					{
						drag_item = item_effect.AddComponent<ShengEquipDragItem>();
						drag_item.m_bag_obj = bag_obj;
						drag_item.m_bless_data = m_sheng_model.GetBlessDataByGmid(bag_obj);
						drag_item.m_bless_data.color = wish_color;
						drag_item.m_bless_data.typeid = (int)bag_obj.ObjetType;
						
						UIEventListener.Get(item_effect).onClick = OnSelectEquipEffect;
					}
				}
			}	
		}
		
		// Slots from the dress bag's GridCount up to MaxEquipNum 8 count as locked: with 5 open
		// slots, Item_5 to Item_7 get a collider if missing and the OnClickLockEquip handler.
		for (uint i = bag.GridCount; i < MaxEquipNum; i++)
		{
			m_path.Remove(0, m_path.Length);
			m_path.Append("Item_");
			m_path.Append(i);
			m_path.Append("/Sprite (pb-tubiaosuo)");
			Transform item_lock = m_left_row_parent.FindChild(m_path.ToString());
			if (item_lock == null)
			{
				continue;
			}
			
			if (item_lock.gameObject.collider == null)
			{
				item_lock.gameObject.AddComponent<BoxCollider>();
			}
			
			UIEventListener.Get(item_lock.gameObject).onClick = OnClickLockEquip;
		}
		
		// The table reader is reused by every lookup above and closed once here.
		if (row_local_item != null)
		{
			row_local_item.close();
		}
	}
	
	private void OnButtonClick(GameObject obj)
	{
		if (obj == null)
		{
			return;
		}
		
		// The current scene hosts the dialogs and the shop window.
		GTScene gs = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
		
		switch (obj.name)
		{
		case "ButtonGoToQiFu":
			Helper.SetVisible(this.transform.parent, "PanelLaoYing", false);
			Helper.SetVisible(this.transform.parent, "PanelMain", true);
			break;
		case "Sprite (pb-tubiaosuo)":
			// The clicked lock sprite sits in an item under its row; col is the item id plus one,
			// so the result counts grids up to and including the clicked one. If the ids read are
			// 2 for the item and 1 for the row, m_current_grid_num is 1*5+3 = 8.
			int col = FTFunctionClass.GetCheckBoxId(obj.transform.parent.name) + 1;
			int row = FTFunctionClass.GetCheckBoxId(obj.transform.parent.parent.parent.name);
			m_current_grid_num = row * MaxColumn + col;	
			
			
			// The cost appears in yellow between two localized parts; closing the dialog calls
			// SureOpenGrid.
			string str = Localization.Localize("cost 1") + "[FFE400]" + (this.ComputeCostDiamondNums(m_current_grid_num)).ToString() + "[-]" + Localization.Localize("cost 2");
			GTWindowManager.DialogBox(gs, str, GTDialog.DialogStyle.OKCancel, SureOpenGrid);
			break;
		case "ButtonDuiHuan":
			if(FTPlayerLocal.roleInfo.m_Level < UnlockDuiHuanLV)
			{
				string des = string.Format(Localization.Localize("angel bless equip lock 0"),UnlockDuiHuanLV);
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, des);
			}
			else
			{
				// The shop is built only while m_sheng_hen_shop is null; Unity's == null also
				// reports a destroyed object, so after the shop is destroyed a later click builds
				// it again, while repeated clicks otherwise don't stack copies.
				if (m_sheng_hen_shop == null && gs != null)
				{
					m_sheng_hen_shop = MonoBehaviour.Instantiate(Resources.Load("ui/ShengHen/ShengHenShop")) as GameObject;
					m_sheng_hen_shop.transform.parent = gs.transform;
					m_sheng_hen_shop.transform.localScale = Vector3.one;
					m_sheng_hen_shop.transform.localPosition = Vector3.zero;
					m_sheng_hen_shop.transform.localEulerAngles = Vector3.zero;
					
					Transform uiCamera = m_sheng_hen_shop.transform.FindChild("ui_shenghen_shop/Camera");
					if (uiCamera != null)
					{
						Camera camera = uiCamera.camera;
						if (camera != null)
						{
							// The shop's UI camera gets depth 400 and its view camera 405; both
							// orthographic sizes are divided by FTSceneManager.screenScale, and
							// events are limited to the UI layer.
							camera.depth = 400f;
							camera.orthographicSize = camera.orthographicSize * (1.0f / FTSceneManager.screenScale);
							camera.cullingMask = GTSceneManager.GetLayerMask(GTSceneManager.LAYER.UI);
						}
						UICamera ui_camera = uiCamera.GetComponent<UICamera>();
						if (ui_camera != null)
						{
							ui_camera.eventReceiverMask = GTSceneManager.GetLayerMask(GTSceneManager.LAYER.UI);
						}
					}
				
					Transform viewCamera = m_sheng_hen_shop.transform.FindChild("View UI/AnchorCenter/View Camera");
					if (viewCamera != null)
					{
						Camera camera = viewCamera.camera;
						if (camera != null)
						{
							camera.depth = 405f;
							camera.orthographicSize = camera.orthographicSize * (1.0f / FTSceneManager.screenScale);
						}
						UICamera ui_camera = viewCamera.GetComponent<UICamera>();
						if (ui_camera != null)
						{
							ui_camera.eventReceiverMask = GTSceneManager.GetLayerMask(GTSceneManager.LAYER.UI);
						}
					}
				}
			}
			
			break;
		case "ButtonAutoHeCheng":	
			// AutoEatBless only shows a preview dialog; the merge request is sent from
			// EateCallback.
			this.AutoEatBless();
			break;
		}
		
	}
	
	private void SureOpenGrid(GTDialog dialog, GTDialog.Action action)
	{
		if (action == GTDialog.Action.OK && m_sheng_model != null)
		{
			// Sends the grid count chosen in OnButtonClick; Cancel sends nothing.
			m_sheng_model.SendBlessUnlockPackageMsg(m_current_grid_num);
		}
	}
	
	private void OnSelectBagEffect(GameObject obj)
	{
		if (obj == null)
		{
			return;
		}
		
		ShengDragItem drag_item = obj.GetComponent<ShengDragItem>();
		if (drag_item != null && drag_item.m_bag_obj != null && ShengHenEventManage.m_current != null)
		{
			BlessInfo binfo = new BlessInfo();
			binfo.bag_obj = drag_item.m_bag_obj;
			binfo.bless_data = drag_item.BlessData;
			// Opens the detail window at a fixed position for bag items; OnSelectEquipEffect uses
			// a different x for equip slots.
			ShengHenEventManage.m_current.OpenShengHenWindow(binfo, new Vector3(-298f, -94f, -173f));
		}
	}
	
	private void OnSelectEquipEffect(GameObject obj)
	{
		if (obj == null)
		{
			return;
		}
		
		ShengEquipDragItem drag_item = obj.GetComponent<ShengEquipDragItem>();
		if (drag_item != null && drag_item.m_bag_obj != null && ShengHenEventManage.m_current != null)
		{
			BlessInfo binfo = new BlessInfo();
			binfo.bag_obj = drag_item.m_bag_obj;
			binfo.bless_data = drag_item.m_bless_data;
			ShengHenEventManage.m_current.OpenShengHenWindow(binfo, new Vector3(69f, -94f, -173f));
		}
	}
	
	private void OnClickLockEquip(GameObject obj)
	{
		if (obj == null)
		{
			return;
		}
		
		m_path.Remove(0, m_path.Length);
		m_path.Append("select min(minlevel) as minlevel from type_wishhole where wishhole >= ");
		// The hole number is the slot id plus one; the query takes the smallest minlevel among all
		// holes at or above it, e.g. a slot with id 5 asks for holes >= 6.
		int wish_hole = FTFunctionClass.GetCheckBoxId(obj.transform.parent.name) + 1;
		m_path.Append(wish_hole);
		
		localItem local_obj = null;
		int need_level = FTFunctionClass.ReadLocalTable(m_path.ToString(), ref local_obj, "minlevel");
		
		string des = string.Format(Localization.Localize("angel bless equip lock 0"), need_level);
		PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, des);
		
		if (local_obj != null)
		{
			local_obj.close();
		}
	}
	
	private void ReceiveBlessEatResult(CBlessEatReturn eat_return)
	{
		// Every result handler follows one rule: 0 redraws through SearchBag, anything else shows
		// a localized error.
		if (eat_return.result == 0)
		{
			this.SearchBag();
		}
		else
		{
			// Casting to AngelResult makes the concatenation use the enum member's name as the
			// localization key, or the number when no member matches.
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel bless result " + (AngelResult)eat_return.result));
		}
	}
	
	private void ReceiveBlessEatAllResult(PBMessage.GM_BlessEatAllReturn result)
	{
		if (result.result == 0)
		{
			this.SearchBag();
		}
		else
		{
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel bless result " + (AngelResult)result.result));
		}
	}
	
	private void ReceiveBlessEquipResult(int equip_result)
	{
		if (equip_result == 0)
		{
			this.SearchBag();
		}
		else
		{
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel bless result " + (AngelResult)equip_result));
		}
	}
	
	private void ReceiveBlessUnloadResult(int cancel_resut)
	{
		if (cancel_resut == 0)
		{
			this.SearchBag();
		}
		else
		{
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel bless result " + (AngelResult)cancel_resut));
		}
	}
	
	private void ReceiveBlessUnlockPackageResult(int result)
	{
		if (result == 0)
		{
			this.SearchBag();
		}
		else
		{
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel bless result " + (AngelResult)result));
		}
	}
	
	private void ReceiveExchResult(CExchangeBlessReturn exchange_resutl)
	{
		if (exchange_resutl.result == 0)
		{
			this.SearchBag();
		}
		else
		{
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel bless result " + (AngelResult)exchange_resutl.result));
		}
	}
	
	private void ReceiveLockBlessResult(BlessInfo bless_info)
	{
		// Lock and unlock replies arriving as null are ignored.
		if (bless_info == null)
		{
			return;
		}
		
		if (bless_info.result == 0)
		{
			this.SearchBag();
		}
		else
		{
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel bless result " + (AngelResult)bless_info.result));
		}
	}
	
	private void ReceiveUnLockBlessResult(BlessInfo bless_info)
	{
		if (bless_info == null)
		{
			return;
		}
		
		if (bless_info.result == 0)
		{
			this.SearchBag();
		}
		else
		{
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel bless result " + (AngelResult)bless_info.result));
		}
	}
	
	private int ComputeCostDiamondNums(int grid_num)
	{
		// Sums the cost of each grid after the current GridCount up to grid_num; -1 means the bag
		// is missing and 0 that no grid needs buying.
		Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.enPackageBless);
		if (bag == null)
		{
			return -1;
		}
		
		localItem local_item = null;
		int all_cost = 0;
		string sql = null;
		for (int i = 0; i < (grid_num - bag.GridCount); ++i)
		{
			// The table key is the 1-based new grid position minus 10: with GridCount 12 and
			// grid_num 14, rows num 3 and num 4 are summed.
			sql = "select cost from type_wishpackage where num = " + (i + 1 + bag.GridCount - 10L).ToString();
			all_cost += FTFunctionClass.ReadLocalTable(sql, ref local_item, "cost");
		}
		if (local_item != null)
		{
			local_item.close();
		}
		
		return all_cost;
	}
	
	private void AutoEatBless()
	{
		// The first unlocked bless in the bag becomes the base, each later item is compared with
		// it, and the dialog shows the final base and the summed experience of items that would be
		// eaten.
		Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.enPackageBless);
		if (bag == null)
		{
			return;
		}
		
		CBlessData bigest_bless = null;
		CBlessData food_bless = null;
		
		string sql = null;
		localItem local_item = null;
		
		BagObject bag_obj = bag.getGridByIndex(0);
		for (int i = 0; i < bag.GridCount; i++)
		{
			bag_obj = bag.getGridByIndex(i);
			if (bag_obj != null)
			{
				sql = "select wishcolor from type_wish where id = " + bag_obj.ObjetType.ToString();

				CBlessData bless_data = m_sheng_model.GetBlessDataByGmid(bag_obj);
				// Locked items are skipped only when picking the base; every later item goes to
				// CompareAutoBless.
				if (bless_data.islock == 0)
				{
					bless_data.color = FTFunctionClass.ReadLocalTable(sql, ref local_item, "wishcolor");
					bless_data.pos = i;
					bigest_bless = bless_data;
					break;
				}
			}
		}
		
		if (bigest_bless == null)
		{
			return;
		}
		
		// Resets the shared static result in ShengHenEffectHelper before the comparison pass.
		ShengHenEffectHelper.m_eat_result.eat_bless = null;
		ShengHenEffectHelper.m_eat_result.food_bless = null;
		int exper = 0;
		
		for (int i = bigest_bless.pos + 1; i < bag.GridCount; i++)
		{
			bag_obj = bag.getGridByIndex(i);
			if (bag_obj == null)
			{
				continue;
			}
			
			sql = "select wishcolor from type_wish where id = " + bag_obj.ObjetType.ToString();
			food_bless = m_sheng_model.GetBlessDataByGmid(bag_obj);
			food_bless.color = FTFunctionClass.ReadLocalTable(sql, ref local_item, "wishcolor");
			food_bless.pos = i;
			CBlessEatResoult eat_resoult = ShengHenEffectHelper.GetInstance().CompareAutoBless(food_bless, bigest_bless);
			if (eat_resoult != null)
			{
				// A returned eat_bless replaces the base for the following comparisons, so the
				// base can change during the pass.
				if (eat_resoult.eat_bless != null)
				{
					bigest_bless = eat_resoult.eat_bless;
				}
				if (eat_resoult.food_bless != null)
				{
					exper += ShengHenEffectHelper.GetInstance().GetBlessExp(eat_resoult.food_bless);
				}
			}
		}
		
		if (bigest_bless == null)
		{
			return;
		}
		
		Type_Object type_object = Local_Type_Object.getInstance().GetObj((uint)bigest_bless.typeid);
		if (type_object == null)
		{
			return;
		}
		string tip_body = Localization.Localize("bless color " + bigest_bless.color.ToString());
		
		m_path.Remove(0, m_path.Length);
		m_path.Append("[-]");
		m_path.Append(tip_body);
		m_path.Append("【");
		m_path.Append(type_object.m_name);
		m_path.Append("】[-]");
		m_path.Append(Localization.Localize("angel eat 3"));
		m_path.Append(exper.ToString());
		m_path.Append(Localization.Localize("angel eat 2"));
				
		// The preview text is built in m_path; only OK leads to the merge request.
		GTWindowManager.DialogBox(GTSceneManager.GetManager().GetCurrentScene(),m_path.ToString(),GTDialog.DialogStyle.OKCancel, EateCallback);
		
		if (local_item != null)
		{
			local_item.close();
		}
	}
	
	private void EateCallback(GTDialog dialog, GTDialog.Action action)
	{
		if (action == GTDialog.Action.OK && m_sheng_model != null)
		{
			// The request takes no arguments, so the items chosen in the preview are not passed
			// with it.
			m_sheng_model.SendAutoBlessEatMsg();
		}
	}
	
	/// <summary>
	/// Row and column of a bag grid as computed by GetRowByGrid.
	/// </summary>
	private class BlessItem
	{
		public int row;
		
		public int column;
	}
}
