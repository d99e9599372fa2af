/*
 * Shows the gemstone that results from a gem exchange, for display only. Start plays the open
 * sound, finds the icon texture and name label under the panel, and fills them from the stored
 * gemstone. CloseWindow plays the close sound and passes the window to the window manager.
 */
using System;
using UnityEngine;

//换宝石 非对话框 （纯展示）
public class ChangeResultWindow : GTWindow {
    private UITexture gemstoneImg;
    private TypeObj_Gemstone gemstone;
    private UILabel Lable_Name;

    private bool bDataInit = false;

    void Start() {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        gemstoneImg =
            this.transform.Find("Camera/Anchor/Panel/gemstone/gemstoneImg").GetComponent<UITexture>();
        Lable_Name =
          this.transform.Find("Camera/Anchor/Panel/Lable_Name").
          GetComponent<UILabel>();

        ShowInfoToUI();
    }
    void Update() {

    }

    /// <summary>
    /// The UI is filled only from Start, so this must be called before Start runs for the icon and
    /// name to appear.
    /// </summary>
    public void SetDataInit(TypeObj_Gemstone composeTarget) {
        this.bDataInit = true;
        this.gemstone = composeTarget;
    }

    private void ShowInfoToUI() {
        if (gemstoneImg != null && gemstone != null) {
            if (gemstoneImg != null) {
                gemstoneImg.mainTexture = PakFileManager.getInstance().getTextureFromPak(String.Join("/", new string[] { "icon", gemstone.typeObj.m_objecticon }));
                gemstoneImg.depth = 10;
                gemstoneImg.transform.localPosition = new Vector3(gemstoneImg.transform.localPosition.x, gemstoneImg.transform.localPosition.y, -10);
            }

            if (Lable_Name != null) {
                Lable_Name.text = gemstone.typeObj.m_name + string.Empty;
            }

        }
    }

    public void CloseWindow() {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));

        GTWindow win = this;
        ZalveFen.GTWindowManager.CloseWindow(ref win);
    }
}
