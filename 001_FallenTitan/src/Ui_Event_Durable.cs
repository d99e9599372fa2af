/*
 * Backs the repair dialog. Awake publishes the live instance through getinstance. ShowDurableValue
 * stores and displays the numbers and the repair kind. OnClickOK sends the request that matches
 * that kind through the NpcShop or EquipExtras module found in ModelManager, then closes the
 * window. ShowDurableValue must run before OK, because the kind otherwise stays SingleRepaire with
 * no ids.
 */
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;

/// <summary>
/// The repair dialog (ui/scene_role_info/Durable): shows the durability of the equipment to repair
/// and the silver it costs; OK sends the repair that matches how it was opened (the ticked pieces,
/// the worn pieces, or all pieces), Cancel just closes it.
/// </summary>
public class Ui_Event_Durable : MonoBehaviour
{
    private const string LABEL_DURABLE = "Camera/Anchor/Panel/Label durable";
    private const string LABEL_MONEY = "Camera/Anchor/Panel/Label money";

    private static Ui_Event_Durable m_instance;

    private List<uint> m_equip_ids = new List<uint>();
    private int m_current;
    private int m_max;
    private int m_money;
    private RepaireType m_type = RepaireType.SingleRepaire;

    public static Ui_Event_Durable getinstance()
    {
        return m_instance;
    }

    void Awake()
    {
        m_instance = this;
    }

    void OnDestroy()
    {
        // Clears the static only when this object is the registered one. An older dialog destroyed
        // later then keeps a newer dialog's registration.
        if (m_instance == this)
        {
            m_instance = null;
        }
    }

    /// <summary>
    /// Shows current / max durability of the given equipment and the repair cost.
    /// </summary>
    public void ShowDurableValue(List<uint> equipIds, int current, int max, int money, RepaireType type)
    {
        // Copied, so later changes to the caller's list do not affect the check in OnClickOK.
        m_equip_ids = equipIds != null ? new List<uint>(equipIds) : new List<uint>();
        m_current = current;
        m_max = max;
        m_money = money;
        m_type = type;
        // For example, 35 and 100 show as "35/100"; the money label shows the cost as a plain
        // number.
        Helper.ChangeLabeText(transform, LABEL_DURABLE, m_current + "/" + m_max);
        Helper.ChangeLabeText(transform, LABEL_MONEY, m_money.ToString());
    }

    void OnClickOK()
    {
        // With no equipment chosen for a single repair, a prompt appears and the dialog stays
        // open. The stored ids are used only for this check; the request itself sends
        // UI_EquipFixEvent.GetSingleList.
        if (m_equip_ids.Count == 0 && m_type == RepaireType.SingleRepaire)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("npc_shop_fix_notchoose"));
            return;
        }
        switch (m_type)
        {
            case RepaireType.SingleRepaire:
                {
                    BaseModel shop = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NpcShop);
                    if (shop != null && UI_EquipFixEvent.GetSingleList != null)
                    {
                        shop.notifyfunction("RequestRepairEnsureSingleEquip", UI_EquipFixEvent.GetSingleList);
                    }
                }
                break;
            case RepaireType.EquipedRepaire:
                {
                    BaseModel extras = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
                    if (extras != null)
                    {
                        extras.notifyfunction("SendRepairAlllOutfit", null);
                    }
                }
                break;
            case RepaireType.AllEquipRepaire:
                {
                    BaseModel shop = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NpcShop);
                    if (shop != null)
                    {
                        shop.notifyfunction("RequestRepairAllObject", null);
                    }
                }
                break;
        }
        // Closes after any kind, even when the module is missing and nothing was sent.
        GTWindowManager.closeWindow(gameObject);
    }

    void OnClickCancel()
    {
        GTWindowManager.closeWindow(gameObject);
    }
}
