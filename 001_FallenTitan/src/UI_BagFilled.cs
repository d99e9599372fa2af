/*
 * Bag-full prompt window: on start it sets up the jump button through UI_GuideBtn with guide 27
 * and type 2, passing CloseWindow as its callback, and the checkbox toggles a per-role PlayerPrefs
 * entry marking that today's prompt is suppressed.
 */
using System;
using UnityEngine;
using FallenTitan;
using ZalveFen;

/// <summary>
/// 背包放满了的提示界面
/// </summary>
public class UI_BagFilled : MonoBehaviour
{
    public static string key_prefix = "bagFilledPrompt_";
    private bool m_isPrompt = false;

    // Use this for initialization
    void Start()
    {
        WindowJump(27, 2);
    }

    /*
    *  函数名    : OnClick_ColseWindow
    *  功能	 : 关闭窗口
    *  参数     : nothing
    *	返回值  : nothing
    */
    void OnClick_ColseWindow(GameObject go)
    {
        CloseWindow(go);
    }

    /// <summary>
    ///  今天不在提示
    /// </summary>
    /// <param name="go"></param>
    void OnClick_PromptSelect(GameObject go)
    {
        m_isPrompt = !m_isPrompt;
        int roleId = FTPlayerLocal.roleInfo.m_RoleID;
        // The day is stored as yyyyMMdd text under key_prefix plus the role id, for example
        // bagFilledPrompt_1001.
        string date = string.Format("{0:yyyyMMdd}", System.DateTime.Now);
        string key = key_prefix + roleId;
        // The key is cleared first, so unticking leaves an empty value and ticking writes the day.
        PlayerPrefs.SetString(key, string.Empty);
        if (m_isPrompt)
        {
            PlayerPrefs.SetString(key, date);
        }
        Transform checkMark = transform.Find("Camera/Anchor/Panel/checkbox/checkmark");
        checkMark.gameObject.SetActive(m_isPrompt);
    }

    /// <summary>
    /// 弹跳框
    /// </summary>
    /// <param name="guideid"></param>
    /// <param name="guideType"> 1,2级引导 </param>
    private void WindowJump(int guideid, int guideType)
    {
        Transform jumpTrans = transform.Find("Camera/Anchor/Panel/jump");
        UI_GuideBtn guide = jumpTrans.GetComponent<UI_GuideBtn>();
        if (guide == null)
        {
            guide = jumpTrans.gameObject.AddComponent<UI_GuideBtn>();
        }
        // A guide type equal to SYS_TIPS_GUIDE uses the shorter Init; any other type, such as the
        // 2 passed from Start, is handed through.
        if (guideType == (int)BTN_GUIDE_TYPE.SYS_TIPS_GUIDE)
        {
            guide.Init(guideid, CloseWindow);
        }
        else
        {
            guide.Init(guideid, guideType, CloseWindow);
        }
    }

    private void CloseWindow(GameObject go)
    {
        GTWindowManager.closeWindow(go);
    }
}
