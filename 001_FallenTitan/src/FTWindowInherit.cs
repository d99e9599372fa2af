/*
 * Builds, on Start, an image-button delegate whose onClick calls GTUIImageButtonOnClick and hands
 * it to this window through SetImageButtonDelegate. CloseWindow passes itself by reference to the
 * static window manager to close.
 */
using UnityEngine;
//继承GTWindow

public class FTWindowInherit : GTWindow
{

    GTWindow mUI;

	//按钮代理
	private GTUIImageButton.Delegate mImageButtonDelegate;

    // Use this for initialization
    void Start()
    {
        LoadUI();

    }

    void LoadUI()
    {

		mImageButtonDelegate = new GTUIImageButton.Delegate();
		mImageButtonDelegate.onClick = new GTUIImageButton.Delegate.OnClick(GTUIImageButtonOnClick);
		mUI =this;
		mUI.SetImageButtonDelegate(mImageButtonDelegate);
        

    }
    // Update is called once per frame
    void Update()
    {

    }
    //按钮对应操作
	public void GTUIImageButtonOnClick(GameObject obj)
    {

    }

    //关闭
    public void CloseWindow()
    {
       GTWindow window = this;
       ZalveFen.GTWindowManager.CloseWindow(ref window);
        
    }



    void OnClickButtonDoThings(GameObject obj)
    {

    }
}
