/*
 * Singleton controller for the material detail dialog, built from the prefab path set in its
 * constructor. Two Show overloads forward to the base InitParameter. The type-object overload
 * updates a dialog that is already open in place; otherwise it stores the object and opens the
 * window with InitTypeObject as handler, which hands the object over once the dialog exists. close
 * unregisters guide step 3 before closing the window.
 */
using UnityEngine;

public class ShowMaterialProperyDialog : UtilityDialogController
{
    /// <summary>
    /// ShowMaterialPropery reads this in Awake to place its details panel.
    /// </summary>
    public static Vector3 pos=Vector3.zero;
    static ShowMaterialProperyDialog m_Instance;
    Local_Type_Object.Type_Object m_Obj;

	private ShowMaterialProperyDialog()
	{
		PrefabPath = "ui/scene_role_info/material";
	}
	
	public static ShowMaterialProperyDialog getInstance()
	{
		if (m_Instance == null) 
		{
			m_Instance = new ShowMaterialProperyDialog();
		}
		return m_Instance;
	}
	public void Show(uint typeId,int num,System.Collections.Generic.Dictionary<FunctionButton, EventHandler> dicBtn,bool if_stop)
	{
		InitParameter(typeId, num, dicBtn, if_stop);
	}

    public void Show(int roleid, long gmid, System.Collections.Generic.Dictionary<FunctionButton, EventHandler> dicBtn, bool if_stop, bool Inbag)
    {
        InitParameter(roleid, gmid, dicBtn, if_stop, Inbag);
    }
    
    public void Show(Local_Type_Object.Type_Object to,System.Collections.Generic.Dictionary<FunctionButton, EventHandler> dicBtn = null,bool if_stop = false)
    {
        if (to == null)
            return;
        dot = UtilityDialog.DisplayObjectType.typeObject;
        DicBtn = dicBtn;
        // An open dialog is reconfigured and redrawn without reopening the window.
        if (Dialog)
        {
            ShowMaterialPropery smp = Dialog as ShowMaterialPropery;
            smp.SetDisplay(dot);
            smp.InitParameter(to);
            ShowActiveBtn(smp, true);
            smp.ShowProperty();
           
        }
        else
        {
            m_Obj = to;
            If_StopBack = if_stop;
            handler = InitTypeObject;
            OpenWindow();
        }
    }
    
    void InitTypeObject(UtilityDialog dialog)
    {
        ShowMaterialPropery smp = dialog as ShowMaterialPropery;
        smp.InitParameter(m_Obj);
    }
	public void close()
	{
        Guidance guidance = Guidance.getinstance();
        guidance.UnregisterViewObject(LocalGuidelines.NG_OpenDeblock, 3);
		CloseWindow();
	}
}
