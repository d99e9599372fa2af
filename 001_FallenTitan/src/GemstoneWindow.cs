/*
 * Hosts the gem window's three tabbed panels (inlay, compose and change) and switches which one is
 * visible. Start finds the tab checkboxes and the three panel roots. It attaches a Panel_Beset,
 * Panel_Compose or Panel_Change component to each root, reads the starting tab from the gemstone
 * model and shows that tab. The integer showUIType is the shared state: 0 is inlay, 1 compose, 2
 * change. Every switch goes through UIInitCheckShow, which hides all three panels, then shows the
 * chosen one and calls its DataFixInit.
 */
using UnityEngine;
using ZalveFen;

public class GemstoneWindow : GTWindow 
{
    protected GemstoneModel model;

    protected Transform BesetUI;
    protected Transform ComposeUI;
    protected Transform ChangeUI;
    protected UICheckbox btnBeset;
    protected UICheckbox btnCompose;
    protected UICheckbox btnChange;

    /// <summary>
    /// Starts at -1, so no tab counts as current until Start copies the model's value into it. Any
    /// value other than 0, 1 or 2 leaves all three panels hidden.
    /// </summary>
    private int showUIType = -1;

	// Use this for initialization
	void Start () 
    {
        //显示自己
        NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_GEM);

        model = (GemstoneModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Gemstone);
        // The registered names match startGotoFindNPC and startChangeToCompose below, which no
        // code in this class calls directly.
        model.RegisterViewObject("startGotoFindNPC", this.gameObject);
        model.RegisterViewObject("startChangeToCompose", this.gameObject);

        // Each lookup runs only when the field is still unassigned, so references set before Start
        // are kept.
        if (btnBeset == null)
        {
            btnBeset = transform.Find("Camera/Anchor/Panel/window/topBtn/1BesetBtn").GetComponent<UICheckbox>();
        }

        if (btnCompose == null)
        {
            btnCompose = transform.Find("Camera/Anchor/Panel/window/topBtn/2ComposeBtn").GetComponent<UICheckbox>();
        }

        if (btnChange == null)
        {
            btnChange = transform.Find("Camera/Anchor/Panel/window/topBtn/3changeBtn").GetComponent<UICheckbox>();
        }

        if (BesetUI == null)
        {
            BesetUI = transform.Find("Camera/Anchor/BesetUI");
        }

        if (ComposeUI == null)
        {
            ComposeUI = transform.Find("Camera/Anchor/ComposeUI");
        }

        if (ChangeUI == null)
        {
            ChangeUI = transform.Find("Camera/Anchor/ChangeUI");
        }

        if (BesetUI != null)
        {
            // These components are added at runtime, so their own Start runs after this one.
            // Panel_Beset's DataFixInit does nothing until its Start has run, so the first fill of
            // the inlay tab comes from that Start.
            BesetUI.gameObject.AddComponent<Panel_Beset>();
        }

        if (ComposeUI != null)
        {
            ComposeUI.gameObject.AddComponent<Panel_Compose>();
        }

        if (ChangeUI != null)
        {
            ChangeUI.gameObject.AddComponent<Panel_Change>();
        }

        showUIType = (int)model.GetGemUIType();
        
        UIInitCheckShow();
	}

    /// <summary>
    /// 初始化UI状态
    /// 数据请求到就调用
    /// </summary>
    private void UIInitCheckShow() 
    {
        if (btnBeset == null || btnChange == null || btnCompose == null)
        {
            return;
        }

        // Hiding all three first means at most one panel is visible after any switch.
        BesetUI.gameObject.SetActive(false);
        ComposeUI.gameObject.SetActive(false);
        ChangeUI.gameObject.SetActive(false);

        // Example: a model value of 1 checks the compose button and activates ComposeUI, leaving
        // the inlay and change panels off.
        if (showUIType == 0)
        {
            btnBeset.isChecked = true;
            showPlayerEquips();
        }
        else if (showUIType == 1)
        {
            btnCompose.isChecked = true;
            showGemstoneCompose();

        }
        else if (showUIType == 2)
        {
            btnChange.isChecked = true;
            showGemstoneChange();
        }

    }

    /// <summary>
    /// show UI 显示玩家装备
    /// </summary>
    void showPlayerEquips()
    {
        BesetUI.gameObject.SetActive(true);
        BesetUI.GetComponent<Panel_Beset>().DataFixInit();
    }

    /// <summary>
    /// 显示宝石合成UI
    /// </summary>
    void showGemstoneCompose()
    {
        ComposeUI.gameObject.SetActive(true);
        Panel_Compose composeModel = ComposeUI.GetComponent<Panel_Compose>();
        composeModel.DataFixInit();
    }

    /// <summary>
    /// 显示宝石转换UI
    /// </summary>
    void showGemstoneChange()
    {
        ChangeUI.gameObject.SetActive(true);
        Panel_Change changeModel = ChangeUI.GetComponent<Panel_Change>();
        changeModel.DataFixInit();
    }


    /// <summary>
    /// 点击宝石镶嵌
    /// </summary>
    void ClickBeset() 
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        // The sound plays on every click, but the panel is rebuilt only when the tab actually
        // changes. Clicking the tab already shown does not rerun DataFixInit; the compose and
        // change handlers below follow the same rule.
        if (showUIType != 0)
        {
            showUIType = 0;
            UIInitCheckShow();
        }
    }

    /// <summary>
    /// 点击宝石合成
    /// </summary>
    void ClickCompose() 
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        if (showUIType != 1)
        {
            showUIType = 1;
            UIInitCheckShow();
        }

    }

    /// <summary>
    /// 点击宝石转换
    /// </summary>
    void  ClickChange()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        if (showUIType != 2)
        {
            showUIType = 2;
            UIInitCheckShow();
        }
    }

    /// <summary>
    /// 点击显示帮助
    /// </summary>
    void  ClickHelp()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        HelpManager.GetInstance().OpenHelpWindow(Help_Layer.Gem, WindowLayer.GrandsonWindow);

    }

    public void CloseWindow()
    {
        if (BesetUI != null)
        {
            // Lets the inlay panel run its own close step before the window itself is closed.
            BesetUI.GetComponent<Panel_Beset>().CloseWindow();
        }

        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        // The window manager takes the window by ref, and this cannot be passed by ref, so a local
        // copy of the reference is passed instead.
        GTWindow tempWin = this;
        GTWindowManager.CloseWindow(ref tempWin);
    }

    /// <summary>
    /// 关闭窗口
    /// </summary>
    void startGotoFindNPC()
    {
        // Reachable through the name registered with the model in Start; it closes the whole
        // window, with the closing sound.
        CloseWindow();
    }

    /// <summary>
    /// 开始转换
    /// </summary>
    void startChangeToCompose()
    {
        // Unlike ClickCompose, this rebuilds even when the compose tab is already showing, so its
        // DataFixInit runs again; no sound is played.
        showUIType = 1;
        UIInitCheckShow();
    }
 
}
