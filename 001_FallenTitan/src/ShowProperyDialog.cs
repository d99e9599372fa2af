/*
 * Singleton controller for the item detail dialog. The gmid Show overloads ignore a negative gmid
 * and set the display type to gmid. If the dialog is open, they reset its buttons and parameters
 * and redraw it; otherwise they store the ids and flags and open the window with InitGmid or
 * InitGmidTypeid as handler, which pass the stored values to the new ShowObjectPropery. The typeId
 * overload forwards to the base InitParameter. close restores the bag's UI camera event mask to
 * the UI layer and then closes the window.
 */
using UnityEngine;
using ZalveFen;

public class ShowProperyDialog : UtilityDialogController
{
    private static ShowProperyDialog m_Instance;
	public static Vector3 pos=Vector3.zero;
    private ShowProperyDialog()
    {
        PrefabPath = "ui/scene_role_info/outfit_details_ui";
    }
    public GTWindow GetWindow { get { return Win; } }
    public static ShowProperyDialog getInstance()
    {
        if (m_Instance == null)
        {
            m_Instance = new ShowProperyDialog();
        }
        return m_Instance;
    }
    public void Show(int roleid, long gmid, System.Collections.Generic.Dictionary<FunctionButton, EventHandler> dicBtn, bool if_stop,bool Inbag)
    {
        // A negative gmid shows nothing.
        if (gmid < 0)
            return;
        dot = UtilityDialog.DisplayObjectType.gmid;
        DicBtn = dicBtn;
        if (Dialog)
        {
            Dialog.SetDisplay(dot);
            ShowObjectPropery sop = Dialog as ShowObjectPropery;
            ShowActiveBtn(Dialog, true);
            sop.InitParameter(gmid, roleid, if_stop, Inbag);
            sop.ShowProperty();
        }
        else
        {
            // These fields hold the arguments until the window exists; the handler then reads them
            // back.
            m_gmid = gmid;
            m_roleid = roleid;
            If_StopBack = if_stop;
            m_Inbag = Inbag;

            handler = InitGmid;
            OpenWindow();
        }
    }
    public void Show(int roleid, uint typeid, long gmid, System.Collections.Generic.Dictionary<FunctionButton, EventHandler> dicBtn, bool if_stop, bool InBag)
    {
        if (gmid < 0)
            return;

        dot = UtilityDialog.DisplayObjectType.gmid;
        DicBtn = dicBtn;
        if (Dialog)
        {
            Dialog.SetDisplay(dot);
            ShowObjectPropery sop = Dialog as ShowObjectPropery;
            ShowActiveBtn(Dialog, true);
            sop.InitParameter(gmid, roleid, typeid, if_stop, InBag);
            sop.ShowProperty();
        }
        else
        {
            m_gmid = gmid;
            m_typeid = typeid;
            m_roleid = roleid;
            m_Inbag = InBag;
            handler = InitGmidTypeid;
            If_StopBack = if_stop;
            OpenWindow();
        }
    }

    /// <summary>
    /// The typeId path skips the gmid checks and goes straight to the base InitParameter.
    /// </summary>
    public void Show(uint typeId,int num,System.Collections.Generic.Dictionary<FunctionButton, EventHandler> dicBtn,bool if_stop)
    {
        InitParameter(typeId, num, dicBtn, if_stop);
    }
    
    void InitGmid(UtilityDialog dialog)
    {
        ShowObjectPropery dp = dialog as ShowObjectPropery;
        dp.InitParameter(m_gmid,m_roleid, If_StopBack,m_Inbag);
    }
    void InitGmidTypeid(UtilityDialog dialog)
    {
        ShowObjectPropery dp = dialog as ShowObjectPropery;
        dp.InitParameter(m_gmid, m_roleid, m_typeid, If_StopBack,m_Inbag);
    }
	public void close()
	{
        UiEvent_Bag bag = UiEvent_Bag.getintance();
        if (bag != null)
        {
            // Sets the UICamera above the bag object back to receiving events only on the UI
            // layer, and does this only when both the bag and that camera are found.
            UICamera uicamera = NGUITools.FindInParents<UICamera>(bag.gameObject);
            if (uicamera != null)
            {
                uicamera.eventReceiverMask = GTSceneManager.GetLayerMask(GTSceneManager.LAYER.UI);
            }
        }
		CloseWindow();
	}
	

}
