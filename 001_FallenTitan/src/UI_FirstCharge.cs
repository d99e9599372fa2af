/*
 * Shows the first-charge gift window. On start it asks the active model for charge info, and the
 * model answers through ShowFirstReward, which fills the reward slots, shows the first weapon
 * reward as a rotatable 3D model and sets the button by charge state. Clicking the button either
 * sends a reward claim, whose answer arrives in UpdateGetRewardResult, or opens the charge view
 * and closes this window. chargeState, num and giftBagId are stored when the reward list arrives
 * and are read later by the button, the claim request and the claim result, so ShowFirstReward
 * must run before any of those.
 */
using FallenTitan;
using ZalveFen;
using PBMessage;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 首充礼包界面
/// </summary>
public class UI_FirstCharge : MonoBehaviour 
{
    private BaseModel localModel;
    private ShopModle shopModel;
    /// <summary>
    /// Charge state from the first reward entry; SwitchState treats 2 as already claimed and shows
    /// the receive button for every other value.
    /// </summary>
    private int chargeState;
    /// <summary>
    /// Goods type minus one, clamped at zero; passed to the slot cloning and used as the number of
    /// slots moved to the bag after a successful claim.
    /// </summary>
    private int num;

    private Transform items;
    private Transform _body;
    private Transform _weapon;
    private Camera cameraObj;
    private UILabel Label_Name;

    /// <summary>
    /// First reward whose object kind is weapon; it is shown as the 3D model instead of in a slot,
    /// and ShowWeaponInfo reads it.
    /// </summary>
    protected RewardObj rewardWeapon;
    private Transform effTarget;
    private Crate3DEquipTexture crateTextrue;

    /// <summary>
    /// Gift bag id taken from the first reward entry and sent back in the claim request.
    /// </summary>
    private int giftBagId;
    private void Start()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_FRISTBAG);
        cameraObj = transform.transform.Find("Camera").GetComponent<Camera>();
        localModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Active);
        // Both view names match handler methods in this class; they are registered before
        // RequestData so the answer has a receiver.
        localModel.RegisterViewObject("ShowFirstReward", gameObject);
        localModel.RegisterViewObject("UpdateGetRewardResult", gameObject);

        effTarget = transform.Find("Camera/Anchor/botton_statu_window/FinelItemBack");

        Label_Name = transform.Find("Camera/Anchor/Body/Label_Name").GetComponent<UILabel>();
        crateTextrue = transform.Find("WeaponModel").GetComponent<Crate3DEquipTexture>();
        // The effect target's screen position is computed once here, from where the panel sits at
        // start.
        if (crateTextrue != null && effTarget != null && cameraObj != null)
        {
            Vector3 vec3 = cameraObj.WorldToScreenPoint(effTarget.position);
            crateTextrue.SetEffTarget(vec3, effTarget);
        }
        RequestData();
    }

    private void RequestData()
    {
        localModel.notifyfunction("RequestChargeInfo", ActivityEnum.FIRSTCHARGE_REQUEST);
    }

    /// <summary>
    /// Only the first entry of the list is used. Its rewards are walked in order: the first weapon
    /// becomes the model, and each other known reward fills item1, item2 and so on. Example: armor,
    /// weapon, potion put armor in item1, the weapon on the model and potion in item2.
    /// </summary>
    private void ShowFirstReward(ChargeActive chargeActive)
    {
        if (chargeActive == null)
            return;
        List<RewardInfo> rewardList = chargeActive.list;
        if (null == rewardList || rewardList.Count == 0)
        {
            return;
        }

        // Child transforms are looked up on first use and cached, so repeated calls reuse them.
        if (_body == null)
        {
            _body = transform.Find("Camera/Anchor/Body");
        }

        if (_body != null && items == null)
        {
            items = _body.Find("items");
        }

        if (_body != null && _weapon == null)
        {
            _weapon = _body.Find("Weapon");
        }

        if (items != null)
        {
            Transform item = items.Find("item");
            RewardInfo rewardInfo = rewardList[0];
            giftBagId = rewardInfo.giftBagId;
            // Example: a goods type of 3 gives num 2; a type of 0 gives -1, which is clamped to 0
            // below.
            num = rewardInfo.GetGoodsType() - 1; 
            if(num < 0)
                num = 0;
            MathOperation.Clone(item, 4, 100, 0, num);
            List<RewardObj> rewardObjList = rewardInfo.rewardObjList;
            if (rewardObjList != null)
            {
                int index = 0;
                bool bfind = false;
                for (int i = 0; i < rewardObjList.Count; i++)
                {
                    var rewardObj = rewardObjList[i];

                    
                    // Rewards whose type id is not in the local type table are skipped without
                    // using a slot index.
                    Type_Object to = Local_Type_Object.getInstance().GetObj((uint)rewardObj.TypeId);
                    
                    if (to != null)
                    {
                        if(to.m_kind == (byte)ProductKind.PK_WEAPON && !bfind)
                        {
                            bfind = true;
                            rewardWeapon = rewardObj;
                            StartCoroutine(crateTextrue.ShowWeaponModel((int)to.m_id));
                            if (Label_Name != null)
                                Label_Name.text = to.m_name;
                            continue;
                        }
                        // Slot names are the template name plus a 1-based index, searched under
                        // the template's parent, the items node.
                        Transform goods = item.parent.Find(string.Join("", new string[] { item.name, (index + 1).ToString() }));
                        Active_Goods goodsComp = goods.GetComponent<Active_Goods>();
                        if (goodsComp == null)
                        {
                            goodsComp = goods.gameObject.AddComponent<Active_Goods>();
                        }
                        goodsComp.SetObj(rewardObj);
                        goodsComp.SetTexture();
                        goodsComp.ShowNum();
                        goodsComp.ShowName();
                        index++;
                    }
                }
            }
            chargeState = rewardInfo.chargeState;
            SwitchState();
            // Clears any "send" wait indicator still showing.
            StopRotateMum();
        }
    }

    /// <summary>
    /// Drag deltas over this window rotate the weapon model.
    /// </summary>
    void OnDrag(Vector2 vec)
    {
        crateTextrue.RotateMode(vec);
    }
    

    void SetRewardGoods(Transform rewardGoods, int typeId, int count)
    {
        Active_Goods goodsComp = rewardGoods.GetComponent<Active_Goods>();
        if (goodsComp == null)
        {
            goodsComp = rewardGoods.gameObject.AddComponent<Active_Goods>();
        }
        RewardObj rw = new RewardObj(typeId, count);
        goodsComp.SetObj(rw);
        goodsComp.SetTexture();
        goodsComp.ShowName();
    }

    /// <summary>
    /// 点击领取
    /// </summary>
    /// <param name="go"></param>
    bool bSending = false;
    /// <summary>
    /// Claim clicks are ignored while bSending is set. EndLockBtn clears it after three seconds
    /// whether or not an answer has arrived, so a second click within three seconds does nothing.
    /// </summary>
    private void ClickReceive(GameObject go)
    {
        if (bSending)
            return;
        Invoke("EndLockBtn", 3f);
        bSending = true;

        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        RequestGetReward requestReward = new RequestGetReward();
        requestReward.type = ActivityEnum.FIRSTCHARGE_REQUEST;
        requestReward.whichOne = 0;
        requestReward.giftBagId = giftBagId;

        if (localModel != null)
        {
            // The "send" wait indicator shown here is stopped by StopRotateMum when the result
            // arrives or the window closes.
            Wait.showLoad("send");
            localModel.notifyfunction("RequestGetReward",requestReward);
        }
    }

    void EndLockBtn()
    {
        bSending = false;
    }

    /// <summary>
    /// 点击充值
    /// </summary>
    private void  ClickCharge(GameObject go)
    {
        //关闭奖励面板，打开充值面板
        if (shopModel == null)
        {
            shopModel = (ShopModle)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Shop);
        }
        // The callback is registered before the charge view opens; when the view calls back,
        // OpenChargeView closes this window.
        shopModel.RegistChargeCallback(OpenChargeView);
        shopModel.OpenChargeView();
    }
    /// <summary>
    /// Callback from the shop model for the charge view; the window argument is not read.
    /// </summary>
    void OpenChargeView(GTWindow ui)
    {
        if (shopModel == null)
        {
            shopModel = (ShopModle)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Shop);
        }
        CloseWindow(null);
    }
    /// <summary>
    /// ok 关闭对话框
    /// </summary>
    /// <param name="go"></param>
    private void CloseDialog(GameObject go)
    {
        UtilityDialogFactory.CloseOpenDialog();
    }

    /// <summary>
    /// 关闭窗口
    /// </summary>
    /// <param name="go"></param>
    private void  CloseWindow(GameObject go)
    {
        // Close steps run in order: sound, any open dialog, the wait indicator, the cached charge
        // info, then the window itself.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        CloseDialog(null);
        StopRotateMum();
        // 清除充值缓存信息
        ActiveManager.GetInstance().ClearChargeCache();
        GTWindowManager.closeWindow(gameObject);
    }
    /// <summary>
    /// 是否需要显示 可领取
    /// </summary>
    void SwitchState()
    {
        // Needs _body and items, which ShowFirstReward finds first.
        Transform btn = _body.Find("Button");
        // State 2 (claimed): each slot shows its awarded mark, the button background becomes the
        // awarded sprite, all other button sprites are hidden and the collider is turned off so
        // the button can't be clicked again.
        if (chargeState == 2)
        {
            Active_Goods[] goodsComps = items.GetComponentsInChildren<Active_Goods>();
            foreach (Active_Goods g in goodsComps)
            {
                Transform t = g.transform.Find("Sprite (awarded_text)");
                if(null != t)
                    t.gameObject.SetActive(true);
            }

            UISprite[] sprites = btn.GetComponentsInChildren<UISprite>(true);
            foreach (var i in sprites)
            {
                if (i.gameObject.name == "Background")
                {
                    i.spriteName = "awarded_text";
                    i.MakePixelPerfect();
                }
                else
                {
                    i.gameObject.SetActive(false);
                }
            } 
            btn.GetComponent<BoxCollider>().enabled = false;
        }
        else if (chargeState == 1)
        {
            // State 1 points the button's message at ClickReceive with the receive sprite.
            UISprite sprite = btn.Find("Sprite").GetComponent<UISprite>();
            UIButtonMessage buttonMessage = btn.GetComponent<UIButtonMessage>();
            sprite.spriteName = "receive";
            buttonMessage.functionName = "ClickReceive";

            sprite.MakePixelPerfect();
        }
        else
        {
            // Any other state gets the same receive sprite and ClickReceive handler as state 1.
            UISprite sprite = btn.Find("Sprite").GetComponent<UISprite>();
            UIButtonMessage buttonMessage = btn.GetComponent<UIButtonMessage>();
            sprite.spriteName = "receive";
            buttonMessage.functionName = "ClickReceive"; 
            sprite.MakePixelPerfect();
        }
        btn.gameObject.SetActive(true);
    }

    


    /// <summary>
    /// 领取奖励结果
    /// </summary>
    /// <param name="result"></param>
    private void UpdateGetRewardResult(RequestGetReward result)
    {
        // Only result 0 counts as success; other results leave the view unchanged but still stop
        // the wait indicator.
        if (result != null && result.result == 0)
        {
            Transform item = items.Find("item");
            // Slots item1 through item{num} are moved to the bag with their get effect shown; for
            // example, num 2 animates item1 and item2.
            for (int i = 1; i <= num; i++)
            {
                Transform goods = item.parent.Find(item.name + i.ToString());
                UI_Active.MoveToBag(goods);
                Transform effect = goods.Find("ItemGetImg");
                effect.gameObject.SetActive(true);
            }
            // Sets the claimed state locally instead of waiting for new charge info.
            chargeState = 2;
            SwitchState();
        }
        StopRotateMum();
    }

    private void StopRotateMum()
    {
        Wait.stopWait("send");
    }

    /// <summary>
    /// Opens the goods dialog for the weapon reward, placed at the effect target's x in the UI
    /// camera's local space.
    /// </summary>
    void ShowWeaponInfo()
    {
        if(rewardWeapon != null && effTarget!=null)
        {
            float f = UICamera.currentCamera.transform.InverseTransformPoint(effTarget.position).x;
            // A non-positive x falls back to 20.
            if (f <= 0) {
                f=20;
            }
            UtilityDialogFactory.pos.x = f;
            int iNum = rewardWeapon.Count;
            // The VIP reward card type is always shown with a count of 1.
            if(rewardWeapon.TypeId == (int)TypeId.T_VIP_REWARDCARD)
                iNum = 1;
            UtilityDialogFactory.ShowGoodsDialog((uint)rewardWeapon.TypeId, iNum);
        }
    }
}
