/*
 * Runs the gemstone features: opening equipment sockets, inlaying and unloading gems, converting
 * gems and composing gems. It sends protobuf requests on the Logic client and handles their
 * replies in OnRecvMessage, which the constructor registers through initNetwork. Each request
 * method keeps its outgoing object in a field (curBesetObj, changeStoneObj, curSendComposeObj) so
 * the matching reply handler can reuse it, which means only the latest request of each kind is
 * remembered. When a reply asks for currency, a tip dialog opens, and its OK callback either opens
 * the shop's charge window or resends with the confirm flag set to 1. Results reach the UI through
 * string-keyed updateView calls, and each window opener parks its data in a field that the
 * window's open callback reads.
 */
using System;
using UnityEngine;
using ZalveFen;
using PBMessage;
using FallenTitan;
using System.Collections.Generic;


public class GemstoneModel : BaseModel
{
    public GemstoneModel()
        : base(Model_Type.Model_Gemstone)
    {
        // Registration happens once, here; if the Logic client does not exist yet, initNetwork
        // returns without registering and no gemstone replies reach this model.
        initNetwork();
    }

    protected ShopModle spModel = null;
    private GemstoneUIType typeIDOpened;  /// 宝石当前打开的类型 

    protected GemListObj curBesetObj = null;   /// 当前宝石镶嵌结果数据
    private GemChangeStruct changeStoneObj = null;  /// 当前宝石转换结果数据
    protected GemComposeStruct curSendComposeObj = null;  /// 当前宝石合成发送数据
    protected GemListObj waiteListObj = null; /// 将要打开宝石列表的数据
    protected TypeObj_Gemstone composeTarget = null;  /// 将要打开合成结果的数据
    protected TypeObj_Gemstone changeTarget = null;  /// 将要打开转换结果的数据
    protected TypeObj_Gemstone besetTarget = null;  /// 将要打开镶嵌效果的数据

    protected GemListObj curShowDetailsGemstone = null;  // 当前显示详情的宝石信息



// NetWork ==============================================================
    private static int[] COMMANDS = new int[]
    {
        (int)GameMessage.GM_JEWEL_HOLE_REQUEST,
        (int)GameMessage.GM_JEWEL_HOLE_RETURN,
        (int)GameMessage.GM_JEWEL_INSERT_REQUEST,
        (int)GameMessage.GM_JEWEL_INSERT_RETURN,
        (int)GameMessage.GM_JEWEL_CONVERT_REQUEST,
        (int)GameMessage.GM_JEWEL_CONVERT_RETRUN,
        (int)GameMessage.GM_JEWEL_COMPOSE_REQUEST,
        (int)GameMessage.GM_JEWEL_COMPOSE_RETURN,
    };

    public override void initNetwork()
    {
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (gameClient == null)
            return;

        gameClient.RegisterMessageHandler(COMMANDS, OnRecvMessage);
    }

    //******** 服务器消息 ********
    private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        // The packet's numeric command is cast back to GameMessage so each reply type goes to its
        // own DealSocket_ handler with the same client and packet.
        GameMessage cmd = (GameMessage)packet.command;
        switch (cmd)
        {
            case GameMessage.GM_JEWEL_HOLE_RETURN:
                DealSocket_JewelHoleReturn(client, packet);
                break;
            case GameMessage.GM_JEWEL_INSERT_RETURN:
                DealSocket_backBesetEquip(client, packet);
                break;
            case GameMessage.GM_JEWEL_CONVERT_RETRUN:
                DealSocket_ChangeGemstone(client, packet);
                break;
            case GameMessage.GM_JEWEL_COMPOSE_RETURN:
                DealSocket_ComposeGemstone(client, packet);
                break;
        }
    }

    /// <summary>
    /// 系统开放管理
    /// </summary>
    public override void Start()
    { 
        // base.Start runs before the button hookup so the base model is set up before the
        // system-unlock entry can open the UI.
        base.Start();  
        // 在太阳厅的洞口注册系统开放
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_GEM, OpenGenstoneUI);
    }

    /// <summary>
    /// 系统开放
    /// </summary>
    void OpenGenstoneUI()
    { 
        // The parameterless overload is the unlock-button handler and always opens on the inlay
        // tab.
        OpenGenstoneUI(GemstoneUIType.GemstoneBeset);
    }


    /// <summary>
    /// 得到当前打开的类型
    /// <summary>
    public GemstoneUIType GetGemUIType()
    {
        return typeIDOpened;
    }

    // 打开宝石UI面板 /////
    public void OpenGenstoneUI(GemstoneUIType typeID)
    {
        // Stored before the window opens so GetGemUIType can report the requested tab while the
        // window initializes.
        typeIDOpened = typeID;
        GTScene myScene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
        ZalveFen.GTWindowManager.OpenWindow(myScene, "ui/scene_gemstone/GemstoneUI", GTWindow.WindowLayer.SubWindow, typeof(GemstoneWindow), OpenGemstoneWindowCallback);
    }
    void OpenGemstoneWindowCallback(GTWindow ui)
    {
        // The only work after the window opens is handing it to SetCloseDelegate.
        GTWindowManager.SetCloseDelegate(ui);
    }

    // 发送打开一个宝石孔
    private void requestOpenEquipHole(OpenHoldObj obj)
    {
        // Blocks an unconfirmed request for the last socket when a range was already started; e.g.
        // bSureOpen 0, start 1, end 3, max 4 gives 3 + 1 == 4 and start != end, so only the OK
        // dialog is shown and nothing is sent.
        if (obj.bSureOpen == 0 && obj.holdStartIndex != obj.holdEndIndex && obj.holdEndIndex + 1 == obj.maxHoleNum)
        { // 判断 是否是一件装备 已开过一个孔，试图打开最后一个。
            GTScene myScene = GTSceneManager.GetManager().GetCurrentScene();
            string showStr = Localization.Localize("Gemstone LastHoleCant open");
            GTWindowManager.DialogBox(myScene, showStr, GTDialog.DialogStyle.OK, (GTDialog.Callback)null);
            return;
        }

        GM_Hole hole = new GM_Hole();
        hole.GMID = obj.GMID;
        // HoleID gets exactly one entry here, so the Count checks below always pass; socket index
        // 0 forces is_useGold to 1, while any other index sends the caller's confirm flag.
        hole.HoleID.Add(obj.holdEndIndex);
        if (hole.HoleID.Count > 0 && hole.HoleID[0] == 0)
        {
            hole.is_useGold = 1;
        }
        else
            hole.is_useGold = obj.bSureOpen;

        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (gameClient != null && hole.HoleID.Count != 0)
            gameClient.SendProtoBuf((int)GameMessage.GM_JEWEL_HOLE_REQUEST, hole);
    }

    // 打开一个宝石孔返回
    private void DealSocket_JewelHoleReturn(FTGameClient client, GTNetPacket packet)
    {
        var recvBuffer = FTGameClient.DeserializeProtoBuf<GM_HoleReturn>(packet);

        OpenHoldObj newObj = new OpenHoldObj();
        newObj.SetInfo(recvBuffer);

        // is_useGold 0 in the reply is treated as a cost quote: the needed item count in the
        // consumable bag is filled in and an OK/Cancel tip dialog carries the new OpenHoldObj to
        // DialogClick_OpenHold.
        if(recvBuffer.is_useGold == 0)
        {
            GTScene myScene = FTCharacterManager.GetManager().GetScene();
            newObj.BagItemCount = (int)PlayerBagManager.getInstance().GetCountByIdAndBagType((uint)newObj.needItemType, BagType.BT_Consumable);
            GTWindowManager.DialogBoxGemstoneTip(myScene, newObj, GTDialog.DialogStyle.OKCancel, DialogClick_OpenHold);
        }
        else
        {
            if (recvBuffer.Result == 0)
            {
                // Keeps the last position whose HoleID is -1; e.g. [-1] gives index 0 and no
                // prompt or refresh, while [3] leaves index at -1, so the success prompt shows and
                // the worn-equipment bag is refreshed.
                int index = -1;
                for (int i = 0; i < recvBuffer.HoleID.Count; i++)
                {
                    if (recvBuffer.HoleID[i] == -1)
                    {
                        index = i;
                    }
                }

                if (index == 0)
                { // 服务器返回(0:成功 1:物品不足 2:已全部打开 21:等级不足 除0外，则打开孔失败)
                    // 不提示
                }
                else
                {
                    PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("Gemstone OpenHole success"), true);
                    UpdataEquipHoleInfo(recvBuffer.GMID, recvBuffer.geminfo, BagType.BT_Dress);
                }
            }
            else
            {
                // Any nonzero Result only shows the generic failure prompt; the specific codes
                // listed above are not told apart.
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("Gemstone OpenHole faile"), true);
            }

        }

    }

    // 扣钱提示确认回调
    void DialogClick_OpenHold(GTDialog dialog, GTDialog.Action action, object obj)
    {
        // Cancel does nothing. On OK, a nonzero needGold larger than the player's m_money opens
        // the charge window without resending; otherwise bSureOpen becomes 1 and the same object
        // is sent again.
        if(action == GTDialog.Action.OK)
        {
            OpenHoldObj curObj = obj as OpenHoldObj;
            if(curObj.needGold > 0)
            {
                if (curObj.needGold > FTPlayerLocal.roleInfo.m_money)
                {
                    OpenChargeWindow();
                    return;
                }
            }
            curObj.bSureOpen = 1;
            requestOpenEquipHole(curObj);
        }
    }

    // 调用商城充值
    protected void OpenChargeWindow()
    {
        // The shop model is looked up from ModelManager on every call and cached in spModel before
        // OpenChargeWindow is forwarded to it.
        spModel = (ShopModle)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Shop);
        spModel.OpenChargeWindow();
    }

    // 发送镶嵌 
    // need: GMID, HoleID , GemTypeID , flag(0：为镶嵌 -1：卸下宝石 2：卸下装备 3：某个孔位下腰
    private void requestBesetEquip(GemListObj curGemObj)
    {
        // Nothing is sent, and curBesetObj keeps its previous value, when the list object or its
        // equipment is null.
        if (curGemObj != null && curGemObj.equip != null)
        {
            GM_SetJewel toJewel = new GM_SetJewel();
            toJewel.GMID = curGemObj.equip.GMID;
            toJewel.HoleID = curGemObj.holeIndex;

            // BesetType 0 inlays the selected gem, so its Type_Object id is sent; every other
            // BesetType sends holdGemTypeID, the gem already in that socket.
            if (curGemObj.BesetType == 0)
            {
                toJewel.GemTypeID = (int)curGemObj.curGemstone.typeObj.m_id;
            }
            else
                toJewel.GemTypeID = curGemObj.holdGemTypeID;

            toJewel.flag = curGemObj.BesetType;

            FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
            if (gameClient != null)
            {
                // Saved only when the packet is actually sent; the flag 0 reply passes it to the
                // view as the inlay result.
                this.curBesetObj = curGemObj;
                gameClient.SendProtoBuf((int)GameMessage.GM_JEWEL_INSERT_REQUEST, toJewel);
            }
        }
    }

    // 镶嵌宝石返回
    private void DealSocket_backBesetEquip(FTGameClient client, GTNetPacket packet)
    {
        var recvBuffer = FTGameClient.DeserializeProtoBuf<GM_SetJewelReturn>(packet);

        // The reply's flag picks the refresh: flags 0, 1 and 4 refresh the worn-equipment bag, and
        // 2 and 3 refresh the equipment bag. Flags 2 to 4 also need a non-empty HoleID. A nonzero
        // Result or a flag outside 0 to 4 produces no feedback.
        if (recvBuffer.flag == 0)
        {
            
            if (recvBuffer.Result == 0)
            {
                UpdataEquipHoleInfo(recvBuffer.GMID, recvBuffer.geminfo, BagType.BT_Dress);
                updateView("GetBesetResultAndShowEff", this.curBesetObj);
            }
        }
        else if (recvBuffer.flag == 1)
        { // 玩家身上的装备卸某装备某孔位上的宝石
            if (recvBuffer.Result == 0)
            {
                UpdataEquipHoleInfo(recvBuffer.GMID, recvBuffer.geminfo, BagType.BT_Dress);
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("Gemstone Unload Gemstone Success"), true);
            }
        }
        else if (recvBuffer.flag == 2)
        { // 玩家背包里的装备卸宝石
            if (recvBuffer.Result == 0 && recvBuffer.HoleID.Count > 0)
            {
                UpdataEquipHoleInfo(recvBuffer.GMID, recvBuffer.geminfo, BagType.BT_Equip);
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("Gemstone Unload Equip Success"), true);
            }
        }
        else if (recvBuffer.flag == 3)
        { // 玩家身上装备卸某位置宝石
            if (recvBuffer.Result == 0 && recvBuffer.HoleID.Count > 0)
            {
                UpdataEquipHoleInfo(recvBuffer.GMID, recvBuffer.geminfo, BagType.BT_Equip);
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("Gemstone Unload Equip Success 1"), true);
            }
        }
        else if (recvBuffer.flag == 4)
        {
            if (recvBuffer.Result == 0 && recvBuffer.HoleID.Count > 0)
            {
                // 镶嵌时服务器自动卸掉同类型宝石，这里刷新下孔镶嵌信息
                UpdataEquipHoleInfo(recvBuffer.GMID, recvBuffer.geminfo, BagType.BT_Dress);
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("Gemstone Unload Equip Success 1"), true);
            }
        }

    }

    // 收到服务器返回，更新镶嵌UI的孔信息
    private void UpdataEquipHoleInfo(long gmID, GM_ExGemInfo geminfo, BagType bagType)
    {
        // Scans the bag's grids linearly for the first item whose GMID matches. It writes the new
        // inlay info into EquipExtras_Model, notifies the view with that bag object and stops. A
        // missing bag or no match changes nothing.
        Bag bag = PlayerBagManager.getInstance().getBagByType(bagType);
        if (bag != null)
        {
            EquipExtras_Model equipModel = (EquipExtras_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);

            uint gridCount = bag.GridCount;
            for (int i = 0; i < gridCount; i++)
            {
                BagObject bagobj = bag.getGridByIndex(i);
                if (bagobj != null)
                {
                    if (bagobj.GMID == gmID)
                    {
                        equipModel.UpdateInlayInfo(bagobj.GMID, geminfo);
                        updateView("EquipHoldeInfoChange", bagobj);
                        break;
                    }
                }
            }
        }

    }

    // 在列表界面选择了 要转换的材料宝石 需要刷新转换UI
    private void SelectGemstoneForChange(GemListObj curGemObj)
    {
        // Only the chosen gem's TypeObj_Gemstone goes to the view, which adjusts the conversion
        // count UI.
        updateView("UpdataUI_ChangeNumFix", curGemObj.curGemstone);
    }

    // 发送宝石转换
    private void requestChangeGemstone(GemChangeStruct obj)
    {
        GM_ConvertJewel sendObj = new GM_ConvertJewel();
        sendObj.typeID_Before = obj.stuffGemID;
        sendObj.typeID_Convertto = obj.targetGemID;
        sendObj.num = obj.chooseNum;
        // Conversion is always sent with is_useGold 0; the result-3 dialog below only offers
        // recharging and never resends this request.
        sendObj.is_useGold = 0;

        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (gameClient != null){
            this.changeStoneObj = obj;
            gameClient.SendProtoBuf((int)GameMessage.GM_JEWEL_CONVERT_REQUEST, sendObj);
        }
    }

    // 宝石转换返回
    private void DealSocket_ChangeGemstone(FTGameClient client, GTNetPacket packet)
    {
        var recvBuffer = FTGameClient.DeserializeProtoBuf<GM_ConvertJewelReturn>(packet);

        // Codes 0 and 17 both count as success. The result gem is rebuilt from the saved request's
        // targetGemID, not read from the reply, and 17 adds the mail prompt.
        if (recvBuffer.result == 0 || recvBuffer.result == 17)
        {
            // （成功）
            if (changeStoneObj != null)
            {
                TypeObj_Gemstone targetGem = GemstoneSet.getInstance().GetGemstone((uint)changeStoneObj.targetGemID);
                updateView("GetChangeResultAndShowEff", targetGem);
            }

            if(recvBuffer.result == 17 )//邮件提示
            {
                string showstr = Localization.Localize("Gemstone Tip Item In Email");
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, showstr, true);
            }
        }
        else if (recvBuffer.result == 4)
        {
            //（绑玉不够）
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("Gemstone OpenHole Limit Silver"), true);
        }
        else if (recvBuffer.result == 3)
        {
            // （点券不足，返回所需点券 int64 needgold）
            GTScene myScene = FTCharacterManager.GetManager().GetScene();
            // Result 3 shows the saved request in a tip dialog whose OK only opens the charge
            // window; results other than 0, 17, 3 and 4 are ignored.
            GTWindowManager.DialogBoxGemstoneTip(myScene, changeStoneObj, GTDialog.DialogStyle.OKCancel, DialogClick_SureCharge); 
        }
    }

    // 弹出窗口 确认点券购买
    void DialogClick_SureCharge(GTDialog dialog, GTDialog.Action action, object obj)
    {
        if (action == GTDialog.Action.OK)
        {
             OpenChargeWindow();
        }
    }

    // 在列表界面选择 打钩 UI及t 
    private void SelectComposeGemstoneNum(GemListObj curGemObj)
    {
        //下一个ui及数据发送
        updateView("UpdataUI_ComposeNumFix", curGemObj);
    }

    // 发送合成宝石
    private void requestComposeGemstone(GemComposeStruct obj)
    {
        GM_JewelCompose info = new GM_JewelCompose();
        info.GemTypeID = obj.stuffGemID;
        info.num = obj.chooseNum;
        // bSureCompose is sent as isusegold: 0 on the first attempt, and 1 after the player
        // confirms in DialogClick_SureCompose.
        info.isusegold = obj.bSureCompose;

        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (gameClient != null)
        {
            curSendComposeObj = obj;
            gameClient.SendProtoBuf((int)GameMessage.GM_JEWEL_COMPOSE_REQUEST, info);
        }
    }

    // 宝石合成返回
    private void DealSocket_ComposeGemstone(FTGameClient client, GTNetPacket packet)
    {
        var recvBuffer = FTGameClient.DeserializeProtoBuf<GM_JewelComposeReturn>(packet);

        bool result = false;
        // On success the result gem comes from the reply's composedid, so a composition that
        // yields a different gem still shows the right one.
        if (recvBuffer.result == 0 || recvBuffer.result == 17)
        {
            result = true; 
            TypeObj_Gemstone targetGem = GemstoneSet.getInstance().GetGemstone((uint)recvBuffer.composedid);
            updateView("UpdataUI_SendAndGetCompseInfo", targetGem);

            if (recvBuffer.result == 17)//邮件提示
            {
                string showstr = Localization.Localize("Gemstone Tip Item In Email");
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, showstr, true);
            }
        }
        else if (recvBuffer.result == 4)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("Gemstone OpenHole Limit Silver"), true);
        }
        else if (recvBuffer.result == 3)
        {
            if (curSendComposeObj != null )
            {
                // The reply's needgold is copied into the saved request so the dialog can display
                // it and DialogClick_SureCompose can compare it with the player's money.
                curSendComposeObj.needGold = recvBuffer.needgold;
                
                GTScene myScene = FTCharacterManager.GetManager().GetScene();
                GTWindowManager.DialogBoxGemstoneTip(myScene, curSendComposeObj, GTDialog.DialogStyle.OKCancel, DialogClick_SureCompose); 
            }
        }
        else
        {
            // （失败）
            // 客户端，直接显示失败效果
            TypeObj_Gemstone targetGem = new TypeObj_Gemstone();
            // Any result other than 0, 17, 3 or 4 sends an empty TypeObj_Gemstone, which the view
            // shows as a failed composition.
            updateView("UpdataUI_SendAndGetCompseInfo", targetGem);
        }
    }

    // 弹出窗口 确认点券购买
    void DialogClick_SureCompose(GTDialog dialog, GTDialog.Action action, object obj)
    {
        if (action == GTDialog.Action.OK)
        {
            // Same confirm logic as DialogClick_OpenHold: too little money opens recharging;
            // otherwise bSureCompose becomes 1 and the request is resent with gold allowed.
            GemComposeStruct curtCanCompose = obj as GemComposeStruct;
            if(curtCanCompose.needGold > 0)
            {
                if (curtCanCompose.needGold > FTPlayerLocal.roleInfo.m_money)
                {
                    OpenChargeWindow();
                    return;
                }
            }
            curtCanCompose.bSureCompose = 1;
            requestComposeGemstone(curtCanCompose);
        }
    }

// Model Base ==========================================================================================
#region UI Opened
    // 请求打开宝石列表面板
    private void requestOpenPanel_GemstoneList(GemListObj obj)
    {
        // The prepared data is parked in waiteListObj because OpenGemstoneListWindowCallback reads
        // it once the list window exists.
        waiteListObj = FixWaiteData(obj);
        GTScene myScene = FTCharacterManager.GetManager().GetScene();
        ZalveFen.GTWindowManager.OpenWindow(myScene, "ui/scene_gemstone/GemstoneListUI", GTWindow.WindowLayer.GrandsonWindow,
            typeof(GemstoneListWindow), OpenGemstoneListWindowCallback);
    }

    // 数据  
    private GemListObj FixWaiteData(GemListObj obj)
    {
        //ignoreList 
        if (obj.allHoles.Count > 0)
        {
            // Builds a fresh ignoreAppend list whenever the current one is null or already holds
            // entries, so old entries never pile up. When allHoles is empty the existing list is
            // left as it is.
            if (obj.ignoreAppend == null || obj.ignoreAppend.Count > 0)
            {
                obj.ignoreAppend = new List<int>();
            }
            for (int i = 0; i < obj.allHoles.Count; ++i)
            {
                // 屏蔽同种类型
                int holdGemID = obj.allHoles[i];
                // Socket values of 0 or below are skipped; each positive value is looked up as a
                // gem id, and its append row's property index is added so gems sharing that
                // property can be filtered out.
                if (holdGemID > 0)
                {
                    GemstoneAppend appendObj = GemstoneSet.getInstance().GetGemStoneAppendObjByID((uint)holdGemID);
                    if (appendObj != null)
                    {
                        obj.ignoreAppend.Add(appendObj.m_propertyindex);
                    }
                }
            }
        }
        return obj;
    }
    void OpenGemstoneListWindowCallback(GTWindow win)
    {
        // 打开窗口时， 要初始化数据
        updateView("OpenedListWindow", waiteListObj);

        if (waiteListObj != null)
        {
            GemstoneListWindow targetWin = win.gameObject.GetComponent<GemstoneListWindow>();
            if (targetWin != null)
            {
                targetWin.SetDataInit(waiteListObj);
            }
        }
    }

    // 关闭 镶嵌效果结果面板
    private void CloseWindowBesetResult(TypeObj_Gemstone gemstone)
    {
        updateView("CloseWindowBesetResult", gemstone);
    }

    private void CloseWindowGemstoneList(GemListObj curGemObj)
    {
        updateView("CloseWindowGemstoneList", curGemObj);
    }

    // 请求打开  宝石合成结果 面板
    private void OpenWindowUIComposeResult(TypeObj_Gemstone gemstone)
    {
        // The three result-window openers follow one pattern: store the gem in a field, open the
        // prefab, then hand the stored gem to the window's SetDataInit inside the callback.
        this.composeTarget = gemstone;
        GTScene myScene = FTCharacterManager.GetManager().GetScene();
        ZalveFen.GTWindowManager.OpenWindow(myScene, "ui/scene_gemstone/ComposeResult", GTWindow.WindowLayer.GrandsonWindow,
            typeof(ComposeResultWindow), OpenComposeResultWindowCallback);
    }
    void OpenComposeResultWindowCallback(GTWindow win)
    {
        ComposeResultWindow targetWin = win.gameObject.GetComponent<ComposeResultWindow>();
        if (targetWin != null)
        {
            targetWin.SetDataInit(this.composeTarget);
        }
    }

    // 请求打开  宝石转换结果 面板
    private void OpenWindowUIChangeResult(TypeObj_Gemstone gemstone)
    {
        this.changeTarget = gemstone;
        GTScene myScene = FTCharacterManager.GetManager().GetScene();
        ZalveFen.GTWindowManager.OpenWindow(myScene, "ui/scene_gemstone/ChangeResult", GTWindow.WindowLayer.GrandsonWindow,
            typeof(ChangeResultWindow), OpenChangeResultWindowCallback);
    }
    void OpenChangeResultWindowCallback(GTWindow win)
    {
        ChangeResultWindow targetWin = win.gameObject.GetComponent<ChangeResultWindow>();
        if (targetWin != null)
        {
            targetWin.SetDataInit(this.changeTarget);
        }
    }

    // 请求打开  镶嵌效果结果面板
    private void OpenWindowUIBesetResult(TypeObj_Gemstone gemstone)
    {
        this.besetTarget = gemstone;
        GTScene myScene = FTCharacterManager.GetManager().GetScene();
        ZalveFen.GTWindowManager.OpenWindow(myScene, "ui/scene_gemstone/BesetResult", GTWindow.WindowLayer.GrandsonWindow,
            typeof(BesetResultWindow), OpenBesetResultWindowCallback);
    }
    void OpenBesetResultWindowCallback(GTWindow win)
    {
        BesetResultWindow targetWin = win.gameObject.GetComponent<BesetResultWindow>();
        if (targetWin != null)
        {
            targetWin.SetDataInit(this.besetTarget);
        }
    }

  
#endregion

#region 道具详情界面
    // 打开 道具详情界面
    private void OpenGemdetailsAndUnload(GemListObj obj)
    {
        // Stored so UnloadGemstoneFromEquip knows which socketed gem the details dialog is
        // showing; the dialog shows one of holdGemTypeID with the uninstall button.
        curShowDetailsGemstone = obj;
        UtilityDialogFactory.ShowGoodsDialog((uint)obj.holdGemTypeID, 1, InitProperyDialogBtnForSale(), true);
    }

    // 初始化按钮
    public Dictionary<FunctionButton, EventHandler> InitProperyDialogBtnForSale()
    {
        // A new dictionary is built on each call, mapping only the uninstall button to
        // UnloadGemstoneFromEquip.
        Dictionary<FunctionButton, EventHandler> funDict = new Dictionary<FunctionButton, EventHandler>();
        funDict.Add(FunctionButton.uninstallBtn, UnloadGemstoneFromEquip);
        return funDict;
    }

    // 卸下所点击的已镶嵌在装备上的宝石
    private void UnloadGemstoneFromEquip(GameObject btn_obj)
    {
        // Closes the details dialog first, then sends the stored gem with BesetType 1, so
        // requestBesetEquip sends holdGemTypeID and the flag 1 reply refreshes the worn-equipment
        // bag.
        UtilityDialogFactory.CloseOpenDialog();
        if (curShowDetailsGemstone != null)
        {
            curShowDetailsGemstone.BesetType = 1;
            requestBesetEquip(curShowDetailsGemstone);
        }
    }
    #endregion

    #region 获得问路
    // 召唤NPC
    private void startGotoFindNPC()
    {
        // Both helpers only forward their event name to the view with a null payload.
        updateView("startGotoFindNPC", null);
    }

    // 切换到合成
    private void startChangeToCompose()
    {
        updateView("startChangeToCompose", null);
    }

    #endregion
}
