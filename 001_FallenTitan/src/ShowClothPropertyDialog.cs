/*
 * Lazily created singleton controller for the cloth details dialog prefab. The GMID-based Show
 * overloads ignore non-positive GMIDs. If the dialog already exists, they push the parameters into
 * it and refresh it at once. Otherwise they store the parameters in fields, set handler to a
 * method that applies them, and call OpenWindow.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>  
/// 衣服显示的属性  
/// </summary>  

public class ShowClothPropertyDialog : UtilityDialogController
{
    private static ShowClothPropertyDialog m_Instance = null;

    public static Vector3 pos;

    /// <summary>
    /// Private, so instances come only from getInstance, which creates one on first call and
    /// returns it afterwards.
    /// </summary>
    private ShowClothPropertyDialog()
    {
        PrefabPath = "ui/scene_role_info/cloth_details";
    }

    public GTWindow GetWindow
    {
        get
        {
            return Win;
        }
    }

    public static ShowClothPropertyDialog getInstance()
    {
        if (m_Instance == null)
        {
            m_Instance = new ShowClothPropertyDialog();
        }
        return m_Instance;
    }

    /// <summary>  
    /// 显示属性面板  
    /// </summary>  
    /// <param name="num">该道具的数量</param>  
    public void Show(uint typeId, int num, Dictionary<FunctionButton, EventHandler> dicBtn, bool if_stop)
    {
        // Unlike the GMID overloads, this passes the type id and count straight to InitParameter
        // without a guard.
        InitParameter(typeId, num, dicBtn, if_stop);
    }
    public void Show(int roleid, long gmid, Dictionary<FunctionButton, EventHandler> dicBtn, bool if_stop, bool Inbag)
    {
        // A GMID of 0 or less returns before any field or the dialog is changed.
        if (gmid <= 0)
        {
            return;
        }

        dot = UtilityDialog.DisplayObjectType.gmid;
        DicBtn = dicBtn;
        // If the dialog exists, parameters are applied and the property view is refreshed now.
        // Otherwise the handler applies them from the stored fields after OpenWindow.
        if (Dialog)
        {
            Dialog.SetDisplay(dot);
            ShowClothProperty boolval = Dialog as ShowClothProperty;
            boolval.InitParameter(gmid, roleid, if_stop, Inbag);
            ShowActiveBtn(Dialog, true);
            boolval.ShowProperty();
        }
        else
        {
            m_gmid = gmid;
            m_roleid = roleid;
            If_StopBack = if_stop;
            m_Inbag = Inbag;
            handler = new UtilityDialogController.Handler(InitGmid);
            OpenWindow();
        }
    }
    /// <summary>
    /// Same flow as the previous overload, but the type id is also stored and passed along.
    /// </summary>
    public void Show(int roleid, uint typeid, long gmid, Dictionary<FunctionButton, EventHandler> dicBtn, bool if_stop, bool Inbag)
    {
        if (gmid <= 0)
        {
            return;
        }

        dot = UtilityDialog.DisplayObjectType.gmid;
        DicBtn = dicBtn;
        if (Dialog)
        {
            Dialog.SetDisplay(dot);
            ShowClothProperty boolval = Dialog as ShowClothProperty;
            boolval.InitParameter(gmid, roleid, typeid, if_stop, Inbag);
            ShowActiveBtn(Dialog, true);
            boolval.ShowProperty();
        }
        else
        {
            m_gmid = gmid;
            m_typeid = typeid;
            m_roleid = roleid;
            If_StopBack = if_stop;
            m_Inbag = Inbag;
            handler = new UtilityDialogController.Handler(InitGmidTypeid);
            OpenWindow();
        }
    }
    /// <summary>
    /// Deferred initializers: each reads the fields stored by its Show overload, so those fields
    /// must be set before OpenWindow runs.
    /// </summary>
    private void InitGmidTypeid(UtilityDialog dialog)
    {
        ShowClothProperty boolval = dialog as ShowClothProperty;
        boolval.InitParameter(m_gmid, m_roleid, m_typeid, If_StopBack, m_Inbag);
    }
    private void InitGmid(UtilityDialog dialog)
    {
        ShowClothProperty boolval = dialog as ShowClothProperty;
        boolval.InitParameter(m_gmid, m_roleid, If_StopBack, m_Inbag);
    }
    /// <summary>  
    /// 关闭窗体  
    /// </summary>  
    public void close()
    {
        CloseWindow();
    }
}
