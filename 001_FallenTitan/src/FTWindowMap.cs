/*
 * Map window that, once started, sends its own image-button clicks to a handler that closes the
 * window when the return button is pressed; Scene_info is a plain holder for a scene's id, level
 * and type.
 */
using System;

using UnityEngine;
using ZalveFen;


public class FTWindowMap : GTWindow
{

    private GTWindow mUI;

    /// <summary>
    /// Filled in LoadUI and handed to the window, so clicks on its image buttons reach
    /// GTUIImageButtonOnClick.
    /// </summary>
    private GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();

    public void GTUIImageButtonOnClick(GameObject obj)
    {
        if (obj.name == "button_return") //返回大世界，客户端不知道没有跳转需求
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
        imageButtonDelegate.onClick = GTUIImageButtonOnClick;
        mUI = this;
        mUI.SetImageButtonDelegate(imageButtonDelegate);
    }

    public void CloseWindow()
    {
        GTWindow window = this;
        GTWindowManager.CloseWindow(ref window);
    }

}

public class Scene_info
{
    public int Scene_id;
    public int Scene_level;
    public int scene_type;
}
