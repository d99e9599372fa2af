/*
 * A GTWindow whose CloseWindow hands the window itself to the window manager for closing.
 */
using UnityEngine;

public class FTWindowtower : GTWindow {
    void Start() {
    }

    void Update() {
        
    }
 
    //关闭当前窗口
    public void CloseWindow() {
        GTWindow curWindow = this;
        ZalveFen.GTWindowManager.CloseWindow(ref curWindow);
    } 
}
