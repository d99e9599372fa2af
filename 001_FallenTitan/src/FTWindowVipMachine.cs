//--------------------------FTWindowVipMachine---------------------------//
// file: FTWindowVipMachine.cs
// 
// function: vip machine play

//--------------------------using--------------------------------------//
using ZalveFen;
using UnityEngine;

/// <summary>
/// Window that closes itself when its return button is clicked and, whenever it is disabled, puts
/// the camera back into smooth movement and announces the return from the NPC.
/// </summary>
public class FTWindowVipMachine : GTWindow {

    private GTWindow mUI;
    /// <summary>
    /// Kept as a field because LoadUI hands this same delegate instance to SetImageButtonDelegate.
    /// </summary>
    private GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();

    public FTWindowVipMachine()
    {
    }
	
    public void GTUIImageButtonOnClick(GameObject obj)
    {
        // Only a clicked object named exactly "button_return" does anything; every other button
        // routed here is ignored.
        if (obj.name == "button_return")
        {
            // `this` cannot be passed by ref, so it is copied into a local for CloseWindow.
            GTWindow window = this;
            GTWindowManager.CloseWindow( ref window);
        }
    }

    void Start()
    {
        LoadUI();
    }
    void OnDisable()
    {
        // This runs on every disable, including the one caused by CloseWindow, so the camera reset
        // and the ClickNpcReturn event follow any way the window goes away.
        FTCameraControlManage.m_move_type = FTTRigger.Attribute.CameraMoveType.SmoothMove;
        FTCameraControlManage.GetInstance().gotoState(1);
        ClientEvent.singleton().sendEvent(EventId.ClickNpcReturn, null);
    }

    void LoadUI()
    {
        imageButtonDelegate.onClick = GTUIImageButtonOnClick;
        mUI = this;
        mUI.SetImageButtonDelegate(imageButtonDelegate);
    }
}

/**
 * 抽奖界面，点击界面按钮关掉界面 
 */
public class Result_UpdeteView : MonoBehaviour
{

    void Start()
    {
        // GameObject.Find searches the whole scene by path, so the first active
        // "result_panel/button_sure" found gets this handler.
        GameObject closeBtn = GameObject.Find("result_panel/button_sure");
        UIEventListener.Get(closeBtn).onClick = this.OnReceiveObjectClick;
    }
        
    void OnReceiveObjectClick(GameObject obj)
    {
        // Each active VipMachine_UpdateView restarts its wheel before the result window closes.
        VipMachine_UpdateView[] update_view = NGUITools.FindActive<VipMachine_UpdateView>();
        foreach (VipMachine_UpdateView update in update_view)
        {
            update.ReStartTurnLottery();
        }
        CloseWindow();
    }

    public void CloseWindow()
    {
        // Walks up from this object to the owning window; if no GTWindow is found, nothing is
        // closed.
        GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);

        if (null != window)
        {
            GTWindowManager.CloseWindow(ref window);
        }
    }
}
