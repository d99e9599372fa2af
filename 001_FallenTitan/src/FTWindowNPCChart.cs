/*
 * Runs an NPC chart window. Building its UI hides the character manager's move target and routes
 * image-button clicks, where either close button shuts the window and any other name is only
 * logged. The public open methods lead on to further windows: the task window, an NPC shop reached
 * through the bag prefab, or the seal window followed by the bag. In each chain the next step is
 * passed as the callback of the open call before it. The NPC id is only stored here and returned
 * by GetNPCID.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;

public class FTWindowNPCChart : GTWindow
{
    GTUIImageButton.Delegate imagebuttondelegate;
    private int currentnpcid;

    public FTWindowNPCChart()
    {
    }

    // Use this for initialization
    private void Start()
    {
        Init();
    }

    // Update is called once per frame
    private void Update()
    {
    }

    private void OnDestory()
    {
    }

    private void Init()
    {
        loadUI();

    }

    void loadUI()
    {
        FTCharacterManager.GetManager().MoveTarget.SetActive(false);
        imagebuttondelegate = new GTUIImageButton.Delegate();
        imagebuttondelegate.onClick = GTUIImageButtonOnClick;
        imagebuttondelegate.onPress = GTUIImageButtonOnPress;
        imagebuttondelegate.onDrag = GTUIImageButtonOnDrag;
        // Press and drag are wired to empty handlers, so only clicks have any effect.
        SetImageButtonDelegate(imagebuttondelegate);
    }

    public void GTUIImageButtonOnClick(GameObject obj)
    {
        // Every clicked name is logged, including names the switch below ignores.
        Helper.Log(obj.name);
        switch (obj.name)
        {
            case "btn-bottom-close":
                CloseWindow();
                break;
            case "btn-close":
                CloseWindow();
                break;
        }
    }

    public void GTUIImageButtonOnPress(GameObject obj, bool pressed)
    {
    }

    public void GTUIImageButtonOnDrag(GameObject obj, Vector2 delta)
    {
    }

    public void CloseWindow()
    {
        GTWindow window = this;
        GTWindowManager.CloseWindow(ref window);
    }

    public void SetNPCID(int npcid)
    {
        currentnpcid = npcid;
    }

    public int GetNPCID()
    {
        return currentnpcid;
    }

    public void OpenTaskUI()
    {
        GTWindowManager.OpenWindow(scene, "ui/scene_task/ui",
                                   GTWindow.WindowLayer.SubWindow,
                                   typeof(FTWindowTask));
    }

    public void FuntionNotOpenPromotion()
    {
        string tip = Localization.Localize("feature not open");
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize(tip));
    }

    public void OpenNpcShopUI(int npcid,int shoptype)
    {     
        // Without the NPC shop model the method returns at once, and the chart stays open.
        BaseModel npcshop_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NpcShop);
        if (npcshop_model == null)
        {
            return;
        }
        NpcShop_Info temp_npcshop_info = new NpcShop_Info();
        temp_npcshop_info.npc_id = npcid;        
        temp_npcshop_info.npcshop_type = shoptype;       
        // The shop model is given the npc id and shop type before the chart closes and the next
        // window is requested.
        npcshop_model.notifyfunction("SetNpcShopInfo", temp_npcshop_info);     

	    // The chart closes first; OpenBagUI is handed to the bag open as its callback, and that
	    // callback opens the NPC shop UI.
	    CloseWindow();
	    GTWindowManager.OpenWindow(scene, "ui/scene_role_info/BAG",
                                   GTWindow.WindowLayer.SubWindow,
                                   typeof(FTWindowSmithy),OpenBagUI);
    }

    public void OpenRelieveSeal()
    {
	    CloseWindow();
	    // Same chain as the shop: close, open the seal window, and pass ForOpenBagUI as its
	    // callback, which opens the bag prefab.
	    GTWindowManager.OpenWindow(scene, "ui/scene_role_info/relieve_seal_ui",
                                   GTWindow.WindowLayer.SubWindow,
                                   typeof(FTWindowSmithy),ForOpenBagUI);
    }

    public void ForOpenBagUI(GTWindow window)
    {
	    GTWindowManager.OpenWindow(scene, "ui/scene_role_info/BAG",
                                   GTWindow.WindowLayer.SubWindow,
                                   typeof(FTWindowNPCShop));
    }

    public void OpenBagUI(GTWindow window)
    {
        GTWindowManager.OpenWindow(scene, "ui/scene_NPC_Shop/ui",
                                   GTWindow.WindowLayer.SubWindow,
                                   typeof(FTWindowNPCShop));
    }
}
