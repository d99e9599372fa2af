/*
 * Shows the outcome of a gem composition: either a success panel with the resulting gem's icon and
 * name, or a failure panel with a localized tip. Start finds the panels and widgets and sets the
 * tip text, and SetDataInit stores the result. Both call ShowInfoToUI, which does nothing until
 * the widgets exist and data has been set, so the window fills in whichever of the two runs last.
 * CloseWindow plays the close sound and passes the window to the window manager.
 */
using System;
using UnityEngine;

//合成宝石 非对话框
public class ComposeResultWindow : GTWindow {
    // 失败的UI
    private Transform UIfaile;
    private Transform UISuccess;
    private UITexture gemstoneImg;
    private UISprite SelectImg;
    private TypeObj_Gemstone gemstone;
    private UILabel Lable_Name;
    private UILabel Label_FaileTip;

    private bool bDataInit = false;

    void Start() {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        UIfaile = this.transform.Find("Camera/Anchor/Panel/FaileUI");
        UISuccess = this.transform.Find("Camera/Anchor/Panel/SuccessUI");

        gemstoneImg = this.transform.Find("Camera/Anchor/Panel/SuccessUI/gemstone/gemstoneImg").GetComponent<UITexture>();
        SelectImg = this.transform.Find("Camera/Anchor/Panel/SuccessUI/gemstone/SelectImg").GetComponent<UISprite>();

        Lable_Name = this.transform.Find("Camera/Anchor/Panel/SuccessUI/Lable_Name").GetComponent<UILabel>();

        Label_FaileTip = this.transform.Find("Camera/Anchor/Panel/FaileUI/Label_FaileTip").GetComponent<UILabel>();
        if (Label_FaileTip != null) {
            Label_FaileTip.text = Localization.Localize("Gemstone Tip ComposeFail");
        }


        ShowInfoToUI();
    }
    void Update() {

    }

    // composeTarget - 最终合成的宝石
    public void SetDataInit(TypeObj_Gemstone composeTarget) {
        // Passing null, or a gemstone whose gemstoneObj is null, selects the failure panel.
        bDataInit = true;
        gemstone = composeTarget;
        ShowInfoToUI();
    }

   

    private void ShowInfoToUI() {
        // UIfaile is found in Start, so this check also tests that Start has already run.
        if (UIfaile != null && bDataInit ) {

            if (gemstone != null  && gemstone.gemstoneObj != null) {//合成成功
                if (UIfaile != null) {
                    UIfaile.gameObject.SetActive(false);
                }
                if (UISuccess != null) {
                    UISuccess.gameObject.SetActive(true);
                }

                if (gemstoneImg != null) {
                    // The icon is loaded from the pak at "icon/" followed by the type's icon name,
                    // then given depth 10 and a local z of -10.
                    gemstoneImg.mainTexture = PakFileManager.getInstance().getTextureFromPak(String.Join("/", new string[] { "icon", gemstone.typeObj.m_objecticon }));
                    gemstoneImg.depth = 10;
                    gemstoneImg.transform.localPosition = new Vector3(gemstoneImg.transform.localPosition.x, gemstoneImg.transform.localPosition.y, -10);
                }

                if (Lable_Name != null) {
                    Lable_Name.text = gemstone.typeObj.m_name + string.Empty;
                }

            } else {
                if (UIfaile != null) {
                    UIfaile.gameObject.SetActive(true);
                }
                if (UISuccess != null) {
                    UISuccess.gameObject.SetActive(false);
                }
            }

        }
    }

    public void CloseWindow() {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));

        GTWindow win = this;
        ZalveFen.GTWindowManager.CloseWindow(ref win);
    }
}
