/*
 * Connects the auction screen to the logic server. It registers one handler, OnRecvMessage, for
 * the nine auction reply messages in COMMANDS. Each reply is deserialized into its protobuf result
 * type and passed to updateView under a fixed string key. Private senders copy request objects
 * into protobuf requests. Handler registration follows the object's life: Start registers, logout
 * unregisters, login unregisters and then registers again, and OnDestroy unregisters. Start also
 * binds the auction unlock button on the main UI to OpenAuctionWindow.
 */
using FallenTitan;
using UnityEngine;
using Ionic.Zlib;
using ZalveFen;
public class AuctionModel : BaseModel
{
	/// <summary>
	/// Passes the model type straight to BaseModel; no auction wiring happens until Start runs.
	/// </summary>
	public AuctionModel(Model_Type type_id)
        : base(type_id)
    {
    }

	/// <summary>
	/// Reply ids this model listens for. Registering and unregistering both use this same array,
	/// and each id has a matching case in OnRecvMessage, so a new reply needs an entry here and a
	/// case there.
	/// </summary>
	private static readonly int[] COMMANDS = { 
		(int)GameMessage.GM_AUCTION_REQUEST_MINE_RETURN,
		(int)GameMessage.GM_AUCTION_SALE_SINGLE_RETURN,
        (int)GameMessage.GM_AUCTION_SALE_MULTI_RETURN,
		(int)GameMessage.GM_AUCTION_CANCEL_SALE_RETURN,
        (int)GameMessage.GM_AUCTION_SALE_GOLD_RETURN,
        (int)GameMessage.GM_AUCTION_QUERY_KINDS_RETURN,
        (int)GameMessage.GM_AUCTION_QUERY_PAGE_RETURN,
        (int)GameMessage.GM_AUCTION_BUY_RETURN,
        (int)GameMessage.GM_AUCTION_SORT_RETURN
		};


    void Start()
    {
        // Runs the base model's start-up before the auction-specific wiring below.
        base.Start();
        // The auction button is registered once per Start; message handlers are registered here
        // and again on each login after a logout.
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_AUCTION, OpenAuctionWindow);

        RegisterMsg();
    }

    public override void OnPlayerLogin()
    {
        // Start has already registered once, so the handlers are removed before being added again
        // rather than being added directly.
        UnRegisterMsg();
        RegisterMsg();
    }

	public override void OnPlayerLogout()
	{
        // Logout drops the handlers, and OnPlayerLogin registers them again.
        UnRegisterMsg();
	}

    void OnDestroy()
    {
        // Destroying the component removes the handlers the same way logout does.
        UnRegisterMsg();
    }

    private void RegisterMsg()
    {
		// If the logic client does not exist yet, registration is skipped silently and happens
		// again only on the next login.
		FTGameClient client = FTClientManager.GetManager().GetClient( FTClientManager.ClientId.Logic );
		if( client != null )
		{		
			// Registering and unregistering both build a delegate over OnRecvMessage with the same
			// COMMANDS array, so both calls name the same handler set.
			client.RegisterMessageHandler( COMMANDS,
								new OnRecvMessageDelegate( OnRecvMessage) );	
		}
    }

    private void UnRegisterMsg()
    {
		FTGameClient client = FTClientManager.GetManager().GetClient( FTClientManager.ClientId.Logic );
		if( client != null )
		{		
			client.UnRegisterMessageHandler( COMMANDS,
								new OnRecvMessageDelegate( OnRecvMessage) );	
		}
    }


    #region 发消息
    /// <summary>
    /// 请求自己的交易
    /// </summary>
    private void SendMineMsg()
    {
        // Each sender in this model looks up the logic client and sends only when it exists; with
        // no client, the request is dropped without any error.
        FTGameClient client = FTClientManager.GetManager().GetClient( FTClientManager.ClientId.Logic );
        if( client != null ) {
            // The request for the player's own listings carries no body, only the message id.
            client.SendMessageEmpty((int)GameMessage.GM_AUCTION_REQUEST_MINE);
        }
    }

    public void OpenAuctionWindow()
    {
        GTScene sc = FTCharacterManager.GetManager().GetScene();
        // Opens the auction prefab as a sub-window with an FTAuctionWindow component in the
        // character manager's scene; setup continues in the callback once the window exists.
        GTWindowManager.OpenWindow(sc, "ui/scene_auction/ui", GTWindow.WindowLayer.SubWindow, typeof(FTAuctionWindow), new GTWindowManager.OpenWindowCallback(this.OpenAuctionWindowCallback));
    }

    private void OpenAuctionWindowCallback(GTWindow ui)
	{	    
		GTWindowManager.SetCloseDelegate(ui);
	}

    /// <summary>
    /// 收到消息
    /// </summary>
    private void OnRecvMessage( FTGameClient client, GTNetPacket packet )
    {
        // Each case decodes the packet into the protobuf type for that reply and hands it to
        // updateView under a fixed key. A command outside these nine cases is ignored.
        switch ((GameMessage)packet.command) {
            case GameMessage.GM_AUCTION_REQUEST_MINE_RETURN:            // 返回我寄卖的物品
                {
                    PBMessage.GM_AuctionQueryMineResult mineResult = FTGameClient.DeserializeProtoBuf<PBMessage.GM_AuctionQueryMineResult>(packet);
                    updateView("ReceiveAuctionMine", mineResult);
                }           
            break;
            case GameMessage.GM_AUCTION_SALE_SINGLE_RETURN:             // 返回寄卖单件物品的结果
                {
                    PBMessage.GM_AuctionSaleSingleResult saleSingleResult = FTGameClient.DeserializeProtoBuf<PBMessage.GM_AuctionSaleSingleResult>(packet);
                    updateView("ReceiveSaleSingleResult", saleSingleResult);
                }
                break;
            case GameMessage.GM_AUCTION_SALE_MULTI_RETURN:              // 返回寄卖多件物品结果
                {
                    PBMessage.GM_AuctionSaleMultiResult saleMultiResult = FTGameClient.DeserializeProtoBuf<PBMessage.GM_AuctionSaleMultiResult>(packet);
                    // The key is spelled "ReceiveSaleMultyResult", so a view listening for it must
                    // use that exact string.
                    updateView("ReceiveSaleMultyResult", saleMultiResult);
                }
                break;
            case GameMessage.GM_AUCTION_CANCEL_SALE_RETURN:             // 返回取消寄卖结果
                {
                    PBMessage.GM_AuctionCancelSaleResult cancelSaleResult = FTGameClient.DeserializeProtoBuf<PBMessage.GM_AuctionCancelSaleResult>(packet);
                    updateView("ReceiveCancelSaleResult", cancelSaleResult);
                }
                break;
            case GameMessage.GM_AUCTION_SALE_GOLD_RETURN:               // 返回寄卖金币结果
                {
                    PBMessage.GM_AuctionSaleGoldResult saleGoldResult = FTGameClient.DeserializeProtoBuf<PBMessage.GM_AuctionSaleGoldResult>(packet);
                    updateView("ReceiveSaleGoldResult", saleGoldResult);
                }
                break;
            case GameMessage.GM_AUCTION_QUERY_KINDS_RETURN:             // 返回请求某些类型的结果
                {
                    PBMessage.GM_AcutionQueryKindsResult queryKindsResult = FTGameClient.DeserializeProtoBuf<PBMessage.GM_AcutionQueryKindsResult>(packet);
                    updateView("ReceiveAuctionKindsResult", queryKindsResult);
                }
                break;
            case GameMessage.GM_AUCTION_QUERY_PAGE_RETURN:              // 返回请求某一页结果
                {
                    PBMessage.GM_AcutionQueryPageResult queryPageResult = FTGameClient.DeserializeProtoBuf<PBMessage.GM_AcutionQueryPageResult>(packet);
                    updateView("ReceiveQueryPageResult", queryPageResult);
                }
                break;
            case GameMessage.GM_AUCTION_BUY_RETURN:                     // 返回购买结果
                {
                    PBMessage.GM_AuctionBuyResult buyResult = FTGameClient.DeserializeProtoBuf<PBMessage.GM_AuctionBuyResult>(packet);
                    updateView("ReceiveBuyResult", buyResult);
                }
                break;
            case GameMessage.GM_AUCTION_SORT_RETURN:            // 返回排序结果
                {
                    PBMessage.GM_AuctionSortResult sortResult = FTGameClient.DeserializeProtoBuf<PBMessage.GM_AuctionSortResult>(packet);
                    updateView("ReceiveSortResult", sortResult);
                }
                break;
        }
    }

    #region 玩家自己向服务器发送的消息
    private void SendSaleSingleMsg(CAuctionObj obj)
	{
	    // A null listing sends nothing.
	    if(obj == null) {
	        return ;
	    }
		PBMessage.GM_AuctionSaleSingle msg = new PBMessage.GM_AuctionSaleSingle();
		msg.gmid = obj.gmid;
		msg.grid = obj.grid;
		// The bag type enum is sent as its integer value in packid, together with the item's grid
		// slot and gmid.
		msg.packid = (int)obj.bag_type;
		msg.duration = obj.Time_Seconds;
		msg.cost = obj.price;
		FTGameClient client = FTClientManager.GetManager().GetClient( FTClientManager.ClientId.Logic );
		if( client != null ) {
			client.SendProtoBuf<PBMessage.GM_AuctionSaleSingle>((int)GameMessage.GM_AUCTION_SALE_SINGLE, msg);
		}
	}

    private void SendSaleMultiMsg(CAuctionObj obj)
	{       
        if(obj == null) {
            return ;
        }
		PBMessage.GM_AuctionSaleMulti msg = new PBMessage.GM_AuctionSaleMulti();
		// A multi-item sale identifies the goods by type id and count rather than by one gmid and
		// slot.
		msg.type = (int)obj.typeid;
		msg.count = obj.count;
		msg.cost = obj.price;
		msg.duration = obj.Time_Seconds;
		FTGameClient client = FTClientManager.GetManager().GetClient( FTClientManager.ClientId.Logic );
		if( client != null ) {
			client.SendProtoBuf<PBMessage.GM_AuctionSaleMulti>((int)GameMessage.GM_AUCTION_SALE_MULTI, msg);
		}
	}

    private void SendSaleGoldMsg(CAuctionSaleGold sale_gold)
	{        
        if(sale_gold == null) {  
            return ;
        }     
		PBMessage.GM_AuctionSaleGold msg = new PBMessage.GM_AuctionSaleGold();
		msg.cost = sale_gold.cost;
		msg.duration = sale_gold.duration;
		msg.type = sale_gold.count;
		FTGameClient client = FTClientManager.GetManager().GetClient( FTClientManager.ClientId.Logic );
		if( client != null ) {
			client.SendProtoBuf<PBMessage.GM_AuctionSaleGold>((int)GameMessage.GM_AUCTION_SALE_GOLD, msg);
		}
	}

    private void SendCancelSaleMsg(long gmid)
	{	   
        // A gmid of 0 sends nothing; any other value, including a negative one, is sent unchanged.
        if(gmid == 0) {
        	return ;       
        }
		PBMessage.GM_AuctionCancelSale msg = new PBMessage.GM_AuctionCancelSale();
		msg.gmid = gmid;
		FTGameClient client = FTClientManager.GetManager().GetClient( FTClientManager.ClientId.Logic );
		if( client != null ) {
			client.SendProtoBuf<PBMessage.GM_AuctionCancelSale>((int)GameMessage.GM_AUCTION_CANCEL_SALE, msg);
		}
	}

    /// <summary>
    /// The page request is forwarded unchanged and without a null check, so the caller builds the
    /// whole message.
    /// </summary>
    private void SendQueryPageMsg(PBMessage.GM_AcutionQueryPage rgsc)
    {       
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<PBMessage.GM_AcutionQueryPage>((int)GameMessage.GM_AUCTION_QUERY_PAGE, rgsc);
        }
    }

    private void SendAuctionBuyMsg(CAuctionBuy buy)
	{      
        if(buy == null) {  
            return ;
        }      
		PBMessage.GM_AuctionBuy msg = new PBMessage.GM_AuctionBuy();
		msg.saler = buy.roleId;
		msg.gmid = buy.gmid;
		msg.count = buy.count;
		FTGameClient client = FTClientManager.GetManager().GetClient( FTClientManager.ClientId.Logic );
		if( client != null ) {
			client.SendProtoBuf<PBMessage.GM_AuctionBuy>((int)GameMessage.GM_AUCTION_BUY, msg);
		}
	}
	
	
	/// <summary>
	/// cqk itself is not null-checked; only its kinds list is.
	/// </summary>
	private void SendQueryMsg (CAuctionQueryKinds cqk)
	{		
		PBMessage.GM_AuctionQueryKinds query = new PBMessage.GM_AuctionQueryKinds();
        if (cqk.kinds != null) {
            foreach (int kind in cqk.kinds) {
                // Negative kinds are dropped and a null list sends an empty query. For example,
                // kinds {3, -1, 7} are sent as {3, 7}.
                if(kind >= 0) {
                    query.kinds.Add(kind);
                }
            }           
        }
		FTGameClient client = FTClientManager.GetManager().GetClient( FTClientManager.ClientId.Logic );
		if( client != null ) {
			client.SendProtoBuf<PBMessage.GM_AuctionQueryKinds>((int)GameMessage.GM_AUCTION_QUERY_KINDS, query);
		}
	}
	
	private void SendSortMsg (int sort)
	{	
		PBMessage.GM_AuctionSort request = new PBMessage.GM_AuctionSort();
		// The sort value is passed through without any check.
		request.sort = sort;
		FTGameClient client = FTClientManager.GetManager().GetClient( FTClientManager.ClientId.Logic );
		if( client != null ) {
			client.SendProtoBuf<PBMessage.GM_AuctionSort>((int)GameMessage.GM_AUCTION_SORT, request);
		}
	}
	
	private void SendQuitMsg()
	{
	    PBMessage.GM_AuctionExit exit = new PBMessage.GM_AuctionExit();
        // The exit request carries the local player's role id, read from FTPlayerLocal at send
        // time.
        exit.roleid = FTPlayerLocal.roleInfo.m_RoleID;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null) {
            client.SendProtoBuf<PBMessage.GM_AuctionExit>((int)GameMessage.GM_ACUTION_EXIT, exit);
        }
	}
    #endregion
    #endregion
}
