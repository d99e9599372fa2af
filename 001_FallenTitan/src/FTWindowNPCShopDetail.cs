/*
 * A detail window that routes its image-button clicks to GTUIImageButtonOnClick and closes only on
 * "button_return". Unlike the shop window, it plays no sound and calls no handler.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;

public class FTWindowNPCShopDetail : GTWindow 
{
    private GTWindow mUI;
    private GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();

    public void GTUIImageButtonOnClick(GameObject obj)
    {
        if (obj.name == "button_return")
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
        imageButtonDelegate.onClick = this.GTUIImageButtonOnClick;
        mUI = this;
        mUI.SetImageButtonDelegate(imageButtonDelegate);
    }

}
