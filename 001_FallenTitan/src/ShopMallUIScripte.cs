/*
 * Drives the shop mall screen: it turns the static kind tree in ShopModle.m_Kinds into left-hand
 * kind buttons and shows one right-hand panel at a time. Start must run in order: cache every
 * right panel (inactive ones included), find the 3D model renderer and the button table, build the
 * buttons, hide the template button, then open the panel chosen in OpenShopKindWindows.
 * ChnageRightPanel hides all panels and sets the title sprite. It passes the selected kind type to
 * the static Fashion_listen, Pet_Listen or Public_Listen fields, then activates a panel by its
 * child path. Recharge opens through the shop model with a one-shot callback that fades this
 * screen's panels.
 */
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;
using PBMessage;
using ZalveFen;
using System;
using System.Collections;

public class ShopMallUIScripte : MonoBehaviour
{
    private ShopModle shopModel;
    /// <summary>
    /// Template cloned for every kind button; it is hidden at the end of Start, so each clone is
    /// activated explicitly.
    /// </summary>
    private ShopMallKindButton m_SampleKindButton;
    public GameObject m_KindButtonParents;
    private Crate3DTextrue crateTexture;

    /// <summary>
    /// Filled with inactive panels included, so ChnageRightPanel can hide every one before showing
    /// the chosen panel.
    /// </summary>
    private ShopMallRightPanel[] m_RightPanels;

    /// <summary>
    /// Values are the kind types passed to ChnageRightPanel; members after RP_Activity count up by
    /// one, so PR_Back is 5, PR_Shoes 10, RP_Consumables 11, PR_VIP 15, RP_Integral 16, and
    /// RP_Recharge is 101.
    /// </summary>
    public enum RightPanel
    {
        RP_Activity = 1,
        RP_Composite,   // = 2,
        RP_Fashion,     // = 3,
        PR_Head,        // = 4, 
        PR_Back,     
        PR_Coat,
        PR_Pants,
        PR_Skin,
        PR_Handle,
        PR_Shoes,      //10
        RP_Consumables,
        RP_Tool,        // =12, 
        RP_Pet,
        RP_Mount,
        PR_VIP,
        RP_Integral,    // = 16, 

        RP_HomePage = 100,
        RP_Recharge,

    };

    UITable table;
    /// <summary>
    /// Sprite name prefixes for the equipment sub-buttons, picked by each button's position in the
    /// table, not by the selected kind.
    /// </summary>
    private string[] btn_name = new string[] { "head", "back", "coat", "pants", "skin", "handel", "shoes" }; 
    private string normal = "normal";
    private string hover = "hover";
    void Awake()
    {
        // Without a template the error is logged, and addKindButton and onShopKindChange later
        // return without building anything.
        m_SampleKindButton = this.GetComponentInChildren<ShopMallKindButton>();
        if (m_SampleKindButton == null)
        {
            Helper.LogError("ShopMallUIScript get SampleKindbutton failed");
            return;
        }
    }

	// Use this for initialization
	void Start()
    {
        // Must run before ChnageRightPanel at the end of Start, which returns at once while
        // m_RightPanels is null.
        InitRightPanel();
        if(crateTexture == null)
        {
            crateTexture = transform.Find("Crate3DModel").GetComponent<Crate3DTextrue>();
        }
        // Found before onShopKindChange so that method can flag the table for layout once the
        // buttons exist.
        table = transform.Find("Camera/Anchor/Panel/leftButtonWindow/window_left/buttonlist").GetComponent<UITable>();
        onShopKindChange();
        m_SampleKindButton.gameObject.SetActive(false);
        ChnageRightPanel(OpenShopKindWindows.GetInterface().shopKindType);
    }

    void OnDestroy()
    {
        // Removes this screen from the shop model's views; nothing happens if the model is already
        // gone.
        BaseModel model = (BaseModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Shop);
        if(model == null)
        {
            return;
        }
        model.UngisterViewObject(this.gameObject);
    }
	// Update is called once per frame
	void Update () {   	    
	}

    public void clearAllButton()
    {
        
    }

    /// <summary>
    /// Clones the template into one top-level kind button named by its index and adds sub-buttons
    /// for its children. Returns false only when there is no template; a failed clone still returns
    /// true.
    /// </summary>
    public bool addKindButton(ShopKind pKind, int i)
    {
        if (m_SampleKindButton == null)
            return false;

        ShopMallKindButton button = GameObject.Instantiate(m_SampleKindButton)as ShopMallKindButton;
        if (button!=null)
        {
            // Zero-padded to ten digits, so index 3 becomes "0000000003", the name
            // ChnageRightPanel uses to find the equipment sub-buttons.
            button.name = i.ToString("D10");
            button.setName(pKind.m_Name);
            button.gameObject.SetActive(true);
            button.enabled = true;
            button.gameObject.transform.parent = m_KindButtonParents.gameObject.transform;
            button.gameObject.transform.localScale = m_SampleKindButton.gameObject.transform.localScale;
            button.gameObject.transform.position = m_SampleKindButton.gameObject.transform.position;
            button.setKindAndParentID(pKind.m_KindID,pKind.m_ParentId);

            int count = pKind.GetChildCount();
            // The nested template sub-button is hidden and passed to addChildItem as the pattern
            // for each child.
            GameObject sampleChildButton = button.transform.Find("tween/offsect/table/head_button").gameObject;
            if (sampleChildButton!=null)
            {
                sampleChildButton.SetActive(false);
            }

            for (int j = 0; j < count; ++j)
            {
                ShopKind pChildKind = pKind.getChildByIndex(j);
                // Only children whose parent id is 4 get sub-buttons; missing children and all
                // others are skipped.
                if (pChildKind == null || pChildKind.m_ParentId != 4)
                    continue;

                button.addChildItem(pChildKind.m_KindID, pChildKind.m_ParentId, pChildKind.m_Name, j,sampleChildButton);
            }

            Transform offsect = button.transform.Find("tween");
            offsect.gameObject.SetActive(false);
        }

           
        return true;
    }
    void updateKindList(ShopKind pKinds)
    {            
    }
    /// <summary>
    /// Builds one kind button per top-level child of the static tree, in tree order, then flags the
    /// table for layout and strips per-button panels and animations. Returns early when the
    /// template, the tree or the button parent is missing.
    /// </summary>
    void onShopKindChange()
    {
        ShopKind pKinds = ShopModle.m_Kinds;
        if (m_SampleKindButton == null)
        {
            Helper.Log("onShopKindChange failed  m_SampleKindButton is null;");
            return;
        }


        if (pKinds == null || m_KindButtonParents == null)
            return;

        for (int i = 0; i < pKinds.GetChildCount(); ++i)
        {
            ShopKind pChildKind = pKinds.getChildByIndex(i);
            addKindButton(pChildKind, i);           
        }

        if(table != null)
        {
            table.repositionNow = true;
        }

        DeleteUIpanel();

    }


    /// <summary>
    /// Removes the UIPanel components (not their GameObjects) under the button list and turns off
    /// the animation on every image button except the one named "return".
    /// </summary>
    void DeleteUIpanel()
    {
        UIPanel[] panels = transform.Find("Camera/Anchor/Panel/leftButtonWindow/window_left/buttonlist").GetComponentsInChildren<UIPanel>();
        int size = panels.Length;
        for (int i = 0; i < size; i++)
        {
            UIPanel temp = panels[i];
            if (temp != null)
            {
                Destroy(temp);
            }
        }

        GTUIImageButton[] buttons = this.GetComponentsInChildren<GTUIImageButton>();
        foreach (GTUIImageButton child in buttons)
        {
            if(child.name.Equals("return"))
            {
                continue;

            }
            child.EnableAnim(false);

        }
    }


    void InitRightPanel()
    {
        m_RightPanels = this.GetComponentsInChildren<ShopMallRightPanel>(true);
    }
    /// <summary>
    /// Example: paneltype 7 (PR_Pants) gives title "title_4", selects sub-button "2", sets
    /// Fashion_listen to 7 and shows fashion_panel; paneltype 12 (RP_Tool) has no case, so it gets
    /// "title_12" and public_panel.
    /// </summary>
    public void ChnageRightPanel(int paneltype)
    {
        string path = "Camera/Anchor/Panel/rightPanel/";

        string panelName = string.Empty;

        if(m_RightPanels == null)
        {
            return;
        }
        for (int i = 0; i < m_RightPanels.Length; i++ )
        {
            m_RightPanels[i].gameObject.SetActive(false);
        }

        ShopTitle title = transform.Find(path + "public_title").GetComponent<ShopTitle>();
        // Kind types 4 to 11 share the "title_4" sprite; any other type uses its own number, e.g.
        // 15 gives "title_15".
        if(paneltype >= 4 && paneltype <= 11)
        {
            title.title.spriteName = "title_" + 4;
        }
        else
        {
            title.title.spriteName = "title_" + paneltype;
        }
        title.title.MakePixelPerfect();

        switch (paneltype)
        {
            case (int)RightPanel.RP_Composite:
                {
                    panelName = "flashSale_panel";
                }
                break;
            case (int)RightPanel.PR_Head:
            case (int)RightPanel.PR_Back:
            case (int)RightPanel.PR_Coat:
            case (int)RightPanel.PR_Pants:
            case (int)RightPanel.PR_Skin:
            case (int)RightPanel.PR_Handle:
            case (int)RightPanel.PR_Shoes:
            case (int)RightPanel.RP_Consumables:
                {
                    // Re-renders the player model into the fashion panel each time one of these
                    // kinds is chosen.
                    StartCoroutine(setTexture());
                    if(paneltype == (int)RightPanel.PR_Head)
                    {
                        paneltype = (int)RightPanel.PR_Back;
                    }
                    // Head is mapped to Back first, so Head and Back give 0, Coat 1, and so on up
                    // to Consumables at 6; the result is matched against sub-button GameObject
                    // names.
                    int setlected = paneltype - (int)RightPanel.PR_Back;
                    ShopMallKindButton[] childbuttons = m_KindButtonParents.transform.Find("0000000003/tween/offsect/table").GetComponentsInChildren<ShopMallKindButton>();
                    for (int i = 0; i < childbuttons.Length; i++)
                    {
                        UISprite B_2 = childbuttons[i].gameObject.GetComponentInChildren<UISprite>();
                        UISprite name = childbuttons[i].gameObject.transform.Find("name").GetComponent<UISprite>();
                        // The matching button gets the highlighted background and the "hover" name
                        // sprite, the others the normal ones; e.g. position 2 without a match
                        // shows "coat_normal".
                        if (childbuttons[i].name.Equals(setlected.ToString()))
                        {
                            B_2.spriteName = "equip_brack_2"; 
                            name.spriteName = btn_name[i] + "_" + hover;
                        }
                        else
                        {
                            B_2.spriteName = "equip_brack_1";
                            name.spriteName = btn_name[i] + "_" + normal;
                        }
                    }
                    Fashion_listen.is_update = true;
                    Fashion_listen.m_ShopKindType = paneltype;
                    panelName = "fashion_panel";
                }
                break;
            case (int)RightPanel.RP_Mount:
                {
                    Pet_Listen.is_update = true;
                    Pet_Listen.m_ShopKindType = paneltype;
                    panelName = "pet_panel";
                }
                break;
            case (int)RightPanel.PR_VIP:
                {                   
                    // Without VIP data the method returns with every right panel hidden.
                    PlayerVip vip = PlayerVipMessage.getInterface().getVip();
                    if (vip == null)
                    {
                        Helper.LogError("Init vip lose");
                        return;
                    }                       
                    panelName = "vip";
                    // Shown here and again by the shared activation below, since panelName stays
                    // "vip".
                    transform.Find(path + panelName).gameObject.SetActive(true);
                }
                break;
            case (int)RightPanel.RP_Integral:
                {
                    panelName = "integral_panel";
                    transform.Find(path + panelName).gameObject.SetActive(true);
                    // Resets the integral panel to its first tab: only "Checkbox_1" is checked,
                    // the shop page is shown, and the recharge and record pages are hidden.
                    UICheckbox[] Checkboxs = transform.Find(path + panelName + "/CheckBox_button").GetComponentsInChildren<UICheckbox>(); 
                    foreach (UICheckbox child in Checkboxs)
                    {
                        if (child.name.Equals("Checkbox_1"))
                        {
                            child.isChecked = true;
                        }
                        else
                        {
                            child.isChecked = false;
                        }
                    }
                    transform.Find(path + panelName + "/integral_shop").gameObject.SetActive(true);
                    transform.Find(path + panelName + "/rechorge_panel").gameObject.SetActive(false);
                    transform.Find(path + panelName + "/record_panel").gameObject.SetActive(false);
                    // Cleared so the shared activation at the end is skipped, because the panel
                    // was already shown above.
                    panelName = string.Empty;
                }
                break;
            // Every other type, such as RP_Activity, RP_Fashion, RP_Tool, RP_Pet or RP_HomePage,
            // uses the public panel.
            default:
                {
                    Public_Listen.is_update = true;
                    Public_Listen.m_ShopKindType = paneltype;
                    panelName = "public_panel";
                }
                break;
        }

        if (panelName.Equals(string.Empty))
        {
            return;
        }

         

        GameObject panel = transform.Find(path + panelName).gameObject;

        if (panel == null)
        {
            return;
        }

        panel.SetActive(true);

    }

    /// <summary>
    /// Registers CellBrackRechargeWindows to run once the recharge window opens, then asks the
    /// model to open it; if recharge is unavailable the model drops the callback.
    /// </summary>
    private void OpenRchargeWindows()
    {
        if (shopModel == null)
        {
            shopModel = (ShopModle)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Shop);
        }
        shopModel.RegistChargeCallback(CellBrackRechargeWindows);
        shopModel.OpenChargeView(); 

    }
    /// <summary>
    /// Makes every UIPanel under this screen fully transparent and marks the window as opened from
    /// the shop; the cast expects a rechargeWindows.
    /// </summary>
    void CellBrackRechargeWindows(GTWindow window)//关闭其他界面
    {
        UIPanel[] panels = this.gameObject.GetComponentsInChildren<UIPanel>();
        foreach (UIPanel child in panels)
        {
            child.alpha = 0;
        }

        rechargeWindows rechargeWindow = (rechargeWindows)window;
        rechargeWindow.is_openShop = true;

    }

    public void Repositions(UITweener tweener)
    {

        StartCoroutine(upateTable());
    }
    /// <summary>
    /// Requests a table reposition on three consecutive frames, since yield return 0 waits one
    /// frame. If table is null, continue skips the yield and the loop ends in the same frame.
    /// </summary>
    IEnumerator upateTable()
    {
        for (int i = 0; i < 3;i++)
        {
            if (table == null)
                continue;
            else
                table.repositionNow = true;
            yield return 0;
        }

    }


    private void OpenFittingRoom()
    {
        GameObject blankScreen = transform.Find("Camera/Anchor/Panel/rightPanel/fashion_panel").gameObject;
        blankScreen.SetActive(false);

        GameObject leftWindow = transform.Find("Camera/Anchor/Panel/leftButtonWindow").gameObject;
        leftWindow.SetActive(false);

        GameObject fittingRoom = transform.Find("Camera/Anchor/Panel/rightPanel/fitting_room").gameObject;
        fittingRoom.SetActive(true);

        UITexture Textrue = transform.Find("Camera/Anchor/Panel/rightPanel/fitting_room/icon").GetComponent<UITexture>();
        // Renders the model only when the icon has no texture yet, so reopening reuses the earlier
        // render.
        if (Textrue.mainTexture == null)
        {
            StartCoroutine(crateTexture.setTexture(Textrue));
        }
    }


    /// <summary>
    /// Reverses the visibility changes of OpenFittingRoom; the fitting room texture is left in
    /// place.
    /// </summary>
    private void CloseFittingRoom()
    {
        GameObject blankScreen = transform.Find("Camera/Anchor/Panel/rightPanel/fashion_panel").gameObject;
        blankScreen.SetActive(true);

        GameObject leftWindow = transform.Find("Camera/Anchor/Panel/leftButtonWindow").gameObject;
        leftWindow.SetActive(true);

        GameObject fittingRoom = transform.Find("Camera/Anchor/Panel/rightPanel/fitting_room").gameObject;
        fittingRoom.SetActive(false);
    }

    void OnDrag(Vector2 vec)
    {
        crateTexture.RotateMode(vec);
    }
    IEnumerator setTexture()
    {
        UITexture Textrue = transform.Find("Camera/Anchor/Panel/rightPanel/fashion_panel/Hero/3DModel").GetComponent<UITexture>();
        // Waits for the model to switch to the local player's profession before rendering it, so
        // the texture shows the new model.
        yield return StartCoroutine(crateTexture.ChangeMode(((Profession)FallenTitan.FTPlayerLocal.roleInfo.m_profession)));
        yield return StartCoroutine(crateTexture.setTexture(Textrue));
    }
}
