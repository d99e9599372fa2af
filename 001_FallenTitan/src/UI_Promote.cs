/*
 * Drives the equipment promotion screen, where the left list shows the worn items (dress bag) and
 * the right list shows equipment plus one entry per non-equipment consumable type that can be fed
 * to the chosen worn item for exp. Start reads both bags and asks the extras model for any item
 * whose extras it lacks. It builds both lists only after every reply has arrived in
 * GetEquipExtras, or at once when nothing was requested. Choosing a left item sets currentBo, and
 * checked right items are kept as indexes into equipList in selectList; DialogBox turns these into
 * a preview and ClickSurePromote into an upgrade request. UpdateEquipUpResult handles the reply by
 * animating the exp bar through PlayAddExp with the EquipProp state and then rebuilding the right
 * list, while a guide overlay stays up until the first successful upgrade.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PBMessage;
using ZalveFen;
using FallenTitan;

public class UI_Promote : MonoBehaviour {
	private Smithy_Model model = null;
	private List<BagObject> bodyEquipList = null;
	private List<BagObject> equipList = null;
	/// <summary>
	/// Indexes into equipList of the checked right items, without duplicates; CloneRightGoods
	/// clears it on every rebuild because the indexes refer to the rows of the old list.
	/// </summary>
	private List<int> selectList = null;
	/// <summary>
	/// Gmid of the worn item to pre-select when the left list is built; while it is 0,
	/// ReadBodyEquip sets it to the first worn item, but only if the entry at index 0 is non-null.
	/// </summary>
	public long firstGmid = 0;
	private BagObject currentBo = null;
	/// <summary>
	/// Gmids still waiting for an extras reply; GetEquipExtras removes each answered gmid and
	/// builds the lists once this is empty.
	/// </summary>
	private List<long> requestGmidList = null;
	/// <summary>
	/// Fraction of the bar added per animation step in PlayAddExp, set to 0.05 in Start, so a full
	/// bar takes about 20 steps of 0.02 s.
	/// </summary>
	private float moveRate = 0f;
	public Transform drawBtn = null;
	public UIPanel bodyPanel = null;
	public UIPanel bagPanel = null;
	private Transform viewTrans = null;
	private Transform dilaogTrans = null;
	private EquipExtras_Model epModel = null;
	/// <summary>
	/// When true, every change of the left selection reruns SelectAutoChoose for the new item.
	/// </summary>
	private bool autoChoose = false;
	/// <summary>
	/// False while one of the upgrade guides is pending; FindGuide sets it true when none is, and
	/// the first successful upgrade sets it true.
	/// </summary>
	private bool finishGuide = false;
	public bool FinishGuide {
		get { return finishGuide; }
	}
	/// <summary>
	/// The pending guide chosen by FindGuide, reported finished on the first successful upgrade.
	/// </summary>
	private NewGuidelines oneGuide = NewGuidelines.NG_None;
	private Transform guideTrans1 = null;
	private Transform guideTrans2 = null;
	private Transform guideTrans3 = null;
	/// <summary>
	/// Animation state for one upgrade: the level and exp the bar starts from (cur fields), the
	/// level and exp read from SmithyManager after the reply (arrive fields), and the widgets of
	/// the left row being animated. ClickSurePromote fills curLevel and curExp before the request;
	/// UpdateEquipUpResult fills the rest.
	/// </summary>
	private class EquipProp {
		private UI_Promote script;
		public int index = -1;
		public int typeId = 0;
		/// <summary>
		/// True from the upgrade request until the animation ends or the request fails;
		/// SelectLeftItem ignores clicks while it is set.
		/// </summary>
		public bool effectMove = false;
		public int curLevel = 0;
		public long curExp = 0;
		public long upExp = 0;
		public int arriveLevel = 0;
		public long arriveExp = 0;
		public Transform itemTrans = null;
		public UISprite sp = null;
		public UILabel label = null;
		public UILabel levelLabel = null;
		public Transform effectTrans = null;
		private bool levelUp = false;
		/// <summary>
		/// Per-type multiplier on the exp a level needs, from
		/// Smithy_LocalTable.GetReinforceExpRatio.
		/// </summary>
		public float ratio = 0;
		public EquipProp (UI_Promote script) {
			this.script = script;
		}
		/// <summary>
		/// Must run before upExp is computed, since upExp is scaled by ratio.
		/// </summary>
		public void SetTypeid (int typeId) {
			this.typeId = typeId;
			ratio = Smithy_LocalTable.GetReinforceExpRatio (typeId);
		}
		/// <summary>
		/// Advances one level, never past arriveLevel, and recomputes the exp the next level needs
		/// for this type; the levelUp flag makes AddExpFinsh play the level-up effect once at the
		/// end.
		/// </summary>
		public void LevelUp () {
			curLevel++;
			if (curLevel > arriveLevel) {
				curLevel = arriveLevel;
			}
			// For example, a table value of 200 for the next level and a ratio of 1.5 give an
			// upExp of 300.
			upExp = (long)(Smithy_LocalTable.GetUpOneLevelExp (curLevel + 1) * ratio);
			levelUp = true;
		}
		/// <summary>
		/// Ends the animation: it drops the widget references, hides the moving effect and clears
		/// effectMove so the left list accepts clicks again. The up effect plays only if at least
		/// one LevelUp happened.
		/// </summary>
		public void AddExpFinsh () {
			itemTrans = null;
			sp = null;
			label = null;
			levelLabel = null;
			effectMove = false;
			if (effectTrans != null) {
				effectTrans.gameObject.SetActive (false);
				effectTrans = null;
			}
			if (levelUp) {
				script.PlayUpEffect ();
			}
			levelUp = false;
		}
	}
	/// <summary>
	/// Created on the first confirmed upgrade and reused for later ones.
	/// </summary>
	private EquipProp eProperty = null;
	void Start () {
		moveRate = 5 / 100f;
		// Cached for ProfesssionIsSame during auto selection.
		curProfession = Utility.GetProfession ();
		viewTrans = transform.Find ("promote/view");
		dilaogTrans = viewTrans.Find ("dialog");
		FTFunctionClass.ChangeLabeText (dilaogTrans, "horizontal/exp/Label1", " : ".Insert (0, Localization.Localize ("draw exp")));
		FTFunctionClass.ChangeLabeText (dilaogTrans, "horizontal/level/Label1", Localization.Localize ("level"));
		FTFunctionClass.ChangeLabeText (bodyPanel.transform.parent, "Label (inform)", Localization.Localize ("equip promote inform 1"));
		FTFunctionClass.ChangeLabeText (bagPanel.transform.parent, "Label (inform)", Localization.Localize ("equip promote inform 2"));
		// Must follow the viewTrans lookup above, because the guide objects are found under it.
		FindGuide ();
		if (!finishGuide) {
			if (guideTrans1 != null) {
				guideTrans1.gameObject.SetActive (true);
			}
			if (guideTrans3 != null) {
				guideTrans3.gameObject.SetActive (true);
			}
		}

		// The registered names match this class's handlers UpdateEquipUpResult and GetEquipExtras.
		// Registration happens before any request is sent, and OnDestroy removes both.
		model = UI_Smithy_Common.smithyScript.localModel;
		if (model != null) {
			model.RegisterViewObject ("UpdateEquipUpResult", gameObject);
		}
		epModel = (EquipExtras_Model)ModelManager.GetModelManager ().GetModelByName (Model_Type.Model_EquipExtras);
		if (epModel != null) {
			epModel.RegisterViewObject ("GetEquipExtras", gameObject);
		}
		// Both reads queue gmids through AddRequestList, so they must run before
		// SendRequestEquipInfo.
		ReadBodyEquip ();
		ReadBag ();
		// When no extras are missing the lists are built here at once; otherwise building waits
		// until GetEquipExtras has received every reply.
		if (!SendRequestEquipInfo ()) {
			CloneLeftGoods (bodyEquipList);
			CloneRightGoods (equipList);
			viewTrans.gameObject.SetActive (true);
		}
	}
	void OnDestroy () {
		if (model != null) {
			model.UngisterViewObject ("UpdateEquipUpResult", gameObject);
		}
		if (epModel != null) {
			epModel.UngisterViewObject ("GetEquipExtras", gameObject);
		}
	}

	/// <summary>
	/// Refills bodyEquipList from the dress bag in bag order, skipping null entries. Left rows are
	/// cloned with their index in this list as their name, which SelectLeftItem, ClickLeftItem and
	/// UpdateEquipUpResult rely on.
	/// </summary>
	private void ReadBodyEquip () {
		if (bodyEquipList == null) {
			bodyEquipList = new List<BagObject> ();
		}
		bodyEquipList.Clear ();

		Bag curBag = PlayerBagManager.getInstance ().getBagByType (BagType.BT_Dress);
		if (curBag != null) {
			List<BagObject> bagObjects = curBag.BagObjects;
			if (bagObjects != null && bagObjects.Count > 0) {
				for (int i = 0; i < bagObjects.Count; i++) {
					BagObject bo = bagObjects [i];
					if (bo == null) {
						continue;
					}
					if (firstGmid == 0 && i == 0) {
						firstGmid = bo.GMID;
					}
					bodyEquipList.Add (bo);
					AddRequestList (bo.GMID, bo.ObjetType);
				}
			}
		}
	}

	/// <summary>
	/// Refills equipList with every equipment-bag object, followed by consumables whose type is
	/// subkind 87 (see GoodIsEquip). Consumables are added once per type id because their amount is
	/// read from the bag count, not per object. Only equipment-bag items are queued for extras.
	/// </summary>
	private void ReadBag () {
		if (equipList == null) {
			equipList = new List<BagObject> ();
		}
		equipList.Clear ();

		Bag curBag = PlayerBagManager.getInstance ().getBagByType (BagType.BT_Equip);
		if (curBag != null) {
			List<BagObject> bagObjects = curBag.BagObjects;
			if (bagObjects != null && bagObjects.Count > 0) {
				for (int i = 0; i < bagObjects.Count; i++) {
					BagObject bo = bagObjects [i];
					if (bo == null) {
						continue;
					}
					equipList.Add (bo);
					AddRequestList (bo.GMID, bo.ObjetType);
				}
			}
		}

		curBag = PlayerBagManager.getInstance ().getBagByType (BagType.BT_Consumable);
		if (curBag != null) {
			List<BagObject> bagObjects = curBag.BagObjects;
			if (bagObjects != null && bagObjects.Count > 0) {
				List<uint> typeIdList = new List<uint> ();
				for (int i = 0; i < bagObjects.Count; i++) {
					BagObject bo = bagObjects [i];
					if (bo == null) {
						continue;
					}
					Type_Object tObject = Local_Type_Object.getInstance ().GetObj (bo.ObjetType);
					if (tObject == null || GoodIsEquip (tObject)) {
						continue;
					}
					// Without this, a second stack of the same type would be listed and counted
					// twice.
					if (!typeIdList.Contains (bo.ObjetType)) {
						typeIdList.Add (bo.ObjetType);
						equipList.Add (bo);
					}
				}
			}
		}
	}

	/// <summary>
	/// Queues a gmid for an extras request only when the extras model does not already hold it, and
	/// never twice.
	/// </summary>
	void AddRequestList (long gmid, uint typeId) {
		if (!epModel.FindEquipByGmid (gmid)) {
			if (requestGmidList == null) {
				requestGmidList = new List<long> ();
			}
			if (!requestGmidList.Contains (gmid)) {
				requestGmidList.Add (gmid);
			}
		}
	}

	/// <summary>
	/// Sends one request per queued gmid and shows the wait indicator under the key send, which
	/// GetEquipExtras stops once all replies are in. Returns whether anything was sent.
	/// </summary>
	bool SendRequestEquipInfo () {
		if (requestGmidList != null && requestGmidList.Count > 0) {
			for (int i = 0; i < requestGmidList.Count; i++) {
				long gmid = requestGmidList [i];
				object[] args = {
					FallenTitan.FTPlayerLocal.roleInfo.m_RoleID,
					gmid,
					0
				};
				Wait.showLoad ("send");
				epModel.notifyfunction ("RequestEquipExtras", args);
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Reply handler registered in Start; only the reply that empties requestGmidList builds both
	/// lists.
	/// </summary>
	void GetEquipExtras (GM_ExDressableData pdata) {
		if (requestGmidList.Contains (pdata.gmid)) {
			requestGmidList.Remove (pdata.gmid);
		}
		if (requestGmidList.Count == 0) {
			Wait.stopWait ("send");
			viewTrans.gameObject.SetActive (true);
			CloneLeftGoods (bodyEquipList);
			CloneRightGoods (equipList);
		}
	}

	/// <summary>
	/// Rebuilds the left list. It clears earlier clones, then clones the item template once per
	/// worn item, 110 units apart, and fills in the icon, colour frame, name, level text and exp
	/// bar. The row whose gmid is firstGmid is pre-selected.
	/// </summary>
	void CloneLeftGoods (List<BagObject> list) {
		if (bodyPanel == null) {
			return;
		}
		Transform offsetTrans = bodyPanel.transform.Find ("offset");
		if (offsetTrans != null) {
			// Only active children are destroyed; inactive ones stay. Destroy is deferred to the
			// end of the frame, so childCount does not change during this loop.
			for (int i = 0; i < offsetTrans.childCount; i++) {
				Transform childTrans = offsetTrans.GetChild (i);
				if (childTrans != null && childTrans.gameObject.activeSelf) {
					GameObject.Destroy (childTrans.gameObject);
				}
			}
			if (list == null || list.Count == 0) {
				ShowNoEquipText (true);
				return;
			}
			ShowNoEquipText (false);
			Transform itemTrans = offsetTrans.Find ("item");
			for (int i = 0; i < list.Count; i++) {
				Transform trans = MathOperation.Clone (itemTrans, i.ToString ()).transform;
				// Row i sits 110 units below the template, e.g. index 3 at -330.
				trans.localPosition -= 110 * i * Vector3.up;
				Type_Object tObject = Local_Type_Object.getInstance ().GetObj (list [i].ObjetType);
				Transform gridTexture = trans.Find ("grid/Texture");
				if (gridTexture != null) {
					UITexture tex = gridTexture.GetComponent<UITexture> ();
					UI_Smithy_Common.SetTexture (tObject, tex);
				}
				if (tObject != null) {
					Transform kuangSprite = trans.Find ("grid/Sprite (kuang)");
					if (kuangSprite != null) {
						UISprite kuang = kuangSprite.GetComponent<UISprite> ();
						if (kuang != null) {
							// The frame sprite is picked by colour, e.g. colour 2 gives kuang-2.
							kuang.spriteName = string.Join (string.Empty, new string[]{
								"kuang-",
								tObject.m_color.ToString ()
							});
							kuang.MakePixelPerfect ();
							kuang.enabled = true;
						}
					}

					string colorStr = Utility.GetEquipColor(tObject);
					string goodsName = tObject.m_name.Insert (0, colorStr);
					FTFunctionClass.ChangeLabeText (trans, "grid/Label1", goodsName);
				}
				EquipInfo einfo = SmithyManager.GetInstance ().GetEquipInfo (list [i].GMID);
				int curLevel = (einfo == null ? 0 : einfo.level);
				FTFunctionClass.ChangeLabeText (trans, "grid/Label2", GetEquipLevelStr (curLevel));
				// The bar target is the table exp for the next level scaled by the type's ratio,
				// the same formula that EquipProp uses.
				float ratio = Smithy_LocalTable.GetReinforceExpRatio ((int)list [i].ObjetType);
				long upExp = (long)(Smithy_LocalTable.GetUpOneLevelExp (curLevel + 1) * ratio);
				long curExp = (einfo == null ? 0 : einfo.currentExp);
				UISprite sp = trans.Find ("exp/Foreground").GetComponent<UISprite> ();
				UILabel label = trans.Find ("exp/Label").GetComponent<UILabel> ();
				SetExp (sp, label, curExp, upExp);

				// Checking the box and calling SelectLeftItem directly sets currentBo and the
				// button state without a click.
				if (firstGmid == list [i].GMID) {
					Transform checkbox = trans.Find ("Checkbox");
					if (checkbox != null) {
						UICheckbox check = checkbox.GetComponent<UICheckbox> ();
						if (check != null) {
							check.isChecked = true;
						}
						SelectLeftItem (checkbox.gameObject);
					}
					UIDraggablePanel dp = bodyPanel.transform.transform.GetComponent<UIDraggablePanel> ();
					// Scrolls the selected row into view when it lies past the first three rows;
					// e.g. index 5 scrolls 110*3 = 330 units.
					if (dp != null && i > 2) {
						dp.MoveRelative (110 * (i - 2) * Vector3.up);
					}
				}
			}
		}
	}

	/// <summary>
	/// Formats the equip level over the role level, e.g. 12/30.
	/// </summary>
	private string GetEquipLevelStr (int curLevel) {
		return string.Join ("/", new string[]{
			curLevel.ToString (),
			FallenTitan.FTPlayerLocal.roleInfo.m_Level.ToString ()
		});
	}

	/// <summary>
	/// Total exp the worn item holds: the table value for its current level and type, used
	/// throughout this class as that level's exp total, plus the exp inside the level. Returns 0
	/// for null; with no EquipInfo it counts as level 0 with 0 exp.
	/// </summary>
	private long GetLeftEquipTotalExp (BagObject bo) {
		if (bo == null) {
			return 0;
		}
		EquipInfo einfo = SmithyManager.GetInstance ().GetEquipInfo (bo.GMID);
		int curLevel = (einfo == null ? 0 : einfo.level);
		long curExp = (einfo == null ? 0 : einfo.currentExp);
		return Smithy_LocalTable.GetEquipArriveLevel (curLevel, (int)bo.ObjetType) + curExp;
	}

	/// <summary>
	/// Exp an item gives when fed: the type's base exp plus, for non-consumables, the item's own
	/// held exp times the draw rate. E.g. base 100, held 500 and a rate of 0.5 give 350.
	/// Consumables give base exp per unit, so callers multiply by the stack count.
	/// </summary>
	private long GetGoodsTotalExp (BagObject bo) {
		if (bo == null) {
			return 0;
		}
		long totalExp = Smithy_LocalTable.GetObjectExp ((int)bo.ObjetType);
		if (bo.CurBagType != BagType.BT_Consumable) {
			EquipInfo einfo = SmithyManager.GetInstance ().GetEquipInfo (bo.GMID);
			int curLevel = (einfo == null ? 0 : einfo.level);
			long curExp = (einfo == null ? 0 : einfo.currentExp);
			totalExp += (long)((Smithy_LocalTable.GetEquipArriveLevel (curLevel, (int)bo.ObjetType) + curExp) * Smithy_LocalTable.GetDrawRate ());
		}
		return totalExp;
	}

	private void SetExp (UISprite sprite, UILabel label, long curExp, long upExp) {
		// Fill ratio of held to needed exp, e.g. 150 of 300 gives 0.5; the sprite overload caps it
		// at 1, while the label still shows the raw numbers.
		float rate = (curExp * 1.0f) / upExp;
		SetExp (sprite, rate);
		SetExp (label, curExp, upExp);
	}

	private void SetExp (UILabel label, long curExp, long upExp) {
		if (label != null) {
			label.text = string.Join ("/", new string[]{
				curExp.ToString (),
				upExp.ToString ()
			});
		}
	}

	private void SetExp (UISprite sprite, float rate) {
		if (rate > 1) {
			rate = 1;
		}
		if (sprite != null) {
			sprite.fillAmount = rate;
		}
	}

	/// <summary>
	/// Rebuilds the right list, clearing selectList first. Consumables show their total bag count.
	/// Equipment shows its score difference against the worn item of the same type: green with an
	/// upright arrow when higher, red with the arrow turned 180 degrees and lowered when lower.
	/// </summary>
	void CloneRightGoods (List<BagObject> list) {
		if (selectList != null) {
			selectList.Clear ();
		}
		if (bagPanel == null) {
			return;
		}
		Transform offsetTrans = bagPanel.transform.Find ("offset");
		if (offsetTrans != null) {
			for (int i = 0; i < offsetTrans.childCount; i++) {
				Transform childTrans = offsetTrans.GetChild (i);
				if (childTrans != null && childTrans.gameObject.activeSelf) {
					GameObject.Destroy (childTrans.gameObject);
				}
			}
			if (list == null || list.Count == 0) {
				ShowNoGoodsText (true);
				return;
			}
			ShowNoGoodsText (false);
			Transform itemTrans = offsetTrans.Find ("item");
			PlayerBagManager pbMgr = PlayerBagManager.getInstance ();
			Equip_Extra_Info eei = Equip_Extra_Info.getinstance ();
			for (int i = 0; i < list.Count; i++) {
				BagObject bag = list [i];
				Transform trans = MathOperation.Clone (itemTrans, i.ToString ()).transform;
				trans.localPosition -= 110 * i * Vector3.up;
				SmithyItem si = trans.gameObject.AddComponent<SmithyItem> ();
				si.Init (bag);
				if (bag.CurBagType == BagType.BT_Consumable) {
					uint num = PlayerBagManager.getInstance ().GetCountByIdAndBagType (bag.ObjetType, bag.CurBagType);
					si.SetGoodsNum (num);
				} else {
					int score = eei.GetScoreByGmid (bag.GMID);
					BagObject old = pbMgr.GetDressEquip (bag.ObjetType);
					if (old != null) {
						score -= eei.GetScoreByGmid (old.GMID);
					}
					// An equal score leaves the fight value hidden; the row and its SmithyItem
					// stay in the list.
					if (score == 0) {
						continue;
					}
					Transform fightTrans = trans.Find ("grid/fightValue");
					UILabel label = fightTrans.Find ("Label").GetComponent<UILabel> ();
					Transform arrowTrans = fightTrans.Find ("Sprite (arrow2)");
					UISprite arrow = arrowTrans.GetComponent<UISprite> ();
					if (score < 0) {
						// A negative difference is shown without its sign; the colour and arrow
						// carry it.
						label.text = (-score).ToString ();
						label.color = Color.red;
						arrowTrans.localPosition = 3 * Vector3.down;
						arrowTrans.localEulerAngles = 180 * Vector3.forward;
						arrow.color = Color.red;
					} else {
						label.text = score.ToString ();
						label.color = Color.green;
						arrowTrans.localPosition = Vector3.down;
						arrowTrans.localEulerAngles = Vector3.zero;
						arrow.color = Color.green;
					}
					fightTrans.gameObject.SetActive (true);
				}
			}
		}
		// Reached after building the rows or when no offset child exists; the empty-list path
		// returns before this.
		UIDraggablePanel bp = bagPanel.transform.transform.GetComponent<UIDraggablePanel> ();
		if (bp != null) {
			bp.ResetPosition ();
		}
	}

	/// <summary>
	/// Turning auto selection off only clears the flag and keeps the current checks. Turning it on
	/// walks equipList in order, checks items until the chosen worn item would reach the role's
	/// level, and unchecks everything else.
	/// </summary>
	private void SelectAutoChoose (bool enabel) {
		autoChoose = enabel;
		if (enabel) {
			ChooseEquipGuideFade ();
			if (currentBo == null || equipList == null || equipList.Count == 0) {
				return;
			}
			// Exp total the worn item needs to reach the role's level, the cap that DialogBox also
			// applies.
			long currentSum = Smithy_LocalTable.GetEquipArriveLevel (FallenTitan.FTPlayerLocal.roleInfo.m_Level, (int)currentBo.ObjetType);
			long curExp = GetLeftEquipTotalExp (currentBo);
			// The item already holds enough, so every right row is unchecked and nothing is fed.
			if (curExp >= currentSum) {
				for (int i = 0; i < equipList.Count; i++) {
					Transform trans = bagPanel.transform.Find (i.ToString ().Insert (0, "offset/"));
					if (trans != null) {
						SmithyItem item = trans.GetComponent<SmithyItem> ();
						SelectSmithyItem (item, false);
					}
				}
				return;
			}

			PlayerBagManager pbMgr = PlayerBagManager.getInstance ();
			Equip_Extra_Info eei = Equip_Extra_Info.getinstance ();
			// Stays true until the gathered exp reaches currentSum; after that all remaining rows
			// are unchecked.
			bool found = true;
			for (int i = 0; i < equipList.Count; i++) {
				BagObject bag = equipList [i];
				SmithyItem item = null;
				Transform trans = bagPanel.transform.Find (i.ToString ().Insert (0, "offset/"));
				if (trans != null) {
					item = trans.GetComponent<SmithyItem> ();
				}
				Type_Object tObject = Local_Type_Object.getInstance ().GetObj (bag.ObjetType);
				// Equipment of the player's profession, or of profession -1, is skipped when
				// nothing of that type is worn, when it outscores the worn item, or when its
				// colour is above 2. Equipment of other professions is skipped only when its
				// colour is above 3.
				if (GoodIsEquip (tObject)) {
					int profession = Smithy_LocalTable.GetProfession (bag.ObjetType);
					bool isSame = ProfesssionIsSame (profession);
					if (isSame) {
						BagObject old = pbMgr.GetDressEquip (bag.ObjetType);
						if (old == null) {
							SelectSmithyItem (item, false);
							continue;
						}
						int score = eei.GetScoreByGmid (bag.GMID);
						int curScore = eei.GetScoreByGmid (old.GMID);
						if (score > curScore) {
							SelectSmithyItem (item, false);
							continue;
						}
						if (tObject.m_color > 2) {
							SelectSmithyItem (item, false);
							continue;
						}
					} else {
						if (tObject.m_color > 3) {
							SelectSmithyItem (item, false);
							continue;
						}
					}
					if (found) {
						curExp += GetGoodsTotalExp (bag);
						// The item that crosses the target is still checked, so the sum can
						// overshoot.
						if (curExp >= currentSum) {
							found = false;
						}
						SelectSmithyItem (item, true);
					} else {
						SelectSmithyItem (item, false);
					}
				} else {
					if (found) {
						long goodsExp = GetGoodsTotalExp (bag);
						uint num = PlayerBagManager.getInstance ().GetCountByIdAndBagType (bag.ObjetType, BagType.BT_Consumable);
						// Units of this consumable needed to cover the rest, rounded up. E.g.
						// target 1000, held 400 and 150 exp each give a needNum of 4: with 3 in
						// the bag, found stays true and curExp becomes 850; with 5, curExp becomes
						// 1000 and the search ends. The row is checked either way, and DialogBox
						// counts the whole stack.
						int needNum = Mathf.CeilToInt ((currentSum - curExp) * 1f / goodsExp);
						if (needNum <= num) {
							found = false;
						}
						curExp += Math.Min ((long)needNum, (long)num) * goodsExp;
						SelectSmithyItem (item, true);
					} else {
						SelectSmithyItem (item, false);
					}
				}
			}
		}
	}

	/// <summary>
	/// Checks, in order, that worn items exist, that one is chosen, that the right list is not
	/// empty and that something is checked. An empty right list offers a dialog whose answer goes
	/// to BuyEngineStone. Only when all checks pass does it open the preview.
	/// </summary>
	private void ClickDraw (GameObject go) {
		if (bodyEquipList == null || bodyEquipList.Count == 0) {
			PromptMessage.GetInterface ().notifyOneEvent (Vector2.zero, Localization.Localize ("equip promote inform 1"));
			return;
		}
		if (currentBo == null) {
			PromptMessage.GetInterface ().notifyOneEvent (Vector3.zero, Localization.Localize ("please choose equip"));
			return;
		}
		if (equipList == null || equipList.Count == 0) {
			GTScene gs = GTSceneManager.GetManager ().GetCurrentScene ();
			GTWindowManager.DialogBox (gs, Localization.Localize ("go to fb get engine stone"), GTDialog.DialogStyle.OKCancel, BuyEngineStone);
			return;
		}
		if (selectList == null || selectList.Count == 0) {
			PromptMessage.GetInterface ().notifyOneEvent (Vector3.zero, Localization.Localize ("please choose equip"));
			return;
		}
		DialogBox ();
	}

	/// <summary>
	/// Builds the confirmation preview: the total exp fed, the level the worn item would reach,
	/// and, when the level changes, one row per property with its current and next value. The
	/// dialog background and bottom part are resized to fit the rows.
	/// </summary>
	private void DialogBox () {
		if (guideTrans1 != null) {
			guideTrans1.gameObject.SetActive (false);
		}
		if (guideTrans2 != null) {
			guideTrans2.gameObject.SetActive (false);
		}
		long totalExp = 0;
		// A checked consumable feeds its whole stack, so its unit exp is multiplied by the bag
		// count.
		foreach (int index in selectList) {
			BagObject bag = equipList [index];
			if (bag.CurBagType == BagType.BT_Consumable) {
				totalExp += GetGoodsTotalExp (bag) * PlayerBagManager.getInstance ().GetCountByIdAndBagType (bag.ObjetType, BagType.BT_Consumable);
			} else {
				totalExp += GetGoodsTotalExp (bag);
			}
		}
		EquipInfo einfo = SmithyManager.GetInstance ().GetEquipInfo (currentBo.GMID);
		int curLevel = (einfo == null ? 0 : einfo.level);
		int arriveLevel = curLevel;
		// The ref overload raises arriveLevel from the current level, using the item's total exp
		// after feeding.
		Smithy_LocalTable.GetEquipArriveLevel (totalExp + GetLeftEquipTotalExp (currentBo), (int)currentBo.ObjetType, ref arriveLevel);
		// Caps the level at the role level and cuts the shown exp to what reaching that cap takes;
		// e.g. a cap total of 5000 with 4200 held shows 800 even if 1500 is fed.
		if (arriveLevel > FallenTitan.FTPlayerLocal.roleInfo.m_Level) {
			arriveLevel = FallenTitan.FTPlayerLocal.roleInfo.m_Level;
			long totalLevelExp = Smithy_LocalTable.GetEquipArriveLevel (arriveLevel, (int)currentBo.ObjetType);
			long equipTotalExp = GetLeftEquipTotalExp (currentBo);
			totalExp = totalLevelExp - equipTotalExp;
		}
		if (einfo != null) {
			// nLevel is set on the stored EquipInfo before GetEquipProp receives it below; a new
			// EquipInfo built when none exists gets the same fields.
			einfo.nLevel = arriveLevel;
		}
		Transform hTrans = dilaogTrans.Find ("horizontal");
		FTFunctionClass.ChangeLabeText (hTrans, "exp/Label2", totalExp.ToString ());
		Transform propTrans = dilaogTrans.Find ("prop");
		MathOperation.DestroySonObject (propTrans);
		// Base background height and bottom offset when the level does not change; each extra row
		// adds 32. E.g. three property rows give multi 4 and addY 128, which puts the bottom at
		// -64 and makes the height 370.
		float dy = 242f;
		float ddy = 64;
		Transform bottomTrans = dilaogTrans.Find ("bottom");
		Transform bgTrans = dilaogTrans.Find ("Sprite (bk)");
		Transform levelTrans = hTrans.Find ("level");
		if (arriveLevel == curLevel) {
			levelTrans.gameObject.SetActive (false);
			bottomTrans.localPosition = ddy * Vector3.up;
			bgTrans.localScale = new Vector3 (bgTrans.localScale.x, dy, 1f);
			dilaogTrans.gameObject.SetActive (true);
		} else {
			UILabel curLevelLabel = FTFunctionClass.ChangeLabeText (levelTrans, "Label2", curLevel.ToString ());
			Transform changeTrans = levelTrans.Find ("change");
			if (changeTrans != null) {
				// Shifts the arrow and the new level 20 units right for each extra digit of the
				// current level, e.g. level 12 shifts them 20.
				changeTrans.localPosition = (curLevel.ToString ().Length - 1) * 20 * Vector3.right;
				FTFunctionClass.ChangeLabeText (changeTrans, "Label3", arriveLevel.ToString ());
			}
			levelTrans.gameObject.SetActive (true);

			// Counts the level row plus one per property row, for the height computation below.
			int multi = 1;
			UILabel label1 = levelTrans.Find ("Label1").GetComponent<UILabel> ();
			float addWidth = (Utility.ComputeLabelSize (label1).x + Utility.ComputeLabelSize (curLevelLabel).x);
			if (propTrans != null) {
				if (einfo == null) {
					einfo = new EquipInfo ();
					einfo.level = curLevel;
					einfo.nLevel = arriveLevel;
					einfo.typeId = (int)currentBo.ObjetType;
				}
				Smithy_LocalTable.GetEquipProp (einfo);
				Transform itemTrans = dilaogTrans.Find ("item");
				if (einfo.epList != null) {
					multi += einfo.epList.Count;
					for (int i = 0; i < einfo.epList.Count; i++) {
						Transform trans = MathOperation.Clone (itemTrans, propTrans).transform;
						// Property rows are 34 units apart.
						trans.localPosition -= (34 * i) * Vector3.up;
						EquipProperty ep = einfo.epList [i];
						if (ep == null) {
							continue;
						}
						UILabel label = FTFunctionClass.ChangeLabeText (trans, "Label1", " : ".Insert (0, ep.property));
						Transform label2Trans = trans.Find ("Label2");
						Vector3 v = label2Trans.localPosition;
						// Places the current value right after the measured name text.
						v.x = label.transform.localPosition.x + Utility.ComputeLabelSize (label).x;
						label2Trans.localPosition = v;
						UILabel itemCurLabel = label2Trans.GetComponent<UILabel> ();
						if (itemCurLabel != null) {
							itemCurLabel.text = ep.curValue.ToString ();
						}
						Transform changeTrans1 = trans.Find ("change");
						// Lines up each row's change arrow with the level row's by subtracting the
						// level row's text width from this row's.
						changeTrans1.localPosition = (Utility.ComputeLabelSize (label).x + Utility.ComputeLabelSize (itemCurLabel).x - addWidth) * Vector3.right;
						FTFunctionClass.ChangeLabeText (changeTrans1, "Label3", ep.nextValue.ToString ());
					}
				}
			}
			float addY = multi * 32;
			bottomTrans.localPosition = (ddy - addY) * Vector3.up;
			bgTrans.localScale = new Vector3 (bgTrans.localScale.x, dy + addY, 1f);
			dilaogTrans.gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Swaps both button sprites and switches the collider, so a disabled button ignores clicks.
	/// </summary>
	public void DarkBtn (bool enable) {
		if (drawBtn != null) {
			UISprite background = drawBtn.Find ("Background").GetComponent<UISprite> ();
			UISprite label = drawBtn.Find ("Sprite").GetComponent<UISprite> ();
			if (background != null && label != null) {
				if (enable) {
					background.spriteName = "3_0002_-----506------3";
					label.spriteName = "draw";
				} else {
					background.spriteName = "3_0002_-----506------54";
					label.spriteName = "draw2";
				}
			}
			background.MakePixelPerfect ();
			label.MakePixelPerfect ();
			BoxCollider bc = drawBtn.GetComponent<BoxCollider> ();
			if (bc != null) {
				bc.enabled = enable;
			}
		}
	}

	private void ShowNoEquipText (bool enable) {
		if (bodyPanel == null) {
			return;
		}
		Transform noTrans = bodyPanel.transform.parent.Find ("Label (inform)");
		if (noTrans != null) {
			noTrans.gameObject.SetActive (enable);
		}
	}

	private void ShowNoGoodsText (bool enable) {
		if (bagPanel == null) {
			return;
		}
		Transform noTrans = bagPanel.transform.parent.Find ("Label (inform)");
		if (noTrans != null) {
			noTrans.gameObject.SetActive (enable);
		}
	}

	/// <summary>
	/// Handles a left checkbox; the name of the row above the checkbox is its index into
	/// bodyEquipList. Clicks are ignored during the upgrade animation, so currentBo cannot change
	/// midway.
	/// </summary>
	private void SelectLeftItem (GameObject go) {
		if (go == null) {
			return;
		}
		if (eProperty != null && eProperty.effectMove) {
			return;
		}
		int index;
		if (!int.TryParse (go.transform.parent.name, out index)) {
			return;
		}
		currentBo = bodyEquipList [index];
		// The button is active only while the equip level is below the role level.
		DarkBtn (CompareLevel (currentBo));
		if (autoChoose) {
			SelectAutoChoose (true);
		}
	}

	private bool CompareLevel (BagObject bo) {
		if (bo == null) {
			return false;
		}
		int level = SmithyManager.GetInstance ().GetEquipLevel (bo.GMID);
		if (level < FallenTitan.FTPlayerLocal.roleInfo.m_Level) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Opens the item dialog; here the row index is two levels above the clicked object.
	/// </summary>
	private void ClickLeftItem (GameObject go) {
		if (go == null) {
			return;
		}
		int index;
		if (!int.TryParse (go.transform.parent.parent.name, out index)) {
			return;
		}
		BagObject bag = bodyEquipList [index];
		UtilityDialogFactory.ShowGoodsDialog (bag.GMID, null);
	}

	/// <summary>
	/// Toggles the SmithyItem that the clicked object belongs to.
	/// </summary>
	private void SelectRightItem (GameObject go) {
		if (go == null) {
			return;
		}
		SmithyItem item = NGUITools.FindInParents<SmithyItem> (go);
		if (item == null) {
			return;
		}
		SelectSmithyItem (item, !item.isChecked);
	}

	/// <summary>
	/// Sets the check and keeps selectList in step, using the item object's name as its index in
	/// equipList. Checking also hides the first guide.
	/// </summary>
	private void SelectSmithyItem (SmithyItem item, bool select) {
		if (item == null) {
			return;
		}
		item.isChecked = select;
		int index;
		if (!int.TryParse (item.gameObject.name, out index)) {
			return;
		}
		if (item.isChecked) {
			SelectRightItem (index);
			ChooseEquipGuideFade ();
		} else {
			UnSelectRightItem (index);
		}
	}

	private void ClickRightItem (GameObject go) {
		if (go == null) {
			return;
		}
		int index;
		if (!int.TryParse (go.transform.parent.name, out index)) {
			return;
		}
		BagObject bag = equipList [index];
		UtilityDialogFactory.ShowGoodsDialog (bag.GMID, null);
	}

	private void SelectRightItem (int index) {
		if (selectList == null) {
			selectList = new List<int> ();
		}
		if (!selectList.Contains (index)) {
			selectList.Add (index);
		}
	}

	private void UnSelectRightItem (int index) {
		if (selectList != null && selectList.Contains (index)) {
			selectList.Remove (index);
		}
	}

	/// <summary>
	/// Closes the preview; during the guide it shows the second guide again, since DialogBox hid
	/// it.
	/// </summary>
	private void ClickCanclePromote (GameObject go) {
		dilaogTrans.gameObject.SetActive (false);
		if (!finishGuide && guideTrans2 != null) {
			guideTrans2.gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Sends the upgrade. Checked items of subkind 87 go into ticket as type ids; all others,
	/// unknown types included, go into equip as gmids. The worn item's level and exp from before
	/// the upgrade are stored first so the animation starts from them. effectMove blocks left
	/// selection, and the button stays disabled until the reply.
	/// </summary>
	private void ClickSurePromote (GameObject go) {
		dilaogTrans.gameObject.SetActive (false);
		GM_EquipUpgrade gmUpgrade = new GM_EquipUpgrade ();
		gmUpgrade.gmid = currentBo.GMID;
		for (int i = 0; i < selectList.Count; i++) {
			BagObject bag = equipList [selectList [i]];
			Type_Object tObject = Local_Type_Object.getInstance ().GetObj (bag.ObjetType);
			if (tObject == null || tObject.m_subkind != 87) {
				gmUpgrade.equip.Add (bag.GMID);
			} else {
				gmUpgrade.ticket.Add ((int)bag.ObjetType);
			}
		}
		EquipInfo einfo = SmithyManager.GetInstance ().GetEquipInfo (currentBo.GMID);
		if (eProperty == null) {
			eProperty = new EquipProp (this);
		}
		if (einfo == null) {
			eProperty.curLevel = 0;
			eProperty.curExp = 0;
		} else {
			eProperty.curLevel = einfo.level;
			eProperty.curExp = einfo.currentExp;
		}
		eProperty.effectMove = true;
		UI_Smithy_Common.smithyScript.localModel.notifyfunction ("RequestUpEquip", gmUpgrade);
		DarkBtn (false);
	}

	/// <summary>
	/// True for any known type whose subkind is not 87; null gives false.
	/// </summary>
	bool GoodIsEquip (Type_Object to) {
		if (to == null) {
			return false;
		}
		if (to.m_subkind != 87) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Upgrade reply handler, where result 0 counts as success. It ends the guide once, finds the
	/// upgraded row, reads the new level and exp into eProperty, places the effect at the bar's
	/// current fill end and starts the animation. It then rereads the bag and rebuilds the right
	/// list, since fed items are gone. Other results play another sound and restore the button and
	/// the left selection.
	/// </summary>
	private void UpdateEquipUpResult (GM_EquipUpgradeReturn pdata) {
		if (pdata == null) {
			return;
		}
		if (pdata.result == 0) {
			if (!finishGuide) {
				finishGuide = true;
				if (guideTrans2 != null) {
					GameObject.Destroy (guideTrans2.gameObject);
				}
				if (guideTrans3 != null) {
					GameObject.Destroy (guideTrans3.gameObject);
				}
				NewGuidanceManage.GetInterface ().nofityFinishGuide (oneGuide);
				ClientEvent.singleton ().sendEvent (EventId.HiddenHalleGuide, new UnlockSystemType (27));
			}
			GM_EquipUpgradeItem gmItem = pdata.iteminfo;
			int index = 0;
			// Row index of the upgraded item; when the gmid is not in the list, the index equals
			// the list count and no row is found.
			foreach (BagObject bag in bodyEquipList) {
				if (bag.GMID == gmItem.gmid) {
					break;
				}
				++index;
			}
			EquipInfo einfo = SmithyManager.GetInstance ().GetEquipInfo (gmItem.gmid);
			eProperty.index = index;
			eProperty.arriveLevel = einfo.level;
			eProperty.arriveExp = einfo.currentExp;
			eProperty.SetTypeid (einfo.typeId);
			// Uses curLevel from before the upgrade, so the first bar steps fill toward the old
			// level's target.
			eProperty.upExp = (long)(Smithy_LocalTable.GetUpOneLevelExp (eProperty.curLevel + 1) * eProperty.ratio);
			eProperty.itemTrans = bodyPanel.transform.Find (index.ToString ().Insert (0, "offset/"));
			if (eProperty.itemTrans != null) {
				eProperty.sp = eProperty.itemTrans.Find ("exp/Foreground").GetComponent<UISprite> ();
				eProperty.label = eProperty.itemTrans.Find ("exp/Label").GetComponent<UILabel> ();
				eProperty.levelLabel = eProperty.itemTrans.Find ("grid/Label2").GetComponent<UILabel> ();
				eProperty.effectTrans = eProperty.itemTrans.Find ("effect");
				if (eProperty.effectTrans != null) {
					eProperty.effectTrans.localPosition = eProperty.sp.transform.localScale.x * eProperty.sp.fillAmount * Vector3.right;
					eProperty.effectTrans.gameObject.SetActive (true);
				}
			}
			FTSceneManager.GetManager ().StartCoroutine (AudioManager.singleton ().playEff ("uieffect/10014.mp3", 1f));
			PlayAddExp ();
			// Rebuilding the right list also clears selectList.
			ReadBag ();
			CloneRightGoods (equipList);
		} else {
			FTSceneManager.GetManager ().StartCoroutine (AudioManager.singleton ().playEff ("uieffect/10015.mp3", 1f));
			if (eProperty != null) {
				eProperty.effectMove = false;
			}
			DarkBtn (CompareLevel (currentBo));
		}
	}

	/// <summary>
	/// Runs one animation step every 0.02 s through Invoke until done. Below arriveLevel the bar
	/// grows by moveRate and wraps to 0 with a LevelUp each time it passes 1. At arriveLevel,
	/// curExp grows by 5% of arriveExp, rounded up, and stops at arriveExp; e.g. an arriveExp of
	/// 300 grows by 15 per step. Each finishing path calls AddExpFinsh and restores the button.
	/// </summary>
	void PlayAddExp () {
		// A curLevel above arriveLevel ends the animation at once.
		if (eProperty.curLevel > eProperty.arriveLevel) {
			eProperty.AddExpFinsh ();
			DarkBtn (CompareLevel (currentBo));
			return;
		} else if (eProperty.curLevel < eProperty.arriveLevel) {
			float v = eProperty.sp.fillAmount + moveRate;
			if (v > 1f) {
				v = 0f;
				eProperty.LevelUp ();
				eProperty.levelLabel.text = GetEquipLevelStr (eProperty.curLevel);
			}
			// The effect moves along a 276-unit track in proportion to the fill.
			eProperty.curExp = (long)(eProperty.upExp * v);
			eProperty.effectTrans.localPosition = 276 * v * Vector3.right;
			SetExp (eProperty.sp, v);
			SetExp (eProperty.label, eProperty.curExp, eProperty.upExp);
		} else {
			eProperty.curExp += Mathf.CeilToInt (eProperty.arriveExp * moveRate);
			if (eProperty.curExp > eProperty.arriveExp) {
				eProperty.curExp = eProperty.arriveExp;
			}
			float v = (eProperty.curExp * 1f) / eProperty.upExp;
			eProperty.effectTrans.localPosition = 276 * v * Vector3.right;
			SetExp (eProperty.sp, v);
			SetExp (eProperty.label, eProperty.curExp, eProperty.upExp);
			if (eProperty.curExp >= eProperty.arriveExp) {
				eProperty.AddExpFinsh ();
				DarkBtn (CompareLevel (currentBo));
				return;
			}
		}
		Invoke ("PlayAddExp", 0.02f);
	}

	/// <summary>
	/// Plays the level-up sound and clones the Quality_up effect under the view.
	/// </summary>
	public void PlayUpEffect () {
		FTSceneManager.GetManager ().StartCoroutine (AudioManager.singleton ().playEff ("uieffect/10071.mp3", 1f));
		
		if (viewTrans == null) {
			return;
		}
		Transform effectTrans = viewTrans.Find ("Quality_up");
		if (effectTrans != null) {
			MathOperation.Clone (effectTrans, "effect1");
		}
	}

	/// <summary>
	/// Fades the dialog in or out with its TweenAlpha; a fade out hides the object only when the
	/// tween ends, through DialogNoVisible.
	/// </summary>
	private void DialogEnabel (bool enable) {
		if (dilaogTrans == null) {
			return;
		}
		TweenAlpha ta = dilaogTrans.GetComponent<TweenAlpha> ();
		if (enable) {
			ta.method = UITweener.Method.EaseIn;
			ta.from = 0;
			ta.to = 1;
			ta.onFinished = null;
			dilaogTrans.gameObject.SetActive (true);
		} else {
			ta.method = UITweener.Method.EaseOut;
			ta.from = 1;
			ta.to = 0;
			ta.onFinished = DialogNoVisible;
		}
		ta.Reset ();
		ta.Play (true);
	}

	private void DialogNoVisible (UITweener tween) {
		if (tween == null) {
			return;
		}
		tween.gameObject.SetActive (false);
	}

	/// <summary>
	/// Finds the three guide objects, then takes the first pending guide among the three upgrade
	/// guides; finishGuide stays true if none is pending.
	/// </summary>
	private void FindGuide () {
		guideTrans1 = viewTrans.Find ("bk/Checkbox/TaskGuide1");
		guideTrans2 = viewTrans.Find ("bk/TaskGuide2");
		guideTrans3 = viewTrans.Find ("dialog/bottom/TaskGuide3");
		finishGuide = true;
		oneGuide = NewGuidelines.NG_EquipUpgrade1;
		if (Guide_Model.GetHasGuide (oneGuide)) {
			finishGuide = false;
			InitGuide ();
			return;
		}
		oneGuide = NewGuidelines.NG_EquipUpgrade2;
		if (Guide_Model.GetHasGuide (oneGuide)) {
			finishGuide = false;
			InitGuide ();
			return;
		}
		oneGuide = NewGuidelines.NG_EquipUpgrade3;
		if (Guide_Model.GetHasGuide (oneGuide)) {
			finishGuide = false;
			InitGuide ();
			return;
		}
	}

	/// <summary>
	/// Hides the first guide and, while the guide is unfinished, shows the second; called when an
	/// item gets checked or auto selection is turned on.
	/// </summary>
	private void ChooseEquipGuideFade () {
		if (guideTrans1 != null) {
			guideTrans1.gameObject.SetActive (false);
			if (!finishGuide && guideTrans2 != null) {
				guideTrans2.gameObject.SetActive (true);
			}
		}
	}

	private void InitGuide () {
		FTFunctionClass.ChangeLabeText (guideTrans1, "1/Label", Localization.Localize ("choose equip or engine stone"));
		FTFunctionClass.ChangeLabeText (guideTrans2, "Label", Localization.Localize ("promote guide"));
		FTFunctionClass.ChangeLabeText (guideTrans3, "Label", Localization.Localize ("sure reinforce"));
	}
	
	/// <summary>
	/// OK path-finds to dungeon 1002 and closes this window; other answers do nothing.
	/// </summary>
	private void BuyEngineStone (GTDialog dialog, GTDialog.Action action) {
		if (action == GTDialog.Action.OK) {
			FTPlayerLocal.Instance ().FindPathDungeon (1002);
			GTWindowManager.closeWindow (this.gameObject);
		}
	}

	/// <summary>
	/// Player profession, read in Start; -1 until then.
	/// </summary>
	private int curProfession = -1;
	/// <summary>
	/// A profession of -1 matches every player.
	/// </summary>
	private bool ProfesssionIsSame (int profession) {
		if (profession == -1) {
			return true;
		} else {
			if (profession == curProfession) {
				return true;
			}
		}
		return false;
	}
}
