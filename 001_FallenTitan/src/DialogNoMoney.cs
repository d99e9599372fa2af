/*
 * Shows a not-enough-funds dialog whose tip states the required amount, with two labelled buttons
 * that both end by closing the dialog. Start caches the labels and buttons by child path, sets the
 * localized button captions and wires both buttons to DealOpenOtherPanel. DataInit can run before
 * or after Start, and both paths call ShowTip. Whichever call happens once Lab_Tip has been found
 * writes the tip with the current NeedNum.
 */
using UnityEngine;

using ZalveFen;
using PBMessage;

public class DialogNoMoney : GTDialog 
{
    UILabel Lab_Charge = null;
    UILabel Lab_BindMoney = null;
    UILabel Lab_Tip = null;
    UI_GuideBtn BtnCharge = null;
    UI_GuideBtn BtnBindMoney = null;

    /// <summary>
    /// Amount shown in the tip; it stays 0 if no DataInit overload runs.
    /// </summary>
    int NeedNum;
    GTWindow lastWin;
    /// <summary>
    /// When true and lastWin is set, a button press also closes lastWin.
    /// </summary>
    bool bNeedColseWin = false;

    public DialogNoMoney()
    {

    }

    public void DataInit(int _NeedNum)
    {
        NeedNum = _NeedNum;
        ShowTip();
    }

    public void DataInit(int _NeedNum, GTWindow _win,bool _bNeedColseWin)
    {
        this.NeedNum = _NeedNum;
        this.lastWin = _win;
        this.bNeedColseWin = _bNeedColseWin;
        ShowTip();
    }

	void Start () 
    {
        Transform tran = null;
        tran = transform.Find("Camera/Panel/Body/LabelTip");
        if (tran != null)
            Lab_Tip = tran.GetComponent<UILabel>();

        tran = transform.Find("Camera/Panel/Body/Table/kind_1/Label");
        if (tran != null)
            Lab_Charge = tran.GetComponent<UILabel>();

        tran = transform.Find("Camera/Panel/Body/Table/kind_2/Label");
        if (tran != null)
            Lab_BindMoney = tran.GetComponent<UILabel>();

        tran = transform.Find("Camera/Panel/Body/Table/kind_1/Btn_Go");
        if (tran != null)
            BtnCharge = tran.GetComponent<UI_GuideBtn>();

        tran = transform.Find("Camera/Panel/Body/Table/kind_2/Btn_Go");
        if (tran != null)
            BtnBindMoney = tran.GetComponent<UI_GuideBtn>();
        

        string strCharge = Localization.Localize("NoMoney Tip I Will Charge");
        string strBindMoney = Localization.Localize("NoMoney Tip I Will GetBindMoney");
        if (Lab_Charge != null)
            Lab_Charge.text = strCharge;
        if (Lab_BindMoney != null)
            Lab_BindMoney.text = strBindMoney;

        ShowTip();

        if (BtnCharge != null)
        {
            BtnCharge.Init(5, DealOpenOtherPanel);
        }
        if (BtnBindMoney != null)
        {
            BtnBindMoney.Init(28, DealOpenOtherPanel);
        }
	}

    private void DealOpenOtherPanel(GameObject go)
    {
        if (bNeedColseWin && lastWin != null)
        {
            // The caller's window is closed before this dialog, so one press closes both.
            GTWindowManager.CloseWindow(ref lastWin);
        }
        closeWindow();
    }


    private void ShowTip()
    {
        if (Lab_Tip != null)
        {
            string str = Localization.Localize("NoMoney Tip Why Limit");
            // The localized text is a format string: with NeedNum 50, its {0} becomes 50.
            str = string.Format(str, NeedNum);
            Lab_Tip.text = str;
        }
    }

	void Update () 
    {
        
	}

    private void closeWindow()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        // this cannot be passed by ref, so it is copied into a local variable for CloseWindow.
        GTWindow win = this;
        GTWindowManager.CloseWindow(ref win);
    }

}
