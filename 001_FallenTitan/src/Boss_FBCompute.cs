/*
 * Drives the result screen shown after a boss instance ends, in one of three modes: fail, win or
 * instance-end. SetParamByKind must run before Start, because Start reads _computeKind to pick
 * which background to show and how long the countdown runs. If SetParamByKind is never called, the
 * field keeps its default 0, which is Type_Fail. Start registers this object with the boss model
 * under names matching ComputeInfoRteurn, ReliveReturn and ReliveCount, the handlers for ranking
 * rows, revive results and revive cost. A one-second Timer counts down and, at zero, returns the
 * player to the city the same way the continue buttons do.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;
using FallenTitan;
using ZalveFen;

public class Boss_FBCompute : MonoBehaviour {
	
	private Transform Panel;
	private Transform Item;

	/// <summary>
	/// Values come straight from the int passed to SetParamByKind: 0 is fail, 1 is win and 2 is
	/// instance end.
	/// </summary>
	enum ComputeKind
	{
		Type_Fail = 0,
		Type_Win,
        Type_FBEnd,
	}
    private ComputeKind _computeKind; 
	
	/// <summary>
	/// Seconds left on the countdown; Start sets it and Timer decrements it.
	/// </summary>
	int TimeCount;
	
	BOSS_FB_Model BossFBModel;
	
	/// <summary>
	/// Starts empty so the Count check in ComputeInfoRteurn works even when no reply has carried a
	/// list.
	/// </summary>
	List<GM_SinglePlayerInfo> RankingList;
	
	/// <summary>
	/// Fly-text template, looked up under Panel on first use by AddFlySpriteAndLabel and reused
	/// after that.
	/// </summary>
	Transform cloneObj2;
	
	void Start()
	{
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		
		BossFBModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_BossFB) as BOSS_FB_Model;
		if(BossFBModel == null)
		{
			Helper.Log("BossFBModel load error");
		}else {
			BossFBModel.RegisterViewObject("ComputeInfoRteurn", gameObject);
			BossFBModel.RegisterViewObject("ReliveReturn", gameObject);
			BossFBModel.RegisterViewObject("ReliveCount", gameObject);
		}
		
		Panel = gameObject.transform.Find("Camera/Anchor/Panel");
		if(Panel == null)
		{
			Helper.Log("Boss_FBCompute Load Panel Error");
		}
		
		RankingList = new List<GM_SinglePlayerInfo>();
		
		
		Item = Panel.Find("MyBG/DragPanel/Item");
		Helper.Log(Item);
		if(Item == null)
		{
			Helper.Log("Boss_FBCompute Item Null");
		}
		
		// The timer fires with zero delay, so Timer has already decremented once when the label
		// first shows: 9 for fail and instance end, 35 for win.
		if(_computeKind == ComputeKind.Type_Fail)
		{
			Transform FailObj = Panel.Find("FailBG");
			if(FailObj != null)
			{
				FailObj.gameObject.SetActive(true);
				TimeCount = 10;
				CancelInvoke("Timer");
				InvokeRepeating("Timer",0f,1f);
			}
		}else if(_computeKind == ComputeKind.Type_FBEnd)
		{
			Transform FailObj = Panel.Find("FBEndBG");
			if(FailObj != null)
			{
				FailObj.gameObject.SetActive(true);
				TimeCount = 10;
				CancelInvoke("Timer");
				InvokeRepeating("Timer",0f,1f);
			}
		}else {
			Transform WinObj = Panel.Find("WinBG");
			if(WinObj != null)
			{
				WinObj.gameObject.SetActive(true);
				TimeCount = 36;
				CancelInvoke("Timer");
				InvokeRepeating("Timer",0f,1f);
			}
		}
	}
	
	void Update()
	{
		
	}
	
	/// <summary>
	/// Builds one row per ranking entry by cloning the hidden Item template under its parent, each
	/// row 45 units below the one before. Rows are only added here; nothing already drawn is
	/// removed.
	/// </summary>
	void ComputeInfoRteurn(GM_RoleInfomation MyInfo)
	{
		// A null list keeps the previous RankingList.
		if(MyInfo.rolesInfo != null)
		{
			RankingList = MyInfo.rolesInfo;
		}
		
		
		if(RankingList.Count > 0 && Item != null)
		{
			for(int i = 0;i < RankingList.Count;i++)
			{
				GM_SinglePlayerInfo Info = RankingList[i];
				// The name is built by string concatenation, so row 0 is named "Item01" and row 1
				// "Item11".
				GameObject NewItem = PublicFunc.CloneGameObject(Item.parent.gameObject,Item.gameObject,"Item" + i + 1);
				Vector3 TempVal = Item.localPosition;
				TempVal.y -= i * 45;
				NewItem.transform.localPosition = TempVal;
				NewItem.SetActive(true);
				// Rank is the 1-based position in the received list, so the list order is taken as
				// the ranking order.
				SetRankingInfo(NewItem,Info,i + 1);
			}
		}
		
	}
	
	/// <summary>
	/// Result 0 closes the window; 1 and 2 both show the same localized revive tip; any other value
	/// does nothing.
	/// </summary>
	void ReliveReturn(GM_BossFightRelive MyInfo)
	{
		switch(MyInfo.result)
		{
		case 0 :
			Close(null);
			break;
		case 1 :
			AddFlySpriteAndLabel(Localization.Localize("Boss_FB_Resur"),Panel).PrepareFly();
			break;
		case 2 :
			AddFlySpriteAndLabel(Localization.Localize("Boss_FB_Resur"),Panel).PrepareFly();
			break;
		}
	}
	
	/// <summary>
	/// Looks Panel up again so the cost label can be set even if Start has not run yet.
	/// </summary>
	public void ReliveCount(GM_NotifyBossReliveCost ReturnInfo)
	{
		Panel = gameObject.transform.Find("Camera/Anchor/Panel");
		if(Panel == null)
		{
			Helper.Log("Boss_FBCompute Load Panel Error");
		}
		
		SetReliveLabel(ReturnInfo.cost);
	}
	
	/// <summary>
	/// Stops the countdown so Timer cannot fire after the exit, then calls ReturnCity with false;
	/// used for the win and instance-end exits.
	/// </summary>
	void PressWinContinue(GameObject obj)
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		CancelInvoke("Timer");
		FTCharacterManager.GetManager().ReturnCity(false);
	}
	
	/// <summary>
	/// Same as PressWinContinue, but passes true to ReturnCity; used for the fail exit.
	/// </summary>
	void PressContinue(GameObject obj)
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		CancelInvoke("Timer");
		FTCharacterManager.GetManager().ReturnCity(true);
	}
	
	
	/// <summary>
	/// The 20-money check uses the local role data. With less money only the revive tip is shown
	/// and no request is sent.
	/// </summary>
	void PressResur(GameObject obj)
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		if(FTPlayerLocal.roleInfo.m_money >= 20)
		{
			FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
			client.SendMessageEmpty((int)GameMessage.GM_REQUEST_BOSSFIGHT_RELIVE);
		}else {
			AddFlySpriteAndLabel(Localization.Localize("Boss_FB_Resur"),Panel).PrepareFly();
		}
	}
	
	/// <summary>
	/// Walks up the hierarchy to the enclosing GTWindow and closes it; does nothing if there is
	/// none.
	/// </summary>
	void Close(GameObject obj)
	{
		GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
		if(window != null)
		{
			GTWindowManager.CloseWindow(ref window);
		}
	}
	
	
	/// <summary>
	/// The cast is not range-checked, so any int outside 0 to 2 falls through to the win branches
	/// in Start and Timer. The call also sends an instance-info request to the logic server.
	/// </summary>
	public void SetParamByKind(int Kind)
	{
		
		_computeKind = (ComputeKind)Kind;
		
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		client.SendMessageEmpty((int)GameMessage.GM_REQUEST_FBINFO);
	}
	
	/// <summary>
	/// Refreshes the visible countdown each second, then at zero stops itself and exits. Fail mode
	/// exits through PressContinue; win and instance-end both exit through PressWinContinue.
	/// </summary>
	void Timer()
	{
		TimeCount --;
		
		if(_computeKind == ComputeKind.Type_Fail)
		{
			SetFailTime(TimeCount);
		}else if(_computeKind == ComputeKind.Type_FBEnd)
		{
			SetFBEndlTime(TimeCount);
		}else {
			SetWinTime(TimeCount);
		}
		
		if(TimeCount <= 0)
		{
			CancelInvoke("Timer");
			if(_computeKind == ComputeKind.Type_Fail)
			{
				PressContinue(null);
			}else {
				PressWinContinue(null);
			}
		}
	}
	
	/// <summary>
	/// Fills the label children of one cloned row and skips any child that is missing. For the
	/// local player in win mode it also writes the rank sentence into the win panel's rank label.
	/// </summary>
	void SetRankingInfo(GameObject obj,GM_SinglePlayerInfo ra,int rank)
	{
		Transform tran = obj.transform.Find("Count");
		if(tran != null)
		{
			tran.GetComponent<UILabel>().text = "" + ra.score;	
		}
		
		
		Transform tranExp = obj.transform.Find("Exp");
		if(tranExp != null)
		{
			tranExp.GetComponent<UILabel>().text = "" + ra.expgod;		
		}
		
		Transform tranGold = obj.transform.Find("Gold");
		if(tranGold != null)
		{
			tranGold.GetComponent<UILabel>().text = "" + ra.goldgot;
		}
		
		Transform tranLevel = obj.transform.Find("Level");
		if(tranLevel != null)
		{
			tranLevel.GetComponent<UILabel>().text = "" + ra.level;
		}
		
		Transform tranName = obj.transform.Find("Name");
		if(tranName != null)
		{
			tranName.GetComponent<UILabel>().text = ra.name;
		}
		
		Transform tranProfession = obj.transform.Find("Profession");
		if(tranProfession != null)
		{
			// The profession number becomes part of a localization key; for example, profession 2
			// looks up "professional 2".
			tranProfession.GetComponent<UILabel>().text = Localization.Localize("professional " + ra.proffession);
		}
		
		Transform tranRankings = obj.transform.Find("Rankings");
		if(tranRankings != null)
		{
			tranRankings.GetComponent<UILabel>().text = "" + rank;	
		}
		
		if(ra.roleID == FTPlayerLocal.roleInfo.m_RoleID && _computeKind == ComputeKind.Type_Win)
		{
			Transform tranRank = Panel.Find("WinBG/RandLabel");
			if(tranRank != null)
			{
				tranRank.GetComponent<UILabel>().text = "您的排名为第" + rank + "位";
			}
		}
	}
	
	void SetFBEndlTime(int Count)
	{
		Transform RemainTran = Panel.Find("FBEndBG/TimeLabel");
		if(RemainTran != null)
		{
			RemainTran.GetComponent<UILabel>().text = "" + Count;
		}
	}
	
	void SetFailTime(int Count)
	{
		Transform RemainTran = Panel.Find("FailBG/TimeLabel");
		if(RemainTran != null)
		{
			RemainTran.GetComponent<UILabel>().text = "" + Count;
		}
	}
	
	void SetReliveLabel(int Count)
	{
		Transform RemainTran = Panel.Find("FailBG/ResetButton/ResetLabel");
		if(RemainTran != null)
		{
			RemainTran.GetComponent<UILabel>().text = "" + Count;
		}
	}
	
	/// <summary>
	/// Formats seconds as two-digit minutes and seconds. For example, 75 gives Minute 1 and Second
	/// 15, shown as "01：15", and 5 shows "00：05".
	/// </summary>
	void SetWinTime(int Count)
	{
		Transform RemainTran = Panel.Find("WinBG/TimeLabel");
		if(RemainTran != null)
		{
			int Minute = Count/60;
			int Second = Count - Minute * 60;
			
			string MinuteStr = string.Empty;
			string SecondStr = string.Empty;
			
			if(Minute > 9)
			{
				MinuteStr = "" + Minute;
			}else {
				MinuteStr = "0" + Minute;
			}
			
			if(Second > 9)
			{
				SecondStr = "" + Second;
			}else {
				SecondStr = "0" + Second;
			}
			
			RemainTran.GetComponent<UILabel>().text = "即将传送：" + MinuteStr + "：" + SecondStr;
		}
	}
	
	/// <summary>
	/// Clones the fly-text template, sets its Label child's text and queues the clone in the shared
	/// FlyWordCache. The cache is returned so callers can chain PrepareFly. With a null parent the
	/// clone is made by name instead of under a parent.
	/// </summary>
	public FlyWordCache AddFlySpriteAndLabel(string content, Transform parent)
    {
     	FlyWordCache cache = FlyWordCache.GetInstance();
		 if(cloneObj2 == null)
		 {
			 cloneObj2 = Panel.Find("fly_sprite_label_clone");
		 }
		
        GameObject go;

        if (parent == null)
        {
            go = MathOperation.Clone(cloneObj2, cloneObj2.name);
        }
        else
        {
            go = MathOperation.Clone(cloneObj2, parent);
        }
        go.transform.Find("Label").GetComponent<UILabel>().text = content;
        cache.AddFlyWord(go);
        return cache;
    }
}
