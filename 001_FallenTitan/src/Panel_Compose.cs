/*
 * Drives a gemstone composition panel: the player picks a target level, chooses a stack of
 * lower-level gemstones from a list panel, and confirms to send a compose request to the gemstone
 * model. The chosen GemListObj is shown in the gemstone buttons, and the composeObjList entry
 * whose gem count matches the chosen quantity supplies the silver cost and success rate. The
 * result arrives through UpdataUI_SendAndGetCompseInfo and plays a copy of the compose effect,
 * whose end callback forwards the result to the model and clears the selection. bSending blocks
 * repeat requests until then.
 */
using UnityEngine;
using System.Collections.Generic;

public class Panel_Compose : MonoBehaviour
{
	protected BaseModel model;
	
	private UICheckbox CkBox1 = null;
	private List<GemstoneHoleBtn> gemBtnList = new List<GemstoneHoleBtn>();
	private UILabel Label_Cost = null;
	private UILabel Label_Name = null;
	private UISprite Btn_Img = null;
	private UIButtonScale btnMsg = null;
	private bool bSending; 
	/// <summary>
	/// Level of the gemstone to compose; the source list is asked for gemstones one level lower.
	/// </summary>
	protected int tarGemLevel = 2;

	protected GemListObj curStuffGem = null;
	private Transform effUI = null;
	private destroyEffect effCompose = null;
	/// <summary>
	/// Static, so after the first Start it stays true for later instances; DataFixInit and
	/// ClearUIAndInitAfterCompse reset only while it is true.
	/// </summary>
	public static bool is_update = false;

	private int costGoldNum = 0;
	private int costSilverNum = 0;
	protected TypeObj_Gemstone composeedGemstone = null;
	
	void Start ()
	{
		model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Gemstone);
		if (!is_update) {
			is_update = true;
		}
		model.RegisterViewObject("UpdataUI_ComposeNumFix", this.gameObject);
		model.RegisterViewObject("UpdataUI_SendAndGetCompseInfo", this.gameObject);
		gemBtnList = new List<GemstoneHoleBtn>();
		// Looks up gemstone1 to gemstone5; every found button shows the same source gemstone and
		// chosen count.
		for (int i=1; i<= 5; i++) {
			GemstoneHoleBtn gemBtn = transform.Find("ComposeFun/gemstone" + i).GetComponent<GemstoneHoleBtn>();
			if (gemBtn != null) {
				gemBtnList.Add(gemBtn);
			}
		}
		btnMsg = transform.Find("ComposeFun/Btn_OKCompose").GetComponent<UIButtonScale>();
		Btn_Img = transform.Find("ComposeFun/Btn_OKCompose/Btn_Img").GetComponent<UISprite>();
		CkBox1 = transform.Find("ComposeFun/btnTable/btn1").GetComponent<UICheckbox>();
		Label_Cost = transform.Find("ComposeFun/Label_Cost").GetComponent<UILabel>();
		Label_Name = transform.Find("ComposeFun/Label_Name").GetComponent<UILabel>();
		if (Label_Name != null) {
			Label_Name.text = string.Empty;
		}

		effUI = transform.parent.parent.parent.Find("effectCamera/effectAnchor/EffUI");
		if (effUI != null) {
			effCompose = effUI.Find("April_Baoshihecheng_efc").GetComponent<destroyEffect>();
		}
		if (effCompose != null) {
			effCompose.destroyEnd = SendComposeInfoToModel;
		}

		bSending = false;

		ShowStuffsToUI();
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	#region 分区处理
	public void DataFixInit()
	{
		if (is_update) {
			tarGemLevel = 2;
			curStuffGem = null;
			if (CkBox1 != null) {
				CkBox1.isChecked = true;
			}
			bSending = false;
			ShowStuffsToUI();
		}
	}

	void TargetLevelChange(GameObject obj)
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		if (obj != null) {
			ComposeGemLevel curCheck = obj.transform.GetComponent<ComposeGemLevel>();
			// A click on the level already selected does nothing; a new level drops the current
			// source, since it was picked for the old level.
			if (curCheck != null && curCheck.TargetLevel != tarGemLevel) {
				tarGemLevel = curCheck.TargetLevel;
				curStuffGem = null;
				ShowStuffsToUI();
			}
		}
	}

	private void UpdataUI_ComposeNumFix(GemListObj curGemObj)
	{
		curStuffGem = curGemObj;
		ShowStuffsToUI();
	}
	
	private void ShowStuffsToUI()
	{
		if (gemBtnList.Count > 0) {
			for(int i=0; i<gemBtnList.Count; i++) {
				GemstoneHoleBtn gemBtn = gemBtnList[i];
				if (gemBtn != null) {
					if (curStuffGem == null) {
						gemBtn.SetGemStInfo(null, 0);
					}else{
						gemBtn.SetGemStInfo(curStuffGem.curGemstone, curStuffGem.chooseNum);
					}
				}
			}
		}
		if (curStuffGem != null) {
			int GemPro = 0;
			// Takes the first entry whose m_gemnumber equals the chosen quantity; if none matches,
			// the rate stays 0 and the cost fields keep their earlier values.
			for(int i=0; i<curStuffGem.curGemstone.composeObjList.Count; i++) {
				GemstoneComposeObj comObj = curStuffGem.curGemstone.composeObjList[i];
				if (comObj != null && comObj.m_gemnumber == curStuffGem.chooseNum) {
					costGoldNum = comObj.m_costgold;
					costSilverNum = comObj.m_costsilver;
					GemPro = comObj.m_gempro;
					break;
				}
			}
			if (Label_Cost != null) {
				Label_Cost.text = costSilverNum + string.Empty;
			}
			if (Label_Name != null) {
				string desTx = Localization.Localize("Gemstone Tip Level");
				// Integer division by 100 gives both the shown percentage and the color key, so
				// GemPro 7550 shows 75%; the quantity is shown out of 5.
				Label_Name.text = (curStuffGem.curGemstone.gemstoneObj.m_gemRank + desTx 
				                   + curStuffGem.curGemstone.typeObj.m_name + "   "
				                   + curStuffGem.chooseNum + "/5    [" + GemstoneSet.GetSuccessColor(GemPro/100)
				                   + "]" + GemPro/100 + "%成功率[-]");
			}
			if (Btn_Img != null) {
				btnMsg.enabled = true;
				FallenTitan.FTFunctionClass.ChangeSpriteColor(Btn_Img.transform,false);
			}
		}else{
			if (Btn_Img != null) {
				btnMsg.enabled = false;
				FallenTitan.FTFunctionClass.ChangeSpriteColor(Btn_Img.transform,true);
			}
			if (Label_Name != null) {
				Label_Name.text = string.Empty;
			}
			if (Label_Cost != null) {
				Label_Cost.text = "0";
			}
		}

	}
	#endregion

	#region 合成请求

	void GemChangeResClick()
	{
		GemListObj gemToProObj = new GemListObj();
		gemToProObj.bChooseNum = true;
		gemToProObj.ListType = 1;
		// Target level 2 asks the list for level 1 gemstones, with quantity selection turned on.
		gemToProObj.curShowLevel = tarGemLevel - 1;
		model.notifyfunction("requestOpenPanel_GemstoneList",gemToProObj);
	}

	void SureComposeBtnClick()
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		// 发送消息（合成宝石）
		if (curStuffGem != null && !bSending) {
			bSending = true;
			GemComposeStruct compGem = new GemComposeStruct();
			compGem.chooseNum = curStuffGem.chooseNum;
			compGem.stuffGemID = curStuffGem.curGemstone.gemstoneObj.m_id;
			compGem.bSureCompose = 1;
			model.notifyfunction("requestComposeGemstone",compGem);
		}
	}

	void UpdataUI_SendAndGetCompseInfo(TypeObj_Gemstone gemstone)
	{
		composeedGemstone = gemstone;
		ShowComposeEffAfterCompose();
	}

	void ShowComposeEffAfterCompose()
	{
		if (effCompose != null && effUI != null) {
			GameObject eff01 = Instantiate(effCompose.gameObject) as GameObject;
			eff01.transform.parent = effUI;
			destroyEffect deEff = eff01.GetComponent<destroyEffect>();
			if (deEff != null) {
				deEff.destroyEnd = SendComposeInfoToModel;
			}
			eff01.transform.localPosition = effCompose.transform.localPosition;
			eff01.transform.localScale = effCompose.transform.localScale;
			eff01.gameObject.SetActive(true);
			StartCoroutine(AudioManager.singleton().playEff("uieffect/10072.mp3"));
		}else{
			SendComposeInfoToModel();
		}
	}
	/// <summary>
	/// Called either by the effect clone when it ends or directly when no effect was found.
	/// </summary>
	void SendComposeInfoToModel()
	{
		model.notifyfunction("OpenWindowUIComposeResult",composeedGemstone);
		ClearUIAndInitAfterCompse();
	}

	void ClearUIAndInitAfterCompse()
	{
		// Cleared first so confirming works again even when is_update is false.
		bSending = false;
		if (is_update) {
			curStuffGem = null;
			ShowStuffsToUI();
		}
	}
	#endregion
}
