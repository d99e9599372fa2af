/*
 * Window for union fight results whose only action is closing itself when a button named return is
 * clicked. The handler is registered on Start, and no sound plays.
 */
using System;
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;

public class FTWindowsUnionFightResult : GTWindow
{
	public GTWindow mUI;
	GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();

	public void GTUIImageButtonOnClick(GameObject obj)
	{
		if (obj.name == "return")
		{
			GTWindow window = this;
			GTWindowManager.CloseWindow(ref window);
		}
	}
	void Start()
	{
		LoadUI();
	}

	void LoadUI()
	{
		imageButtonDelegate.onClick = GTUIImageButtonOnClick;
		mUI = this;
		mUI.SetImageButtonDelegate(imageButtonDelegate);
	}
}
