/*
 * Hosts the stage-selection window. Start wires the image-button delegate, so a click on the
 * object named "return" plays the close sound, closes the window and sends the player back to the
 * entrance. The static mUI holds the most recently started instance.
 */
using UnityEngine;
using System;
using FallenTitan;

public class FTWindowsChooseFB : GTWindow
{

	public static GTWindow mUI;
    private GTUIImageButton.Delegate imageButtonDelegate=new GTUIImageButton.Delegate();
    public int chapterId;
    public int nowFB_Id;
    public int diffcultLv;
    public bool is_go;

	// this method will be called by the callback of image button;
    public void GTUIImageButtonOnClick ( GameObject obj )
	{
        // Close window
        if ( obj.name == "return" ) {
            PlayAudio(false);
            this.CloseWindows();
            FTPlayerLocal.Instance().backToEntrance();
            return;
        }
	}


	// Use this for initialization
	void Start ()
	{
		LoadUI();
	}

    // Load UI and register click event
	void LoadUI()
	{
        imageButtonDelegate.onClick=new GTUIImageButton.Delegate.OnClick(GTUIImageButtonOnClick);
		mUI=this;
		mUI.SetImageButtonDelegate(imageButtonDelegate);
	}

	/// <summary>
	/// Stops the wait tied to this window's resource path before closing. ChooseStage_Listen calls
	/// this when a battle request returns result 0.
	/// </summary>
	public void CloseWindows()
	{
        Wait.stopWait("ui/scene_chooseFB/ui");
        GTWindow window = this;
        ZalveFen.GTWindowManager.CloseWindow(ref window);
	}

    private void PlayAudio(bool isOpen) {
        if(isOpen) {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        } else {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        }
    }
}
