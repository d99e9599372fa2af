/*
 * Help window that, once started, registers its own image-button delegate and closes itself
 * through the window manager when "button_return" is clicked or CloseWindow is called.
 */
using UnityEngine;
using System;
using ZalveFen;

public class FTWindowHelp : GTWindow
{
    GTWindow mUI;

    GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();
    public void GTUIImageButtonOnClick(GameObject obj)
    {
        if (obj.name == "button_return")
        {
            // CloseWindow takes its argument by ref, so this is first copied into a local.
            GTWindow temp = this;
            GTWindowManager.CloseWindow(ref temp);
            return;
        }
    }

    void Start()
    {
        LoadUI();
    }

    private void LoadUI()
    {
        imageButtonDelegate.onClick = GTUIImageButtonOnClick;
        mUI = this;
        mUI.SetImageButtonDelegate(imageButtonDelegate);
    }

    public void CloseWindow()
    {
        GTWindow temp = this;
        GTWindowManager.CloseWindow(ref temp);
    }
}
