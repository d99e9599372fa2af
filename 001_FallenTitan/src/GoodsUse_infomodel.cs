/*
 * Client side of item use. Sends typed use requests to the logic server: plain items, silver, the
 * spirit pot, wish gifts, the rename card, gem compose, sealing, gift bags and gem bags. It then
 * turns each reply into prompts, view updates and bag refreshes. Start registers OnRecvMessage for
 * every command in COMMANDS and OnDestroy removes it; OnRecvMessage switches on the packet command
 * to one Process method per feature. View updates go through updateView as a string key plus a
 * payload, and bag refreshes go through updateviewbag. The goods field keeps the last plain use
 * result, which recievegoodsinfo writes and noticopenselectnum reads.
 */
using UnityEngine;
using System.Collections;
using System;
using FallenTitan;
using System.Collections.Generic;
using ZalveFen;
using static ZalveFen.GTResourceManager;

/*************************************************************/
//  类名 :GoodsUse_infomodel
//  功能 :物品使用
/*************************************************************/


public class GoodsUse_infomodel : BaseModel
{
    /// <summary>
    /// Result of the most recent plain item use; recievegoodsinfo replaces it with a fresh object
    /// on each GM_USE_ITEM_REQUEST_RETURN, so readers see only the latest reply.
    /// </summary>
    public GoodsInfo goods = null;
    /// <summary>
    /// 初始化
    /// </summary>
    public GoodsUse_infomodel() : base(Model_Type.Model_GoodsUse)
    {

    }
    //商店消息ID收
    private static int[] COMMANDS = new int[]{
       (int)GameMessage.GM_USE_ITEM_REQUEST_RETURN,//物品使用返回
       (int)GameMessage.GM_USE_TIMES_REQUEST_RETURN,//物品使用返回
       (int)GameMessage.GM_USE_WISHGIFT_RETURN,//许愿礼包使用返回
       (int)GameMessage.GM_USE_NAMECHANGECARD_RETURN,//使用更名卡返回
       (int)GameMessage.GM_USE_TANK_RETURN,//使用聚灵盆后返回
       (int)GameMessage.GM_GEM_COMPOSE_RETURN,//宝石合成使用返回
       (int)GameMessage.GM_FASHION_COMPOSE_RETURN,//服饰合成使用返回
       (int)GameMessage.GM_SEAL_COUNT_RETURN,//封印装备结果返回
       (int)GameMessage.GM_USE_SEAL_RETURN,//使用封印装备
       (int)GameMessage.GM_USE_FORGET_WATER_RETURN,//使用忘情水
       (int)GameMessage.GM_OPEN_GIFTBAG_RETURN,
       (int)GameMessage.GM_FASHION_COMPOSE_RETURN,
       (int)GameMessage.GM_OPEN_GEMBAG_RETURN,
       (int)GameMessage.GM_REAL_USE_SILVER_RETURN, //使用银子返回
        (int)GameMessage.GM_NOTIFY_CLIENT_USEITEM, //任务物品使用
    };

    /// <summary>
    /// Runs the base start first, then subscribes to server replies; if the logic client does not
    /// exist yet, no handler is registered and replies for this model are never processed.
    /// </summary>
    void Start()
    {
        base.Start();
        InitNetWorkCommand();
    }

    /// <summary>
    /// Dialog callback: only the OK button asks the skill model, looked up by type, to send a skill
    /// reset with argument 0; any other action or a missing model does nothing.
    /// </summary>
    void ClickResetSkillOk(GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            Skill_Model skillModel = (Skill_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.New_skill);
            if (skillModel != null)
            {
                skillModel.notifyfunction("SendSkillReset", 0);
            }
        }
    }

    void Update()
    {
    }

    /// <summary>
    ///卸载网络消息包
    /// </summary>
    void OnDestroy()
    {
        // Unregisters with the same COMMANDS array and handler used at registration so the client
        // stops calling into a destroyed model.
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (gameClient != null)
        {
            gameClient.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    /// <summary>
    /// 初始化网络消息包
    /// </summary>
    void InitNetWorkCommand()
    {
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (gameClient != null)
        {
            gameClient.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    /// <summary>
    /// Shared sender for plain use requests under GM_USE_ITEM_REQUEST; the reply comes back as
    /// GM_USE_ITEM_REQUEST_RETURN and is handled by ProcessUseitemInfo. Nothing is sent when there
    /// is no logic client.
    /// </summary>
    private void RequestUseItem( PBMessage.GM_UseRequest useRequest)
    {
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if(gameClient != null)
        {
            gameClient.SendProtoBuf<PBMessage.GM_UseRequest>((ushort)GameMessage.GM_USE_ITEM_REQUEST, useRequest);
        }
    }

    void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        // The raw command number is cast to GameMessage so each registered reply maps to exactly
        // one handler; a command with no case falls through and is dropped.
        GameMessage command = (GameMessage)packet.command;
        switch (command)
        {
            case GameMessage.GM_USE_ITEM_REQUEST_RETURN: ProcessUseitemInfo(packet); break;
            case GameMessage.GM_USE_TIMES_REQUEST_RETURN: ProcessWishBoxTimes(packet); break;
            case GameMessage.GM_USE_WISHGIFT_RETURN: ProcessWishGiftBoxInfo(packet); break;
            case GameMessage.GM_USE_NAMECHANGECARD_RETURN: ProcessUseRoleNameCard(packet); break;
            case GameMessage.GM_USE_TANK_RETURN: ProcessUsePocketpotInfo(packet); break;
            case GameMessage.GM_GEM_COMPOSE_RETURN: ProcessGemCompose(packet); break;
            case GameMessage.GM_SEAL_COUNT_RETURN: ProcessSealEquipNeedCount(packet); break;
            case GameMessage.GM_USE_SEAL_RETURN: ProcessSealEquipUse(packet); break;
            case GameMessage.GM_USE_FORGET_WATER_RETURN: processForgetWateruse(packet); break;
            case GameMessage.GM_OPEN_GIFTBAG_RETURN: ProcessGiftboxReturn(packet); break;
            case GameMessage.GM_FASHION_COMPOSE_RETURN: ProcessAdressCompose(packet); break;//服饰合成
            case GameMessage.GM_OPEN_GEMBAG_RETURN: ProcessGemPocketReturn(packet); break;
            case GameMessage.GM_REAL_USE_SILVER_RETURN: ProcessSlieverReturn(packet); break;
            case GameMessage.GM_NOTIFY_CLIENT_USEITEM: ProcessTaskGoodsUseRecieve(packet); break;
        }
    }
    /// <summary>
    /// Copies the reply's ids, grid, pack and both result fields into a new GoodsInfo held in the
    /// goods field.
    /// </summary>
    void recievegoodsinfo(PBMessage.GM_UseResult acr)
    {
        goods = new GoodsInfo();
        goods.Gmid = acr.m_GMID;
        goods.typeid = acr.typeId;
        goods.grid = acr.m_Grid;
        goods.packid = acr.m_PackID;
        goods.second_result = acr.second_result;
        goods.m_result = acr.m_Result;
    }
    //处理使用物品的返回
    void ProcessUseitemInfo(GTNetPacket packet)
    {
        PBMessage.GM_UseResult ackUsedResult = FTGameClient.DeserializeProtoBuf<PBMessage.GM_UseResult>(packet);
        recievegoodsinfo(ackUsedResult);
        // Listeners registered with ResultManager get first chance at the result; only when
        // notifyEvents returns false is the generic localized result prompt shown.
        bool rs = ResultManager.GetInstance().notifyEvents((ModuleResult)ackUsedResult.m_Result, goods);
        if (!rs)
        {
            ShowUsingResult(ackUsedResult.m_Result);
        }
        // A visual effect follows only a successful use: the item's type is looked up to read its
        // subkind, and HP or MP shortcut potions start the matching effect coroutine on the scene
        // manager.
        if (ackUsedResult.m_Result == (int)ModuleResult.E_SUCESS)
        {
            Local_Type_Object localTypeObject = Local_Type_Object.getInstance();
            Type_Object obj = localTypeObject.GetObj((uint)ackUsedResult.typeId);
            if (obj.m_subkind == Convert.ToInt32(StableGoodsId.Shortcut_HP))
            {
                FTSceneManager.GetManager().StartCoroutine(addHpOrMpEffect(0));
            }
            else if (obj.m_subkind == Convert.ToInt32(StableGoodsId.Shortcut_MP))
            {
                FTSceneManager.GetManager().StartCoroutine(addHpOrMpEffect(1));
            }
        }
    }
    //加血加蓝
    IEnumerator addHpOrMpEffect(int kind)  //0表示加血效果，1表示加蓝效果
    {
        // Kind 0 picks the HP effect prefab; any other value, not just 1, picks the MP one.
        string resPath = null;
        if (kind == 0)
        {
            resPath = "effect/SceneEff/addHp/addHp.prefab";
        }
        else
        {
            resPath = "effect/SceneEff/addMp/addMp.prefab";
        }
        GameObjectHolder holder = new GameObjectHolder();
        // Waits until the prefab is loaded into the holder, with the local player's object passed
        // as the third argument, before touching holder.obj.
        yield return FTSceneManager.GetManager().StartCoroutine(Helper.loadObject(resPath, holder, FallenTitan.FTPlayerLocal.Instance().obj));
        // Raises the effect to half the player's height, e.g. a height of 1.8 gives a local
        // position of (0, 0.9, 0).
        holder.obj.transform.localPosition = new Vector3(0, FallenTitan.FTPlayerLocal.Instance().height / 2, 0);
    }
    #region 使用白银
    void SendUseSliever(PBMessage.GM_RealUse objinfo)
    {
        // Builds a new message carrying only the type ID and count from the argument.
        PBMessage.GM_RealUse info = new PBMessage.GM_RealUse();
        info.typeID = objinfo.typeID;
        info.count = objinfo.count;
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (gameClient != null)
        {
            gameClient.SendProtoBuf<PBMessage.GM_RealUse>((ushort)GameMessage.GM_REAL_USE_SILVER_REQUEST, info);
        }
        else
        {
            Helper.Log("client is null");
        }
    }
    /// <summary>
    /// 处理使用白银返回
    /// </summary>
    /// <param name="packet"></param>
    void ProcessSlieverReturn(GTNetPacket packet)
    {
        // A null deserialization result is skipped silently; result 0 means success here, and any
        // other value goes to the generic result prompt.
        PBMessage.GM_MultiUseReturn info = FTGameClient.DeserializeProtoBuf<PBMessage.GM_MultiUseReturn>(packet);
        if (info != null)
        {
            if (info.m_result == 0)
            {
                Type_Object typeinfo = Local_Type_Object.getInstance().GetObj((uint)info.typeid);
                if (typeinfo != null)
                {
                    // Example: count 5 gives "5" followed by the localized count suffix.
                    string countText = info.count.ToString() + Localization.Localize("npc_shop_currentnum 0");
                    // The item name is placed between the type's s_color text and "[-]", after the
                    // count text.
                    string itemText = countText + typeinfo.s_color + typeinfo.m_name+"[-]";
                    string usedText = Localization.Localize("SlieverUse_success 0");
                    // String.Insert puts the item text at character index 2 of the localized
                    // template; a template shorter than two characters would throw
                    // ArgumentOutOfRangeException.
                    usedText = usedText.Insert(2, itemText);
                    string amountText = Localization.Localize("SlieverUse_success 1");
                    // The amount is inserted the same way at index 2 of the second template, and
                    // the two parts are joined with a comma.
                    amountText = amountText.Insert(2, info.amount.ToString());
                    string message = usedText + "," + amountText;
                    PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, message);
                }
                // The consumable bag is refreshed on any success, even when the type lookup fails
                // and no prompt is shown.
                updateviewbag(BagType.BT_Consumable);
            }
            else
            {
                ShowUsingResult(info.m_result);
            }
        }
    }

    #endregion
    #region 聚灵盆
    void SendUsePocketpotMsg(GoodsInfo ObjInfo)
    {
        // The double-use flag is read from the static ui_event_pocketpot.isdouble at send time, so
        // it reflects whatever the pot UI last set.
        PBMessage.GM_UseTankRequest info = new PBMessage.GM_UseTankRequest();
        info.m_RoleId = FTPlayerLocal.roleInfo.m_RoleID;
        info.m_GMID = ObjInfo.Gmid;
        info.m_Grid = ObjInfo.grid;
        info.m_PackId = ObjInfo.packid;
        info.m_useDouble = ui_event_pocketpot.isdouble;
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (gameClient != null)
        {
            gameClient.SendProtoBuf<PBMessage.GM_UseTankRequest>((ushort)GameMessage.GM_USE_TANK_REQUEST, info);
        }
        else
        {
            Helper.Log("client is null");
        }
    }
    void ProcessUsePocketpotInfo(GTNetPacket packet)
    {
        PBMessage.GM_UseResult ackUsedResult = FTGameClient.DeserializeProtoBuf<PBMessage.GM_UseResult>(packet);
        // On success the pot view receives second_result and the equipment bag is refreshed, not
        // the consumable one.
        if (ackUsedResult.m_Result == (int)ModuleResult.E_SUCESS)
        {
            updateView("ProcessPocketPotinfo", ackUsedResult.second_result);
            updateviewbag(BagType.BT_Equip);
        }
        else if (ackUsedResult.m_Result == 3)
        {
            // Result 3 shows a notice but still updates the pot view with second_result and
            // refreshes the consumable bag.
            string content = Localization.Localize("pockectpot_open_result 10019");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, content);
            updateView("ProcessPocketPotinfo", ackUsedResult.second_result);
            updateviewbag(BagType.BT_Consumable);
        }
        else if (ackUsedResult.m_Result == -1)
        {
            // Result -1 closes the pot UI after the prompt instead of updating it.
            string content = Localization.Localize("openpocketpotcountsismax");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, content);
            updateView("closePocketpoetUI", null);
        }
        else
        {
            // Every other result shows a generic failure prompt and closes the pot UI.
            string content = Localization.Localize("pockectpot_open_failed 0");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, content);
            updateView("closePocketpoetUI", null);
        }
    }
    void noticopenselectnum()
    {
        // Reads the goods field left by the last plain use reply: a second_result other than null
        // or a single space is shown as the role buff, otherwise the pot panel is opened.
        if (goods.second_result != null && goods.second_result != " ")
        {
            updateView("ProcessRoleBuff", goods.second_result);
        }
        else
        {
            updateView("OpenPotpanelUI", null);
        }
    }
    #endregion
    #region 许愿礼包
    void SendUseWishBoxMSG(GoodsInfo objinfo)
    {
        // Only the type ID is filled in; the wish gift reply is handled by ProcessWishGiftBoxInfo.
        PBMessage.GM_RealUse info = new PBMessage.GM_RealUse();
        info.typeID = objinfo.typeid;
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (gameClient != null)
        {
            gameClient.SendProtoBuf<PBMessage.GM_RealUse>((ushort)GameMessage.GM_USE_WISHGIFT_REQUEST, info);
        }
        else
        {
            Helper.Log("client is null");
        }
    }
    void SendUseWishBoxTimesMsg(GoodsInfo objinfo)
    {
        PBMessage.GM_UseRequest newTimes = new PBMessage.GM_UseRequest();
        newTimes.m_RoleID = FTPlayerLocal.roleInfo.m_RoleID;
        newTimes.m_GMID = objinfo.Gmid;
        newTimes.m_Grid = objinfo.grid;
        newTimes.m_PackID = objinfo.packid;
        // Partner ID is fixed at -1 for this request; the other fields come from the bag slot in
        // objinfo.
        newTimes.m_PartnerID = -1;
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (gameClient != null)
        {
            gameClient.SendProtoBuf<PBMessage.GM_UseRequest>((ushort)GameMessage.GM_USE_TIMES_REQUEST, newTimes);
        }
        else
        {
            Helper.Log("client is null");
        }
    }
    void ProcessWishBoxTimes(GTNetPacket packet)
    {
        PBMessage.GM_UseTimeReturn ackGiftBoxResult = FTGameClient.DeserializeProtoBuf<PBMessage.GM_UseTimeReturn>(packet);
        // A reply that fails to deserialize is logged and no view update is made.
        if (ackGiftBoxResult == null)
        {
            Helper.LogError("wish gift box info error.");
            return;
        }
        updateView("updateusetimes", ackGiftBoxResult);
    }
    void ProcessWishGiftBoxInfo(GTNetPacket packet)
    {
        PBMessage.GM_UseGiftBagResult ackGiftBoxResult = FTGameClient.DeserializeProtoBuf<PBMessage.GM_UseGiftBagResult>(packet);
        // On a non-success result the error prompt is shown and the window is asked to close
        // first.
        if (ackGiftBoxResult.m_result != (int)ModuleResult.E_SUCESS)
        {
            ShowUsingResult(ackGiftBoxResult.m_result);
            updateView("CloseWishGiftBoxWindow", null);
        }
        // This goods update and consumable bag refresh are sent for every result, failure
        // included.
        updateView("updatewishboxgoods", ackGiftBoxResult.objects);
        updateviewbag(BagType.BT_Consumable);
    }
    #endregion
    #region 更名卡
    void SendUseRoleNameCard(string newname)
    {
        // Only the new name is sent; the server's result arrives in ProcessUseRoleNameCard.
        PBMessage.GM_UseNameChangeCard info = new PBMessage.GM_UseNameChangeCard();
        info.newname = newname;
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (gameClient != null)
        {
            gameClient.SendProtoBuf<PBMessage.GM_UseNameChangeCard>((ushort)GameMessage.GM_USE_NAMECHANGECARD_REQUEST, info);
        }
        else
        {
            Helper.Log("client is null");
        }
    }
    void ProcessUseRoleNameCard(GTNetPacket packet)
    {
        PBMessage.GM_UseNameCardReturn info = FTGameClient.DeserializeProtoBuf<PBMessage.GM_UseNameCardReturn>(packet);
        if (info.result == (int)ModuleResult.E_SUCESS)
        {
            updateView("updatenewname", null);
            updateviewbag(BagType.BT_Consumable);
        }
        else
        {
            // The result number is appended to the key, e.g. result 2 looks up "change_name_error
            // 2", so each failure code needs its own localization entry.
            string message = Localization.Localize("change_name_error " + info.result);
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, message);
        }
    }
    #endregion
    #region  宝石合成
    void SendGemComposeMsg(GemComposeInfo composegoods)
    {
        // The two gem type IDs and the compose tool ID are sent as atype, btype and composertype.
        PBMessage.GM_GemCompose info = new PBMessage.GM_GemCompose();
        info.atype = composegoods.left_id;
        info.btype = composegoods.right_id;
        info.composertype = composegoods.toolsid;
        
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (gameClient != null)
        {
            gameClient.SendProtoBuf<PBMessage.GM_GemCompose>((ushort)GameMessage.GM_GEM_COMPOSE, info);
        }
        else
        {
            Helper.Log("client is null");
        }
    }

    void ProcessGemCompose(GTNetPacket packet)
    {
        PBMessage.GM_GemComposeReturn info = FTGameClient.DeserializeProtoBuf<PBMessage.GM_GemComposeReturn>(packet);
        if (info.result == (int)ModuleResult.E_SUCESS)
        {
            // On success the new gem is handed to the view and the consumable bag is refreshed;
            // any failure shows one fixed message.
            updateView("Showfuseinfo", info.newgem);
            updateviewbag(BagType.BT_Consumable);
        }
        else
        {
            string content = Localization.Localize("gem_compose_failed");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, content);
        }
    }
    #endregion
    #region 服饰合成
    void SendAdressComposeMsg(adresscomposeinfo info)
    {

    }
    void ProcessAdressCompose(GTNetPacket packet)
    {

    }
    #endregion
    #region 封印装备
    void SendSealEquipNeedCountMsg(sealEquipinfo info)
    {
        // The count query and the actual seal use send the same GM_SealOper fields and differ only
        // in command number.
        PBMessage.GM_SealOper reqSealEquipInfo = new PBMessage.GM_SealOper();
        reqSealEquipInfo.gmid = info.gmid;
        reqSealEquipInfo.sealTypeId = info.sealtypeid;
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (gameClient != null)
        {
            gameClient.SendProtoBuf<PBMessage.GM_SealOper>((ushort)GameMessage.GM_SEAL_COUNT_REQUEST, reqSealEquipInfo);
        }
        else
        {
            Helper.Log("client is null");
        }
    }
    void SendSealEquipUseMsg(sealEquipinfo info)
    {
        PBMessage.GM_SealOper sealEquipUse = new PBMessage.GM_SealOper();
        sealEquipUse.gmid = info.gmid;
        sealEquipUse.sealTypeId = info.sealtypeid;
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (gameClient != null)
        {
            gameClient.SendProtoBuf<PBMessage.GM_SealOper>((ushort)GameMessage.GM_USE_SEAL_REQUEST, sealEquipUse);
        }
        else
        {
            Helper.Log("client is null");
        }
    }
    void ProcessSealEquipNeedCount(GTNetPacket packet)
    {
        PBMessage.GM_Result ackSealEquipResult = FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
        // Any result other than -1 is treated as usable and the whole reply object is passed to
        // the tips view.
        if (ackSealEquipResult.m_Result != -1)
        {
            updateView("updateSealInfoTips", ackSealEquipResult);
        }
        else
        {
            string message = Localization.Localize("can not sealequip");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, message);
        }
    }
    void ProcessSealEquipUse(GTNetPacket packet)
    {
        PBMessage.GM_Result ackSealEquipResult = FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
        // Result 0 refreshes the view; -1 and -3 each show their own prompt, and any other value
        // gives no feedback.
        if (ackSealEquipResult.m_Result == 0)
        {
            updateView("updataSon", null);
        }
        else if (ackSealEquipResult.m_Result == -1)
        {
            string message = Localization.Localize("seal_equip_morethan_count");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, message);
        }
        else if (ackSealEquipResult.m_Result == -3)
        {
            string message = Localization.Localize("seal_count_not_enough");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, message);
        }
        
        
    }


    #endregion

    #region 忘情水
    void processForgetWateruse(GTNetPacket packet)
    {
        PBMessage.GM_Result ackSealEquipResult = FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
        // ModuleResult success and result 1 each have their own prompt; every other value shows
        // the generic use-failed text.
        if (ackSealEquipResult.m_Result == (int)ModuleResult.E_SUCESS)
        {
            string content = Localization.Localize("forgetwater_use_success");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, content);
        }
        else if (ackSealEquipResult.m_Result == 1)
        {
            string content = Localization.Localize("forgetwater_use_failed");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, content);
        }
        else
        {
            string content = Localization.Localize("use_item_failed");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, content);
        }
    }
    #endregion

    #region 礼包处理

    void SendGiftboxUseRequest(GoodsInfo info)
    {
        PBMessage.GM_UseRequest useGiftPox = new PBMessage.GM_UseRequest();
        // The request's GMID and grid are chosen in order. If an object with this GMID is already
        // in a bag, the values in info are used. Otherwise the first match by type ID in the
        // consumable bag supplies them. If there is no match, info's values are used.
        BagObject bagObj = PlayerBagManager.getInstance().GetObjectByGmid(info.Gmid);
        if (bagObj == null)
        {
            // If the consumable bag itself is missing, GMID and grid are left at the message's
            // defaults.
            Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
            if (bag != null)
            {
                bagObj = bag.getObjectByTypeID((uint)info.typeid);
                if (bagObj != null)
                {
                    useGiftPox.m_GMID = bagObj.GMID;
                    useGiftPox.m_Grid = bagObj.GetGrid();
                }
                else
                {
                    useGiftPox.m_GMID = info.Gmid;
                    useGiftPox.m_Grid = info.grid;
                }
            }

        }
        else
        {
            useGiftPox.m_GMID = info.Gmid;
            useGiftPox.m_Grid = info.grid;
        }
        // Flag 1 and partner ID 1 are fixed for gift bag requests; pack ID and role ID come from
        // info and the local player.
        useGiftPox.flag = 1;
        useGiftPox.m_PackID = info.packid;
        useGiftPox.m_PartnerID = 1;
        useGiftPox.m_RoleID = FTPlayerLocal.roleInfo.m_RoleID;
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (gameClient != null)
        {
            gameClient.SendProtoBuf<PBMessage.GM_UseRequest>((ushort)GameMessage.GM_OPEN_GIFTBAG_REQUEST, useGiftPox);
        }
        else
        {
            Helper.Log("client is null");
        }
    }
    void ProcessGiftboxReturn(GTNetPacket packet)
    {
        PBMessage.GM_UseGiftBagResult ackGiftBoxResult = FTGameClient.DeserializeProtoBuf<PBMessage.GM_UseGiftBagResult>(packet);
        // A failed open shows the result prompt and asks the gift window to close; no bag is
        // refreshed.
        if (ackGiftBoxResult.m_result != (int)ModuleResult.E_SUCESS)
        {
            ShowUsingResult(ackGiftBoxResult.m_result);
            updateView("CloseWishGiftBoxWindow", null);
        }
        else
        {
            // A success with no object list stops here, so neither the reward view nor any bag is
            // updated.
            if (ackGiftBoxResult.objects == null)
                return;
            // If the gift box window exists the rewards are shown in it; otherwise a separate
            // goods-receive UI is opened with the same list.
            GTWindow window = giftboxmanager.GetInstance().Getwindow;
            if (window != null)
            {
                updateView("updategiftboxgoods", ackGiftBoxResult.objects);
            }
            else
            {
                GoodsRecieveManager.GetManager().OpenGoodsRecieveUI(ackGiftBoxResult.objects);
            }
            // Only the first rewarded object's type decides which bag is refreshed, and an empty
            // list or an unknown type refreshes none.
            if (ackGiftBoxResult.objects.Count > 0)
            {
                Type_Object typeobj = Local_Type_Object.getInstance().GetObj((uint)ackGiftBoxResult.objects[0].objectid);
                if (typeobj != null)
                {
                    // Subkinds 49 to 55 refresh the clothes bag and 0 to 46 the equipment bag.
                    // Anything else, such as 47, 48, 56 or a negative value, refreshes the
                    // consumables bag. For example, subkind 50 refreshes clothes.
                    if (typeobj.m_subkind >= 49 && typeobj.m_subkind <= 55)
                    {
                        updateviewbag(BagType.BT_Clothes);
                    }
                    else if (typeobj.m_subkind >= 0 && typeobj.m_subkind <= 46)
                    {
                        updateviewbag(BagType.BT_Equip);
                    }
                    else
                    {
                        updateviewbag(BagType.BT_Consumable);
                    }
                }
            }
        }
    }
    #endregion

    #region 宝石背包处理
    void SendGemPocketUseRequest(GoodsInfo info)
    {
        // Only the type ID is sent; the reply uses the same gift-bag result message as a gift bag
        // open.
        PBMessage.GM_RealUse useGemPox = new PBMessage.GM_RealUse();
        useGemPox.typeID = info.typeid;
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (gameClient != null)
        {
            gameClient.SendProtoBuf<PBMessage.GM_RealUse>((ushort)GameMessage.GM_OPEN_GEMBAG_REQUEST, useGemPox);
        }
        else
        {
            Helper.Log("client is null");
        }
    }

    void ProcessGemPocketReturn(GTNetPacket packet)
    {
        // Success shows the rewards in the gift box view and refreshes consumables; failure
        // mirrors the gift-bag failure path.
        PBMessage.GM_UseGiftBagResult ackGiftBoxResult = FTGameClient.DeserializeProtoBuf<PBMessage.GM_UseGiftBagResult>(packet);
        if (ackGiftBoxResult.m_result == (int)ModuleResult.E_SUCESS)
        {
            updateView("updategiftboxgoods", ackGiftBoxResult.objects);
            updateviewbag(BagType.BT_Consumable);
        }
        else
        {
            ShowUsingResult(ackGiftBoxResult.m_result);
            updateView("CloseWishGiftBoxWindow", null);
        }
    }

    #endregion

    #region 任务物品使用
    void ProcessTaskGoodsUseRecieve(GTNetPacket packet)
    {
        //收到服务器任务物品使用通知：
        PBMessage.GM_NotifyClinetUseItem goods = FTGameClient.DeserializeProtoBuf<PBMessage.GM_NotifyClinetUseItem>(packet);
        if (goods != null)
        {
            // The notification's typeid is stored in gmid and used as a type ID lookup, not as a
            // GMID.
            uint gmid = (uint)goods.typeid;
            //处理方式1： 物品自动使用： 

            Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
            if (bag != null)
            {
                // Finds a consumable of that type; if the bag or the object is missing, nothing is
                // sent and no feedback is shown.
                BagObject bagObj = bag.getObjectByTypeID(gmid);
                if (bagObj != null)
                {
                    PBMessage.GM_UseRequest useRequest = new PBMessage.GM_UseRequest();
                    useRequest.m_GMID = bagObj.GMID;
                    useRequest.m_Grid = bagObj.GetGrid();
                    // The pack ID is the bag type the object currently sits in, and partner ID is
                    // 0.
                    useRequest.m_PackID = (int)bagObj.CurBagType;
                    useRequest.m_PartnerID = 0;
                    // This sends a plain use request, so the server's answer returns through
                    // ProcessUseitemInfo like a manual use.
                    RequestUseItem(useRequest);
                }
            }
        }
    }
    #endregion

    //刷新包裹数据
    void updateviewbag(BagType bagtype)
    {
        // The bag fetched by type is passed to the view under "UpDateBag_Info" as is, even when
        // the lookup returns null.
        Bag bagInfo = PlayerBagManager.getInstance().getBagByType(bagtype);
        updateView("UpDateBag_Info", bagInfo);
    }
    //显示使用结果
    private void ShowUsingResult(int result )
    {
        // The result name becomes the localization key, e.g. E_SUCESS becomes
        // "ModuleResult.E_SUCESS". A value not in the enum turns into its digits.
        string res_str = ((ModuleResult)result).ToString();
        // The prompt is always raised at Vector3.zero, like the other prompts in this model.
        string content = Localization.Localize("ModuleResult." + res_str);
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, content);
    }
}
