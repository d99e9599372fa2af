/*
 * Routes image button clicks by object name: "return" closes the window and clears the loading
 * wait, and "help" opens the activeness help page above it.
 */
using UnityEngine;
using ZalveFen;
using System;

public class FTWindowActiveness : GTWindow
{
	GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();

	void Start()
	{
		imageButtonDelegate.onClick += GTUIImageButtonOnClick;
		this.SetImageButtonDelegate(imageButtonDelegate);
	}

	private void GTUIImageButtonOnClick(GameObject go)
	{
		if (go.name == "return")
		{
			StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));

			GTWindow temp = this;
			GTWindowManager.CloseWindow(ref temp);	

			// Also clears the wait if the window closes before the data reply arrives.
			Wait.stopWait("activeness_send_ms");
		}
		else if (go.name == "help")
		{
			StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
			HelpManager.GetInstance().OpenHelpWindow(Help_Layer.Activeness, WindowLayer.GrandsonWindow);
		}
	}
}
