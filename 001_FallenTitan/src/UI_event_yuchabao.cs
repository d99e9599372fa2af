/*
 * Window script for a buy-a-tier, collect-daily-gold feature. On start it registers with the
 * YuChaBao model and asks the model to push its saved info, then draws the tiers, one reward row
 * per day and the remaining-days tips. A tier is identified by its totalGold everywhere:
 * currentchoosefounds is the tier being viewed and m_foundtype is the tier bought, with 0 meaning
 * none. Claim state lives in getrecord, a long whose decimal digits after a leading 1 hold one
 * flag per day; UpdateBuyState and UpdateGetDailyMoney edit it digit by digit, and ShowGetRecord
 * reads it back.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_event_yuchabao : MonoBehaviour 
{
	/// <summary>
	/// Set in Start. When the model isn't found, no view names are registered and clicks send no
	/// requests.
	/// </summary>
	BaseModel m_model;
	//当前选中的档次
	int currentchoosefounds;
	//当前选中的回报
	int currentchooserecieve;
	//储存购买档次
	int m_foundtype;
	//储存是否领取
	int hasget;
	//储存购买的天数
	int currentdays;
	//储存领取记录
	long getrecord;
	//储存总共的天数
	int totaldays;
	//储存每天领取的数量
	int dailyget;
	//储存档次数据
	List<PBMessage.GM_YuXBao_FoundData> m_all_foundsdata = null;
	//管理replace的实例窗口
	Dictionary<int,GameObject> m_dic_itemsmanager = null;

	void Start () 
	{
		NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_YuXBao);
		m_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_YuChaBao);
		m_dic_itemsmanager = new Dictionary<int,GameObject>();
		if(m_model != null)
		{
			// These names match the handler methods below, and the model's updateView calls use
			// the same names to reach them. NotifyYuXBaoInfo makes the model push its cached info,
			// or request it from the server when it has none.
			m_model.RegisterViewObject("UpdateAllFoundsInfo",gameObject);
			m_model.RegisterViewObject("UpdateBuyState",gameObject);
			m_model.RegisterViewObject("UpdateGetDailyMoney",gameObject);
			m_model.notifyfunction("NotifyYuXBaoInfo",null);
		}

	}
	
	void Update () 
	{
	
	
	}

	void OnDestroy()
	{
		if(m_model != null)
		{
			// Unregistering stops the model from sending view updates to a destroyed window.
			m_model.UngisterViewObject(gameObject);
		}
	}

	void UpdateAllFoundsInfo(PBMessage.GM_YuXBao_OpenResponse acr)
	{
		if(acr == null)
		{
			Helper.LogError("yuxbao data is null");
			return;
		}

		m_foundtype = acr.foundType; 
		hasget = acr.hasGet; 
		currentdays = acr.curDays;
		getrecord = acr.getInfo;
		m_all_foundsdata = acr.foundData;
		ShowFoundsTypeInfo(m_all_foundsdata);
	}
	                      
	//更新购买档次
	void UpdateBuyState(int found)
	{
		// days stays 0 when no tier has this totalGold, which gives a record of just "1". There is
		// no break, so with duplicate totalGold values the last match wins.
		int days = 0;
		if(m_all_foundsdata != null)
		{
			for(int i = 0; i < m_all_foundsdata.Count; i ++)
			{
				PBMessage.GM_YuXBao_FoundData gmfoundtype = m_all_foundsdata[i];
				if(gmfoundtype.totalGold == found)
				{
					days = gmfoundtype.giftDay;
				}
			}
		}
		
		// The leading 1 keeps every day digit, because a long drops leading zeros. Example:
		// giftDay 3 gives "1000", and digit i is day i's flag. More than 18 days goes past long's
		// range, and long.Parse then throws.
		string newrecord = "1";
		for(int l = 1; l <= days; l++)
		{
			newrecord += "0";
		}
		
		m_foundtype = found; 
		hasget = 0; 
		currentdays = 1;
		getrecord = long.Parse(newrecord);
		UpdateFoundsType(m_foundtype);
	}
	//更新每日领取状态
	void UpdateGetDailyMoney()
	{
		// Called after a successful claim. hasget is set first because the record loop below marks
		// the digit only while hasget is 1.
		hasget = 1;
		Transform itemtransform = null;
		GameObject itemobject;
		// Rows are keyed by day number, so today's row is switched to its claimed look right away.
		bool isok = m_dic_itemsmanager.TryGetValue(currentdays,out itemobject);
		if(isok)
		{
			itemtransform = itemobject.transform;
		}
		if(itemtransform != null)
		{
			if(!FindGameobjectSetState(itemtransform,"Btn_reward",false))
			{
				Helper.LogError("yuxbao error!");
			}

			
			if(!FindGameobjectSetState(itemtransform,"Isget",true))
			{
				Helper.LogError("yuxbao error!");
			}
		}

		string getrecord_str = getrecord.ToString();
		string newrecord = string.Empty;
		// Example: record 1000 with currentdays 2 becomes 1010.
		for(int i = 0; i < getrecord_str.Length; i++)
		{
			string value = getrecord_str[i].ToString();
			if(i == currentdays && hasget == 1)
			{
				value = "1";		
			}
			newrecord += value;
		}
		getrecord = long.Parse(newrecord);
		ShowFoundTypeTimeAndMoney(m_foundtype);
	}

	/// <summary>
	/// 显示预插档为的档次及代价
	/// </summary>
	/// <param name="pdata">Pdata.</param>
	void ShowFoundsTypeInfo(List<PBMessage.GM_YuXBao_FoundData> pdata)
	{
		if(pdata == null)
		{
			Helper.LogError("yuxbao foundsdata is null");
			return;
		}
		// Tier i fills the labels under Checkbox(i+1), and the receive label shows giftGold *
		// giftDay, e.g. 200 * 7 = 1400. The first tier becomes the default selection and is drawn
		// through UpdateFoundsType.
		for(int i = 0; i < pdata.Count; i++)
		{
			PBMessage.GM_YuXBao_FoundData gmfoundsdata = pdata[i];
			string buycost = "Checkbox" + (i + 1).ToString() + "/buy";
			string buyrecieve = "Checkbox" + (i + 1).ToString() + "/recieve";
			if(!FindTranlabelPutinText(transform,buycost,gmfoundsdata.totalGold.ToString()))
			{
				Helper.LogError("yuxbao putin text error");
			}

			if(!FindTranlabelPutinText(transform,buyrecieve,(gmfoundsdata.giftGold * gmfoundsdata.giftDay).ToString()))
			{
				Helper.LogError("yuxbao putin text error");
			}

			if(i == 0)
			{
				currentchoosefounds = gmfoundsdata.totalGold;
				currentchooserecieve = gmfoundsdata.giftDay * gmfoundsdata.giftGold;
				UpdateFoundsType(gmfoundsdata.totalGold);
			}
		}
	}
	/// <summary>
	/// 更新返利记录状态信息
	/// </summary>
	void UpdateFoundsType(int foundstype)
	{
		PBMessage.GM_YuXBao_FoundData getrebate = null;
		if(m_all_foundsdata == null)
		{
			return;
		}
		// Breaks on the first tier whose totalGold matches. When none matches, the day rows and
		// buy button are left as they were, but the tips are still refreshed.
		for(int i = 0; i < m_all_foundsdata.Count; i ++)
		{
			if(m_all_foundsdata[i].totalGold == foundstype)
			{
				getrebate = m_all_foundsdata[i];
				break;
			}
		}
		if(getrebate != null)
		{
			ShowGetRecord(getrebate.totalGold,getrebate.giftGold,getrebate.giftDay);
			SetBtnBuyFoundsState(getrebate.totalGold);
		}
		ShowFoundTypeTimeAndMoney(foundstype);
	}


	void SetBtnBuyFoundsState(int foundstype)
	{
		// Three states. With nothing bought, the buy button shows. When the viewed tier is the
		// bought one, the bought mark shows. When another tier is viewed while one is bought, both
		// are hidden, so no second purchase is offered.
		if(m_foundtype != 0)
		{
			if(m_foundtype == foundstype)
			{
				if(!FindGameobjectSetState(transform,"BuyState/Btn_buy",false))
				{
					Helper.LogError("error");
				}
				
				if(!FindGameobjectSetState(transform,"BuyState/Isbuy",true))
				{
					Helper.LogError("error");
				}
			}
			else
			{
				if(!FindGameobjectSetState(transform,"BuyState/Btn_buy",false))
				{
					Helper.LogError("error");
				}
				
				if(!FindGameobjectSetState(transform,"BuyState/Isbuy",false))
				{
					Helper.LogError("error");
				}
			}
		}
		else
		{
			if(!FindGameobjectSetState(transform,"BuyState/Btn_buy",true))
			{
				Helper.LogError("error");
			}
			
			if(!FindGameobjectSetState(transform,"BuyState/Isbuy",false))
			{
				Helper.LogError("error");
			}
		}
	}


	void ShowFoundTypeTimeAndMoney(int found)
	{
		// found 0 means no tier, so nothing is drawn.
		if(m_all_foundsdata == null || found == 0)
		{
			return;
		}

		//判断如果当前选中的档次和已购买的档次不一样则不执行 
		if(m_foundtype != found)
		{
			if(!FindGameobjectSetState(transform,"Tipsdown",false))
			{
				Helper.LogError("yuxbao obj setactive false");
			}
			return;
		}
		// With no matching tier, totaldays and dailyget keep the values from the previous call.
		for(int i = 0; i < m_all_foundsdata.Count; i++)
		{
			PBMessage.GM_YuXBao_FoundData pdata = m_all_foundsdata[i];
			if(pdata.totalGold == found)
			{
				totaldays = pdata.giftDay;
				dailyget = pdata.giftGold;
			}
		}
		// Today counts as left until it is claimed. Example: 7 days, currentdays 3 and hasget 0
		// give 5 left; after the claim, 4 are left. The gold shown is left times giftGold.
		int lefttimes = 0;
		
		if(hasget == 0)
		{
			lefttimes = totaldays - currentdays + 1;
		}
		else
		{
			lefttimes = totaldays - currentdays;
		}
		string tempalldays = Localization.Localize("yuxbao_tips 2");
		// Insert uses fixed character offsets into the localized text, so the translation must be
		// at least that long or Insert throws.
		tempalldays = tempalldays.Insert(4,totaldays.ToString());
		string templeftdays = Localization.Localize("yuxbao_tips 3");
		templeftdays = templeftdays.Insert(3,lefttimes.ToString());
		
		string lefttimesandmoney = (lefttimes*dailyget).ToString() + "  " + Localization.Localize("yuxbao_tips 4");
		
		if(!FindTranlabelPutinText(transform,"Tipsdown/tips1",tempalldays + templeftdays))
		{
			Helper.LogError("yuxbao text input error");
		}
		
		if(!FindTranlabelPutinText(transform,"Tipsdown/tips2",lefttimesandmoney))
		{
			Helper.LogError("yuxbao text input error");
		}

		if(!FindGameobjectSetState(transform,"Tipsdown",true))
		{
			Helper.LogError("yuxbao obj setactive false");
		}
	}

	//清除上档未清除的物体
	void ClearOlderItems()
	{
		if(m_dic_itemsmanager != null)
		{
			// DestroyImmediate removes the old rows within this frame, before new clones with the
			// same day keys are made.
			foreach(KeyValuePair<int,GameObject> kvp in m_dic_itemsmanager)
			{
				if(kvp.Value != null)
				{
					DestroyImmediate(kvp.Value);
				}
			}
			m_dic_itemsmanager.Clear();
		}
	}


	void ShowGetRecord(int foundtype,int dailyget,int alldays)
	{
		// The template row is cloned once per day; the template itself never goes into the map.
		Transform itembase = transform.Find("RecieveInfo/ItemList/item");
		if(itembase == null)
		{
			Helper.LogError("yuxbao clone is null");
			return;
		}
		//这里清除是要把上一次buy的清除掉
		ClearOlderItems();
		// Inserts the day count, in green, at character offset 11 of the localized text.
		string tempfirsttip = Localization.Localize("yuxbao_tips 0");
		string changetext = "[00FF00]" + alldays.ToString() + "[-]";
		tempfirsttip = tempfirsttip.Insert(11,changetext);
		if(!FindTranlabelPutinText(transform,"Tipsup",tempfirsttip))
		{
			Helper.LogError("yuxbao textinput error!");
		}

		// Rows are named 1 to alldays, and Btn_GetMoneyDaily parses that name back as the day
		// number. Each row sits 50 units below the one before.
		for(int i = 0; i < alldays; i++)
		{
			GameObject itemobj = Instantiate(itembase.gameObject) as GameObject;
			itemobj.transform.parent = itembase.parent;
			itemobj.transform.localPosition = new Vector3(0,i * (-50),0);
			itemobj.transform.localScale = Vector3.one;
			itemobj.name = (i+1).ToString();
			itemobj.SetActive(true);
			string temp = string.Empty;
			if(i == 0)
			{
				temp = Localization.Localize("yuxbao_tips");
				temp = temp.Insert(7,dailyget.ToString());	
			}
			else
			{
				string tempstr = Localization.Localize("day" + (i+1).ToString());
				string templingque = Localization.Localize("yuxbao_tips 1");
				templingque = templingque.Insert(2,dailyget.ToString());
				temp = tempstr + "," + templingque;
			}
			//设置领取状态
			if(!FindTranlabelPutinText(itemobj.transform,"Tips",temp))
			{
				Helper.LogError("yuxbao textinput error!");
			}
			//设置领取数量
			if(!FindTranlabelPutinText(itemobj.transform,"count",dailyget.ToString()))
			{
				Helper.LogError("yuxbao textinput error!");
			}
			if(!m_dic_itemsmanager.ContainsKey(i+1))
			{
				m_dic_itemsmanager.Add(i+1,itemobj);
			}
		}
		//设置已签到状态
		if(foundtype == m_foundtype && m_foundtype != 0)
		{
			string tempgetrecord = getrecord.ToString();
			for(int i = 1; i < tempgetrecord.Length; i++)
			{
				int curday = -1;
				bool issuccess = int.TryParse(tempgetrecord[i].ToString(),out curday);
				if(issuccess)
				{
					Transform itemObj = null;
					GameObject outobj;
					bool isgettile = m_dic_itemsmanager.TryGetValue(i,out outobj);
					if(isgettile)
					{
						itemObj = outobj.transform;
					}
					if(itemObj != null)
					{
						// An unclaimed day gets ChangeSpriteColor(false) only when it is today and
						// not yet claimed; every other unclaimed day gets true.
						if(curday == 0)
						{
							if(hasget == 0 && currentdays == i)
							{
								if(!FallenTitan.FTFunctionClass.ChangeSpriteColor(itemObj,"Btn_reward/Background",false))
								{
									Helper.LogError("yuxbao error!");
								}
								
								if(!FallenTitan.FTFunctionClass.ChangeSpriteColor(itemObj,"Btn_reward/words",false))
								{
									Helper.LogError("yuxbao error!");
								}
							}
							else
							{
								if(!FallenTitan.FTFunctionClass.ChangeSpriteColor(itemObj,"Btn_reward/Background",true))
								{
									Helper.LogError("yuxbao error!");
								}
								
								if(!FallenTitan.FTFunctionClass.ChangeSpriteColor(itemObj,"Btn_reward/words",true))
								{
									Helper.LogError("yuxbao error!");
								}
							}

						}
						else if(curday == 1)
						{
							if(!FindGameobjectSetState(itemObj,"Btn_reward",false))
							{
								Helper.LogError("yuxbao error!");
							}
							
							
							if(!FindGameobjectSetState(itemObj,"Isget",true))
							{
								Helper.LogError("yuxbao error!");
							}
						}
					}
				}
			}
		}
	}

	void Btn_BuyFoundsOnclicked()
	{
		// Builds the confirm text from the viewed tier's cost and return. The purchase request is
		// sent only from IsSureBuyFounds, when OK is pressed.
		string gettips1 = Localization.Localize("yuxbao_tips 5");
		gettips1 = gettips1.Insert(4,"[FFFF00]" + currentchoosefounds.ToString() + "[-]");
		string gettips2 = Localization.Localize("yuxbao_tips 6");
		gettips2 = gettips2.Insert(2,"[FFFF00]" + currentchoosefounds.ToString() + "[-]");
		string gettips3 = Localization.Localize("yuxbao_tips 7");
		gettips3 = gettips3.Insert(2,"[FFFF00]" + currentchooserecieve.ToString() + "[-]");
		string gettips4 = Localization.Localize("yuxbao_tips 8");
		
		string gettips = gettips1 + gettips2 + gettips3 + "," + gettips4;
		
		GTScene curScene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
		ZalveFen.GTWindowManager.DialogBox(curScene,gettips,GTDialog.DialogStyle.OKCancel,IsSureBuyFounds);

		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}

	void IsSureBuyFounds( GTDialog dialog, GTDialog.Action action)
	{
		if(action == GTDialog.Action.OK && m_model != null)
		{
			m_model.notifyfunction("SendRequestBuyYuXBao",currentchoosefounds);
		}
	}

	//领取每天返还的金币
	void Btn_GetMoneyDaily(GameObject obj)
	{
		// Claiming works only while the viewed tier is the bought one. The button's parent is a
		// row named by its day, so only today's row sends a request; earlier and later days show
		// two different localized tips.
		if(currentchoosefounds == m_foundtype)
		{
			int curday = 0;
			bool issucess = int.TryParse(obj.transform.parent.name,out curday);
			if(issucess && curday != 0)
			{
				if(curday == currentdays)
				{
					if(m_model != null)
					{
						m_model.notifyfunction("SendRequestMoneyRecieve",null);
					}
				}
				else if(curday < currentdays)
				{
					string temp_tips = Localization.Localize("buy_YuXBao_OverDays");
					PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,temp_tips);
				}
				else
				{
					string temp_tips = Localization.Localize("Yuxbao_GetEnable");
					PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,temp_tips);
				}
			}			
		}
		else
		{
			string temp_tips = Localization.Localize("Yuxbao_notbuy");
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,temp_tips);
		}

		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}

	void ChooseFoundsOnclicked(GameObject obj)
	{
		// The tier is recovered by parsing the buy label that ShowFoundsTypeInfo wrote, so that
		// label must hold only the number. If parsing fails, the selection stays as it was.
		int currentfounds = 0;
		Transform tracost = obj.transform.Find("buy");
		if(tracost != null)
		{
			UILabel founds_choose = tracost.GetComponent<UILabel>();
			if(founds_choose != null)
			{
				string temp_founds = founds_choose.text;
				bool issuccess = int.TryParse(temp_founds,out currentfounds);
				if(issuccess)
				{
					currentchoosefounds = currentfounds;
					//更改当前返利和回报

					UpdateFoundsType(currentchoosefounds);
				}
			}
		}

		// The return value is read the same way from the recieve label, to be used in the buy
		// confirm text.
		int currentrecieve = 0;
		Transform trarecieve = obj.transform.Find("recieve");
		if(trarecieve != null)
		{
			UILabel recieve_choose = trarecieve.GetComponent<UILabel>();
			if(recieve_choose != null)
			{
				string temp_recieve = recieve_choose.text;
				bool issuccess = int.TryParse(temp_recieve,out currentrecieve);
				if(issuccess)
				{
					currentchooserecieve = currentrecieve;
				}
			}
		}

		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}

	bool FindButtonSetActiveState(Transform parent,string Btn_path,bool flag)
	{
		// Turns the button's BoxCollider on or off. Returns false when the parent, the path or the
		// collider is missing.
		if(parent == null)
		{
			return false;
		}
		Transform Btn_transform = parent.Find(Btn_path);
		if(Btn_transform != null)
		{
			BoxCollider Btn_IsEnable = Btn_transform.GetComponent<BoxCollider>();
			if(Btn_IsEnable != null)
			{
				Btn_IsEnable.enabled = flag;
				return true;
			}
		}
		return false;
	}

	bool FindSpriteSetActiveState(Transform parent, string sprite_path, string spritname)
	{
		// Swaps the UISprite's sprite name. Returns false when the parent, the path or the sprite
		// is missing.
		if(parent == null)
		{
			return false;
		}
		Transform sprite_transform = parent.Find(sprite_path);
		if(sprite_transform != null)
		{
			UISprite Sprite_IsSwitch = sprite_transform.GetComponent<UISprite>();
			if(Sprite_IsSwitch != null)
			{
				Sprite_IsSwitch.spriteName = spritname;
				return true;
			}
		}
		return false;
	}

	bool FindTranlabelPutinText(Transform parent,string path,string content)
	{
		// Returns false when the parent, the path or the UILabel is missing, so callers can log
		// it.
		if(parent == null)
		{
			return false;
		}
		Transform Tranlabel_transform = parent.Find(path);
		if(Tranlabel_transform != null)
		{
			UILabel Tranlabel_text = Tranlabel_transform.GetComponent<UILabel>();
			if(Tranlabel_text != null)
			{
				Tranlabel_text.text = content;
				return true;
			}
		}
		return false;
	}

	bool FindGameobjectSetState(Transform parent,string path,bool flag)
	{
		// Only the found child is toggled. A false return means the path wasn't found under
		// parent.
		if(parent == null)
		{
			return false;
		}
		Transform gameobj_transform = parent.Find(path);
		if(gameobj_transform != null)
		{
			gameobj_transform.gameObject.SetActive(flag);
			return true;
		}
		return false;
	}

	void Btn_exitOnclicked()
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
		ZalveFen.GTWindowManager.closeWindow(gameObject);
	}

	void Btn_helpOnclicked()
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}
}
