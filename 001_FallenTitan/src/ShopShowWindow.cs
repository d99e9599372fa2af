/*
 * Window for the shop mall screen, opened by ShopModle.openShopMallWindow. On Start it routes
 * image button clicks to GTUIImageButtonOnClick. The "return" button plays the close sound and
 * closes the window, which also closes the material property dialog and resets the shared
 * ShopModle.type to HotShop.
 */
using UnityEngine;
using ZalveFen;

/// <summary>
/// 商城窗口
/// </summary>
public class ShopShowWindow : GTWindow
{
    public GTWindow mUI;
    GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();

    public ShopShowWindow()
    { 
    }
    public void GTUIImageButtonOnClick(GameObject obj)
    {
        if (obj.name == "return")
        {
            PlayAudio(false);
            CloseWin();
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
    public void CloseWin()
    {
        ShowMaterialProperyDialog.getInstance().close();
        GTWindow win = this;
        ZalveFen.GTWindowManager.CloseWindow(ref win);
        ShopModle.type= ShopType.HotShop;
    }
    private void PlayAudio(bool isOpen)
    {
        if(isOpen)
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        }
        else
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3")); 
        }
    }
}
