/*
 * Lazily created singleton that maps a UI name to its list of conflicting UI names; setting a key
 * replaces any earlier list, while a null or empty list is ignored and the stored one kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalveFen;

public class UiConflictManage
{
    private Dictionary<string, List<string>> ui_list;

    private UiConflictManage()
    {
        ui_list = new Dictionary<string, List<string>>();
    }


    private static UiConflictManage uiManage = null;
    public static UiConflictManage getInitialize()
    {
        if (uiManage == null)
            uiManage = new UiConflictManage();

        return uiManage;
    }

    public List<string> getUiConflictList(string key)
    {

        List<string> conflict_list;
        ui_list.TryGetValue(key, out conflict_list);
        // Returns null when the key has never been set.
        return conflict_list;
    }

    public void setUiConflictList(string key, List<string> str_list)
    {
        if (str_list == null || str_list.Count <= 0)
            return;

        List<string> conflict_list;
        if (ui_list.TryGetValue(key, out conflict_list))
        {
            ui_list.Remove(key);
            conflict_list = null;
        }

        // The caller's list is stored by reference, so later changes to it show up here.
        ui_list.Add(key, str_list);
    }

}
