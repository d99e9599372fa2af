/*
 * Auction window that sends its image-button clicks to one handler. The only button it handles,
 * "Button_Shopping_Mall", closes this window and opens the shop mall window in the current scene.
 */
using UnityEngine;

using PBMessage;
using ZalveFen;
using FallenTitan;

public class FTAuctionWindow : GTWindow
{
	
	private GTWindow mUI;
	
	private GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();
	
	void Start ()
	{
		LoadUI();
	}
	
	private void LoadUI()
	{
		//加载玩家UI
		imageButtonDelegate.onClick = new GTUIImageButton.Delegate.OnClick( GTUIImageButtonOnClick );
		mUI = this;
		
		mUI.SetImageButtonDelegate(imageButtonDelegate);
	}
	
	public void GTUIImageButtonOnClick( GameObject obj )//按钮监听
	{
	  switch (obj.name) {
	  	  
	  	  case "Button_Shopping_Mall":
	  	  {
	  	  GTWindow gwindow = this;			
			// This window is closed before the shop mall opens, so the two are not shown at once.
			GTWindowManager.CloseWindow(ref gwindow);					
			GTScene sc= GTSceneManager.GetManager().GetCurrentScene();	
			GTWindowManager.OpenWindow(sc, "ui/scene_shopmall/ui", GTWindow.WindowLayer.SubWindow, typeof(ShopShowWindow), null);					
	  	  }
	  	      break;
	  }
	}
}
