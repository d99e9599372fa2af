using UnityEngine;
using ZalveFen;

/// <summary>
/// Window of the bless (ShengHen) system (ui/ShengHen/ui); its panels (ShengHenPanelMain and
/// others) do the work, the window only closes itself.
/// </summary>
public class FTWindowShengHen : GTWindow
{
    public void CloseWindow()
    {
        GTWindow temp = this;
        GTWindowManager.CloseWindow(ref temp);
    }
}
