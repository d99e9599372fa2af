/*
 * Client model for an NPC shop: it sends buy, buyback, sell, quick-sell and repair requests over
 * the logic network client, then turns the server's replies into view updates, prompt messages or
 * dialog boxes. Start registers OnRecvMessage for the reply commands in COMMANDS, and OnDestroy
 * removes that registration. m_npcshop_info holds the current NPC id and shop type, and the
 * requests read it, so Start must run before SetNpcShopInfo or any request. Repair replies are
 * stored in m_totaldur and SingleInfo and read later by window callbacks.
 */
using UnityEngine;
using System.Collections.Generic;
using FallenTitan;
using PBMessage;
using ZalveFen;
using ProtoBuf;

public class NPCShop_Model:BaseModel {
	
	
	/// <summary>
	/// Set only by OpenNpcConsumeShop_Handler, then handed to the shop window when it opens.
	/// </summary>
	private EventHandler  CloseNpcConsumeShop;//商城关闭回掉
	public NPCShop_Model():base(Model_Type.Model_NpcShop)
	{	
	}
	
	/// <summary>
	/// Reply commands routed to OnRecvMessage; a command missing from this array never reaches the
	/// switch there.
	/// </summary>
	private static int[] COMMANDS = {
		(int)GameMessage.SM_SEND_NPC_OBJECTLIST_DATA_TO_CLIENT,
		(int)GameMessage.SM_GS_SEND_NPC_SELL_LIST_DATA_TO_CLIENT,
		(int)GameMessage.SM_GS_SEND_NPC_BUY_RETURN_TO_CLIENT,
		(int)GameMessage.SM_GS_SEND_NPC_SELL_RETURN_TO_CLIENT,
		(int)GameMessage.GM_QUICK_SELL_RETURN
	};
	
	
	private FTGameClient m_Client;
	private NpcShop_Info m_npcshop_info;
	/// <summary>
	/// Last single-repair reply, kept so updatesinglelistinfo can send its durabilitys to the view
	/// later.
	/// </summary>
	GM_SingleReturn SingleInfo;
	/// <summary>
	/// True only after OpenNpcConsumeShop_Handler runs; Start resets it, and GetIfOpenSale reports
	/// it.
	/// </summary>
	bool M_open=false;
	/// <summary>
	/// Collects every entry sent through RequestQuicklySellObject; created in Start, so quick-sell
	/// before Start would dereference null.
	/// </summary>
	private PBMessage.GM_NpcShop_QuickSellPack tempsalepack;
	/// <summary>
	/// Latest total-durability reply, read by RepaireCallback once the repair window has opened.
	/// </summary>
	private GM_TotalDur m_totaldur;
	void Start () {
		base.Start();
		M_open=false;
		InitNetWorkCommand();
		
		m_npcshop_info = new NpcShop_Info();
		tempsalepack=new GM_NpcShop_QuickSellPack();
	}
	/// <summary>
	/// Handlers are registered only if the logic client exists when Start runs; otherwise no
	/// replies are routed to this model.
	/// </summary>
	void InitNetWorkCommand()
	{
		m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (m_Client != null) {
			m_Client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}
	
	void OnDestroy()
	{
		OnDestory();
	}
	
	void OnDestory()
	{
		if (m_Client != null) {
			m_Client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}
	//获得商店中物品列表信息
	void RequestBuyObjectListInfor()
	{
		// Sends the npc id and shop type from m_npcshop_info, so SetNpcShopInfo must have filled
		// them first.
		m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		GM_NpcShopOLRequest request = new GM_NpcShopOLRequest();
		request.npcid = m_npcshop_info.npc_id;
		request.shoptype = m_npcshop_info.npcshop_type;
		
		if (m_Client != null) {
			m_Client.SendProtoBuf<GM_NpcShopOLRequest>((int)GameMessage.GM_GET_NPC_OBJECTLIST_REQUEST_FROM_CLIENT, request);
		}
		
	}
	//请求回购物品列表
	void RequestRepoListInfor()
	{
		m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (m_Client != null) {
			m_Client.SendMessageEmpty((ushort)GameMessage.GM_GS_GET_NPC_SELL_LIST_REQUEST_FROM_CLIENT);
		}
	}
	
	/// <summary>
	/// operate_flag decides which id goes out as typeid: 1 sends object_id, any other value sends
	/// object_gmid.
	/// </summary>
	void RequestBuyOrRepoObject(NpcShop_BuyObjectPack redata)
	{
		m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		GM_NpcShop_BuyObjectPack request = new GM_NpcShop_BuyObjectPack();
		if(redata.operate_flag==1)
		{
			request.typeid = redata.object_id;
		}
		else
		{
			request.typeid = redata.object_gmid;
		}
		request.objectnum = redata.object_num;
		request.flag = redata.operate_flag;
		request.npcid=redata.npcid;
		request.subkind=redata.subkind;
		if (m_Client != null) {
			m_Client.SendProtoBuf<GM_NpcShop_BuyObjectPack>((int)GameMessage.GM_GS_GET_NPC_BUY_REQUEST_FROM_CLIENT, request);
		}
	}
	void RequestSellObject(NpcShop_SellObjectPack redata)
	{
		m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		GM_NpcShop_SellObjectPack request = new GM_NpcShop_SellObjectPack();
		request.packid=redata.pack_id;
		request.typeid =(int) redata.object_id;
		request.objectnum = (int)redata.object_num;
		request.grid=redata.grid_id;
		// The npc id comes from m_npcshop_info, not from redata.npcid, and redata.gm_id is not
		// sent.
		request.npcid=m_npcshop_info.npc_id;
		request.subkind=redata.subkind;
		if (m_Client != null) {
			m_Client.SendProtoBuf<GM_NpcShop_SellObjectPack>((int)GameMessage.GM_GS_GET_NPC_SELL_REQUEST_FROM_CLIENT, request);
		}
	}
	//快速出售物品
	void RequestQuicklySellObject(PBMessage.GM_NpcShop_QuickSellPack datalist)
	{
		m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		// With a null list or no client, nothing is copied into tempsalepack and nothing is sent.
		if(m_Client!=null&&datalist!=null)
		{
			for(int i=0;i<datalist.list.Count;i++)
			{
				tempsalepack.list.Add(datalist.list[i]);
			}
			m_Client.SendProtoBuf<GM_NpcShop_QuickSellPack>((int)GameMessage.GM_QUICK_SELL_REQUEST, datalist);
		}
	}
	/// <summary>
	/// First step of repair-all: asks the server for the current role's durability totals;
	/// RequestRepairAllObject sends the confirm request.
	/// </summary>
	void RequestRepairAllEquipInfo()
	{
		m_Client=FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		GM_RoleIdRequest request=new GM_RoleIdRequest();
		request.roleId=FTPlayerLocal.roleInfo.m_RoleID;
		if(m_Client!=null)
		{
			m_Client.SendProtoBuf<GM_RoleIdRequest>((int)GameMessage.GM_REPAIR_ALL_REQUEST,request);
		}
	}
	void RequestRepairAllObject()
	{
		m_Client=FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		GM_RoleIdRequest request=new GM_RoleIdRequest();
		request.roleId=FTPlayerLocal.roleInfo.m_RoleID;		
		if(m_Client!=null)
		{
			m_Client.SendProtoBuf<GM_RoleIdRequest>((int)GameMessage.GM_ENSURE_REPAIR_ALL_REQUEST, request);
		}
	}
	void RequestRepairSingleEquip()
	{
		m_Client=FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		GM_RoleIdRequest request=new GM_RoleIdRequest();
		request.roleId=FTPlayerLocal.roleInfo.m_RoleID;
		if(m_Client!=null)
		{
			m_Client.SendProtoBuf<GM_RoleIdRequest>((int)GameMessage.GM_REPAIR_SINGLE_REQUEST,request);
		}
	}
	/// <summary>
	/// A null list returns before the client is fetched, so nothing is sent.
	/// </summary>
	void RequestRepairEnsureSingleEquip(GM_SingleList singlelist)
	{
		if(singlelist==null)
		{
			return ;
		}
		m_Client=FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(m_Client!=null)
		{
			m_Client.SendProtoBuf<GM_SingleList>((int)GameMessage.GM_ENSURE_REPAIR_SINGLE_REQUEST,singlelist);
		}
	}
	/// <summary>
	/// Commands not listed in the switch are dropped without effect.
	/// </summary>
	void OnRecvMessage(FTGameClient client, GTNetPacket packet)
	{
		GameMessage cmd = (GameMessage)packet.command;
		
		switch(cmd) 
		{
		case GameMessage.SM_SEND_NPC_OBJECTLIST_DATA_TO_CLIENT:
			ProcessBuyObjectListRecv(packet);
			break;
		case GameMessage.SM_GS_SEND_NPC_SELL_LIST_DATA_TO_CLIENT:
			ProcessRepoListRecv(packet);
			break;
		case GameMessage.SM_GS_SEND_NPC_BUY_RETURN_TO_CLIENT:
			ProcessBuyOrRepoResultRecv(packet);
			break;
		case GameMessage.SM_GS_SEND_NPC_SELL_RETURN_TO_CLIENT:
			ProcessSellResultRecv(packet);
			break;
		case GameMessage.GM_QUICK_SELL_RETURN:
			ProcessQuicklySellObjectRecv(packet);
			break;			
		default:
			break;
		}
	}
	void ProcessQuicklySellObjectRecv(GTNetPacket packet)
	{
		GM_NpcShop_QuickSell_Result data =FTGameClient.DeserializeProtoBuf<GM_NpcShop_QuickSell_Result>(packet);
		if(data!=null)
		{
			// state 1 passes the result to the view; any other state shows a prompt, then
			// refreshes the equip bag and the buyback list.
			if(data.state==1)
			{
				updateView("FastSaleBack",data );
			}
			else
			{
				Bag b=PlayerBagManager.getInstance().getBagByType(BagType.BT_Equip);
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("no sale 1"));
				updateView("UpDateBag_Info",b);
				updateView("OnShopRepoClick",null);
			}
			
		}else
		{
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("no sale 2"));
		}
		
	}
	// 当客户端收到物品列表
	void ProcessBuyObjectListRecv(GTNetPacket packet)
	{
		// The data is stored in NPCShop_DataManager before the view is told to rebuild, so the
		// view reads the new list.
		GM_NpcShopObjectListPack data = FTGameClient.DeserializeProtoBuf<GM_NpcShopObjectListPack>(packet);
		
		if(data != null)
		{
			NPCShop_DataManager.GetInstance().StoreShopCommodityData(data);
			updateView("SetShopObjectInfo", m_npcshop_info);	
		}
	}
	//客户端收到回购列表
	void ProcessRepoListRecv(GTNetPacket packet)
	{
		GM_NpcShop_SellListAllPack data = FTGameClient.DeserializeProtoBuf<GM_NpcShop_SellListAllPack>(packet);	
		if(data != null)
		{
			NPCShop_DataManager.GetInstance().StoreShopRepoCommodityData(data);//存储返回的列表数据
			updateView("DisplayShopObjectList", null);//显示列表
		}
	}
	//客户端收到 购买或者回购结果
	void ProcessBuyOrRepoResultRecv(GTNetPacket packet)
	{
		GM_NpcShopReturn data = FTGameClient.DeserializeProtoBuf<GM_NpcShopReturn>(packet);	
		// Success, 32 and 21 all count as success and refresh the bag. A full bag and too few free
		// grids each show a modal OK dialog. Every other code becomes a prompt through
		// BuyOrSellGoodsResult.
		if(data.m_result == (int)NPC_Result.Success||data.m_result == 32||data.m_result == 21) 
		{
			updateView("UpdateBagObjectInfo", null);
			updateView("Show_bag_change", null);
			NpcShop_Buy_ResultTips(data);
		}
		else if(data.m_result ==(int)ModuleResult.E_BAGFULL)//重新规整合并
		{
			GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
			string info = Localization.Localize("npc_shop_buy_result 12");
			GTWindowManager.DialogBox(scene,info,GTDialog.DialogStyle.OK,null);
		}
		else if(data.m_result ==(int)ModuleResult.E_FREE_GRID_NOT_ENOUGH)//背包空间不足；
		{
			GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
			string info = Localization.Localize("npc_shop_buy_result 14");
			GTWindowManager.DialogBox(scene,info,GTDialog.DialogStyle.OK,null);
		}
		else
		{
			BuyOrSellGoodsResult((int)data.m_result);
		}
	}
	
	//客户端收到出售结果
	void ProcessSellResultRecv(GTNetPacket packet)
	{
		GM_NpcShopReturn data = FTGameClient.DeserializeProtoBuf<GM_NpcShopReturn>(packet);	
		// Only Success refreshes the buyback list; every other code is shown as a prompt.
		if(data.m_result == (int)NPC_Result.Success) 
		{
			NpcShop_Sell_ResultTips(data);
			updateView("OnShopRepoClick", null);	//刷新列表
		}
		else
		{
			BuyOrSellGoodsResult((int)data.m_result);
		}
	}
	//买或卖物品结果
	void BuyOrSellGoodsResult(int result)
	{
		string resultinfo = string.Empty;
		// Codes 1 to 8 are named by ModuleResult and all others by NPC_Result. For example, 3
		// becomes the key "ModuleResult." plus the name of (ModuleResult)3; a code with no enum
		// member gives its digits instead.
		if(result >0 && result <9)
		{
			resultinfo = Localization.Localize("ModuleResult."+((ModuleResult)result).ToString());
		}
		else
		{
			resultinfo = Localization.Localize("NPC_Result."+((NPC_Result)result).ToString());
		}
		PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,resultinfo);
	}
	void ProcessRepairInfoRecv(GTNetPacket packet)
	{
		GM_TotalDur data=FTGameClient.DeserializeProtoBuf<GM_TotalDur>(packet);
		if(data!=null)
		{
			m_totaldur=data;
			// An empty equipment list shows a prompt instead of opening the repair window;
			// m_totaldur is stored either way.
			if(data.equipIds.Count!=0)
			{
				OpenFixUI();
			}
			else
			{
				string resultinfo = Localization.Localize("npc_shop_fix 3");
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,resultinfo);
			}
		}
	}
	/// <summary>
	/// Dialog callback: only the OK action sends the confirm-repair-all request; any other action
	/// does nothing.
	/// </summary>
	public void RepairAllEquipCallback(GTDialog dialog,GTDialog.Action action)
	{
		if(action==GTDialog.Action.OK)
		{
			RequestRepairAllObject();
		}
	}
	void ProcessRepairResultRecv(GTNetPacket packet)
	{
		GM_Result data=FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
		if(data!=null)
		{
			updateView("RepairSuccess",data.m_Result);
		}
	}
	void ProcessRepairSingleRecv(GTNetPacket packet)
	{
		// data is not null-checked, so an undecodable packet throws at data.isEmpty.
		GM_SingleReturn data=FTGameClient.DeserializeProtoBuf<GM_SingleReturn>(packet);
		SingleInfo=data;
		updateView("OpenFixEquipUI",data.isEmpty);
	}
	/// <summary>
	/// Reads SingleInfo, so a single-repair reply must have arrived first.
	/// </summary>
	void updatesinglelistinfo()
	{
		updateView("UpdateFixEquipData",SingleInfo.durabilitys);
	}
	void ProcessEnsureRepairSingleRecv(GTNetPacket packet)
	{
		GM_Result data=FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
		if(data!=null)
		{
			updateView("RepairSuccess",data.m_Result);
		}
	}
	
	/// <summary>
	/// The currency label starts as the default key and is replaced for bound gold or gold. For
	/// example, currencyNum 50, name "Potion" and num 2 build deduct text + "50" + currency + "," +
	/// obtain text + "[Potion]2" + unit.
	/// </summary>
	void NpcShop_Buy_ResultTips(GM_NpcShopReturn data)
	{
		string bh=Localization.Localize("npc_shop_sell_tips 3");//扣除
		string hdw=Localization.Localize("npc_shop_sell_tips 2");
		string yizhi  =Localization.Localize("npc_shop_current 0");
		if(data.currencyType == (int)NPC_ReturnValue.RETURN_MONEY_BINDGOLD)//绑定元宝
		{
			yizhi = Localization.Localize("npc_shop_current 1");
		}
		if(data.currencyType == (int)NPC_ReturnValue.RETURN_MONEY_GOLD)//元宝
		{
			yizhi = Localization.Localize("npc_shop_current 2");
		}
		
		string itemName = data.currencyNum+yizhi+",";
		string objstr ="["+ data.name +"]" +data.num.ToString()+Localization.Localize("npc_shop_currentnum 0");
		string resultinfo = bh +itemName +hdw+objstr;
		PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,resultinfo);
	}
	void NpcShop_Sell_ResultTips(GM_NpcShopReturn data)
	{
		string dd=Localization.Localize("npc_shop_sell_tips 1");
		string hdw=Localization.Localize("npc_shop_sell_tips 2");
		// The sell tip always uses the default currency label, whatever currencyType the reply
		// carries.
		string yizhi  =Localization.Localize("npc_shop_current 0");
		string objstr ="["+ data.name +"]" +data.num.ToString()+Localization.Localize("npc_shop_currentnum 0")+",";
		string resultinfo = dd+objstr +hdw +data.currencyNum.ToString()+yizhi;
		PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,resultinfo);
	}
	/// <summary>
	/// Copies the fields into the existing m_npcshop_info, which exists only after Start.
	/// </summary>
	private void SetNpcShopInfo(NpcShop_Info pdata)
	{
		m_npcshop_info.npc_id=pdata.npc_id;
		m_npcshop_info.npcshop_type=pdata.npcshop_type;
	}
	private void OpenFixUI()
	{
		GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
		GTWindowManager.OpenWindow(scene, "ui/scene_role_info/Durable",
			GTWindow.WindowLayer.Dialog, typeof(foropengoodswindow),RepaireCallback);
	}
	private void RepaireCallback(GTWindow win)
	{
		GM_TotalDur data=m_totaldur;
		if(data==null)
			return;
		List<uint> templist=new List<uint>();
		// Converts each equipId to uint so the durable window gets a List<uint> alongside the
		// current, max and spend totals.
		for(int i=0;i<data.equipIds.Count;i++)
		{
			uint temp=(uint)data.equipIds[i].equipId;
			templist.Add(temp);
		}
		Ui_Event_Durable.getinstance().ShowDurableValue(templist,data.current,data.max,data.spend,RepaireType.AllEquipRepaire);
	}
	/// <summary>
	/// Does not send anything; it only forwards the pack to the view.
	/// </summary>
	public void NpcShopObjectSell(NpcShop_SellObjectPack objdata)
	{
		updateView("SetBagObjectSellInfo", objdata);
	}
	/// <summary>
	/// Fixes the shop to npc id 1105012 and shop type 4 before either consume-shop window opens.
	/// </summary>
	private void OpenNpcConsumeShopBefore()
	{
		NpcShop_Info npcData = new NpcShop_Info();
		npcData.npc_id = 1105012;
		npcData.npcshop_type =4; 
		SetNpcShopInfo(npcData);
	}
	
	//打开npc商店
	public void OpenNpcConsumeShop()
	{
		OpenNpcConsumeShopBefore();
		GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
		GTWindowManager.OpenWindow(scene, "ui/scene_NPC_Shop/ui",
			GTWindow.WindowLayer.SubWindow, typeof(FTWindowNPCShop), OpenNpcConsumeShopCallback);
	}
	private void OpenNpcConsumeShopCallback(GTWindow win)
	{
		
	}
	//打开npc商店，关闭回调
	public void OpenNpcConsumeShop_Handler(EventHandler handler)
	{
		// Sets the open flag, stores the close handler and selects the Repo layer before the
		// window opens, so the window callback can read them.
		M_open=true;
		OpenNpcConsumeShopBefore();
		CloseNpcConsumeShop = handler;
		NPCShop_DataManager.GetInstance().SetNpcLayer(Shop_layer.Repo);
		GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
		GTWindowManager.OpenWindow(scene, "ui/scene_NPC_Shop/ui",
			GTWindow.WindowLayer.SubWindow, typeof(FTWindowNPCShop), OpenNpcConsumeShopNow);
	}
	
	private void OpenNpcConsumeShopNow(GTWindow ui)
	{
		FTWindowNPCShop campwindow = ui.GetComponent<FTWindowNPCShop>(); 
		campwindow.handler = CloseNpcConsumeShop;
		// The handler is given to the window and also invoked at once with null as soon as the
		// window opens.
		if( CloseNpcConsumeShop!= null)
			CloseNpcConsumeShop(null);
	}
	/// <summary>
	/// Reports to the view whether the shop was opened through OpenNpcConsumeShop_Handler.
	/// </summary>
	void GetIfOpenSale()
	{
		updateView("GetSaleOpenValue",M_open);

	}
	
}

//BUY
public class NpcShop_BuyObjectPack
{
	public int object_id;	
	public long object_gmid;
	public int object_num;
	/// <summary>
	/// 1 makes RequestBuyOrRepoObject send object_id; any other value makes it send object_gmid.
	/// </summary>
	public int operate_flag;
	public int index;	
	public int subkind;	
	public int npcid;	
}
//SELL
public class NpcShop_SellObjectPack
{
	/// <summary>
	/// Filled by the bag view and read by RequestSellObject, which casts object_id and object_num
	/// to int.
	/// </summary>
	public int pack_id;
	public uint object_id;
	public int grid_id;	
	public uint object_num;
	public long gm_id;	
	public int subkind;	
	public int npcid;	
}
/// <summary>
/// npc id and shop type sent with the item-list request.
/// </summary>
public class NpcShop_Info
{
	public int npc_id;
	public int npcshop_type;	
}
