/*
 * Static checks against the local config tables. ComparePosition tests whether an item type's
 * equip slot matches a given position. WhetherCanEquip tests whether the local player's profession
 * and level allow equipping an item, and shows a localized prompt when they do not.
 */
using UnityEngine;
using System;

public class PublicModel : MonoBehaviour
{

    /// <summary>
    /// Bags of type BT_Dress are looked up in type_equip and all others in type_fashion. The result
    /// is true only when the row reads and equipplace equals position. A missing or unreadable row
    /// gives false.
    /// </summary>
    public static bool ComparePosition(uint typeid, int position, int packid)
    {
        if (packid == (int)BagType.BT_Dress)
        {
            localItem temp_item;
            // The row is closed after the read on either branch.
            LocalConifg.getInstance().getLocalItem("type_equip", typeid, out temp_item);
            if (temp_item != null)
            {
                if (temp_item.read())
                {
                    int equipplace = temp_item.getByColumnName("equipplace", 0);
                    temp_item.close();
                    if (equipplace == position)
                    {
                        return true;
                    }
                    return false;
                }
                temp_item.close();
            }
        }
        else
        {
            localItem temp_item;
            LocalConifg.getInstance().getLocalItem("type_fashion", typeid, out temp_item);
            if (temp_item != null)
            {
                if (temp_item.read())
                {
                    int equipplace = temp_item.getByColumnName("equipplace", 0);
                    temp_item.close();
                    if (equipplace == position)
                    {
                        return true;
                    }
                    return false;
                }
                temp_item.close();
            }
        }
        return false;
    }
	/// <summary>
	/// A type_equip profession of -1 lets any profession equip. Otherwise, when it differs from the
	/// player's profession, the player's type_profession row must have a professiontype equal to
	/// it, or "no equip 2" is shown. Missing or unreadable rows skip the profession check.
	/// </summary>
	public static bool WhetherCanEquip(uint id)
    {
        localItem temp_item;
        Local_Type_Object local_type_object = Local_Type_Object.getInstance();
        Type_Object item = local_type_object.GetObj(id);

        LocalConifg.getInstance().getLocalItem("type_equip", id, out temp_item);

        if (temp_item != null)
        {
            if (temp_item.read())
            {
                int profession = temp_item.getByColumnName("profession", 0);

                if (profession != -1 && profession != FallenTitan.FTPlayerLocal.roleInfo.m_profession)//表示装备是专属的
                {
                    localItem professionItem;
                    LocalConifg.getInstance().getLocalItem("type_profession", Convert.ToUInt32(FallenTitan.FTPlayerLocal.roleInfo.m_profession), out professionItem);
                    if (professionItem != null)
                    {
                        if (professionItem.read())
                        {
                            // The early return closes both professionItem and temp_item first.
                            if (professionItem.getByColumnName("professiontype", 0) != profession)
                            {
                                professionItem.close();
                                temp_item.close();
                                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip 2"));
                                return false;
                            }
                        }
                        professionItem.close();
                    }
                }
            }
            temp_item.close();
        }

        // Level gate: for example, m_usedlevel 30 with a player at level 25 shows "no equip 1" and
        // returns false. An unknown object type passes.
        if (item != null)
        {
            int level = item.m_usedlevel;
            if (level > FallenTitan.FTPlayerLocal.roleInfo.m_Level)
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip 1"));
                return false;
            }
        }
        return true;
    }
}
