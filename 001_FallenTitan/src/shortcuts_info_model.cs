/*
 * Keeps the consumable hotkey slots in step with the server. It registers for three reply messages
 * in Start and drops them in OnDestroy. The send methods request a slot change, a read of all
 * slots, or a swap of two slots. Each reply updates the shared Consumable instance and then
 * notifies views through updateView, or passes a nonzero result code on to the view as an error.
 */
using FallenTitan;
using PBMessage;
using ZalveFen;

public class shortcuts_info_model : BaseModel
{
    Consumable comsum;
    private PlayerBagManager m_BagManager;
    /// <summary>
    /// The swap reply carries only a result code, so the positions of the latest swap request are
    /// kept here for ExchangeHotkey.
    /// </summary>
    int temp_pre_posi;
    int temp_cur_posi;

    public shortcuts_info_model()
		: base(Model_Type.Model_shortcuts)
    {
        
    }
	
    /// <summary>
    /// Only these three reply commands reach OnRecvMessage.
    /// </summary>
    static int[] COMMANDS = new int[] {
		(int)GameMessage.GM_SET_CONSUMABLE_HOTKEY_RETURN,
		(int)GameMessage.GM_READ_PLAYER_APPEND_RETURN,
		(int)GameMessage.GM_EXCHANGE_CONSUME_HOTKEY_RETURN,
	};

    void Start()
    {
        base.Start();
		
        FTGameClient core_logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (core_logic != null)
		{
            core_logic.RegisterMessageHandler(COMMANDS, this.OnRecvMessage);
		}
		
        // The same shared Consumable that other code reads for slot data.
        comsum = Consumable.getinstance();
    }

    void InitNetWorkCommand()
    {
        FTGameClient core_logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (core_logic != null)
        {
            core_logic.RegisterMessageHandler(COMMANDS, this.OnRecvMessage);
		}
		
    }

    public override void OnPlayerLogin()
    {
    }


    void OnDestroy()
    {
        FTGameClient core_logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (core_logic != null)
		{
			core_logic.UnRegisterMessageHandler(COMMANDS, this.OnRecvMessage);
		}
    }

    void SendHotKeyConsum(HotKey hotkey)
    {
        GM_SetConsumableHotkey msg = new GM_SetConsumableHotkey();
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        msg.keypos = hotkey.keyposition;
        msg.type = hotkey.typeid;
        client.SendProtoBuf<GM_SetConsumableHotkey>((int)GameMessage.GM_SET_CONSUMABLE_HOTKEY, msg);
    }

    void SendReadHotKey()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        client.SendMessageEmpty((int)GameMessage.GM_READ_PLAYER_APPEND);
    }

    void SendExchangdHotkey(ConsumChange exchange)
    {
        GM_ExchangeConsumeHotKey msg = new GM_ExchangeConsumeHotKey();
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        msg.newpos = exchange.cur_posi;
        msg.oldpos = exchange.pre_posi;
        // Each new request overwrites these, so a reply is applied with the positions of the most
        // recent request.
        temp_pre_posi = msg.oldpos;
        temp_cur_posi = msg.newpos;
        client.SendProtoBuf<GM_ExchangeConsumeHotKey>((int)GameMessage.GM_EXCHANGE_CONSUME_HOTKEY_REQUEST, msg);
    }

    void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        GameMessage msg = (GameMessage)packet.command;
        Helper.Log(msg);
        switch (msg)
        {
            case GameMessage.GM_SET_CONSUMABLE_HOTKEY_RETURN:
                ProcessConsumHotKey(packet);
                break;
            case GameMessage.GM_READ_PLAYER_APPEND_RETURN:
                ProcessReadComsum(packet);
                break;
            case GameMessage.GM_EXCHANGE_CONSUME_HOTKEY_RETURN:
                ExchangeHotkey(packet);
                break;
        }
    }
		
    void ProcessReadComsum(GTNetPacket packet)
    {
        GMPlayerAppend hotkey = FTGameClient.DeserializeProtoBuf<GMPlayerAppend>(packet);
        if (null == hotkey)
        {
            return;
        }
        // Each of the six hotkey fields fills the slot with the same order number, and the reply
        // also carries the remaining skill points.
        comsum.Initdata(hotkey.consumablehotkey1,hotkey.consumablehotkey2,hotkey.consumablehotkey3,hotkey.consumablehotkey4,hotkey.consumablehotkey5,hotkey.consumablehotkey6);
        PlayerSkillManager.GetManager().GetSkillPoint = hotkey.remainsp;
    }

    void ProcessConsumHotKey(GTNetPacket packet)
    {
        GM_SetConsumableHotkeyReturn consum = FTGameClient.DeserializeProtoBuf<GM_SetConsumableHotkeyReturn>(packet);
		if (null == consum)
		{
			return;
		}
        if (consum.result != 0)
        {
            updateView("ShowSetHotkeyError", consum.result);
        }
        else
        {
            // ChangeConsumable uses keypos as a zero-based slot index.
            comsum.ChangeConsumable(consum.keypos,consum.type);
            updateView("ShowConsumable");
            updateView("HotKeyChange");
        }
        
    }

    void ExchangeHotkey(GTNetPacket packet)
    {
        GM_Result hotkey = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
        if (null == hotkey)
        {
            return;
        }
        if (hotkey.m_Result != 0)
        {
            updateView("ShowSetHotkeyError", hotkey.m_Result);
        }
        else
        {
            // The swap is applied locally only after the server reports success.
            comsum.Exchange(temp_pre_posi, temp_cur_posi);
            updateView("ShowConsumable");
            updateView("HotKeyChange");
        }
    }
}
