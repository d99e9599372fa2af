/*
 * Runs the client side of in-game recharging over the Logic network client. DealChargeOrder takes
 * an order from a shop button and either opens an order window or sends a create-payment request
 * under a new GUID. OnRecvMessage then routes the server's replies: a successful create opens the
 * platform payment window, and an App Store verify reply shows a result dialog and closes the
 * transaction. Handlers for COMMANDS are registered in initNetwork and removed on logout, and a
 * server notify sets whether large App Store purchases first go through the order window. A lost
 * App Store order is sent again only after the player confirms a dialog.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using ZalveFen;
using PBMessage;
using FallenTitan;


public class RechargeModel : BaseModel
{
    public int m_currentDiamond = 0;
    public int m_currentCount = 0;
    public string m_clientOrderId = string.Empty;
    public string m_OrderID = string.Empty;
    /// <summary>
    /// The replies this model handles; the same array and callback go to both register and
    /// unregister, so the two calls must stay in step.
    /// </summary>
    public static int[] COMMANDS = new int[]
	{
		(int)GameMessage.GM_CREATE_PAYMENT_RETURN,//发起支付返回
		(int)GameMessage.GM_APPSTORE_VERIFY_ORDER_RETURN,//苹果支付返回
		(int)GameMessage.GM_RECHARGE_BUTTON_NOTIFY,//是否允许大额购买
	};

    /// <summary>
    /// Holds the order shown in the order window; DealChargeOrder sets it before opening that
    /// window and clears it after sending a payment request.
    /// </summary>
    public chargeOrder cgOrder
    {
        get { return m_Order; }
        set { m_Order = value; }
    }
    protected  chargeOrder m_Order = null;

    protected  bool m_isRecording = false;

    public void SetCurrentDiamond(int diamond)
    {
        m_currentDiamond = diamond;
    }

    public void SetCurrentCount(int count)
    {
        m_currentCount = count;
    }

    /// <summary>
    /// Written only by the GM_RECHARGE_BUTTON_NOTIFY reply and read in DealChargeOrder; it starts
    /// false, so until the server says otherwise every order goes straight to RequestPay.
    /// </summary>
    protected bool bAllowBuyMostInApp = false;

    public RechargeModel() : base(Model_Type.Model_Recharge)
    {
        initNetwork();
    }

    public override void Start()
    {
        base.Start();
        initNetwork();
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <returns></returns>
    public override void initNetwork()
    {
        // 1.获取网络连接对象
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        // With no Logic client nothing is registered, and replies for COMMANDS never reach
        // OnRecvMessage.
        if (client != null)
        {
            // 2.2 注册消息
            client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    /// <summary>
    /// 角色登出处理
    /// </summary>
    /// <returns></returns>
    public override void OnPlayerLogout()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }
	
	/// <summary>
	/// Dispatches on the packet's command id; any id outside COMMANDS matches no case and is
	/// ignored.
	/// </summary>
	public void OnRecvMessage (FTGameClient client, GTNetPacket pack ) {
		GameMessage t_msg_id = (GameMessage)(pack.command);
		switch (t_msg_id)
		{

            case GameMessage.GM_CREATE_PAYMENT_RETURN:
                {
                    ParseRequestPayReturn(pack);
                }
                break;
            case GameMessage.GM_APPSTORE_VERIFY_ORDER_RETURN:
                {					
                    ParseRequestAppStoreVerifyOrderReturn(pack);
                }
                break;
             case GameMessage.GM_RECHARGE_BUTTON_NOTIFY:
                {
                    GM_Result t_result = FTGameClient.DeserializeProtoBuf<GM_Result>(pack);
                    if (t_result == null)
                    {
                        return;
                    }
                    // Only results 0 and 1 change the flag; any other value, or a failed parse,
                    // keeps the previous setting.
                    if (t_result.m_Result == 0)
                    {
                        bAllowBuyMostInApp = false;
                    }
                    else if (t_result.m_Result == 1)
                    {
                        bAllowBuyMostInApp = true;
                    }
                }
                break;
		}
	}


    public void RequestPay(GM_CreatePayment sendPack)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf((int)GameMessage.GM_CREATE_PAYMENT_REQUEST, sendPack);

            // Shows a loading wait under the key RequestPay with 5 as its limit, and the callback
            // stops the wait by the key it receives; ParseRequestPayReturn stops it earlier only
            // on success.
            Wait.showLoad("RequestPay", true, (str) =>
                {
                    Wait.stopWait(str);
                }, 5);
        }
    }

    public void ParseRequestPayReturn(GTNetPacket pack)
    {
        UnityEngine.Debug.Log("RechargeModel ParseRequestPayReturn");

        GM_Result t_result = FTGameClient.DeserializeProtoBuf<GM_Result>(pack);
        if (t_result == null)
		{
			//消息解析失败
			return;
		}
        // Only result 0 goes on. It uses m_currentDiamond and m_currentCount, which
        // DealChargeOrder stores right after calling RequestPay, and passes the server's userData
        // to the payment window.
        if (t_result.m_Result == 0)
        {
            UnityEngine.Debug.Log("RechargeModel ParseRequestPayReturn openPaymentWindow");

            GameApplicationInformation.getInstance().openPaymentWindow(m_currentDiamond, m_currentCount, t_result.userData);
            Wait.stopWait("RequestPay");
        }
        else
        { 
            //创建订单失败
            return;
        }
    }


    public void RequestAppStoreVerifyOrder(GM_AppStore_Verify_Order sendPack)
    {

        UnityEngine.Debug.Log("RechargeModel RequestAppStoreVerifyOrder");

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf((int)GameMessage.GM_APPSTORE_VERIFY_ORDER_REQUEST, sendPack);
        }
    }


    public void ParseRequestAppStoreVerifyOrderReturn(GTNetPacket pack)
    {
        UnityEngine.Debug.Log("RechargeModel ParseRequestAppStoreVerifyOrderReturn");

        GM_AppStore_Verify_Order_Return t_result = FTGameClient.DeserializeProtoBuf<GM_AppStore_Verify_Order_Return>(pack);
        GTScene t_scene = FTCharacterManager.GetManager().GetScene();
        // Code 0 shows gold times quantity, e.g. 60 gold with quantity 2 shows 120; codes 2 and 4
        // share one message, code 3 shows the raw code, and any other code shows no dialog.
        if (t_result.m_result == 0)
        {
            GTWindowManager.DialogBox(t_scene, Localization.Localize("recharge 2") + (t_result.gold * t_result.quantity) + Localization.Localize("cost type 1"), GTDialog.DialogStyle.OK, null);
        }
        else if (t_result.m_result == 2 || t_result.m_result == 4)
        {
            GTWindowManager.DialogBox(t_scene, Localization.Localize("recharge appstore 0"), GTDialog.DialogStyle.OK, null);
        }
		else if (t_result.m_result == 3)
		{
			GTWindowManager.DialogBox(t_scene, "role error" + t_result.m_result, GTDialog.DialogStyle.OK, null );
		} 

        // Runs for every result code, including the codes that show no dialog.
        GameApplicationInformation.getInstance().processOneTransaction(t_result.m_result);
    }



    public void ChooseSendLostOrder(string orderid)
    {
        UnityEngine.Debug.Log("RechargeModel ChooseSendLostOrder 1");

        // An empty id returns here before any dialog is shown.
        if (orderid.Length <= 0)
        {
            UnityEngine.Debug.Log("RechargeModel ChooseSendLostOrder 2");
            return;
        }
        UnityEngine.Debug.Log("RechargeModel ChooseSendLostOrder 3");


        // Kept in a field because the dialog callback SendLostOrder receives no order id of its
        // own.
        m_OrderID = orderid;


        UnityEngine.Debug.Log("RechargeModel ChooseSendLostOrder 4");


        GTScene t_scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.DialogBox(t_scene, Localization.Localize("recharge appstore 1"), GTDialog.DialogStyle.OKCancel, SendLostOrder);


        UnityEngine.Debug.Log("RechargeModel ChooseSendLostOrder 5");
    }




    private void SendLostOrder(GTDialog dialog, GTDialog.Action action)
    {
        // Only OK finishes the stored order; any other action does nothing.
        if (action == GTDialog.Action.OK)
        {
            GameApplicationInformation.getInstance().finshPayment(m_OrderID);

        }
    }



    public string CreateOrderStr()
    {
        // Each call returns a new GUID string, used as the client order id in GM_CreatePayment.
        return System.Guid.NewGuid().ToString();
    }

    /// <summary>
    /// 充值配表信息进行处理
    /// </summary>
    /// <param name="order"></param>
    public void DealChargeOrder(chargeOrder order)
    {
        UnityEngine.Debug.Log("DealChargeOrder");

        // The order window opens only when large purchases are allowed, GetIsAppStore is true and
        // the order's count is not yet confirmed; in every other case the payment request is sent
        // at once.
        if (bAllowBuyMostInApp && GameApplicationInformation.getInstance().GetIsAppStore() && !order.m_bSureCount)
        {
            UnityEngine.Debug.Log("DealChargeOrder 1");

            cgOrder = order;
            GTScene scene = FTCharacterManager.GetManager().GetScene();
            GTWindowManager.OpenWindow(scene, "ui/scene_shopmall/rechargeOrder", GTWindow.WindowLayer.SubWindow, typeof(reChargeOrderWindow), OpenChargeOrderWindowCallback);
        }
        else
        {
            UnityEngine.Debug.Log("DealChargeOrder 2");

            GM_CreatePayment sendPack = new GM_CreatePayment();
            sendPack.orderid = CreateOrderStr();
            sendPack.platform = (int)GameApplicationInformation.getRunTimePlatform();
            sendPack.channel = GameApplicationInformation.getInstance().Channel();
            UnityEngine.Debug.Log("sendPack.channel=" + sendPack.channel);
            // int.Parse throws a FormatException if the app id text is not a whole number.
            sendPack.appid = int.Parse(GameApplicationInformation.getInstance().GetAppId());
            // Total gold is gold per unit times count, e.g. 300 gold with a count of 2 gives 600.
            sendPack.gold = (uint)(order.m_Gettted * order.m_count);
            sendPack.roleid = FTPlayerLocal.roleInfo.m_RoleID;

            UnityEngine.Debug.Log("orderid=" + sendPack.orderid +
                                  " platform= " + sendPack.platform +
                                  " channel=" + sendPack.channel +
                                  " appid=" + sendPack.appid +
                                  " gold=" + sendPack.gold +
                                  " roleid=" + sendPack.roleid);

			#region 创建订单
                 RequestPay(sendPack);

                 cgOrder = null;
			#endregion
            // Stored after sending so that ParseRequestPayReturn can pass them to the payment
            // window.
            m_currentCount = order.m_count;
            m_currentDiamond = order.m_Gettted;
        }
    }
    private void OpenChargeOrderWindowCallback(GTWindow win)
    {
    }
}
