/*
 * Handles the jump button in a fight-value detail panel. SetKind records which category the row
 * stands for. ClickSkip opens the matching screen: a view on the enclosing Ui_Outfit_Cloth, the
 * smithy window, the gemstone UI or the title window. For each listed kind it then hides the
 * panel. The panel is this object's grandparent, and the outfit view is found among its parents in
 * Start.
 */
using UnityEngine;

public class XshowDetails : MonoBehaviour {

    /// <summary>
    /// Holds the enum's default value until SetKind is called.
    /// </summary>
    private FightvalueKind m_kind;
    private Transform m_Paneldetail;
    private Ui_Outfit_Cloth  outfit_cloth;

    // Use this for initialization
    void Start () {
        m_Paneldetail = this.gameObject.transform.parent.parent;
        outfit_cloth = NGUITools.FindInParents<Ui_Outfit_Cloth>(gameObject);
	}

    void Awake()
    {

    }

    // Update is called once per frame
	void Update () {
	
	}

    public void SetKind(FightvalueKind kind)
    {
        m_kind = kind;
    }

    void ClickSkip()
    {
        switch (m_kind)
        {
            case FightvalueKind.Role:
                {
                    outfit_cloth.SkipToProperty();
                    ClosePaneldetail();
                }
                break;
            case FightvalueKind.Reinforce:
                {
                    // The panel is hidden even when this call returns false because the smithy
                    // system is still locked.
                    SkipSmithyWindowByType(SmithyType.propReinforce);
                    ClosePaneldetail();
                }
                break;
            case FightvalueKind.Outfit:
                {
                    outfit_cloth.SkipToDressed();
                    ClosePaneldetail();
                }
                break;
            case FightvalueKind.OutfitUpper:
                {
                    SkipSmithyWindowByType(SmithyType.equipUp);
                    ClosePaneldetail();
                }
                break;
            case FightvalueKind.Jewel:
                {
                    OpenGenstoneUI();
                    ClosePaneldetail();
                }
                break;
            case FightvalueKind.Cloth:
                {
                    outfit_cloth.SkipToCloth();
                    ClosePaneldetail();
                }
                break;
            case FightvalueKind.Title:
                {
                    SkipToTitle();
                    ClosePaneldetail();
                }
                break;
            case FightvalueKind.Pet:
                {
                    outfit_cloth.OpenPet();
                    ClosePaneldetail();
                }
                break;
            // Unlisted kinds neither navigate nor hide the panel.
            default:
                break;
        }
    }

    void ClosePaneldetail()
    {
        m_Paneldetail.gameObject.SetActive(false);
    }

    void SkipToTitle()
    {
        Title_Model mModel = (Title_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Title);
        mModel.OpenTitleWindow();
    }

    /// <summary>
    /// 跳转至对应的强化界面
    /// </summary>
    /// <param name="smithyType">Smithy type.</param>
    public bool SkipSmithyWindowByType(SmithyType smithyType)
    {
        // Returns false without opening anything while the intensify system is locked. The second
        // argument, true, is passed through to the unlock check.
        if (!Guide_Model.SystemIsUnlock(SYSTEM_UNLOCK_LIST.NPG_INTENSIFY, true))
            return false;

        GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
        // Opens the smithy UI prefab as a sub-window of the current scene, with ShowSmithyByType
        // as the callback that receives the created window.
        ZalveFen.GTWindowManager.OpenWindow(
            scene, "ui/scene_smithy/ui",
            GTWindow.WindowLayer.SubWindow, 
            typeof(FTWindowSmithy), 
            ShowSmithyByType);
        return true;
    }

    private void ShowSmithyByType(GTWindow ui)
    {
        ZalveFen.GTWindowManager.SetCloseDelegate(ui);
    }

    public void OpenGenstoneUI()
    {
        GemstoneModel gemstoneModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Gemstone) as GemstoneModel;
        gemstoneModel.OpenGenstoneUI(GemstoneUIType.GemstoneBeset);
    }

}
