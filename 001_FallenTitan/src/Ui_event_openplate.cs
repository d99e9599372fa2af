/*
 * Runs the card-flip screen shown after a dungeon run. Start grays cards 5 to 8 when the VIP level
 * is zero or less, starts the panel entry animation, tells the plate model to send SendAutoPlate,
 * registers SwitchCard and ToNotifySwitchCard as view callbacks and fills prices. Update counts
 * ten one-second ticks and then returns to the city, two seconds later if no card was picked. A
 * click sends SendSwitchCard, SwitchCard handles the reply and NotifySwitchCard turns over the
 * card the server names; card numbers map to panels by number mod 4, with 0 meaning panel 4.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class Ui_event_openplate : MonoBehaviour {
	
	/// <summary>
	/// Starts with an out-tangent of 3, so tweens move fast at first and settle towards the end;
	/// shared by the position and alpha tweens.
	/// </summary>
	static readonly AnimationCurve mTweenCurve = new AnimationCurve(
		new Keyframe(0f, 0f, 0f, 3f),
		new Keyframe(1f, 1f, 0f, 0f));

	static void OnPanelOutFinished (UITweener t) { t.gameObject.SetActive(false); }

	private BaseModel localmodel;
	private BaseModel teammodel;
	private PBMessage.GM_NotifyCardSwitch m_card;
	
	private plateinfo plate;
	/// <summary>
	/// -1 while no card is chosen; otherwise the number parsed from the clicked button's name.
	/// </summary>
	private int whichcard;
	private Transform Panel;
	private UILabel timelabel;
	private bool now_start;
	private int count;
	private int maxcount;
	private float m_current_time;
	private float m_start_time;
	private float m_change_time = 1f;
	
	
	void Start() {
		count = 0;
		maxcount = 10;
		now_start = true;
				
		Transform time = gameObject.transform.Find ("Camera/Panel/Label time");
		timelabel = time.GetComponent<UILabel> ();
		Panel = gameObject.transform.Find ("Camera/Panel");
		
		whichcard = -1;
		VipToGray ();
		StartCoroutine (Panelout ());
		//翻牌  价格
		plate = plateinfo.getintance();
		ModelManager.GetModelManager();
		localmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_plate);
		// Without the plate model Start stops here: no callbacks are registered, prices stay unset
		// and teammodel stays null, while the countdown still runs because its fields are set
		// above.
		if (localmodel == null) 
			return;
		teammodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Team);
		Plate_info_model model = (Plate_info_model)localmodel;
		model.m_fbid = (uint)BattleBase.singleton().fbId;
		model.notifyfunction ("SendAutoPlate", null);
		
		localmodel.RegisterViewObject ("SwitchCard", this.gameObject);
		localmodel.RegisterViewObject ("ToNotifySwitchCard", this.gameObject);
		UpdateCardPrice (plate.getprice);
		
		LoadDataFromDB();
	}
	
	void Update() {
		// Once count reaches maxcount this guard fails, so the end-of-countdown branch below runs
		// only once.
		if (now_start && count < maxcount) {
			m_current_time += Time.deltaTime;
			if (m_current_time >= m_change_time) {
				m_current_time = 0;
				count++;
				CountDown();
			}
			
			if (count == maxcount) {
				if (whichcard == -1){
					ChannelManage.GetInterface().is_endFb = false;
					StartCoroutine(OpenPlateAuto());
				}
				else{
					ChannelManage.GetInterface().is_endFb = false;
					FallenTitan.FTCharacterManager.GetManager().ReturnCity(false);
				}
			}
		}
	}
	
	
	private IEnumerator Panelout()
	{
		yield return new WaitForSeconds(0.2f);
		
		// Panels 2 and 3 start first and panels 1 and 4 half a second later; with isIn true only
		// panels that are currently inactive are moved and faded in.
		PanelOutInMove ("Panel 2", true, "obj_button", Vector3.zero, new Vector3 (100f, 0, 0));
		PanelOutInMove ("Panel 3", true, "obj_button", Vector3.zero, new Vector3 (-100f, 0, 0));
		yield return new WaitForSeconds(0.5f);
		PanelOutInMove ("Panel 1", true, "obj_button", Vector3.zero, new Vector3 (200f, 0, 0));
		PanelOutInMove ("Panel 4", true, "obj_button", Vector3.zero, new Vector3 (-200f, 0, 0));
		yield return 0;
	}
	
	private void VipToGray()
	{
		PlayerVip m_vip = PlayerVipMessage.getInterface().getVip();
		for(int i=5;i<9;i++)
		{
			// i from 5 to 8 gives panels 1, 2, 3 and, since 8 mod 4 is 0, panel 4.
			int num = i % 4;
			if(num == 0){num = 4;}
			Transform buttonobj = Panel.transform.Find("Panel " + num + "/obj_button/Image Button " + i);
			if(m_vip.m_viplv <= 0)
			{
				//Get Button's childobj
				Transform background = buttonobj.transform.Find("Background");
				Transform sprite = buttonobj.transform.Find("hide/sprite");
				
				FallenTitan.FTFunctionClass.ChangeSpriteColor(background, true);
				FallenTitan.FTFunctionClass.ChangeSpriteColor(sprite, true);
			}
		}
	}
	
	private bool LoadDataFromDB()
	{
		bool result = LocalConifg.getInstance().open("game.db");
		if (!result)
		{
			Helper.LogError("open database failed");
		}
		
		return result;
   }
		
	private void UpdateCardPrice(List<uint> m_price)
	{
		int cardnum = 1;
		foreach(uint card in m_price)
		{
			// The n-th price goes to button n+8 in panel n, so prices [10, 20] fill buttons 9 and
			// 10 in panels 1 and 2; each price needs such a button, or label is null.
			string pricename = "Camera/Panel/Panel "+cardnum+"/obj_button/Image Button " + (cardnum+8) + "/hide/Label gold";
			Transform label = gameObject.transform.Find (pricename);
			UILabel pricelabel = label.GetComponent<UILabel> ();
			
			pricelabel.text = card.ToString();
			
			cardnum++;
		}
	}
	
	private void ClickCard(GameObject obj) {
		// A click less than 0.1 s after m_start_time is dropped and moves m_start_time to now;
		// nothing else sets m_start_time.
		if (Time.time - m_start_time < 0.1f) {
			m_start_time = Time.time;
			return;
		}
		int index = obj.name.LastIndexOf(" ");
		// The substring keeps the leading space, which Convert.ToInt32 accepts: "Image Button 10"
		// gives 10.
		whichcard = Convert.ToInt32(obj.name.Substring(index,(obj.name.Length-index)));
		// Cards 5 to 8 send no request and leave no card chosen.
		if (whichcard > 4 && whichcard < 9)//when click back card, do nothing
		{
			whichcard = -1;
			return;
		}
		
		BoxCollider collider = obj.GetComponent<BoxCollider>();
		collider.enabled = false;
		localmodel.notifyfunction ("SendSwitchCard", Convert.ToUInt32 (whichcard));
	}
	
	private void SwitchCard(uint result) {
		
		// A nonzero result shows the localized message "card " plus the code; zero locks all four
		// buttons of the chosen card's row, buttons 1 to 4 when whichcard is 0 to 4 and buttons 9
		// to 12 otherwise.
		if (result != 0) {
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("card "+result));
		} else {
			if(whichcard < 5 && whichcard >= 0)
			{
				for (int i = 1; i < 5; i ++) {
					Transform button = Panel.transform.Find ("Panel "+i+"/obj_button/Image Button "+i);
					BoxCollider collider_branch = button.GetComponent<BoxCollider>();
					
					if(collider_branch != null)
						collider_branch.enabled = false;
				}
			}
			else
			{
				for (int i = 1; i < 5; i ++) {
					Transform button = Panel.transform.Find ("Panel "+i+"/obj_button/Image Button "+(i+8));
					BoxCollider collider_branch = button.GetComponent<BoxCollider>();
					
					if(collider_branch != null)
						collider_branch.enabled = false;
				}
			}
			
		}
	}
	
	private void ToNotifySwitchCard(PBMessage.GM_NotifyCardSwitch card)
	{
		VipNotice();
		
		NotifySwitchCard (card);
	}
	
	private void NotifySwitchCard(PBMessage.GM_NotifyCardSwitch card)
	{
		// SetNoticed reads m_card, so it relies on this having been stored first.
		m_card = card;
		
		// E.g. card 10 gives panel 2 and the path "Panel 2/obj_button/Image Button 10".
		uint panel = card.whichcard % 4;
		if(panel == 0)
		{panel = 4;}
		//翻开card
		string buttonname = "Panel " + panel + "/obj_button/Image Button " + card.whichcard;
		Transform switchbutton = Panel.transform.Find (buttonname);
		BoxCollider collider = switchbutton.GetComponent<BoxCollider>();
		collider.enabled = false;
		
		XChnageImage ximage = switchbutton.GetComponent<XChnageImage>();
		ximage.SaveCard(m_card, card.whichcard);
	}
	
	public void SetNoticed(uint which_panel, string which_effect)
	{
		Transform effectcamera = gameObject.transform.Find ("effectCamera");
		Transform effectanchor = effectcamera.transform.Find ("effectAnchor");
		Transform[] objlist = effectcamera.GetComponentsInChildren<Transform> ();
		effectcamera.gameObject.layer = LayerMask.NameToLayer ("UI_EFFECT");
		effectanchor.gameObject.layer = LayerMask.NameToLayer ("UI_EFFECT");
		foreach (Transform child in objlist) {
		child.gameObject.layer = LayerMask.NameToLayer ("UI_EFFECT");
		}
		uint num = 1;
		// x is -340 plus 235 per panel step and y is 180 minus 200 per row, with row = (card - 1)
		// / 4 + 1; card 10 in panel 2 gives x = -105, row 3 and y = -220.
		int Lx = Convert.ToInt32(-340 + 235 * (which_panel-1));
		if(m_card.whichcard == 1)
		{num = 1;}
		else
		{
			num = (uint)((m_card.whichcard-1) / 4 + 1);
		}
		int Ly = Convert.ToInt32(180 + -200 * (num-1));
		Transform effect = gameObject.transform.Find ("effectCamera/effectAnchor/"+which_effect);
		effect.transform.localPosition = new Vector3(Lx, Ly, 0);
		effect.gameObject.SetActive(true);
	}
	
	private void VipNotice()
	{
		// Shown only for a chosen card 1 to 4 and a VIP level above zero; card 2 places the effect
		// at x = -330 + 230 = -100, y = -36.
		if(whichcard < 5 && whichcard > 0)
		{
			PlayerVip m_vip = PlayerVipMessage.getInterface().getVip();
			if(m_vip.m_viplv > 0)
			{
				Transform effect = gameObject.transform.Find("effectCamera/effectAnchor/30_02");
				int Lx = Convert.ToInt32(-330 + 230 * (whichcard-1));
				effect.transform.localPosition = new Vector3(Lx, -36, 0);
				effect.gameObject.SetActive(true);
			}
		}
	}
	
	private void CountDown() {
		int num = maxcount - count;
		timelabel.text = num.ToString ();
	}
	
	IEnumerator OpenPlateAuto() {
		yield return new WaitForSeconds(2);
		FallenTitan.FTCharacterManager.GetManager().ReturnCity(false);
	}
	
	private void OpenWindowCallBack(GTWindow win)
	{
		FallenTitan.FTTRiggerGroup.GetInstance().AddWindow(win);
	}
	
	private void closewindow() {
		GTWindow win = NGUITools.FindInParents<GTWindow>(gameObject);
		if (win != null) {
			ZalveFen.GTWindowManager.CloseWindow(ref win);
		}
	
	}
	
	/// <summary>
	/// Tells the team model to leave the dungeon and then to start a battle, in that order;
	/// teammodel is only set when Start found the plate model.
	/// </summary>
	private void StartTeamBatttle()
	{
		fbinfor teaminfo = new fbinfor();
		teaminfo.roleid = (uint)FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
		teaminfo.fbid = (uint)BattleBase.singleton().fbId;
		teammodel.notifyfunction ("SendOutFB", teaminfo);
		teammodel.notifyfunction ("SendStartBattle", null);
	}
	
	IEnumerator wait(){
		yield return new WaitForSeconds(0.5f);
		teammodel.notifyfunction ("SendStartBattleMsg", null);
	}
	
	private void ReturnCity()
	{
		FallenTitan.FTCharacterManager.GetManager ().ReturnCity (false);
	}
	
	/// <summary>
	/// An inactive panel with isIn true slides from end to start, an active one with isIn false
	/// slides from start to end, and other cases get no position tween. Any existing TweenPosition
	/// is destroyed first, and the alpha change follows in PanelOutIn.
	/// </summary>
	private void PanelOutInMove(string panelName, bool isIn, string obj_name, Vector3 start, Vector3 end){
		GameObject panel = gameObject.transform.Find ("Camera/Panel/" + panelName).gameObject;
		GameObject obj_button = panel.transform.Find ("" + obj_name).gameObject;
		if(panel.activeSelf)
		{
			if (!isIn) {
				TweenPosition tp = obj_button.GetComponent<TweenPosition>();
				if (tp != null) Destroy(tp);
				
				tp = obj_button.AddComponent<TweenPosition>();
				tp.from = start;
				tp.to = end;
				tp.duration = 1.2f;
				tp.animationCurve = mTweenCurve;
				tp.transform.localPosition = tp.from;
			}
		}
		else{
			if (isIn) {
				TweenPosition tp = obj_button.GetComponent<TweenPosition>();
				if (tp != null) Destroy(tp);
				
				tp = obj_button.AddComponent<TweenPosition>();
				tp.from = end;
				tp.to = start;
				tp.duration = 1.2f;
				tp.animationCurve = mTweenCurve;
				tp.transform.localPosition = tp.from;
			}
		}
		PanelOutIn(panelName, isIn);
	}
	
	/// <summary>
	/// Fading out takes each UIPanel under an active panel from alpha 1 to 0 over 2 s and hides it
	/// when done; fading in activates each UIPanel under an inactive panel and takes it from 0 to
	/// 1. Inactive children are included in both searches.
	/// </summary>
	private void PanelOutIn(string panelName, bool isIn){
		GameObject panel = gameObject.transform.Find ("Camera/Panel/" + panelName).gameObject;
		if (panel.activeSelf) {
			if(!isIn)
			{
				UIPanel[] panellist = panel.GetComponentsInChildren<UIPanel>(true);
				foreach(UIPanel child in panellist)
				{
					TweenAlpha tw = child.gameObject.GetComponent<TweenAlpha>();
					if (tw != null) Destroy(tw);
					tw = child.gameObject.AddComponent<TweenAlpha>();
					tw.from = 1f;
					tw.to = 0;
					tw.duration = 2;
					tw.animationCurve = mTweenCurve;
					tw.onFinished = OnPanelOutFinished;
					child.alpha = tw.from;
				}
			}
			
		}
		else{
			if(isIn)
			{
				UIPanel[] panellist = panel.GetComponentsInChildren<UIPanel>(true);
				foreach(UIPanel child in panellist)
				{
					child.gameObject.SetActive(true);
					TweenAlpha tw = child.gameObject.GetComponent<TweenAlpha>();
					if (tw != null) Destroy(tw);
					tw = child.gameObject.AddComponent<TweenAlpha>();
					tw.from = 0;
					tw.to = 1f;
					tw.duration = 2;
					tw.animationCurve = mTweenCurve;
					child.alpha = tw.from;
				}
			}
		}
	}
}
