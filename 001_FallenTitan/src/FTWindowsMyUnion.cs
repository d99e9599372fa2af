/*
 * Window shell for the player's own union. Start registers GTUIImageButtonOnClick as its
 * image-button handler and sets mUI to itself. A button named return sends the guild guidance
 * notice and calls Close, which plays the close sound and closes the window. Close is public, so
 * other code can close the window the same way.
 */
using System;
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;

public class FTWindowsMyUnion : GTWindow
{
    public GTWindow mUI;
    GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();

    public void GTUIImageButtonOnClick(GameObject obj)
    {
        if (obj.name == "return")
        {
            NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_GUILD);
            Close();
        }
    }
    public void Close()
    {
        PlayAudio(false);
        GTWindow window = this;
        GTWindowManager.CloseWindow(ref window);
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
