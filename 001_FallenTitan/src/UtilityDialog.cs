/*
 * Base for item detail dialogs: it stores what is displayed and manages the function buttons found
 * among its children. Callers pick a display type with SetDisplay and supply data through one of
 * the InitParameter overloads, each of which fills only its own fields and leaves the rest as they
 * were. Buttons are gathered lazily by FindAllFunctionBtn and cached; ShowFunctionBtn activates a
 * button by its FunctionButton value and wires its click either to the given handler or, when
 * invalidReason is set, to a prompt showing that reason. HideOtherFunctionBtn then deactivates
 * every button whose showState was left false, and subclasses override the ShowProperty overloads
 * to fill in the display.
 */
using UnityEngine;
using System;

public abstract class UtilityDialog : MonoBehaviour
{
	public enum DisplayObjectType
	{
		gmid,
		typeIdCount,
		typeObject,
        typeId,
        count,
	}
	//传入类型
	protected DisplayObjectType dot = DisplayObjectType.gmid;
    /// <summary>
    /// Only stored and returned through ActiveBtnNum; nothing in this class reads it to limit the
    /// buttons.
    /// </summary>
    private int m_ActiveBtnNum = 0;
	//数据只会传其中一个
	protected DragItem m_item;
	protected long m_gmid = 0;
    protected bool m_Inbag = false;
    protected uint m_typeid = 0;
    protected int goodsNum = 0;
    protected Type_Object m_Obj = null;
    protected int m_roleid = 0;
    protected bool If_StopBack = false;//是否关闭

    protected DetailPropBtn[] detailPropBtnArray = null;   //所有功能按钮，从界面上自动找
    public string invalidReason = null;  //若该字段不为空，则功能按钮功能转为提示代码中的msg

    #region get set function
    public int ActiveBtnNum
    {
        get { return m_ActiveBtnNum; }
        set
        {
            m_ActiveBtnNum = value;
        }
    }
    #endregion
    //
    public void SetDisplay(DisplayObjectType dot)
    {
        this.dot = dot;
    }
    public virtual void InitParameter(long gmid, int roleid, bool if_stop , bool Inbag)
    {
        m_gmid = gmid;
        m_roleid = roleid;   
        If_StopBack = if_stop;
        m_Inbag = Inbag;
    }
    public virtual void InitParameter(long gmid)
    {
        m_gmid = gmid;
    }
    public virtual void InitParameter(long gmid, int roleid, uint typeid, bool if_stop , bool Inbag)
    {
        m_gmid = gmid;
        m_roleid = roleid;
        m_typeid = typeid;
        If_StopBack = if_stop;
        m_Inbag = Inbag;
    }
    public virtual void InitParameter(uint typeId)
    {
        m_typeid = typeId;
    }
    public virtual void InitParameter(uint typeId, int num)
    {
        m_typeid = typeId;
        goodsNum = num;
    }
    public virtual void InitParameter(Type_Object to)
    {
        m_Obj = to;
    }

    #region FunctionBtn
    /// <summary>
    /// 找到物品界面上的所有功能按钮
    /// </summary>
    /// <returns>找到了返回ture</returns>
    public bool FindAllFunctionBtn()
    {
        // The search runs only while the array is null, so buttons added under this object after
        // the first call are not picked up.
        if (detailPropBtnArray == null)
        {
            detailPropBtnArray = gameObject.GetComponentsInChildren<DetailPropBtn>(true);  //这里可以按钮子集置顶，减少找的数量
        }                                              //注意，传true时，会把没有激活的一起找到
        // GetComponentsInChildren gives an empty array when no DetailPropBtn exists, so every
        // caller then skips its loop.
        if (detailPropBtnArray != null && detailPropBtnArray.Length > 0)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 隐藏所有功能按钮
    /// </summary>
    public void HideAllFunctionBtn()
    {
        if (FindAllFunctionBtn())
        {
            foreach (DetailPropBtn dpb in detailPropBtnArray)
            {
                dpb.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 用于显示某类型的功能按钮，如果含有handler,则为该按钮添加Click触发事件为Handler
    /// </summary>
    /// <param name="fbn">功能按钮类型</param>
    /// <param name="handler">触发函数</param>
    /// <returns></returns>
    public DetailPropBtn ShowFunctionBtn(FunctionButton fbn, EventHandler handler,int index=0)
    {
        DetailPropBtn dpb = ShowFunctionBtn(fbn, true);
        if (dpb != null)
        {
            // A true showState keeps this button visible when HideOtherFunctionBtn runs later.
            dpb.showState = true;
            dpb.index = index;
            // With a reason set, the click goes to ClickFunctionBtnInvalid instead of the given
            // handler, and the button's UIButtonMessage is disabled so it stops sending its own
            // message; an empty reason restores both.
            if (!string.IsNullOrEmpty(invalidReason))
            {
                dpb.Handler = new EventHandler(ClickFunctionBtnInvalid);
                UIButtonMessage ubm = dpb.transform.GetComponent<UIButtonMessage>();
                if (ubm != null)
                {
                    ubm.enabled = false;
                }                
            }
            else
            {
                dpb.Handler = handler;
                UIButtonMessage ubm = dpb.transform.GetComponent<UIButtonMessage>();
                if (ubm != null)
                {
                    ubm.enabled = true;
                }
            }
        }
        return dpb;
    }

    /// <summary>
    /// 用于显示或者隐藏某些按钮
    /// </summary>
    /// <param name="state">true为显示，false为隐藏</param>
    public void SetAllFunctionBtnState(bool state)
    {
        if (FindAllFunctionBtn())
        {
            foreach (DetailPropBtn dpb in detailPropBtnArray)
            {
                // Only the flags change here; nothing is activated or hidden until
                // HideOtherFunctionBtn or ShowFunctionBtn runs.
                dpb.showState = state;
            }
        }
    }
    /// <summary>
    /// 隐藏某一类型的功能按钮
    /// </summary>
    /// <param name="fbn">需要是该类型的按钮</param>
    public void HideFunctionBtn(FunctionButton fbn)
    {
        ShowFunctionBtn(fbn, false);
    }
    /// <summary>
    /// 在调用此函数前，需确保所有功能按钮的showstate;
    /// </summary>
    public void HideOtherFunctionBtn()
    {
        if (FindAllFunctionBtn())
        {
            foreach (DetailPropBtn dpb in detailPropBtnArray)
            {
                // For example, after SetAllFunctionBtnState(false) and ShowFunctionBtn for two
                // types, only those two stay active and every other button is hidden.
                if (!dpb.showState)
                {
                    dpb.gameObject.SetActive(false);
                }
            }
        }
    }

    #region senven private function
    /// <summary>
    /// 显示或隐藏某个按钮
    /// </summary>
    /// <param name="fbn"></param>
    /// <param name="enable">true为显示</param>
    /// <returns></returns>
    private DetailPropBtn ShowFunctionBtn(FunctionButton fbn, bool enable)
    {
        // Only the first button whose functionBtn matches is changed and returned; null means no
        // button of that type was found.
        if (FindAllFunctionBtn())
        {
            foreach (DetailPropBtn dpb in detailPropBtnArray)
            {
                if (dpb.functionBtn == fbn)
                {
                    dpb.showState = enable;
                    dpb.gameObject.SetActive(enable);
                    return dpb;
                }
            }
        }
        return null;
    }

    //功能按钮无效处理函数
    private void ClickFunctionBtnInvalid(GameObject go)
    {
        // Shows invalidReason as a prompt, passing Vector2.zero as the position.
        PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, invalidReason);
    } 
    #endregion
    #endregion

    #region ShowProperty
    public virtual void ShowProperty()
    {
        // The base version only plays this sound effect, so an override must call base to keep the
        // sound.
        string path = "uieffect/10004.mp3";
        AudioManager.singleton().playEff(path);
    }
    /// <summary>
    /// These overloads are empty hooks for subclasses to fill.
    /// </summary>
    protected virtual void ShowProperty(Type_Object to)
    {
    }
    protected virtual void ShowProperty(long gmid,bool mine)
    {
    }
    protected virtual void ShowProperty(uint typeId, int goodsNum, bool mine)
    {
    }

    protected virtual void ShowProperty(long gmid)
    {
    }
    protected virtual void ShowProperty(uint typeId, int goodsNum)
    {
    }
    #endregion
}
