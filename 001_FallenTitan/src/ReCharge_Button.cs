/*
 * Handles one recharge option button. A count from 1 to 99 is changed with the minus and plus
 * buttons and shown on the price label. The recharge click turns Id into a diamond amount, stores
 * it and the count on the recharge model, and sends a payment request through the model's
 * RequestPay.
 */
using UnityEngine;
using PBMessage;

public class ReCharge_Button : MonoBehaviour
{

    /// <summary>
    /// Purchase count, kept between FLOOR and CEILING by the minus and plus handlers.
    /// </summary>
    private int     choose_num = 1;
    private const int CEILING=99;
    private const int FLOOR=1;
    public int       Id;
    private int      m_currentDiamond;
    private UILabel  price_label;
    private BaseModel chatModel;
    private RechargeModel rechargeModel;
    // Use this for initialization
    void Start()
    {
        // The plus and minus buttons start hidden until SetSubAddBtnVisiable shows them.
        SetSubAddBtnVisiable(false);
        price_label = transform.Find("price").GetComponent<UILabel>();
        if (price_label == null)
        {
            return;
        }

        chatModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Chat);
        if (chatModel == null)
        {
            return;
        }
        rechargeModel = (RechargeModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Recharge);
        if (rechargeModel == null)
        {
            return;
        }
    }
    void Update()
    {

    }

    private void OnClick_jian()
    {
        if (FLOOR >= choose_num)
        {
            return;
        }
        --choose_num;
        UpdateTo_Screen();
    }

    private void OnClick_jia()
    {
        if (choose_num >= CEILING)
        {
            return;
        }
        ++choose_num;
        UpdateTo_Screen();
    }

    private void OnClick_ReCharge()
    {
        // Ids 1, 2 and 3 select 60, 680 and 6480 diamonds; any other Id keeps the value already in
        // the field.
        switch (Id)
        {
            case 1:
                m_currentDiamond = 60;
                break;
            case 2:
                m_currentDiamond = 680;
                break;
            case 3:
                m_currentDiamond = 6480;
                break;
        }
        rechargeModel.notifyfunction("SetCurrentDiamond", m_currentDiamond);
        rechargeModel.notifyfunction("SetCurrentCount", choose_num);
        GM_CreatePayment sendPack = new GM_CreatePayment();
        sendPack.orderid = rechargeModel.CreateOrderStr();
        sendPack.platform = (int)GameApplicationInformation.getRunTimePlatform();
        sendPack.channel = GameApplicationInformation.getInstance().Channel();
        Helper.Log("sendPack.channel=" + sendPack.channel);
        // int.Parse throws if the app id string is not numeric.
        sendPack.appid = int.Parse(GameApplicationInformation.getInstance().GetAppId());
        // Gold is the diamond amount times the count, so 680 with a count of 3 gives 2040.
        sendPack.gold = (uint)(m_currentDiamond * choose_num);
        Helper.Log(m_currentDiamond * choose_num);
        sendPack.roleid = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
        Helper.Log("orderid=" + sendPack.orderid + " platform= "
                + sendPack.platform + " channel=" + sendPack.channel
                + " appid=" + sendPack.appid + " gold=" + sendPack.gold + " roleid=" + sendPack.roleid);
        rechargeModel.notifyfunction("RequestPay", sendPack);
    }
    public void UpdateTo_Screen()
    {
        price_label.text = choose_num.ToString();
    }
    // 设置加减号按钮可见性
    public void SetSubAddBtnVisiable(bool v) 
    {
        GameObject AddBtn = gameObject.transform.Find("jia").gameObject;
        GameObject SubBtn = gameObject.transform.Find("jian").gameObject;
        if (AddBtn != null)
        {
            AddBtn.SetActive(v);
        }
        if (SubBtn != null)
        {
            SubBtn.SetActive(v);
        }
    }
}
