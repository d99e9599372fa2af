/*
 * Lists hot-shop offers (shop kind 2) as rows cloned from a template under a UITable, counts their
 * deadlines down once a second, and runs the buy flow. Start registers this component with the
 * shop model and asks it for kind 2 items. The model answers through onShopObjectChange, whose
 * flashShopObject coroutine builds the rows. shop_list and label_list are parallel lists, so index
 * i in one pairs with index i in the other, and every add or remove must touch both. A buy passes
 * through ClickBuyHotShop, then the dialog callback ClickOk, then the model's reply in
 * returnResult, which lowers the stock or removes the row.
 */
using System.Collections;
using System.Collections.Generic;
using ZalveFen;
using PBMessage;
using ProtoBuf;
using UnityEngine;
using FallenTitan;



public class HotShop_Listen : MonoBehaviour
{
		const int m_ShopKindType = 2;
		GameObject template_obj;
		BaseModel model;
		List<ShopObject> shop_list;
		List<GameObject> label_list;
		/// <summary>
		/// Number of shop objects already turned into rows, so later notifications only append
		/// items from this index on.
		/// </summary>
		int now_num;
		/// <summary>
		/// Index into shop_list chosen by the last buy click; ClickOk reads it again after the
		/// dialog closes.
		/// </summary>
		int shopIndex;
		/// <summary>
		/// Quantity confirmed in the dialog, kept so FindByShopId can subtract it when the reply
		/// reports success.
		/// </summary>
		int selectNum;
		UITable table;

		void Start ()
		{
				label_list = new List<GameObject> ();
				shop_list = new List<ShopObject> ();
				template_obj = transform.Find ("shop_List/Table/template").gameObject;
				if (template_obj == null) {
						return;
				}
				table = transform.Find ("shop_List/Table").GetComponent<UITable> ();

				model = ModelManager.GetModelManager ().GetModelByName (Model_Type.Model_Shop);
				if (model == null) {
						return;
				}
				// The registered strings are the names of methods on this component, so keep them
				// in step when renaming.
				model.RegisterViewObject ("returnResult", gameObject);
				model.RegisterViewObject ("onShopObjectChange", gameObject);
				FlashShopObject flashShop = new FlashShopObject (m_ShopKindType, 0, 100);
				model.notifyfunction ("flashKind", flashShop);
		}
		void Update ()
		{
				// Rows whose time label shows the "hot shop 1" text have no deadline and are
				// skipped; the others lose one second once at least a second has passed since the
				// object's stored time.
				int i = 0;
				for (; i < label_list.Count; i++) {
						UILabel time_label = label_list [i].transform.Find ("time/time_label").GetComponent<UILabel> ();
						if (time_label.text.Equals (Localization.Localize ("hot shop 1")))
								continue;
						ShopObject shopobj = shop_list [i];
						float timeDelta = Time.time - shopobj.time;
						int seconds = (int)timeDelta;
						// Only one second is taken off per tick, however long the gap, and the
						// stored time resets to now. A row with 2 seconds left is removed on the
						// second tick.
						if (seconds >= 1) {
								shopobj.time = Time.time;
								shopobj.m_deadtime--;
								if (shopobj.m_deadtime <= 0) {
										RemoveOneShopObj (shopobj.m_id);	
										
								} else {
										time_label.text = StringDay (shopobj.m_deadtime);
								}
						}
		
				}
				
		}
		/// <summary>
		/// Redraws the update; a kind other than m_ShopKindType is first looked up as a child.
		/// </summary>
		void onShopObjectChange (ShopKind pKind)
		{
				if (pKind.m_KindID != m_ShopKindType) {
						pKind = pKind.getShopKindByID (m_ShopKindType);
						if (pKind == null) {
								return;
						}
				}
				StartCoroutine (flashShopObject (pKind));
		}

		IEnumerator flashShopObject (ShopKind pKind)
		{
				//根据热门购买剩余的数量
				for (int i = now_num; i < pKind.getShopObjectCount(); i ++) {
						ShopObject hot = pKind.getShopObjectByIndex(i);
						GameObject obj = UnityEngine.Object.Instantiate (template_obj) as GameObject;
						obj.SetActive (true);
						// Ten-digit zero padding (7 becomes 0000000007) keeps string order of the
						// names equal to index order.
						obj.name = i.ToString ("D10");
						obj.transform.parent = template_obj.transform.parent;
						obj.transform.position = template_obj.transform.position;
						obj.transform.localScale = template_obj.transform.localScale;
						
						UILabel time_label = obj.transform.Find ("time/time_label").GetComponent<UILabel> ();
						if (hot.m_deadtime > 0) {
								string time_txt = StringDay (hot.m_deadtime);
								time_label.text = time_txt;
						} else {
								time_label.text = Localization.Localize ("hot shop 1");
						}
						
						UILabel name_label = obj.transform.Find ("name").GetComponent<UILabel> ();
						name_label.text = hot.s_color + hot.goodsName;
						UILabel befor_label = obj.transform.Find ("detail/befor_price").GetComponent<UILabel> ();
						// The price is inserted at character 3 of the localized text, so that text
						// needs at least three characters or Insert throws.
						befor_label.text = Localization.Localize ("cost price").Insert (3, hot.m_price.ToString ());
						UILabel underline_label = obj.transform.Find ("detail/underline").GetComponent<UILabel> ();
						underline_label.text = "_";
						// Builds an underline of underscores as wide as the old price. With a
						// label width of 120 and an underscore width of 10, 13 more are appended
						// to the first one, 14 in all.
						float w = befor_label.relativeSize.x * befor_label.transform.localScale.x;
						float underline_w = underline_label.relativeSize.x * underline_label.transform.localScale.x;
						int underscoreCount = (int)(w / underline_w) + 1;
						for (int j = 0; j < underscoreCount; j ++) {
							underline_label.text += "_";
						}
						
						UILabel now_label = obj.transform.Find ("detail/now_price").GetComponent<UILabel> ();
						now_label.text = Localization.Localize ("current price").Insert (3, hot.m_hotprice.ToString ());
						UILabel limitbuy_label = obj.transform.Find ("detail/num").GetComponent<UILabel> ();
						// An m_mount of -1 shows the same localized text as a row without a
						// deadline instead of a number.
						if (hot.m_mount == -1) {
								limitbuy_label.text = Localization.Localize ("limit buy num") + Localization.Localize ("hot shop 1");
						} else {
								limitbuy_label.text = Localization.Localize ("limit buy num") + hot.m_mount.ToString ();
						}
						
						UILabel limit_label = obj.transform.Find ("limit").GetComponent<UILabel> ();
						if (hot.m_limit > 1) {
								limit_label.text = "x" + hot.m_limit.ToString ();
						} else {
								limit_label.text = string.Empty;
						}
						
						GTUIImageButton snap_btn = obj.transform.Find ("snapUp_btn").GetComponent<GTUIImageButton> ();
						// The button name holds the row's index in shop_list, which
						// ClickBuyHotShop reads back with int.Parse, so the name must stay
						// numeric.
						snap_btn.name = shop_list.Count.ToString ("D10");
						UITexture texture = obj.transform.Find ("icon").GetComponent<UITexture> ();
						StartCoroutine (setTexture ("icon/" + hot.m_objecticon, texture));
						label_list.Add (obj);
						shop_list.Add (hot);
				}
				now_num = pKind.getShopObjectCount();
				table.repositionNow = true;
				// Strips UIPanel components found under the table, such as ones copied with the
				// template, after the table has been flagged to reposition.
				UIPanel[] panels = table.gameObject.GetComponentsInChildren<UIPanel> ();
				foreach (UIPanel p in panels) {
						DestroyImmediate(p);
				}
				yield return 0;
		}
		
		void ClickBuyHotShop (GameObject obj)
		{
				shopIndex = int.Parse (obj.name);
				ShopObject hot = shop_list [shopIndex];
				string path = hot.m_objecticon;
				// A stock of -1 or below caps the dialog's selectable count at 99; otherwise the
				// remaining stock is the cap.
				int maxCount = hot.m_mount <= -1 ? 99 : hot.m_mount;
				GTScene scene = FTCharacterManager.GetManager ().GetScene ();
				ZalveFen.GTWindowManager.DialogBoxSelectNum (scene, hot.m_hotprice.ToString (), path, hot.m_limit, maxCount, GTDialog.DialogStyle.OKCancel, ClickOk);
		}

		void ClickOk (GTDialog dialog, GTDialog.Action action, object obj)
		{
				if (action == GTDialog.Action.OK) {
						GM_Buy buy = new GM_Buy ();
						buy.m_roleID = (uint)FTPlayerLocal.roleInfo.m_RoleID;
						ShopObject hot = shop_list [shopIndex];
						GM_SingleBuy sbuy = new GM_SingleBuy ();
						sbuy.id = hot.m_id;
						sbuy.mount = (uint)dialog.selectNumber;
						buy.m_buy.Add (sbuy);

						selectNum = dialog.selectNumber;
						model.notifyfunction ("requestBuyItem", buy);
				}
		}

		void returnResult (List<GM_SingleResult> singler)
		{
				// Only the first result is read; an empty list shows nothing.
				if (singler.Count <= 0) {
						return;	
				}
				GM_SingleResult singleResult = singler [0];
				// The result code picks the localization key, so code 3 shows the text for "shop
				// 3"; only code 0 changes the stock.
				string r_str = "shop " + singleResult.m_result.ToString ();
				PromptMessage.GetInterface ().notifyOneEvent (Vector3.zero, Localization.Localize (r_str));
				if (singleResult.m_result == 0) {
						FindByShopId (singleResult.id);
				}
		}

		void FindByShopId (uint Id)
		{
				for (int i = 0; i < shop_list.Count; i ++) {
						ShopObject tmp = shop_list [i];
						if (tmp.m_id == Id) {
								// Lowers the stock by the amount bought. At zero or below the row
								// is removed; otherwise the count label shows the new amount. Only
								// the first matching item changes.
								tmp.m_mount = tmp.m_mount - selectNum;
								GameObject obj = label_list [i];
								if (tmp.m_mount <= 0) {
										RemoveOneShopObj (Id);
								} else {
										UILabel num_label = obj.transform.Find ("detail/num").GetComponent<UILabel> ();
										num_label.text = tmp.m_mount.ToString ();
								}
								return;
						}
				}
		}

		void RemoveOneShopObj (uint Id)
		{
				for (int i = 0; i < shop_list.Count; i ++) {
						ShopObject tem = shop_list [i];
						if (tem.m_id == Id) {
								GameObject mydestoryshop = label_list [i];
								// Both parallel lists drop the same index before the row object is
								// destroyed, then the table is flagged to lay out again.
								shop_list.RemoveRange (i, 1);
								label_list.RemoveRange (i, 1);
								DestroyImmediate (mydestoryshop);
								table.repositionNow = true;
								return;
						}
				}
		}
		/// <summary>
		/// Loads an icon through the pak file manager into a TextureHolder, waits for that
		/// coroutine, then sets the texture on the UITexture with the Unlit/Transparent Colored
		/// shader.
		/// </summary>
		public IEnumerator setTexture (string texturename, UITexture texture)
		{
				PakFileManager pFileManger = PakFileManager.getInstance ();
				if (pFileManger == null) {
						yield return 0;
				}
				TextureHolder holder = new TextureHolder ();
				yield return StartCoroutine(pFileManger.getTextureFromPak (texturename, holder));
				texture.mainTexture = (Texture)holder.m_Texture;
				texture.shader = Shader.Find ("Unlit/Transparent Colored");
		}
		/// <summary>
		/// Splits a second count into day, hour, minute and second parts with localized unit text
		/// and leaves out any part that is zero. For 90061 this gives 1 day leaving 3661, 1 hour
		/// leaving 61, then 1 minute and 1 second. 3600 gives only the hour part, and 0 gives an
		/// empty string.
		/// </summary>
		string StringDay (int seconds)
		{
				string dayStr = Localization.Localize("buff 0");
				string hourStr = Localization.Localize("buff 1");
				string minStr = Localization.Localize("buff 2");
				string secStr = Localization.Localize("buff 3");
				
				int secOfDay = 86400;
				int day = (seconds - seconds % secOfDay) / secOfDay;
				string dayString = day > 0 ? day.ToString () + dayStr : string.Empty;
				seconds = day > 0 ? seconds - day * 24 * 3600 : seconds;
				
				int secOfHour = 3600;
				int hour = (seconds - seconds % secOfHour) / secOfHour;
				string hourString = hour > 0 ? hour.ToString () + hourStr : string.Empty;
				seconds = hour > 0 ? seconds - hour * secOfHour : seconds;
				
				int mins = (seconds - seconds % 60) / 60;
				string minsString = mins > 0 ? mins.ToString () + minStr : string.Empty;
				seconds = mins > 0 ? seconds - mins * 60 : seconds;
				
				int s = seconds;
				string secsString = s > 0 ? s.ToString () + secStr : string.Empty;
				
				return dayString + hourString + minsString + secsString;
		}
}
