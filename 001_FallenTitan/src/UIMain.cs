/*
 * Process-wide registry of callbacks for the main UI buttons and for the return button, held in
 * static collections behind a lazily created singleton. Models register a callback per button
 * type, and click handlers call notifyButtonClick, which runs the callbacks for that type and
 * reports whether any ran. Registration keeps at most one callback per button type and one return
 * callback, each new one replacing the previous.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using ZalveFen;

public class UIMain
{
    public delegate void OnUIMainButtonClick();

    private static Dictionary<SYSTEM_UNLOCK_LIST, List<OnUIMainButtonClick>> m_ButtonEvent;
    //界面的返回按钮
    private static List<OnUIMainButtonClick> m_BtnReturn;
    private static UIMain m_Instance;

    public static UIMain getInstance()
    {
        if (m_Instance == null)
            m_Instance = new UIMain();
        return m_Instance;
    }

    public void registerButtonClick(SYSTEM_UNLOCK_LIST buttontype, OnUIMainButtonClick click)
    {
        if (m_ButtonEvent == null)
            m_ButtonEvent = new Dictionary<SYSTEM_UNLOCK_LIST, List<OnUIMainButtonClick>>();

        List<OnUIMainButtonClick> btn_list;
        // TryGetValue leaves btn_list null when the type is absent, which selects the branch
        // below.
        m_ButtonEvent.TryGetValue(buttontype, out btn_list);

        if (btn_list == null)
        {
            btn_list = new List<OnUIMainButtonClick>();
            btn_list.Add(click);
            m_ButtonEvent.Add(buttontype, btn_list);
        }
        else
        {
            // Registering again replaces the existing list with one holding only the new callback,
            // so the last registration wins.
            m_ButtonEvent.Remove(buttontype);
            btn_list = new List<OnUIMainButtonClick>();
            btn_list.Add(click);
            m_ButtonEvent.Add(buttontype, btn_list);
        }
    }

    public void RegisterReturnButtonClick(OnUIMainButtonClick click)
    {
        if (click == null)
            return;

        if (m_BtnReturn == null)
            m_BtnReturn = new List<OnUIMainButtonClick>();

        // Registering the callback already stored changes nothing; any other callback replaces it.
        if (!m_BtnReturn.Contains(click))
        {
            m_BtnReturn.Clear();
            m_BtnReturn.Add(click);
        }
    }

    public void UnRegisterReturnButtonClick()
    {
        m_BtnReturn.Clear();
    }

    public void unregisterButtonClick(SYSTEM_UNLOCK_LIST buttontype, OnUIMainButtonClick click)
    {
        if (!DictionaryExist())
        {
            Helper.LogError("You don't regist button click event!");
            return;
        }
        // The whole entry for the type is dropped, whatever click is passed.
        if (m_ButtonEvent.ContainsKey(buttontype))
        {
            m_ButtonEvent.Remove(buttontype);
        }
    }

    /// <summary>
    /// Returns false when no return callback is stored, so callers can tell whether the press was
    /// handled.
    /// </summary>
    public bool NotifyReturnBtnClick()
    {
        if (m_BtnReturn == null || m_BtnReturn.Count == 0)
            return false;

        for (int i = 0; i < m_BtnReturn.Count; i++)
        {
            OnUIMainButtonClick handler = m_BtnReturn[i];
            if (handler != null)
                handler();
        }

        return true;
    }

    public bool notifyButtonClick(SYSTEM_UNLOCK_LIST buttontype)
    {
        bool ret = false;
        // With no entries at all this logs an error and returns false; an unknown type while other
        // entries exist returns false without logging.
        if (!DictionaryExist())
        {
            Helper.LogError("You don't regist button click event!");
            return false;
        }
        List<OnUIMainButtonClick> event_check;
        m_ButtonEvent.TryGetValue(buttontype, out event_check);
        if (event_check != null)
        {
            for (int i = 0; i < event_check.Count; i++)
            {
                event_check[i]();
                ret = true;
            }
        }

        return ret;
    }

    private bool DictionaryExist()
    {
        if (m_ButtonEvent == null || m_ButtonEvent.Count == 0)
            return false;
        return true;
    }

    public bool HasDelegate(SYSTEM_UNLOCK_LIST ul)
    {
        if (!DictionaryExist())
            return false;
        if (!m_ButtonEvent.ContainsKey(ul))
            return false;
        List<OnUIMainButtonClick> list = m_ButtonEvent[ul];
        if (list == null || list.Count == 0)
            return false;

        return true;
    }
}
