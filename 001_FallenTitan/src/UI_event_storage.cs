/*
 * Controls the storage window. Start gets the bag model, registers this object under the names
 * Show_change and ShowStorage (the same names as the methods below), finds the BagGridView, opens
 * game.db, hooks the click and drag handlers, and fills the grid through ShowStorage. Show_change
 * refreshes the grid in place, slot by slot. Clicking an item opens a goods dialog with an out
 * button that sends MoveToBag. Clicking a locked cell shows a cost prompt that can send
 * SendUnlockGrid. closewindow changes the UI cameras of lower windows and then closes this window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using PBMessage;
using ZalveFen;
using FallenTitan;


public class UI_event_storage : MonoBehaviour
{
		/// <summary>
		/// Its square, 16, is used as the number of slots per scroll page.
		/// </summary>
		int LINE_COUNT = 4;//一行放的个数
	
		bag_info_model bagmodel;
		
		BagGridView m_View;
		
		/// <summary>
		/// Set by onClickItem and read by OnClickOut, so a click must come before the out button is
		/// used.
		/// </summary>
		DragItem mClickItem = null;
		
		System.Collections.Generic.Dictionary<FunctionButton,EventHandler> propDialogBtnDic = null;

		void Start ()
		{
				bagmodel = (ModelManager.GetModelManager ().GetModelByName (Model_Type.Model_Bag) as bag_info_model);
                if (bagmodel == null)
                {
                    Helper.LogError("Bag Error ! Bag_info_model is null");
                    return;

                }
				bagmodel.RegisterViewObject ("Show_change", this.gameObject);
				bagmodel.RegisterViewObject ("ShowStorage", this.gameObject);
				UiEvent_Bag.ReigisterMoveDragitem (MoveItem);
				Transform storagegood = this.gameObject.transform.Find ("Panel storagegoods");
				// The scroll bar background is hidden whenever it exists.
				Transform barback_transform = storagegood.transform.Find("Panel/Scroll Bar/Background");
				if(barback_transform!=null)
				{
				  barback_transform.gameObject.SetActive(false);
				}
				if (m_View == null) {
						m_View = storagegood.gameObject.GetComponentInChildren<BagGridView> ();
				}
				if (m_View == null) {
						Helper.LogError ("can not find xScrollVeiew in Child");
						return;
				}
				//这个用来读取DB里面的物体
                LoadDataFromDB();

				
				m_View.ClickItemFuns += onClickItem;
				m_View.DragItemFuns += onDragItem;

				ShowStorage ();

		}

		void MoveItem (DragItem dragitem)
		{
			
		}

		// Update is called once per frame
		void Update ()
		{
		}

		void onClickItem (DragItem item)
		{
				mClickItem = item;
				Local_Type_Object localobj = Local_Type_Object.getInstance ();
				
				// UserData1 holds the object type ID; Show_change compares it with ObjetType.
				Type_Object m_Type_Object = localobj.GetObj (((uint)item.UserData1));
				if (m_Type_Object == null)
				{//没打开Game.db也会在这里出错

                    Helper.LogError("Storage Error !Ckeck your game.db");
                    return;
				}
				// The goods dialog's x position depends on item kind: 500 for equipment or dress,
				// 230 for material or consumable, and 200 for any other kind.
				if (m_Type_Object.m_kind == Convert.ToInt32 (BagType.BT_Equip) || m_Type_Object.m_kind == Convert.ToInt32 (BagType.BT_Dress))
						UtilityDialogFactory.pos.x = 500.0f;
				else
						if (m_Type_Object.m_kind == Convert.ToInt32 (BagType.BT_Material) || m_Type_Object.m_kind == Convert.ToInt32 (BagType.BT_Consumable))
								UtilityDialogFactory.pos.x = 230.0f;
						else
								UtilityDialogFactory.pos.x = 200.0f;

				// UserData2 is the item's GMID. A fresh button dictionary is built for every
				// click.
				UtilityDialogFactory.ShowGoodsDialog (FTPlayerLocal.roleInfo.m_RoleID, item.UserData2, (uint)item.UserData1, InitProperyDialogBtn (), false, true);
		}

		void onDragItem (DragItem item)
		{
				
		}
		private bool LoadDataFromDB()
		{
				bool open = LocalConifg.getInstance().open("game.db");
				if (!open)
				{
						Helper.LogError("open database failed");
				}
				return open;
		}
		public System.Collections.Generic.Dictionary<FunctionButton,EventHandler> InitProperyDialogBtn ()
		{
			// Each call replaces the previous dictionary; only the out button is wired.
			propDialogBtnDic = new System.Collections.Generic.Dictionary<FunctionButton, EventHandler>();
			propDialogBtnDic.Add(FunctionButton.outBtn,OnClickOut);
			
			return propDialogBtnDic;
		}
		
		void OnClickOut(GameObject obj)
		{
			StorageObject mstorage = new StorageObject ();
			mstorage.m_gmid = mClickItem.UserData2;
			// The clicked slot's full count is moved back to the bag.
			mstorage.m_count = mClickItem.ObjectNumber;
			
			bagmodel.notifyfunction("MoveToBag", mstorage);
			
			UtilityDialogFactory.CloseOpenDialog();		
		}
                
		void ShowStorage ()
		{
				Bag m_Bag = PlayerBagManager.getInstance ().getBagByType (BagType.BT_Storage);
				if (m_Bag == null) {
						return;
				}
				m_View.SetIsOpen (true);
				m_View.m_BagCount = (int)m_Bag.GridCount;
				//适应扩充背包的问题
				int eachLineCount = LINE_COUNT * LINE_COUNT;
				// The page count is the ceiling of (GridCount + 4) / 16. For example, 24 cells
				// give 28, and 28 % 16 = 12, so 1 + 1 = 2 pages.
				int page = (int)m_Bag.GridCount + LINE_COUNT;
				int pageCount = 0;
				if (page % eachLineCount == 0) {
						pageCount = page / eachLineCount;
				} else {
						pageCount = page / eachLineCount + 1;
				}
                m_View.changePageCount(pageCount);

                // Empty slots are skipped. An unknown type ID stops the fill, leaving the later
                // slots unfilled.
                for (int i = 0; i < m_Bag.GridCount; ++i)
                {
						BagObject m_BagObject = m_Bag.getGridByIndex (i);
						if (m_BagObject != null) {
								uint m_type = m_BagObject.ObjetType;
								Local_Type_Object m_localtype = Local_Type_Object.getInstance ();
								Type_Object m_Type_Object = m_localtype.GetObj (m_type);
								if (m_Type_Object == null) {
										Helper.LogError ("your id can't find.check if the gamedb has changed");
										return;
								}
								if (m_Type_Object != null) {
										string iconname = "icon/" + m_localtype.GetObj (m_type).m_objecticon;

										// The arguments are, in order: slot index, icon path, type
										// ID, GMID, bag type, count.
										m_View.InsertDragItem ((uint)i, iconname, (int)((BagObject)m_BagObject).ObjetType, ((BagObject)m_BagObject).GMID,
					Convert.ToInt32 (((BagObject)m_BagObject).CurBagType), m_BagObject.Count);
										
								}
						}
				}
				
		}
		
		void Show_change ()
		{
				Bag m_Bag = PlayerBagManager.getInstance ().getBagByType (BagType.BT_Storage);
				if (m_Bag == null) {
						return;
				}
				m_View.SetIsOpen (true);
				m_View.m_BagCount = (int)m_Bag.GridCount;
				int eachLineCount = LINE_COUNT * LINE_COUNT;
				Transform StorageControllerTransform = base.gameObject.transform.Find ("Panel storagegoods/ScrollViewControl/ScrollPanelParent");
				
				for (int i = 0; i < m_Bag.GridCount; ++i) {
						// Slot i sits in page i / 16 at position i % 16. For example, i 19
						// resolves to "SampleScrollPanel 1/dragobject 3".
						int line = i / eachLineCount;
						int num = i % eachLineCount;
						Transform DragItemTransform = StorageControllerTransform.transform.Find ("SampleScrollPanel " + line + "/dragobject " + num);

						BagObject m_BagObject = m_Bag.getGridByIndex (i);
						// An emptied slot has its existing item view destroyed immediately.
						if (m_BagObject == null) {
								if (DragItemTransform == null) {
										continue;
								}
								GameObject.DestroyImmediate (DragItemTransform.gameObject);
								continue;
						}
						uint m_type = m_BagObject.ObjetType;
						Local_Type_Object m_localtype = Local_Type_Object.getInstance ();
						Type_Object m_Type_Object = m_localtype.GetObj (m_type);
						if (m_Type_Object == null) {
								Helper.LogError ("your id can't find.check if the gamedb has changed");
								return;
						}
						if (m_Type_Object != null) {
								string iconname = "icon/" + m_localtype.GetObj (m_type).m_objecticon;
								if (DragItemTransform == null) {
										m_View.InsertDragItem ((uint)i, iconname, (int)((BagObject)m_BagObject).ObjetType, ((BagObject)m_BagObject).GMID,
					Convert.ToInt32 (((BagObject)m_BagObject).CurBagType), m_BagObject.Count);
								} else {
										DragItem tempDragItem = DragItemTransform.GetComponent<DragItem> ();
										// An item is rewritten only when its type, GMID or bag
										// type differs, so a change in count alone leaves the view
										// unchanged.
										if (tempDragItem.UserData1 != m_BagObject.ObjetType || tempDragItem.UserData2 != m_BagObject.GMID || tempDragItem.UserData3 != Convert.ToInt32 (m_BagObject.CurBagType)) {
												m_View.ChangeDragItem ((uint)i, iconname, (int)((BagObject)m_BagObject).ObjetType, ((BagObject)m_BagObject).GMID,
				Convert.ToInt32 (((BagObject)m_BagObject).CurBagType), m_BagObject.Count);
										}
								}

						}
				}

		}

		void closewindow ()
		{
				GTWindow win = NGUITools.FindInParents<GTWindow> (base.gameObject);
				// The numeric layer of this window is the threshold for the loop below.
				int depth = Convert.ToInt32 (win.winLayer);
				if (FTSceneManager.GetManager () != null) {
						Transform m_scene = FTSceneManager.GetManager ().getMainScene ().transform;
						if (m_scene != null) {
								GTWindow[] wins = m_scene.GetComponentsInChildren<GTWindow> (true);
								if (wins.Length > 0) {
									
										foreach (GTWindow w in wins) {				
												// Every window on a lower layer, other than Base
												// windows, gets its UI camera's event mask set to
												// the UI layer.
												if (Convert.ToInt32 (w.winLayer) < depth && w.winLayer != GTWindow.WindowLayer.Base) {
														Transform uitransform = w.transform.Find ("Camera");
														UICamera uicamera = uitransform.GetComponent<UICamera> ();
														uicamera.eventReceiverMask = ZalveFen.GTSceneManager.GetLayerMask (ZalveFen.GTSceneManager.LAYER.UI);
												}
										}
								}
						}
				}
				// Any open goods dialog is closed before the window itself.
				UtilityDialogFactory.CloseOpenDialog();
				if (win != null) {
						ZalveFen.GTWindowManager.CloseWindow (ref win);
				}
		}

        void Click_LockedGrid(GameObject btn_obj)
        {
            int organ_cell = 24;
            Transform Controller = base.gameObject.transform.Find("Panel storagegoods/ScrollViewControl/ScrollPanelParent");
            // Only cells whose lock child is active go on to the cost prompt.
            if (!btn_obj.transform.Find("lock").gameObject.activeSelf)
            {
                return;
            }

            // The click is ignored unless the scroll parent's absolute x offset is an exact
            // multiple of 400.
            if (Mathf.Abs(Controller.transform.localPosition.x) % 400 != 0)
            {
                return;

            }
            localItem TempLocalItem;
            // The row key is (cells - 24) / 4 + 1. For example, 28 cells give row 2 of
            // type_openpackage.
            int index = (m_View.m_BagCount - organ_cell) / LINE_COUNT + 1;
            bool ret = FallenTitan.LocalConifg.getInstance().getLocalItem("type_openpackage", (uint)index, "rows", out TempLocalItem);
            int costnum = 0, costtype = 0;

            // If the row is missing or unreadable, both cost and cost type stay 0.
            if (ret && TempLocalItem != null && TempLocalItem.read())
            {
                costnum = TempLocalItem.getByColumnName("cost", 0);
                costtype = TempLocalItem.getByColumnName("costtype", 0);
            }

            string content = string.Empty;
            GTScene cur_scene = FallenTitan.FTCharacterManager.GetManager().GetScene();
            // The number is wrapped in NGUI color markup, [FFE400] ... [-], between the localized
            // text parts.
            content = Localization.Localize("cost 1") + @"[FFE400]" + costnum.ToString() + @"[-]" + Localization.Localize("cost type " + costtype) + Localization.Localize("cost 3");
            GTWindowManager.DialogBox(cur_scene, content, GTDialog.DialogStyle.OKCancel, this.SureOpenGrid);
        }


        void SureOpenGrid(GTDialog dialog, GTDialog.Action action)
        {
            if (action == GTDialog.Action.OK)
            {
                packobject m_Object_Equip = new packobject();
                m_Object_Equip.m_packid = Convert.ToInt32(BagType.BT_Storage);
                // Asks to unlock 4 cells, the same as LINE_COUNT.
                m_Object_Equip.m_Count = 4;
                bagmodel.notifyfunction("SendUnlockGrid", m_Object_Equip);
            }
        }



        void TidyStorage()
        {
            packobject m_bag_Equip = new packobject();
            m_bag_Equip.m_packid = Convert.ToInt32(BagType.BT_Storage);
            // Sends a tidy request for the storage bag only.
            bagmodel.notifyfunction("SendTidyMsg", m_bag_Equip);

        }


}
