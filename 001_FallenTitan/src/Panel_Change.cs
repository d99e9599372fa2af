/*
 * Drives a gemstone conversion panel: the player picks a source gemstone stack, the panel lists
 * same-rank gemstones as possible targets, and a confirm sends a conversion request to the
 * gemstone model. Start finds the widgets, clones fifteen target slots from a hidden template and
 * registers with the model. UpdataUI_ChangeNumFix fills the slots and auto-selects the first
 * target, then CheckShowInfo refreshes labels, buttons and cost. When the result arrives,
 * GetChangeResultAndShowEff plays a copy of the conversion effect whose end callback forwards the
 * result to the model and resets the panel, while bSending blocks a second request until that
 * reset.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class Panel_Change : MonoBehaviour
{
	protected BaseModel model;

	protected UITable tableContent;
	protected Transform template_obj;

	private Transform btnAdd = null;
	private Transform btnSub = null;
	private Transform BtnSure = null;
	
	private GemstoneHoleBtn stuffBtn = null;
	private GemstoneHoleBtn targetBtn = null;
	private UILabel LabelTip_RDes = null;
	private UILabel LabelStuffName = null;
	private UILabel LabelTargetName = null;
	private bool bSending;

	private Transform effUI = null;
	/// <summary>
	/// Template effect under the effect anchor; results play a clone of it, and each clone's
	/// destroyEnd is pointed at EndShowEffAndSendToModel.
	/// </summary>
	private destroyEffect effChange = null;

	/// <summary>
	/// Quantity of source gemstones to convert; CheckShowInfo sets it to the whole stack, and the
	/// add and subtract buttons then move it between 1 and the stack size.
	/// </summary>
	private uint curChooseNum = 0;
	private UILabel labelNum = null;
	private UILabel labelCost = null;

	private TypeObj_Gemstone curStuffGemObj = null;
	private TypeObj_Gemstone curTargetStone = null;
	/// <summary>
	/// Checkbox of the currently selected target slot, kept so the previous selection can be
	/// unchecked when another slot is chosen.
	/// </summary>
	private UICheckbox selectedGemUI = null;
	private List<OneTargetGemstoneUI> listObjArr = new List<OneTargetGemstoneUI>();
	private List<TypeObj_Gemstone> listDataArr = null;
	private List<BagObject> listBagArr = null;
	private TypeObj_Gemstone changeStoneObj = null;

	/// <summary>
	/// Static, so once any instance has run Start it stays true for every later instance;
	/// DataFixInit and ClearUIAfterDone only reset the panel while it is true.
	/// </summary>
	public static bool is_update = false;
	protected int MaxShowCount = 15;

	/// <summary>
	/// Cost per converted gemstone; UpdataNumAndCost shows it multiplied by curChooseNum, so 3
	/// gemstones show 90000.
	/// </summary>
	protected int ChangeCostBase = 30000;
	string desStr = string.Empty;
	string desToStr = string.Empty;
	string nameDes = string.Empty;
	
	void Start ()
	{
		model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Gemstone);
		btnAdd = transform.Find("ChangeFun/Btn_Add");
		btnSub = transform.Find("ChangeFun/Btn_Sub");
		BtnSure = transform.Find("ChangeFun/BtnChange");
		tableContent = transform.Find("ChangeFun/stoneList").GetComponent<UITable>();
		template_obj = tableContent.transform.Find("template");
		if (template_obj != null) {
			template_obj.gameObject.SetActive(false);
		}
		stuffBtn = transform.Find("ChangeFun/gemstone").GetComponent<GemstoneHoleBtn>();
		if (stuffBtn != null) {
			stuffBtn.showTypeHole = 0;
		}
		labelNum = transform.Find("ChangeFun/LabelNum").GetComponent<UILabel>();
		labelCost = transform.Find("ChangeFun/LabelCost").GetComponent<UILabel>();

		// The effect camera is looked up three parents above this panel, so the panel must sit at
		// that depth; if the effect is not found, results are forwarded without playing it.
		effUI = transform.parent.parent.parent.Find("effectCamera/effectAnchor/EffUI");
		if (effUI != null) {
			effChange = effUI.Find("Gem conversion").GetComponent<destroyEffect>();
		}
		if (effChange != null) {
			effChange.destroyEnd = EndShowEffAndSendToModel;
		}

		Transform DesTran = transform.Find("ChangeFun/LabelTip_R");
		if (DesTran != null) {
			LabelTip_RDes = DesTran.GetComponent<UILabel>();
		}
		desStr = Localization.Localize("Gemstone Tip Change");
		desToStr = Localization.Localize("Gemstone Tip Change Des");
		nameDes = Localization.Localize("Gemstone Tip Change Name Des");
		
		if (LabelTip_RDes != null) {
			LabelTip_RDes.text = desStr;
		}
		DesTran = transform.Find("ChangeFun/gemstoneTo");
		if (DesTran != null) {
			targetBtn = DesTran.GetComponent<GemstoneHoleBtn>();
			targetBtn.showTypeHole = 0;
			targetBtn.gameObject.SetActive(false);
		}
		DesTran = transform.Find("ChangeFun/Label_FromDes");
		if (DesTran != null) {
			LabelStuffName = DesTran.GetComponent<UILabel>();
			LabelStuffName.text = string.Empty;
		}
		DesTran = transform.Find("ChangeFun/Label_ToDes");
		if (DesTran != null) {
			LabelTargetName = DesTran.GetComponent<UILabel>();
			LabelTargetName.text = string.Empty;
		}

		if (!is_update) {
			is_update = true;
		}
		// Registers this GameObject under the names of the two methods below so the model's
		// notifications can reach UpdataUI_ChangeNumFix and GetChangeResultAndShowEff.
		model.RegisterViewObject("UpdataUI_ChangeNumFix", this.gameObject);
		model.RegisterViewObject("GetChangeResultAndShowEff",this.gameObject);
		bSending = false;

		// initTable must run first, since it creates the slot list that UpdataUI_ChangeNumFix
		// walks when CheckShowInfo or later updates refresh the panel.
		initTable();
		UpdataNumAndCost();
		CheckShowInfo();
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	protected void initTable()
	{
		if (template_obj == null || tableContent == null) {
			return;
		}
		// Builds a fixed pool of MaxShowCount slots once; later updates only rebind data to these
		// slots, so at most 15 targets can be shown.
		for (int i = 0; i < MaxShowCount; i++) {
			GameObject obj_need = Instantiate (template_obj.gameObject) as GameObject;
			obj_need.name = "TarGemstone" + i.ToString();
			OneTargetGemstoneUI tp_info = obj_need.AddComponent<OneTargetGemstoneUI>();
			obj_need.SetActive (true);
			obj_need.transform.parent = template_obj.parent;
			obj_need.transform.position = template_obj.position;
			obj_need.transform.localScale = template_obj.localScale;
			listObjArr.Add (tp_info);
		}
		// Asks the NGUI table to lay out the new children on its next update.
		tableContent.repositionNow = true;
	}

	#region 分区处理
	/// <summary>
	/// Resets quantity, labels, selection and the sending flag, then reruns the slot binding with
	/// no source, which clears every slot.
	/// </summary>
	public void DataFixInit()
	{
		if(is_update) { 
			curChooseNum = 0;
			if (labelNum != null) {
				labelNum.text = "0";
			}
			if (labelCost != null) {
				labelCost.text = "0";
			}
			if (LabelStuffName != null) {
				LabelStuffName.text = string.Empty;
			}
			if (LabelTargetName != null) {
				LabelTargetName.text = string.Empty;
			}
			if (selectedGemUI != null) {
				selectedGemUI.isChecked = false;
			}
			if (targetBtn != null) {
				targetBtn.gameObject.SetActive(false);
			}
			
			if (LabelTip_RDes != null) {
				LabelTip_RDes.text = desStr;
			}
		
			bSending = false;

			curStuffGemObj = null;
			curTargetStone = null;
			UpdataUI_ChangeNumFix(curStuffGemObj);
		}
	}

	private void UpdataUI_ChangeNumFix(TypeObj_Gemstone curGemObj)
	{
		curStuffGemObj = curGemObj;
		if (curStuffGemObj != null)
		{
			// Targets are the gemstones of the same rank as the source, as returned by
			// GemstoneSet.
			listDataArr = GemstoneSet.getInstance().GetSameRankGemstones(curGemObj);
			if (LabelStuffName != null) {
				LabelStuffName.text = string.Format(nameDes,
				                                    curStuffGemObj.typeObj.m_name,
				                                    curStuffGemObj.gemstoneObj.m_gemRank);
			}
		}else{
			if (LabelStuffName != null) {
				LabelStuffName.text = string.Empty;
			}
			listDataArr = new List<TypeObj_Gemstone>();
		}

		if (selectedGemUI != null) {
			selectedGemUI.isChecked = false;
		}
		curTargetStone = null;
		// Binds slot i to listDataArr[i] and clears slots past the list end; with 4 matches, slots
		// 0 to 3 show gemstones, slot 0 is checked and becomes the target, and slots 4 to 14 are
		// emptied.
		if (listDataArr != null && listObjArr != null) {
			for(int i=0; i<listObjArr.Count; i++)
			{
				OneTargetGemstoneUI TarStoneUI = listObjArr[i];
				if (i < listDataArr.Count) {
					TypeObj_Gemstone dataInfo = listDataArr[i];
					TarStoneUI.SetGemStoneData (dataInfo);
					if (i == 0)
					{
						if (selectedGemUI != null) {
							selectedGemUI.isChecked = false;
						}
						selectedGemUI = TarStoneUI.transform.GetComponent<UICheckbox>();
						selectedGemUI.isChecked = true;
						curTargetStone = dataInfo;
					}
				}
				else{
					TarStoneUI.SetGemStoneData(null);
				}
			}
		}
		CheckShowInfo();
	}

	private void BtnAddNumClick()
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		// Acts only once a source is chosen; the count stops at the stack size, so with 5 in the
		// stack pressing add at 5 keeps 5.
		if (curStuffGemObj != null) {
			curChooseNum ++;
			if (curChooseNum > (uint)curStuffGemObj.item.Count) {
				curChooseNum = (uint)curStuffGemObj.item.Count;
			}
			UpdataNumAndCost ();
		}
	}

	private void BtnSubNumClick()
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		if (curStuffGemObj != null) {
			// Never goes below 1, so a chosen source always converts at least one gemstone.
			if (curChooseNum > 1) {
				curChooseNum --;
			}
			UpdataNumAndCost ();
		}
	}

	/// <summary>
	/// Click handler for a target slot; slots bound to null return no gemstone and are ignored, so
	/// empty slots cannot be selected.
	/// </summary>
	void ClickGemstone(GameObject obj)
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		if (obj != null) {
			TypeObj_Gemstone curGemObj = null;
			OneTargetGemstoneUI TarStoneUI = obj.transform.GetComponent<OneTargetGemstoneUI>();
			if (TarStoneUI != null) {
				curGemObj = TarStoneUI.GetCurGemstone();
			}
			if (curGemObj != null) {
				if (selectedGemUI != null) {
					selectedGemUI.isChecked = false;
				}
				selectedGemUI = obj.transform.GetComponent<UICheckbox>();
				selectedGemUI.isChecked = true;
				curTargetStone = curGemObj;

				CheckShowInfo();
			}
		}
	}

	#endregion

	#region  默认销毁过程

	/// <summary>
	/// Central refresh after any change of source or target: resets the quantity to the full source
	/// stack, updates both gemstone buttons and name labels, and enables the quantity and confirm
	/// buttons only when a target exists.
	/// </summary>
	protected void CheckShowInfo()
	{
		if (curStuffGemObj != null) {
			curChooseNum = (uint)curStuffGemObj.item.Count;
			if (labelNum != null) {
				labelNum.text = curChooseNum + string.Empty;
			}
		}

		if (stuffBtn != null) {
			stuffBtn.SetGemStInfo(curStuffGemObj);
		}
		
		if (curTargetStone != null) {
			SetNumOpBtnEnable(btnAdd,true);
			SetNumOpBtnEnable(btnSub,true);
			SetBtnOKEnable(BtnSure,true);
			if (targetBtn != null) {
				targetBtn.gameObject.SetActive(true);
				targetBtn.SetGemStInfo(curTargetStone);
			}
			if (LabelTip_RDes != null) {
				LabelTip_RDes.text = desToStr;
			}
			if (LabelTargetName != null) {
				LabelTargetName.text = string.Format(nameDes,
				                                     curTargetStone.typeObj.m_name,
				                                     curTargetStone.gemstoneObj.m_gemRank);
			}
		}
		else{
			SetNumOpBtnEnable(btnAdd,false);
			SetNumOpBtnEnable(btnSub,false);
			SetBtnOKEnable(BtnSure,false);
			if (targetBtn != null) {
				targetBtn.gameObject.SetActive(false);
			}
			if (LabelTip_RDes != null) {
				LabelTip_RDes.text = desStr;
			}
			if (LabelTargetName != null) {
				LabelTargetName.text = string.Empty;
			}
		}
		UpdataNumAndCost();
	}

	/// <summary>
	/// Enables or disables a quantity button by toggling its UIButtonMessage, and tints its BtnImg
	/// child through ChangeSpriteColor with the inverted flag.
	/// </summary>
	private void SetNumOpBtnEnable(Transform btn, bool bEnable)
	{
		if (btn != null) {
			UIButtonMessage btnMgs = btn.GetComponent<UIButtonMessage>();
			if (btnMgs != null) {
				btnMgs.enabled = bEnable;
			}
			Transform btnBg = btn.Find("BtnImg");
			if (btnBg != null) {
				FallenTitan.FTFunctionClass.ChangeSpriteColor(btnBg,!bEnable);
			}
		}
	}

	/// <summary>
	/// The confirm button shows one of two sprite names depending on the enabled state and turns
	/// its click message on or off to match.
	/// </summary>
	private void SetBtnOKEnable(Transform btn, bool bEnable)
	{
		if (btn != null) {
			UISprite btnSp = btn.Find("BtnImg").GetComponent<UISprite>();
			if (btnSp != null) {
				btnSp.spriteName = bEnable ? "3_0002_-----506------3" : "3_0002_-----506------54";
			}
			UIButtonMessage btnMgs = btn.GetComponent<UIButtonMessage>();
			if (btnMgs != null) {
				btnMgs.enabled = bEnable;
			}
		}
	}

	private void UpdataNumAndCost()
	{
		if (labelNum != null) {
			labelNum.text = curChooseNum + string.Empty;
			labelCost.text = (ChangeCostBase * curChooseNum) + string.Empty;
		}
	}

	#endregion

	#region  转化请求

	/// <summary>
	/// Asks the model to open the gemstone list panel for choosing a source, with ListType 2 and
	/// without quantity selection.
	/// </summary>
	void GemChangeResClick()
	{
		GemListObj gemToProObj = new GemListObj();
		gemToProObj.bChooseNum = false;
		gemToProObj.ListType = 2;
		model.notifyfunction("requestOpenPanel_GemstoneList",gemToProObj);
	}

	void BtnClickSureChange()
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		// 发送消息(转化宝石)
		if (curChooseNum > 0 && curStuffGemObj != null && curTargetStone != null && !bSending) {
			bSending = true;
			GemChangeStruct changeInfo = new GemChangeStruct();
			changeInfo.chooseNum = curChooseNum;
			// Ids come from the type objects and are cast to int for the request structure.
			changeInfo.stuffGemID = (int)curStuffGemObj.typeObj.m_id;
			changeInfo.targetGemID = (int)curTargetStone.typeObj.m_id;
			model.notifyfunction("requestChangeGemstone",changeInfo);
		}
	}

	/// <summary>
	/// Stores the result so the effect's end callback can pass it on; without an effect the result
	/// is forwarded at once.
	/// </summary>
	void GetChangeResultAndShowEff(TypeObj_Gemstone StoneObj)
	{
		changeStoneObj = StoneObj;
		if (effChange != null && effUI != null) {
			GameObject eff01 = Instantiate(effChange.gameObject) as GameObject;
			eff01.transform.parent = effUI;
			destroyEffect deEff = eff01.GetComponent<destroyEffect>();
			if (deEff != null) {
				deEff.destroyEnd = EndShowEffAndSendToModel;
			}
			eff01.transform.localPosition = effChange.transform.localPosition;
			eff01.transform.localScale = effChange.transform.localScale;
			eff01.gameObject.SetActive(true);
			StartCoroutine(AudioManager.singleton().playEff("uieffect/10074.mp3"));
		}
		else{
			EndShowEffAndSendToModel();
		}
	}

	/// <summary>
	/// Shared end point for both the effect path and the no-effect path: forwards the stored result
	/// to the model, then clears the panel.
	/// </summary>
	void EndShowEffAndSendToModel()
	{
		model.notifyfunction("OpenWindowUIChangeResult",changeStoneObj);
		ClearUIAfterDone();
	}

	void ClearUIAfterDone()
	{
		// Cleared before the is_update check so a new request is possible even when the rest of
		// the reset is skipped.
		bSending = false;
		if(is_update) {
			curChooseNum = 0;
			if (labelNum != null) {
				labelNum.text = "0";
			}
			if (labelCost != null) {
				labelCost.text = "0";
			}
			if (LabelStuffName != null) {
				LabelStuffName.text = string.Empty;
			}
			if (LabelTargetName != null) {
				LabelTargetName.text = string.Empty;
			}
			if (selectedGemUI != null) {
				selectedGemUI.isChecked = false;
			}
			if (targetBtn != null) {
				targetBtn.gameObject.SetActive(false);
			}
			if (LabelTip_RDes != null) {
				LabelTip_RDes.text = desStr;
			}
			curStuffGemObj = null;
			curTargetStone = null;
			
			UpdataUI_ChangeNumFix(curStuffGemObj);
		}
	}

	#endregion

}
