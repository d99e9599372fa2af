using UnityEngine;
using System;
using System.Collections.Generic;
using PBMessage;

public class UI_Active : MonoBehaviour
{
    /// <summary>
    /// Assigned outside this class; CloseHideWinAndGoOtherView turns its effect off when leaving
    /// for another view and RestoreCurWindow turns it back on.
    /// </summary>
    public JumpFront jumpFront;
    /// <summary>
    /// Count of menu entries placed so far by ShowActiveBtn; each new entry sits 80 units below the
    /// previous one, so the nth entry is offset by 80*(n-1).
    /// </summary>
    private int activeBtnNum;
    /// <summary>
    /// Fetched in Awake so it is ready before Start's LoadUI registers views and sends the first
    /// request.
    /// </summary>
    private ActiveModel localModel;
    private int month;                          //当前月份
    /// <summary>
    /// Built from the last GM_Shop data in ShowGoodLuckGift; it is not replaced when that data's
    /// deadline cannot be parsed, and RushBuy does nothing while it is null.
    /// </summary>
    private ShopObject shopObject;              //抢购对象
    /// <summary>
    /// Localized fragments loaded by ChineseParse in Start; they are appended to counts in labels
    /// built by the ShowGift_ handlers and CloneOnlineGift.
    /// </summary>
    private string nowAccumlateStr;
    private string pieceStr;
    private string coverStr;
    private string oneStr;
    private string timesStr;
    /// <summary>
    /// Row whose claim is in flight: set by ReceiveReward and read by UpdateGetRewardResult to mark
    /// that row's rewards.
    /// </summary>
    private Active_Level activeLevel;
    /// <summary>
    /// True while a RequestGetReward is outstanding; ReceiveReward ignores clicks until
    /// UpdateGetRewardResult clears it, so only one charge claim is pending at a time.
    /// </summary>
    private bool requestReceive;
    private Transform panelTrans;
    private Transform right;
    private Transform cloneReward;
    private Transform cloneMenu;
    /// <summary>
    /// Static, so every instance shares the scene last captured by LoadUI; used as the owner scene
    /// for dialogs.
    /// </summary>
    private static GTScene scene;
    /// <summary>
    /// Each of these four is set once its page has been rendered; while true, another click on that
    /// entry only re-shows the page. RefreshView clears all four so a restored window renders them
    /// again.
    /// </summary>
    private bool requestFirstCharge;
    private bool requestTotalReward;
    private bool requestLuckGift;
    private bool requestFlashSale;

    /// <summary>
    /// Menu checkbox the user last chose; its name is the id of the page that should be visible.
    /// SwitchMenu sets it, ChangePanelAlpha compares against it and RefreshView replays it.
    /// </summary>
    private GameObject lastClickObj;
    private Transform clickSound;
    private Transform closeSound;
    private GTWindow currentWin;
    /// <summary>
    /// Activity whose menu entry ShowActiveBtn checks and clicks first: the model's
    /// welfareFirstShow, or the first listed activity when that is GM_ZERO.
    /// </summary>
    private ActivityEnum firstShowActivity;

    private void Awake()
    {
        localModel = (ActiveModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Active);
    }

    private void Start()
    {
        // LoadUI must run first: it finds panelTrans, right and cloneReward, which every later
        // builder depends on.
        LoadUI();
        ChineseParse();
    }

    private void OnDestroy()
    {
        UtilityDialogFactory.CloseOpenDialog();
        StopRotateMum();

        // Resetting to GM_ZERO makes the next opening of this window start on the first listed
        // activity, unless welfareFirstShow is set again before then.
        if (localModel != null)
            localModel.welfareFirstShow = ActivityEnum.GM_ZERO;

        ActiveManager.GetInstance().ClearCache();

        // Clears the hide-window and close-callback registration made by
        // CloseHideWinAndGoOtherView, so the window manager no longer holds RestoreCurWindow of
        // this destroyed window.
        ZalveFen.GTWindowManager.SetHideWindow(null);
        ZalveFen.GTWindowManager.SetCloseDelegate(null, null);
    }

    private void LoadUI()
    {
        currentWin = gameObject.GetComponent<GTWindow>();
        panelTrans = transform.Find("Camera/Panel");
        right = panelTrans.Find("right");
        cloneReward = panelTrans.Find("copyObj/rewardGoods");
        scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();

        // Each name registered here matches a handler method in this class, and the model's
        // notifications for this gameObject arrive through these names. The two flash-sale
        // handlers are registered later, on the first click in ClickActive_405.
        localModel.RegisterViewObject("ShowActiveBtn", gameObject);
        localModel.RegisterViewObject("ShowHasReceiveBtn", gameObject);
        localModel.RegisterViewObject("ShowOnceReward", gameObject);
        localModel.RegisterViewObject("ShowTotalReward", gameObject);
        localModel.RegisterViewObject("UpdateGetRewardResult", gameObject);
        localModel.RegisterViewObject("GetGoodsByCdKeyResult", gameObject);
        localModel.RegisterViewObject("ShowCDKeyInfo", gameObject);
        localModel.RegisterViewObject("ShowCalendar", gameObject);
        localModel.RegisterViewObject("ShowGoodLuckGift", gameObject);
        localModel.RegisterViewObject("ShowGoodLuckInfo", gameObject);

        localModel.RegisterViewObject("NotifyShowGiftBagContent", gameObject);
        localModel.RegisterViewObject("GiftRewardReturn", gameObject);

        // Starts the flow: the list is expected back in ShowActiveBtn, which builds the menu and
        // clicks the first entry.
        localModel.notifyfunction("RequestActivityList", ActivityEnum.GB_CHARGE);
    }

    private void ChineseParse()
    {
        nowAccumlateStr = Localization.Localize("now accumlate");
        pieceStr = Localization.Localize("piece");
        coverStr = Localization.Localize("cover");
        oneStr = Localization.Localize("one");
        timesStr = Localization.Localize("times");
    }
    #region To other Btn
    /// <summary>
    /// Leaves this window for another view. When a different window is hidden underneath, the front
    /// window is closed first and the hand-off waits 0.2 s; otherwise it runs at once. The callers
    /// then send the matching Jump…View message to this gameObject.
    /// </summary>
    private void ClickJumpToOtherBtn(GameObject go)
    {
        GTWindow otherWin = ZalveFen.GTWindowManager.GetHideWindow();
        if (otherWin != null && otherWin != currentWin)
        {
            ZalveFen.GTWindowManager.CloseFirstForwardWindow();
            Invoke("CloseHideWinAndGoOtherView", 0.2f);
        }
        else
        {
            CloseHideWinAndGoOtherView();
        }
    }

    /// <summary>
    /// Parks this window as the hidden window and registers RestoreCurWindow as the close callback,
    /// so closing the other view brings this one back and refreshes it. Open dialogs are closed and
    /// the ActiveManager cache is cleared before parking.
    /// </summary>
    private void CloseHideWinAndGoOtherView()
    {
        UtilityDialogFactory.CloseOpenDialog();
        jumpFront.ShowEffect(false);
        ActiveManager.GetInstance().ClearCache();
        ZalveFen.GTWindowManager.SetHideWindow(currentWin);
        ZalveFen.GTWindowManager.SetCloseDelegate(new ZalveFen.GTWindowManager.CloseWindowCallback(RestoreCurWindow));
    }

    /// <summary>
    /// 恢复当前窗口时，刷新视图
    /// </summary>
    private void RefreshView()
    {
        // Reset so the replayed click below renders the page again instead of only re-showing it.
        requestFirstCharge = false;
        requestTotalReward = false;
        requestLuckGift = false;
        requestFlashSale = false;

        // Broadcast to every component on this gameObject, where the UI_TimeCountDown instances
        // from earlier renders were added, before the page is rebuilt.
        gameObject.SendMessage("DestroyTimeCountDown",SendMessageOptions.DontRequireReceiver);
        if (lastClickObj != null)
        {
            UIButtonMessage msg = lastClickObj.GetComponent<UIButtonMessage>();
            // Cleared before the replay so SwitchMenu takes it as a fresh selection without hiding
            // any previous panel.
            lastClickObj = null;
            if (msg != null)
            {
                // Re-invokes the handler the menu button uses, with the button as argument, as if
                // it had been clicked again.
                msg.target.SendMessage(msg.functionName, msg.gameObject,SendMessageOptions.DontRequireReceiver);
            }
        }
    }


    /// <summary>
    /// Also the OK action of ChargeCallback; the null argument passed on is not read by
    /// ClickJumpToOtherBtn.
    /// </summary>
    private void ClickChargeBtn(GameObject go)
    {
        ClickJumpToOtherBtn(null);
        gameObject.SendMessage("JumpToChargeView", gameObject, SendMessageOptions.DontRequireReceiver);
    }

    private void ClickMyVipBtn(GameObject go)
    {
        ClickJumpToOtherBtn(null);
        gameObject.SendMessage("JumpToVipView", gameObject, SendMessageOptions.DontRequireReceiver);
    }

    private void ClickReinforceBtn(GameObject go)
    {
        ClickJumpToOtherBtn(null);
        gameObject.SendMessage("JumpToReinforceView", gameObject, SendMessageOptions.DontRequireReceiver);
    }
    #endregion

    #region 充值有礼
    /// <summary>
    /// Single-charge entry: requests data when the manager has none, re-shows the rendered page
    /// when requestFirstCharge is set, and otherwise renders from the cached data, as happens after
    /// RefreshView cleared the flag.
    /// </summary>
    private void ClickActive_102(GameObject go)
    {
        SwitchMenu(go);

        ChargeActive chargeActive = ActiveManager.GetInstance().GetChargeActive(ActivityEnum.ONECHAGE_REQUEST);
        if (chargeActive == null)
        {
            Wait.showLoad("send");
            localModel.notifyfunction("RequestChargeInfo", ActivityEnum.ONECHAGE_REQUEST);
        }
        else
        {
            if (requestFirstCharge)
            {
                Transform obj = right.Find(go.name);
                ChangePanelAlpha(obj);
            }
            else
            {
                //显示单笔充值活动
                ShowOnceReward(chargeActive);
            }
        }
    }

    /// <summary>
    /// Same three-way flow as ClickActive_102 for the cumulative-charge list, keyed by
    /// SUMCHARGE_REQUEST and requestTotalReward.
    /// </summary>
    private void ClickActive_103(GameObject go)
    {
        SwitchMenu(go);

        ChargeActive chargeActive = ActiveManager.GetInstance().GetChargeActive(ActivityEnum.SUMCHARGE_REQUEST);
        if (chargeActive == null)
        {
            Wait.showLoad("send");
            localModel.notifyfunction("RequestChargeInfo", ActivityEnum.SUMCHARGE_REQUEST);
        }
        else
        {
            if (requestTotalReward)
            {
                Transform obj = right.Find(go.name);
                ChangePanelAlpha(obj);
            }
            else
            {
                //显示累积充值活动
                ShowTotalReward(chargeActive);
            }
        }
    }

    /// <summary>
    /// 显示单笔充值活动详细
    /// </summary>
    /// <param name="chargeActive"></param>
    private void ShowOnceReward(ChargeActive chargeActive)
    {
        // Runs both as the model callback and from ClickActive_102 with cached data; the wait
        // indicator is stopped first so a null result still clears it.
        Wait.stopWait("send");
        if (chargeActive == null)
            return;

        requestFirstCharge = true;
        //查找对应活动分页
        ActivityEnum activityID = ActivityEnum.ONECHAGE_REQUEST;
        Transform middle = FindDetailActive(activityID);
        Transform parentObj = middle.Find("Panel/offset");
        // AddChild replaces any earlier goodsList, so rendering twice does not stack rows.
        Transform listView = AddChild(parentObj, "goodsList");

        string notes = Localization.Localize("single_charge_factor");
        // Rows built here claim through ReceiveReward with RewardType ONECHAGE_REQUEST.
        CloneChargeGift(listView, chargeActive.list, notes,activityID);
        
        Transform top = parentObj.Find("top/active");
        SetActiveDescribe(top, chargeActive.activityTime, chargeActive.activityDescribe);
        ChangePanelAlpha(middle);
    }

    /// <summary>
    /// Cumulative counterpart of ShowOnceReward: identical steps with SUMCHARGE_REQUEST and its own
    /// localized format.
    /// </summary>
    private void ShowTotalReward(ChargeActive chargeActive)
    {
        Wait.stopWait("send");
        if (chargeActive == null)
            return;

        requestTotalReward = true;
        ActivityEnum activityID = ActivityEnum.SUMCHARGE_REQUEST;
        Transform middle = FindDetailActive(activityID);
        Transform parentObj = middle.Find("Panel/offset");
        Transform listView = AddChild(parentObj, "goodsList");

        //克隆列表，listView
        string notes = Localization.Localize("acculate_charge_factor");
        CloneChargeGift(listView, chargeActive.list, notes,activityID);

        Transform top = parentObj.Find("top/active");
        SetActiveDescribe(top, chargeActive.activityTime, chargeActive.activityDescribe);
        ChangePanelAlpha(middle);
    }

    /// <summary>
    /// Builds one row per non-null RewardInfo from the copyObj/listView template, each named by
    /// giftBagId and carrying an Active_Level with type, level and gift id for ReceiveReward. Null
    /// entries are skipped but still reserve their slot, because the position uses the list index
    /// i.
    /// </summary>
    private void CloneChargeGift(Transform parentObj, List<RewardInfo> list, string word, ActivityEnum curActive)
    {
        if (list == null)
            return;

        Transform listView = panelTrans.Find("copyObj/listView");
        for (int i = 0; i < list.Count; i++)
        {
            RewardInfo rewardInfo = list[i];
            if (rewardInfo == null)
                continue;

            Transform clone = MathOperation.Clone(listView, parentObj).transform;
            // Rows stack downward 127 units apart: index 0 keeps the template position, index 3
            // sits 381 lower.
            clone.localPosition -= 127 * i * Vector3.up;
            clone.name = rewardInfo.giftBagId.ToString();

            if (rewardInfo.rewardObjList != null)
            {
                int count1 = rewardInfo.rewardObjList.Count;
                Transform containPanel = clone.Find("reward");
                // chargeState 2 turns on each icon's Sprite (text) overlay; ReceiveReward treats
                // the same state as one that only shows a message.
                bool mayReceive = rewardInfo.chargeState == 2 ? true : false;
                for (int j = 0; j < count1; j++)
                {
                    RewardObj ro = rewardInfo.rewardObjList[j];
                    if (ro == null)
                        continue;

                    Transform comp = MathOperation.Clone(cloneReward, containPanel).transform;
                    // Icons run rightward 85 units apart from the template position: the third
                    // icon (j = 2) is 170 to the right.
                    comp.localPosition = cloneReward.localPosition + 85 * j * Vector3.right;
                    comp.name = ro.TypeId.ToString();
                    SetRewardGoods(comp, ro, mayReceive);

                }
            }

            Transform button = clone.Find("Button (receive)");
            if (button == null)
                continue;

            // NGUI's UIDragPanelContents lets a drag that starts on the button scroll the list.
            UIDragPanelContents btnDrag = button.GetComponent<UIDragPanelContents>();
            if (btnDrag == null)
                button.gameObject.AddComponent<UIDragPanelContents>();

            //给“领取按钮监听器
            UIEventListener.Get(button.gameObject).onClick = ReceiveReward;

            // ReceiveReward finds this component by walking up from the clicked button, so these
            // three fields become the fields of RequestGetReward.
            Active_Level scriptAL = clone.GetComponent<Active_Level>();
            if (scriptAL == null)
                scriptAL = clone.gameObject.AddComponent<Active_Level>();

            scriptAL.RewardType = curActive;//参数7,
            scriptAL.RewardLevel = rewardInfo.id;//参数2,
            scriptAL.GiftID = rewardInfo.giftBagId;//参数5

            UISprite btnBg = button.Find("Background").GetComponent<UISprite>();
            // GridNum records how many icons the row holds; zero when the row has no reward list.
            scriptAL.SetSprite(rewardInfo.chargeState, btnBg);
            if (rewardInfo.rewardObjList == null)
                scriptAL.GridNum = 0;
            else
                scriptAL.GridNum = rewardInfo.rewardObjList.Count;

            if (!string.IsNullOrEmpty(word))
            {
                // word is a format string with a {0} slot. For chargeCount 500 the slot gets "
                // [-]500[ED6832] " and [ED6832] is prepended, so the text around the number is
                // colored ED6832 while NGUI's [-] returns the number itself to the previous color.
                string replace = string.Join(string.Empty, new string[] { " [-]", rewardInfo.chargeCount.ToString(), "[ED6832] " });
                replace = string.Format(word, replace);
                FallenTitan.FTFunctionClass.ChangeLabeText(clone, "Label", replace.Insert(0, "[ED6832]"));
            }
            else
            {
                FallenTitan.FTFunctionClass.ChangeLabeText(clone, "Label", rewardInfo.chargeCount.ToString());
            }
        }
    }

    /// <summary>
    /// Creates the Active_Goods on demand, so calling it again on the same icon reuses the
    /// component; SetObj is called before SetTexture and ShowNum.
    /// </summary>
    private void SetRewardGoods(Transform obj, RewardObj ro, bool mayReceive)
    {
        Active_Goods sa = obj.GetComponent<Active_Goods>();
        if (sa == null)
        {
            sa = obj.gameObject.AddComponent<Active_Goods>();
        }

        sa.SetObj(ro);
        sa.SetTexture();
        sa.ShowNum();

        Transform sprite = obj.Find("Sprite (text)");
        // The overlay ends up visible exactly when mayReceive is true; an icon without that child
        // is left alone.
        if (sprite != null)
            sprite.gameObject.SetActive(mayReceive);

        UIDragPanelContents drag = obj.GetComponent<UIDragPanelContents>();
        if (drag == null)
            obj.gameObject.AddComponent<UIDragPanelContents>();
    }

    /// <summary>
    /// Gift-list counterpart of CloneChargeGift used by the ShowGift_3xx pages and
    /// CommonOneLevelCopy: same template, spacing and icon layout, but rows claim through
    /// ReceiveOtherReward, and the row name and GiftID are both giftBagId, which lets
    /// GiftRewardReturn find the row again by giftbagid.
    /// </summary>
    private void CloneOnlineGift(Transform parentObj, GiftBag giftBag)
    {
        if (giftBag == null)
            return;

        List<GiftBagInfo> list = giftBag.activityReward;
        if (list == null)
            return;

        Transform listView = panelTrans.Find("copyObj/listView");
        for (int i = 0; i < list.Count; i++)
        {
            GiftBagInfo rewardInfo = list[i];
            if (rewardInfo == null)
                continue;

            Transform clone = MathOperation.Clone(listView, parentObj).transform;
            clone.localPosition -= 127 * i * Vector3.up;
            clone.name = rewardInfo.giftBagId.ToString();

            if (rewardInfo.rewardObjList != null)
            {
                int count1 = rewardInfo.rewardObjList.Count;
                Transform containPanel = clone.Find("reward");
                bool mayReceive = rewardInfo.chargeState == 2 ? true : false;
                for (int j = 0; j < count1; j++)
                {
                    RewardObj ro = rewardInfo.rewardObjList[j];
                    if (ro == null)
                        continue;

                    Transform comp = MathOperation.Clone(cloneReward, containPanel).transform;
                    comp.localPosition = cloneReward.localPosition + 85 * j * Vector3.right;
                    comp.name = ro.TypeId.ToString();
                    SetRewardGoods(comp, ro, mayReceive);
                }
            }

            Transform button = clone.Find("Button (receive)");
            if (button == null)
                continue;

            UIDragPanelContents btnDrag = button.GetComponent<UIDragPanelContents>();
            if (btnDrag == null)
                button.gameObject.AddComponent<UIDragPanelContents>();

            //给“领取按钮监听器
            UIEventListener.Get(button.gameObject).onClick = ReceiveOtherReward;

            Active_Level scriptAL = clone.GetComponent<Active_Level>();
            if (scriptAL == null)
                scriptAL = clone.gameObject.AddComponent<Active_Level>();

            // RewardLevel takes the gift's level here, whereas CloneChargeGift uses the reward id.
            scriptAL.RewardType = (ActivityEnum)giftBag.activityID;//参数7,
            scriptAL.RewardLevel = rewardInfo.level;//参数2,
            scriptAL.GiftID = rewardInfo.giftBagId;//参数5

            UISprite btnBg = button.Find("Background").GetComponent<UISprite>();
            scriptAL.SetSprite(rewardInfo.chargeState, btnBg);

            // Without a bagName the row keeps the template's label text.
            if (rewardInfo.bagName != null)
            {
                string cookString = string.Join(string.Empty, new string[] { "[ED6832]", rewardInfo.bagName, "[-]" });
                // A negative giftBag.count appends the localized accumulation text and this row's
                // num: bagName "Box" with num 3 becomes "[ED6832]Box[-]", two spaces,
                // nowAccumlateStr, then "3".
                if (giftBag.count < 0)
                {             
                    cookString = string.Join(string.Empty, new string[] { cookString, "  ", nowAccumlateStr, rewardInfo.num.ToString() });
                }

                // Three activity types append a unit word (pieceStr, coverStr or oneStr);
                // Insert(0, x) on the unit string yields x followed by the unit. Other types get
                // no unit.
                switch (scriptAL.RewardType)
                {
                    case ActivityEnum.STRONG_REQUEST:
                        cookString = pieceStr.Insert(0, cookString);
                        break;
                    case ActivityEnum.FASHION_REQUEST:
                        cookString = coverStr.Insert(0, cookString);
                        break;
                    case ActivityEnum.MONSTER_REQUEST:
                        cookString = oneStr.Insert(0, cookString);
                        break;
                }
                FallenTitan.FTFunctionClass.ChangeLabeText(clone, "Label", cookString);
            }
        }
    }

    /// <summary>
    /// Variant built from copyObj/listView2 in which rows are named and keyed by num instead of
    /// giftBagId, and the label is the plain bagName.
    /// </summary>
    private void CloneOtherGift(Transform parentObj, GiftBag giftBag)
    {
        if (giftBag == null)
            return;

        List<GiftBagInfo> list = giftBag.activityReward;
        if (list == null)
            return;

        Transform listView = panelTrans.Find("copyObj/listView2");
        for (int i = 0; i < list.Count; i++)
        {
            GiftBagInfo rewardInfo = list[i];
            if (rewardInfo == null)
                continue;

            Transform clone = MathOperation.Clone(listView, parentObj).transform;
            clone.localPosition -= 127 * i * Vector3.up;
            clone.name = rewardInfo.num.ToString();

            if (rewardInfo.rewardObjList != null)
            {
                int count1 = rewardInfo.rewardObjList.Count;
                Transform containPanel = clone.Find("reward");
                bool mayReceive = rewardInfo.chargeState == 2 ? true : false;
                for (int j = 0; j < count1; j++)
                {
                    RewardObj ro = rewardInfo.rewardObjList[j];
                    if (ro == null)
                        continue;

                    Transform comp = MathOperation.Clone(cloneReward, containPanel).transform;
                    comp.localPosition = cloneReward.localPosition + 85 * j * Vector3.right;
                    comp.name = ro.TypeId.ToString();
                    SetRewardGoods(comp, ro, mayReceive);
                }
            }

            Transform button = clone.Find("Button (receive)");
            if (button == null)
                continue;

            UIDragPanelContents btnDrag = button.GetComponent<UIDragPanelContents>();
            if (btnDrag == null)
                button.gameObject.AddComponent<UIDragPanelContents>();

            //给“领取按钮监听器
            UIEventListener.Get(button.gameObject).onClick = ReceiveOtherReward;

            Active_Level scriptAL = clone.GetComponent<Active_Level>();
            if (scriptAL == null)
                scriptAL = clone.gameObject.AddComponent<Active_Level>();

            //根据活动类型修改按钮事件
            scriptAL.RewardType = (ActivityEnum)giftBag.activityID;//参数7,
            scriptAL.RewardLevel = rewardInfo.level;//参数2,
            scriptAL.GiftID = rewardInfo.num;//退出活动时会用到,由于数量的递增

            UISprite btnBg = button.Find("Background").GetComponent<UISprite>();

            scriptAL.SetSprite(rewardInfo.chargeState, btnBg);
            FallenTitan.FTFunctionClass.ChangeLabeText(clone, "Label", rewardInfo.bagName);
        }
    }

    /// <summary>
    /// 克隆单一礼包显示
    /// </summary>
    /// <param name="parentObj"></param>
    /// <param name="giftBag"></param>
    /// <param name="min">礼包起始坐标</param>
    private void CloneOneGiftBag(Transform parentObj, GiftBag giftBag,int min)
    {
        // Renders rows from index min up to index 9 of activityReward, so at most ten rows exist;
        // RodeoRewardReturn calls it with min 9 to build the row for index 9 after removing one.
        // Each row gets a single icon carrying the whole GiftBagInfo, and clicking it lists the
        // contents through ClickOneGiftBag.
        if (giftBag == null)
            return;

        List<GiftBagInfo> list = giftBag.activityReward;
        if (list == null)
            return;

        // A negative start is clamped to 0; a start of 10 or more renders nothing.
        if (min < 0)
            min = 0;

        Transform listView = panelTrans.Find("copyObj/listView2");
        Texture2D tex = PakFileManager.getInstance().getTextureFromPak("icon/1306530030.png");

        //这里可以给视图分页专用
        for (int i = min; i < 10; i++)
        {
            // Rows keep absolute positions by index, so row 9 is placed 1143 units down whether or
            // not rows 0 to 8 are built in the same call.
            if (i >= list.Count)
                break;

            GiftBagInfo rewardInfo = list[i];
            if (rewardInfo == null)
                continue;

            Transform clone = MathOperation.Clone(listView, parentObj).transform;
            clone.localPosition -= 127 * i * Vector3.up;
            clone.name = rewardInfo.num.ToString();

            Transform containPanel = clone.Find("reward");
            Transform comp = MathOperation.Clone(cloneReward, containPanel).transform;

            comp.name = "1";//命名为“1”是由于中间需要合并该item
            UITexture t = comp.Find("icon").GetComponent<UITexture>();
            t.mainTexture = tex;

            bool mayReceive = rewardInfo.chargeState == 2 ? true : false;

            Transform sprite = comp.Find("Sprite (text)");
            if (sprite != null)
                sprite.gameObject.SetActive(mayReceive);

            comp.gameObject.AddComponent<UIDragPanelContents>();

            // Active_Gift carries the full GiftBagInfo so ClickOneGiftBag can list every reward it
            // contains.
            Active_Gift gift = comp.gameObject.AddComponent<Active_Gift>();
            gift.info = rewardInfo;
            UIEventListener.Get(comp.gameObject).onClick = ClickOneGiftBag;

            Transform button = clone.Find("Button (receive)");
            if (button == null)
                continue;

            button.gameObject.AddComponent<UIDragPanelContents>();
            UIEventListener.Get(button.gameObject).onClick = ReceiveOtherReward;

            Active_Level scriptAL = clone.GetComponent<Active_Level>();
            if (scriptAL == null)
                scriptAL = clone.gameObject.AddComponent<Active_Level>();

            //根据活动类型修改按钮事件
            scriptAL.RewardType = (ActivityEnum)giftBag.activityID;//参数7,
            scriptAL.RewardLevel = rewardInfo.level;//参数2,
            scriptAL.GiftID = rewardInfo.num;//退出活动时会用到,由于数量的递增

            UISprite btnBg = button.Find("Background").GetComponent<UISprite>();
            scriptAL.SetSprite(rewardInfo.chargeState, btnBg);

            FallenTitan.FTFunctionClass.ChangeLabeText(clone, "Label", rewardInfo.bagName);
        }
    }

    /// <summary>
    /// This fills icons that already exist under parentObj. Each icon must already exist as a child
    /// named by its TypeId, which ShowGift_203 makes sure of by cloning count slots and naming them first.
    /// </summary>
    private void AddComponent(Transform parentObj, Active_Level scriptAL, Active info)
    {
        if (info == null)
            return;

        List<RewardObj> rewardObjList = info.rewardObjList;
        if (rewardObjList != null)
        {
            for (int i = 0; i < rewardObjList.Count; i++)
            {
                RewardObj ro = rewardObjList[i];
                Transform comp = parentObj.Find(ro.TypeId.ToString());

                Active_Goods sa = comp.GetComponent<Active_Goods>();
                if (sa == null)
                    sa = comp.gameObject.AddComponent<Active_Goods>();

                sa.SetObj(ro);
                sa.SetTexture();
                sa.ShowNum();

                // This method only turns the overlay on, never off, so an icon that already shows
                // it keeps it.
                if (info.chargeState == 2)
                {
                    Transform sprite = comp.Find("Sprite (text)");
                    if (sprite != null)
                        sprite.gameObject.SetActive(true);
                }
            }

            // GridNum is set only when a reward list exists; a null list leaves the previous
            // value.
            if (scriptAL != null)
                scriptAL.GridNum = rewardObjList.Count;
        }
    }
    #endregion

    #region To other CallBack Method

    /// <summary>
    /// 忘服务器请求活动列表后
    /// </summary>
    /// <param name="list"></param>
    private void ShowActiveBtn(List<ActivityEnum> list)
    {
        // Activity-list callback. Each id gets a checkbox cloned from grid/Checkbox and a detail
        // page cloned from copyObj/template1, both named by the id, with the page set as the
        // checkbox's controlled object. The entry matching firstShowActivity is checked and
        // clicked, and the grid is then tweened so that entry is near the top. activeBtnNum
        // restarts at zero even for an empty list.
        activeBtnNum = 0;
        if (list == null || list.Count == 0)
            return;

        if (localModel.welfareFirstShow == ActivityEnum.GM_ZERO)
            firstShowActivity = list[0];
        else
            firstShowActivity = localModel.welfareFirstShow;

        // The right side is made fully visible once there is a list to show.
        UIPanel rightPanel = right.GetComponent<UIPanel>();
        if (rightPanel != null)
            rightPanel.alpha = 1;

        //克隆菜单
        Transform pb_grid = panelTrans.Find("left/ActiveList/grid");
        cloneMenu = pb_grid.Find("Checkbox");

        //找出某个活动是否需要添加角标
        ActiveManager activeManager = ActiveManager.GetInstance();

        //批量克隆菜单
        float offset = 0;
        for (int i = 0; i < list.Count; i++)
        {
            activeBtnNum++;
            int id = (int)list[i];
            string cookStr = id.ToString();

            Transform clone = pb_grid.Find(cookStr);
            if (clone != null)
                return;

            clone = MathOperation.Clone(cloneMenu, cookStr).transform;
            // Position uses activeBtnNum, so the fourth entry (activeBtnNum 4) sits 240 units
            // below the template.
            float localOffset = 80 * (activeBtnNum - 1);
            clone.localPosition -= localOffset * Vector3.up;
            // The label sprite is looked up by the enum member's name, not by the numeric id.
            FallenTitan.FTFunctionClass.ChangeSprite(clone, "Sprite (text)", list[i].ToString());//每个Checkbox的标签

            // Routing: ids 301 through 404, and 406, share ClickOnlineActiveBtn; any other id
            // calls ClickActive_<id>, so 102 goes to ClickActive_102 and 405 to ClickActive_405.
            // UIButtonMessage calls by name, so a new id needs a method with exactly that name.
            UIButtonMessage buttonMsg = clone.GetComponent<UIButtonMessage>();

            //根据活动类型修改按钮事件
            if ((id >= 301 && id <= 404) || id == 406)//在线活动——礼包
                buttonMsg.functionName = "ClickOnlineActiveBtn";
            else
                buttonMsg.functionName = string.Join("_", new string[] { "ClickActive", cookStr });

            UICheckboxControlledObject checkObject = clone.GetComponent<UICheckboxControlledObject>();
            if (checkObject != null)
            {
                Transform detail = right.Find(cookStr);
                // A page is cloned only when none of that name exists yet, so an existing page is
                // reused as it is.
                if (detail == null)
                {
                    Transform c = panelTrans.Find("copyObj/template1");
                    detail = MathOperation.Clone(c, right).transform;
                    detail.name = cookStr;

                    // activeName is what ReceiveOtherReward sends as the activity id for any gift
                    // row on this page.
                    Active_Btn scriptAL = detail.gameObject.AddComponent<Active_Btn>();
                    scriptAL.activeName = list[i];//成员变量初始赋值
                    scriptAL.initEnable = true;
                }

                checkObject.target = detail.gameObject;
            }

            //按特定次序  判断哪些活动需要显示角标wan
            if (activeManager.FindHasReceiveActive(list[i]))
            {
                // Shows the wan marker for activities the manager reports through
                // FindHasReceiveActive; ShowWanEffect toggles the same child later.
                Transform wan = clone.Find("wan");
                wan.gameObject.SetActive(true);
            }

            // Checking the box and sending the button's message at once renders the first page
            // without a user click; offset keeps its index for the scroll below.
            if (list[i] == firstShowActivity)
            {
                offset = i;
                clone.GetComponent<UICheckbox>().isChecked = true;
                pb_grid.gameObject.SetActive(true);
                buttonMsg.target.SendMessage(buttonMsg.functionName, clone.gameObject, SendMessageOptions.DontRequireReceiver);
            }
        }

        TweenPosition tp = pb_grid.GetComponent<TweenPosition>();
        if (tp != null)
        {
            // The scroll target is capped at Count - 5 rows. Example: 8 entries with the first
            // shown at index 6 gives cap 3, so the grid moves 240 units up; at index 2 it moves
            // 160.
            int ss = list.Count - 5;
            if (offset > ss)
                offset = ss;

            tp.to = offset * 80 * Vector3.up;
            tp.onFinished = ActiveListMoveFinish;
            tp.Reset();
            tp.Play(true);
        }
    }

    /// <summary>
    /// Runs when the grid tween ends and pulls the draggable panel back inside its bounds without
    /// animating (false).
    /// </summary>
    private void ActiveListMoveFinish(UITweener tween)
    {
        if (tween == null)
            return;

        UIDraggablePanel drag = NGUITools.FindInParents<UIDraggablePanel>(tween.gameObject);
        if (drag != null)
            drag.RestrictWithinBounds(false);
    }

    /// <summary>
    /// Model callback that only turns the marker on; turning it off goes through ShowWanEffect with
    /// show false, which also removes the activity from the manager.
    /// </summary>
    private void ShowHasReceiveBtn(int request)
    {
        ShowWanEffect(request, true);
    }

    private void ClickActive_201(GameObject go)
    {
        ClickOnlineActiveBtn(go);
    }

    /// <summary>
    /// CD-key page. Its icon's mainTexture doubles as a loaded flag: while null, a texture is
    /// assigned and the page info is requested, answered in ShowCDKeyInfo; afterwards the page is
    /// only re-shown.
    /// </summary>
    private void ClickActive_202(GameObject go)
    {
        SwitchMenu(go);

        ActivityEnum activityID = ActivityEnum.CDKEY_REQUEST;
        Transform middle = FindDetailActive(activityID);
        UITexture qrcode = middle.Find("icon").GetComponent<UITexture>();
        if (qrcode.mainTexture == null)
        {
            qrcode.mainTexture = PakFileManager.getInstance().getTextureFromPak("icon/1306530030.png");
            localModel.notifyfunction("RequestOtherActiveInfo", activityID);
        }
        else
        {
            ChangePanelAlpha(middle);
        }
    }

    /// <summary>
    /// Holiday page: with no cached gift data it requests the gift and, for the current month, the
    /// festival days; month is stored so LastMonth and NextMonth can step from it. With cached data
    /// it only re-shows the page, so the calendar keeps the month last drawn.
    /// </summary>
    private void ClickActive_203(GameObject go)
    {
        SwitchMenu(go);
        GiftBag giftBag = ActiveManager.GetInstance().GetGiftActive(ActivityEnum.HOLIDAY_REQUEST);
        if (giftBag == null)
        {
            Wait.showLoad("send");
            localModel.notifyfunction("RequestGift", ActivityEnum.HOLIDAY_REQUEST);

            DateTime today = System.DateTime.Now;
            month = today.Month;
            // Festival days already known for today's month are drawn at once; otherwise
            // ShowCalendar waits for the model's answer.
            if (!ActiveManager.GetInstance().FindFestival(today))
            {
                Wait.showLoad("send");
                localModel.notifyfunction("RequestFestival", today);
            }
            else
            {
                ShowCalendar(today);
            }
        }
        else
        {
            Transform obj = right.Find(go.name);
            ChangePanelAlpha(obj);
        }
    }

    private void ClickActive_204(GameObject go)
    {
        ClickOnlineActiveBtn(go);
    }

    /// <summary>
    /// Lucky-gift page: the first click sets requestLuckGift and requests data; later clicks only
    /// re-show the page.
    /// </summary>
    private void ClickActive_205(GameObject go)
    {
        SwitchMenu(go);

        if (requestLuckGift)
        {
            Transform obj = right.Find(go.name);
            ChangePanelAlpha(obj);
            return;
        }

        requestLuckGift = true;
        Wait.showLoad("send");
        localModel.notifyfunction("RequestLuckey", null);
    }

    /// <summary>
    /// Flash-sale page: the first click registers the two flash-sale handlers and requests data;
    /// later clicks only switch the menu, leaving display to the checkbox's controlled object.
    /// </summary>
    private void ClickActive_405(GameObject go)
    {
        SwitchMenu(go);
        if (!requestFlashSale)
        {
            requestFlashSale = true;
            localModel.RegisterViewObject("ReturnFlashSaleData", gameObject);
            localModel.RegisterViewObject("BuyFlashResult", gameObject);

            Wait.showLoad("send");
            localModel.notifyfunction("RequestFlashSale", null);
        }
    }


    /// <summary>
    /// Claim handler for rows built by CloneChargeGift. ChargeState 0 offers a dialog whose OK
    /// jumps to the charge view, 2 shows a localized message, 1 sends RequestGetReward built from
    /// the row's Active_Level; any other state does nothing.
    /// </summary>
    private void ReceiveReward(GameObject go)
    {
        if (requestReceive)
            return;

        Active_Level temp = NGUITools.FindInParents<Active_Level>(go);
        if (temp == null)
            return;

        if (temp.ChargeState == 0)
        {
            string str = Localization.Localize("active inform 10");

            ZalveFen.GTWindowManager.DialogBox(scene, str, GTDialog.DialogStyle.OKCancel, ChargeCallback);
        }
        else if (temp.ChargeState == 2)
        {
            string str = Localization.Localize("active inform 6");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str);
        }
        else if (temp.ChargeState == 1 && localModel != null)
        {
            // Stored so UpdateGetRewardResult can find the row; requestReceive blocks new claims
            // meanwhile.
            activeLevel = temp;
            requestReceive = true;

            RequestGetReward rgr = new RequestGetReward();
            rgr.type = temp.RewardType;
            rgr.whichOne = temp.RewardLevel;
            rgr.giftBagId = temp.GiftID;

            Wait.showLoad("send");
            localModel.notifyfunction("RequestGetReward", rgr);
        }
    }

    /// <summary>
    /// Result of RequestGetReward. On success (result 0) for the same type as the pending row,
    /// every icon under the row's reward child flies to the bag; when remainCount is 0 the overlays
    /// are turned on and the row's state is set to 0 for single-charge rows and 2 for the rest.
    /// requestReceive is cleared for any non-null result, success or not.
    /// </summary>
    private void UpdateGetRewardResult(RequestGetReward rgr)
    {
        if (rgr == null)
            return;

        if (rgr.result == 0 && activeLevel.RewardType == rgr.type)
        {
            Transform comp = activeLevel.transform.Find("reward");
            for (int i = 0; i < comp.childCount; i++)
            {
                Transform reward = comp.GetChild(i);
                MoveToBag(reward);

                // With claims left (remainCount above 0) the row keeps its state so it can be
                // claimed again.
                if (rgr.remainCount == 0)
                {
                    Transform sprite = reward.Find("Sprite (text)");
                    sprite.gameObject.SetActive(true);
                }
            }

            if (activeLevel.RewardType == ActivityEnum.ONECHAGE_REQUEST)
            {
                if (rgr.remainCount == 0)
                    activeLevel.SetChargeState(0);
            }
            else
            {
                //需要领取次数为0时
                if (rgr.remainCount == 0)
                    activeLevel.SetChargeState(2);
            }

            ListenMoveToBag();
        }

        requestReceive = false;
        StopRotateMum();
    }

    /// <summary>
    /// Steps the calendar back one month within the current year and stops at January. The date
    /// passed on is the first of that month, and festival days are requested only when the manager
    /// has none for it.
    /// </summary>
    private void LastMonth(GameObject go)
    {
        if (month == 1)
            return;

        month--;
        DateTime today = new DateTime(System.DateTime.Now.Year, month, 1);
        if (!ActiveManager.GetInstance().FindFestival(today))
        {
            Wait.showLoad("send");
            localModel.notifyfunction("RequestFestival", today);
        }
        else
        {
            ShowCalendar(today);
        }
    }

    /// <summary>
    /// Forward counterpart of LastMonth, stopping at December.
    /// </summary>
    private void NextMonth(GameObject go)
    {
        if (month == 12)
            return;

        month++;
        DateTime today = new DateTime(System.DateTime.Now.Year, month, 1);
        if (!ActiveManager.GetInstance().FindFestival(today))
        {
            Wait.showLoad("send");
            localModel.notifyfunction("RequestFestival", today);
        }
        else
        {
            ShowCalendar(today);
        }
    }

    /// <summary>
    /// Draws a month into the vGrid labels, read in child order as a seven-column grid. Cells
    /// before day 1 and after the last day are blank, and a cell is marked when its day number is
    /// in the festival list for that month.
    /// </summary>
    private void ShowCalendar(DateTime dt)
    {
        List<int> list = ActiveManager.GetInstance().FindFestival(dt.Year, dt.Month);

        ActivityEnum activityID = ActivityEnum.HOLIDAY_REQUEST;
        Transform middle = FindDetailActive(activityID);
        Transform date = middle.Find("Date");
        UILabel timeLabel = date.Find("Label (time)").GetComponent<UILabel>();
        // Abbreviated month name and four-digit year, formatted with the current culture.
        timeLabel.text = dt.ToString("MMM yyyy");

        int count = MathOperation.CalculateDay(dt.Year, dt.Month);
        int weekly = MathOperation.CalculateWeekDay(dt.Year, dt.Month, 1);
        UILabel[] labelArray = date.Find("vGrid").GetComponentsInChildren<UILabel>(true);
        int interval;
        // interval turns the weekday of day 1 into 7 - interval blank leading cells: weekly 6
        // gives interval 7 and no blank, weekly 0 gives one blank, weekly 2 gives three blanks.
        if (weekly == 6)
            interval = 7;
        else
            interval = 6 - weekly;

        int n = 0;
        int line = 1;
        for (; n < labelArray.Length; n++)
        {
            Transform select = labelArray[n].transform.parent.Find("Sprite (select)");
            select.gameObject.SetActive(false);

            // line is the next day number to write; once it passes count, the days in the month,
            // the remaining cells stay blank. Example: three blanks and 30 days fill cells 3 to
            // 32.
            if (n < 7 - interval || line > count)
            {
                labelArray[n].text = string.Empty;
            }
            else
            {
                labelArray[n].text = line.ToString();
                line++;
            }

            // Matching compares label text, so blank cells never match, and each select sprite was
            // reset above so marks from a previous month do not stay.
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    string str = list[i].ToString();
                    if (labelArray[n].text == str)
                    {
                        select.gameObject.SetActive(true);
                    }
                }
            }
        }

        ChangePanelAlpha(date.parent);
    }

    /// <summary>
    /// Appends the clipboard text to the sibling Input field, keeping what is already typed; a null
    /// clipboard leaves it unchanged.
    /// </summary>
    private void CopyClipboard(GameObject go)
    {
        string copyStr = GameApplicationInformation.getInstance().GetClipBoardContent();
        if (copyStr == null)
        {
            return;
        }

        UIInput input = go.transform.parent.Find("Input").GetComponent<UIInput>();
        input.text = string.Join(string.Empty, new string[] { input.text, copyStr });
    }

    /// <summary>
    /// Model callback for the CD-key page requested in ClickActive_202; fills the time and
    /// description labels and shows the page.
    /// </summary>
    private void ShowCDKeyInfo(OtherActive oa)
    {
        ActivityEnum activityID = ActivityEnum.CDKEY_REQUEST;
        Transform middle = FindDetailActive(activityID);

        Transform top = middle.Find("top/active");

        SetActiveDescribe(top, oa.activityTime, oa.activityDescribe);

        middle.gameObject.SetActive(true);

        ChangePanelAlpha(middle);
    }

    private void ExchangeGift(GameObject go)
    {
    }

    /// <summary>
    /// Shows a localized prompt for a CD-key result: 0 success, 6 a full-bag message, and any other
    /// code looks up the key "cdkey error " followed by the code, for example "cdkey error 3".
    /// </summary>
    private void GetGoodsByCdKeyResult(PBMessage.GM_UseCDkeyReturn pdata)
    {
        string cookString;
        if (pdata.m_result == 0)
        {
            cookString = Localization.Localize("receive success");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, cookString);            
        }
        else if (pdata.m_result == 6)
        {
            cookString = Localization.Localize("bag full receive error 1");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, cookString); 
        }
        else
        {
            cookString = Localization.Localize(string.Join(string.Empty,new string[] {"cdkey error ",pdata.m_result.ToString()}));
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, cookString); 
        }

        StopRotateMum();
    }

    /// <summary>
    /// Dispatches gift data by name: an activity id of 303 becomes a reflection call to
    /// ShowGift_303 with the bag as the only argument, so a new gift page is added as a private
    /// ShowGift_&lt;id&gt;(GiftBag) method.
    /// </summary>
    private void NotifyShowGiftBagContent(GiftBag bag)
    {
        if (bag == null)
            return;

        string methodName = bag.activityID.ToString().Insert(0, "ShowGift_");

        Utility.InvokePrivateMethod(this, methodName, new object[] { bag });
    }


    #region To activity button赋予相应活动内容
    /// <summary>
    /// 解压材料
    /// </summary>
    /// <param name="bag"></param>
    void ShowGift_201(GiftBag bag)
    {
        CommonOneLevelCopy(bag);
    }

    /// <summary>
    /// 找回奖励
    /// </summary>
    /// <param name="bag"></param>
    void ShowGift_204(GiftBag bag)
    {
        CommonOneLevelCopy(bag);
    }

    /// <summary>
    /// 节日活动
    /// </summary>
    /// <param name="bag"></param>
    void ShowGift_203(GiftBag bag)
    {
        // Holiday page showing only the first GiftBagInfo. Active preview icons are renamed and
        // destroyed, count icons are cloned from the rewardGoods template and renamed to their
        // TypeIds, then AddComponent fills them and the page's own Active_Level gets the state and
        // gift id.
        if (bag == null)
            return;

        Transform middle = FindDetailActive(ActivityEnum.HOLIDAY_REQUEST);

        List<GiftBagInfo> list = bag.activityReward;
        if (list != null && list.Count > 0)
        {
            GiftBagInfo rewardInfo = list[0];
            if (rewardInfo != null)
            {
                // The renaming loop below indexes rewardObjList from 0 to count - 1 with this
                // value.
                int count = rewardInfo.GetGoodsType();
                if (count > 0)
                {
                    //修改预览窗口的数量rewardGoods
                    Transform c = middle.Find("Panel/listView/rewardGoods");
                    Transform parentObj = c.parent;
                    for (int i = 0; i < parentObj.childCount; i++)
                    {
                        Transform clone = parentObj.GetChild(i);

                        if (clone.gameObject.activeSelf)
                        {
                            // Renamed so that the find by type id below no longer sees it in this frame.
                            clone.name += "_destroyed";
                            Destroy(clone.gameObject);
                        }
                    }

                    // The following loop expects the clones to be named after the template plus a
                    // 1-based index: rewardGoods1, rewardGoods2 and so on.
                    MathOperation.Clone(c, 3, 85, -85, count);
                    for (int i = 0; i < count; i++)
                        parentObj.Find(c.name + (i + 1)).name = rewardInfo.rewardObjList[i].TypeId.ToString();

                    //修改
                    middle.Find("Button (receive)").gameObject.SetActive(true);

                    // This Active_Level sits on the page itself rather than on a row, and its
                    // RewardLevel is not set here.
                    Active_Level scriptAL = middle.GetComponent<Active_Level>();
                    if (scriptAL == null)
                        scriptAL = middle.gameObject.AddComponent<Active_Level>();

                    scriptAL.RewardType = ActivityEnum.HOLIDAY_REQUEST;
                    scriptAL.SetChargeState(rewardInfo.chargeState);
                    scriptAL.GiftID = rewardInfo.giftBagId;

                    AddComponent(parentObj, scriptAL, rewardInfo);

                }
            }
        }

        SetActiveDescribe(middle.Find("top/active"), bag);
        middle.gameObject.SetActive(true);
        ChangePanelAlpha(middle);

    }

    /// <summary>
    /// Lucky-gift shop item: fills the original price, the current price (hotprise when ishot,
    /// otherwise prise), the purchase limit and a countdown to deadtime, then stores a ShopObject
    /// for RushBuy and points the buy button at this gameObject when it has no target.
    /// </summary>
    void ShowGoodLuckGift(PBMessage.GM_Shop pdata)
    {
        Transform priceArea = FindDetailActive(ActivityEnum.LUCKY_REQUEST).Find("priceArea");
        UILabel label = priceArea.Find("Label (price)").GetComponent<UILabel>();
        // The price is inserted at character 3 of the localized text; ReturnFlashSaleData takes
        // the same first three characters as its price caption.
        label.text = Localization.Localize("cost price").Insert(3, pdata.prise.ToString());
        float x = label.relativeSize.x * label.transform.localScale.x;
        Transform sprite = priceArea.Find("Sprite (xian)");
        // Stretches Sprite (xian) to the label's rendered width plus 4: a label 60 wide at scale 1
        // ends with an x scale of 64, whatever it was before.
        sprite.localScale += (x + 4 - sprite.localScale.x) * Vector3.right;
        sprite.GetComponent<UISprite>().enabled = true;

        UILabel hotLabel = priceArea.Find("Label (hotPrice)").GetComponent<UILabel>();
        uint hotPrice = pdata.ishot ? pdata.hotprise : pdata.prise;
        hotLabel.text = Localization.Localize("current price").Insert(3, hotPrice.ToString());

        UILabel nunLabel = priceArea.Find("Label (limitNum)").GetComponent<UILabel>();
        string limitStr = Localization.Localize("limit buy num");
        // A non-negative per-player mount is shown; otherwise the global amount is shown.
        if (pdata.mount >= 0)
        {
            nunLabel.text = string.Join(string.Empty, new string[] { limitStr, pdata.mount.ToString() });
        }
        else
        {
            nunLabel.text = string.Join(string.Empty, new string[] { limitStr, pdata.globalmount.ToString() });
        }

        //倒计时
        UILabel cutdown = priceArea.parent.Find("cutdownArea/Label").GetComponent<UILabel>();
        // Convert.ToDateTime parses deadtime with the current culture and throws on text it cannot
        // read; the catch logs and returns before shopObject is replaced, so the buy button keeps
        // the previous object or none.
        try
        {
            DateTime endTime = Convert.ToDateTime(pdata.deadtime);
            TimeSpan ts = MathOperation.TimeInterval(DateTime.Now, endTime);
            int seconds = MathOperation.TimeToSecond(ts);
            UI_TimeCountDown timeCountDown = gameObject.AddComponent<UI_TimeCountDown>();
            timeCountDown.InitTimer(0, seconds, cutdown);
        }
        catch (Exception e)
        {
            Helper.Log(e.ToString());
            return;
        }

        shopObject = new ShopObject(pdata);
        Transform button = priceArea.parent.Find("Button (rushBuy)");
        UIButtonMessage btnMsg = button.GetComponent<UIButtonMessage>();
        if (btnMsg.target == null)
            btnMsg.target = gameObject;
    }

    /// <summary>
    /// Model callback with the lucky page's description; fills the time and description labels and
    /// shows the page.
    /// </summary>
    private void ShowGoodLuckInfo(OtherActive oa)
    {
        Transform middle = FindDetailActive(ActivityEnum.LUCKY_REQUEST);

        Transform top = middle.Find("top/active");

        SetActiveDescribe(top, oa.activityTime, oa.activityDescribe);

        middle.gameObject.SetActive(true);

        ChangePanelAlpha(middle);
    }


    /// <summary>
    /// Overload for the lucky page's reward list: removes the active children beside the
    /// rewardGoods template, keeping inactive ones, and clones one icon per reward named by TypeId.
    /// The index starts at 1, so the first icon sits 85 units right of the template and the nth at
    /// 85*n.
    /// </summary>
    private void ShowGoodLuckGift(List<RewardObj> list)
    {
        Transform middle = FindDetailActive(ActivityEnum.LUCKY_REQUEST);
        if (list != null && list.Count > 0)
        {
            //获取 “幸运好礼”的克隆物品重置数量
            Transform containPanel = middle.Find("reward/rewardGoods");
            Transform parentObj = containPanel.parent;
            for (int i = 0; i < parentObj.childCount; i++)
            {
                Transform t = parentObj.GetChild(i);
                if (t.gameObject.activeSelf)
                    Destroy(t.gameObject);
            }

            //克隆物品图片
            for (int i = 1; i <= list.Count; i++)
            {
                RewardObj ro = list[i - 1];
                Transform comp = MathOperation.Clone(containPanel, ro.TypeId.ToString()).transform;
                comp.localPosition += 85 * i * Vector3.right;

                Active_Goods gds = comp.GetComponent<Active_Goods>();
                if (gds == null)
                    gds = comp.gameObject.AddComponent<Active_Goods>();

                gds.SetObj(ro);
                UITexture t = comp.Find("icon").GetComponent<UITexture>();
                gds.SetTexture(t);
            }
        }

        middle.gameObject.SetActive(true);
        Wait.stopWait("send");
    }

    /// <summary>
    /// 抢购按钮
    /// </summary>
    /// <param name="go"></param>
    private void RushBuy(GameObject go)
    {
        // Both amounts at or below zero show the "active inform 11" message. Otherwise the
        // selectable maximum is the per-player mount when positive, else the global amount, and
        // the price is passed as an int.
        if (shopObject == null)
            return;

        if (shopObject.m_mount <= 0 && shopObject.m_globalmount <= 0)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("active inform 11"));
            return;
        }

        if (shopObject.m_mount > 0)
        {
            ZalveFen.GTWindowManager.DialogBoxSelectNum(scene, (int)shopObject.m_price, "icon/1308230054.png", shopObject.m_mount, GTDialog.DialogStyle.OKCancel, BuyOne);
        }
        else
        {
            ZalveFen.GTWindowManager.DialogBoxSelectNum(scene, (int)shopObject.m_price, "icon/1308230054.png", shopObject.m_globalmount, GTDialog.DialogStyle.OKCancel, BuyOne);
        }
    }

    /// <summary>
    /// On OK it subscribes returnResult on the shop model and sends a GM_Buy for
    /// dialog.selectNumber units of shopObject through the lucky page's PublicResult component; any
    /// other action does nothing.
    /// </summary>
    private void BuyOne(GTDialog dialog, GTDialog.Action action, object obj)
    {
        if (action == GTDialog.Action.OK)
        {
            BaseModel shopModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Shop);
            shopModel.RegisterViewObject("returnResult", gameObject);

            GM_Buy msg = new GM_Buy();
            msg.m_roleID = (uint)FallenTitan.FTPlayerLocal.Instance().id;

            GM_SingleBuy tempMsg = new GM_SingleBuy();

            tempMsg.id = shopObject.m_id;
            tempMsg.mount = (uint)dialog.selectNumber;

            msg.m_buy.Add(tempMsg);

            PublicResult luckyResult = FindDetailActive(ActivityEnum.LUCKY_REQUEST).GetComponent<PublicResult>();
            luckyResult.SeendMessage(msg);            
        }
    }

    /// <summary>
    /// 购买返回结果
    /// </summary>
    /// <param name="singler"></param>
    private void returnResult(List<GM_SingleResult> singler)
    {
        // Ignores the per-item results and re-requests the lucky page, so the prices and amounts
        // shown come from the server again.
        Wait.showLoad("send");
        localModel.notifyfunction("RequestLuckey", null);
    }

    #endregion
    #endregion

    #region USE ClickMenu
    /// <summary>
    /// Shared handler for online activities, whose menu object names are numeric ids. With no
    /// cached GiftBag it requests one, which comes back through NotifyShowGiftBagContent to
    /// ShowGift_&lt;id&gt;; with one cached it only re-shows the page. A non-numeric name does
    /// nothing beyond SwitchMenu.
    /// </summary>
    private void ClickOnlineActiveBtn(GameObject go)
    {
        SwitchMenu(go);

        int id;
        if (int.TryParse(go.name, out id))
        {
            ActivityEnum activeID = (ActivityEnum)id;

            GiftBag giftBag = ActiveManager.GetInstance().GetOnlineActive(activeID);
            if (giftBag == null)
            {
                Wait.showLoad("send");
                localModel.notifyfunction("RequestGift", activeID);
            }
            else
            {
                Transform obj = right.Find(go.name);
                ChangePanelAlpha(obj);
            }
        }
    }

    private void ShowGift_303(GiftBag giftBag)
    {
        //找到查找对应赋值
        Transform middle = FindDetailActive(ActivityEnum.STRONG_REQUEST);
        Transform parentObj = middle.Find("Panel/offset");
        Transform scrollView = AddChild(parentObj, "goodsList");

        CloneOnlineGift(scrollView, giftBag);

        //倒计时
        UILabel cutdown = parentObj.Find("top/cutdownArea/Label").GetComponent<UILabel>();
        // Each render adds another UI_TimeCountDown to this gameObject, counting down from
        // downTime into the page's cutdown label.
        UI_TimeCountDown timeCountDown = gameObject.AddComponent<UI_TimeCountDown>();
        timeCountDown.InitTimer(0, giftBag.downTime, cutdown);

        Transform top = parentObj.Find("top/active");
        SetActiveDescribe(top, giftBag);
        ChangePanelAlpha(middle);
    }

    private void ShowGift_304(GiftBag giftBag)
    {
        //找到查找对应赋值
        Transform middle = FindDetailActive(ActivityEnum.WASH_REQUEST);
        Transform parentObj = middle.Find("Panel/offset");
        UILabel numLabel = parentObj.Find("Label").GetComponent<UILabel>();
        // Same layout as ShowGift_303 plus a count line of the accumulation caption, giftBag.count
        // and the piece unit, with only the caption colored ED6832.
        numLabel.text = string.Join(string.Empty, new string[] { "[ED6832]", nowAccumlateStr, "[-]", giftBag.count.ToString(), pieceStr });

        Transform scrollView = AddChild(parentObj, "goodsList");

        CloneOnlineGift(scrollView, giftBag);

        //倒计时
        UILabel cutdown = parentObj.Find("top/cutdownArea/Label").GetComponent<UILabel>();
        UI_TimeCountDown timeCountDown = gameObject.AddComponent<UI_TimeCountDown>();
        timeCountDown.InitTimer(0, giftBag.downTime, cutdown);

        Transform top = parentObj.Find("top/active");
        SetActiveDescribe(top, giftBag);
        ChangePanelAlpha(middle);
    }

    void ShowGift_305(GiftBag giftBag)
    {
        CommonOneLevelCopy(giftBag);
    }

    /// <summary>
    /// 307 to 310 differ from 304 only in the page id and the unit word: oneStr, or timesStr for
    /// 309.
    /// </summary>
    void ShowGift_307(GiftBag giftBag)
    {
        //找到查找对应赋值
        Transform middle = FindDetailActive(ActivityEnum.HOPE_REQUEST);
        Transform parentObj = middle.Find("Panel/offset");
        UILabel numLabel = parentObj.Find("Label").GetComponent<UILabel>();
        numLabel.text = string.Join(string.Empty, new string[] { "[ED6832]", nowAccumlateStr, "[-]", giftBag.count.ToString(), oneStr });

        Transform scrollView = AddChild(parentObj, "goodsList");

        CloneOnlineGift(scrollView, giftBag);

        //倒计时
        UILabel cutdown = parentObj.Find("top/cutdownArea/Label").GetComponent<UILabel>();
        UI_TimeCountDown timeCountDown = gameObject.AddComponent<UI_TimeCountDown>();
        timeCountDown.InitTimer(0, giftBag.downTime, cutdown);

        Transform top = parentObj.Find("top/active");
        SetActiveDescribe(top, giftBag);
        ChangePanelAlpha(middle);
    }

    void ShowGift_308(GiftBag giftBag)
    {
        //找到查找对应赋值
        Transform middle = FindDetailActive(ActivityEnum.BOTTLE_REQUEST);
        Transform parentObj = middle.Find("Panel/offset");
        UILabel numLabel = parentObj.Find("Label").GetComponent<UILabel>();
        numLabel.text = string.Join(string.Empty, new string[] { "[ED6832]", nowAccumlateStr, "[-]", giftBag.count.ToString(), oneStr });

        Transform scrollView = AddChild(parentObj, "goodsList");

        CloneOnlineGift(scrollView, giftBag);

        //倒计时
        UILabel cutdown = parentObj.Find("top/cutdownArea/Label").GetComponent<UILabel>();
        UI_TimeCountDown timeCountDown = gameObject.AddComponent<UI_TimeCountDown>();
        timeCountDown.InitTimer(0, giftBag.downTime, cutdown);

        Transform top = parentObj.Find("top/active");
        SetActiveDescribe(top, giftBag);
        ChangePanelAlpha(middle);
    }

    void ShowGift_309(GiftBag giftBag)
    {
        //找到查找对应赋值
        Transform middle = FindDetailActive(ActivityEnum.TOWER_REQUEST);
        Transform parentObj = middle.Find("Panel/offset");
        UILabel numLabel = parentObj.Find("Label").GetComponent<UILabel>();
        numLabel.text = string.Join(string.Empty, new string[] { "[ED6832]", nowAccumlateStr, "[-]", giftBag.count.ToString(), timesStr });

        Transform scrollView = AddChild(parentObj, "goodsList");

        CloneOnlineGift(scrollView, giftBag);

        //倒计时
        UILabel cutdown = parentObj.Find("top/cutdownArea/Label").GetComponent<UILabel>();
        UI_TimeCountDown timeCountDown = gameObject.AddComponent<UI_TimeCountDown>();
        timeCountDown.InitTimer(0, giftBag.downTime, cutdown);

        Transform top = parentObj.Find("top/active");
        SetActiveDescribe(top, giftBag);
        ChangePanelAlpha(middle);
    }

    void ShowGift_310(GiftBag giftBag)
    {
        //找到查找对应赋值
        Transform middle = FindDetailActive(ActivityEnum.TASK_REQUEST);
        Transform parentObj = middle.Find("Panel/offset");
        UILabel numLabel = parentObj.Find("Label").GetComponent<UILabel>();
        numLabel.text = string.Join(string.Empty, new string[] { "[ED6832]", nowAccumlateStr, "[-]", giftBag.count.ToString(), oneStr });

        Transform scrollView = AddChild(parentObj, "goodsList");

        CloneOnlineGift(scrollView, giftBag);

        //倒计时
        UILabel cutdown = parentObj.Find("top/cutdownArea/Label").GetComponent<UILabel>();
        UI_TimeCountDown timeCountDown = gameObject.AddComponent<UI_TimeCountDown>();
        timeCountDown.InitTimer(0, giftBag.downTime, cutdown);

        Transform top = parentObj.Find("top/active");
        SetActiveDescribe(top, giftBag);
        ChangePanelAlpha(middle);
    }

    void ShowGift_403(GiftBag giftBag)
    {
        CommonSecondLevelCopy(giftBag);
    }

    void ShowGift_404(GiftBag giftBag)
    {
        CommonSecondLevelCopy(giftBag);
    }

    void ShowGift_406(GiftBag giftBag)
    {
        CommonOneLevelCopy(giftBag);
    }

    private void CommonOneLevelCopy(GiftBag giftBag)
    {
        //找到查找对应赋值
        Transform middle = right.Find(giftBag.activityID.ToString());
        Transform parentObj = middle.Find("Panel/offset");
        Transform scrollView = AddChild(parentObj, "goodsList");

        CloneOnlineGift(scrollView, giftBag);

        //显示整体活动的名字和描述
        Transform top = parentObj.Find("top/active");
        SetActiveDescribe(top, giftBag);
        ChangePanelAlpha(middle);
    }

    /// <summary>
    /// Variant for 403 and 404: rows are built by CloneOneGiftBag from index 0, giving up to ten
    /// single-icon rows whose icon opens a content list.
    /// </summary>
    private void CommonSecondLevelCopy(GiftBag giftBag)
    {
        //找到查找对应赋值
        Transform middle = right.Find(giftBag.activityID.ToString());
        Transform parentObj = middle.Find("Panel/offset");
        Transform scrollView = AddChild(parentObj, "goodsList");

        CloneOneGiftBag(scrollView, giftBag, 0);

        //显示整体活动的名字和描述
        Transform top = parentObj.Find("top/active");
        SetActiveDescribe(top, giftBag);
        ChangePanelAlpha(middle);
    }
    #endregion

    #region 405
    /// <summary>
    /// Flash-sale data: starts a countdown from lefttime, then lays out one card per object 238
    /// units apart from the item template, with name in its color, count when above 1, frame
    /// sprite, icon and before/after prices, and finally the total price. An empty object list
    /// stops after the countdown.
    /// </summary>
    private void ReturnFlashSaleData(PBMessage.GM_FlashSaleData pdata)
    {
        // Called first so the wait indicator clears even when pdata is null.
        StopRotateMum();
        if (pdata == null)
            return;

        Transform middle = FindDetailActive(ActivityEnum.AE_FLASH_SALE);
        if (middle == null)
            return;

        UILabel cutdown = middle.Find("bk/Label").GetComponent<UILabel>();
        UI_TimeCountDown timeCountDown = gameObject.AddComponent<UI_TimeCountDown>();
        timeCountDown.InitTimer(0, pdata.lefttime, cutdown);

        List<GM_FlashSaleObject> list = pdata.objects;
        if (list == null || list.Count == 0)
        {
            return;
        }

        // Takes the first three characters of each localized price text, the span ShowGoodLuckGift
        // inserts its price at.
        string notes1 = Localization.Localize("cost price").Substring(0,3);
        string notes2 = Localization.Localize("current price").Substring(0, 3);
        string notes3 = Localization.Localize("total price");
        Transform itemTemplate = middle.Find("item");
        for (int i = 0; i < list.Count; i++)
        {
            GM_FlashSaleObject item = list[i];
            RewardObj ro = new RewardObj(item.objectid, item.count);
            Transform pgds = MathOperation.Clone(itemTemplate, ro.TypeId.ToString()).transform;
            pgds.localPosition += 238*i*Vector3.right;

            Active_Goods ags = pgds.gameObject.AddComponent<Active_Goods>();
            ags.SetObj(ro);

            Type_Object goods = Local_Type_Object.getInstance().GetObj((uint)ro.TypeId);
            string colorStr = Utility.GetEquipColor(goods);
            if (goods != null)
            {
                FallenTitan.FTFunctionClass.ChangeLabeText(pgds, "grid/Label (name)", string.Join(string.Empty, new string[] { colorStr, goods.m_name }));
                if (ro.Count > 1)
                { 
                    FallenTitan.FTFunctionClass.ChangeLabeText(pgds, "grid/Label (num)",ro.Count.ToString());
                }

                UISprite temp = pgds.Find("grid/Sprite (kuang)").GetComponent<UISprite>();
                if (temp != null)
                {
                    // The frame sprite name is "kuang-" plus the object's m_color value, resized
                    // to its native pixel size.
                    temp.spriteName = string.Join(string.Empty, new string[] { "kuang-", goods.m_color.ToString() });
                    temp.MakePixelPerfect();
                    temp.enabled = true;
                }
            }

            UITexture t = pgds.Find("grid/Texture").GetComponent<UITexture>();
            UI_Smithy_Common.SetTexture(goods,t);
            FallenTitan.FTFunctionClass.ChangeLabeText(pgds, "price1/Label1", notes1);
            FallenTitan.FTFunctionClass.ChangeLabeText(pgds, "price1/Label2", (long)item.prisebefore);
            FallenTitan.FTFunctionClass.ChangeLabeText(pgds, "price2/Label1", notes2);
            FallenTitan.FTFunctionClass.ChangeLabeText(pgds, "price2/Label2", (long)item.prisenow);
        }

        FallenTitan.FTFunctionClass.ChangeLabeText(middle, "totalPrice/Label1", notes3);
        FallenTitan.FTFunctionClass.ChangeLabeText(middle, "totalPrice/Label2", pdata.totalprise.ToString());
    }

    /// <summary>
    /// 抢购按钮被点击
    /// </summary>
    /// <param name="go"></param>
    private void ClickRushBuy(GameObject go)
    {
        // Sends the buy request and disables the button's message so repeat clicks do nothing
        // until BuyFlashResult re-enables it after a failure.
        localModel.notifyfunction("RequestBuyFlashSale", null);

        if (go != null)
        {
            UIButtonMessage uimsg = go.GetComponent<UIButtonMessage>();
            uimsg.enabled = false;
        }
    }
    /// <summary>
    /// Result codes 0 and 2 remove the flash-sale menu entry and page through DeleteMenu(405) with
    /// a success or full-bag message; 1 and any other code re-enable the buy button with a gold or
    /// generic failure message.
    /// </summary>
    private void BuyFlashResult(PBMessage.GM_Result pdata)
    {
        if (pdata == null)
            return;

        string cookString = null;
        if (pdata.m_Result == 0 || pdata.m_Result == 2)
        {
            if (pdata.m_Result == 0)
            {
                cookString = "receive success";
            }
            else
            {
                cookString = "bag full receive error 3";
            }
            DeleteMenu(405);
        }
        else
        {
            if (pdata.m_Result == 1)
            {
                cookString = "gold not enough";
            }
            else 
            {
                cookString = "receive fail";
            }

            //获取
            Transform active = right.Find(405.ToString());
            if (active != null)
            {
                Transform button = active.Find("bk/Button");
                if (button != null)
                {
                    UIButtonMessage buttonMsg = button.GetComponent<UIButtonMessage>();
                    if (buttonMsg != null)
                        buttonMsg.enabled = true;
                }
            }
        }

        PromptMessage.GetInterface().notifyOneEvent((Vector3)Vector2.zero, Localization.Localize(cookString));
    }
    #endregion

    #region To Other Method
    /// <summary>
    /// 领取邀请游戏码有奖活动的奖品？
    /// </summary>
    /// <param name="go"></param>
    private void ReceiveOtherReward(GameObject go)
    {
        // Claim handler for gift rows: the row is the button's direct parent, and the activity id
        // comes from the page's Active_Btn set in ShowActiveBtn. GiftRewardReturn later finds the
        // row by giftbagid, which works because each row's name equals its GiftID.
        Active_Level scriptAL = go.transform.parent.GetComponent<Active_Level>();
        if (scriptAL != null)
        {
            Active_Btn parentAlb = NGUITools.FindInParents<Active_Btn>(go);
            object[] temp = new object[] { (int)parentAlb.activeName, scriptAL.GiftID };
            Wait.showLoad("send");
            localModel.notifyfunction("RequestReceiveGift", temp);
        }
    }


    /// <summary>
    /// 礼品返回结果
    /// </summary>
    /// <param name="pdata"></param>
    void GiftRewardReturn(GM_Reward pdata)
    {
        // flag 0 is success. Two activity types have their claimed row removed by
        // RodeoRewardReturn; every other type keeps the row, sets it to state 2, shows the
        // overlays and flies its icons to the bag. A non-zero flag shows a failure prompt through
        // ReceiveResult.
        if (pdata.flag == 0)
        {
            switch ((ActivityEnum)pdata.activityid)
            {
                case ActivityEnum.AE_JJC_GIFT:
                case ActivityEnum.AE_24K_VIP:
                    RodeoRewardReturn(pdata);
                    break;
                default:
                    //将领取物品克隆，在FieldGoodsBag的后台删除...同时在right.Find(go.name)界面的top/listView/offset下查找
                    Transform right1 = right.Find(pdata.activityid.ToString());
                    Transform listView = right1.Find("Panel/offset/goodsList");
                    Transform giftBag = listView.Find(pdata.giftbagid.ToString());
                    Active_Level level = giftBag.GetComponent<Active_Level>();
                    if (level != null)
                        level.SetChargeState(2);//直接更换成已领取

                    Transform containPanel = giftBag.Find("reward");
                    for (int i = 0; i < containPanel.childCount; i++)
                    {
                        Transform comp = containPanel.GetChild(i);
                        MoveToBag(comp);

                        Transform sprite = comp.Find("Sprite (text)");
                        if (sprite != null)
                        {
                            sprite.gameObject.SetActive(true);
                        }
                    }

                    ListenMoveToBag();

                    break;
            }
        }
        else
        {
            ReceiveResult(pdata.flag);
        }

        Wait.stopWait("send");
    }


    /// <summary>
    /// 竞技场邀请码和vip礼包奖励返回
    /// </summary>
    /// <param name="pdata"></param>
    void RodeoRewardReturn(GM_Reward pdata)
    {
        //将领取物品克隆，在FieldGoodsBag的后台删除...同时在right.Find(go.name)界面的top/listView/offset下查找
        Transform right1 = right.Find(pdata.activityid.ToString());
        // Removes the claimed row, repacks the remaining visible rows from the top at 127-unit
        // spacing, then, when the cached list has ten or more entries, builds the row for index 9
        // so the list shows ten again.
        Transform listView = right1.Find("Panel/offset/goodsList");
        Transform giftBag = listView.Find(pdata.giftbagid.ToString());//竞技场邀请码gmactivity = 415GiftBag
        Transform containPanel = giftBag.Find("reward");
        for (int i = 0; i < containPanel.childCount; i++)
        {
            Transform comp = containPanel.GetChild(i);
            MoveToBag(comp);
        }

        Active_Level level = giftBag.GetComponent<Active_Level>();
        if (level != null)
            level.CheckState(false);

        // Deactivated first because Destroy only takes effect at frame end; the repacking loop
        // skips inactive children, so the removed row is not counted.
        giftBag.gameObject.SetActive(false);
        Destroy(giftBag.gameObject);
        ListenMoveToBag();

        int count = 0;
        for (int i = 0; i < listView.childCount; i++)
        {
            Transform clone = listView.GetChild(i);
            if (clone != null && clone.gameObject.activeSelf)
            {
                clone.localPosition = -127 * count * Vector3.up;
                count++;
            }
        }

        Wait.stopWait("send");
        GiftBag back = ActiveManager.GetInstance().GetOnlineActive((ActivityEnum)pdata.activityid);
        if (back == null)
            return;

        List<GiftBagInfo> list = back.activityReward;
        // CloneOneGiftBag renders indexes up to 9, so with fewer than ten cached entries every
        // entry already had a row and nothing is added.
        if (list == null || list.Count < 10)
            return;

        CloneOneGiftBag(listView, back, 9);
    }

    /// <summary>
    /// Opens the receive-goods UI listing every reward in the clicked gift, after clearing the
    /// manager's previous list.
    /// </summary>
    void ClickOneGiftBag(GameObject go)
    {
        Active_Gift gift = go.GetComponent<Active_Gift>();
        if (gift == null)
            return;

        GoodsRecieveManager grm = GoodsRecieveManager.GetManager();
        grm.CleaGoodsList();

        List<RecieveGoodsInfo> tempList = new List<RecieveGoodsInfo>();
        List<RewardObj> rewardList = gift.info.rewardObjList;
        for (int i = 0; i < rewardList.Count; i++)
        {
            RecieveGoodsInfo rgoods = new RecieveGoodsInfo();
            rgoods.typeid = rewardList[i].TypeId;
            rgoods.count = rewardList[i].Count;

            tempList.Add(rgoods);
        }

        grm.OpenGoodsRecieveUI(tempList);
    }

    #endregion

    /// <summary>
    /// Plays the close sound, then closes this window through the window manager.
    /// </summary>
    void CloseWindow(GameObject go)
    {
        ListenCloseWindow();
        GTWindow ui = gameObject.GetComponent<GTWindow>();
        if (ui != null)
            ZalveFen.GTWindowManager.CloseWindow(ref ui);
    }

    #region Other Method

    /// <summary>
    /// OK on the "active inform 10" dialog from ReceiveReward jumps to the charge view.
    /// </summary>
    void ChargeCallback(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            ClickChargeBtn(null);
        }
    }

    void SetActiveDescribe(Transform target, GiftBag giftBag)
    {
        SetActiveDescribe(target, new string[] { giftBag.activityTime, giftBag.activityDescribe });
    }

    /// <summary>
    /// Writes content[0] into Label1 and content[1] into Label2 under target; a null target or
    /// fewer than two strings changes nothing. Callers pass the time first and the description
    /// second.
    /// </summary>
    void SetActiveDescribe(Transform target, params string[] content)
    {
        if (target == null)
            return;

        if (content != null && content.Length >= 2)
        {
            FallenTitan.FTFunctionClass.ChangeLabeText(target, "Label1", content[0]);
            FallenTitan.FTFunctionClass.ChangeLabeText(target, "Label2", content[1]);
        }
    }

    void ReceiveResult(int result)
    {
        string textKey; //结果失败
        // Result 3 gets the full-bag text; any other non-zero flag gets the generic failure text.
        textKey = result == 3 ? "bag full receive error 1" : "receive fail";

        string message = Localization.Localize(textKey);
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, message);
    }

    /// <summary>
    /// Static: works on any transform with icon and Label children and touches no instance state.
    /// </summary>
    public static void MoveToBag(Transform target)
    {
        if (target == null)
            return;

        Transform ow = target.Find("icon");
        Transform name = target.Find("Label");
        Utility.MoveToBag(ow, name, null, 0);
    }

    #region Dealwith Ui
    /// <summary>
    /// Shows a page unless the user has since picked another entry: when lastClickObj's name
    /// differs from the page name, the page is deactivated and its Panel alpha set to 0, so a late
    /// response cannot cover the current page. Otherwise the first UIPanel found from the page
    /// upward and the page's Panel get alpha 1 and the page is activated. The wait indicator stops
    /// in every case.
    /// </summary>
    void ChangePanelAlpha(Transform middle)
    {
        StopRotateMum();
        if (middle == null)
            return;

        UIPanel panel = null;
        Transform panelTran = middle.Find("Panel");
        if (panelTran != null)
            panel = panelTran.GetComponent<UIPanel>();

        if (lastClickObj != null && lastClickObj.name != middle.name)
        {
            middle.gameObject.SetActive(false);
            if (panel != null)
                panel.alpha = 0;

            return;
        }

        UIPanel parentP = NGUITools.FindInParents<UIPanel>(middle.gameObject);
        if (parentP != null)
            parentP.alpha = 1;

        if (panel != null)
            panel.alpha = 1;

        middle.gameObject.SetActive(true);
    }

    void StopRotateMum()
    {
        Wait.stopWait("send");
    }
    #endregion

    /// <summary>
    /// 显示或者删除角标
    /// </summary>
    /// <param name="id"></param>
    /// <param name="show"></param>
    private void ShowWanEffect(int id, bool show)
    {
        // Hiding also deletes the activity from the manager's list of marked activities. The path
        // works because ShowActiveBtn names each menu entry by its numeric id.
        if (!show)
            ActiveManager.GetInstance().DeleteHasReceiveActive((ActivityEnum)id);

        Transform obj = transform.Find("Camera/Panel/left/ActiveList/grid/" + id + "/wan");
        if (obj != null)
        {
            obj.gameObject.SetActive(show);
        }
    }
    #endregion

    #region Help Method
    /// <summary>
    /// 恢复当前窗口后刷新视图
    /// </summary>
    void RestoreCurWindow()
    {
        // Close callback registered in CloseHideWinAndGoOtherView: re-enables the front effect and
        // rebuilds the last page.
        jumpFront.ShowEffect(true);

        RefreshView();
    }

    /// <summary>
    /// 切换窗口
    /// </summary>
    private void SystemLock()
    {
        // Leaves through ClickJumpToOtherBtn without sending any Jump…View message.
        ClickJumpToOtherBtn(gameObject);
    }

    /// <summary>
    /// Replaces any child of that name with a fresh empty child on the same layer at (6, 70); the
    /// old child is removed through Destroy and the new one is returned for the caller to fill.
    /// </summary>
    Transform AddChild(Transform parentObj, string itsName)
    {
        Transform scrollView = parentObj.Find(itsName);
        if (scrollView != null)
            Destroy(scrollView.gameObject);

        scrollView = NGUITools.AddChild(parentObj.gameObject).transform;
        scrollView.name = itsName;
        scrollView.gameObject.layer = parentObj.gameObject.layer;
        scrollView.localPosition = 6 * Vector3.right + 70 * Vector3.up;
        return scrollView;
    }

    Transform FindDetailActive(ActivityEnum activeEnum)
    {
        // Pages are named by the enum's integer value, so a value of 405 finds right/405.
        string detailName = ((int)activeEnum).ToString();
        return right.Find(detailName);
    }

    /// <summary>
    /// 切换菜单
    /// </summary>
    /// <param name="go"></param>
    void SwitchMenu(GameObject go)
    {
        // Closes any open dialog; on a change of entry it sets the previous entry's page Panel
        // alpha to 0 before recording go as lastClickObj. Clicking the same entry again hides
        // nothing.
        UtilityDialogFactory.CloseOpenDialog();

        if (lastClickObj != go)
        {
            if (lastClickObj != null)
            {
                Transform t = right.Find(lastClickObj.name);
                Transform middle = t.Find("Panel");
                if (middle != null)
                    middle.GetComponent<UIPanel>().alpha=0;
            }

            lastClickObj = go;
        }
    }

    /// <summary>
    /// Removes a menu entry and its page, repacks the visible entries 80 units apart from the
    /// template position, checks and clicks the new first entry, and scrolls the list back to its
    /// start.
    /// </summary>
    void DeleteMenu(int activityId)
    {
        Transform pb_grid = panelTrans.Find("left/ActiveList/grid");
        Transform menu = pb_grid.Find(activityId.ToString());
        if (menu != null)
        {
            // Deactivated before Destroy so the repack loop below, which counts only active
            // children, skips it at once.
            menu.gameObject.SetActive(false);
            Destroy(menu.gameObject);
        }

        int m = 0;
        int ss = 0;
        for (; m < pb_grid.childCount; m++)
        {
            Transform clone = pb_grid.GetChild(m);
            if (clone != null && clone.gameObject.activeSelf == true)
            {
                clone.localPosition = cloneMenu.localPosition - 80 * ss * Vector3.up;
                if (ss == 0)
                {
                    clone.GetComponent<UICheckbox>().isChecked = true;
                    UIButtonMessage buttonMsg = clone.GetComponent<UIButtonMessage>();
                    if (buttonMsg != null)
                    {
                        buttonMsg.target.SendMessage(buttonMsg.functionName, clone.gameObject,SendMessageOptions.DontRequireReceiver);
                    }

                    UIDraggablePanel dp = NGUITools.FindInParents<UIDraggablePanel>(pb_grid.gameObject);
                    if (dp != null)
                    {
                        // Moves by the negative of the panel's current y, bringing its local y
                        // back to 0.
                        dp.MoveRelative(-dp.transform.localPosition.y * Vector3.up);
                        dp.RestrictWithinBounds(false);
                    }
                }
                ss++;
            }
        }

        menu = right.Find(activityId.ToString());
        if (menu != null)
            Destroy(menu.gameObject);
    }
    #endregion

    #region Sound
    void ListenClick()
    {
        // Cached on first use; the sound object is triggered by sending it OnClick.
        if (clickSound == null)
            clickSound = transform.Find("Camera/Panel/sound/click");

        if (clickSound != null)
            clickSound.gameObject.SendMessage("OnClick",SendMessageOptions.DontRequireReceiver);
    }

    void ListenCloseWindow()
    {
        if (closeSound == null)
            closeSound = transform.Find("Camera/Panel/sound/close");

        if (closeSound != null)
            closeSound.gameObject.SendMessage("OnClick",SendMessageOptions.DontRequireReceiver);
    }

    void ListenMoveToBag()
    {
        // Runs the move-to-bag sound as a coroutine on the scene manager, so playback continues
        // even if this window is destroyed.
        FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/10011.mp3", 1));
    }
    #endregion
}
