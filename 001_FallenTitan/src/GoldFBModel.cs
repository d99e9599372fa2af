/*
 * Handles the client messaging for the gold instance. The constructor registers one handler on the
 * logic client for three request/reply pairs: window info, entering the challenge, and reliving.
 * Each send method sets its own busy flag and sends an empty request. The matching Deal method
 * clears the flag, decodes the reply, and then either passes data to registered views through
 * updateView or shows a localized prompt. Another request of the same kind is dropped while its
 * flag is set.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;

public class GoldFBModel : BaseModel 
{
    protected bool bSendingGetInfo;
    protected bool bSendingGoToGoldFB;
    private bool bSendingRelive;

    public GoldFBModel()
        :base(Model_Type.Model_GoldFB)
    {
        // Registration happens only here, so if the logic client does not exist yet, no handler is
        // registered for this model.
        initNetwork();
    }
    /// <summary>
    /// The request ids are registered too, but OnRecvMessage only acts on the three _RETURN ids.
    /// </summary>
    private static int[] COMMANDS = new int[] 
    {
        	(int) GameMessage.GM_INTO_GOLDFB_REQUEST,            //请求窗口信息
			(int) GameMessage.GM_INTO_GOLDFB_RETURN,             //窗口信息返回

			(int) GameMessage.GM_CHALLENGE_GOLDFB_REQUEST,       //请求副本对战
			(int) GameMessage.GM_CHALLENGE_GOLDFB_RETURN,        //副本对战返回

            (int) GameMessage.GM_RELIVE_GOLDFB_REQUEST,          //复活请求
            (int) GameMessage.GM_RELIVE_GOLDFB_RETURN            //复活返回
        
    };

	// Use this for initialization
	public override void Start () 
    {
        base.Start();
	}
	
    public override void initNetwork()
    {
        FTGameClient logicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logicClient != null)
        {
            logicClient.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        GameMessage command = (GameMessage)packet.command;
        switch (command)
        {
            case GameMessage.GM_INTO_GOLDFB_RETURN:
                DealGoldFBInfo(client, packet);
                break;
            case GameMessage.GM_CHALLENGE_GOLDFB_RETURN:
                DealGoToGoldFBInfo(client, packet); 
                break;
            case GameMessage.GM_RELIVE_GOLDFB_RETURN:
                DealReliveBack(client,packet);
                break; 
        }
    }
    /// <summary>
    /// 请求界面参数
    /// </summary>
    private void SendGetGoldFBInfo()
    {
        FTGameClient logicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logicClient != null && !bSendingGetInfo)
        {
            bSendingGetInfo = true;
            logicClient.SendMessageEmpty((int)GameMessage.GM_INTO_GOLDFB_REQUEST);
        }
    }
    protected void DealGoldFBInfo(FTGameClient client, GTNetPacket packet)
    {
        // The flag is cleared before decoding, so a reply that fails to decode still allows a new
        // request.
        bSendingGetInfo = false;
        GoldFBData data = new GoldFBData();
        GM_IntoGoldFBReturn be = FTGameClient.DeserializeProtoBuf<GM_IntoGoldFBReturn>(packet);
        if (be != null)
        {
            // Maps the reply onto GoldFBData: needTiredValue to costTiredValue, time to
            // curHasCount, maxTime to maxWarCount. Views receive the result under the
            // "DataInitSet" key.
            data.costTiredValue = be.needTiredValue;
            data.curHasCount = be.time;
            data.maxWarCount = be.maxTime;
            data.objectID = be.objectID;
            updateView("DataInitSet", data);
        }
    }
    /// <summary>
    /// 请求进入
    /// </summary>
    private void SendGoToGoldFB()
    {
        FTGameClient logicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logicClient != null && !bSendingGoToGoldFB)
        {
            bSendingGoToGoldFB = true;
            logicClient.SendMessageEmpty((int)GameMessage.GM_CHALLENGE_GOLDFB_REQUEST);
        }
    }
    protected void DealGoToGoldFBInfo(FTGameClient client,GTNetPacket packet)
    {
        bSendingGoToGoldFB = false;
        GM_Request be = FTGameClient.DeserializeProtoBuf<GM_Request>(packet);
        if (be != null)
        {
            // Result codes: 0 shows nothing, 1 shows a level-limit tip, 2 a count-limit tip, 3
            // opens the fatigue purchase dialog, and 4 an unknown-error tip. Any other value is
            // ignored.
            switch (be.request)
            {
                case 0:
                    break;
                case 1:
                    string levelLimitTip = Localization.Localize("GoldFB Tip Level Limit");
                    PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, levelLimitTip, true);
                    break;
                case 2:
                    string countLimitTip = Localization.Localize("GoldFB Tip Count Limit");
                    PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,countLimitTip,true);
                    break;
                case 3:
                    OpenBuyTiredPanel();
                    break;
                case 4:
                    string unknownErrorTip = Localization.Localize("GoldFB Tip unkonwError");
                    PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, unknownErrorTip, true);
                    break;
            }
        }
    }
    public void OpenGoldFBUI()
    {
        // Uses the scene from GTSceneManager, while the fatigue dialog below uses
        // FTCharacterManager's scene.
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();

        ZalveFen.GTWindowManager.OpenWindow(scene,
            "ui/scene_fb_battle/goldFB/GoldFB_Ui",
            GTWindow.WindowLayer.SubWindow, typeof(GoldFBWindow),new GTWindowManager.OpenWindowCallback(EndOpenGoldFBUI));
    }

    private void EndOpenGoldFBUI(GTWindow ui)
    {
    }
    private void OpenBuyTiredPanel()
    {
        // Opens the fatigue purchase dialog on the Dialog layer; this is reached when the
        // challenge reply carries code 3.
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        ZalveFen.GTWindowManager.OpenWindow(scene, 
            "ui/scene_chooseFB/fatigue",
            GTWindow.WindowLayer.Dialog, 
             typeof(FTWindowsFatigue));
    }
    /// <summary>
    /// 请求复活
    /// </summary>
    public void reliveRequest()
    {
        FTGameClient logicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        // The flag stays set until DealReliveBack runs, so repeated calls before the reply send
        // only one request.
        if (logicClient != null && !bSendingRelive)
        {
            bSendingRelive = true;
            logicClient.SendMessageEmpty((int)GameMessage.GM_RELIVE_GOLDFB_REQUEST);
        }
    }
    private void DealReliveBack(FTGameClient client, GTNetPacket packet)
    {
        bSendingRelive = false;
        GM_Request be = FTGameClient.DeserializeProtoBuf<GM_Request>(packet);
        if (be != null)
        {
            // Only code 0 notifies views, under "goldFBRelieveResult" with no data. Code 1 shows
            // the diamond-limit tip, and other codes do nothing.
            switch (be.request)
            {
                case 0:
                    updateView("goldFBRelieveResult", null);
                    break;
                case 1:
                    PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("GoldFB Tip LimitDiamond"), true);
                    break;
                default:
                    break;
            }
        }
    }
}
