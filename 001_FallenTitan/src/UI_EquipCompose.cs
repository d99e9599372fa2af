/*
 * Builds the smithy equipment-upgrade screen. It takes the compose list from EquipComposeManager,
 * splits it into a pink list and an orange list by the item's color field, and sorts each list by
 * compose level. Each list is then cloned into paged 3x3 grids of EquipComposeItem cells. Clicking
 * a cell shows the item dialog, and that dialog's callback opens the compose window for the chosen
 * good; the black mask stays on while a sub-window is open and CloseBlackView hides it. Start
 * registers with the smithy, shop and bag models and OnDestroy unregisters, and each model
 * notification ends in refreshing every cell's face. finishGuide and taskGuideTrans track one
 * beginner-guide step across these calls.
 */
using FallenTitan;//Localization.Localize
using ZalveFen;
using System.Collections.Generic;
using UnityEngine;

public class UI_EquipCompose : MonoBehaviour
{
    //所有可装备的List
    List<ComposeGood> equipList = null;
    //粉色装备List
    List<ComposeGood> pinkEquipList = null;
    //橙色装备List
    List<ComposeGood> orangeEquipList = null;
    localItem item;
    //克隆的模板页面
    Transform clonePage;
    //粉色装备的grid
    Transform pinkGrid;
    //橙色装备的grid
    Transform orangeGrid;
    //页面之间的间隔
    float pageInterval;
    //每页装备个数
    int pageSize;
    //选中的装备
    ComposeGood chooseEquip;
    //黑色遮罩
    Transform blackTrans;
    //是否结束新手引导过程
    bool finishGuide = false;
    //对应的新手引导
    NewGuidelines oneGuide;
    //装备升品界面
    GTWindow composeView;
    //新手引导的Trans
    Transform taskGuideTrans;
    //铁匠铺数据
    Smithy_Model model = null;
    //npc商店数据Model
    NPCShop_Model shopModel = null;
    //背包数据Model
    bag_info_model bagModel = null;
    //自身的引用
    static UI_EquipCompose m_instance;
    /// <summary>
    /// Returns the instance stored by the most recent Start, so it is null until some instance has
    /// run Start.
    /// </summary>
    public static UI_EquipCompose getinstance()
    {
        return m_instance;
    }
    void Start()
    {
        m_instance = this;
        // Fades in the main scene's black overlay only if it is currently hidden; OnDestroy turns
        // the same overlay off again.
        Transform mCamera = FTSceneManager.GetManager().getMainScene().transform.Find("ui/Camera");
        if (mCamera != null)
        {
            Transform trans = mCamera.Find("black");
            if (trans != null && !trans.gameObject.activeSelf)
            {
                GTWindowManager.GameobjOutIn(trans.gameObject, true, 0.5f);
            }
        }

        // clonePage is the page template, and its parent is the panel root used to find the tabs,
        // the mask and the buttons below.
        clonePage = transform.Find("Camera/Anchor/Panel/page");
        blackTrans = clonePage.parent.Find("bk/black");
        // pageInterval is the horizontal distance between cloned pages and is also handed to
        // DragPageListen; pageSize 9 matches the 3-column, 3-row cell layout used when cloning.
        pageInterval = 870f;
        pageSize = 9;
        // Must run before ClickMenu1, because the pink filter reads equipList.
        GetDataFromTabel();
        Transform bagButton = clonePage.parent.Find("top/bag");
        if (bagButton != null)
        {
            GTUIImageButton btn = bagButton.GetComponent<GTUIImageButton>();
            if (btn != null)
                btn.EnableAnim(false);
        }

        oneGuide = NewGuidelines.NG_EquipCompose;
        // The guide step is active only while GetHasGuide reports it. taskGuideTrans is looked up
        // only in that case, so its null checks elsewhere mean "no guide running".
        finishGuide = !Guide_Model.GetHasGuide(oneGuide);
        if (!finishGuide)
        {
            taskGuideTrans = transform.Find("Camera/Anchor/Panel/TaskGuide1");
            FTFunctionClass.ChangeLabeText(taskGuideTrans, "guide/Label", Localization.Localize("click equip"));
        }
        // The pink tab is checked and filled directly; ClickMenu1 ignores its argument, so passing
        // null is fine.
        Transform t = clonePage.parent.Find("top/1");
        if (t != null)
        {
            t.GetComponent<UICheckbox>().isChecked = true;
            ClickMenu1(null);
        }
        // Each registered name matches a method of this class (EquipComposeSuccess,
        // OnShopRepoClick, UpdateBagObjectInfo, Show_bag_change), and the model is given this game
        // object to reach them.
        model = (Smithy_Model)(ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Smithy));
        if (model != null)
            model.RegisterViewObject("EquipComposeSuccess", this.gameObject);

        shopModel = (NPCShop_Model)(ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NpcShop));       
        if (shopModel != null)
        {
            shopModel.RegisterViewObject("OnShopRepoClick", gameObject);
            shopModel.RegisterViewObject("UpdateBagObjectInfo", gameObject);
        }
        bagModel = (bag_info_model)(ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag));
        if (bagModel != null)
            bagModel.RegisterViewObject("Show_bag_change", gameObject);
    }

    /// <summary>
    /// Unregisters exactly the names registered in Start and closes any compose window still held
    /// in composeView.
    /// </summary>
    void OnDestroy()
    {
        if (model != null)
            model.UngisterViewObject("EquipComposeSuccess", this.gameObject);

        if (shopModel != null)
        {
            shopModel.UngisterViewObject("OnShopRepoClick", gameObject);
            shopModel.UngisterViewObject("UpdateBagObjectInfo", gameObject);
        }
        if (bagModel != null)
            bagModel.UngisterViewObject("Show_bag_change", this.gameObject);

        if (composeView != null)
            GTWindowManager.CloseWindow(ref composeView);
        // The hidden-effect notice is sent whenever finishGuide is true, which includes the case
        // where the guide was never needed.
        if (finishGuide)
            NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_EQUIPCOMPOSE);
        //隐藏黑色遮罩
        Transform mCamera = FTSceneManager.GetManager().getMainScene().transform.Find("ui/Camera");
        if (mCamera != null)
        {
            Transform trans = mCamera.Find("black");
            if (trans != null)
            {
                trans.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Keeps a reference to the manager's list rather than a copy.
    /// </summary>
    void GetDataFromTabel()
    {
        equipList = EquipComposeManager.GetMangager().EquipList;
    }

    void ClickHelp(GameObject go)
    {
        HelpManager.GetInstance().OpenHelpWindow(Help_Layer.EquipCompose_System, GTWindow.WindowLayer.GrandsonWindow);
    }

    void CloseWindow(GameObject go)
    {
        GTWindowManager.closeWindow(this.gameObject);
    }

    /// <summary>
    /// Unlike CloseWindow, this walks up the hierarchy to find the owning GTWindow and closes that.
    /// </summary>
    public void close()
    {
        GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
        if (window != null)
            GTWindowManager.CloseWindow(ref window);
    }

    /// <summary>
    /// 获得粉色所有能合成的装备列表
    /// </summary>
    void ClickMenu1(GameObject go)
    {
        // The list is built once per tab; a repeat click returns here, so the pages are not cloned
        // a second time.
        if (pinkEquipList != null)
            return;
        //初始化
        pinkEquipList = new List<ComposeGood>();
        //筛选出所有粉色装备
        for (int i = 0; i < equipList.Count; i++)
        {
            Type_Object obj = Local_Type_Object.getInstance().GetObj((uint)equipList[i].typeId);
            if (obj.m_color == 4)
            {
                pinkEquipList.Add(equipList[i]);
            }
        }
        //对粉色装备按合成等级进行排序
        if (pinkEquipList.Count > 0)
            pinkEquipList.Sort(OrderByComposeLevel);
        // Cloning happens only on the first build of the pink list.
        ClonePinkEquip();
    }
    /// <summary>
    /// 获得橙色所有能合成的装备列表
    /// </summary>
    void ClickMenu2(GameObject go)
    {
        // Same lazy build as ClickMenu1, but for the orange list and grid.
        if (orangeEquipList != null)
            return;
        //初始化
        orangeEquipList = new List<ComposeGood>();
        //筛选出所有橙色装备
        for (int i = 0; i < equipList.Count; i++)
        {
            Type_Object obj = Local_Type_Object.getInstance().GetObj((uint)equipList[i].typeId);
            if (obj.m_color == 5)
            {
                orangeEquipList.Add(equipList[i]);
            }
        }
        //对橙色装备按合成等级进行排序
        if (orangeEquipList.Count > 0)
            orangeEquipList.Sort(OrderByComposeLevel);
        // Cloning happens only on the first build of the orange list.
        CloneOrangeEquip();
    }

    void ClickBag(GameObject go)
    {
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_role_info/material_bag", GTWindow.WindowLayer.SubWindow, typeof(FTwindowforopen), OpenMaterialBagCallback);
    }

    void ClonePinkEquip()
    {
        // An empty list leaves pinkGrid unresolved, and RefreshPage then skips it because of its
        // null check.
        if (pinkEquipList == null || pinkEquipList.Count == 0)
            return;

        if (pinkGrid == null)
            pinkGrid = clonePage.parent.Find("1/Panel/grid");
        //应该克隆的页数
        int pages = MathOperation.GetPages(pinkEquipList.Count, pageSize);
        // The drag listener gets the page count and the page width so it can snap between pages.
        DragPageListen script = pinkGrid.GetComponent<DragPageListen>();
        if (script != null)
            script.Init(pages, pageInterval);
        //循环添加装备
        for (int i = 0; i < pages; i++)
        {
            string pageName = (i + 1).ToString();
            //克隆新页面
            Transform pageClone = MathOperation.Clone(clonePage, pinkGrid).transform;
            pageClone.name = pageName;
            // Page i is shifted pageInterval*i to the right, e.g. the third page (i = 2) sits 1740
            // units right of the template.
            pageClone.localPosition += pageInterval * i * Vector3.right;
            Transform itemGrid = pageClone.Find("item");
            //循环页面中的装备
            for (int j = 0; j < pageSize; j++)
            {
                //计算装备所在equipList中的下标
                int equipIndex = i * pageSize + j;
                // Stops on a partly filled last page; e.g. 20 goods give page 2 only indices 18
                // and 19.
                if (equipIndex >= pinkEquipList.Count)
                    break;
                //克隆新装备
                Transform equipClone = MathOperation.Clone(itemGrid, (j + 1).ToString()).transform;
                // Column is j%3 and row is j/3, e.g. j = 4 lands 290 right and 137.5 down from the
                // template cell.
                equipClone.localPosition += (j % 3) * 290 * Vector3.right - (j / 3) * 137.5f * Vector3.up;
                UICheckbox chechbox = equipClone.GetComponent<UICheckbox>();
                // Pointing every cell's radio root at the grid makes all cells on all pages of
                // this tab one radio group.
                if (chechbox != null)
                    chechbox.radioButtonRoot = pinkGrid;

                // Lets a drag that starts on a cell scroll the panel.
                equipClone.gameObject.AddComponent<UIDragPanelContents>();
                if (pinkEquipList[equipIndex] != null)
                {
                    EquipComposeItem itemScript = equipClone.gameObject.AddComponent<EquipComposeItem>();
                    itemScript.Init(pinkEquipList[equipIndex]);
                    itemScript.acceptDrag = pinkGrid.gameObject;
                }
            }
        }
        // Only the pink build moves the guide under the grid's parent and shows it, with its drag
        // enabler turned on.
        if (taskGuideTrans != null)
        {
            taskGuideTrans.parent = pinkGrid.parent;
            taskGuideTrans.gameObject.SetActive(true);
            DragObjEnable scriptDrag = taskGuideTrans.GetComponent<DragObjEnable>();
            if (scriptDrag != null)
                scriptDrag.enabled = true;
        }
    }

    /// <summary>
    /// Mirrors ClonePinkEquip for the orange list and grid, without the guide handling.
    /// </summary>
    void CloneOrangeEquip()
    {
        if (orangeEquipList == null || orangeEquipList.Count == 0)
            return;
        if (orangeGrid == null)
            orangeGrid = clonePage.parent.Find("2/Panel/grid");
        //应该克隆的页数
        int pages = MathOperation.GetPages(orangeEquipList.Count, pageSize);
        DragPageListen script = orangeGrid.GetComponent<DragPageListen>();
        if (script != null)
            script.Init(pages, pageInterval);
        //循环添加装备
        for (int i = 0; i < pages; i++)
        {
            string pageName = (i + 1).ToString();
            //克隆新页面
            Transform pageClone = MathOperation.Clone(clonePage, orangeGrid).transform;
            pageClone.name = pageName;
            pageClone.localPosition += pageInterval * i * Vector3.right;
            Transform itemGrid = pageClone.Find("item");
            //循环页面中的装备
            for (int j = 0; j < pageSize; j++)
            {
                //计算装备所在equipList中的下标
                int equipIndex = i * pageSize + j;
                if (equipIndex >= orangeEquipList.Count)
                    break;
                //克隆新装备
                Transform equipClone = MathOperation.Clone(itemGrid, (j + 1).ToString()).transform;
                equipClone.localPosition += (j % 3) * 290 * Vector3.right - (j / 3) * 137.5f * Vector3.up;
                UICheckbox chechbox = equipClone.GetComponent<UICheckbox>();
                if (chechbox != null)
                    chechbox.radioButtonRoot = orangeGrid;

                equipClone.gameObject.AddComponent<UIDragPanelContents>();
                if (orangeEquipList[equipIndex] != null)
                {
                    EquipComposeItem itemScript = equipClone.gameObject.AddComponent<EquipComposeItem>();
                    itemScript.Init(orangeEquipList[equipIndex]);
                    itemScript.acceptDrag = orangeGrid.gameObject;
                }
            }
        }
    }

    /// <summary>
    /// 选中某一个装备
    /// </summary>
    void ClickOneEquip(GameObject go)
    {
        if (go == null)
            return;
        //得到 EquipComposeItem
        EquipComposeItem script = go.GetComponent<EquipComposeItem>();
        if (script == null || script.Goods == null)
            return;
        // Too-low level only shows a prompt; the dialog below still opens.
        if (!script.Goods.ArriveLevel())
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize("equip compose inform 1"));
        }
        chooseEquip = script.Goods;
        //弹出该装备的信息框
        ShowObjectPropery.RegistCallback(OpenComposeDetailView);
        UtilityDialogFactory.pos = 51 * Vector3.right;
        UtilityDialogFactory.ShowGoodsDialog((uint)script.Goods.typeId, 1, null, false);

        // The guide is hidden while the dialog is up; CloseBlackView shows it again if the compose
        // window reports its own guide unfinished.
        if (!finishGuide)
            ShowGuide(false);
    }

    void OpenComposeDetailView(GameObject go)
    {
        //加载黑色遮罩
        blackTrans.gameObject.SetActive(true);
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_smithy/composeView", GTWindow.WindowLayer.GrandsonWindow, typeof(FTWindowCompose), OpenComposeView);
    }

    void OpenComposeView(GTWindow ui)
    {
        // Stored even when null, so OnDestroy's null check decides whether there is a window to
        // close.
        composeView = ui;
        if (ui == null)
            return;
        UI_ComposeView script = ui.gameObject.GetComponent<UI_ComposeView>();
        if (script == null)
            script = ui.gameObject.AddComponent<UI_ComposeView>();
        // Order matters: the close handler is set first, then the view is reset with this object
        // and fed chooseEquip, the good picked in ClickOneEquip.
        script.RegistCloseHandler(CloseBlackView);
        script.ResetView(this.gameObject);
        script.Init(chooseEquip);
        
        script.SetComposeGood(chooseEquip);
    }

    void OpenMaterialBagCallback(GTWindow ui)
    {
        // The mask is shown only when the bag window actually opened, and its close handler hides
        // the mask again.
        if (ui != null)
        {
            Transform trans = ui.transform.Find("Camera/Anchor/Panel bag");
            if (trans != null)
            {
                Material_bag scriptBag = trans.GetComponent<Material_bag>();
                if (scriptBag != null)
                {
                    scriptBag.RegistCloseHanlder(CloseBlackView);
                }
            }
            blackTrans.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 关闭界面时隐藏黑色遮罩的回调
    /// </summary>
    void CloseBlackView(GameObject go)
    {
        // The guide reappears only when the closing object carries a UI_ComposeView whose
        // FinishGuide is false; the material bag close just hides the mask.
        if (go != null)
        {
            UI_ComposeView scriptBelial = go.GetComponent<UI_ComposeView>();
            if (scriptBelial != null)
            {
                if (!scriptBelial.FinishGuide)
                {
                    ShowGuide(true);
                }
            }
        }
        blackTrans.gameObject.SetActive(false);
    }

    void EquipComposeSuccess()
    {
        // The guide finishing steps run once: finishGuide is set first, so later successes go
        // straight to the refresh.
        if (!finishGuide)
        {
            finishGuide = true;
            ShowGuide(false);
            NewGuidanceManage.GetInterface().nofityFinishGuide(oneGuide);
            ClientEvent.singleton().sendEvent(EventId.HiddenHalleGuide, new UnlockSystemType(67));
        }
        Show_bag_change();
    }

    /// <summary>
    /// 更新页面信息
    /// </summary>
    void RefreshPage(Transform target)
    {
        if (target == null)
            return;
        // Walks the grid's pages and their direct children, updating only active cells that carry
        // an EquipComposeItem.
        int pageCount = target.childCount;
        for (int i = 0; i < pageCount; i++)
        {
            Transform page = target.GetChild(i);
            int childCount = page.childCount;
            for (int j = 0; j < childCount; j++)
            {
                Transform equip = page.GetChild(j);
                if (!equip.gameObject.activeSelf)
                    continue;
                EquipComposeItem script = equip.GetComponent<EquipComposeItem>();
                if (script != null)
                    script.UpdateFacade();
            }
        }
    }

    /// <summary>
    /// 排序
    /// </summary>
    int OrderByComposeLevel(ComposeGood cg1, ComposeGood cg2)
    {
        // Ascending by composeLevel with null entries first; e.g. levels 30, 10, 20 sort to 10,
        // 20, 30.
        if (cg1 == null)
            return -1;
        if (cg2 == null)
            return 1;
        if (cg1.composeLevel > cg2.composeLevel)
            return 1;
        else if (cg1.composeLevel < cg2.composeLevel)
            return -1;
        return 0;
    }

    void ShowGuide(bool show)
    {
        if (taskGuideTrans != null)
            taskGuideTrans.gameObject.SetActive(show);
    }

    private void OnShopRepoClick()
    {
        Show_bag_change();
    }

    void UpdateBagObjectInfo()
    {
        Show_bag_change();
    }

    /// <summary>
    /// Every model notification funnels here and refreshes both tabs; a tab never built has a null
    /// grid, and RefreshPage ignores a null grid.
    /// </summary>
    void Show_bag_change()
    {
        RefreshPage(pinkGrid);
        RefreshPage(orangeGrid);
    }
}
