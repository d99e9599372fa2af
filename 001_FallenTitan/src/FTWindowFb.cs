using UnityEngine;
using ZalveFen;

/// <summary>
/// Window of the tower dungeons (despair, confused and death tower); the tower view fills it and
/// its return button closes it.
/// </summary>
public class FTWindowFb : GTWindow
{
    GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();

    void Start()
    {
        imageButtonDelegate.onClick = GTUIImageButtonOnClick;
        SetImageButtonDelegate(imageButtonDelegate);
    }

    public void GTUIImageButtonOnClick(GameObject obj)
    {
        if (obj.name == "button_return")
        {
            CloseWindow();
        }
    }

    public void CloseWindow()
    {
        GTWindow temp = this;
        GTWindowManager.CloseWindow(ref temp);
    }
}
