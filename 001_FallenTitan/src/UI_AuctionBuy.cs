/*
 * Drives the buy side of the auction house. Awake registers this object with the auction model
 * under three result names, so the model can call the matching methods when a reply arrives.
 * Picking a category sends a kinds query, and a non-empty result triggers requests for pages 0 and
 * 1. Each page result is drawn as a grid child named by its zero-padded number and stored in
 * allPage at that index. Dragging to later pages requests the next one. Clicking or buying an item
 * records selectPage, selectIndex and chooseBuyItem from the row names. JudgeBuyGood then checks
 * the player's money and either confirms or sends the purchase, and a successful buy result
 * removes that row.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;
using PBMessage;

/// <summary>
/// 拍卖行购买脚本
/// </summary>
public class UI_AuctionBuy : MonoBehaviour
{
    //物品滚动条
    private UICenterOnChild centerScript;
    //根据搜索拿到的全部页
    private List<GM_AcutionQueryPageResult> allPage;

    //所选物品的类型
    private CAuctionQueryKinds cqk;
    //购买物品信息
    private GM_AuctionItem chooseBuyItem;
    //选择的页
    private int selectPage;
    //选择的物品
    private int selectIndex;
    /// <summary>
    /// Static, so the "don't remind me" choice outlasts this window; when true, purchases skip the
    /// confirmation dialog.
    /// </summary>
    private static bool buyNoInform;
    private string noRemindStr;

    //商品点击的字典
    private Dictionary<FunctionButton, EventHandler> goodsDicBtn;

    //物品页面相关
    private UIPanel panel;
    /// <summary>
    /// Starting scroll position and clip range, captured in Start so ResetPanel can undo scrolling.
    /// </summary>
    private Vector3 panelPos;
    private Vector4 panelClipRange;

    private BaseModel model;

    /// <summary>
    /// Registration happens in Awake, before Start sends the first query, so its reply can be
    /// routed back here.
    /// </summary>
    void Awake()
    {
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Action);
        if (model != null)
        {
            model.RegisterViewObject("ReceiveAuctionKindsResult", this.gameObject);
            model.RegisterViewObject("ReceiveQueryPageResult", this.gameObject);
            model.RegisterViewObject("ReceiveBuyResult", this.gameObject);
        }
    }

    void Start ()
    {
        allPage = new List<GM_AcutionQueryPageResult>();

        cqk = new CAuctionQueryKinds();
        //打开时默认选择第一个
        Transform item = transform.Find("left/1");
        if (item != null)
        {
            this.SelectItem(item.gameObject);
        }

        Transform panelBackTrans = transform.Find("right/Panel");
        if (panelBackTrans != null)
        {
            panel = panelBackTrans.GetComponent<UIPanel>();
            panelPos = panelBackTrans.localPosition;
            panelClipRange = panel.clipRange;

            centerScript = panelBackTrans.Find("grid").GetComponent<UICenterOnChild>();
            if (centerScript != null)
            {
                // Each time the scroll view settles on a page, DragPageFinish checks whether the
                // next page needs loading.
                centerScript.onFinished = this.DragPageFinish;
            }
        }
    }

	void OnDestroy()
    {
        if (model != null)
        {
            model.UngisterViewObject("ReceiveAuctionKindsResult", this.gameObject);
            model.UngisterViewObject("ReceiveQueryPageResult", this.gameObject);
            model.UngisterViewObject("ReceiveBuyResult", this.gameObject);
        }
    }

    /// <summary>
    /// Overload for a toggle callback: it acts only when the toggle turns on and uses the object
    /// under the UI camera as the clicked item.
    /// </summary>
    void SelectItem(bool enabel)
    {
        if (enabel)
        {
            GameObject selected = UICamera.selectedObject;
            SelectItem(selected);
        }
    }

    void SelectItem(GameObject go)
    {
        if (go == null)
        {
            return;
        }

        int type;
        if (int.TryParse(go.name, out type))
        {
            if (cqk.kinds == null)
            {
                cqk.kinds = new List<int>();
            }

            // Only one kind is sent per query; the previous category is replaced.
            cqk.kinds.Clear();
            // Category objects are named 1 upward, so "1" maps to kind 60 and "4" to kind 63.
            type = type - 1 + 60;
            cqk.kinds.Add(type);

            if (model != null)
            {
                model.notifyfunction("SendQueryMsg", cqk);
            }
        } 
    }

    void ReceiveAuctionKindsResult(GM_AcutionQueryKindsResult pdata)
    {
        if (pdata == null)
        {
            return;
        }

        // Clears the old pages before checking the count, so an empty search also leaves the list
        // empty.
        this.ClearAllPage();

        //添加查询结果(竞拍结果数量无，购买竞拍数量有)
        if (pdata.pagecount == 0)
        {
            //预留文本接口
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("auction search result1"));
            return;
        }

        if (model != null)
        {
            GM_AcutionQueryPage packet = new GM_AcutionQueryPage();
            // Requests the first two pages at once so a page is ready to scroll to; later pages
            // are loaded from DragPageFinish.
            packet.page = 0;
            packet.order = 0;
            model.notifyfunction("SendQueryPageMsg", packet);

            //加载第2页
            packet.page = 1;
            model.notifyfunction("SendQueryPageMsg", packet);
        }
    }

    void ReceiveQueryPageResult(GM_AcutionQueryPageResult pdata)
    {
        if (pdata == null)
        {
            return;
        }

        // Any non-zero result is treated as a failure and the page is neither drawn nor stored.
        if (pdata.result != 0)
        {
            return;
        }

        //描绘一个Page和该Page的物品，并刷新
        DrawPageAndItem(pdata);

        //将该Page加入管理数组中
        AddOnePage(pdata);
    }

    private void ClearAllPage()
    {
        Transform grid = panel.transform.Find("grid");
        if (grid != null && grid.childCount > 0)
        {
            for (int i = 0; i < grid.childCount; i++)
            {
                Transform child = grid.GetChild(i);
                // Only active children are destroyed, so the inactive page template under the grid
                // survives for later cloning.
                if ((child != null) && child.gameObject.activeSelf)
                {
                    GameObject.Destroy(child.gameObject);
                }
            }
        }

        allPage.Clear();
        this.ResetPanel();
    }

    void ReceiveBuyResult(GM_AuctionBuyResult pdata)
    {
        if (pdata == null)
        {
            return;
        }

        // On success the row picked by selectPage and selectIndex is removed; inpackage chooses
        // which success message is shown.
        if (pdata.result == 0)
        {
            RemoveItem(pdata.gmid);

            if (pdata.inpackage == true)
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("auction buy result00"));
            }
            else
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("auction buy result01"));
            }
        }
        else
        {
            //没有操作成功提示
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("auction buy result1"));
        }
    }

    void ClearOnePage(int page)
    {
        if (page < 0 || page >= allPage.Count)
        {
            return;
        }

        // Sets the slot to null instead of removing it, so later pages keep indexes equal to their
        // page numbers.
        allPage[page] = null;
        // Page 3 becomes "00000003", the name used to find and destroy its grid child.
        string numberName = page.ToString().PadLeft(8, '0');
        Transform grid = panel.transform.Find(numberName.Insert(0, "grid/"));
        if (grid != null)
        {
            Destroy(grid.gameObject);
        }
    }

    void DrawPageAndItem(GM_AcutionQueryPageResult pdata)
    {
        // A page number that arrives again replaces the drawn page instead of adding a second
        // copy.
        ClearOnePage(pdata.page);
        string numberName = pdata.page.ToString().PadLeft(8, '0');
        Transform pageModel = panel.transform.Find("grid/page");
        if (pageModel != null)
        {
            GameObject go = MathOperation.Clone(pageModel, numberName);
            // Grid and table layout are delayed 0.05 s through coroutines rather than done at
            // once.
            StartCoroutine(ResposionPage());

            Transform table = go.transform.Find("Table");
            Transform item = table.Find("item");
            if (item != null)
            {
                int index = 0;
                string goodsName = Localization.Localize("goods");
                string priceName = " : ";
                priceName = Localization.Localize("sale price") + priceName;
                string numName = Localization.Localize("num");
                foreach (GM_AuctionItem auction in pdata.items)
                {
                    if (auction == null)
                    {
                        continue;
                    }

                    // Rows are named by their index so ClickGoods and BuyGoods can parse it back;
                    // index counts only non-null entries.
                    Transform newItem = MathOperation.Clone(item, index.ToString()).transform;
                    Type_Object typeObj = Local_Type_Object.getInstance().GetObj((uint)auction.type);
                    UITexture texture = newItem.Find("icon/Texture").GetComponent<UITexture>();
                    UI_Smithy_Common.SetTexture(typeObj, texture);
                    string name = typeObj == null ? string.Empty : typeObj.m_name;
                    name = FTFunctionClass.ReplaceStrByDots(name, 8);
                    string goodsColor = Utility.GetEquipColor(typeObj);
                    name = goodsName + " : " + goodsColor + name;
                    FTFunctionClass.ChangeLabeText(newItem, "Label1", name);
                    FTFunctionClass.ChangeLabeText(newItem, "Label2", numName + " : " + auction.count.ToString());
                    FTFunctionClass.ChangeLabeText(newItem, "currency/Label1", priceName);
                    FTFunctionClass.ChangeLabeText(newItem, "currency/Label", auction.cost.ToString());
                    index++;
                }
            }

            UITable tableCompont = table.GetComponent<UITable>();
            StartCoroutine(RessetTable(tableCompont));
        }
    }

    IEnumerator ResposionPage()
    {
        //先不都执行一遍，UIGrid在contener.onCreateAndDestroyTemp有多次延迟0.05 
        yield return new WaitForSeconds(0.05f);
        if (panel != null)
        {
            UIGrid grid = panel.transform.Find("grid").GetComponent<UIGrid>();
            if (grid != null)
            {
                grid.Reposition();
            }
        }
    }

    /// <summary>
    /// Waits the same 0.05 s as ResposionPage, then lays out the rows of a single page table.
    /// </summary>
    IEnumerator RessetTable(UITable table)
    {
        yield return new WaitForSeconds(0.05f);
        if (table != null)
        {
            table.Reposition();
        }
    }

    void AddOnePage(GM_AcutionQueryPageResult pdata)
    {
        if (allPage == null)
        {
            allPage = new List<GM_AcutionQueryPageResult>();
        }

        // A page already held is overwritten in place; otherwise it is appended. The list position
        // equals the page number only while each new page number equals the current Count.
        if (allPage.Count > pdata.page)
        {
            allPage[pdata.page] = pdata;
        }
        else
        {
            allPage.Add(pdata);
        }
    }

    /// <summary>
    /// 删除一个Item
    /// </summary>
    void RemoveItem(long gmid)
    {
        if (chooseBuyItem == null)
        {
            return;
        }

        //由于，购买成功了，两个数据都发生了变化，但可以一一对应起来，判断选中的数字下面的叶和所购买物品的叶一致还可以
        string pageName = selectPage.ToString().PadLeft(8, '0');
        pageName = string.Join("/", new string[] { "grid", pageName, "Table", selectIndex.ToString() });
        Transform go = panel.transform.Find(pageName);
        Transform table = go.parent;
        if (go != null)
        {
            UnityEngine.Object.Destroy(go.gameObject);
        }

        //在删除Item的同时删除了allPage中的数据
        List<GM_AuctionItem> list = allPage[selectPage].items;
        if (list != null)
        {
            // Sets the entry to null instead of removing it, so the remaining rows still match
            // their numeric names.
            list[selectIndex] = null;
            // Once a page has no items left, the whole grid is laid out again; otherwise only that
            // page's table is.
            if (list.TrueForAll(x => x == null))
            {
                StartCoroutine(ResposionPage());
            }
            else
            {
                UITable tableCompont = table.GetComponent<UITable>();
                StartCoroutine(RessetTable(tableCompont));
            }   
        }

        //如果AllPage总数只有1个，重置面板
        if (allPage.Count == 1)
        {
            this.ResetPanel();
        }
    }

    //点击物品
    void ClickGoods(GameObject go)
    {
        if (go == null)
        {
            return;
        }

        try
        {
            //得到所选物品在Page的索引
            selectIndex = int.Parse(go.name);

            // The row's parent is the page's Table, so two levels up is the page object named by
            // its padded number.
            Transform pageParent = go.transform.parent.parent;
            //得到所选物品在Page的Page号
            selectPage = int.Parse(pageParent.name);

            //得到所选物品的信息
            GM_AuctionItem item = allPage[selectPage].items[selectIndex];
            if (item == null)
            {
                return;
            }

            chooseBuyItem = item;
            Type_Object typeObj = Local_Type_Object.getInstance().GetObj((uint)item.type);
            UtilityDialogFactory.CloseOpenDialog();
            // The goods dialog gets a buy button wired to ClickDialogBuyBtn, which buys the item
            // stored in chooseBuyItem.
            UtilityDialogFactory.ShowGoodsDialog(typeObj, item.count, InitMaterialBtn(), false);
        }
        catch (System.Exception e)
        {
            Helper.LogError(e.Message);
        }
    }

    void BuyGoods(GameObject go)
    {
        if (go == null)
        {
            return;
        }
       
        //得到所选物品在Page的索引
        Transform btnParent = go.transform.parent;
        try
        {
            // Here the clicked object is a button inside a row, so the row is its parent and the
            // page is three levels up.
            selectIndex = int.Parse(btnParent.name);
            Transform pageParent = btnParent.parent.parent;
            //得到所选物品在Page的Page号
            selectPage = int.Parse(pageParent.name);

            //得到所选物品的信息
            GM_AuctionItem item = allPage[selectPage].items[selectIndex];
            if (item == null)
            {
                return;
            }

            chooseBuyItem = item;

            UtilityDialogFactory.CloseOpenDialog();
            JudgeBuyGood(item);  
        }
        catch (System.Exception e)
        {
            Helper.LogError(e.Message);
        }
    }

    void BuyGoodsCallback(GameObject go)
    {
        if (go == null)
        {
            return;
        }

        // Only the confirm button sends the purchase; every button closes the dialog and clears
        // its text.
        if (go.name == "Button (sure)")
        {
            SendBuyGoods(); 
        }

        ShowBuyDialog(false);
        FTFunctionClass.ChangeLabeText(transform, "dialog/Label", null);
    }

    void ShowBuyDialog(bool enable)
    {
        Transform dialogTrans = transform.Find("dialog");
        if (dialogTrans != null)
        {
            dialogTrans.gameObject.SetActive(enable);
        }
    }

    void ClickDialogBuyBtn(GameObject go)
    {
        UtilityDialogFactory.CloseOpenDialog();
        JudgeBuyGood(chooseBuyItem);
    }

    void SendBuyGoods()
    {
        if (model != null)
        {
            //购买
            CAuctionBuy buyPack = new CAuctionBuy();
            buyPack.roleId = chooseBuyItem.roleid;
            buyPack.gmid = chooseBuyItem.gmid;
            // Always asks for the whole listed count, so partial purchases are never requested.
            buyPack.count = chooseBuyItem.count;
            model.notifyfunction("SendAuctionBuyMsg", buyPack);
        }

        UtilityDialogFactory.CloseOpenDialog();
    }

    void IsShowBuyDialog(bool enable)
    {
        buyNoInform = enable;
    }

    void DragPageFinish()
    {
        if (centerScript != null)
        {
            string name = centerScript.centeredObject.name;
            int selectPage;
            // The local selectPage here is separate from the field that tracks the selected item.
            if (int.TryParse(name, out selectPage))
            {
                // Page 0 is skipped because pages 0 and 1 are loaded together; centring on page 1
                // with two pages held requests page 2.
                if (selectPage >= 1 && model != null)
                {
                    //前向加载一页
                    selectPage++;
                    if (allPage.Count <= selectPage)
                    {
                        GM_AcutionQueryPage pagePacket = new GM_AcutionQueryPage();
                        pagePacket.page = selectPage;
                        pagePacket.order = 0;
                        model.notifyfunction("SendQueryPageMsg", pagePacket);
                    }
                }
            }
        }
    }

    Dictionary<FunctionButton, EventHandler> InitMaterialBtn()
    {
        // Built once and reused for every goods dialog.
        if (goodsDicBtn == null)
        {
            goodsDicBtn = new Dictionary<FunctionButton, EventHandler>();
            goodsDicBtn.Add(FunctionButton.buyBtn, new EventHandler(ClickDialogBuyBtn));
        }

        return goodsDicBtn;
    }

    void ResetPanel()
    {
        if (panel != null)
        {
            panel.transform.localPosition = panelPos;
            panel.clipRange = panelClipRange;
        }
    }

    //确认是不是再次跳转到充值页面
    private void NoMoreGoldBuyGood(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            // The charge jump is provided by an ancestor JumpFront; if none exists, confirming
            // does nothing.
            JumpFront jump = NGUITools.FindInParents<JumpFront>(this.gameObject);
            if (jump != null)
            {
                // The auction window is closed only when the jump reports success.
                if (jump.JumpToChargeView(null))
                {
                    //跳转到充值界面后关闭
                    ZalveFen.GTWindowManager.closeWindow(jump.gameObject);
                }
            }
        }
    }
    
    //判断购买物品
    private void JudgeBuyGood(GM_AuctionItem item)
    {
        string informStr;
        // Example: 300 money and a cost of 500 give -200, so the message reports a shortfall of
        // 200 and the purchase stops.
        long temp = FTPlayerLocal.roleInfo.m_money - item.cost;
        if (temp < 0)
        {
            //金币不足，跳转到充值
            //拍卖行金币不足转到充值界面
            informStr = string.Format(Localization.Localize("auction no more gold"), -temp);

            GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
            GTWindowManager.DialogBox(scene, informStr, GTDialog.DialogStyle.OKCancel, NoMoreGoldBuyGood);
            return;
        }

        if (buyNoInform == false)
        {
            //给提示
            Type_Object typeObj = Local_Type_Object.getInstance().GetObj((uint)item.type);
            string goodsColor = typeObj.s_color.ToString();
            // The closing "[-]" ends the NGUI colour tag that the colour prefix opens, so only the
            // name is coloured.
            string goodsName = goodsColor + typeObj.m_name + "[-]";
            informStr = string.Format(Localization.Localize("buy goods inform"), item.cost.ToString(), item.count.ToString(), goodsName);
            FTFunctionClass.ChangeLabeText(transform, "dialog/Label", informStr);
            // The "no remind" label text is looked up and set only on the first confirmation.
            if (noRemindStr == null)
            {
                noRemindStr = Localization.Localize("no remind");
                FTFunctionClass.ChangeLabeText(transform, "dialog/Checkbox/Label", noRemindStr);
            }

            ShowBuyDialog(true);
        }
        else
        {
            SendBuyGoods();
        }
    }
}
