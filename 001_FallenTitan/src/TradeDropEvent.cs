///交易窗口的 格子奥
using UnityEngine;

public class TradeDropEvent : MonoBehaviour
{
    /// <summary>
    /// Texture on this object that shows the item icon.
    /// </summary>
    private UITexture m_current_tex;
    //background == the part below grid
    private Transform colorTrans;
    /// <summary>
    /// Found in the parents when the slot wakes; a drop or click checks it.
    /// </summary>
    private UICheckbox checkBox;
    private UILabel numLabel;
    /// <summary>
    /// Bag object placed in this slot by a drop, or null while the slot is empty.
    /// </summary>
    private BagObject bo;
    public BagObject CurBagObject
    {
        get { return bo; }
        set { bo = value; }
    }
    /// <summary>
    /// True for the player's own slots, which take drops and show the player's item; false for
    /// slots that show the other side's item from other_item.
    /// </summary>
    public bool acceptDrag = true;
    public GMTradeItem other_item;
    void Awake()
    {
        // The colour frame and, later, the count label and seal marker are looked up by name under
        // this object's parent, so the slot prefab must keep those child names.
        m_current_tex = transform.GetComponent<UITexture>();
        //background == the part below grid
        colorTrans = transform.parent.Find("Sprite (kuang)");
        checkBox = NGUITools.FindInParents<UICheckbox>(gameObject);
    }

    void OnDrag(Vector2 delta)
    {
        if (!acceptDrag)
            return;
    }


    /// <summary>
    /// A drop must come from a DragItem, and is refused while the trade grid is full or locked,
    /// when no bag object matches the drag's UserData2, or when the item is bound (bind not 0). The
    /// grid checks are skipped when no trade window exists.
    /// </summary>
    void OnDrop(GameObject go)
    {
        if (!acceptDrag)
            return;

        DragItem dragItem = go.GetComponent<DragItem>();
        if (dragItem == null)
            return;
        TradeUIEvent uiEvent = TradeUIEvent.tradeEvent;
        if (uiEvent != null)
        {
            if (uiEvent.GridIsFull())
            {
                string txt = Localization.Localize("not put in more goods");
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, txt);
                return;
            }

            if (uiEvent.CurrentTradeState == TradeStateType.LockState)
            {
                string text = Localization.Localize("trade grid lock");
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, text);
                return;
            }
        }

        BagObject bag = PlayerBagManager.getInstance().GetObjectByGmid(dragItem.UserData2);
        if (bag == null)
            return;
        if (bag.bind != 0)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("please put in trade item"));
            return;
        }
        if (uiEvent != null)
        {
            // Any other slot showing the same gmid is cleared first, and only then, if this slot
            // is empty, is the goods count raised, so one item is not listed twice.
            uiEvent.ClearMyIcon(bag.GMID);
            if (bo == null)
                uiEvent.SetMyGoods(uiEvent.GetMyGoods() + 1);
        }

        bo = bag;
        // The object is renamed to the item's gmid, the name used to find this slot again.
        gameObject.name = bo.GMID.ToString();
        Type_Object to = Local_Type_Object.getInstance().GetObj(bo.ObjetType);
        SetTextute(to);
        if (checkBox != null)
        {
            checkBox.isChecked = true;
        }

        // The coloured frame is shown only for kinds IsEquip accepts; other kinds hide it.
        if (to != null && IsEquip(to.m_kind))
            SetColor(to);
        else
            SetColor(null);
        SetNum(bo.Count);
        SetColon(bo.seal);
    }

    /// <summary>
    /// 不显示颜色背景的物品类型
    /// </summary>
    /// <param name="kindId"></param>
    /// <returns></returns>
    private bool IsEquip(int kindId)
    {
        // Returns false only for gems and the two strengthening material kinds; every other kind,
        // equipment or not, gets the coloured frame.
        switch (kindId)
        {
            case (int)TYPE_KIND.TK_GEM://宝石
            case (int)TYPE_KIND.TK_STRENGTHEN_C://强化材料
            case (int)TYPE_KIND.TK_STRENGTHEN_U://强化材料
                return false;
            default:
                break;
        }
        return true;
    }

    public void SetTextute(Type_Object to)
    {
		if (m_current_tex == null)
			return;

        UI_Smithy_Common.SetTexture(to, m_current_tex);
        // The shader is set after the texture, on every call.
        m_current_tex.shader = Shader.Find("Unlit/Transparent Colored");
    }

    public void EmptyTexture()
    {
        // The seal marker is hidden first, so it is cleared even when the slot has no texture.
        SetColon(false);
        if (m_current_tex == null)
        {
			return;
        }
        UI_Smithy_Common.EmptyTexture(m_current_tex);
    }
    /// <summary>
    /// show item colored background
    /// </summary>
    /// <param name="to"></param>
    /// <param name="colorTrans"></param>
    private void SetColor(Type_Object to, Transform colorTrans)
    {
        // A missing frame or missing sprite component is ignored; a null object hides the frame.
        if (colorTrans == null)
            return;
        if (to == null)
        {
            colorTrans.gameObject.SetActive(false);
            return;
        }
        UISprite uisprite = colorTrans.GetComponent<UISprite>();
        if (uisprite == null)
            return;
        // The sprite name is "kuang-" plus the item colour, so colour 3 gives "kuang-3".
        uisprite.spriteName = string.Join(string.Empty, new string[] { "kuang-", to.m_color.ToString() });    
        colorTrans.gameObject.SetActive(true);
    }

    /// <summary>
    ///  show item colored background
    /// </summary>
    /// <param name="to"></param>
    public void SetColor(Type_Object to)
    {
        SetColor(to, colorTrans);
    }

    public void SetNum(uint num)
    {
        // The label is looked up once, on first use, and kept for later calls.
        if (numLabel == null)
        {
            Transform lbTrans = transform.parent.Find("Label");
            if (lbTrans == null)
                return;
            numLabel = lbTrans.GetComponent<UILabel>();
        }

        if (numLabel == null)
            return;

        // Counts of 0 or 1 show no text; 5 shows "5".
        numLabel.text = num <= 1 ? string.Empty : num.ToString();
    }

    public void SetColon(int seal)
    {
        // Only the ITEM_HAS_USED seal value shows the marker; any other value hides it.
        bool enable = seal == (int)ITEM_ISUSED.ITEM_HAS_USED ? true : false;
        SetColon(enable);
    }  

    private void SetColon(bool enable)
    {
        Transform colonTrans = transform.parent.Find("Sprite (ss)");
        if (colonTrans != null)
            colonTrans.gameObject.SetActive(enable);
    }

    /// <summary>
    /// The slot's checkbox is checked on every click, even when the slot is empty.
    /// </summary>
    void OnClick()
    {
        if (checkBox != null)
        {
            checkBox.isChecked = true;
        }
        //物品可进行操持，就是自己的交易栏格子
        if (acceptDrag)
        {
            if (bo == null)
                return;
            // The dialog position is set just before each show. The player's own item opens as the
            // local role's goods, and the other side's item opens under the trade window's
            // OtherPlayerId.
            UtilityDialogFactory.pos = 200 * Vector3.right;
            UtilityDialogFactory.ShowGoodsDialog(FallenTitan.FTPlayerLocal.roleInfo.m_RoleID, bo.GMID, bo.ObjetType, (int)bo.Count, null, false, true);
        }
        //物品不可进行操持，别人的交易栏物品
        else
        {
            if (other_item == null)
                return;
            TradeUIEvent tradeUI = TradeUIEvent.tradeEvent;
            if (tradeUI == null)
            {
                Helper.Log("tarde window has destroy");
                return;
            }
            UtilityDialogFactory.pos = 200 * Vector3.right;
            UtilityDialogFactory.ShowGoodsDialog(tradeUI.OtherPlayerId, other_item.gmid, (uint)other_item.type, other_item.count, null, false, false);
        }
    }
}
