/*
 * Static entry point that picks which item-detail dialog to show from an item's kind.
 * CloseAndSetPosition maps the kind to a DialogEnum slot, closes the other slots' dialogs, copies
 * the shared pos onto the chosen dialog class and records the slot in dialogEnum. The
 * ShowGoodsDialog overloads then read dialogEnum to decide which singleton to call. udcArray is
 * filled lazily with the equip, material and cloth singletons; the duty slot stays null. Kinds
 * outside the mapping set dialogEnum to count, which the overloads treat as showing nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;
using ZalveFen;

public class UtilityDialogFactory  
{
    private enum DialogEnum
    {
        equip,
        material,
        cloth,
        duty,
        count
    }
    /// <summary>
    /// Shared, mutable slot choice; each ShowGoodsDialog call that maps a kind overwrites it before
    /// reading it.
    /// </summary>
    private static DialogEnum dialogEnum;

    /// <summary>
    /// Position set by callers and copied onto the chosen dialog class each time a slot is picked.
    /// </summary>
    public static Vector3 pos;

    private static UtilityDialogController[] udcArray;

    private UtilityDialogFactory() { }

    private static void InitUdcArray()
    {
        if (udcArray == null)
        {
            udcArray = new UtilityDialogController[(int)DialogEnum.count];
            udcArray[(int)DialogEnum.equip] = ShowProperyDialog.getInstance();
            udcArray[(int)DialogEnum.material] = ShowMaterialProperyDialog.getInstance();
            udcArray[(int)DialogEnum.cloth]    = ShowClothPropertyDialog.getInstance();
        }
    }
    private static void CloseOtherOpenDialog(DialogEnum dialogType)
    {
        InitUdcArray();
        dialogEnum = dialogType;
        int dialog = (int)dialogType;
        // Closes every filled slot except the chosen one; the empty duty slot is skipped by the
        // null check.
        for (int index = 0; index < (int)DialogEnum.count; index++)
        {
            if (dialog == index)
            {
                continue;
            }
            if (udcArray[index] != null)
            {
                udcArray[index].CloseWindow();
            }
        }
    }

    public static void ShowGoodsDialog(int roleId, long gmid, uint typeId, 
        Dictionary<FunctionButton, EventHandler> dicBtn, bool if_stop,bool Inbag)
    {       
        // Passes a count of 1, so material kinds take the single-item path.
        ShowGoodsDialog(roleId, gmid, typeId, 1, dicBtn, if_stop,Inbag);
    }
    /// <summary>
    /// 弹出物品属性窗口
    /// </summary>
    /// <param name="count">物品个数（当传入的物品类型为材料时该参数才会起作用）</param>
    public static void ShowGoodsDialog(int roleId, long gmid, uint typeId, int count, 
        Dictionary<FunctionButton, EventHandler> dicBtn, bool if_stop,bool Inbag)
    {
        Type_Object to = Local_Type_Object.getInstance().GetObj(typeId);
        if (to == null)
        {
            return;
        }
        // The switch below depends on dialogEnum set here; a kind outside the mapping leaves it at
        // count, matches no case and shows nothing.
        CloseAndSetPosition(to.m_kind); 
        switch (dialogEnum)
        {
            case DialogEnum.equip:
                ShowProperyDialog.getInstance().Show(roleId, typeId, gmid, dicBtn, if_stop,Inbag);
                break;
            case DialogEnum.cloth:
                ShowClothPropertyDialog.getInstance().Show(roleId, typeId, gmid, dicBtn, if_stop, Inbag);
                break;
            case DialogEnum.material:
                // For example, count 5 goes to the count overload, which maps the kind again and
                // fills the material controller; count 0 reaches that overload and returns there.
                if (count == 1)
                {
                    ShowGoodsDialog(to, dicBtn, if_stop);
                }
                else
                {
                    ShowGoodsDialog(to, count, dicBtn, if_stop);
                }
                break;
            case DialogEnum.duty:
                if (to.m_kind == (int)KIND_TYPE.KE_QUEST_ITEM)
                {
                    if (count == 1)
                    {
                        ShowGoodsDialog(to, dicBtn, if_stop);
                    }
                    else
                    {
                        ShowGoodsDialog(to, count, dicBtn, if_stop);
                    }
                }
                else if (to.m_kind == (int)KIND_TYPE.KE_EQUIP)
                {
                    ShowProperyDialog.getInstance().Show(roleId, typeId, gmid, dicBtn, if_stop,Inbag);
                }
                else if (to.m_kind == (int)KIND_TYPE.KE_CLOTH)
                {
                    ShowClothPropertyDialog.getInstance().Show(roleId, typeId, gmid, dicBtn, if_stop, Inbag);
                }
                break;
        }
    }
    public static void ShowGoodsDialog(long gmid, Dictionary<FunctionButton, EventHandler> dicBtn, bool if_stop = false) 
    {
        // A gmid of 0 or below, or one not found in the player's bag, shows nothing.
        if (gmid <= 0)
        {
            return;
        }
        BagObject bo = PlayerBagManager.getInstance().GetObjectByGmid(gmid);
        if (bo == null)
        {
            return;
        }
        Type_Object to = Local_Type_Object.getInstance().GetObj(bo.ObjetType);
        if (to == null)
        {
            return;
        }
        CloseAndSetPosition(to.m_kind);

        // count here means the item's kind has no dialog.
        if (dialogEnum != DialogEnum.count)
        {
            if (udcArray == null)
            {
                InitUdcArray();
            }
            int roleId = FTPlayerLocal.roleInfo.m_RoleID;
            // Items looked up this way come from the bag, so Inbag is passed as true with the
            // local player's role id.
            udcArray[(int)dialogEnum].InitParameter(roleId, gmid, dicBtn, if_stop, true);      
        }
    }
    public static void ShowGoodsDialog(Type_Object to, Dictionary<FunctionButton, EventHandler> dicBtn, bool if_stop) 
    {
        if (to == null)
        {
            return;
        }    
        // This overload picks the material slot directly, whatever the kind of to.
        CloseOtherOpenDialog(DialogEnum.material);
        ShowMaterialProperyDialog.pos = pos;
        ShowMaterialProperyDialog.getInstance().Show(to, dicBtn, if_stop);

    }
    public static void ShowGoodsDialog(Type_Object to, int count, Dictionary<FunctionButton, EventHandler> dicBtn = null, bool if_stop = false) 
    {
        if (to == null)
        {
            // Unlike the other overloads, a missing type object shows a localized "table no
            // content" prompt at Vector3.zero instead of returning silently.
            string text = Localization.Localize("table no content");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, text);
            return;
        }
        if (count <= 0)
        {
            return;
        }
        CloseAndSetPosition(to.m_kind);

        if (dialogEnum != DialogEnum.count)
        {
            if (udcArray == null)
            {
                InitUdcArray();
            }
            // The controller is chosen by kind again: cloth and equip get their own, and the
            // quest, other, consumable and gem kinds mapped above go to material.
            if (to.m_kind == (int)KIND_TYPE.KE_CLOTH)//服装类型
            {
                udcArray[(int)DialogEnum.cloth].InitParameter(to.m_id, count, dicBtn, if_stop);
            }
            else if (to.m_kind == (int)KIND_TYPE.KE_EQUIP)
            {
                udcArray[(int)DialogEnum.equip].InitParameter(to.m_id, count, dicBtn, if_stop);
            }
            else 
            {
                udcArray[(int)DialogEnum.material].InitParameter(to.m_id, count, dicBtn, if_stop);
            }    
        }
           
    }
    public static void ShowGoodsDialog(uint typeId, int count, Dictionary<FunctionButton, EventHandler> dicBtn = null,bool if_stop = false) 
    {
        // An unknown type id gives a null object, which leads to the prompt in the overload called
        // next.
        Type_Object to = Local_Type_Object.getInstance().GetObj(typeId);
        ShowGoodsDialog(to, count, dicBtn,if_stop);
    }

    private static void CloseAndSetPosition(int kindId) 
    {
        switch (kindId)
        {
            case (int)KIND_TYPE.KE_EQUIP:
                CloseOtherOpenDialog(DialogEnum.equip);
                ShowProperyDialog.pos= pos;
                break;
            case (int)KIND_TYPE.KE_CLOTH:
                CloseOtherOpenDialog(DialogEnum.cloth);
                ShowClothPropertyDialog.pos = pos;
                break; 
            case (int)KIND_TYPE.KE_QUEST_ITEM:
            case (int)KIND_TYPE.KE_ITEM_OTHER:
            case (int)KIND_TYPE.KE_CONSUMABLE:
            case (int)KIND_TYPE.GEM: 
                CloseOtherOpenDialog(DialogEnum.material);
                ShowMaterialProperyDialog.pos = pos;
                break;
            default:
                // Unmapped kinds close nothing and only mark that no dialog applies.
                dialogEnum = DialogEnum.count;
                break;
        }
    }

    private static void CloseOpenDialog(DialogEnum dialogType)
    {
        if (dialogType != DialogEnum.count)
        {
            if (udcArray == null)
            {
                InitUdcArray();
            }
            // Guards the index before closing; when the slot is out of range, the factory logs and
            // does nothing else.
            if (udcArray.Length > (int)dialogType)
            {
                udcArray[(int)dialogType].CloseWindow();
            }
            else
            {
                Helper.Log("the udcArray is out of range");
            }
        }
    }

    public static void CloseOpenDialog()
    {
        // Closes only the most recently chosen slot; after an unmapped kind, this does nothing.
        CloseOpenDialog(dialogEnum);
    }

    public static void CloswAllDialog() 
    { 
        // Before any dialog has been shown, udcArray is still null, so nothing is closed.
        if (udcArray == null || udcArray.Length == 0)
        {
            return;
        }
        for (int i = 0; i < udcArray.Length; i++)
        { 
            if (udcArray[i] == null)
            {
                continue;
            }
            udcArray[i].CloseWindow();
        }
    }

    public static void InvalidFunctionBtn(String reason) 
    {
        if (udcArray == null || udcArray.Length == 0)
        {
            return;
        }
        for (int i = 0; i < udcArray.Length; i++)
        {
            if (udcArray[i] == null)
            {
                continue;
            }
            // Sets the reason on each filled controller; it reaches a dialog the next time that
            // controller lays out its buttons.
            udcArray[i].invalidReason = reason;
        }
    }


    ///重置窗体中的功能按钮
    public static void RestFunctionBtn() 
    {
        // Passing null clears the reason on every controller.
        InvalidFunctionBtn(null);
    }

    private void AdativeToScreen() 
    {
        
    
    }
}
