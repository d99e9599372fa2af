/*
 * Caches extra data per equip gmid for the local role (addition slots, gems, sagecraft, deseal
 * time, appended attributes and buffs) and runs the durability warning and repair exchanges with
 * the game server. At Start it gets the warning manager and registers OnRecvMessage with the Logic
 * client for every reply code in COMMANDS, and logout unregisters the same set. Most Send and
 * Request methods build a GM_RoleIdRequest for the local role and send it. OnRecvMessage routes
 * each reply to a Process method, which deserializes the packet, keeps repair totals in fields or
 * warning entries in Equip_Warn_Durablity, and reports to the view through updateView with a
 * string key. The public Find methods read extrasDic through FindEquipByGmid, and the Update
 * methods change one block of a cached entry or create a new entry through AddEquip.
 */
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;
using FallenTitan;

/// <summary>
/// extrasDic is created only inside AddEquip, so every reader below goes through FindEquipByGmid,
/// which treats a null dictionary the same as a missing gmid.
/// </summary>
public class EquipExtras_Model : BaseModel
{
  
    /// <summary>
    /// Holds entries for the local role only, because AddEquip rejects data whose ownerid differs.
    /// The cached objects are the same instances that AddEquip and FixGemstoneInfo change.
    /// </summary>
    private Dictionary<long, PBMessage.GM_ExDressableData> extrasDic;
    /// <summary>
    /// Assigned in Start. The warning handlers fill it, and the repair handlers remove gmids from
    /// it.
    /// </summary>
    private Equip_Warn_Durablity m_warningmanager;
  
    //for repairing
    
    private List<uint> equiplist;  //all equip'sID need repair
    /// <summary>
    /// Copied from repairSpend in ProcessRequestAllEquipedDurable and shown on the panel by
    /// RepaireCallback.
    /// </summary>
    private int m_costmoney;      //repair monet
    /// <summary>
    /// Rebuilt from the local item table by ComputeAllEquipMaxDurable each time RepaireCallback
    /// runs. It does not come from a server reply.
    /// </summary>
    private int total_max_durablity;//total max durablity,for computing
    /// <summary>
    /// Set from m_Result of GM_ALL_EQUIP_DURABILITY_RETURN. RepaireCallback shows whatever value
    /// the last such reply left here.
    /// </summary>
    private int total_cur_durablity;//total cur durablity,for computing

    /// <summary>
    /// Last GM_REPAIR_ALL_RETURN payload. RepaireCallBack reads its ids, current, max and spend
    /// after the window opens, and does nothing while this is still null.
    /// </summary>
    private PBMessage.GM_TotalDur m_totaldur;  //for repair all clothes which be ompiped with warings
    
    /// <summary>
    /// Last GM_REPAIR_SINGLE_RETURN payload. updatesinglelistinfo reads it.
    /// </summary>
    private PBMessage.GM_SingleReturn SingleInfo;
    

    /// <summary>
    /// The base constructor receives Model_EquipExtras, and Start assigns the same value to ModelID
    /// again.
    /// </summary>
    public EquipExtras_Model()
        : base(Model_Type.Model_EquipExtras)
    {
       
    }

	#region Model virtual methods 
    /// <summary>
    /// InitNetWorkCommand and OnDestroy both use this one array, so registering and unregistering
    /// stay symmetric. A code added here also needs a case in OnRecvMessage, because the switch has
    /// no default and ignores unknown codes.
    /// </summary>
    private static int[] COMMANDS = 
    {
		//query exDress information
		(int)GameMessage.GM_QUERY_DRESSABLE_DATA_RETURN,

        //for repair
		//query all equip's current and max durablity
        (int)GameMessage.GM_ALL_EQUIP_DURABILITY_RETURN,   
		//query single equip's current and max durablity
        (int)GameMessage.GM_SINGLE_DURABILITY_RETURN,   
        //Notify for all eqiup'spend repair moiney 
        (int)GameMessage.GM_ROLE_ENTRUE_REPAIR_ALL_RETURN,     
        //request for all equip need repair
        (int)GameMessage.GM_ROLE_REPAIR_ALL_EQUIP_RETURN,     
        //durablity waring
        (int)GameMessage.GM_NOTIFY_DURABILITY_WARING,      
        //all equip need to waring
        (int)GameMessage.GM_BELOW_WARING_VALUE_RETURN,       
        //repair for some equipinfo
        (int)GameMessage.GM_REPAIR_ALL_RETURN,     
        //notify for  repair resault
        (int)GameMessage.GM_ENSURE_REPAIR_ALL_RETURN,
        //repair for singleequip info
        (int)GameMessage.GM_REPAIR_SINGLE_RETURN,
        //notify for single repair resault
        (int)GameMessage.GM_ENSURE_REPAIR_SINGLE_RETURN,

    };
    /// <summary>
    /// m_warningmanager is assigned before the handlers are registered, so a warning packet that
    /// arrives after registration finds it set.
    /// </summary>
    private void Start()
    {
        base.Start();

        ModelID = Model_Type.Model_EquipExtras;

        m_warningmanager = Equip_Warn_Durablity.getinstance();

        // when all ready reegist net commond
        InitNetWorkCommand();
    }

    /// <summary>
    /// The reply goes to ProcessAllEquipWaring, which seeds the warning manager with InitData and
    /// shows guidance.
    /// </summary>
    public override void OnPlayerLogin()
    {
        SendAllEquipLowWarning();
    }
    /// <summary>
    /// Removes the handlers that InitNetWorkCommand registered.
    /// </summary>
    public override void OnPlayerLogout()
    {
        OnDestroy();
    }

    private void InitNetWorkCommand()
    {
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        // Without a Logic client nothing is registered, and this method does not retry.
        if (gameClient == null)
        {
            return;
        }

        gameClient.RegisterMessageHandler(COMMANDS, OnRecvMessage);
    }

    /// <summary>
    /// Passes the same COMMANDS array and OnRecvMessage delegate that were registered, so the
    /// registration is removed.
    /// </summary>
    private void OnDestroy()
    {
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (gameClient == null)
        {
            return;
        }

        gameClient.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
    }
    #endregion
	
	#region NET send/recv
	//send a request to get extras info
    private void RequestEquipExtras(object[] obj)
    {
        // obj must be {int ownerid, long gmid, int type}. If it has fewer than three items or
        // other runtime types, nothing is sent. For example, a boxed int gmid such as 10001
        // instead of 10001L fails the `is long` test, and the request is dropped without a
        // message.
        if (obj == null || obj.Length < 3)
        {
            return;
        }
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (gameClient == null)
        {
            return;
        }

        if((obj[0] is int) && (obj[1] is long) && (obj[2] is int))
        {
            PBMessage.GM_QueryExDressable request = new PBMessage.GM_QueryExDressable();
            request.ownerid = (int)obj[0];
            request.gmid = (long)obj[1];
            request.type = (int)obj[2];
            
            // The reply, GM_QUERY_DRESSABLE_DATA_RETURN, is handled by ProcessExtrasInfo.
            gameClient.SendProtoBuf<PBMessage.GM_QueryExDressable>((int)GameMessage.GM_QUERY_DRESSABLE_DATA, request);
        }
    }

    private void RequestAllEquipScore(int roleId)
    {
       
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (gameClient == null)
        {
            return;
        }

        PBMessage.GM_EquipGradeRequest request = new PBMessage.GM_EquipGradeRequest();
        request.roleid = roleId;
        
        gameClient.SendProtoBuf<PBMessage.GM_EquipGradeRequest>((int)GameMessage.GM_EQUIP_GRADE_REQUEST, request);
    }

    #region new repair
	//try to send a msg to get single equip's durability
    private void SendEquipSingleDurable( ForExtraDetails extradetails)
    {
        // Takes both the role id and the user gmid from extradetails instead of the local role.
        // The answer comes back as GM_SINGLE_DURABILITY_RETURN and is passed to the view by
        // ProcessSingleEquipDurable.
        PBMessage.GM_RoleIdRequest request = new PBMessage.GM_RoleIdRequest();
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        request.roleId = extradetails.roleid;
        request.userGmid = extradetails.gmid;
        gameClient.SendProtoBuf<PBMessage.GM_RoleIdRequest>((int)GameMessage.GM_SINGLE_DURABILITY_REQUEST, request);

    }
	//try to get eqiuped durability
    private void SendAllEquipDurableMsg()
    {
        // The reply, GM_ALL_EQUIP_DURABILITY_RETURN, sets total_cur_durablity in
        // ProcessAllEquipDuraable.
        PBMessage.GM_RoleIdRequest request = new PBMessage.GM_RoleIdRequest();
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        request.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        gameClient.SendProtoBuf<PBMessage.GM_RoleIdRequest>((int)GameMessage.GM_ALL_EQUIP_DURABILITY_REQUEST, request);
    }

    /// <summary>
    /// Starts the repair of worn equips. The reply goes to ProcessRequestAllEquipedDurable, which
    /// decides from repairSpend whether to open the repair panel.
    /// </summary>
    private void SendRequestRepaire()
    {
        PBMessage.GM_RoleIdRequest request = new PBMessage.GM_RoleIdRequest();
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        request.roleId = FTPlayerLocal.roleInfo.m_RoleID;

        gameClient.SendProtoBuf<PBMessage.GM_RoleIdRequest>((int)GameMessage.GM_ROLE_REPAIR_ALL_EQUIP_REQUEST, request);
    }
    //after getting sepnd money,need know for repair
    private void SendRepairAlllOutfit()
    {
        // Confirms the repair of worn equips. The reply, GM_ROLE_ENTRUE_REPAIR_ALL_RETURN, goes to
        // SureRepaireAllEquiped, which clears warnings for every dress-bag item.
        PBMessage.GM_RoleIdRequest request = new PBMessage.GM_RoleIdRequest();
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        request.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        gameClient.SendProtoBuf<PBMessage.GM_RoleIdRequest>((int)GameMessage.GM_ROLE_ENTRUE_REPAIR_ALL_REQUEST, request);

    }
    /// <summary>
    /// Sent on login. The reply goes to ProcessAllEquipWaring.
    /// </summary>
    private void SendAllEquipLowWarning()
    {
        PBMessage.GM_RoleIdRequest request = new PBMessage.GM_RoleIdRequest();
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        request.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        gameClient.SendProtoBuf<PBMessage.GM_RoleIdRequest>((int)GameMessage.GM_BELOW_WARING_VALUE_REQUEST, request);
    }

    /// <summary>
    /// Starts the repair of all equips. The reply, GM_REPAIR_ALL_RETURN, is stored by
    /// ProcessRepairInfoRecv, which opens the fix window when the equip id list is not empty.
    /// </summary>
    private void RequestRepairAllEquipInfo()
    {
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        PBMessage.GM_RoleIdRequest request = new PBMessage.GM_RoleIdRequest();
        request.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        if (gameClient != null)
        {
            gameClient.SendProtoBuf<PBMessage.GM_RoleIdRequest>((int)GameMessage.GM_REPAIR_ALL_REQUEST, request);
        }
    }

    /// <summary>
    /// Confirms the repair of all equips. The reply goes to ProcessRepairResultRecv, which only
    /// reports the result to the view.
    /// </summary>
    private void RequestRepairAllObject()
    {
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        PBMessage.GM_RoleIdRequest request = new PBMessage.GM_RoleIdRequest();
        request.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        if (gameClient != null)
        {
            gameClient.SendProtoBuf<PBMessage.GM_RoleIdRequest>((int)GameMessage.GM_ENSURE_REPAIR_ALL_REQUEST, request);
        }
    }

    //single repair
    private void RequestRepairSingleEquip()
    {
        // The reply, GM_REPAIR_SINGLE_RETURN, is kept in SingleInfo by ProcessRepairSingleRecv.
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        PBMessage.GM_RoleIdRequest request = new PBMessage.GM_RoleIdRequest();
        request.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        if (gameClient != null)
        {
            gameClient.SendProtoBuf<PBMessage.GM_RoleIdRequest>((int)GameMessage.GM_REPAIR_SINGLE_REQUEST, request);
        }
    }
    /// <summary>
    /// Sends the caller's GM_SingleList unchanged, and a null list sends nothing. The reply goes to
    /// ProcessEnsureRepairSingleRecv.
    /// </summary>
    private void RequestRepairEnsureSingleEquip(PBMessage.GM_SingleList singlelist)
    {
        if (singlelist == null)
        {
            return;
        }
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (gameClient != null)
        {
            gameClient.SendProtoBuf<PBMessage.GM_SingleList>((int)GameMessage.GM_ENSURE_REPAIR_SINGLE_REQUEST, singlelist);
        }
    }
    #endregion
    //message processing
    private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        // The raw command is cast to GameMessage. Codes without a case below fall through the
        // switch and are ignored.
        GameMessage cmd = (GameMessage)packet.command;
        Helper.Log(cmd+"msg");
        switch (cmd)
        {
            case GameMessage.GM_QUERY_DRESSABLE_DATA_RETURN:
                ProcessExtrasInfo(packet);
                break;

            //for repair the all equiped durable
            case GameMessage.GM_ALL_EQUIP_DURABILITY_RETURN:
                ProcessAllEquipDuraable(packet);
                break;
            case GameMessage.GM_SINGLE_DURABILITY_RETURN:
                ProcessSingleEquipDurable(packet);
                break;

            case GameMessage.GM_ROLE_ENTRUE_REPAIR_ALL_RETURN:
                SureRepaireAllEquiped(packet);
                break;
            case GameMessage.GM_ROLE_REPAIR_ALL_EQUIP_RETURN:
                ProcessRequestAllEquipedDurable(packet);
                break;
            case GameMessage.GM_NOTIFY_DURABILITY_WARING:
                ProcessDurableWaring(packet);
                break;

            case GameMessage.GM_BELOW_WARING_VALUE_RETURN:
                ProcessAllEquipWaring(packet);
                break;

            case GameMessage.GM_REPAIR_ALL_RETURN:
                ProcessRepairInfoRecv(packet);
                break;
            case GameMessage.GM_ENSURE_REPAIR_ALL_RETURN:
                ProcessRepairResultRecv(packet);
                break;

            case GameMessage.GM_REPAIR_SINGLE_RETURN:
                ProcessRepairSingleRecv(packet);
                break;

            case GameMessage.GM_ENSURE_REPAIR_SINGLE_RETURN:
                ProcessEnsureRepairSingleRecv(packet);
                break;
        }
    }
	#endregion
    
	#region new repair ways 
    /// <summary>
    /// m_totaldur is stored before OpenFixUI because the window callback reads it. An empty
    /// equipIds list shows a prompt instead of the window. A null payload leaves the previous
    /// m_totaldur in place.
    /// </summary>
    private void ProcessRepairInfoRecv(GTNetPacket packet)
    {
        PBMessage.GM_TotalDur totaldur = FTGameClient.DeserializeProtoBuf<PBMessage.GM_TotalDur>(packet);
        if (totaldur != null)
        {
            m_totaldur = totaldur;
            if (totaldur.equipIds.Count!=0)
            {
                OpenFixUI();
            }
            else
            {
                string str = Localization.Localize("npc_shop_fix 3");
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,str);
            }
            
        }
        
    }

    /// <summary>
    /// Only the server's result code goes to the view under RepairSuccess. No warning data is
    /// cleared here, unlike in SureRepaireAllEquiped.
    /// </summary>
    private void ProcessRepairResultRecv(GTNetPacket packet)
    {
        PBMessage.GM_Result result = FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
        if (result != null)
        {
            updateView("RepairSuccess", result.m_Result);
        }
    }

    private void ProcessRepairSingleRecv(GTNetPacket packet)
    {
    
        // Keeps the payload so updatesinglelistinfo can later send its durabilitys list to the
        // view.
        PBMessage.GM_SingleReturn singleresult = FTGameClient.DeserializeProtoBuf<PBMessage.GM_SingleReturn>(packet);
        SingleInfo = singleresult;
        updateView("OpenFixEquipUI", singleresult.isEmpty);

    }

    private void ProcessEnsureRepairSingleRecv(GTNetPacket packet)
    {
        
        // After reporting the result, clears warnings only for returned gmids that still resolve
        // to a bag object. For example, equipdGmids {a, b} with only a in the bag calls DeleteData
        // with {a}.
        PBMessage.GM_tSingleResult result = FTGameClient.DeserializeProtoBuf<PBMessage.GM_tSingleResult>(packet);
        if (result!=null)
        {
            updateView("RepairSuccess",result.result);
            List<long> gmidlist = new List<long>();
            
            for(int i = 0;i<result.equipdGmids.Count;i++)
            {
                BagObject obj = PlayerBagManager.getInstance().GetObjectByGmid(result.equipdGmids[i]);
                if (obj == null)
                    continue;
                gmidlist.Add(obj.GMID);
                
            }
            m_warningmanager.DeleteData(gmidlist);
        }
    }


    private void updatesinglelistinfo()
    {
        // Reads SingleInfo, so a GM_REPAIR_SINGLE_RETURN must have been processed before this is
        // called.
        updateView("UpdateFixEquipData", SingleInfo.durabilitys);
    }
    private void OpenFixUI()
    {
        // RepaireCallBack fills the window once it has opened, using m_totaldur.
        GTScene currentScene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(currentScene, "ui/scene_role_info/Durable", GTWindow.WindowLayer.Dialog, typeof(foropengoodswindow), RepaireCallBack);
   }


    private void RepaireCallBack(GTWindow win)
    {
        // Converts each equipId in m_totaldur to uint and shows the totals in AllEquipRepaire mode
        // on the Ui_Event_Durable singleton, not on a component of the opened window.
        PBMessage.GM_TotalDur info = m_totaldur;
        if (info == null)
            return;
        List <uint>itemidlist = new List<uint>();
        for(int i =0;i<info.equipIds.Count;i++)
        {
            uint itemid = (uint)info.equipIds[i].equipId;
            
            itemidlist.Add(itemid);
        }
        
        Ui_Event_Durable.getinstance().ShowDurableValue(itemidlist, info.current, info.max, info.spend, RepaireType.AllEquipRepaire);
    }

    //  received the  extras infomation
    // parse data to editor model data
    private void ProcessExtrasInfo(GTNetPacket packet)
    {
        // Only a zero result is handled. The data is cached only when ownerid is the local role,
        // but the view is told for any owner, so viewing another role's equip leaves extrasDic
        // unchanged.
        PBMessage.GM_ExDressableData extraInfo = FTGameClient.DeserializeProtoBuf<PBMessage.GM_ExDressableData>(packet);
        
        if (extraInfo.result == 0)
        {
            if (extraInfo.ownerid == FTPlayerLocal.roleInfo.m_RoleID)
            {
                AddEquip(extraInfo);
            }
            updateView("GetEquipExtras", extraInfo);
        }
    }

    private void ProcessAllEquipScore(GTNetPacket packet)
    {
        PBMessage.GM_EquipGradeReturn upgrade = FTGameClient.DeserializeProtoBuf<PBMessage.GM_EquipGradeReturn>(packet);
        
        // A non-zero result, a null list or an empty list does nothing. Null items inside the list
        // are skipped.
        if (upgrade.result == 0 && upgrade.items != null && upgrade.items.Count > 0)
        {
            foreach (PBMessage.GM_EquipGradeItem item in upgrade.items)
            {
                if (item == null)
                {
                    continue;
                }
                UpdateScore(item.gmid, item.grade);
            }
        }
    }

    private void ProcessOneEquipScore(GTNetPacket packet)
    {
        PBMessage.GM_EquipGradeItem info = FTGameClient.DeserializeProtoBuf<PBMessage.GM_EquipGradeItem>(packet);
        if (info != null)
        {
            UpdateScore(info.gmid, info.grade);
        }
    } 
    //Only to update view,no storage neeed
    private void ProcessAllEquipDuraable(GTNetPacket packet)
    {
        // Sends the whole result to the view, then keeps m_Result as the current durability total
        // that RepaireCallback shows.
        PBMessage.GM_Result result = FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
        if (result == null)
            return;
        updateView("ReceiveEquipDurable", result);
        total_cur_durablity = result.m_Result;
        
    }
    private void ProcessSingleEquipDurable(GTNetPacket packet)
    {
        PBMessage.GM_Result result = FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
        if (result == null)
            return;
        // Forwards the reply to the view without storing anything.
        updateView("ReceiveDurableForSingle", result);
    }

    private void ProcessRequestAllEquipedDurable(GTNetPacket packet)
    {
        // Requests the current durability totals before deciding. A zero repairSpend shows the
        // no-repair prompt and leaves equiplist and m_costmoney as they were. Otherwise the ids
        // and cost are copied into fields before the window opens, because RepaireCallback reads
        // them.
        PBMessage.GM_EquipList equipedInfo = FTGameClient.DeserializeProtoBuf<PBMessage.GM_EquipList>(packet);
        if (equipedInfo == null)
            return;
        //send msg to get max durablity and current durablity
        SendAllEquipDurableMsg();
        if (equipedInfo.repairSpend == 0)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no repaire 3"));
        }
        else
        {
            equiplist = new List<uint>();
            for (int i = 0; i < equipedInfo.equipId.Count; i++)
            {
                equiplist.Add((uint)equipedInfo.equipId[i]);
            }
            m_costmoney = equipedInfo.repairSpend;
            //info repair Panel
            GTScene currentScene = GTSceneManager.GetManager().GetCurrentScene();
            GTWindowManager.OpenWindow(currentScene, "ui/scene_role_info/Durable", GTWindow.WindowLayer.Dialog, typeof(foropengoodswindow), RepaireCallback);
        }
    }

   
    private void RepaireCallback(GTWindow wind)
    {
        // total_max_durablity is recomputed before the panel reads it. If the window has no
        // Ui_Event_Durable component, nothing is shown, although the total is still updated.
        Ui_Event_Durable getfixPanel = wind.GetComponent<Ui_Event_Durable>();
        ComputeAllEquipMaxDurable();
        if (getfixPanel != null)
        {
            getfixPanel.ShowDurableValue(equiplist,total_cur_durablity, total_max_durablity, m_costmoney, RepaireType.EquipedRepaire);
        }
    }
    private void ComputeAllEquipMaxDurable()
    {
        // Sums the maxdurability column of type_equip for each object in the dress bag, keyed by
        // ObjetType. Objects with no table row, or whose read fails, add nothing. For example, two
        // worn items with 100 and 80 give 180, and a missing bag leaves 0.
        total_max_durablity = 0;
        localItem item;
        Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Dress);
        if (bag != null)
        {
            for (int i = 0; i < bag.GridCount; i++)
            {
                BagObject obj = bag.getGridByIndex(i);
                if (obj == null)
                    continue;
                LocalConifg.getInstance().getLocalItem("type_equip", obj.ObjetType, out item);
                if (item != null)
                {
                    if (item.read())
                    {
                        total_max_durablity += item.getByColumnName("maxdurability", 0);
                    }
                    // Closed whether or not read succeeded.
                    item.close();
                }
            }
        }
    }

    private void SureRepaireAllEquiped(GTNetPacket packet)
    {
        // Every object in the dress bag is treated as repaired: its gmid is removed from the
        // warning manager, and guidance is refreshed with the places still warned. A missing dress
        // bag logs an error after the view has already received RepairSuccess.
        PBMessage.GM_Result result = FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
        if (result == null)
            return;
        updateView("RepairSuccess", result.m_Result);
        Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Dress);
        if (bag == null)
        {
            Helper.LogError("Repaire Error !");
            return;
        }
        List<long> gmidlist = new List<long>();
        for (int i = 0; i < bag.GridCount; i++)
        {
            BagObject obj = bag.getGridByIndex(i);
            if (obj == null)
                continue;
            gmidlist.Add(obj.GMID);
        }
        
        m_warningmanager.DeleteData(gmidlist);
        NewGuidanceManage.GetInterface().notifyDisplayDur(m_warningmanager.GetWarningPlace.ToArray());
    }

    //warning
    private void ProcessDurableWaring(GTNetPacket packet)
    {
        // Merges the update into the existing warnings with ChangeData. Shows the zero-durability
        // prompt once, because break stops after the first entry at 0, and then refreshes
        // guidance.
        PBMessage.GM_SecondDurabilityReturn warningList = FTGameClient.DeserializeProtoBuf<PBMessage.GM_SecondDurabilityReturn>(packet);
        if (warningList == null)
            return;
        m_warningmanager.ChangeData(warningList);
        for (int i = 0; i < warningList.durability.Count; i++)
        {
            if (warningList.durability[i].Durability == 0)
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("repair attention 5"));
                break;
            }
        }
        NewGuidanceManage.GetInterface().notifyDisplayDur(m_warningmanager.GetWarningPlace.ToArray());
    }
            
    private void ProcessAllEquipWaring(GTNetPacket packet)
    {
        // Replaces the warning data with InitData, unlike the merge in ProcessDurableWaring, then
        // asks the view to show guidance and refreshes the guidance places.
        PBMessage.GM_SecondDurabilityReturn warningList = FTGameClient.DeserializeProtoBuf<PBMessage.GM_SecondDurabilityReturn>(packet);
        if (warningList == null)
            return;
        m_warningmanager.InitData(warningList);
        updateView("ShowGuidance", null);
        NewGuidanceManage.GetInterface().notifyDisplayDur(m_warningmanager.GetWarningPlace.ToArray());
    }
    #endregion

    #region API
    #region common 通用接口
    //判断当前装备是否有强化数据，没有则返回false
    /// <summary>
    /// /判断当前装备是否有强化数据，没有则返回false
    /// </summary>
    /// <param name="gmid"></param>
    /// <returns></returns>
    public bool FindEquipByGmid(long gmid)
    {
        // Every lookup and update below uses this check. A false result covers both an uncreated
        // dictionary and an unknown gmid.
        if (extrasDic == null || !extrasDic.ContainsKey(gmid))
        {
            return false;
        }
        return true;
    }
    #endregion

    #region 附加属性相关 属性强化，插宝石

    //获得所有强化信息，null为没有强化信息
    /// <summary>
    /// default has ok!
    /// </summary>
    /// <param name="gmid"></param>
    /// <returns></returns>
    public PBMessage.GM_ExAdditionInfo FindAdditionInfo(long gmid)
    {
        if (!FindEquipByGmid(gmid))
        {
            return null;
        }
        return extrasDic[gmid].addition;
    }
    /// <summary>
    /// Counts only slots with a positive value, so empty or zero slots are not counted. An
    /// equip without an addition block counts as 0.
    /// </summary>
    public int GetAdditionSlotNum(long gmid)
    {
        if (!FindEquipByGmid(gmid))
        {
            return 0;
        }
        PBMessage.GM_ExAdditionInfo addition = extrasDic[gmid].addition;
        if (addition == null)
        {
            return 0;
        }
        List<PBMessage.GM_ExAdditionSlot> info = addition.slot;
        if (info == null || info.Count == 0)
        {
            return 0;
        }
        int result = 0;
        foreach (PBMessage.GM_ExAdditionSlot item in info)
        {
            if (item != null && item.value > 0)
            {
                result++;
            }
        }
        return result;
    }

    //获得单个宝石插孔镶嵌状态，null为没有镶嵌数据,key为坑位，value=镶嵌道具ID
    //获得单个宝石插孔信息
    /// <summary>
    /// default is ok!
    /// </summary>
    /// <param name="gmid"></param>
    /// <returns></returns>
    public List<int> FindInlayInfo(long gmid)
    {
        if (!FindEquipByGmid(gmid))
        {
            return null;
        }
        if (extrasDic[gmid].gem == null)
        {
            return null;
        }
        return extrasDic[gmid].gem.holeinfo;
    }

    public PBMessage.GM_ExGemInfo FindEquipGemHoleInfoByGMid(long gmid)
    {
        if (!FindEquipByGmid(gmid))
        {
            return null;
        }
        if (extrasDic[gmid].gem == null)
        {
            return null;
        }
        return extrasDic[gmid].gem;
    }
    //获得当前装备最大镶嵌数
    /// <summary>
    /// /获得当前装备最大镶嵌数
    /// </summary>
    /// <param name="gmid"></param>
    /// <returns></returns>
    public int FindMaxHoleNum(long gmid)
    {
        // Returns 0 for an uncached gmid or a missing gem block. An entry added through AddEquip
        // without gem data gets maxhole 5 from FixGemstoneInfo.
        if (!FindEquipByGmid(gmid))
        {
            return 0;
        }
        PBMessage.GM_ExGemInfo info = extrasDic[gmid].gem;
        if (info == null)
        {
            return 0;
        }
        return info.maxhole;
    }
    //获得当前装备镶嵌数（宝石插孔数）
    /// <summary>
    /// /获得当前装备镶嵌数（宝石插孔数）
    /// default is ok!
    /// </summary>
    /// <param name="gmid"></param>
    /// <returns></returns>
    public int FindHasHoleNum(long gmid)
    {
        // Counts non-zero hole entries. The zero padding that FixGemstoneInfo adds counts as
        // empty. For example, holeinfo {7, 0, 0} gives 1.
        int result = 0;
        List<int> info = FindInlayInfo(gmid);
        if (info == null || info.Count == 0)
        {
            return result;
        }

        foreach (int item in info)
        {
            if (item != 0)
            {
                result++;
            }
        }
        return result;
    }
    #endregion

    #region 锻造相关功能 洗练，封印，修理

    //获得洗练信息,-1为没有洗练信息
    /// <summary>
    /// /获得洗练信息,-1为没有洗练信息
    /// default is ok!
    /// </summary>
    /// <param name="gmid"></param>
    /// <returns></returns>
    public int FindSagecraftInfo(long gmid)
    {
        // Returns -1 both for an uncached gmid and for a cached entry without a sagecraft block.
        // Otherwise it returns the stored type.
        if (!FindEquipByGmid(gmid))
        {
            return -1;
        }
        PBMessage.GM_ExSagecraftInfo info = extrasDic[gmid].safecrafe;
        if (info == null)
        {
            return -1;
        }
        return info.type;
    }

    //获得修理信息,当前始终返回0
    /// <summary>
    /// /获得修理信息,当前始终返回0
    /// </summary>
    /// <param name="gmid"></param>
    /// <returns></returns>
    public int FindRepairInfo(long gmid)
    {
        return 0;
    }

    //获得封印剩余时间，-1为没有封印信息
    /// <summary>
    /// /获得封印剩余时间，-1为没有封印信息
    /// default is ok!
    /// </summary>
    /// <param name="gmid"></param>
    /// <returns></returns>
    public int FindDesealTime(long gmid)
    {
        // Returns -1 both for an uncached gmid and for a missing deseal block.
        if (!FindEquipByGmid(gmid))
        {
            return -1;
        }
        PBMessage.GM_ExDesealTime info = extrasDic[gmid].desealtime;
        if (info == null)
        {
            return -1;
        }
        return info.desealtime;
    }

  
        #endregion

        #region 卡片相关 附加属性，附加技能

    /// <summary>
    /// /获得附加属性
    /// </summary>
    /// <param name="gmid"></param>
    /// <returns></returns>
    public PBMessage.GM_ExAppendAttr FindAppendProp(long gmid)
    {
        if (!FindEquipByGmid(gmid))
        {
            return null;
        }
        if (extrasDic[gmid].appendattr == null)
        {
            return null;
        }
        return extrasDic[gmid].appendattr;
    }

    //读取附加属性
    public string ReadAppendProperty(long gmid)
    {
        // Builds one line per appended attribute as the localized name, " +", then the value,
        // adding "%" when valuetype is non-zero, with lines joined by "\n". Attributes whose name
        // lookup is empty are logged and skipped. For example, names Atk (value 5, valuetype 0)
        // and Def (value 3, valuetype 1) give "Atk +5\nDef +3%". Missing data returns an empty
        // string.
        string temp = string.Empty;
        if (FindAppendProp(gmid) == null)
            return string.Empty;
        for (int i = 0; i < FindAppendProp(gmid).attritem.Count; i++)
        {
            string name = SmithyManager.GetInstance().GetNameByFightAttribute((FightAttribute)FindAppendProp(gmid).attritem[i].appendtype);
            if (string.IsNullOrEmpty(name))
            {
                Helper.LogError("ReadAppendProperty Error !");
                continue;
            }
            name = Localization.Localize(name);

            if (FindAppendProp(gmid).attritem[i].valuetype == 0)
            {
                if (temp != string.Empty)
                    temp += ("\n" + name + " +" + FindAppendProp(gmid).attritem[i].value.ToString());
                else
                    temp = name + " +" + FindAppendProp(gmid).attritem[i].value.ToString();
            }
            else
            {
                if (temp != string.Empty)
                    temp += ("\n" + name + " +" + FindAppendProp(gmid).attritem[i].value.ToString() + "%");
                else
                    temp = name + " +" + FindAppendProp(gmid).attritem[i].value.ToString() + "%";
            }
        }
        Helper.Log(temp + "ReadAppendProperty + temp");
        return temp;
    }

    //获得附加技能
    public PBMessage.GM_ExAppendBuff FindAppendBuff(long gmid)
    {
        
        // An uncached gmid returns null, and a cached entry can still return a null appendbuff.
        if (!FindEquipByGmid(gmid))
        {
            return null;
        }
        return extrasDic[gmid].appendbuff;
    }

        #endregion
        #region score api 每个系统的评分api，记得按以下函数原型命名
    //获得评分
    public int FindScore(long gmid)
    {
        return 0;
    }

    #region update compent 更新各个组件数据
    //更新强化数据
    public void UpdateAdditionInfo(long gmid, PBMessage.GM_ExAdditionInfo info)
    {
        // For a cached gmid, only the addition block is replaced. Otherwise a new entry owned by
        // the local role is built so that AddEquip accepts it, which also sends a level-0 upgrade
        // to SmithyManager and fills the gem defaults.
        if (FindEquipByGmid(gmid))
        {
            extrasDic[gmid].addition = info;
        }
        else
        {
            PBMessage.GM_ExDressableData data = new PBMessage.GM_ExDressableData();
            data.ownerid = FTPlayerLocal.roleInfo.m_RoleID;
            data.gmid = gmid;
            data.addition = info;
            AddEquip(data);
        }
    }

    //更新宝石数据
    public void UpdateInlayInfo(long gmid, PBMessage.GM_ExGemInfo info)
    {
        // Follows the same pattern as UpdateAdditionInfo for the gem block. A cached entry is
        // assigned info as given, without the FixGemstoneInfo padding.
        if (FindEquipByGmid(gmid))
        {
            extrasDic[gmid].gem = info;
        }
        else
        {
            PBMessage.GM_ExDressableData data = new PBMessage.GM_ExDressableData();
            data.ownerid = FTPlayerLocal.roleInfo.m_RoleID;
            data.gmid = gmid;
            data.gem = info;
            AddEquip(data);
        }
    }

    //更新洗练数据
    public void UpdateSagecraftInfo(long gmid, PBMessage.GM_ExSagecraftInfo safecrafe)
    {
        // Follows the same pattern as UpdateAdditionInfo for the sagecraft block.
        if (FindEquipByGmid(gmid))
        {
            extrasDic[gmid].safecrafe = safecrafe;
        }
        else
        {
            PBMessage.GM_ExDressableData data = new PBMessage.GM_ExDressableData();
            data.ownerid = FTPlayerLocal.roleInfo.m_RoleID;
            data.gmid = gmid;
            data.safecrafe = safecrafe;
            AddEquip(data);
        }
    }

    //修理不需要添加策略
    //更新修理数据
    public void UpdateRepairInfo(long gmid, int durability)
    {
    }

    //更新封印
    public void UpdateDesealTime(long gmid, int desealtime)
    {
        // Reuses the existing GM_ExDesealTime, or creates one when it is missing, so only
        // desealtime changes on a cached entry.
        if (FindEquipByGmid(gmid))
        {
            PBMessage.GM_ExDesealTime info = extrasDic[gmid].desealtime;
            if (info == null)
            {
                info = new PBMessage.GM_ExDesealTime();
            }
            info.desealtime = desealtime;
            extrasDic[gmid].desealtime = info;
        }
        else
        {
            PBMessage.GM_ExDressableData data = new PBMessage.GM_ExDressableData();
            data.ownerid = FTPlayerLocal.roleInfo.m_RoleID;
            data.gmid = gmid;
            data.desealtime = new PBMessage.GM_ExDesealTime();
            data.desealtime.desealtime = desealtime;
            AddEquip(data);
        }
    }

    //更新附加属性
    public void UpdateAppendProp(long gmid, PBMessage.GM_ExAppendAttr info)
    {
        // Follows the same pattern as UpdateAdditionInfo for the appended attribute block.
        if (FindEquipByGmid(gmid))
        {
            extrasDic[gmid].appendattr = info;
        }
        else
        {
            PBMessage.GM_ExDressableData data = new PBMessage.GM_ExDressableData();
            data.ownerid = FTPlayerLocal.roleInfo.m_RoleID;
            data.gmid = gmid;
            data.appendattr = info;
            AddEquip(data);
        }
    }

    //更新附加技能
    public void UpdateAppendBuff(long gmid, PBMessage.GM_ExAppendBuff info)
    {
        // Follows the same pattern as UpdateAdditionInfo for the appended buff block.
        if (FindEquipByGmid(gmid))
        {
            extrasDic[gmid].appendbuff = info;
        }
        else
        {
            PBMessage.GM_ExDressableData data = new PBMessage.GM_ExDressableData();
            data.ownerid = FTPlayerLocal.roleInfo.m_RoleID;
            data.gmid = gmid;
            data.appendbuff = info;
            AddEquip(data);
        }
    }
  #endregion

    //score 更新
    public void UpdateScore(long gmid, int score)
    {
    }
    #endregion
        #endregion


    #region internal operation of data 本地数据操作
    //参数全为null，不添加；info不为null，id不匹配，不添加；
    /// <summary>
    /// /参数全为null，不添加；info不为null，id不匹配，不添加；
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    public bool AddEquip(PBMessage.GM_ExDressableData info)
    {
        // Rejects null data and data owned by another role. A known gmid has its entry replaced
        // without contacting SmithyManager. A new gmid is added and its upgrade level is sent to
        // SmithyManager, defaulting to level 0 and exp 0 when the data has none. Both paths finish
        // with FixGemstoneInfo on the object that is now in the cache.
        if (info == null || info.ownerid != FTPlayerLocal.roleInfo.m_RoleID)
        {
            return false;
        }
        long gmid = info.gmid;
        //add,or replace original
        if (FindEquipByGmid(gmid))
        {
            extrasDic[gmid] = info;
        }
        else
        {//尝试获得当前强化等级，没有就创建强化等级服务列表
            if (extrasDic == null)
            {
                extrasDic = new Dictionary<long, PBMessage.GM_ExDressableData>();
            }
            extrasDic.Add(gmid, info);
            PBMessage.GM_EquipUpgradeItem equipInfo = info.upgrade;
            if (equipInfo == null)
            {
                equipInfo = new PBMessage.GM_EquipUpgradeItem();
                equipInfo.gmid = gmid;
                equipInfo.level = 0;
                equipInfo.curexp = 0;
            }
            SmithyManager.GetInstance().UpdateEquipLevel(equipInfo);
        }

        //fix info gemstone information
        FixGemstoneInfo(info);

        return true;
    }
    /// <summary>
    /// /readjust sum of the gemstone list to guarantee 宝石数据不对，插进去的全是0
    /// </summary>
    /// <param name="info"></param>
    protected void FixGemstoneInfo(PBMessage.GM_ExDressableData info)
    {
        // server maybe created this one
        if (info.gem == null)
        {
            // A missing gem block is created here with maxhole 5.
            info.gem = new PBMessage.GM_ExGemInfo();
            info.gem.maxhole = 5;
        }

        // resize the inlayed data
        if (info.gem.holeinfo.Count < info.gem.maxhole)
        {
            // Pads holeinfo with zeros, which FindHasHoleNum counts as empty holes.
            for (int i = info.gem.holeinfo.Count; i <= info.gem.maxhole; i++)
            {
                info.gem.holeinfo.Add(0);
            }
        }
    }
    /// <summary>
    /// /remove the cached extras data of the equip
    /// </summary>
    /// <param name="gmid"></param>
    public void DeleteEquipByGmid(long gmid)
    {
        // An uncached gmid, or a call before any AddEquip, does nothing.
        if (FindEquipByGmid(gmid))
        {
            extrasDic.Remove(gmid);
        }
    }
    #endregion
}
