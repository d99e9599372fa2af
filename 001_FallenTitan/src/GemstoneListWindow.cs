/*
 * Lets the player pick a gemstone from the consumable bag for the request held in curGemObj,
 * either one stone to set or swap, or a stone plus a count of 1 to 5 for composing. Start finds
 * the UI nodes, reads guide flag 31 and the gemstone model, then calls DataInitShow, which
 * SetDataInit also calls. The list only fills once both template_obj (found in Start) and
 * curGemObj are set. A row click stores curSelectedObj and enables an OK button. The OK handlers
 * copy the choice into curGemObj, notify the model and close the window, with bSending blocking
 * repeat clicks for 0.5 seconds.
 */
using System;
using ZalveFen;
using UnityEngine;
using System.Collections.Generic;

public class GemstoneListWindow : GTWindow
{
	//UI
	Transform NoneTipUI;
	/// <summary>
	/// Repositioned after rows are cloned in and again when the count chooser closes, so rows lay
	/// out again.
	/// </summary>
	UITable tableUI;
	/// <summary>
	/// Hidden row that is cloned once per listed gem; while it is null, DataInitShow builds no list
	/// and ShowUIType shows no button panel.
	/// </summary>
	Transform template_obj;
	
	Transform ChooseOne;
	Transform ChooseSome;
	/// <summary>
	/// Count chooser that is re-parented under whichever row is selected in compose mode.
	/// </summary>
	Transform ChooseNumCt;
	
	Transform btnOKOne;
	Transform btnOKSome;

	Transform ScrollBar;

	//数据和状态
	List<TypeObj_Gemstone> gemstonesList = new List<TypeObj_Gemstone>();
	/// <summary>
	/// Every model notification goes through this, and it is only assigned in Start.
	/// </summary>
	BaseModel model;
	//可以选择的数量
	int chooseNum = 1;
	UILabel Label_Num;
	//5级宝石合成，显示可选择的个数
	UILabel Label_ShowNum;
	//成功的概率
	UILabel Label_Result;
	Transform bottomPanel;

	Transform ListPanel;
	Transform guideUI;
	UILabel guideLabel;
	bool is_showGuide;

	GemListObj curGemObj;
	/// <summary>
	/// Row last clicked; the OK and count handlers read its OneGemstoneUI to find the chosen stone.
	/// </summary>
	GameObject curSelectedObj;
	//未获得宝石时，宝石的来源
	bool bInitGemstoneSource;
	/// <summary>
	/// Set by either OK handler and cleared by SendTimeOK half a second later.
	/// </summary>
	bool bSending;

	public void SetDataInit(GemListObj obj)
	{
		// The request is stored before the list is rebuilt, because DataInitShow filters and
		// labels by it.
		curGemObj = obj;
		DataInitShow ();
	}
	void Start()
	{
		bSending = false;
		//检查新手引导状态
		is_showGuide = Guide_Model.guide_num [31];

		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

		ScrollBar = transform.Find ("Camera/Anchor/Scroll Bar");
		Label_Num = transform.Find("Camera/Anchor/ContentPanel/ChooseNum/Label_Num").GetComponent<UILabel>();

		bottomPanel = transform.Find("Camera/Anchor/bottomPanel");
		Label_ShowNum = transform.Find("Camera/Anchor/bottomPanel/ChooseSome/Label_ShowNum").GetComponent<UILabel>();
		Label_Result = transform.Find("Camera/Anchor/bottomPanel/ChooseSome/Label_Result").GetComponent<UILabel>();

		NoneTipUI = transform.Find("Camera/Anchor/bottomPanel/NoneTipUI");

		ListPanel = transform.Find("Camera/Anchor/ContentPanel");
		if(ListPanel != null){
			tableUI = ListPanel.Find("GemList").GetComponent<UITable>();
		}
		if(NoneTipUI != null)
		{
			UILabel label = NoneTipUI.Find("Label_NoneTip").GetComponent<UILabel>();
			if(label != null)
			{
				label.text = Localization.Localize("Gemstone Tip NoneGemstoneFit");
			}
		}


		template_obj = transform.Find("Camera/Anchor/ContentPanel/GemList/template");
		if(template_obj != null)
		{
			template_obj.gameObject.SetActive(false);
		}

		ChooseOne = transform.Find("Camera/Anchor/bottomPanel/ChooseOne");
		ChooseSome = transform.Find("Camera/Anchor/bottomPanel/ChooseSome");
		if(ChooseOne != null){
			ChooseOne.gameObject.SetActive(false);
		}
		if(ChooseSome != null){
			ChooseSome.gameObject.SetActive(false);
		}

		ChooseNumCt = transform.Find("Camera/Anchor/ContentPanel/ChooseNum");
		if(ChooseNumCt != null){
			ChooseNumCt.gameObject.SetActive(false);
		}

		btnOKOne = transform.Find("Camera/Anchor/bottomPanel/ChooseOne/BtnOK");
		btnOKSome = transform.Find("Camera/Anchor/bottomPanel/ChooseSome/BtnOK");
		SetBtnOKEnable (btnOKOne, false);
		SetBtnOKEnable (btnOKSome, false);


		if (guideUI == null) {
			if(null!=ListPanel) guideUI = ListPanel.Find("TaskGuide1");
		}
		if (guideLabel == null) {
			guideLabel = guideUI.Find ("Label").GetComponent<UILabel>();
		}
		if (guideUI != null && is_showGuide && ListPanel!=null) {
			guideUI.parent = ListPanel;
			// Places the guide hint next to the list while the player still has to click a stone.
			guideUI.localPosition = new Vector3(-485.9f,174.7f,-30);
			guideUI.gameObject.SetActive(true);
			if (guideLabel != null) {
				guideLabel.text = Localization.Localize("Guide Tip Gemstone ClickStone Beset");
			}
		}

		if(Label_ShowNum != null){
			// Shows 0 of 5 until a stone is picked and UpdataShowSuccessNum writes the real count.
			Label_ShowNum.text = 0 +"/5";
		}
		model=ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Gemstone);
		DataInitShow();
	}

	void ShowSourceListUI(){
		if(!bInitGemstoneSource)
		{
			bInitGemstoneSource = true;
			if(NoneTipUI != null)
			{
				// Four source entries. Entry 1 only shows a locked prompt, 2 goes to the NPC shop
				// with guide id 202, 3 goes to the shop with guide id 311, and 4 switches to
				// composing.
				for(int i = 1;i<=4;i++)
				{
					Transform item = NoneTipUI.Find("offset/item"+i+"/Checkbox");
					if(item != null)
					{
						UICheckbox checkbox = item.GetComponent<UICheckbox>();
						UILabel label = item.Find("Label").GetComponent<UILabel>();
						if(label != null)
						{
							label.text = Localization.Localize("Gemstone Tip GemstoneFrom "+i);
						}
						checkbox.isChecked = false;
						UIButtonMessage msg = item.GetComponent<UIButtonMessage>();
						if(msg != null)
						{
							UI_GuideBtn guideBtn = null;
							if(i != 1)
							{
								guideBtn = item.gameObject.AddComponent<UI_GuideBtn>();
							}
							if(i == 1)
							{
								// UIButtonMessage sends the named method to this component, so
								// each name must match a method below.
								msg.functionName = "GotoBreakFashinCloth";
							}
							else if(i == 2)
							{
								msg.functionName = "GotoGemNPCShop";
								guideBtn.Init(202);
							}
							else if(i == 3)
							{
								msg.functionName = "GotoShop";
								guideBtn.Init(311);
							}
							else if(i == 4)
							{
								msg.functionName = "GotoCompose";
							}
						}
					}
				}
			}
		}
	}


	void GotoBreakFashinCloth()
	{
		PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("Gemstone Tip GemstoeSource SystemLock"),true);
	}

	void GotoGemNPCShop()
	{
		model.notifyfunction("startGotoFindNPC",null);
		CloseWindow();
	}

	void GotoShop()
	{
		CloseWindow();
	}

	void GotoCompose()
	{
		model.notifyfunction("startChangeToCompose",null);
		CloseWindow();
	}

	//显示数据和UI
	void DataInitShow()
	{
		chooseNum = 1;
		if (template_obj != null && curGemObj != null) {
			// Only the consumable bag is scanned, slot by slot from index 0 to GridCount.
			Bag bag = PlayerBagManager.getInstance ().getBagByType (BagType.BT_Consumable);//背包中取到消耗品类型的宝石
			if(bag != null) //取到背包数据
			{
				for(int i = 0;i<bag.GridCount;i++)
				{
					if(bag.getGridByIndex(i)!=null)
					{
						BagObject gridObj = bag.getGridByIndex(i);
						if(gridObj != null)
						{
							Type_Object objType = Local_Type_Object.getInstance().GetObj(gridObj.ObjetType);
							// Only items of subkind 73 are treated as gemstones.
							if(objType.m_subkind == 73)//宝石精炼的宝石类型
							{
								TypeObj_Gemstone stObj = GemstoneSet.getInstance().GetGemstone(gridObj.ObjetType);
								stObj.item = gridObj;
								if(stObj != null)
								{
									// A curShowLevel of -1 accepts any rank. With a value of 3,
									// only rank-3 stones are listed.
									if(curGemObj.curShowLevel == -1 || curGemObj.curShowLevel == stObj.gemstoneObj.m_gemRank)
									{
										// Stones whose append property is in ignoreAppend are
										// still listed but marked unusable, so clicking them shows
										// a prompt instead of selecting them.
										if(curGemObj.ignoreAppend.IndexOf(stObj.appendObj.m_propertyindex)==-1)
										{
											stObj.bGemstoneAble = true;
										}else{
											stObj.bGemstoneAble = false;
										}
										gemstonesList.Add(stObj);
									}
								}
							}
						}
					}
				}

				// With no matching stone, the source list replaces the table and the scroll bar is
				// hidden.
				if(gemstonesList.Count > 0){
					if(NoneTipUI != null)
					{
						NoneTipUI.gameObject.SetActive(false);
					}

					if(ScrollBar!=null) ScrollBar.gameObject.SetActive(true);

					ShowGemstonesToTable();
				}
				else
				{
					if(NoneTipUI != null)
					{
						NoneTipUI.gameObject.SetActive(true);
					}
					//显示
					ShowSourceListUI();

					if(ScrollBar!=null) ScrollBar.gameObject.SetActive(false);
				}
			}
		}
		ShowUIType();
	}

	void ShowGemstonesToTable()
	{
		if(template_obj != null)
		{
			for(int i = 0;i<gemstonesList.Count;i++)
			{
				TypeObj_Gemstone stObj = gemstonesList[i];
				if(stObj != null)
				{
					GameObject temp = Instantiate(template_obj.gameObject) as GameObject;
					temp.name = "gemstone"+i;
					OneGemstoneUI oneUI = temp.GetComponent<OneGemstoneUI>();
					oneUI.setGemstoneData(stObj);
					UIButtonTween tween = temp.GetComponent<UIButtonTween>();
					// The row tween is only active in compose mode, where it animates the selected
					// row open for the count chooser.
					if(curGemObj !=null && curGemObj.bChooseNum){
						tween.enabled = true;
					}else{
						tween.enabled = false;
					}

					// Clones copy the template's parent and transform so the UITable can arrange
					// them as siblings.
					temp.transform.parent = template_obj.parent;
					temp.transform.position = template_obj.position;
					temp.transform.localRotation = template_obj.localRotation;
					temp.transform.localScale = template_obj.localScale;
					temp.SetActive(true);
				}
			}

			tableUI.repositionNow = true;
		}
	}

	//显示宝石镶嵌或合成的UI
	void ShowUIType(){
		if (template_obj != null) {
			if(ChooseOne != null && ChooseOne != null){
				if(curGemObj != null){
					if(curGemObj.bChooseNum){
						ChooseOne.gameObject.SetActive(false);
						ChooseSome.gameObject.SetActive(true);
					}else{
						ChooseOne.gameObject.SetActive(true);
						ChooseSome.gameObject.SetActive(false);
						if(btnOKOne!=null)
						{
							UISprite btnSprite = btnOKOne.Find("BtnLable").GetComponent<UISprite>();
							if(btnSprite != null)
							{
								// ListType 2 shows the put label and other types show the set
								// label.
								btnSprite.spriteName = curGemObj.ListType == 2 ? "label_put":"label_qianru";
							}
						}
					}
				}else{
					ChooseOne.gameObject.SetActive(false);
					ChooseSome.gameObject.SetActive(false);
				}
			}
		}
	}

	//按下单个宝石
	void ButtonStateChange(GameObject obj){
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		if (curGemObj != null && obj != null) {
			TypeObj_Gemstone curTypeObj = obj.GetComponent<OneGemstoneUI>().GetCurGemstone();
			// Unusable stones leave the current selection and buttons unchanged.
			if(curTypeObj.bGemstoneAble)
			{
				if(curGemObj.bChooseNum){
					// Clicking the already selected row keeps its count and tween as they are.
					if(curSelectedObj!=null && curSelectedObj == obj){
						//如果选择同一个宝石，相当于没改变
					}else{
						if(curSelectedObj != null)
						{
							//已经选择过其他的个物品了
							UIButtonTween tween = curSelectedObj.GetComponent<UIButtonTween>();
							if(tween != null){
								// The previously selected row plays its tween backward so only one
								// row stays raised.
								tween.playDirection = AnimationOrTween.Direction.Reverse;
							}
						}
						curSelectedObj = obj;
						UIButtonTween chosedTween = curSelectedObj.GetComponent<UIButtonTween>();
						if(chosedTween != null){
							chosedTween.playDirection = AnimationOrTween.Direction.Forward;
						}
						if(ChooseNumCt !=null){
							ChooseNumCt.gameObject.SetActive(true);
							ChooseNumCt.parent = curSelectedObj.transform;
							ChooseNumCt.transform.localPosition = new Vector3(0,-46,-10);
							// The chooser starts at a near-zero scale and its TweenScale is reset
							// so it grows from there under the new row.
							ChooseNumCt.transform.localScale = new Vector3(0,0.01f,0);
							TweenScale tScale = ChooseNumCt.GetComponent<TweenScale>();
							if(tScale != null){
								tScale.Reset();
							}
						}
						SetBtnOKEnable(btnOKSome,true);
						// The count starts at the stack size capped at 5: a stack of 8 gives 5 and
						// a stack of 3 gives 3.
						chooseNum = (curTypeObj.item.Count > 5 ? 5 : (int)curTypeObj.item.Count);
						UpdataShowSuccessNum();
					}
				}else{
					// Single-pick mode needs no count, so only the selection and the one OK button
					// change.
					curSelectedObj = obj;
					SetBtnOKEnable(btnOKOne,true);
					if(ChooseNumCt != null)
						ChooseNumCt.gameObject.SetActive(false);
				}
			}
			else
			{
				//提示不可以镶嵌
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("Gemstone BestLimit efftype"),true);
			}
		}

		// After a selection, the guide hint moves to the bottom panel to point at the OK button.
		if (guideUI != null && is_showGuide && bottomPanel!=null &&	curSelectedObj != null) {
			guideUI.parent = bottomPanel;
			guideUI.localPosition = new Vector3(-444,-128,-10);
			guideUI.gameObject.SetActive(true);
			if (guideLabel != null) {
				guideLabel.text = Localization.Localize("Guide Tip Gemstone ClickBtn Beset");
			}
		}
	}

	void EndShowChooseNum(){
		if(tableUI != null){
			tableUI.repositionNow = true;
		}
		//按钮弹回去
		if(curSelectedObj != null)
		{
			UIButtonTween tween = curSelectedObj.GetComponent<UIButtonTween>();
			if(tween != null){
				// Toggle reverses the raised row when the count chooser is dismissed.
				tween.playDirection = AnimationOrTween.Direction.Toggle;
			}
		}
	}

	void SetBtnOKEnable(Transform btn,bool bEnable){
		if (btn != null) {
			UIButtonMessage btnMsg = btn.GetComponent<UIButtonMessage>();
			if(btnMsg != null){
				// Disabling the message component stops the button from calling its OK handler.
				btnMsg.enabled = bEnable;
			}

			UISprite btnSprite = btn.Find("BtnImg").GetComponent<UISprite>();
			if(btnSprite != null)
			{
				btnSprite.spriteName = bEnable ? "1_0020_-----73------10" : "1_0020_-----73------11";
			}
		}
	}
	//确定选择了某个宝石
	void BtnOkOneClick(){
		if (!bSending) {
			bSending = true;
			// The flag is set before anything else so further clicks within 0.5 seconds do
			// nothing.
			Invoke("SendTimeOK",0.5f);//防止频繁点击
			StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
			TypeObj_Gemstone stObj = curSelectedObj.GetComponent<OneGemstoneUI>().GetCurGemstone();
			if (stObj != null && curGemObj != null) {
				curGemObj.bCancle = false;
				curGemObj.curGemstone = stObj;
				// ListType 0 asks the model to set the stone with BesetType 0, and ListType 2 asks
				// it to swap the stone. Any other type just closes the window.
				if(curGemObj.ListType == 0){
					curGemObj.BesetType = 0;
					model.notifyfunction("requestBesetEquip",curGemObj);
				}
				else if(curGemObj.ListType == 2)
				{
					model.notifyfunction("SelectGemstoneForChange",curGemObj);
				}
				CloseWindow();
			}
		}
	}

	//确定选择多个宝石（合成）
	void BtnOkSomeClick(){
		if (!bSending) {
			bSending = true;
			Invoke("SendTimeOK",0.5f);//防止频繁点击
			StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
			TypeObj_Gemstone stObj = curSelectedObj.GetComponent<OneGemstoneUI>().GetCurGemstone();
			// Only a compose request (ListType 1) is sent. For other types the window stays open
			// after the click.
			if (stObj != null && curGemObj != null && curGemObj.ListType == 1) {
				curGemObj.bCancle = false;
				curGemObj.curGemstone = stObj;
				curGemObj.chooseNum = chooseNum;
				model.notifyfunction("SelectComposeGemstoneNum",curGemObj);
				CloseWindow();
			}
		}
	}

	void SendTimeOK(){
		bSending = false;
	}

	void BtnAddNumClick(){
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		if(curSelectedObj != null)
		{
			chooseNum++;
			TypeObj_Gemstone curStone = curSelectedObj.GetComponent<OneGemstoneUI>().GetCurGemstone();
			// The count is clamped first to the stack size and then to 5: with 3 stones, pressing
			// add at 3 gives 4, which drops back to 3.
			if(chooseNum > curStone.item.Count){
				chooseNum = (int)curStone.item.Count;
			}
			if(chooseNum > 5){
				chooseNum = 5;
			}
		}
		UpdataShowSuccessNum();
	}

	void BtnSubNumClick(){
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		if(curSelectedObj != null)
		{
			// The count never goes below 1.
			if(chooseNum > 1){
				chooseNum--;
			}
		}
		UpdataShowSuccessNum();
	}

	//更新宝石合成显示的成功率
	void UpdataShowSuccessNum(){
		TypeObj_Gemstone curStone = curSelectedObj.GetComponent<OneGemstoneUI>().GetCurGemstone();
		if(Label_Result != null)
		{
			int percent = 0;
			if(curStone.composeObjList != null)
			{
				for(int i = 0;i<curStone.composeObjList.Count;i++)
				{
					GemstoneComposeObj composeObj = curStone.composeObjList[i];
					// The first compose entry whose stone number equals chooseNum supplies the
					// rate. With no match the label shows 0%.
					if(composeObj != null && composeObj.m_gemnumber == chooseNum)
					{
						// Integer division by 100 drops the remainder, so a stored 7550 is shown
						// as 75.
						percent = composeObj.m_gempro/100;
						break;
					}
				}
			}
			// The square-bracket colour tag wraps the text, and [-] ends the colour.
			Label_Result.text = "["+GemstoneSet.GetSuccessColor(percent) +"]"+percent+"%成功率[-]";
		}

		if(Label_Num != null)
		{
			Label_Num.text = chooseNum+"";
		}
		if(Label_ShowNum != null){
			Label_ShowNum.text = chooseNum +"/5";
		}
	}

	public void CloseWindow()
	{
		// The guide hint is re-activated before closing while the guide flag is set.
		if (guideUI != null && is_showGuide) {
			guideUI.gameObject.SetActive(true);
		}
		// The model is told about the close with the request object, which OK handlers have
		// already filled in.
		model.notifyfunction("CloseWindowGemstoneList",curGemObj);
		//播放关闭窗口音效
		StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
		GTWindow window=this;
		GTWindowManager.CloseWindow(ref window);
	}
}
