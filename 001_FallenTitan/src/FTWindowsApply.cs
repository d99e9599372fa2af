/*
 * Window shell for union applications. On Start it registers GTUIImageButtonOnClick as its
 * image-button handler and exposes itself as mUI, which ApplyUnion_Listen uses to close it. Only a
 * button named return acts: it plays the close sound, sends the guild guidance notice and closes
 * the window.
 */
using System;
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;

public class FTWindowsApply : GTWindow
{	
	public GTWindow mUI;
	GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();


    public void GTUIImageButtonOnClick(GameObject obj)
    {
        if (obj.name == "return")
        {
            PlayAudio(false);
			NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_GUILD);
            GTWindow window = this;
            // A local copy is needed because this cannot be passed by ref.
            GTWindowManager.CloseWindow(ref window);
        }
    }
    private void PlayAudio(bool isOpen)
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
