/*
 * Drives the wishing-well window: on start it asks its model for the current wish counts, and the
 * model's replies come back through UpdateDataReuslt and UpdateWishResult, which are registered by
 * name. JudgeCurrentState redraws the panel from useCount and remainCount, reading cost and silver
 * from game.db; it runs after the data reply and after each successful wish. A click sends a wish
 * request only while wishes remain. The counters change locally only when the server reports a
 * success or a double. The crit and flying-silver effects hide themselves on Invoke timers, which
 * are cancelled before each restart.
 */
using UnityEngine;
using ZalveFen;

public class UI_Wishwell : MonoBehaviour
{
	int needMoney = 0; //需要元宝数
	int gainSilver = 0; //够买获得银币数
	int useCount = 0; //已祈愿次数
	int remainCount = 0; //剩余祈愿次数

	/// <summary>
	/// Set true in Start and cleared after the bind-money notice is shown, so the notice appears at
	/// most once per opened window.
	/// </summary>
	bool useBindMoneyInform = false;

	Transform panelTrans = null;
	/// <summary>
	/// Stays null until the VIP button is first shown, so the lookup and activation happen only
	/// once.
	/// </summary>
	Transform vipTrans = null;

	Transform silverTrans = null;
	/// <summary>
	/// Effect transforms are looked up on first use and then cached.
	/// </summary>
	Transform crit = null;
	Transform flySilver = null;

	BaseModel model = null;

	string timeStr = null;
	string silverStr = null;

	/// <summary>
	/// True once the wish guide is done, either from the start or after the first successful wish;
	/// OnDestroy reads it.
	/// </summary>
	bool finishGuide = false;
	NewGuidelines oneGuide = NewGuidelines.NG_WishGift;

	void Start()
	{
		FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/10078.mp3", 1f));

		panelTrans = transform.Find("Camera/Anchor/Panel");
		FallenTitan.FTFunctionClass.ChangeLabeText(panelTrans, "Label (inform)", Localization.Localize("wish well inform 1"));

		timeStr = Localization.Localize("times");
		silverStr = Localization.Localize("wish well inform 3");

		oneGuide = NewGuidelines.NG_WishGift;
		// The guide is still pending only when GetHasGuide reports it.
		bool sign = Guide_Model.GetHasGuide(oneGuide);
		finishGuide = !sign;

		if(!finishGuide)
		{
			FallenTitan.FTFunctionClass.ChangeLabeText(panelTrans, "TaskGuide1/Label", Localization.Localize("wish well guide 1"));
			ShowGuide(true);
		}

		// Opens the local config database that GetNeedMoneyByTimes and GetSilverByLevel query.
		LocalConifg.getInstance().open("game.db");

		model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Wishwell);
		if(model != null)
		{
			// These names must match this class's handler methods and the strings Wishwell_Model
			// passes to updateView.
			model.RegisterViewObject("UpdateDataReuslt", gameObject);
			model.RegisterViewObject("UpdateWishResult", gameObject); 
			// The loading indicator is stopped by the data reply, or by OnDestroy if the window
			// closes first.
			Wait.showLoad("send");
			model.notifyfunction("RequestData", null);
		}

		useBindMoneyInform = true;
		InitSilverRotation();
	}
	
	void OnDestroy()
	{
		Wait.stopWait("send");
		if(finishGuide)
		{
			NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_VOW);
		}
	}

	void UpdateDataReuslt(PBMessage.GM_WishWell_OpenResult pdata)
	{
		Wait.stopWait("send");
		useCount = pdata.wishCount;
		remainCount = pdata.restCount;
		// The panel is activated only after the first redraw.
		JudgeCurrentState();

		panelTrans.gameObject.SetActive(true);
	}

	void UpdateWishResult(PBMessage.GM_WishWell_Result pdata)
	{
		switch((WishWellResult)pdata.result)
		{
			case WishWellResult.WishWell_Success:
				// gainSilver is the value JudgeCurrentState computed for this wish.
				string successText = string.Format(Localization.Localize("gain silver"), gainSilver).Insert(0, "[00FF00]");
				WishSuccess(successText, pdata.useBDJ);
				break;
			case WishWellResult.WishWell_Double:
				// Cancelling a pending HideCrit first means a second crit within one second keeps
				// the effect visible for the full new second.
				CancelInvoke("HideCrit");
				ShowCrit();
				// For example, a gainSilver of 500 shows 1000.
				string doubleText = string.Format(Localization.Localize("Wish double"), gainSilver * 2).Insert(0, "[00FF00]");
				WishSuccess(doubleText, pdata.useBDJ);
				break;
			case WishWellResult.WishWell_NoEnoughGold:
				GTScene crtScene = GTSceneManager.GetManager().GetCurrentScene();
				GTWindowManager.DialogBox(crtScene, Localization.Localize("WishWellResult 1"), GTDialog.DialogStyle.OKCancel, NoEnoughMoneyDialog);
				break;
			default:
				// Other results map to localization keys built from the numeric code, e.g. a
				// result of 5 looks up "WishWellResult 5".
				string resultKey = pdata.result.ToString();
				resultKey = resultKey.Insert(0, "WishWellResult ");
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize(resultKey));
				break;
		}
	}

	void WishSuccess(string inform, bool useBDJ)
	{
		FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/10077.mp3", 1f));

		if(!finishGuide)
		{
			finishGuide = true;
			
			ShowGuide(false);
			// The guide is finished only on the first success while it is pending, and finishGuide
			// blocks any repeat.
			NewGuidanceManage.GetInterface().nofityFinishGuide(oneGuide);

			ClientEvent.singleton().sendEvent(EventId.HiddenHalleGuide, new UnlockSystemType(56));
		}

		CancelInvoke("HideSilverFly");
		ShowSilverFly();

		// The notice needs all three: not yet shown in this window, bind money used by this wish,
		// and an existing config entry for this role and window name.
		if(useBindMoneyInform && useBDJ && BindMoneyConfig.GetInstance().ExistElement(FallenTitan.FTPlayerLocal.roleInfo.m_RoleID, gameObject.name))
		{
			useBindMoneyInform = false;
			BindMoneyConfig.GetInstance().UpdateElement(FallenTitan.FTPlayerLocal.roleInfo.m_RoleID, gameObject.name, useBindMoneyInform);

			string str = Localization.Localize("bind money inform").Insert(0, "[FF6C00]");
			PromptMessage.GetInterface().NotifyCenterMessage(str, true);
		}

		PromptMessage.GetInterface().notifyOneEvent(200f * Vector3.left + 50f * Vector3.down, inform, false);

		// Counters move only on a reported success. For example, useCount 2 and remainCount 3
		// become 3 and 2, and the next cost is read for wish number 4. remainCount is clamped so
		// it never goes negative.
		useCount ++;
		remainCount --;
		if(remainCount < 0)
		{
			remainCount = 0;
		}

		JudgeCurrentState();
	}

	void JudgeCurrentState()
	{
		// The remaining count is prefixed to the localized "times" text.
		FallenTitan.FTFunctionClass.ChangeLabeText(panelTrans, "Label (remain)", timeStr.Insert(0, remainCount.ToString())); 
		
		Transform btn = panelTrans.Find("Button");
		Transform bg = btn.Find("Background");
		Transform icon = btn.Find("Sprite");

		Transform freeTrans = panelTrans.Find("gain (free)");
		Transform costTrans = panelTrans.Find("gain");

		if(remainCount > 0)
		{
			gainSilver = GetSilverByLevel(FallenTitan.FTPlayerLocal.roleInfo.m_Level);
			// The cost is for the next wish, so it is looked up for wish number useCount + 1.
			needMoney = GetNeedMoneyByTimes(useCount + 1);
			
			// A cost of zero or less shows the free variant and hides the cost variant.
			if(needMoney <= 0)
			{
				costTrans.gameObject.SetActive(false);

				string tem1 = Localization.Localize("wish well inform 2");
				FallenTitan.FTFunctionClass.ChangeLabeText(freeTrans, "Label", tem1 + silverStr + gainSilver.ToString()); 
				freeTrans.gameObject.SetActive(true);

				SetSprite(bg, "3_0002_-----506------2");
			}
			else
			{
				freeTrans.gameObject.SetActive(false);

				Transform cost = costTrans.Find("cost"); 
				UILabel ula = FallenTitan.FTFunctionClass.ChangeLabeText(cost, "Label1", needMoney.ToString());
				if(ula != null) //根据元宝数目，调整icon位置
				{
					Transform icont = cost.Find("money");
					if(icont != null)
					{
						// Places the money icon at the label's width so it follows the number.
						icont.localPosition = Utility.ComputeLabelSize(ula).x * Vector3.right; 
					}
				}

				FallenTitan.FTFunctionClass.ChangeLabeText(costTrans, "Label2", silverStr + gainSilver.ToString()); 
				costTrans.gameObject.SetActive(true);

				SetSprite(bg, "3_0002_-----506------3");
			}

			SetSprite(icon, "wish1");
		}
		else
		{
			SetSprite(bg, "3_0002_-----506------54");
			SetSprite(icon, "wish2");

			// Shows the VIP button only to players at VIP level 9 or below, and only once.
			if(!JudgeVipLevel() && vipTrans == null)
			{
				vipTrans = panelTrans.Find("Button (vip)");
				vipTrans.gameObject.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Returns the gold column of the first matching row, or -1 when there is no database result or
	/// no row.
	/// </summary>
	int GetNeedMoneyByTimes(int time)
	{
		string sql = time.ToString().Insert(0, "select * from type_vowgold where vowtime = "); 
		localItem db = null;
		LocalConifg.getInstance().getLocalItem(sql, out db);

		int value = -1;
		if(db != null) 
		{
			if(db.read())
			{
				value = db.getByColumnName("gold", 0);
			}
			db.close();
		} 

		return value;
	}

	/// <summary>
	/// Same lookup pattern as GetNeedMoneyByTimes, for the silver column keyed by level.
	/// </summary>
	int GetSilverByLevel(int level)
	{
		string sql = level.ToString().Insert(0, "select * from type_vowsilver where level = "); 
		localItem db = null;
		LocalConifg.getInstance().getLocalItem(sql, out db);
		
		int value = -1;
		if(db != null) 
		{
			if(db.read())
			{
				value = db.getByColumnName("silver", 0);
			}
			db.close();
		} 

		return value;
	}

	void SetSprite(Transform t, string value)
	{
		if(t == null)
		{
			return;
		}
		
		UISprite us = t.GetComponent<UISprite>();
		if(us == null)
		{
			return;
		}
		
		us.spriteName = value;
		// Resizes the sprite to the new image's native size. A null transform or a missing
		// UISprite leaves it unchanged.
		us.MakePixelPerfect();
	}

	void ClickWish(GameObject go)
	{
		// Without remaining wishes no request is sent, and the message depends on the VIP check.
		if(remainCount <= 0)
		{
			if(!JudgeVipLevel())
			{
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("WishWellResult 2"));
			}
			else
			{
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("WishWellResult 3"));
			}
			return;
		}

		if(model != null)
		{
			model.notifyfunction("RequestWish", null);
		}
	}

	bool JudgeVipLevel()
	{
		// Returns true only when the VIP data exists and its level is above 9.
		PlayerVip plv = PlayerVipMessage.getInterface().getVip();
		if(plv == null || plv.m_viplv <= 9)
		{
			return false;
		}

		return true;
	}

	void CloseWindow(GameObject go)
	{
		GTWindowManager.closeWindow(gameObject); 
	}

	void NoEnoughMoneyDialog(GTDialog dialog, GTDialog.Action action)
	{
		if(GTDialog.Action.OK == action)
		{
			JumpFront jf = transform.GetComponent<JumpFront>();
			if(jf != null)
			{
				// The window closes only if the jump to the charge view succeeds.
				if(jf.JumpToChargeView(null))
				{
					CloseWindow(null);
				}
			} 
		}
	}

	void ClickPromoteVip(GameObject go)
	{
		JumpFront jf = transform.GetComponent<JumpFront>();
		if(jf != null)
		{
			jf.JumpToVipView(null);
			// Unlike the charge jump, this closes regardless of the jump's result.
			CloseWindow(null);
		}
	}

	void ShowCrit()
	{
		if(crit == null)
		{
			crit = transform.Find("effectCamera/effectAnchor/yb_baoji 2");
		}

		crit.gameObject.SetActive(true);
		Invoke("HideCrit", 1.0f);
	}
	
	void HideCrit()
	{
		if(crit != null)
		{
			crit.gameObject.SetActive(false);
		}
	} 

	void ShowSilverFly()
	{
		if(flySilver == null)
		{
			flySilver = transform.Find("effectCamera/effectAnchor/yingbi");
		}
		
		flySilver.gameObject.SetActive(true);
		Invoke("HideSilverFly", 1.2f);
	}
	
	void HideSilverFly()
	{
		if(flySilver != null)
		{
			flySilver.gameObject.SetActive(false);
		}
	}

	void InitSilverRotation()
	{
		silverTrans = transform.Find("effectCamera/effectAnchor/silver");

		// Children named "1" to "5" each get a random yaw with a fixed 90° roll; missing children
		// are skipped.
		for (int i = 1; i <= 5; ++i) 
		{
			Transform child = silverTrans.Find(i.ToString());
			if(child != null)
			{
				child.localEulerAngles = new Vector3(0.0f, UnityEngine.Random.rotation.eulerAngles.y, 90.0f);
			}
		}

		silverTrans.gameObject.SetActive(true);
	}

	void ShowGuide(bool show)
	{
		Transform tg = panelTrans.Find("TaskGuide1");
		if(tg != null)
		{
			tg.gameObject.SetActive(show);
		}
	}
}
