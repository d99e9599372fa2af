/*
 * View for the trade window. On Start it registers with TradeModel for the trade notices and with
 * the profile model for the partner's role info, clones the item slots, and fills in names and the
 * initial state labels. Button handlers send actions back to the model by method name: lock sends
 * the local offer gathered from the silver input and the dragged items, trade commits, and cancel
 * sends a cancel and closes. Model notices move m_my_trade_state between unlocked, locked and
 * committed, relabel whichever side the notice's peer_id names, and draw the partner's items when
 * a lock notice arrives. The static tradeEvent lets other components count and clear the local
 * slots while the window is alive.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;
using System.Collections.Generic;

public class TradeUIEvent : MonoBehaviour
{
    private TradeModel m_trade_model;
    private Transform m_my_tramsform;
    /// <summary>
    /// Local offer built by GetMyItems when lock is pressed; it is null after a silver parse
    /// failure.
    /// </summary>
    private GMTradeContent m_my_content;
    private Transform m_other_tramsform;
    /// <summary>
    /// Partner's latest offer, taken from the model on each item notice and drawn only on a lock
    /// notice.
    /// </summary>
    private GMTradeContent m_other_content;
    private readonly string InputPath = "Anchor/Group/Background/Input";
    /// <summary>
    /// Prefix of the state label keys: 0 is unlocked, 1 locked and 2 committed, as the lock,
    /// commit, unlock and finish handlers use them.
    /// </summary>
    private readonly string m_base_state = "trade state ";
    private Transform m_bg_root;
    /// <summary>
    /// Tracks the local side only; the partner's state is shown on its label but not stored.
    /// </summary>
    private TradeStateType m_my_trade_state = TradeStateType.UnlockState;
    /// <summary>
    /// Slot count for the local side and the upper bound for myGoods.
    /// </summary>
    private readonly int myGridNum = 4;
    private readonly int otherGridNum = 4;
    private Transform group;
    private UIInput myInput;
    /// <summary>
    /// Set in Start and cleared in OnDestroy, so it is null whenever no trade window is alive.
    /// </summary>
    public static TradeUIEvent tradeEvent;
    private int otherPlayerId;
    /// <summary>
    /// Number of items placed in the local slots, kept between 0 and myGridNum by SetMyGoods.
    /// </summary>
    private int myGoods = 0;
    public TradeStateType CurrentTradeState
    {
        get { return m_my_trade_state; }
    }
    public int OtherPlayerId
    {
        get { return otherPlayerId; }
    }

    void Awake()
    {
        // Paired with RestFunctionBtn in OnDestroy.
        UtilityDialogFactory.InvalidFunctionBtn(Localization.Localize("operate invalid because trade"));
    }
    
    void Start()
    {
        tradeEvent = this;
        myGoods = 0;
        m_trade_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Trade) as TradeModel;
        if (m_trade_model != null)
        {
            // Registers this object under the notice names TradeModel passes to updateView, such
            // as ReceiveLockTrade and ReceiveFinishTrade.
            m_trade_model.RegisterViewObject("ReceiveRequestTrade", gameObject);
            m_trade_model.RegisterViewObject("ReceiveCancelTrade", gameObject);
            m_trade_model.RegisterViewObject("ReceiveTradeLockResult", gameObject);
            m_trade_model.RegisterViewObject("ReceiveTradeItem", gameObject);
            m_trade_model.RegisterViewObject("ReceiveLockTrade", gameObject);
            m_trade_model.RegisterViewObject("ReceiveCanCommit", gameObject);
            m_trade_model.RegisterViewObject("ReceiveTradeUnlock", gameObject);
            m_trade_model.RegisterViewObject("ReceiveCommitTrade", gameObject);
            m_trade_model.RegisterViewObject("ReceiveFinishTrade", gameObject);
        }
        // Slots are cloned and the side transforms cached only when Anchor/Group is found.
        group = transform.Find("Anchor/Group");
        if (group != null)
        {
            m_other_tramsform = group.Find ("other_goods");
            m_my_tramsform = group.Find ("my_goods");
            m_bg_root = group.Find("Background");
            Transform grid = m_other_tramsform.Find("Checkbox");
            LoadGrid(grid, otherGridNum);
            grid = m_my_tramsform.Find("Checkbox");
            LoadGrid(grid, myGridNum);
        }
        LoadUI();
        // The partner's name, level and relationship come from the profile model. The request goes
        // out only once the model holds a begin-trade message, and SetDisplayRolePropertyInfo
        // stops the "send" wait when the reply arrives.
        ViewProfile_Model vp_model = (ViewProfile_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ViewProfile);
        if (vp_model != null)
        {
            vp_model.RegisterViewObject("SetDisplayRolePropertyInfo", gameObject);
            if (m_trade_model != null && m_trade_model.TradeMsg != null)
            {
                Wait.showLoad("send");
                vp_model.notifyfunction("RequestRoleAllInfo", m_trade_model.TradeMsg.peer_id);
            }
        }
    }

    void OnDestroy()
    {
        // Undoes Start and Awake: it clears the static instance, restores the function buttons,
        // closes dialogs and tells the model through SetBagWindow that the trade window is gone.
        tradeEvent = null;
        UtilityDialogFactory.RestFunctionBtn();
        UtilityDialogFactory.CloswAllDialog();
        if (m_trade_model != null)
        {
            m_trade_model.notifyfunction("SetBagWindow", false);
        }
    }

    void LoadUI()
    {
        if (group == null) return;
        Transform source = group.Find("Background/Label");
        if (source == null) return;
        Role_BaseInfo info = FTPlayerLocal.roleInfo;
        if (info != null)
        {
            FTFunctionClass.ChangeLabeText(source, "Label_My_Name", FTPlayerLocal.roleInfo.m_Name);
        }
        // Both sides start at state 0, the unlocked label.
        string stateTex = Localization.Localize(m_base_state + 0);
        FTFunctionClass.ChangeLabeText(source, "Label_My_State",stateTex);
        FTFunctionClass.ChangeLabeText(source, "Label_Other_State", stateTex);
    }

    void SetDisplayRolePropertyInfo(GM_CheckRoleInfo pdata)
    {
        // The wait is stopped before any early return, so a missing label root still ends the
        // loader.
        Wait.stopWait("send");
        if (group == null) return;
        Transform source = group.Find("Background/Label");
        if (source == null) return;
        if (pdata != null)
        {
            otherPlayerId = pdata.id;
            FTFunctionClass.ChangeLabeText(source, "Label_Other_Name", pdata.name);
            FTFunctionClass.ChangeLabeText(source, "Label_Other_LV", pdata.level);
            string relationship;
            if (FriendManager.GetInstance().JudgeIsMyFriendByPlayerId(pdata.id))
            {
                relationship = Localization.Localize("my friend");
            }
            else
            {
                relationship = Localization.Localize("other player friend");
            }
            FTFunctionClass.ChangeLabeText(source, "Label_Relationship", relationship);
        }
        // The group is shown even when pdata is null, leaving the partner labels unchanged.
        group.gameObject.SetActive(true);
    }

    void LoadGrid(Transform cloneObj,int num)
    {
        if (cloneObj == null) return;
        MathOperation.Clone(cloneObj, myGridNum, 100, 0, num);
    }

    //取消
    void ClickCancleTrade(GameObject go)
    {
        CancleTradeAndClose(go);
    }

    //锁定
    void ClickLock(GameObject go)
    {
        // Lock applies only while unlocked. The state does not change here; it changes when a lock
        // notice naming the local role comes back.
        if (m_trade_model == null) return;
        if (m_my_trade_state == TradeStateType.UnlockState)
        {
            GetMyItems();
            m_trade_model.notifyfunction("SendTradeLockMsg", m_my_content);
        }
    }

    //交易
    void ClickTrade(GameObject go)
    {
        // Commit is possible only in LockState, which a local lock notice or a can-commit notice
        // sets. Once the state is committed, further clicks do nothing.
        if (m_trade_model == null) return;
        if (m_my_trade_state == TradeStateType.LockState)
        {
            m_trade_model.notifyfunction("SendTradeCommitMsg", null);
        }
    }

    //交易金额
    void ClickPay(GameObject go)
    {
        // Silver can be edited only while unlocked. The input is looked up once and cached in
        // myInput.
        if (m_my_trade_state != TradeStateType.UnlockState)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize("operate invalid because lock trade"));
            return;
        }
        if (myInput == null)
        {
            Transform input = group.Find("Background/Input");
            if (input != null)
            {
                myInput = input.GetComponent<UIInput>();
            }
        }
        if (myInput != null)
        {
            myInput.selected = true;
        }
    }

    void CancleTradeAndClose(GameObject go)
    {
        // The cancel is sent first, then both windows close.
        if (m_trade_model != null)
        {
            m_trade_model.notifyfunction("SendTradeCancelMsg", null);
        }
        CloseWindow();
    }

    void CloseWindow()
    {
        // Closes this trade view, then the window the model holds.
        FTFunctionClass.CloseWindow(transform);
        // The model's window is copied into a local so it can be passed by ref. Whatever the call
        // does to the reference lands on the local, not on TradeModel.BagWindow.
        GTWindow m_bag_window = m_trade_model.BagWindow;
        GTWindowManager.CloseWindow(ref m_bag_window);
    }

    void ReceiveCancelTrade()
    {
        PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize("other player cancle trade"));
        // Closes without sending anything back to the server.
        CloseWindow();
    }

    void ReceiveTradeLockResult(GMTradeLockFail lock_result)
    {
        // The result picks the prompt, so result 1 looks up "trade lock result 1".
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("trade lock result " + lock_result.result));
    }

    void ReceiveTradeItem(GMTradeContent trade_content)
    {
        if (trade_content == null) return;
        // After the null check the offer is read from the model's TradeContent. It is not drawn
        // until a lock notice arrives.
        m_other_content = m_trade_model.TradeContent;
    }

    void ReceiveLockTrade(GMTradeMessage trade_msg)
    {
        // Partner items are redrawn on every lock notice, whichever side locked.
        ShowOtherItemInfo();
        // A peer_id equal to the local role means the local side locked: its label shows state 1,
        // the state becomes LockState and the silver input is disabled. Otherwise only the
        // partner's label changes.
        if (trade_msg.peer_id == FTPlayerLocal.roleInfo.m_RoleID)
        {
            FTFunctionClass.ChangeLabeText(m_bg_root, "Label/Label_My_State", Localization.Localize(m_base_state + 1));
            m_my_trade_state = TradeStateType.LockState;
            if (group != null)
            {
                UIInput input = group.Find("Background/Input").GetComponent<UIInput>();
                if (input != null)
                {
                    input.enabled = false;
                }
            }
        }
        else
        {
            FTFunctionClass.ChangeLabeText(m_bg_root, "Label/Label_Other_State", Localization.Localize(m_base_state + 1));
        }
    }

    void ReceiveCanCommit(GMTradeMessage trade_msg)
    {
        // Sets LockState without touching any label, which keeps ClickTrade usable.
        m_my_trade_state = TradeStateType.LockState;
    }

    void ReceiveTradeUnlock(GMTradeMessage trade_msg)
    {
        // Every unlock notice shows the same fixed prompt before relabelling.
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("trade commit result 1"));
        // Mirrors the lock notice: the side it names goes back to unlocked, and for the local
        // player the silver input is enabled again.
        if (trade_msg.peer_id == FTPlayerLocal.roleInfo.m_RoleID)
        {
            FTFunctionClass.ChangeLabeText(m_bg_root, "Label/Label_My_State", Localization.Localize(m_base_state + 0));
            m_my_trade_state = TradeStateType.UnlockState;
            if (group != null)
            {
                UIInput input = group.Find("Background/Input").GetComponent<UIInput>();
                if (input != null)
                {
                    input.enabled = true;
                }
            }
        }
        else
        {
            FTFunctionClass.ChangeLabeText(m_bg_root, "Label/Label_Other_State", Localization.Localize(m_base_state + 0));
        }
    }

    void ReceiveCommitTrade(GMTradeMessage trade_msg)
    {
        // A local commit moves to CommitState, after which ClickLock and ClickTrade both do
        // nothing; a partner commit only relabels.
        if (trade_msg.peer_id == FTPlayerLocal.roleInfo.m_RoleID)
        {
            FTFunctionClass.ChangeLabeText(m_bg_root, "Label/Label_My_State", Localization.Localize(m_base_state + 2));
            m_my_trade_state = TradeStateType.CommitState;
        }
        else
        {
            FTFunctionClass.ChangeLabeText(m_bg_root, "Label/Label_Other_State", Localization.Localize(m_base_state + 2));
        }
    }

    void ReceiveFinishTrade(GMTradeMessage trade_msg)
    {
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("trade finished"));
        // Refreshes the bag, clears both sides' icons, resets both labels and the state to
        // unlocked, and restores the button sprite before closing.
        FTFunctionClass.UpdateBag();
        FTFunctionClass.ClearTexture(m_other_tramsform.gameObject, "icon");
        FTFunctionClass.ClearTexture(m_my_tramsform.gameObject, "icon");
        m_my_trade_state = TradeStateType.UnlockState;
        FTFunctionClass.ChangeLabeText(m_bg_root, "Label/Label_My_State", Localization.Localize(m_base_state + 0));
        FTFunctionClass.ChangeLabeText(m_bg_root, "Label/Label_Other_State", Localization.Localize(m_base_state + 0));
        FTFunctionClass.ChangeSprite(m_bg_root, "Button/Button_Click/Sprite_Bg", "lock_text");
        CloseWindow();
    }

    /// <summary>
    /// Searches Checkbox1 to Checkbox4 under the local side for a direct child named by the gmid,
    /// so gmid 1052 is first looked for as "Checkbox1/1052". The first match ends the search. If
    /// that match carries a TradeDropEvent, the count drops by one and the slot is emptied and
    /// renamed "icon".
    /// </summary>
    public void ClearMyIcon(long gmid)
    {
        for (int i = 1; i <= myGridNum; i++)
        {
            Transform grid = m_my_tramsform.Find(i.ToString().Insert(0, "Checkbox"));
            if (grid == null) continue;
            Transform m_icon = grid.Find(gmid.ToString());
            if (m_icon != null)
            {
                TradeDropEvent m_drag = m_icon.GetComponent<TradeDropEvent>();
                if (m_drag != null)
                {
                    SetMyGoods(myGoods - 1);    
                    m_drag.CurBagObject = null;
                    m_drag.EmptyTexture();
                    m_icon.name = "icon";
                    m_drag.SetColor(null);
                    m_drag.SetNum(0);
                }
                break;
            }
        }
    }

    public void SetMyGoods(int num)
    {
        // Clamps into 0..myGridNum: -1 stores 0, 5 stores 4 and 3 stores 3.
        if (num < 0)
        {
            myGoods = 0;
            return;
        }
        if (num > myGridNum)
        {
            myGoods = myGridNum;
            return;
        }
        myGoods = num;
    }

    public int GetMyGoods()
    {
        return myGoods;
    }

    public bool GridIsFull()
    {
        // True once 4 items are placed.
        if (myGoods >= myGridNum) return true;
        return false;
    }

    /// <summary>
    /// Builds the local offer from three sources: silver from the input text, the trade id from the
    /// model's begin message, and one item per TradeDropEvent under the local side. Only
    /// FormatException is caught.
    /// </summary>
    void GetMyItems()
    {
        if (m_my_tramsform == null) return;
        m_my_content = new GMTradeContent();
        try
        {
            // If the silver text is not an integer, the parse throws and the catch clears the
            // content, so the lock sends nothing.
            m_my_content.silver = int.Parse(FTFunctionClass.GetInputTxt(transform, InputPath));
            m_my_content.tradeid = m_trade_model.TradeMsg.trade_id;
            m_my_content.items = new List<GMTradeItem>();
            TradeDropEvent[] bagItems = m_my_tramsform.GetComponentsInChildren<TradeDropEvent>();
            foreach (TradeDropEvent bagItem in bagItems)
            {
                GMTradeItem m_item = new GMTradeItem();

                BagObject m_bag_object = bagItem.CurBagObject;
                // Slots without a bag object, or whose type is unknown to Local_Type_Object, are
                // skipped; packid is taken from the type's m_kind.
                if (m_bag_object == null) continue;

                m_item.count = (int)m_bag_object.Count;
                m_item.gmid = (long)m_bag_object.GMID;
                m_item.type = (int)m_bag_object.ObjetType;
                m_item.grid = m_bag_object.GetGrid();
                Type_Object m_obj_type = Local_Type_Object.getInstance().GetObj((uint)m_item.type);
                if (m_obj_type == null) continue;
                m_item.packid = m_obj_type.m_kind;
                m_my_content.items.Add(m_item);
            }
        }
        catch (System.FormatException e)
        {
            Debug.LogException(e);
            m_my_content = null;
        }
    }

    /// <summary>
    /// Clears the old icons and shows the partner's silver, then puts item i into slot i+1, so item
    /// 0 goes to "Checkbox1/dragObj/icon". Items with an unknown type or no matching slot are
    /// skipped, leaving that slot empty.
    /// </summary>
    void ShowOtherItemInfo()
    {
        if (m_other_content == null || m_other_tramsform == null) return;
        FTFunctionClass.ClearTexture(m_other_tramsform.gameObject, "icon");
        FTFunctionClass.ChangeLabeText(m_bg_root, "Label/Label_Other_Gold", m_other_content.silver);
        for (int i = 0; i < m_other_content.items.Count; i++)
        {
            GMTradeItem item = m_other_content.items[i];
            Type_Object m_obj_type = Local_Type_Object.getInstance().GetObj((uint)item.type);
            if (m_obj_type == null) continue;
            Transform cell = m_other_tramsform.Find("Checkbox" + (i + 1) + "/dragObj/icon");
            if (cell == null) continue;
            TradeDropEvent other_event = cell.GetComponent<TradeDropEvent>();
            if (other_event != null)
            {
                other_event.other_item = item;
                other_event.SetTextute(m_obj_type);
                other_event.SetColor(m_obj_type);
                other_event.SetNum((uint)item.count);
                other_event.SetColon(item.seal);
            }
        }
    }    
}
