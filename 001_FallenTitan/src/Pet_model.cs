/*
 * Runs the client side of the pet feature. Start registers one handler for the four pet reply
 * messages and hooks the pet button to open the pet window. At login it asks the server for all
 * pet data, and the reply fills the server list in PetInfoManager. Fight, rename and level-up
 * replies are parsed; on result 0 the manager is updated first and then the view gets a named
 * event, while other results show a localized prompt. Logout unregisters the handlers and clears
 * the merged pet list.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;

public class Pet_model : BaseModel {
	/// <summary>
	/// Passes the pet-info model type to the base class.
	/// </summary>
	public Pet_model () : base(Model_Type.Model_pet_info)
	{
	}
	//生成列表
	//------------------
	
	private static int[] COMMANDS = new int[]{

        (int)GameMessage.GM_PET_DATA_RETURN,
        (int)GameMessage.GM_PET_FIGHT_RETURN,
        (int)GameMessage.GM_PET_RENAME_RETURN,
        (int)GameMessage.GM_PET_UPLEVEL_RETURN,
        
	};

    private void Start()
    {
        // Base setup runs first, then the handlers are registered, so replies to the login request
        // have somewhere to go.
        base.Start();

        RegisterMsg();

        // Makes the pet button open the pet window.
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_PET, OpenPetWindow);
    } 
	
	public void OpenPetWindow()
	{
		GTScene scene = FTCharacterManager.GetManager().GetScene();
		// Opens the window asynchronously; OpenPetCallbcak runs once the window exists.
		GTWindowManager.OpenWindow(scene, "ui/scene_pet/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowNewSkill), OpenPetCallbcak);
	}
	private void OpenPetCallbcak(GTWindow ui)
	{
		// Sets the close handler on the window that just opened.
		GTWindowManager.SetCloseDelegate(ui);
	}

    public override void OnPlayerLogin()
    {
        // The reply comes back as GM_PET_DATA_RETURN and is handled in ProcessAllPetInfoResult.
        SendPetAllInfoRequest();
    }

    public override void OnPlayerLogout()
    {
        // Uses the same command array and delegate as RegisterMsg so the client can match the
        // registration.
        UnRegisterMsg();
        PetInfoManager.GetInstance().ClearAllPetInfo();
    }

	private void RegisterMsg()
	{
		// If there is no logic client, nothing is registered and no error is raised.
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(null != client)
		{
            client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}
    
	private void UnRegisterMsg()
	{
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (null != client)
        {
            client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
	}

    //发送请求所有宠物数据
    void SendPetAllInfoRequest()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (null != client)
        {
            // The data request carries no body; only the command id is sent.
            client.SendMessageEmpty((int)GameMessage.GM_PET_DATA_REQUEST);
        }
    }

    //发送战斗宠物请求
    void SendPetFightRequest(long gmid)
    {
        var send = new GM_NPetFight();
        send.gmid = gmid;
        
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (null != client)
        {
            client.SendProtoBuf<GM_NPetFight>((int)GameMessage.GM_PET_FIGHT, send);
        }
    }

    //发送改变宠物名字请求
    void SendPetChangeNameRequest(GM_NPetRename pdata)
    {
        // Only gmid and name are copied into a new message.
        var send = new GM_NPetRename();
        send.gmid = pdata.gmid;
        send.name = pdata.name;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (null != client)
        {
            client.SendProtoBuf<GM_NPetRename>((int)GameMessage.GM_PET_RENAME, send);
        }
    }

    //发送训练宠物请求
    void SendPetTrainRequest (long gmid)
    {
        var send = new GM_NPetUpLevel();
        send.gmid = gmid;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (null != client)
        {
            client.SendProtoBuf<GM_NPetUpLevel>((int)GameMessage.GM_PET_UPLEVEL, send);
        }
    }
    
  	void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
		// Commands not listed in the switch are ignored.
		GameMessage cmd = (GameMessage)packet.command;
        switch (cmd)
        {
		//接收宠物所有信息
		case GameMessage.GM_PET_DATA_RETURN:
			ProcessAllPetInfoResult(packet);
		break;
		//接收战斗宠物状态返回信息
		case GameMessage.GM_PET_FIGHT_RETURN:
			ProcessPetFightResult(packet);
		break;
		//接收宠物改名返回信息
		case GameMessage.GM_PET_RENAME_RETURN:
			ProcessPetChangeNameResult(packet);
		break;
		//接收宠物升级训练返回信息
		case GameMessage.GM_PET_UPLEVEL_RETURN:
			ProcessPetTrainResult(packet);
		break;
		}
    }

	//战斗宠物状态返回
	void ProcessPetFightResult(GTNetPacket packet)
	{
		GM_NPetFightReturn pdata = FTGameClient.DeserializeProtoBuf<GM_NPetFightReturn>(packet);
		if(null != pdata)
		{
			if(0 == pdata.result)
			{
				// The role stores the fighting pet id before the manager and the view are updated,
				// so both can see the new value.
				Role_BaseInfo.getinstance().m_pet = pdata.gmid;
                PetInfoManager.GetInstance().UpdatePetFightState(pdata.gmid);
                updateView("UpdatePetFightState", pdata.gmid);
			}
			else
			{
				// The localization key is "PetResult." followed by the PetResult enum name of the
				// result code.
				string str = Localization.Localize("PetResult." + (PetResult)pdata.result);
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str);
			}
			
		}
	}
	
	//宠物改名返回
	void ProcessPetChangeNameResult(GTNetPacket packet)
	{
		PBMessage.GM_NPetRenameReturn pdata = FTGameClient.DeserializeProtoBuf<PBMessage.GM_NPetRenameReturn>(packet);
		if(null != pdata)
		{
			if(0 == pdata.result)
			{
				// The reply's pet record supplies the new name and level.
				PetInfoManager.GetInstance().UpdatePetInfo(pdata.petinfo);
                updateView("UpdatePetNewName", pdata.petinfo);
			}
			else
			{
				string str = Localization.Localize("PetResult." + (PetResult)pdata.result);
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str);
			}
			
		}
	}
	
	//宠物升级训练返回
	void ProcessPetTrainResult(GTNetPacket packet)
	{
		PBMessage.GM_NPetUpLevelReturn pdata = FTGameClient.DeserializeProtoBuf<PBMessage.GM_NPetUpLevelReturn>(packet);
		if(null != pdata)
		{
			if(0 == pdata.result)
			{
				PetInfoManager.GetInstance().UpdatePetInfo(pdata.petinfo);
                updateView("NotifyUpdatePetLevel", pdata.petinfo);
			}
            else if (3 == pdata.result)
            {
                // Result 3 opens a tips dialog instead of the generic error prompt.
                updateView("OpenTipsDialog", true);
            }
			else
			{
				string str = Localization.Localize("PetResult." + (PetResult)pdata.result);
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str);
			}
		}
	}

	//更新所有宠物信息
	void ProcessAllPetInfoResult(GTNetPacket packet)
	{
		GM_NPetInfoList pdata = FTGameClient.DeserializeProtoBuf<GM_NPetInfoList>(packet);
		if(null != pdata)
		{
			// Only the server list is refreshed here; the bag merge in UpdateAllPetInfo is a
			// separate step.
			PetInfoManager.GetInstance().UpdateRecievePetInfo(pdata.pet);
		}
	}

    //获取设定人物当前战斗宠物数据
    void GetEquipPetData()
    {
        // A stored pet id of 0 means no pet fights, and nothing is updated.
        var gmid = FTPlayerLocal.roleInfo.m_pet;
        if (0 != gmid)
        {
            PetInfoManager.GetInstance().UpdatePetFightState(gmid);
            updateView("UpdatePetFightState", gmid);
        }
    }
}
