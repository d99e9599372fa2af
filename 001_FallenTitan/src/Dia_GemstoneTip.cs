using UnityEngine;

/// <summary>
/// The gemstone confirm dialog (ui/dialog-GemstoneTip/Dialog_GemstoneTip): a GTDialog whose text
/// tells what opening a hole, converting or composing gems will use, and the gold it adds when
/// the bag is short.
/// </summary>
public class Dia_GemstoneTip : GTDialog
{
    private const string LABEL_TEXT = "Camera/Panel/Anchor/Label text";

    /// <summary>
    /// Opening holes: the item it uses, how many the bag has, and the gold for the missing ones.
    /// </summary>
    public void SetTipInfo(OpenHoldObj obj)
    {
        if (obj == null)
        {
            return;
        }
        selectObject = obj;
        string text = Localization.Localize("gemstone_tip_openhole") + " "
            + ItemName(obj.needItemType) + " x" + obj.needItemCount
            + " (" + obj.BagItemCount + "/" + obj.needItemCount + ")";
        Helper.ChangeLabeText(transform, LABEL_TEXT, AddGold(text, obj.needGold));
    }

    /// <summary>
    /// Composing: how many of which gem are composed, and the gold when the bag is short.
    /// </summary>
    public void SetTipInfo(GemComposeStruct obj)
    {
        if (obj == null)
        {
            return;
        }
        selectObject = obj;
        string text = Localization.Localize("gemstone_tip_compose") + " "
            + ItemName(obj.stuffGemID) + " x" + obj.chooseNum;
        Helper.ChangeLabeText(transform, LABEL_TEXT, AddGold(text, obj.needGold));
    }

    /// <summary>
    /// Converting: how many of one gem become the other.
    /// </summary>
    public void SetTipInfo(GemChangeStruct obj)
    {
        if (obj == null)
        {
            return;
        }
        string text = Localization.Localize("gemstone_tip_change") + " "
            + ItemName(obj.stuffGemID) + " x" + obj.chooseNum + " -> " + ItemName(obj.targetGemID);
        Helper.ChangeLabeText(transform, LABEL_TEXT, text);
    }

    private static string AddGold(string text, int needGold)
    {
        if (needGold > 0)
        {
            text += "\n" + Localization.Localize("gemstone_tip_gold") + " " + needGold;
        }
        return text;
    }

    private static string ItemName(int typeId)
    {
        Type_Object type = Local_Type_Object.getInstance().GetObj((uint)typeId);
        return type != null ? type.m_name : typeId.ToString();
    }
}
