/*
 * Runs the boss-instance entry screen: a choice of four difficulty tiers, a paged ranking list for
 * the chosen tier, per-tier usage counts, a countdown and a start request. Start registers this
 * object with the boss model under names matching BossFBInfoReturn, BossFBHardReturn and
 * BossFBStartReturn, then requests the first ranking page and the tier counts. Ranking pages are
 * appended as replies arrive. CurrentPage counts the rows already drawn and becomes the start
 * offset of the next request when a drag ends, and IsStartLoad blocks another request until the
 * reply is drawn. Changing tier destroys the drawn rows, resets paging and reloads from offset
 * zero.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;
using FallenTitan;
using ZalveFen;


/// <summary>
/// Plain data holder for one ranking row: rank, name, profession number and count.
/// </summary>
public class Ranking {

	public Ranking()
	{
		
	}
	
	private int _Rank;
	public int Rank
	{
		get 
		{
			return _Rank;
		}
		set
		{
			_Rank = value;
		}
	}
	
	private string _Name;
	public string Name
	{
		get 
		{
			return _Name;
		}
		set
		{
			_Name = value;
		}
	}
	
	
	private int _Profession;
	public int Profession
	{
		get 
		{
			return _Profession;
		}
		set
		{
			_Profession = value;
		}
	}
	
	private uint _Count;
	public uint Count
	{
		get 
		{ 
			return _Count;
		}
		set
		{
			_Count = value;
		}
	}
}

public class Boss_FBStrat : MonoBehaviour {
	
	private Transform Panel;
	private Transform Item;
	
	/// <summary>
	/// Selected tier, 1 to 4, matching the DiffButton number; requests send it minus one.
	/// </summary>
	private int DiffIndex;
	
	private UIDraggablePanel draggable;
	
	
	BOSS_FB_Model BossFBModel;
	
	/// <summary>
	/// StartPage is the row offset sent with the next ranking request, EndPageCount the number of
	/// rows asked for, and CurrentPage the number of rows already drawn.
	/// </summary>
	int StartPage;
	int EndPageCount;
	int CurrentPage;
	
	/// <summary>
	/// Accumulates every ranking row received for the current tier; ShowRanking draws only the
	/// entries past CurrentPage.
	/// </summary>
	List<GM_RankInfoSingle> GMRankingsList;
	List<GM_HardLevelInfo> GMHardLevelList;
	int StartKeyCount;
	/// <summary>
	/// True from the moment a drag asks for more rows until ShowRanking has drawn the reply.
	/// </summary>
	bool IsStartLoad;
	
	/// <summary>
	/// Total ranking rows reported by the server; paging stops once CurrentPage reaches it.
	/// </summary>
	int MaxCount;
	
	Transform cloneObj2;
	
	/// <summary>
	/// Seconds left on the countdown; Timer closes the window when it runs out.
	/// </summary>
	int NextStartTime;
	
	void Start()
	{
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		
		Panel = transform.Find("Camera/Anchor/Panel");
		if(Panel == null)
		{
			Helper.Log("Boss_FBStart Load Panel Error");
		}
		
		BossFBModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_BossFB) as BOSS_FB_Model;
		if(BossFBModel == null)
		{
			Helper.Log("BossFBModel load error");
		}else {
			BossFBModel.RegisterViewObject("BossFBInfoReturn",gameObject);
			BossFBModel.RegisterViewObject("BossFBHardReturn",gameObject);
			BossFBModel.RegisterViewObject("BossFBStartReturn",gameObject);
		}
		
		Helper.Log("" + FTPlayerLocal.roleInfo.m_money);
		
		DiffIndex = 1;
		
		StartPage = 0;
		CurrentPage = 0;
		EndPageCount = 9;
		
		GMRankingsList = new List<GM_RankInfoSingle>();
		GMHardLevelList = new List<GM_HardLevelInfo>();
		
		// The start-key label always shows ×1, while the remaining key count comes from the
		// ranking reply.
		StartKeyCount = 1;
		
		IsStartLoad = false;
		MaxCount = 0;
		
		NextStartTime = 0;
		
		SetStartKeyCount(StartKeyCount);
		
		// The template row's parent carries the UIDraggablePanel, so finishing a drag on the list
		// triggers loading the next page.
		Item = Panel.Find("LFunction/Drag Panel/Item");
		if(Item != null)
		{
			
			draggable  = Item.parent.GetComponent<UIDraggablePanel>();
			if(draggable != null)
			{
				draggable.onDragFinished = DragFinished;
			}
		}

		LoadBossFBInfo();
		
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		client.SendMessageEmpty((int)GameMessage.GM_REQUEST_HARDLEVELINFO);
	}
	
	/// <summary>
	/// Shows the "send" wait indicator, which the info and tier replies stop, and asks for
	/// EndPageCount rows of the selected tier starting at StartPage. The tier is sent zero-based,
	/// so tier 1 goes out as 0.
	/// </summary>
	void LoadBossFBInfo()
	{
		Wait.startWait("send");
		
		GM_GetBossFightInfoRequest LoadInfo = new GM_GetBossFightInfoRequest();
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		
		LoadInfo.ranklevel = DiffIndex - 1;
		LoadInfo.rankliststart = StartPage;
		LoadInfo.ranklistcount = EndPageCount;
		
		client.SendProtoBuf<GM_GetBossFightInfoRequest>((int)GameMessage.GM_REQUEST_BOSSFIGHT_DATA,LoadInfo);	
		
	}
	
	/// <summary>
	/// Each reply updates the player's own rank and score, the total row count and the remaining
	/// keys, then appends and draws its rows. The countdown starts from the first reply only; later
	/// pages leave it running instead of restarting it.
	/// </summary>
	void BossFBInfoReturn(GM_BossFightInfoReturn MyInfo)
	{
		
		SetMyInfo("我的排名：" + MyInfo.myselfrank + "名，" + MyInfo.myselfscore + "分");
		
		MaxCount = MyInfo.rankcount;
		SetRemainKeyCount(MyInfo.count);
		
		GMRankingsList.AddRange(MyInfo.rankinfo);
		ShowRanking();
		
		if(NextStartTime <= 0)
		{
			NextStartTime = MyInfo.lasttime;
			
			CancelInvoke("Timer");
			InvokeRepeating("Timer",0f,1f);
		}
		
		
		Wait.stopWait("send");
	}
	
	/// <summary>
	/// Replaces the stored tier list and updates each tier button, numbering entries from 1;
	/// SetDiffAllInfo ignores entries beyond the fourth.
	/// </summary>
	void BossFBHardReturn(GM_HardLevelInfoReturn MyInfo)
	{
		
		GMHardLevelList.RemoveRange(0,GMHardLevelList.Count);
		
		GMHardLevelList.AddRange(MyInfo.inforet);
		
		for(int i = 0;i < GMHardLevelList.Count;i++)
		{
			GM_HardLevelInfo GMHardLevel = GMHardLevelList[i];
			SetDiffAllInfo(i + 1,GMHardLevel.used,GMHardLevel.total);
		}
		
		Wait.stopWait("send");
	}
	
	/// <summary>
	/// Result 0 does nothing, and 1 to 4 each show a localized tip. Result 2 also requests the tier
	/// counts again so the buttons show fresh numbers.
	/// </summary>
	void BossFBStartReturn(GM_BossFightReturn MyInfo)
	{
		string tip = string.Empty;
		switch(MyInfo.result)
		{
		case 0 :
			break;
		case  1:
			tip = Localization.Localize("Boss_FB_NotKey");
			AddFlySpriteAndLabel(tip,Panel).PrepareFly();
			break;
		case  2:
			tip = Localization.Localize("Boss_FB_NotAllKey");
			AddFlySpriteAndLabel(tip,Panel).PrepareFly();
			FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
			client.SendMessageEmpty((int)GameMessage.GM_REQUEST_HARDLEVELINFO);
			break;
		case 3:
			tip = Localization.Localize("Boss_FB_No_Start");
			AddFlySpriteAndLabel(tip,Panel).PrepareFly();
			break;
		case 4:
			tip = Localization.Localize("Boss_FB_LevelErro");
			AddFlySpriteAndLabel(tip,Panel).PrepareFly();
			break;
		}
	}
	
	/// <summary>
	/// The tier number is read from character 10 of the button name. "DiffButton" is 10 characters,
	/// so "DiffButton3" yields 3. Shorter names and the already selected tier are ignored, and a
	/// non-numeric suffix makes int.Parse throw.
	/// </summary>
	void PressDiff(GameObject obj)
	{
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		
		
		if(obj == null)
		{
			return;
		}
		
		if(obj.name.Length < 11)
		{
			return;
		}
		
		int Index = int.Parse(obj.name.Substring(10));
		
		if(Index == DiffIndex)
		{
			return;
		}
		
		ChangeDiffInfo(Index);
	}
	
	bool bSendingGoToBossFB;
	/// <summary>
	/// Ignores clicks for 0.5 seconds after a request: the flag is set here and cleared by the
	/// delayed SendGoToBossFbTimeOK.
	/// </summary>
	void PressStart(GameObject obj)
	{
		if(!bSendingGoToBossFB)
		{
			bSendingGoToBossFB = true;
			Invoke("SendGoToBossFbTimeOK",0.5f);
			
			StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
			
			GM_BossFightRequest StartInfo = new GM_BossFightRequest();
			FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
			
			StartInfo.level = DiffIndex - 1;
			
			client.SendProtoBuf<GM_BossFightRequest>((int)GameMessage.GM_REQUEST_TAKEBOSSFIGHT,StartInfo);
		}
	}
	
	void SendGoToBossFbTimeOK()
	{
		bSendingGoToBossFB = false;
	}
	
	void ColseWindows(GameObject obj)
	{
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
		GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
		if(window != null)
		{
			GTWindowManager.CloseWindow(ref window);
		}
	}
	
	/// <summary>
	/// Shows the remaining time as hours, minutes and seconds joined by colons, then decrements, so
	/// the first tick shows the full value. At zero it stops and closes the window.
	/// </summary>
	void Timer()
	{
		System.TimeSpan mTimeSpan = MathOperation.SecondToTime(NextStartTime);
		
		string mTimeStr = string.Join(":",new string[]{
			MathOperation.CalculateTime(mTimeSpan.Hours),
            MathOperation.CalculateTime(mTimeSpan.Minutes),
            MathOperation.CalculateTime(mTimeSpan.Seconds)});
		
		SetTimeInfo(mTimeStr);
		
		NextStartTime --;
		
		if(NextStartTime <= 0)
		{
			CancelInvoke("Timer");
			
			ColseWindows(null);
		}
	}
	
	void ChangeDiffInfo(int index)
	{
		if(Panel == null)
		{
			return;
		}
		
		// Deselects the old tier button before selecting the new one; DiffIndex is updated afterwards
		// so the old index is still known.
		if(index != DiffIndex)
		{
			ChangeSelect(DiffIndex,false);
		}
		
		ChangeSelect(index,true);
		
		
		DiffIndex = index;
		
		ChangePanelAllInfo();
		
		if(Item != null)
		{
			// Removes every cloned row, found by the "Item" name prefix, while keeping the
			// template itself.
			for(int i = Item.parent.childCount - 1;i >= 0;i--)
			{
				Transform child = Item.parent.GetChild(i);
				if(child != Item && child.name.StartsWith("Item"))
				{
					Destroy(child.gameObject);
				}
			}
		}
		// Clearing the list and resetting both offsets makes the next reply draw from row 0 again.
		GMRankingsList.Clear();
		CurrentPage = 0;
		StartPage = 0;
		LoadBossFBInfo();
	}
	
	/// <summary>
	/// Maps the tier to its difficulty and level-range labels; a tier outside 1 to 4 keeps the
	/// initial strings.
	/// </summary>
	void ChangePanelAllInfo()
	{
		string DiffLevelStr = "(Lv.12~Lv.50)";
		string DiffStr = "难度：普通";
		
		switch(DiffIndex)
		{
		case 1 :
			DiffLevelStr = "(Lv.30~Lv.50)";
			DiffStr = "难度：普通";
			break;
		case 2:
			DiffLevelStr = "(Lv.51~Lv.70)";
			DiffStr = "难度：冒险";
			break;
		case 3:
			DiffLevelStr = "(Lv.71~Lv.80)";
			DiffStr = "难度：王者";
			break;
		case 4:
			DiffLevelStr = "(Lv.81~Lv.90)";
			DiffStr = "难度：炼狱";
			break;
		}
		
		SetDiffLabel(DiffStr);
		SetDiffLevelLabel(DiffLevelStr);
	}
	
	/// <summary>
	/// Requests the next page only when no load is pending and fewer rows are drawn than the
	/// server's total. For example, with 9 of 25 drawn it sends offset 9.
	/// </summary>
	void DragFinished()
	{
		if(!IsStartLoad)
		{
			if(CurrentPage < MaxCount)
			{
				IsStartLoad = true;
				StartPage = CurrentPage;
				LoadBossFBInfo();
			}
		}
		
	}
	
	/// <summary>
	/// Draws entries from CurrentPage to the end of the list, each placed 55 units lower per list
	/// index, then advances CurrentPage by the number drawn and allows the next load. For example,
	/// after a second reply of 9 rows the list holds 18, rows 9 to 17 are drawn and CurrentPage
	/// becomes 18.
	/// </summary>
	void ShowRanking()
	{
		int RankIndex = 0;
		
		for(int i = CurrentPage;i < GMRankingsList.Count;i++)
		{
			GM_RankInfoSingle RankInfo = GMRankingsList[i];
			
			GameObject NewItem = PublicFunc.CloneGameObject(Item.parent.gameObject,Item.gameObject,"Item" + i + 1);
			Vector3 TempVal = Item.localPosition;
			TempVal.y -= i * 55;
			NewItem.transform.localPosition = TempVal;
			NewItem.SetActive(true);
			SetRankingInfo(NewItem,RankInfo);
			
			RankIndex ++;
		}
		
		CurrentPage += RankIndex;
		
		IsStartLoad = false;
	}
	
	/// <summary>
	/// Rows for the local player get an NGUI colour tag and other rows white. Places 1 to 3 show a
	/// sprite named "top" plus the place; lower places show the number as text.
	/// </summary>
	void SetRankingInfo(GameObject obj,GM_RankInfoSingle ra)
	{
		string TextColor = "[FFFFFF]";
		if(ra.roleID == FTPlayerLocal.roleInfo.m_RoleID)
		{
			TextColor = "[FFCE02]";
		}
		
		if(ra.place <= 3)
		{
			Transform tran = obj.transform.Find("Rank");
			if(tran != null)
			{
				tran.GetComponent<UISprite>().spriteName = "top" + ra.place;
				tran.gameObject.SetActive(true);
			}
		}else {
			Transform RankLabel = obj.transform.Find("RankLabel");
			if(RankLabel != null)
			{
				RankLabel.GetComponent<UILabel>().text = TextColor + ra.place;
				RankLabel.gameObject.SetActive(true);
			}
		}
		
		Transform NameLabel = obj.transform.Find("NameLabel");
		if(NameLabel != null)
		{
			NameLabel.GetComponent<UILabel>().text = TextColor + ra.name;
		}
		
		Transform ProfessionLabel = obj.transform.Find("ProfessionLabel");
		if(ProfessionLabel != null)
		{
			ProfessionLabel.GetComponent<UILabel>().text = TextColor + Localization.Localize("professional " + ra.proffession);
		}
		
		Transform CountLabel = obj.transform.Find("CountLabel");
		if(CountLabel != null)
		{
			CountLabel.GetComponent<UILabel>().text = TextColor + ra.score;	
		}
	}
	
	/// <summary>
	/// Ignores tiers outside 1 to 4. The progress bar's x scale is used divided by total, times
	/// 300; for example, 3 of 10 gives 90.
	/// </summary>
	void SetDiffAllInfo(int index,int Current,int Max)
	{
		if(index < 1 || index > 4)
		{
			return;
		}
		
		Transform diffButton = Panel.Find("RFunction/DiffButton" + index);
		if(diffButton != null)
		{
			Transform NumLabel = diffButton.Find("NumLabel");
			if(NumLabel != null)
			{
				
				NumLabel.GetComponent<UILabel>().text = "(" + Current + "/" + Max + ")";
			}
		
			float Ratio = (float)Current / (float)Max * 300.0f;
			Transform Progress = diffButton.Find("Progress");
			if(Progress != null)
			{
				Vector3 TempRatio = Progress.transform.localScale;
				TempRatio.x = Ratio;
				Progress.transform.localScale = TempRatio;
			}
		}
		
	}
	
	void SetDiffLabel(string Info)
	{
		Transform ButtomTran = Panel.Find("LLabel/DiffLabel");
		if(ButtomTran != null)
		{
			ButtomTran.GetComponent<UILabel>().text = Info;
		}
	}
	
	void SetDiffLevelLabel(string Info)
	{
		Transform ButtomTran = Panel.Find("LLabel/DiffLevelLabel");
		if(ButtomTran != null)
		{
			ButtomTran.GetComponent<UILabel>().text = Info;
		}
	}
	
	void SetMyInfo(string Info)
	{
		Transform ButtomTran = Panel.Find("LLabel/MyInfoLabel");
		if(ButtomTran != null)
		{
			ButtomTran.GetComponent<UILabel>().text = Info;
		}
	}
	
	void SetTimeInfo(string Info)
	{
		Transform ButtomTran = Panel.Find("RLabel/TimeInfo");
		if(ButtomTran != null)
		{
			ButtomTran.GetComponent<UILabel>().text = Info;
		}
	}
	
	void SetStartKeyCount(int count)
	{
		Transform ButtomTran = Panel.Find("RLabel/StartKeyCount");
		if(ButtomTran != null)
		{
			ButtomTran.GetComponent<UILabel>().text = "×" + count;
		}
	}
	
	void SetRemainKeyCount(int count)
	{
		Transform ButtomTran = Panel.Find("RLabel/RemainKeyCount");
		if(ButtomTran != null)
		{
			ButtomTran.GetComponent<UILabel>().text = "×" + count;
		}
	}
	
	/// <summary>
	/// For a selected tier, shows the Select child and hides NotSelect; for an unselected tier it
	/// does the reverse.
	/// </summary>
	void ChangeSelect(int index,bool IsShowSelect)
	{
		Transform diffButton = Panel.Find("RFunction/DiffButton" + index);
		if(diffButton != null)
		{
			Transform NotSelect = diffButton.Find("NotSelect");
			if(NotSelect != null)
			{
				NotSelect.gameObject.SetActive(!IsShowSelect);
			}
			Transform Select = diffButton.Find("Select");
			if(Select != null)
			{
				Select.gameObject.SetActive(IsShowSelect);
			}
		}
	}
	
	/// <summary>
	/// Clones the fly-text template, looked up once under Panel, sets its Label text and returns
	/// the shared cache so callers can chain PrepareFly.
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
