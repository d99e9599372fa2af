/*
 * Item-property window that sends its image-button clicks to one handler. Only the button named
 * "Image Button bag_return" does anything: it closes the window.
 */
using UnityEngine;
using ZalveFen;

/// <summary>
/// 物品属性
/// </summary>
public class FTWindowBagInfo : GTWindow
{
	private GTWindow mUI;
	private GTUIImageButton.Delegate mImageButtonDelegate;
	
	void Start ()
	{
		Init();	
	}
	
	void Init()
	{
		LoadUI();
	}
	
	void LoadUI()
	{
		//加载玩家UI
		mImageButtonDelegate = new GTUIImageButton.Delegate();
		
		mImageButtonDelegate.onClick = new GTUIImageButton.Delegate.OnClick(GTUIImageButtonOnClick);
		
		mUI = this;
		mUI.SetImageButtonDelegate(mImageButtonDelegate);
	
	}
	
	//处理点击事件
	public void GTUIImageButtonOnClick( GameObject obj )
	{
	   // Buttons are told apart by GameObject name, so renaming the button in the prefab breaks
	   // this match.
	   switch (obj.name) {
	   	  case "Image Button bag_return":
	   	   {
            GTWindow gwindow=this;
            GTWindowManager.CloseWindow(ref gwindow);	
	   	   }
	   break;
	   	   
	   }		
	}
	
}
