/*
 * Hooks its own image-button delegate when started, so a click on the object named "button_return"
 * plays the close-window sound through AudioManager and asks GTWindowManager to close this window.
 */
using UnityEngine;
using ZalveFen;

public class FTWindowTitle : GTWindow
{
    private GTWindow mUI;
    private GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();

    public void GTUIImageButtonOnClick(GameObject obj)
    {
        if (obj.name == "button_return")
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));

            GTWindow win = this;
            GTWindowManager.CloseWindow(ref win);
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
