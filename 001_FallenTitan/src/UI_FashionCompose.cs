/*
 * Runs the fashion transform panel. Permanent fashion items in the clothes bag are split into
 * common and high lists by the grade in the type_fashion table. The chosen grade's items are
 * listed as SmithyItem rows, and the player places two of them into the slots held by gridList,
 * whose index i mirrors the right/grid{i} transform. ClickCompose sends gridList to the smithy
 * model only when both slots are filled and the material count is above zero. The model answers
 * through ReturnFashionComposeResult; a result of 0 re-filters the bag, rebuilds the list, empties
 * the slots and recounts the material.
 */
using FallenTitan;//Localization.Localize
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One compose slot; gmid 0 marks the slot as empty for GetEmptyGrid and RemoveGridGoods.
/// </summary>
public class GridObject
{
    public long gmid;
    public uint typeId;
    public uint count;
}

public class UI_FashionCompose : MonoBehaviour
{
    /// <summary>
    /// 时装档次
    /// </summary>
    public enum FashionType
    {
        common = 0x2,    //普通档次
        high = 0x3,      //高级档次
        none = 0x0,      //无档次
    }
    //格子的List
    List<GridObject> gridList;
    //普通时装List
    List<BagObject> commonList;
    //高级时装List
    List<BagObject> highList;
    //当前的时装档次
    FashionType curFashionType;
    //幻化材料无绑定
    uint fashionComposeItem;
    //幻化材料是否足够
    bool materialEnough;
    //时装panel
    public UIPanel panel;
    //时装trans
    Transform fashionTrans;

    void Start()
    {
        fashionTrans = transform.Find("fashion");
        FTFunctionClass.ChangeLabeText(fashionTrans, "left/Label (inform)", Localization.Localize("has no fashion"));

        string tiName = Localization.Localize("fashion");
        FTFunctionClass.ChangeLabeText(fashionTrans, "right/grid0/Label", tiName);
        FTFunctionClass.ChangeLabeText(fashionTrans, "right/grid1/Label", tiName);
        FTFunctionClass.ChangeLabeText(fashionTrans, "right/grid2/Label", Localization.Localize("random facade"));

        // Item type counted in the consumable bag by RefreshFashionComposeNum, so it must be set
        // before that call.
        fashionComposeItem = 1306530025;

        RefreshFashionComposeNum();

        gridList = new List<GridObject>();
        // Two slots, matching right/grid0 and right/grid1; grid2 is only labelled as the random
        // facade.
        for (int i = 0; i < 2; i++)
        {
            gridList.Add(new GridObject());
        }
        commonList = new List<BagObject>();
        highList = new List<BagObject>();
        FilterFashion();

        // The registered name matches ReturnFashionComposeResult on this object.
        Smithy_Model localModel = UI_Smithy_Common.smithyScript.localModel;
        if (localModel != null)
            localModel.RegisterViewObject("ReturnFashionComposeResult", this.gameObject);

        Transform trans = fashionTrans.Find("left/Checkbox1");
        if (trans != null)
        {
            UICheckbox boxLock = trans.GetComponent<UICheckbox>();
            if (boxLock != null)
            {
                boxLock.enabled = true;
            }
        }
    }

    /// <summary>
    /// 筛选背包中可幻化的时装
    /// </summary>
    void FilterFashion()
    {
        // Clearing first lets this run again after each compose without duplicating entries.
        commonList.Clear();
        highList.Clear();

        Bag cloth = PlayerBagManager.getInstance().getBagByType(BagType.BT_Clothes);
        if (cloth != null)
        {
            foreach (BagObject bo in cloth.BagObjects)
            {
                if (bo == null)
                    continue;
                Type_Object obj = Local_Type_Object.getInstance().GetObj(bo.ObjetType);
                if (obj == null)
                    continue;
                //筛选类型
                int subkind = (int)obj.m_subkind;
                // Only items whose subkind lies in the inclusive range 49 to 55 and that have no
                // time limit qualify; items of grade none fall through the switch and are dropped.
                if (subkind >= 49 && subkind <= 55 &&
                    bo.IndateTime == 0)      //不能是限时的
                {
                    FashionType fashionType = GetFashionType(bo.ObjetType);
                    switch (fashionType)
                    {
                        case FashionType.common:
                            commonList.Add(bo);
                            break;
                        case FashionType.high:
                            highList.Add(bo);
                            break;
                    }
                }
            }
        }
    }

    void SelectCommonFashion(bool enable)
    {
        // Acts only on the checkbox turning on. The slots are emptied first because their contents
        // came from the other grade's list.
        if (enable)
        {
            curFashionType = FashionType.common;
            ClearGrid();
            CloneFashion(commonList);
        }
    }

    void SelectHighFashion(bool enable)
    {
        if (enable)
        {
            curFashionType = FashionType.high;
            ClearGrid();
            CloneFashion(highList);
        }
    }

    void CloneFashion(List<BagObject> list)
    {
        if (panel == null)
            return;

        Transform parentTrans = panel.transform.Find("offset");
        if (parentTrans != null)
        {
            //删掉原来offset下面克隆的项目
            for (int i = 0; i < parentTrans.childCount; i++)
            {
                Transform child = parentTrans.GetChild(i);
                if (child != null)
                {
                    //prefab不能删掉
                    if (child.gameObject.activeSelf)
                        Destroy(child.gameObject);
                }
            }

            if (list == null || list.Count == 0)
            {
                ShowNoFashionText(true);
                return;
            }
            ShowNoFashionText(false);
            Transform prefabTrans = parentTrans.Find("item");
            for (int i = 0; i < list.Count; i++)
            {
                // Each row is named by its list index, which SelectItem and ClickItem parse back;
                // e.g. row "2" sits 220 units below the template.
                Transform obj = MathOperation.Clone(prefabTrans, i.ToString()).transform;
                obj.localPosition -= (110 * i) * Vector3.up;
                SmithyItem script = obj.gameObject.AddComponent<SmithyItem>();
                script.Init(list[i]);
            }
        }
    }

    void SelectItem(GameObject go)
    {
        if (go == null)
            return;

        int itemIndex;
        // The clicked object's parent is the row clone, whose name is its index in the current
        // grade's list.
        if (!int.TryParse(go.transform.parent.name, out itemIndex))
            return;
        BagObject bo = null;
        if (curFashionType == FashionType.common)
            bo = commonList[itemIndex];
        else
            bo = highList[itemIndex];

        int emptyGrid = GetEmptyGrid();
        // existGrid is the slot already holding this exact bag object by GMID, or -1 if none holds
        // it.
        int existGrid = GetExistGrid(bo.GMID);
        if (emptyGrid < 0 && existGrid < 0)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize("please disboard fashion"));
            return;
        }

        SmithyItem script = NGUITools.FindInParents<SmithyItem>(go);
        if (script == null)
            return;
        if (script.isChecked)
        {
            if (existGrid >= 0)
            {
                RemoveGridGoods(gridList[existGrid]);
                EmptyGrid(existGrid);
            }
        }
        else
        {
            // With two slots, Count-1-emptyGrid is the other slot: empty slot 0 checks slot 1 and
            // vice versa. A typeId of 0 there means that slot is empty, so the pairing check is
            // skipped.
            uint oldFashion = gridList[gridList.Count - 1 - emptyGrid].typeId;
            if (oldFashion > 0 &&
                !UI_Smithy_Common.smithyScript.FashionIsCompose(oldFashion, bo.ObjetType))
                return;
            SetGridGoods(gridList[emptyGrid], bo);
            SetGrid(emptyGrid, script.kuang, script.texture);
        }
        // Reached only after a removal or a successful placement, so the row's check state follows
        // the slots.
        script.isChecked = !script.isChecked;
    }

    void ClickItem(GameObject go)
    {
        int itemIndex;
        if (!int.TryParse(go.transform.parent.name, out itemIndex))
            return;
        BagObject bo = null;
        if (curFashionType == FashionType.common)
            bo = commonList[itemIndex];
        else
            bo = highList[itemIndex];
        UtilityDialogFactory.ShowGoodsDialog(bo.GMID, null, false);
    }

    void ClickCompose(GameObject go)
    {
        // Closes any item dialog, then requires both slots filled and material present before
        // sending the request.
        UtilityDialogFactory.CloseOpenDialog();
        int emptyIndex = GetEmptyGrid();
        if (emptyIndex >= 0)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize("fashion compose condition 1"));
            return;
        }

        if (!materialEnough)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize("FashionComposeResult 1"));
            return;
        }

        Smithy_Model localModel = UI_Smithy_Common.smithyScript.localModel;
        if (localModel != null)
            localModel.notifyfunction("RequestFashionCompose", gridList);
    }

    /// <summary>
    /// 获得空闲格子
    /// </summary>
    int GetEmptyGrid()
    {
        // Returns the first slot that is null or has gmid 0, or -1 when all are filled; a null or
        // empty list returns 0.
        if (gridList == null || gridList.Count == 0)
            return 0;
        for (int i = 0; i < gridList.Count; i++)
        {
            if (gridList[i] == null || gridList[i].gmid == 0)
                return i;
        }
        return -1;
    }

    /// <summary>
    /// 获得已经存在的格子
    /// </summary>
    int GetExistGrid(long gmid)
    {
        if (gridList == null || gridList.Count == 0)
            return -1;
        for (int i = 0; i < gridList.Count; i++)
        {
            if (gridList[i] != null && gridList[i].gmid == gmid)
                return i;
        }
        return -1;
    }

    void RemoveGridGoods(GridObject go)
    {
        if (go != null)
        {
            go.gmid = 0;
            go.typeId = 0;
            go.count = 0;
        }
    }

    void SetGridGoods(GridObject go, BagObject bo)
    {
        if (go == null || bo == null)
            return;

        go.gmid = bo.GMID;
        go.typeId = bo.ObjetType;
        go.count = bo.Count;
    }

    void ClearGrid()
    {
        if (gridList != null)
        {
            for (int i = 0; i < gridList.Count; i++)
            {
                RemoveGridGoods(gridList[i]);
                EmptyGrid(i);
            }
        }
    }

    void SetGrid(int id, string kuang, UITexture texture)
    {
        // Builds the slot path by prefixing the index, e.g. id 1 gives "right/grid1".
        Transform grid = fashionTrans.Find(id.ToString().Insert(0, "right/grid"));
        if (grid != null)
        {
            //图标
            UITexture tex = grid.Find("Texture").GetComponent<UITexture>();
            if (tex != null && texture != null)
            {
                // Copies the row's icon texture into the slot, then sets the frame sprite to the
                // row's kuang name and shows the frame.
                tex.mainTexture = texture.mainTexture;
            }
            //框
            Transform kuangTrans = grid.Find("kuang");
            if (kuangTrans != null)
            {
                UISprite kuangSprite = kuangTrans.GetComponent<UISprite>();
                if (kuangSprite != null)
                {
                    kuangSprite.spriteName = kuang;
                    kuangSprite.MakePixelPerfect();
                }
                kuangTrans.gameObject.SetActive(true);
            }
        }
    }

    void EmptyGrid(int id)
    {
        Transform grid = fashionTrans.Find(id.ToString().Insert(0, "right/grid"));
        if (grid != null)
        {
            //图标
            UITexture texture = grid.Find("Texture").GetComponent<UITexture>();
            // Clears the slot icon through the shared helper and hides the frame, undoing SetGrid.
            UI_Smithy_Common.EmptyTexture(texture);
            //框
            Transform kuangTrans = grid.Find("kuang");
            if (kuangTrans != null)
            {
                kuangTrans.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 查表得到时装档次
    /// </summary>
    FashionType GetFashionType(uint typeId)
    {
        // Queries the local table by type id and reads the first row's fashiongrade, defaulting to
        // 0; a missing row or an out-of-range grade yields none.
        string itemStr = "select * from type_fashion where id=" + typeId;
        localItem item = null;

        FashionType type = FashionType.none;
        if (LocalConifg.getInstance().getLocalItem(itemStr, out item) == false || item == null)
            return type;
        if (item.read())
        {
            int fashionType = item.getByColumnName("fashiongrade", 0);
            if (fashionType >= (int)FashionType.common &&
                fashionType <= (int)FashionType.high)
                type = (FashionType)fashionType;
        }
        item.close();
        return type;
    }

    /// <summary>
    /// 更新幻化材料数目
    /// </summary>
    void RefreshFashionComposeNum()
    {
        uint num = PlayerBagManager.getInstance().GetCountByIdAndBagType(fashionComposeItem, BagType.BT_Consumable);
        // materialEnough is set before the label lookup, so it stays correct even when the label
        // is missing and the method returns early.
        materialEnough = num > 0 ? true : false;
        Transform trans = fashionTrans.Find("right/goods/Label");
        if (trans != null)
        {
            UILabel label = trans.GetComponent<UILabel>();
            if (label == null)
                return;
            if (materialEnough)
                label.color = Color.white;
            else
                label.color = Color.red;

            label.text = num.ToString();
        }
    }

    void ReturnFashionComposeResult(int result)
    {
        // Only result 0 is handled. The lists are re-filtered, the scroll is reset, the current
        // grade's rows are rebuilt, the slots are emptied and the material is recounted. A type
        // other than common, including the initial none, rebuilds from highList.
        if (result == 0)
        {
            FilterFashion();
            ResetPanel();
            if (curFashionType == FashionType.common)
                CloneFashion(commonList);
            else
                CloneFashion(highList);
            ClearGrid();
            RefreshFashionComposeNum();
        }
    }

    void ResetPanel()
    {
        if (panel == null)
            return;
        // Scrolls the list back to its start after a rebuild.
        UIDraggablePanel script = panel.transform.transform.GetComponent<UIDraggablePanel>();
        if (script != null)
            script.ResetPosition();
    }

    void ShowNoFashionText(bool enable)
    {
        // The no-fashion label is shown only when the selected grade's list is null or empty.
        Transform inform = fashionTrans.Find("left/Label (inform)");
        if (inform != null)
            inform.gameObject.SetActive(enable);
    }    
}
