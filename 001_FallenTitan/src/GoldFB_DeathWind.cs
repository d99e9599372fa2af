/*
 * Shows a death dialog in the gold dungeon with a revive cost and a 9-second countdown sprite.
 * Every second the countdown drops by one. When it falls below zero, the window closes and the
 * battle ends, the same as pressing leave. A revive request goes to the gold dungeon model, and
 * the model's goldFBRelieveResult reply only closes the window.
 */
using UnityEngine;
using ZalveFen;

public class GoldFB_DeathWind : GTWindow{
	private BaseModel model;
	private UISprite imgNum;
	private UILabel  Lab_Tip;
	/// <summary>
	/// Only shown on the cost label. The revive request itself sends no amount.
	/// </summary>
	private int reLiveCost = 9;
	private int lastTime = 9;

	void Start () {
		
		Transform imgButton = transform.Find("Camera/Anchor/Panel/dead/Image Button/label_ydfh");
		if(imgButton != null ){
			imgButton.GetComponent<UILabel>().text = Localization.Localize("death result 9");
		}
		imgButton = transform.Find("Camera/Anchor/Panel/dead/Image Button/cost_num");
		if(imgButton != null ){
			imgButton.GetComponent<UILabel>().text = reLiveCost.ToString();
		}
		
		imgButton = transform.Find("Camera/Anchor/Panel/dead/Label");
		if(imgButton != null ){
			imgButton.GetComponent<UILabel>().text = Localization.Localize("death result 8");
		}
		model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoldFB);
		model.RegisterViewObject("goldFBRelieveResult", gameObject );
		
		imgButton = transform.Find("Camera/Anchor/Sprite digital");
		if(imgButton != null ){
			imgNum = imgButton.GetComponent<UISprite>();
			imgNum.spriteName = "zhandou-"+lastTime;
		}
        // The first tick is after 1 second. Starting from 9, the tenth tick makes lastTime -1 and
        // ends the battle, so about 10 seconds pass after the "9" sprite appears.
        InvokeRepeating("TimePassPerSecond",1,1);
	}
	
	void TimePassPerSecond(){
		lastTime--;
		if( lastTime < 0){
			LeaveBattle();
			CancelInvoke("TimePassPerSecond");
			return;
		}
		if( imgNum != null ){
			imgNum.spriteName = "zhandou-"+lastTime;
		}
	}
	
	void BtnLeaveClick()
	{
		StartCoroutine( AudioManager.singleton().playEff( "uieffect/OpenWindow.mp3" ) );
		LeaveBattle();
	}
	
	void LeaveBattle()
	{
		// The window closes before the battle is ended. The battle is ended only if the current
		// battle is a GoldFBBattle.
		closwWindow();
		if( BattleBase.singleton() != null &&
			BattleBase.singleton() is GoldFBBattle )
		{
			( BattleBase.singleton() as GoldFBBattle ).EndBattleFromDeathUI();
		}
	}
	

    void sendToReliveRequest()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		if( model != null )
		{
        	model.notifyfunction("reliveRequest", null);
		}
    }
	
	void goldFBRelieveResult()
	{
		closwWindow();
	}
	
	
	void closwWindow()
	{
		GTWindow wnd = this;
		GTWindowManager.CloseWindow( ref wnd );
	}
}
