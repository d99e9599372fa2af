/*
 * Arena window that registers a click delegate in Start so image-button clicks reach
 * GTUIImageButtonOnClick. It shows an OK/Cancel dialog quoting a gold cost for clearing a
 * cooldown, answered through Click_OK, and closes itself through GTWindowManager.
 */
using UnityEngine;
using ZalveFen;

public class FTWindowArena : GTWindow {


    private GTWindow mUI;

    private GTUIImageButton.Delegate mImageButtonDelegate;

	// Use this for initialization
	void Start () {
        LoadUI();
	}

    //加载ui
    private void LoadUI()
    {
        mImageButtonDelegate = new GTUIImageButton.Delegate();
        mImageButtonDelegate.onClick = new GTUIImageButton.Delegate.OnClick(GTUIImageButtonOnClick);
        mUI = this;
        mUI.SetImageButtonDelegate(mImageButtonDelegate);

    }
	
    
	// Update is called once per frame
	void Update () {
	}

    public void GTUIImageButtonOnClick(GameObject obj)
    {
        if (obj.name == "closeButton")
        {
        }
    }

    public void clickButtonClearCD(int goldCost)
    {
        GTWindowManager.DialogBox(this.scene, "你是否确定花费" + goldCost.ToString() + "红钻来清除CD", GTDialog.DialogStyle.OKCancel, Click_OK);
    }

    private void Click_OK(GTDialog dialog, GTDialog.Action action)
    {

        if (action == GTDialog.Action.OK)  
        {
        }
    }

    public void CloseWindow()
    {
        GTWindow window = this;
        // CloseWindow takes a ref parameter, so a local holding this is passed instead of this
        // itself.
        GTWindowManager.CloseWindow(ref window);
    }

    private void OnClickButtonDoThings(GameObject obj) { }
    
}
