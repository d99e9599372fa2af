/*
 * Keeps client-wide settings in one lazily created instance: the player count, an open-notice
 * count, and on/off flags keyed by SystemSetType. Creating the instance also subscribes a handler
 * that logs the message of any unhandled exception in the application domain.
 */
using PBMessage;
using System;
using System.Collections.Generic;

public class SystemSetting
{
    private int playerNum;
    private Dictionary<SystemSetType, bool> setDic;

    private static SystemSetting manager;

    private SystemSetting()
    {
        AppDomain currentDomain = System.AppDomain.CurrentDomain;
        currentDomain.UnhandledException += new UnhandledExceptionEventHandler(MyHandler);
    }

    public int PlayerNum
    {
        get
        {
            return playerNum;
        } 
    }

    public int OpenNoticeNum
    {
        get;
        set;
    }

    public bool GetOneSet(SystemSetType sst)
    {
        // A missing dictionary, an empty dictionary and an unknown key all read as false, so
        // callers need not seed defaults.
        if (setDic == null || setDic.Count == 0) return false;
        if (setDic.ContainsKey(sst)) return setDic[sst];
        return false;
    }

    public void UpdateSet(SystemSetType sst, bool value)
    {
        if (setDic == null) setDic = new Dictionary<SystemSetType, bool>();
        if (setDic.ContainsKey(sst)) setDic[sst] = value;
        else setDic.Add(sst, value);
    }

    public void UpdateSet(SystemSetType sst, string value)
    {
        // The string form maps exactly "0" to true; every other string, including null, stores
        // false.
        UpdateSet(sst, value == "0" ? true : false);
    }

    public void SetPlayerNum(int playerNum)
    {
        this.playerNum = playerNum;
    }

    public static SystemSetting GetInstance()
    {
        if (manager == null)
        {
            manager = new SystemSetting();
        }

        return manager;
    }

    public void ResetData()
    {
        if (setDic != null) setDic.Clear();
        // Dropping the instance makes the next GetInstance build a fresh one with an empty setting
        // map and a player count of zero.
        manager = null;
    }

    private void MyHandler(object sender, UnhandledExceptionEventArgs args)
    {
        Exception e = (Exception)args.ExceptionObject;
        Helper.LogError("MyHandler caught : " + e.Message);
    }
}
