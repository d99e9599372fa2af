/*
 * Order window for a recharge package. Start reads the pending chargeOrder from the recharge model
 * and fills the price, amount, bonus and icon widgets. The plus and minus handlers keep a quantity
 * between 1 and 999 shown in Lb_Count. SendOrder multiplies the package values by that quantity
 * and passes the new order to the model's DealChargeOrder. It then closes the window, which also
 * clears the model's pending order.
 */
using UnityEngine;
using ZalveFen;

public class reChargeOrderWindow : GTWindow
{
    public GTWindow mUI;

    protected RechargeModel rechargeModel;

    protected chargeOrder m_Order;

    protected UILabel Lb_Cost;

    protected UILabel Lb_Getted;

    protected UILabel Lb_Count;

    protected UILabel Lb_FreeSend;

    protected UISprite Img_Item;

    protected int count = 1;

    /// <summary>
    /// Upper limit for the quantity; OnClick_Plus clamps to it.
    /// </summary>
    protected int MaxNum = 999;
	// Use this for initialization
    void Start()
    {
        GTWindow window = this;
        rechargeModel = (RechargeModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Recharge);
        // The model's pending order must be set before this window starts, because its fields fill
        // every label below.
        m_Order = rechargeModel.cgOrder;
        Lb_Cost = this.transform.Find("Camera/Anchor/Body/order/CostMoney").GetComponent<UILabel>();
        Lb_Getted = this.transform.Find("Camera/Anchor/Body/order/LableMoney").GetComponent<UILabel>();
        Lb_Count = this.transform.Find("Camera/Anchor/Body/Label_Count").GetComponent<UILabel>();
        Lb_FreeSend = this.transform.Find("Camera/Anchor/Body/Label_FreeSend").GetComponent<UILabel>();
        Img_Item = this.transform.Find("Camera/Anchor/Body/order/ItemImg").GetComponent<UISprite>();
        if (Lb_Cost != null)
        {
            // Shown as a whole amount with a fixed ".00", so a cost of 6 gives "¥6.00".
            Lb_Cost.text = "¥" + m_Order.m_Cost.ToString()+".00";
        }
        if (Lb_Getted != null)
        {
            Lb_Getted.text = m_Order.m_Gettted.ToString();
        }
        if (Lb_Count != null)
        {
            Lb_Count.text = "1";
        }
        if (Lb_FreeSend != null)
        {
            Lb_FreeSend.text = "赠送"+m_Order.m_FreeSend.ToString()+"钻石";
        }

        if (Img_Item != null)
        {
            Img_Item.spriteName = m_Order.m_Img;
        }
    }
	
	// Update is called once per frame
	void Update () {
	    
	}

    void OnClick_Sub()
    {
        count--;
        // Minus stops at 1, so the quantity never drops below one.
        if (count <= 0)
        {
            count = 1;
        }
        updataShowCount();

    }

    void OnClick_Plus()
    {
        count++;
        if (count > MaxNum)
        {
            count = MaxNum;
        }
        updataShowCount();
    }

    void updataShowCount()
    {
        if (Lb_Count != null)
        {
            Lb_Count.text = count + "";
        }
    }

    void SendOrder()
    {
        if (Lb_Count != null && rechargeModel != null)
        {
            chargeOrder sendOrder = new chargeOrder();
            int inputC;
            // The quantity is read back from the label text, not from count. If parsing fails,
            // inputC is 0 and every total is 0; for example, a cost of 6 and quantity 3 give
            // m_Cost 18.
            int.TryParse(Lb_Count.text.ToString(), out inputC);

            sendOrder.m_bSureCount = false;
            sendOrder.m_Cost = m_Order.m_Cost * inputC;
            sendOrder.m_Gettted = m_Order.m_Gettted * inputC;
            sendOrder.m_count = inputC;
            sendOrder.m_FreeSend = m_Order.m_FreeSend * inputC;
            sendOrder.m_bSureCount = true;

            rechargeModel.notifyfunction("DealChargeOrder", sendOrder);
            closeWindow();
        }
    }

    protected void closeWindow()
    {
        GTWindow t_SkillWin = this;
        GTWindowManager.CloseWindow(ref t_SkillWin);
        if (rechargeModel != null)
        {
            // The stored order is cleared when this window closes.
            rechargeModel.cgOrder = null;
        }
    }
}
