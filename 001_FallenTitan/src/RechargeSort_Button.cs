/*
 * A recharge tier button that reads the gold and price shown on its own labels, builds a
 * chargeOrder for one unit and hands it to the recharge model under the name DealChargeOrder.
 * Start caches the labels, the item sprite and the model, so a click before Start does nothing.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;


public class RechargeSort_Button : MonoBehaviour {
    public int sortID = 0;
    public int freeSend = 0;

    protected int buyNum = 1;

    UILabel ValueGetted_label;
    UILabel Cost_label;
    protected UISprite Img_Item;

    BaseModel rechargeModel;

    void Start()
    {
        ValueGetted_label = transform.Find("LableMoney").GetComponent<UILabel>();
        Cost_label = transform.Find("CostMoney").GetComponent<UILabel>();
        rechargeModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Recharge);
        Img_Item = transform.Find("ItemImg").GetComponent<UISprite>();
    }

    void Update()
    {

    }

	void OnClick_ReCharge()
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

		//根据ID打开充值界面
        if(ValueGetted_label != null && Cost_label != null && rechargeModel != null)
        {
            chargeOrder order = new chargeOrder();
            string cost = Cost_label.text.ToString();
            int money;
            // Drops the first character and the last three of the price text, e.g. a 7-character
            // text keeps characters 2 to 4; if what remains is not a number, TryParse leaves the
            // cost at 0.
            string money_ = cost.Substring(1, cost.Length-4);
            int.TryParse(money_, out money);
            int gotten = 0;
            int.TryParse(ValueGetted_label.text.ToString(), out gotten);
            buyNum = 1;
            order.m_bSureCount = false;
            order.m_Cost = money;
            order.m_Gettted = gotten;
            // The count is always 1 and left unconfirmed here, so DealChargeOrder may still route
            // the order through the order window.
            order.m_count = buyNum;
            order.m_FreeSend = freeSend;
            if(Img_Item != null)
            {
                 order.m_Img = Img_Item.spriteName;
            }
            rechargeModel.notifyfunction("DealChargeOrder", order);
        }

        
	}
}
