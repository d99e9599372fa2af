/*
 * Model that holds the cached server info for the YuChaBao feature and links the window script to
 * the logic client. Start registers the four response commands and binds the unlock button to open
 * the window; login asks the server for the info, and logout unregisters the handlers and drops
 * the cache. Replies are deserialized from protobuf. The open reply only fills the cache, while
 * successful buy and claim replies push an update to the view by name and then apply the same
 * record change to the cache, so a window opened later sees it. The view reaches NotifyYuXBaoInfo,
 * SendRequestBuyYuXBao and SendRequestMoneyRecieve through notifyfunction.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;


public class YuChaBaoModel : BaseModel {
	private GTWindow m_window = null;
	private PBMessage.GM_YuXBao_OpenResponse m_YuXBaoInfo = null;	//储存预插宝的查询信息

	public YuChaBaoModel():base(Model_Type.Model_YuChaBao){
	}

	/// <summary>
	/// 接收服务器数据处理
	/// </summary>
	private static int[] COMMANDS =
	{
		(int)GameMessage.GM_YUXBAO_OPEN_RESPONSE, //请求打开预插宝界面
		(int)GameMessage.GM_YUXBAO_BUYFOUND_RESPONSE, //请求购买档次结果
		(int)GameMessage.GM_YUXBAO_GETREBATE_RESPONSE,  //请求返利结果
		(int)GameMessage.GM_YUXBAO_BUYFOUND_FLAG //查询是否购买预插宝
	};


    void Start()
    {
		base.Start();
		RegisterMsg();
		// Clicking the NPG_YuXBao unlock button opens the window.
		UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_YuXBao, OpenYuChaBaoWindow);
    }
	/// <summary>
	/// 开启预插宝的面板显示
	/// </summary>
	public void OpenYuChaBaoWindow()
	{
		GTScene newscene = FTCharacterManager.GetManager().GetScene();
		GTWindowManager.OpenWindow(newscene, "ui/scene_yuchabao/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowNewSkill), 
	                           new GTWindowManager.OpenWindowCallback(OpenYuchaBaoUicallback));
	}

	private void OpenYuchaBaoUicallback(GTWindow win)
	{
		// Kept so that CloseWindow can close it from the insufficient-gold dialog.
		m_window = win;
		GTWindowManager.SetCloseDelegate(win);;
	}

	public override void OnPlayerLogin()
	{
		SendRequestYuXBaoInfo();
	}

	public override void OnPlayerLogout()
	{
		// Handlers are removed here and the cache is cleared, so the next request starts from
		// server data.
		UnRegisterMsg();
		m_YuXBaoInfo = null;
	}

	/// <summary>
	/// 消息注册
	/// </summary>
    private void RegisterMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }

    }

	private void UnRegisterMsg()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(client != null)
		{
			client.UnRegisterMessageHandler(COMMANDS,OnRecvMessage);
		}
	}

#region //数据发送

	private void SendRequestYuXBaoInfo()//向服务器请求YuXBaoInfo
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(client != null)
		{
			client.SendMessageEmpty((int)GameMessage.GM_YUXBAO_OPEN_REQUEST);
		}
	}

	private void SendRequestBuyYuXBao(int boundType)//向服务器请求购买档位
	{
		PBMessage.GM_YuXBao_BuyFoundRequest buyreq = new PBMessage.GM_YuXBao_BuyFoundRequest();
		buyreq.foundType = boundType;
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(client != null)
		{
			client.SendProtoBuf<PBMessage.GM_YuXBao_BuyFoundRequest>((int)GameMessage.GM_YUXBAO_BUYFOUND_REQUEST,buyreq);
		}
	}

	private void SendRequestMoneyRecieve()//向服务器请求领钱
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(client != null)
		{
			client.SendMessageEmpty((int)GameMessage.GM_YUXBAO_GETREBATE_REQUEST);
		}
	}

#endregion

 #region //数据接收

	private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
	{
		// Only the commands in COMMANDS are registered, and the switch has no default, so any
		// other value is ignored.
		GameMessage message = (GameMessage)packet.command;
		switch(message)
		{
		case GameMessage.GM_YUXBAO_OPEN_RESPONSE:
			ProcessYuXBaoInfo(packet);//查询预插宝信息
			break;

		case GameMessage.GM_YUXBAO_BUYFOUND_RESPONSE:
			ProcessBuyYuXBao(packet);//服务器返回购买后的档次
			break;

		case GameMessage.GM_YUXBAO_GETREBATE_RESPONSE:
			ProcessMoneyRecieve(packet);//服务器返回领钱的结果
			break;

		case GameMessage.GM_YUXBAO_BUYFOUND_FLAG:
			ProcessIsBuyYuXBao(packet);//服务器返回是否购买的结果
			break;
		}
	}

	/// <summary>
	/// 处理返回预插宝信息
	/// </summary>
	/// <param name="packet">Packet.</param>
	private void ProcessYuXBaoInfo(GTNetPacket packet)
	{
		PBMessage.GM_YuXBao_OpenResponse infoResponse = FTGameClient.DeserializeProtoBuf<PBMessage.GM_YuXBao_OpenResponse>(packet);
		if(infoResponse != null)
		{
			// Only cached here; the view gets it the next time it calls NotifyYuXBaoInfo.
			m_YuXBaoInfo = infoResponse;

		}
	}
/// <summary>
/// Process the buy yu XB ao.
/// </summary>
/// <param name="packet">Packet.</param>
	private void ProcessBuyYuXBao(GTNetPacket packet)
	{
		PBMessage.GM_YuXBao_BuyFoundResponse phone = FTGameClient.DeserializeProtoBuf<PBMessage.GM_YuXBao_BuyFoundResponse>(packet);
		if(phone != null)
		{
			// Result 0 first tells the view, then resets the cached record to the new tier.
			// Because 0 also fails the result == 1 test, the else branch below shows a tip keyed
			// "buy_" plus that result's enum name as well.
			if(phone.result == 0)
			{
				updateView("UpdateBuyState",phone.foundType);
				UpdateBuyState(phone.foundType);
			}

			// Result 1 opens a dialog with lackGold inserted; pressing OK leads to IsSureBuyGold.
			if(phone.result == 1)
			{
				string first_tips = Localization.Localize("buy_goldnotenough");
				first_tips = first_tips.Insert(4,"[FFF000]" + phone.lackGold.ToString() + "[-]");
				GTScene curScene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
				GTWindowManager.DialogBox(curScene,first_tips,GTDialog.DialogStyle.OKCancel,IsSureBuyGold);
			}
			else
			{
				NotifyResultTips("buy_" + ((YuXBaoResult)phone.result).ToString());
			}
		}
	}

	/// <summary>
	/// Processes the money recieve.
	/// </summary>
	/// <param name="packet">Packet.</param>
	private void ProcessMoneyRecieve(GTNetPacket packet)
	{
		PBMessage.GM_YuXBao_GetRebateResponse phone = FTGameClient.DeserializeProtoBuf<PBMessage.GM_YuXBao_GetRebateResponse>(packet);
		if(phone != null)
		{
			// On success, the view and the cache both mark today as claimed, then a prompt shows
			// getGold. Any other result shows a tip keyed "recieve_" plus its enum name.
			if(phone.result == 0)
			{
				updateView("UpdateGetDailyMoney",null);
				UpdateGetState();
				string temp05 = Localization.Localize("Yuxbao_GetSuccess");
				string changetemp = "[FFF000] " + phone.getGold.ToString();
				temp05 = temp05.Insert(2,changetemp);
				
				PromptMessage.GetInterface().notifyOneEvent(Vector3.one,temp05);
			}
			else
			{
				NotifyResultTips("recieve_" + ((YuXBaoResult)phone.result).ToString());
			}
		}
	}

	/// <summary>
	/// 处理是否已购买预插宝的回包
	/// </summary>
	/// <param name="packet">Packet.</param>
	private void ProcessIsBuyYuXBao(GTNetPacket packet)
	{
		PBMessage.GM_YuXBao_BuyFoundFlag phone = FTGameClient.DeserializeProtoBuf<PBMessage.GM_YuXBao_BuyFoundFlag>(packet);
		if(phone != null)
		{
			if(phone.flag != 0)
			{
			}
		}
	}
#endregion

#region //提示框
	/// <summary>
	/// 是否购买金币折扣
	/// </summary>
	/// <param name="dialog">Dialog.</param>
	/// <param name="action">Action.</param>
	private void IsSureBuyGold(GTDialog dialog, GTDialog.Action action)
	{
		// OK closes this window and then acts as if the pay button had been clicked.
		if (action == GTDialog.Action.OK)
		{
			CloseWindow();
			UIMain.getInstance().notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_PAY);
		}
	}

	private void NotifyResultTips(string path)
	{
		string temp = Localization.Localize(path);
		PromptMessage.GetInterface().notifyOneEvent(Vector3.one,temp);
	}
	private void CloseWindow()
	{
		if(m_window != null)
		{
			GTWindowManager.CloseWindow(ref m_window);
		}
	}
#endregion

#region //更新状态
	private void UpdateBuyState(int buyfounds)//更新购买档次
	{
		if(m_YuXBaoInfo != null)
		{
			int gettotalday = 0;
			bool isset = false;
			// Breaks on the first tier whose totalGold matches. When none matches, the cache is
			// left unchanged.
			for(int i = 0; i < m_YuXBaoInfo.foundData.Count; i ++)
			{
				PBMessage.GM_YuXBao_FoundData gmfoundtype = m_YuXBaoInfo.foundData[i];
				if(gmfoundtype.totalGold == buyfounds)
				{
					gettotalday = gmfoundtype.giftDay;
					isset = true;
					break;
				}
			}
			if(isset)
			{
				// Uses the same layout as the view's record: a 1, then one 0 per day. TryParse
				// fails past 18 days, and the old getInfo is then kept while the other fields are
				// still reset.
				string newrecord = "1";
				for(int l = 1; l <= gettotalday; l++)
				{
					newrecord += "0";
				}
				
				m_YuXBaoInfo.curDays = 1;
				m_YuXBaoInfo.hasGet = 0;
				m_YuXBaoInfo.foundType = buyfounds;
				long newgetinfo = 0L;
				bool issuccess = long.TryParse(newrecord,out newgetinfo);
				if(issuccess)
				{
					m_YuXBaoInfo.getInfo = newgetinfo;
				}
				else
				{
					Helper.LogError("string to long error");
				}
			}
		}
	}
	/// <summary>
	/// 更新领取信息的领取状态
	/// </summary>
	private void UpdateGetState()  //更新领取规则
	{
		if(m_YuXBaoInfo != null)
		{
			m_YuXBaoInfo.hasGet = 1;
			string getrecord_str = m_YuXBaoInfo.getInfo.ToString();
			string newrecord = string.Empty;
			for(int i = 0; i < getrecord_str.Length; i++)
			{
				string value = getrecord_str[i].ToString();
				// Marks today's digit as claimed, e.g. 1000 with curDays 2 becomes 1010.
				if(i == m_YuXBaoInfo.curDays)
				{
					value = "1";		
				}
				newrecord += value;
			}
			long getinfo = 0L;
			bool issuccess = long.TryParse(newrecord,out getinfo);
			if(issuccess)
			{
				m_YuXBaoInfo.getInfo = getinfo;
			}
			else
			{
				Helper.LogError("string to long error");
			}
		}
	}

	/// <summary>
	/// 更新预插宝的档次
	/// </summary>
	private void NotifyYuXBaoInfo()
	{
		if(m_YuXBaoInfo != null)
		{
			updateView("UpdateAllFoundsInfo",m_YuXBaoInfo);
		}
		else
		{
			// With no cache, this only sends the request. The reply fills the cache but doesn't
			// push it to the view.
			SendRequestYuXBaoInfo();
		}
	}
#endregion
}
