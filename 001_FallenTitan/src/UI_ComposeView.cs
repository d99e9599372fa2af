/*
 * Drives an equipment-compose window built on NGUI, where a recipe tree of ComposeGood nodes is
 * browsed one node at a time. ResetView must run first: it looks up every widget, the four top
 * menu slots, the three ingredient slots and the optional guide markers. SetComposeGood is then
 * the single entry point. When the node changes, it fades the panel out, and the fade's finish
 * callback calls SetComposeGood again to fill the panel with the new node and fade it back in.
 * Compose requests go to the smithy model, and the reply comes back to ReturnEquipComposeResult,
 * which plays an effect and redraws the current node.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;
using FallenTitan;

public class UI_ComposeView : MonoBehaviour
{
    //装备窗口
    private GameObject equipView;

    private Transform panelView;
    private Transform composeView;
    private Transform leafView;
    private Transform topTrans;
    private Transform arrow;

    private Transform composeBtn;
    private Transform returnBtn;
    private Transform effectTrans;

    //装备名字
    private UILabel nameLabel;
    private UILabel silverLabel;
    private UILabel pathLabel;
    //根节点为list（0）  初始化UI时候创建
    //四个标题栏
    private List<ComposeItem> menuList;
    //三个根节点（一级装备节点）
    private List<ComposeItem> sonNodeList;
    /// <summary>
    /// Found lazily by EmptyMainIcon and EmptyLeafIcon during ResetView; SetComposeGood uses them
    /// without a null check, so ResetView has to come first.
    /// </summary>
    private ComposeItem rootItem;
    private ComposeItem leafItem;
    //当前物品
    private ComposeGood currentCg;

    private TweenAlpha mainAlpha;

    private Smithy_Model model;

    //关闭窗口响应函数集
    private EventHandler closeHandler;

    /// <summary>
    /// Holds the TaskGuide1..TaskGuide5 markers that exist. Position 1 points at the compose
    /// button, 2 to 4 at the ingredient slots, and 5 at the first acquisition path. The list is
    /// only built when finishGuide starts false.
    /// </summary>
    private List<Transform> guideList;
    /// <summary>
    /// False means the guide markers are shown. It is set once in Awake and becomes true after the
    /// first successful compose.
    /// </summary>
    private bool finishGuide = false;

    /// <summary>
    /// Set in Awake, so getinstance returns whichever view woke most recently, or null before any
    /// has.
    /// </summary>
    private static UI_ComposeView m_instance;
    public bool FinishGuide { get { return this.finishGuide; } }

    public static UI_ComposeView getinstance()
    {
        return UI_ComposeView.m_instance;
    }

    /// <summary>
    /// 注册关闭窗口响应函数
    /// </summary>
    public void RegistCloseHandler(EventHandler handler)
    {
        closeHandler = handler;
    }

    /// <summary>
    /// Setting currentCg directly means a later SetComposeGood with the same node skips the
    /// fade-out branch and redraws at once.
    /// </summary>
    public void Init(ComposeGood cg)
    {
        this.currentCg = cg;
    }
	
    public TweenPosition GetTweenPosition()
    {
        Transform t = this.transform.Find("Camera/Anchor/Panel");
        // Returns null when the Camera/Anchor/Panel path is absent instead of throwing.
        if (null == t) return null;
        return t.GetComponent<TweenPosition>();
    }

    private void Awake()
    {
        UI_ComposeView.m_instance = this;
        NewGuidelines _ng = NewGuidelines.NG_EquipCompose;
        // The guide is active exactly when Guide_Model.GetHasGuide reports true for the
        // equip-compose entry, since finishGuide stores its negation.
        this.finishGuide = !Guide_Model.GetHasGuide(_ng);
    }
    // Use this for initialization
    private void Start()
    {
        this.model = (Smithy_Model)ModelManager.GetModelManager().GetModelByName(
            Model_Type.Model_Smithy
            );
        if (null != this.model)
        {
            // Registers this object under the result handler's name so the model can deliver
            // compose replies to ReturnEquipComposeResult; OnDestroy removes the same
            // registration.
            this.model.RegisterViewObject("ReturnEquipComposeResult", this.gameObject);
        }
    }

    private void OnDestroy()
    {
        if (null != this.model)
        {
            this.model.UngisterViewObject("ReturnEquipComposeResult", this.gameObject);
        }
    }

    /// <summary>
    /// Resolves all widgets under Camera/Anchor/Panel/Panel. Because it is called from ResetView,
    /// each reset rebuilds menuList, sonNodeList and guideList from scratch.
    /// </summary>
    private void Init()
    {
        this.panelView = this.transform.Find("Camera/Anchor/Panel");
        Transform panelTrans = this.panelView.Find("Panel");
        this.mainAlpha = panelTrans.GetComponent<TweenAlpha>();

        this.composeView = panelTrans.Find("composeFrame");
        this.leafView = panelTrans.Find("leaf");
        FTFunctionClass.ChangeLabeText(this.leafView, "Label", Localization.Localize("get way"));
        this.topTrans = panelTrans.Find("top");

        ///获取初始的items 创建子菜单
        this.menuList = new List<ComposeItem>();
        //初始item提供给menuList
        for (int i = 1; i <= 4; ++i)
        {
            // Menu slots are children of "top" named "1" to "4"; menuList index 0 is the root
            // layer and index 3 the deepest.
            Transform subItem = this.topTrans.Find(i.ToString());
            ComposeItem subItemCi = subItem.GetComponent<ComposeItem>();
            //空白显示
            this.EmptyIcon(subItemCi);
            this.menuList.Add(subItemCi);

            //除第一个是激活外的都隐藏起来
            if (i > 1)
            {
                subItem.gameObject.SetActive(false);
            }
            else
            {
                //找到menu第一层的箭头
                this.arrow = this.topTrans.Find("di");
                //移到panelview下
                subItem.parent = this.panelView;
                subItem.gameObject.SetActive(true);
            }
            //初始时设置他们受点击响应
            UIEventListener.Get(subItem.gameObject).onClick = this.ClickSonNode;
        }


        this.sonNodeList = new List<ComposeItem>();
        ComposeItem leftItem = this.composeView.Find("line/left/grid").GetComponent<ComposeItem>();
        ComposeItem midItem = this.composeView.Find("line/middle/grid").GetComponent<ComposeItem>();
        ComposeItem rightItem = this.composeView.Find("line/right/grid").GetComponent<ComposeItem>();
        this.sonNodeList.Add(leftItem);
        this.sonNodeList.Add(midItem);
        this.sonNodeList.Add(rightItem);
        this.composeBtn = panelTrans.Find("btn/composeBtn");
        this.returnBtn = panelTrans.Find("btn/returnBtn");

        if (!this.finishGuide)
        {
            string composeHint = Localization.Localize("click compose");
            string goodHint = Localization.Localize("click good");
            string findPathHint = Localization.Localize("click find path");
            this.guideList = new List<Transform>();
            for (int i = 1; i <= 5; ++i)
            {
                // Builds names such as "TaskGuide3" by inserting the prefix in front of the index
                // text.
                Transform t = panelTrans.Find(i.ToString().Insert(0, "TaskGuide"));
                if (null != t)
                {
                    this.guideList.Add(t);
                }
                if (1 == i)
                {
                    FTFunctionClass.ChangeLabeText(t, "Label", composeHint);
                }
                else if (i < 5)
                {
                    FTFunctionClass.ChangeLabeText(t, "Label", goodHint);
                }
                else
                {
                    FTFunctionClass.ChangeLabeText(t, "Label", findPathHint);
                }
            }
        }
    }

    /// <summary>
    /// Must be called before any SetComposeGood. It looks up the widgets, blanks the root,
    /// ingredient and leaf icons, and starts on the compose view with the leaf view hidden.
    /// </summary>
    public void ResetView(GameObject go)
    {
        this.equipView = go;
        this.Init();
        this.EmptyMainIcon();
        this.EmptySonIcon();
        this.EmptyLeafIcon();

        this.composeView.gameObject.SetActive(true);
        this.leafView.gameObject.SetActive(false);
    }

	private void EmptyMainIcon()
    {
        if (null == this.rootItem) this.rootItem = this.composeView.Find("grid").GetComponent<ComposeItem>();
        this.EmptyIcon(this.rootItem);
    }
    private void EmptyLeafIcon()
    {
        if (null == this.leafItem) this.leafItem = this.leafView.Find("grid").GetComponent<ComposeItem>();
        this.EmptyIcon(this.leafItem);
    }
    private void EmptySonIcon()
    {
        // Lets this be called safely before Init has built the list.
        if (null == this.sonNodeList || this.sonNodeList.Count == 0) return;
        for (int i = 0; i < this.sonNodeList.Count; ++i)
        {
            ComposeItem ci = this.sonNodeList[i];
            this.EmptyIcon(ci);
            if (null != ci) ci.ClearNum();
        }
    }

    private void EmptyIcon(ComposeItem ci)
    {
        if (null != ci)
        {
            ci.ClearIcon();
            ci.HideFrame();
        }       
    }

    public void close()
    {
        GTWindow parentWin = NGUITools.FindInParents<GTWindow>(this.gameObject);
        if (null != parentWin)
        {
            GTWindowManager.CloseWindow(ref parentWin);
        }
    }

    public void SetComposeGood(ComposeGood cg)
    {
        //默认显示不是叶子子节点 若是则显示此物品的获取途径
        this.SetComposeGood(cg, cg.IsLeaf());
    }

    /// <summary>
    /// The first call with a new node only stores it and starts the fade-out. MainPanelFadeOut's
    /// callback re-enters here with the now-equal node and takes the redraw path. A leaf node shows
    /// its acquisition paths instead of ingredients.
    /// </summary>
    private void SetComposeGood(ComposeGood cg, bool isLeaf)
    {
        int nodeLayer = cg.GetLayerNum();
        //检查当前装备节点是否变化为其他节点
        if (this.currentCg != cg)
        {
            this.currentCg = cg;
            // The object is activated before the tween starts, because otherwise the fade would
            // not play and the redraw in its callback would never run.
            this.gameObject.SetActive(true);
            //切换时候avtive true 否则后面的操作将会无效 ！！！
            this.MainPanelFadeOut(nodeLayer);
            return;
        }

        // The node's typeId is cast to uint to fetch display data. Texture, frame, menu entry and
        // name all come from this object.
        Type_Object to = Local_Type_Object.getInstance().GetObj((uint)cg.typeId);

        if (!isLeaf)
        {
            //纹理部分
            this.rootItem.SetTexture(to);
            this.rootItem.SetFrame(to);

            //显示附加部件icon
            this.ShowSonNode(cg);

            //子菜单切换
            this.leafView.gameObject.SetActive(false);
            this.composeView.gameObject.SetActive(true);            
        }
        else////只有finnal的叶子   
        {
            //纹理部分
            this.leafItem.SetTexture(to);
            this.leafItem.SetFrame(to);

            //显示获取途径
            this.ReadGuide(cg.typeId);
            this.composeView.gameObject.SetActive(false);
            this.leafView.gameObject.SetActive(true);            
        }

        //menu更新
        this.RefreshMenu(nodeLayer, to, cg);

        //按钮更新
        this.RefreshBtn(nodeLayer, isLeaf);
    }

    private void CloseDetailPanel(GameObject go)
    {
        // Closes any open utility dialog, notifies the registered close handler with this object,
        // then closes this window.
        UtilityDialogFactory.CloseOpenDialog();
        if (this.closeHandler != null)
        {
            this.closeHandler(this.gameObject);
        }
        GTWindowManager.closeWindow(this.gameObject);
    }
    /// <summary>
    /// Passed to each acquisition-path button. Leaving for another screen closes the equipment
    /// window, every compose window the manager tracks, and finally this panel.
    /// </summary>
    private void CloseEquipView(GameObject go)
    {
        if (null != this.equipView)
        {
            GTWindowManager.closeWindow(this.equipView);
        }
        EquipComposeManager.GetMangager().CloseAllWindow();
        this.CloseDetailPanel(go);
    }

    /// <summary>
    /// Shows the first nodeLayer menu slots and hides the rest, then puts the current node into
    /// slot nodeLayer-1 and moves the arrow under it. With nodeLayer 2, slots 0 and 1 show, slots 2
    /// and 3 hide, and slot 1 receives cg.
    /// </summary>
    private void RefreshMenu(int nodeLayer, Type_Object to, ComposeGood cg)
    {
        //前nodelayer个item顶层显示
        for (int i = 0; i < nodeLayer; ++i)
        {
            if (i >= this.menuList.Count) break;
            this.menuList[i].gameObject.SetActive(true);
        }

        //从showNormalRoot开始隐藏起来
        for (int j = nodeLayer; j < this.menuList.Count; ++j)
        {
            this.menuList[j].gameObject.SetActive(false);
        }

        //得到对应层次的Item将其refresh
        if (nodeLayer <= this.menuList.Count)
        {
            ComposeItem refreshItem = this.menuList[nodeLayer - 1];
            this.arrow.localPosition = refreshItem.transform.localPosition;
            refreshItem.cg = cg;
            refreshItem.SetTexture(to);
            refreshItem.SetFrame(to);
        }

        if (null == this.nameLabel) this.nameLabel = this.topTrans.Find("Label").GetComponent<UILabel>();
        if (null != to)
        {
            // The colour prefix from GetEquipColor is inserted in front of the item name, so the
            // label markup colours the name by the item's grade.
            this.nameLabel.text = to.m_name.Insert(0, Utility.GetEquipColor(to));
        }
    }

    /// <summary>
    /// A leaf shows only the return button at x=-250. A non-root node shows return at -335 and
    /// compose at -165, 170 apart and centred on -250. The root shows only compose at -250.
    /// </summary>
    private void RefreshBtn(int nodeLayer, bool isLeaf)
    {
        //向上三个位置  0  向下从原点的    -165或者-250
        if (isLeaf)
        {
            this.composeBtn.gameObject.SetActive(false);
            this.returnBtn.localPosition = -250f * Vector3.right;
            this.returnBtn.gameObject.SetActive(true);
        }
        else if (nodeLayer > 1)
        {
            this.returnBtn.localPosition = -335f * Vector3.right;
            this.composeBtn.localPosition = -165f * Vector3.right;
            this.returnBtn.gameObject.SetActive(true);
            this.composeBtn.gameObject.SetActive(true);
        }
        else
        {
            this.returnBtn.gameObject.SetActive(false);
            this.composeBtn.localPosition = -250f * Vector3.right;
            this.composeBtn.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Maps child count to the left, middle and right slots: one child sits in the middle, two take
    /// the outer slots, three fill all. Counts above three match no case and leave the slots as
    /// they were.
    /// </summary>
    private void ShowSonNode(ComposeGood cg)
    {
        if (cg != null)
        {
            int childCount = cg.GetChildCount();
            switch (childCount)
            {
                case 0:
                    this.ClearDataByIndex(0);
                    this.ClearDataByIndex(1);
                    this.ClearDataByIndex(2);
                    break;
                case 1:
                    this.ClearDataByIndex(0);
                    this.SetDataByIndex(1, cg.GetChild(0));
                    this.ClearDataByIndex(2);
                    break;
                case 2:
                    this.SetDataByIndex(0, cg.GetChild(0));
                    this.ClearDataByIndex(1);
                    this.SetDataByIndex(2, cg.GetChild(1));
                    break;
                case 3:
                    this.SetDataByIndex(0, cg.GetChild(0));
                    this.SetDataByIndex(1, cg.GetChild(1));
                    this.SetDataByIndex(2, cg.GetChild(2));
                    break;
            }
            if (false == this.finishGuide)
            {
                // Points the guide at the first ingredient short in the bag, otherwise at the
                // compose button. Three children with only the second short gives i=1, so
                // showIndex is 3, which is TaskGuide3.
                int showIndex = 1;
                for (int i = 0, j = cg.GetChildCount(); i < j; ++i)
                {
                    ComposeGood cg2 = cg.ChildList[i];
                    if (cg2.count > cg2.GetGoodInBagNum())
                    {
                        showIndex = i + 2;
                        break;
                    }
                }
                this.ShowGuide(showIndex);
            }
        }
        this.RefreshSliverLabel(cg.silver);
    }
    private void SetDataByIndex(int index, ComposeGood sonCg)
    {
        // Index must be 0 to 2. The slot's parent object is what gets shown or hidden, so the
        // whole column appears or disappears, not just the icon.
        ComposeItem ci = this.sonNodeList[index];
        ci.cg = sonCg;
        uint objectId = (uint)sonCg.typeId;
        Type_Object to = Local_Type_Object.getInstance().GetObj(objectId);
        ci.SetTexture(to);
        ci.SetFrame(to);
        // Shows how many are in the bag against how many the recipe needs.
        ci.SetNum(sonCg.GetGoodInBagNum(), (uint)sonCg.count);
        ci.transform.parent.gameObject.SetActive(true);
    }

    /// <summary>
    /// Clearing cg makes ClickSonNode ignore clicks on this slot.
    /// </summary>
    private void ClearDataByIndex(int index)
    {
        ComposeItem ci = this.sonNodeList[index];
        ci.cg = null;
        ci.ClearIcon();
        ci.ClearNum();
        ci.transform.parent.gameObject.SetActive(false);
    }

    private void RefreshSliverLabel(int silver)
    {
        if (null == this.silverLabel)
        {
            // The cost labels are resolved and localised once, on first use.
            this.silverLabel = this.composeView.Find("cost/Label (num)").GetComponent<UILabel>();
            FTFunctionClass.ChangeLabeText(this.composeView, "cost/Label1", 
                Localization.Localize("compose cost")
                );
        }

        // The cost turns red when the player's m_gold is below the silver cost, and white
        // otherwise.
        if (FTPlayerLocal.roleInfo.m_gold < silver)
        {
            this.silverLabel.color = Color.red;
        }
        else
        {
            this.silverLabel.color = Color.white;            
        }
        this.silverLabel.text = silver.ToString();

        Transform goldTran = this.composeView.Find("cost/gold");
        // Places the gold icon 20 units right of the number's end. A label at x=10 that is 40 wide
        // puts the icon at x=70.
        goldTran.localPosition = (this.silverLabel.transform.localPosition.x + Utility.ComputeLabelSize(this.silverLabel).x + 20f) * Vector3.right;
    }

    private void ClickSonNode(GameObject go)
    {
        if (null == go) return;
        ComposeItem ci = go.GetComponent<ComposeItem>();
        // Empty slots have cg cleared, so clicking them does nothing.
        if (null == ci || null == ci.cg) return;

        this.SetComposeGood(ci.cg);
    }

    /// <summary>
    /// Checks materials, then silver, each failing with its own localised prompt. Only when both
    /// pass is the compose request sent to the model with the current node's typeId.
    /// </summary>
    private void ClickComposeBtn(GameObject go)
    {
        if (null != this.model && null != currentCg)
        {
            //材料不足
            if (!this.currentCg.MaterialIsEnough())
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize("EquipComposeResult 3"));
                return;
            }
            //银子不足
            if (!this.currentCg.SilverIsEnough()) 
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize("EquipComposeResult 5"));
                return;
            }
            //情况满足的情况下，
            this.model.notifyfunction("RequestEquipCompose", this.currentCg.typeId);
        }
    }

    private void ReturnEquipComposeResult(PBMessage.GM_EquipComposeReturn pdata)
    {
        if (null == pdata) return;
        // Any result code is shown through the key "EquipComposeResult " plus the code. Result 3
        // reads "EquipComposeResult 3", the same text ClickComposeBtn shows for missing materials.
        PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize("EquipComposeResult " + pdata.result.ToString()));
        if (0 == pdata.result)
        {
            this.PlayEffect();
            // The first success ends the guide for the lifetime of this view and hides every
            // marker.
            if (!this.finishGuide)
            {
                this.finishGuide = true;
                for (int i = 1; i <= this.guideList.Count; ++i)
                {
                    if (null != this.guideList[i - 1])
                    {
                        this.guideList[i - 1].gameObject.SetActive(false);
                    }
                }
            }
            if (null != this.currentCg)
            {
                //合成点击之后合成完毕返回查询面板
                this.SetComposeGood(this.currentCg);
            }
        }
    }

    private void ReturnToParent(GameObject go)
    {
        ComposeGood cg = null;
        // At the root, Parent gives nothing, so the call does nothing.
        if (null != this.currentCg) cg = this.currentCg.Parent;
        if (null != cg) this.SetComposeGood(cg);
    }

    private void MainPanelFadeOut(int nodeLayer)
    {
        // Menu slots up to the new layer move out of the fading panel to stay visible, and deeper
        // slots move back under "top" so they fade with it.
        for (int i = 0; i < nodeLayer; ++i)
        {
            if (i >= this.menuList.Count) break;
            this.menuList[i].transform.parent = this.panelView;
        }
        for (int j = nodeLayer; j < this.menuList.Count; ++j)
        {
            this.menuList[j].transform.parent = this.topTrans;
        }

        this.mainAlpha.method = UITweener.Method.EaseOut;
        this.mainAlpha.delay = 0f;
        this.mainAlpha.duration = 0.2f;
        // When the 0.2 s fade-out finishes, MainPanelFadeIn draws the new node while the panel is
        // invisible.
        this.mainAlpha.onFinished = this.MainPanelFadeIn;
        this.mainAlpha.from = 1f;
        this.mainAlpha.to = 0f;
        this.mainAlpha.Reset();
        this.mainAlpha.Play(true);
    }

    /// <summary>
    /// Redraws first, then fades back in over 0.3 s after a 0.2 s delay. Clearing onFinished stops
    /// the fade-in from triggering another redraw.
    /// </summary>
    private void MainPanelFadeIn(UITweener tween)
    {
        this.SetComposeGood(this.currentCg);

        this.mainAlpha.method = UITweener.Method.EaseIn;
        this.mainAlpha.delay = 0.2f;
        this.mainAlpha.duration = 0.3f;
        this.mainAlpha.onFinished = null;
        this.mainAlpha.from = 0f;
        this.mainAlpha.to = 1f;
        this.mainAlpha.Reset();
        this.mainAlpha.Play(true);
    }

    private void ReadGuide(int typeid)
    {
		string sql = "select * from type_objectcomposeguide where objectid = {0}";
        // Builds the local-config query for acquisition paths keyed on the item's type id.
        sql = string.Format(sql, typeid);
        Transform offset = this.leafView.Find("Panel/offset");
        for (int i = 0; i < offset.childCount; ++i)
        {
            Transform child = offset.GetChild(i);
            // Only active children are destroyed, so an inactive child such as the "item" template
            // survives. Destroy is deferred to the end of the frame, so childCount stays stable
            // during this loop.
            if (child.gameObject.activeSelf)
            {
                Destroy(child.gameObject);
            }
        }

        localItem table = null;
        LocalConifg.getInstance().getLocalItem(sql, out table);
        int createCount = 0;
        if (null != table)
        {
            Transform trans = offset.Find("item");
            while (table.read())
            {
                int guideId = table.getByColumnName("guideid", 0);
                int guideType = table.getByColumnName("guidetype", 0);
                int guideLevel = table.getByColumnName("guidelevel", 0);
                string guideName = table.getByColumnName("guidename", string.Empty);
                // Each row clones the template and shifts it down 55 units per earlier row, so the
                // third row sits 110 units below the template.
                Transform link = MathOperation.Clone(trans, trans.parent).transform;
                link.localPosition -= (55 * createCount) * Vector3.up;
                ++createCount;
                Transform ct = link.Find("Checkbox");
                if (null != ct)
                {
                    FTFunctionClass.ChangeLabeText(ct, "Label", 
                        string.Join(".", new string[] { createCount.ToString(), guideName }));
                    UI_GuideBtn btn = ct.gameObject.AddComponent<UI_GuideBtn>();
                    btn.Init(guideId, guideType, guideLevel, this.CloseEquipView);
                }
                if (1 == createCount && !this.finishGuide)
                {
                    // The path guide marker appears once the first row exists.
                    this.ShowGuide(5);
                }
            }
            table.close();
        }

        if (null == this.pathLabel) this.pathLabel = this.leafView.Find("Label (path)").GetComponent<UILabel>();
        //若有数据，则不显示错误信息，否则显示错误信息
        if (createCount > 0)
        {
            this.pathLabel.gameObject.SetActive(false);
        }
        else
        {
            this.pathLabel.gameObject.SetActive(true);
            // When no rows are found, the localised empty text is filled in only if the label is
            // still blank.
            if (string.IsNullOrEmpty(this.pathLabel.text))
            {
                this.pathLabel.text = Localization.Localize("table no content");
            }
        }
    }

    /// <summary>
    /// Markers are numbered from 1. Exactly the marker at index is shown and the others are hidden;
    /// an index outside the list hides all of them.
    /// </summary>
    private void ShowGuide(int index)
    {
        for (int i = 1; i <= this.guideList.Count; ++i)
        {
            Transform t = this.guideList[i - 1];
            if (i == index)
            {
                t.gameObject.SetActive(true);
            }
            else
            {
                t.gameObject.SetActive(false);
            }
        }
    }

    private void PlayEffect()
    {
        if (null == this.effectTrans)
        {
            this.effectTrans = this.transform.Find("effectCamera/effectAnchor/Gem conversion");
        }
        
        // A success while the effect is still active neither restarts it nor schedules a second
        // hide.
        if (null != this.effectTrans && !this.effectTrans.gameObject.activeSelf)
        {
            this.effectTrans.gameObject.SetActive(true);
            // HideEffect runs by name through Invoke two seconds later.
            this.Invoke("HideEffect", 2.0f);
        }
    }

    private void HideEffect()
    {
        if (null != this.effectTrans)
        {
            this.effectTrans.gameObject.SetActive(false);
        }
    }
}
