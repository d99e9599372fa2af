/*
 * A chat window that routes its own image-button clicks to GTUIImageButtonOnClick from Start. The
 * "return" button and CloseWindows both clear the shared is_openChat flag and close through
 * GTWindowManager.
 */
using UnityEngine;
using ZalveFen;

public class FTWindowsChat : GTWindow {

    public GTWindow mUI;
    GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();
    
    public void GTUIImageButtonOnClick(GameObject obj) 
    {
        //按钮事件
        if (obj.name == "return") {
            ChannelManage.GetInterface().is_openChat = false;
            GTWindow window = this;
            GTWindowManager.CloseWindow(ref window);
        }
    }
       

    // Use this for initialization
    void Start()
    {
        LoadUI();
    }

    void LoadUI() {
        imageButtonDelegate.onClick = GTUIImageButtonOnClick;
        this.mUI = this;
        this.mUI.SetImageButtonDelegate(imageButtonDelegate);
    }

    public void CloseWindows() {
        ChannelManage.GetInterface().is_openChat = false;
        GTWindow window = this;
        GTWindowManager.CloseWindow(ref window);
    }
}
