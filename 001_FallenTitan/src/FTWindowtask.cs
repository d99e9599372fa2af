/*
 * Window that hooks its image buttons to one click handler when it starts. A click on the object
 * named Button_Return plays the close sound, closes all utility dialogs and then closes this
 * window through the window manager.
 */
using UnityEngine;

using ZalveFen;
using PBMessage;
using System;
public class FTWindowTask : GTWindow{
    private GTWindow mUI;
    GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();

    public FTWindowTask()
    {
        
    }

    public void GTUIImageButtonOnClick(GameObject obj)
    {
        if (obj.name == "Button_Return")
        {

            PlayAudio(false);
			UtilityDialogFactory.CloswAllDialog();
            GTWindow mUI = this;
            GTWindowManager.CloseWindow(ref mUI);
        }
    }

    void Start()
    {
        LoadUI();
    }
   
    void PlayAudio(bool isOpen)
    {
        if (isOpen)
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        }
        else
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        }
    }
    void LoadUI()
    {
        // Clicks routed through this delegate reach GTUIImageButtonOnClick, which acts on them by
        // the clicked object's name.
        imageButtonDelegate.onClick = GTUIImageButtonOnClick;

        mUI = this;
        mUI.SetImageButtonDelegate(imageButtonDelegate);

    }
}
