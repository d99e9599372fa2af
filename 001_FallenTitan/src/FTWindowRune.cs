using UnityEngine;
using ZalveFen;

/// <summary>
/// The tower dialogue window (ui/scene_tower/UI_Dialoge_Tower). Its return button tells the
/// opener through m_close_window and closes the window.
/// </summary>
public class FTWindowRune : GTWindow
{
    public delegate void CloseWindowDelegate(GTWindow window);

    /// <summary>Called with this window just before it closes.</summary>
    public CloseWindowDelegate m_close_window;

    GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();

    void Start()
    {
        imageButtonDelegate.onClick = GTUIImageButtonOnClick;
        SetImageButtonDelegate(imageButtonDelegate);
    }

    public void GTUIImageButtonOnClick(GameObject obj)
    {
        if (obj.name == "button_return" || obj.name.ToLower().Contains("close"))
        {
            CloseWindow();
        }
    }

    public void CloseWindow()
    {
        if (m_close_window != null)
        {
            m_close_window(this);
        }
        GTWindow temp = this;
        GTWindowManager.CloseWindow(ref temp);
    }
}
