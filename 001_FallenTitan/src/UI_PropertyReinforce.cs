/*
 * Drives the property reinforcement panel. It builds one row per entry of the player's reinforce
 * dictionary and lets the player pick a row. For the chosen property it shows the current and next
 * value, the success rate and the cost, and it sends a reinforce request paid either with stones
 * or with diamonds. Row values and costs are read from the local config table for the current and
 * the next level. The chosen index, the needed cost and the payment mode are shared state that the
 * selection, the payment checks, the dialogs and the result handler all read. Results come back
 * through UpdateOneReinforceProp, which updates the row, the cost display, the streak effects and
 * the guide.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PBMessage;
using FallenTitan;

public class UI_PropertyReinforce : MonoBehaviour
{
    private Smithy_Model model;
    private Transform chooseTrans;
    /// <summary>
    /// Dictionary key of the selected property, parsed from the row name; the request and the
    /// right-hand refresh both use it.
    /// </summary>
    private int curIndex;
    /// <summary>
    /// Count of reinforce stones in the consumable bag, refreshed at start and after each result.
    /// </summary>
    private uint curMaterialNum;
    /// <summary>
    /// Cost of the next level from config; depending on useDiamond it is shown and checked as a
    /// stone count or as a diamond amount.
    /// </summary>
    private uint needMaterialNum;
    public UIPanel panel;
    private Transform checkBackground;
    private Transform materialTrans;
    private Transform diamondTrans;
    private Transform diamondTrans2;
    private Transform right;
    private Transform successEffect;
    private Transform failEffect;
    private GameObject successEffect2;
    private GameObject failEffect2;
    /// <summary>
    /// Payment mode: false pays with stones, true with diamonds; SelectGold toggles it and
    /// MaterialLittleDialog sets it.
    /// </summary>
    private bool useDiamond;
    private Transform moveEffect;
    private GameObject firstObj;
    /// <summary>
    /// Property index of the last result and the number of consecutive successes on it; a failure
    /// or a different index restarts the count.
    /// </summary>
    private int curReinforceIndex;
    private int successCount;
    /// <summary>
    /// Lets UseBindMoney show its notice at most once per instance.
    /// </summary>
    private bool useBindMoneyInform;
    private string uiName;
    private bool finishGuide;
    /// <summary>
    /// Guide this panel completes; Start leaves it at the second guide when the first one is not
    /// pending.
    /// </summary>
    private NewGuidelines oneGuide;

    public bool FinishGuide
    {
        get
        {
            return finishGuide;
        }
    }

    void Start()
    {
        checkBackground = transform.Find("reinforce/bk/Checkbox/Checkmark");
        right = transform.Find("reinforce/right");
        // Row 1 is labelled as soon as right is found. The cost rows below must also be found
        // before InitPropView, because selecting the first row refreshes them.
        RefreshRightProp(1, Localization.Localize("level"));
        materialTrans = right.Find("material");
        diamondTrans = right.Find("diamond");
        diamondTrans2 = right.Find("diamond2");
        successEffect = right.parent.Find("Success");
        failEffect = right.parent.Find("fail");
        useBindMoneyInform = true;
        FTFunctionClass.ChangeLabeText(materialTrans, "Label (name)", " : ".Insert(0, Localization.Localize("reinforce stone")));
        FTFunctionClass.ChangeLabeText(diamondTrans, "Label (name)", " : ".Insert(0, Localization.Localize("redCarmen")));
        FTFunctionClass.ChangeLabeText(diamondTrans2, "Label (name)", " : ".Insert(0, Localization.Localize("bindCarmen")));
        // The stone count is read before the rows are built, so the first selection shows a
        // correct have/need figure.
        RefreshBagMaterial();
        model = UI_Smithy_Common.smithyScript.localModel;
        // Registers this object under the result handler's name; OnDestroy removes the same
        // registration.
        if (model != null) model.RegisterViewObject("UpdateOneReinforceProp", base.gameObject);
        Dictionary<int, PropertyReinforce> dic = SmithyManager.GetInstance().PlayerReinforceDic;
        InitPropView(dic);
        // The guide flag starts as finished and becomes unfinished only if one of the two guides
        // is pending, in which case the guide hint is shown.
        finishGuide = true;
        oneGuide = NewGuidelines.NG_PropetyIntensify1;
        if (Guide_Model.GetHasGuide(oneGuide))
        {
            finishGuide = false;
            FTFunctionClass.ChangeLabeText(transform, "reinforce/bk/TaskGuide1/Label", Localization.Localize("reinforce guide"));
            ShowGuide(true);
        }
        else
        {
            oneGuide = NewGuidelines.NG_PropetyIntensify2;
            if (Guide_Model.GetHasGuide(oneGuide))
            {
                finishGuide = false;
                FTFunctionClass.ChangeLabeText(transform, "reinforce/bk/TaskGuide1/Label", Localization.Localize("reinforce guide"));
                ShowGuide(true);
            }
        }
    }

    void OnDestroy()
    {
        if (model != null) model.UngisterViewObject("UpdateOneReinforceProp", base.gameObject);
    }

    public void ChooseFirstItem()
    {
        // Does nothing before any row has been chosen, or while the first row is already the
        // chosen one.
        if (chooseTrans != null && firstObj != chooseTrans.gameObject) ClickItem(firstObj);
    }

    private void InitPropView(Dictionary<int, PropertyReinforce> dic)
    {
        if (panel == null) return;
        if (dic == null || dic.Count == 0) return;
        // The template row is cloned once per key, and each clone is named by its key so that
        // ClickItem and the result handlers can find it again.
        Transform item = panel.transform.Find("offset/item");
        int index = 0;
        foreach (int tempKey in dic.Keys)
        {
            Transform itemTrans = MathOperation.Clone(item, tempKey.ToString()).transform;
            // Rows stack 66 units apart: the third row (index 2) sits 132 units below the template
            // position.
            itemTrans.localPosition -= 66 * index * Vector3.up;
            PropReinforceItem itemScript = itemTrans.gameObject.AddComponent<PropReinforceItem>();
            itemScript.sprite = itemTrans.Find("grid/Sprite (icon)").GetComponent<UISprite>();
            itemScript.levelLabel = itemTrans.Find("grid/Label1").GetComponent<UILabel>();
            itemScript.nameLabel = itemTrans.Find("grid/Label (name)").GetComponent<UILabel>();
            itemScript.valueLabel = itemTrans.Find("grid/Label2").GetComponent<UILabel>();
            // Config values are filled in before the item script refreshes its labels.
            GetPlayerReinfoeceProp(dic[tempKey]);
            itemScript.PR = dic[tempKey];
            // A missing name falls back to a localized key; for example, index 3 gives
            // "enFightAttribute 3".
            if (dic[tempKey].name == null)
            {
                dic[tempKey].name = Localization.Localize(dic[tempKey].index.ToString().Insert(0, "enFightAttribute "));
            }
            itemScript.RefreshAll();

            if (index == 0)
            {
                Transform checkBoxTrans = itemTrans.Find("Checkbox");
                if (checkBoxTrans != null)
                {
                    UICheckbox checkScript = checkBoxTrans.GetComponent<UICheckbox>();
                    if (checkScript != null)
                    {
                        // Unticking first keeps ClickItem from returning early, so the first row
                        // is selected and the right side is filled when the panel opens.
                        checkScript.isChecked = false;
                        firstObj = checkBoxTrans.gameObject;
                        ClickItem(firstObj);
                    }
                }
            }
            index++;
        }
    }

    private void RefreshBagMaterial()
    {
        curMaterialNum = PlayerBagManager.getInstance().GetCountByIdAndBagType(1307830001u, BagType.BT_Consumable);
    }

    private void ClickItem(GameObject go)
    {
        if (go == null) return;
        // The clicked object is a row's checkbox, and its parent is the row whose name holds the
        // property key.
        chooseTrans = go.transform.parent;
        UICheckbox checkScript = go.GetComponent<UICheckbox>();
        // A row that is already ticked is left as it is, so repeated clicks do not re-query the
        // config.
        if (checkScript.isChecked) return;
        checkScript.isChecked = true;

        int index;
        // A row name that does not parse as an integer leaves the selected index and the right
        // side unchanged.
        if (int.TryParse(chooseTrans.name, out index))
        {
            curIndex = index;
            RefreshRight(index);
        }
    }

    private void RefreshRight(int index)
    {
        // Fresh data comes from SmithyManager and is completed from config before it is displayed.
        PropertyReinforce pr = SmithyManager.GetInstance().GetPlayerOneProp(index);
        GetPlayerReinfoeceProp(pr);
        RefreshRightAllProp(pr);
        right.gameObject.SetActive(true);
    }

    private void RefreshRightAllProp(PropertyReinforce pr)
    {
        if (pr == null) return;
        Transform propTrans = right.Find("prop1");
        // The level row shows the current level and then the next one, for example 4 and 5.
        RefreshRightProp(propTrans, pr.level.ToString(), (pr.level + 1).ToString());
        RefreshRightProp(2, " : ".Insert(0, pr.name), pr.value.ToString(), pr.nextValue.ToString());
        // Cost of the next level. In diamond mode the bound-diamond row is shown whenever any
        // bound diamonds remain; otherwise the red-diamond row is shown.
        needMaterialNum = (uint)pr.consumeNum;
        if (useDiamond)
        {
            if (BindDiamondIsEnough()) RefreshBindDiamond();
            else RefreshDiamond();
        }
        else
        {
            RefreshMaterial();
        }
        RefreshSuccessRate(pr.successRate);
    }

    private Transform RefreshRightProp(int id, string name)
    {
        // The row transform is named "prop" plus the id, for example prop2.
        Transform propTrans = right.Find(id.ToString().Insert(0, "prop"));
        if (propTrans == null) return null;
        UILabel label = FTFunctionClass.ChangeLabeText(propTrans, "Label (name)", name);
        if (label != null)
        {
            Transform rightTrans = propTrans.Find("Label1");
            if (rightTrans != null)
            {
                // The value label starts where the name label ends: a name at x 10 with width 80
                // puts Label1 at x 90.
                rightTrans.localPosition = new Vector3(label.transform.localPosition.x +
                    Utility.ComputeLabelSize(label).x, rightTrans.localPosition.y, rightTrans.localPosition.z);
            }
        }
        return propTrans;
    }

    private void RefreshRightProp(Transform propTrans, string value, string nextValue)
    {
        if (propTrans == null) return;
        UILabel label = FTFunctionClass.ChangeLabeText(propTrans, "Label1", value);
        Transform rightTrans = propTrans.Find("right");
        // The next-value group is placed along x only, and its y and z become zero: a value label
        // at x 90 with width 40 gives x -33.
        rightTrans.localPosition = (label.transform.localPosition.x +
            Utility.ComputeLabelSize(label).x - 163f) * Vector3.right;
        FTFunctionClass.ChangeLabeText(rightTrans, "Label2", nextValue);
    }

    private void RefreshRightProp(int id, string name, string value, string nextValue)
    {
       Transform propTrans = RefreshRightProp(id, name);
       RefreshRightProp(propTrans, value, nextValue);
    }

    private void RefreshMaterial()
    {
        RefreshMaterial(needMaterialNum, curMaterialNum);
    }

    private void RefreshMaterial(uint needNum, uint curNum)
    {
        string strNum = null;
        // NGUI colour markup paints the held count red when it falls short: need 5 and have 3
        // gives "[FF0000]3[-]/5", while have 7 gives "7/5".
        if (needNum > curNum) strNum = string.Join(string.Empty, new string[] { "[FF0000]", curNum.ToString(), "[-]/", needNum.ToString() });
        else strNum = string.Join("/", new string[] { curNum.ToString(), needNum.ToString() });
        FTFunctionClass.ChangeLabeText(materialTrans, "Label (num)", strNum);
        // Only the stone row stays visible; both diamond rows are hidden.
        diamondTrans.gameObject.SetActive(false);
        if (diamondTrans2 != null) diamondTrans2.gameObject.SetActive(false);
        materialTrans.gameObject.SetActive(true);
    }

    private void RefreshDiamond()
    {
        // The red-diamond balance is m_money, while RefreshBindDiamond uses m_score for bound
        // diamonds, matching the labels set in Start.
        RefreshDiamond(needMaterialNum, FTPlayerLocal.roleInfo.m_money);
    }

    private void RefreshDiamond(long needNum, long curNum)
    {
        string strNum = null;
        if (needNum > curNum) strNum = string.Join(string.Empty, new string[] { "[FF0000]", curNum.ToString(), "[-]/", needNum.ToString() });
        else strNum = string.Join("/", new string[] { curNum.ToString(), needNum.ToString() });
        FTFunctionClass.ChangeLabeText(diamondTrans, "Label (num)", strNum);
        materialTrans.gameObject.SetActive(false);
        // The bound-currency row is hidden here, so RefreshBindDiamond can show it again.
        if (diamondTrans2 != null) diamondTrans2.gameObject.SetActive(false);
        diamondTrans.gameObject.SetActive(true);
    }

    private void RefreshBindDiamond()
    {
        RefreshBindDiamond(needMaterialNum, FTPlayerLocal.roleInfo.m_score);
    }

    private void RefreshBindDiamond(long needNum, long curNum)
    {
        string strNum = null;
        if (needNum > curNum) strNum = string.Join(string.Empty, new string[] { "[FF0000]", curNum.ToString(), "[-]/", needNum.ToString() });
        else strNum = string.Join("/", new string[] { curNum.ToString(), needNum.ToString() });
        FTFunctionClass.ChangeLabeText(diamondTrans2, "Label (num)", strNum);
        materialTrans.gameObject.SetActive(false);
        diamondTrans.gameObject.SetActive(false);
        if (diamondTrans2 != null) diamondTrans2.gameObject.SetActive(true);
    }

    private void RefreshSuccessRate(float rate)
    {
        // The rate is already a percentage from config; for example, 35 shows as "35%".
        FTFunctionClass.ChangeLabeText(right, "Label (successRate)", "%".Insert(0, rate.ToString()));
    }

    private void ClickReinforce(GameObject go)
    {
        // Stone mode sends only when enough stones are held; diamond mode hands the decision to
        // DiamondIsEnough.
        if (!useDiamond)
        {
            if (needMaterialNum > curMaterialNum)
            {
                var scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();

                // When stones run short, the dialog text depends on whether bound diamonds cover
                // the cost. Choosing OK in either dialog switches to diamond payment through
                // MaterialLittleDialog.
                if (FTPlayerLocal.roleInfo.m_score >= needMaterialNum)
                {
                    //提示绑定钻石替代
                    ZalveFen.GTWindowManager.DialogBox(scene, Localization.Localize("property reinforce inform 4"),
                        GTDialog.DialogStyle.OKCancel, MaterialLittleDialog);
                }
                else
                {
                    //灵石道具不足
                    ZalveFen.GTWindowManager.DialogBox(scene, Localization.Localize("property reinforce inform 1"),
                        GTDialog.DialogStyle.OKCancel, MaterialLittleDialog);
                }
            }
            else
            {
                SendPackReinforce();
            }
        }
        else
        {          
            DiamondIsEnough();            
        }
    }

    /// <summary>
    /// 判断是否有足够的绑定钻石
    /// </summary>
    /// <returns></returns>
    private bool BindDiamondIsEnough()
    {
        // Returns true for any positive bound balance, whatever the cost; DiamondIsEnough and
        // BindDiamondLittleDialog compare against the cost themselves.
        if (FTPlayerLocal.roleInfo.m_score > 0)        
            return true;
        
        return false;
    }

    private void DiamondIsEnough()
    {
        long resultValue = 0;

        // Bound diamonds are tried first; red diamonds are checked only when no bound diamonds
        // remain.
        if (BindDiamondIsEnough())
        {
            //先判断是否有足够的绑定钻石
            resultValue = FTPlayerLocal.roleInfo.m_score - needMaterialNum;

            if (resultValue >= 0)
            {
                //绑定钻石可以支付
                SendPackReinforce();
            }
            else
            {
                //价格不足 是否使用钻石
                var scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
                // The bound balance falls short here; choosing OK in this dialog checks bound and
                // red diamonds together.
                ZalveFen.GTWindowManager.DialogBox(scene, Localization.Localize("property reinforce inform 5"),
                    GTDialog.DialogStyle.OKCancel, BindDiamondLittleDialog);
            }
        }
        else
        {
            //没有足够的绑定钻石
            resultValue = FTPlayerLocal.roleInfo.m_money - needMaterialNum;

            if (resultValue >= 0)
            {
                //红色钻石足够
                SendPackReinforce();
            }
            else
            {
                //两种钻石都不足，弹出充值框
                var scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
                var window = NGUITools.FindInParents<GTWindow>(gameObject);
                // The shortfall is passed as a positive amount: money 30 against a cost of 50
                // gives a tip for 20.
                ZalveFen.GTWindowManager.DialogBoxNoMoneyTip(scene, (int)(-resultValue), window, true);
            }
        }
    }

    private void MaterialLittleDialog(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            // Confirming switches to diamond payment, ticks the mark and redraws the cost row. It
            // then re-runs the diamond check, which may send at once or open another dialog.
            useDiamond = true;
            checkBackground.gameObject.SetActive(useDiamond);
            if (BindDiamondIsEnough())
            {
                RefreshBindDiamond();
            }
            else
            {
                RefreshDiamond();
            }
            DiamondIsEnough();
        }       
    }

    private void BindDiamondLittleDialog(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            RefreshDiamond();
            // Both balances are pooled: bound 30 plus red 15 against a cost of 50 leaves -5, so
            // the tip asks for 5.
            long score = FTPlayerLocal.roleInfo.m_score + FTPlayerLocal.roleInfo.m_money -needMaterialNum;

            if (score >= 0)
            {
                SendPackReinforce();
            }
            else
            {
                //两种钻石都不足，弹出充值框
                var scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
                var window = NGUITools.FindInParents<GTWindow>(gameObject);
                ZalveFen.GTWindowManager.DialogBoxNoMoneyTip(scene, (int)(-score), window, true);
            }
        }
    }
    
    private void SendPackReinforce()
    {
        Smithy_Model localModel = UI_Smithy_Common.smithyScript.localModel;
        // The request carries only the payment mode and the selected key; the reply arrives
        // through UpdateOneReinforceProp.
        if (localModel != null) localModel.RequestReinPlayerOneProp(useDiamond, curIndex);
    }

    private void DiamondLittleDialog(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            // Opens the shop's charge view without a charge callback, and closes this window only
            // when the view actually opened.
            ShopModle modle = (ShopModle)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Shop);
            if (modle != null)
            {
                modle.RegistChargeCallback(null);
                if (modle.OpenChargeView())
                    ZalveFen.GTWindowManager.closeWindow(base.gameObject);
            }
        }
    }

    private void UpdateOneReinforceProp(PBMessage.GM_IntensifyAttribute_Result pdata)
    {
        if (pdata == null) return;

        // The stone count is reread first so that the cost rows redrawn below reflect what was
        // just consumed.
        RefreshBagMaterial();
        int index = pdata.index;
        // Switching to another property restarts the success streak.
        if (curReinforceIndex != index)
        {
            curReinforceIndex = index;
            successCount = 0;
        }

        // Result 0 means success; any other value is a failure.
        if (pdata.result == 0)
        {
            successCount++;
            // Every fifth straight success on one property plays the streak effect and sound, then
            // the count restarts; successes 1 to 4 play the normal sound.
            if (successCount == 5)
            {
                Transform effectUp = panel.transform.parent.Find("5lian_up");
                MathOperation.Clone(effectUp, "effectUp");
                successCount = 0;

                FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/10071.mp3", 1f));
            }
            else
            {
                FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/10014.mp3", 1f));
            }
            PropReinforceSuccess(index, pdata.curIntensifyLevel);
            // Either gold use type may trigger the one-time bound-money notice.
            switch ((IntensifyAttributeResult)pdata.useType)
            {
                case IntensifyAttributeResult.INTENSIFYATTRIBUTE_BINDGOLD:
                case IntensifyAttributeResult.INTENSIFYATTRIBUTE_GOLD:
                    UseBindMoney();
                    break;
                default:
                    break;
            }
        }
        else
        {
            FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/10015.mp3", 1f));
            successCount = 0;
            PropReinforceFail(index);
            // Result 1 swaps the success effect for a fail effect. Other failures show a localized
            // message keyed by the code, for example "IntensifyAttributeResult 2".
            if (pdata.result == 1)
            {
                if (successEffect2 != null)
                {
                    successEffect2.SetActive(false);
                    Destroy(successEffect2);
                }
                failEffect2 = MathOperation.Clone(failEffect, failEffect.parent);
            }
            else
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize(pdata.result.ToString().Insert(0, "IntensifyAttributeResult ")));
            }
        }
    }

    private void PropReinforceSuccess(int index, int level)
    {
        // For the second guide, finishing waits until the given task has state 2; otherwise any
        // success finishes the pending guide.
        if (oneGuide == NewGuidelines.NG_PropetyIntensify2)
        {
            PBMessage.GMTask task = TaskModel.m_task_data.GetTaskByTypeID(100000113u);
            if (task != null && task.m_State == 2u) SetGuideFinish();
        }
        else
        {
            SetGuideFinish();
        }
        // The row is found by the key name that InitPropView gave it.
        Transform propTrans = panel.transform.Find(index.ToString().Insert(0, "offset/"));
        if (propTrans != null)
        {
            if (moveEffect == null) moveEffect = panel.transform.parent.Find("qianghua2");
            Transform moveTrans = MathOperation.Clone(moveEffect, panel.transform).transform;
            // The travelling effect is offset by the row's position so that it appears on that
            // row.
            moveTrans.localPosition += propTrans.localPosition;
            PropReinforceItem itemScript = propTrans.gameObject.GetComponent<PropReinforceItem>();
            if (itemScript != null)
            {
                // Stores the new level from the server, then rereads next-level values and costs
                // from config. The row is then redrawn, and so is the right side if this row is
                // selected.
                itemScript.PR.level = level;
                GetPlayerReinfoeceProp(itemScript.PR);
                itemScript.RefreshLevel(level);
                itemScript.SetPropValue();
                if (curIndex == index) RefreshRightAllProp(itemScript.PR);
            }
        }
        // The success effect is delayed by one second and is invoked by method name, so renaming
        // PlaySuccessEffect breaks it.
        base.Invoke("PlaySuccessEffect", 1f);
    }

    private void PropReinforceFail(int index)
    {
        Transform propTrans = panel.transform.Find(index.ToString().Insert(0, "offset/"));
        if (propTrans != null)
        {
            // The level is unchanged on failure; only the selected row's cost display is redrawn,
            // because the balances may have changed.
            if (curIndex == index)
            {
                if (useDiamond)
                {
                    if (BindDiamondIsEnough())
                    {
                        RefreshBindDiamond();
                    }
                    else
                    {
                        RefreshDiamond();
                    }
                }
                else RefreshMaterial();
            }
        }
    }

    /// <summary>
    /// Removes a lingering fail effect before cloning a new success effect; a later result-1
    /// failure removes this clone in turn.
    /// </summary>
    private void PlaySuccessEffect()
    {
        if (failEffect2 != null)
        {
            failEffect2.SetActive(false);
            Destroy(failEffect2.gameObject);
        }
        successEffect2 = MathOperation.Clone(successEffect, successEffect.parent);
    }

    private void SelectGold(GameObject go)
    {
        // Toggling redraws the cost row for the new mode and shows the mode on the checkmark.
        useDiamond = !useDiamond;
        if (useDiamond)
        {
            if (BindDiamondIsEnough())
            {
                RefreshBindDiamond();
            }
            else
            {
                RefreshDiamond();
            }
        }
        else
        {
            RefreshMaterial();
        }
        checkBackground.gameObject.SetActive(useDiamond);
    }

    private void GetPlayerReinfoeceProp(PropertyReinforce pr)
    {
        if (pr == null) return;
        // The same table is queried twice, for the current level and for the next, both filtered
        // by the player's profession and the property index.
        string sqlMaxFormat = "select * from type_updateproperty where updatelevel={0} and profession={1} and propertyindex={2}";
        string nowSql = string.Format(sqlMaxFormat, pr.level, FTPlayerLocal.roleInfo.m_profession, pr.index);
        string nextSql = string.Format(sqlMaxFormat, pr.level + 1, FTPlayerLocal.roleInfo.m_profession, pr.index);
        localItem item = null;
        if (LocalConifg.getInstance().getLocalItem(nowSql, out item) && item != null)
        {
            // The current-level row supplies the displayed value; if no row is read, the value
            // keeps what it had.
            if (item.read())
            {
                int valueType = item.getByColumnName("valuetype", 0);
                pr.isPercent = valueType == 0 ? false : true;
                pr.value = item.getByColumnName("propertyvalue", 0);
            }
            item.close();
        }
        if (LocalConifg.getInstance().getLocalItem(nextSql, out item) && item != null)
        {
            if (item.read())
            {
                // The config ratio is a fraction: 0.35 becomes a success rate of 35.
                pr.successRate = item.getByColumnName("updateratio", 0f) * 100f;
                pr.consumeNum = item.getByColumnName("updatestone", 0);
                int valueType = item.getByColumnName("valuetype", 0);
                pr.isPercent = valueType == 0 ? false : true;
                pr.nextValue = item.getByColumnName("propertyvalue", 0);
            }
            else
            {
                // No next-level row means the top level: the cost and rate drop to zero and the
                // next value equals the current one.
                pr.successRate = 0f;
                pr.consumeNum = 0;
                pr.nextValue = pr.value;
            }
        }
        if (item != null) item.close();
    }

    private void SetGuideFinish()
    {
        // The guard makes completion run only once: it hides the hint, reports the guide as
        // finished and raises the hide event.
        if (!finishGuide)
        {
            finishGuide = true;
            ShowGuide(false);
            NewGuidanceManage.GetInterface().nofityFinishGuide(oneGuide);
            ClientEvent.singleton().sendEvent(EventId.HiddenHalleGuide, new UnlockSystemType(27));
        }
    }

    private void ShowGuide(bool show)
    {
        Transform guideTrans = transform.Find("reinforce/bk/TaskGuide1");
        if (guideTrans != null) guideTrans.gameObject.SetActive(show);
    }

    private void UseBindMoney()
    {
        // The UI root name is looked up once and cached as the config key.
        if (string.IsNullOrEmpty(uiName))
        {
            UIRoot uiRoot = NGUITools.FindInParents<UIRoot>(gameObject);
            if (uiRoot != null) uiName = uiRoot.gameObject.name;
        }
        // The notice shows only while this instance has not shown it yet and the config has an
        // entry for this role and UI; afterwards false is written back to that entry.
        if (useBindMoneyInform &&
            BindMoneyConfig.GetInstance().ExistElement(FTPlayerLocal.roleInfo.m_RoleID, uiName))
        {
            useBindMoneyInform = false;
            BindMoneyConfig.GetInstance().UpdateElement(FTPlayerLocal.roleInfo.m_RoleID, uiName, useBindMoneyInform);
            string str = Localization.Localize("bind money inform").Insert(0, "[FF6C00]");
            PromptMessage.GetInterface().NotifyCenterMessage(str, true);
        }
    }
}
