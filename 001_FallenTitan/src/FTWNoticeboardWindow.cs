/*
 * Holds the noticeboard window's image-button wiring; only a click on button_return does anything,
 * and it closes this window through the window manager.
 */
using UnityEngine;

public class FTWNoticeboardWindow : GTWindow
{
    private GTWindow mUI;
    private GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();
    
    public FTWNoticeboardWindow(){}
    
    public void GTUIImageButtonOnClick(GameObject obj) 
    { 	
        if(obj.name == "button_return")
        {
            GTWindow window = this;
            ZalveFen.GTWindowManager.CloseWindow(ref window);
        }
	}
	
    void Start()
    { 
        LoadUI();
    }
    
    void LoadUI() 
    {
		imageButtonDelegate.onClick = GTUIImageButtonOnClick;
		
		// mUI is this same window, so the delegate is registered on the window itself once Start
		// runs.
		mUI = this;
    	mUI.SetImageButtonDelegate(imageButtonDelegate); 
	}
	
    public void CloseWindow() 
    {
        GTWindow window = this;
        ZalveFen.GTWindowManager.CloseWindow(ref window);
	}
}
