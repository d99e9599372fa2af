/*
 * Base for item-detail dialogs that open a prefab window and fill its UtilityDialog component with
 * either one item (gmid) or a type id and count. Each public InitParameter overload either
 * refreshes an already-open dialog directly, or stores its arguments, sets handler and opens the
 * window. When the OpenDetailsWindow callback arrives, it fetches the dialog, replays the stored
 * arguments through handler and lays out the function buttons. CloseWindow clears the dialog so
 * that the next InitParameter takes the opening path again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;

public abstract class UtilityDialogController 
{
    private UtilityDialog dialog;
    /// <summary>
    /// Starts at count and is set by whichever InitParameter overload runs.
    /// </summary>
    protected UtilityDialog.DisplayObjectType dot = UtilityDialog.DisplayObjectType.count;
    protected string PrefabPath
    {
        get { return prefabPath; }
        set { prefabPath = value; }
    }
    protected UtilityDialog Dialog
    {
        get { return dialog ;}
        set { dialog = value; }
    }
    protected GTWindow Win
    {
        get { return win;}
        set { win = value;}
    }
    protected bool IsOpen
    {
        get { return isOpen; }
    }    
    protected Dictionary<FunctionButton, EventHandler> DicBtn
    {
        get { return dicBtn; }
        set { dicBtn = value; }
    }

    private string prefabPath;
    private GTWindow win = null;
    private bool isOpen = false;
    private Dictionary<FunctionButton, EventHandler> dicBtn;

    /// <summary>
    /// These fields are filled only on the opening path, to be replayed once the dialog exists.
    /// </summary>
    protected long m_gmid;        //物品唯一ID
    protected int m_roleid;
    protected uint m_typeid;      //物品类型ＩＤ
    protected bool m_Inbag = false;
    protected int goodsNum = 0;
    protected bool If_StopBack = false;

 
    /// <summary>
    /// Copied onto the dialog in ShowActiveBtn, so a change takes effect at the next button layout.
    /// </summary>
    public String invalidReason = null;

    protected UtilityDialogController() { }

    public void InitParameter(int roleid,long gmid, Dictionary<FunctionButton, EventHandler> dicBtn, bool if_stop,bool Inbag)
    {
        dot = UtilityDialog.DisplayObjectType.gmid;
        DicBtn = dicBtn;
        if (dialog != null)
        {
            dialog.InitParameter(gmid, roleid, if_stop, Inbag);
            dialog.SetDisplay(dot);
            ShowActiveBtn(dialog, true);
            dialog.ShowProperty();
        }
        else 
        {
            m_gmid = gmid;
            If_StopBack = if_stop;
            m_roleid = roleid;
            m_Inbag = Inbag;
            handler = InitGmid;
            // The dialog does not exist until the window callback, so the arguments wait in fields
            // and handler.
            OpenWindow();
        }
    }

    public void InitParameter(uint typeId, int num, Dictionary<FunctionButton, EventHandler> dicBtn, bool if_stop)
    {
        dot = UtilityDialog.DisplayObjectType.typeIdCount;
        DicBtn = dicBtn;

        if (dialog!= null)
        {
            dialog.InitParameter(typeId, num);
            dialog.SetDisplay(dot);
            ShowActiveBtn(dialog, true);
            dialog.ShowProperty();
        }
        else
        {
            m_typeid = typeId;
            goodsNum = num;
            If_StopBack = if_stop;
            handler = InitTypeIdCount;
            OpenWindow();
        }  
    }

    protected void InitParameter(uint typeId, Dictionary<FunctionButton, EventHandler> dicBtn)
    {
        // Uses the stored count and back-stop setting with the count-based overload.
        InitParameter(typeId, goodsNum, dicBtn, If_StopBack);    
    }

    protected void OpenWindow()
    {
        // Without a prefab path nothing opens, and the stored handler stays pending.
        if (String.IsNullOrEmpty(prefabPath))
        {
            return;
        }
        //设置窗体的层次
        GTScene sc = GTSceneManager.GetManager().GetCurrentScene();
		GTWindowManager.OpenWindow(sc, prefabPath, GTWindow.WindowLayer.GrandsonWindow,typeof(foropenwindow), new GTWindowManager.OpenWindowCallback(this.OpenDetailsWindow),true, If_StopBack);
    }

    public void CloseWindow()
    {
        Wait.stopWait("send");
        if (win != null)
        {
            GTWindowManager.CloseWindow(ref win);
        }
        isOpen = false;
        // Clearing dialog sends the next InitParameter to the opening path instead of the refresh
        // path.
        dialog = null;
    }

    private void OpenDetailsWindow(GTWindow win)
    {
        if (win == null)
        {
            return;
        }
        this.win = win;
        isOpen = true;
        // The prefab must carry a UtilityDialog component, or the SetDisplay call below throws.
        dialog = this.win.gameObject.GetComponent<UtilityDialog>();
        dialog.SetDisplay(dot);
        if (handler != null)
        {
            handler.Invoke(dialog);
        }                                   
        // A freshly opened dialog skips the reset of all buttons that a refresh performs.
        ShowActiveBtn(dialog, false);
        dialog.ShowProperty();        
    }

    protected delegate void Handler(UtilityDialog dialog);
    protected Handler handler;

    protected void ShowActiveBtn(UtilityDialog m_Dialog, bool openWindow)
    {
        if (m_Dialog == null)
        {
            return;
        }
        m_Dialog.invalidReason = invalidReason;
        if (dicBtn != null)
        {
            // Slots are numbered from 1 in dictionary enumeration order; with two entries, they
            // take slots 1 and 2, and HideOtherFunctionBtn handles the rest.
            m_Dialog.ActiveBtnNum = dicBtn.Count;

            if (openWindow)
            {
                m_Dialog.SetAllFunctionBtnState(false);
            }
            int i = 1;
            foreach (FunctionButton fb in dicBtn.Keys)
            {
                m_Dialog.ShowFunctionBtn(fb, dicBtn[fb], i);
                i++;
            }
            m_Dialog.HideOtherFunctionBtn();
        }     
    }

    void InitGmid(UtilityDialog dialog) 
    {
        dialog.InitParameter(m_gmid, m_roleid, If_StopBack, m_Inbag);
    }

    void InitTypeIdCount(UtilityDialog dialog) 
    {
        dialog.InitParameter(m_typeid, goodsNum); 
    }

}
