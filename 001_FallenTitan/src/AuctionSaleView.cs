/*
 * Builds a picker of material-bag items for auction sale and reports the chosen one to a
 * registered handler. FilterGoods runs once on Start: it keeps only material objects whose subkind
 * is between 60 and 63, clones one row per object from a template, and shows "chosen/total"
 * counts. SelectBagObject, driven by row clicks, stores the pick in selectBo and the row's
 * CountLabel value in selectNum. The add and subtract buttons change that value within
 * 1..maxCount. ChooseGoods passes this view's GameObject to the handler, which reads the public
 * selectBo and selectNum fields, and then closes the window.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;
using PBMessage;

/// <summary>
/// 物品选择界面
/// </summary>
public class AcutionSaleView : MonoBehaviour
{
    /// <summary>
    /// Filtered material objects in row order; a row's name is its index in this list.
    /// </summary>
    private List<BagObject> boList;
    public BagObject selectBo;
    public int selectNum;
    private Transform tableTrans;
    private GameObject curSelectedObj;
    /// <summary>
    /// Count of the selected object, shown on the left of the "chosen/total" label.
    /// </summary>
    private uint chooseItemNum;
    /// <summary>
    /// Sum of the counts of all listed objects, shown on the right of the "chosen/total" label.
    /// </summary>
    private uint totalItemNum;
    private Transform goodsView;
    private EventHandler saleHandler;
    /// <summary>
    /// True until the first selection, which enables the confirm button once and then clears this
    /// flag.
    /// </summary>
    private bool btnGray;

    /// <summary>
    /// Stores the callback that ChooseGoods invokes; a later call replaces the earlier handler.
    /// </summary>
    public void RegistHanlder(EventHandler handler)
    {
        saleHandler = handler;
    }

    void Start()
    {
        goodsView = transform.Find("Camera/Panel");

        //当选中第一个物品并且数量为0时点击物品按钮变灰，当第二次选择是改变按钮状态
        btnGray = true; 
        // Matches the CountLabel default of 1, so confirming without touching a counter still
        // gives a quantity.
        selectNum = 1;

        FilterGoods();
    }

    private void FilterGoods()
    {
        if (boList == null)
        {
            boList = new List<BagObject>();
        }

        // The list is reused, so it is emptied before refilling to avoid duplicates.
        boList.Clear();

        //这里只筛选材料类包裹
        Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Material);
        List<BagObject> totalAry = bag.BagObjects;
        if (totalAry != null)
        {
            for (int i = 0; i < totalAry.Count; i++)
            {
                BagObject bo = totalAry[i];
                if (bo == null)
                {
                    continue;
                }

                Type_Object typeObj = Local_Type_Object.getInstance().GetObj(bo.ObjetType);
                if (typeObj == null)
                {
                    continue;
                }

                //这里隔离了技能书
                if (typeObj.m_subkind >= 60 && typeObj.m_subkind <= 63)
                {
                    boList.Add(bo);
                }
            }
        }

        chooseItemNum = 0;
        totalItemNum = 0;
        Transform item = goodsView.Find("Panel/item");
        // Rows are cloned under the table that sits beside the template, not under the template's
        // own parent panel.
        tableTrans = item.parent.Find("offset/table");
        if (boList.Count > 0)
        {
            string goodsName = Localization.Localize("goods");
            string numName = Localization.Localize("num");
            int index = 0;
            for (int i = 0; i < boList.Count; i++)
            {
                // boList holds no nulls after the filter, so index stays equal to i, and the row
                // name parses back to the right list position.
                BagObject bo = boList[i];
                if (bo == null)
                {
                    continue;
                }

                Transform newItem = MathOperation.Clone(item, tableTrans).transform;
                newItem.name = index.ToString();

                CountLabel count = newItem.GetComponent<CountLabel>();
                if (count != null)
                {
                    // Caps the row's quantity counter at the stack size, so BtnAddNumClick cannot
                    // go above what the player owns.
                    count.maxCount = (int)bo.Count;
                }

                // Offsets each clone by 110 units per row (the third row, index 2, sits 220 units
                // down) before the UITable lays them out again.
                newItem.localPosition -= (index * 110) * Vector3.up;
                Type_Object typeObj = Local_Type_Object.getInstance().GetObj(bo.ObjetType);
                UITexture texture = newItem.Find("icon/Texture").GetComponent<UITexture>();
                UI_Smithy_Common.SetTexture(typeObj, texture);

                //icon背景
                if (typeObj != null)
                {
                    UISprite spirit = newItem.Find("icon/Sprite (kuang)").GetComponent<UISprite>();
                    if (spirit != null)
                    {
                        spirit.spriteName = "kuang-" + typeObj.m_color.ToString();
                        spirit.MakePixelPerfect();
                        spirit.enabled = true;
                    }
                }

                string goodsColor;
                string name = typeObj == null ? string.Empty : typeObj.m_name;
                // Shortens long names to fit the label before the colour prefix is added.
                name = FTFunctionClass.ReplaceStrByDots(name, 8);
                goodsColor = Utility.GetEquipColor(typeObj);
                name = goodsName + " : " + goodsColor + name;
                FTFunctionClass.ChangeLabeText(newItem, "Label1", name);
                FTFunctionClass.ChangeLabeText(newItem, "Label3", numName + " : " + bo.Count.ToString());
                index++;

                // Example: stacks of 5 and 7 give a total of 12, so the label reads "0/12" until
                // something is chosen.
                totalItemNum += bo.Count;
            }
        }
        else
        {
            FTFunctionClass.ChangeLabeText(goodsView, "Label (inform)", Localization.Localize("no goods"));
        }

        FTFunctionClass.ChangeLabeText(goodsView, "Label (num)", chooseItemNum.ToString() + "/" + totalItemNum.ToString());
        UITable table = tableTrans.GetComponent<UITable>();
        // Asks the NGUI table to lay out the new rows on its next update.
        table.repositionNow = true;
    }

    void SelectBagObject(GameObject go)
    {
        if (go == null)
        {
            return;
        }

        //恢复背景和打勾
        UIButtonTween buttonTween;
        // Reverses the previous row's highlight tween only while it is in the toggled-on state, so
        // a row is never reversed twice.
        if (curSelectedObj != null && curSelectedObj != go)
        {
            buttonTween = curSelectedObj.GetComponent<UIButtonTween>();
            if (buttonTween.playDirection == AnimationOrTween.Direction.Toggle)
            {
                buttonTween.playDirection = AnimationOrTween.Direction.Reverse;
                buttonTween.Play(true);
            }
        }

        buttonTween = go.GetComponent<UIButtonTween>();
        if (buttonTween.playDirection == AnimationOrTween.Direction.Reverse)
        {
            buttonTween.playDirection = AnimationOrTween.Direction.Toggle;
            buttonTween.Play(true);
        }

        // Clicking the already selected row only re-applies its highlight and skips the checkbox,
        // label and quantity updates.
        if (curSelectedObj == go)
        {
            return;
        }
        else
        {
            curSelectedObj = go;
            //得到选择的物品
            int index;
            if (int.TryParse(go.name, out index))
            {
                // Relies on the row name being its boList index, as set in FilterGoods.
                selectBo = boList[index];
                chooseItemNum = selectBo.Count;
            }
        }

        Transform check = go.transform.Find("Checkbox");
        // Forwards a click to the row's checkbox so its tick follows the selection; no error is
        // raised if nothing handles it.
        check.gameObject.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        FTFunctionClass.ChangeLabeText(goodsView, "Label (num)", chooseItemNum.ToString() + "/" + totalItemNum.ToString());

        if (btnGray)
        {
            Transform btnTrans = goodsView.Find("Button");
            if (btnTrans != null)
            {
                btnTrans.collider.enabled = true;
                UISprite back = btnTrans.Find("Background").GetComponent<UISprite>();
                if (back != null)
                {
                    // Swaps the button background to the active sprite after the collider has been
                    // re-enabled.
                    back.spriteName = "3_0002_-----506------2";
                }

            }
            btnGray = false;
        }

        CountLabel countLable = go.GetComponent<CountLabel>();
        if (countLable != null)
        {
            // Takes the quantity already set on this row, so counter changes made before selecting
            // it are kept.
            selectNum = countLable.count;
        }
    }

    void ChooseGoods(GameObject go)
    {
        if (saleHandler != null)
        {
            // Reports this view to the handler, which reads selectBo and selectNum; the window
            // closes even when no handler is registered.
            saleHandler(this.gameObject);
        }

        CloseGoodsView(null);
    }

    private void CloseGoodsView(GameObject go)
    {
        GTWindowManager.closeWindow(this.gameObject);
    }

    void BtnAddNumClick(GameObject go)
    {
        // The +/- buttons sit inside a row, so the nearest CountLabel ancestor is that row's
        // counter.
        CountLabel count = NGUITools.FindInParents<CountLabel>(go);
        if (count != null)
        {
            if (count.count >= count.maxCount)
            {
                return;
            }

            count.count++;
            if (count.gameObject == curSelectedObj)
            {
                // selectNum follows the counter only for the selected row; other rows keep their
                // own counts.
                selectNum = count.count;
            }
            count.RefreshLabel();
        }
    }
    
    void BtnSubNumClick(GameObject go)
    {
        CountLabel count = NGUITools.FindInParents<CountLabel>(go);
        if (count != null)
        {
            // The lower bound is 1, so a row can never be set to sell zero items.
            if (count.count <= 1)
            {
                return;
            }

            count.count--;
            if (count.gameObject == curSelectedObj)
            {
                selectNum = count.count;
            }
            count.RefreshLabel();
        }
    }
}

/// <summary>
/// 物品数量选择按钮上用的增加或减少执行脚本
/// </summary>
public class CountLabel : MonoBehaviour
{
    public UILabel label;
    /// <summary>
    /// Starts at 1 and stays within 1..maxCount through AcutionSaleView's add and subtract
    /// handlers.
    /// </summary>
    public int count = 1;
    public int maxCount;

    void Start()
    {
        RefreshLabel();
    }

    /// <summary>
    /// Callers change count directly, so they must call this to update the text.
    /// </summary>
    public void RefreshLabel()
    {
        if (label != null)
        {
            label.text = count.ToString();
        }
    }
}

/// <summary>
/// 放于二级菜单的，选择窗口
/// </summary>
public class SaleWindow : GTWindow
{
   
}
