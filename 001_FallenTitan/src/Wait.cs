/*
 * Static controller for a single waiting-spinner window per scene. startWait and showLoad record
 * the reason, label and position, then open WaitWindow asynchronously. onWindowOpen configures the
 * window once it loads, or closes it at once if stopWait arrived first. A caller must call update
 * every frame for the optional timeout to fire. stopWait only acts when given the same reason
 * string that started the wait.
 */
using System;
using UnityEngine;
using ZalveFen;

public class Wait  {

	public delegate void WaitTimeOutDel(string reason);
	
	static string m_Reason;
	static string m_ShowLable;
	static bool m_IsBgShow;
	
	public Wait(){}
    static WaitWindow m_Window = null;
    /// <summary>
    /// True between a request to open and its onWindowOpen callback; stopWait clears it to cancel a
    /// window that is still loading.
    /// </summary>
    static bool m_IsOpening = false;
	
	/// <summary>
	/// -1 means no timeout; otherwise, the number of seconds until m_TimeOutDel fires.
	/// </summary>
	static float m_OutTime = -1f;
	static float m_CurrentWaitTime = 0f;
	
	static Vector2 m_ChryPos = Vector2.zero;
	
	static WaitTimeOutDel m_TimeOutDel = null;

    /// <summary>
    /// When true, onWindowOpen sets the window camera to clear to solid black.
    /// </summary>
    public static bool m_clear_camera = false;
	
	public static bool startWait(string reason)
	{
		return Wait.startWait(reason, null);
	}

	public static bool startWait(string reason, string showLabel)
	{
		return Wait.startWait(reason, showLabel, null, -1f);
	}

	public static bool startWait(string reason, string showLabel, WaitTimeOutDel timeOutDel)
	{
		// Supplying a callback without a time gives a 5-second timeout.
		return Wait.startWait(reason, showLabel, timeOutDel, 5f);
	}
	
    public static bool startWait(string reason, string showLabel, WaitTimeOutDel timeOutDel, float outTime)
    {
		GTScene theScene = FTSceneManager.GetManager().currentScene();
        Type theType = typeof(WaitWindow);
		// Refuses a second wait while a WaitWindow is open in the current scene, returning false
		// without touching state.
		if (theScene.HasTypeOfWindow(theType))
			return false;

		m_Reason = reason;
        m_ShowLable = showLabel;
        m_IsBgShow = true;

		GTWindowManager.OpenWindow(theScene, "ui/chrysanthemum/ChrysanthemumUI", GTWindow.WindowLayer.Dialog, theType, onWindowOpen);

        m_IsOpening = true;
		
		m_OutTime = outTime;
		m_TimeOutDel = timeOutDel;
		m_CurrentWaitTime = 0f;
		
		return true;
    }
	
	public static void update()
	{
		if (m_TimeOutDel == null)
			return;
		
		if (m_OutTime == -1f)
			return;
		
		m_CurrentWaitTime += Time.deltaTime;
		
		// Fires the callback once with the wait's reason, then disarms the timer; the window
		// itself stays open.
		if (m_CurrentWaitTime >= m_OutTime)
		{
			m_TimeOutDel(m_Reason);
			
			//清空之前记录
			m_TimeOutDel = null;
			m_OutTime = -1f;
			m_CurrentWaitTime = 0f;
		}
	}

	public static bool showLoad(string reason)
	{
		return Wait.showLoad(reason, null, false, Vector2.zero, false, null, -1f);
	}

    public static bool showLoad(string reason, Vector2 chryPos)
    {
        return Wait.showLoad(reason, null, false, chryPos, false, null, -1f);
    }
	
	public static bool showLoad(string reason, bool stopbacklayerevent, WaitTimeOutDel delegatefunc, float waittime)
	{
		return Wait.showLoad(reason, null, false, Vector2.zero, stopbacklayerevent, delegatefunc, waittime);
	}
	
    public static bool showLoad(string reason, string showLabel, bool isBgShow, Vector2 chryPos, bool stopbacklayerevent = false, WaitTimeOutDel delegatefunc = null, float waittime = -1f)
	{
		GTScene theScene = FTSceneManager.GetManager().currentScene();
		Type theType = typeof(WaitWindow);
		if (theScene.HasTypeOfWindow(theType))
			return false;
		
		m_Reason = reason;
		m_ShowLable = showLabel;
		m_IsBgShow = isBgShow;
		
		GTWindowManager.OpenWindow(theScene, "ui/chrysanthemum/ChrysanthemumUI", GTWindow.WindowLayer.Dialog, theType, onWindowOpen, true, 
			stopbacklayerevent);
		
		m_IsOpening = true;
		
		m_ChryPos = chryPos;
		
		//如果大于0的时候，累加计时，当达到这个时间的时候调用回调函数
		m_OutTime = waittime;
		m_TimeOutDel = delegatefunc;
		m_CurrentWaitTime = 0f;
		
		return true;
	}
	
	
	public static bool stopWait(string reason)
	{
		if(m_Reason != reason)
		{
			return false;
		}
		

		
		// The window has not loaded yet. Clearing the flag makes onWindowOpen close it on arrival,
		// and the timer is disarmed now.
		if(m_IsOpening)
		{
			m_IsOpening = false;
			m_TimeOutDel = null;
			m_OutTime = -1f;
			return true;
		}
		
		if(m_Window == null)
			return false;
		
		m_Reason = null;
		GTWindowManager.closeWindow(m_Window.gameObject);

		
		m_Window = null;
		
		m_ChryPos = Vector2.zero;
		
		m_clear_camera = false;
		
		m_TimeOutDel = null;
		
		return true;
	}

    static void onWindowOpen(GTWindow wnd)
    {
        // stopWait came in while the window was loading, so the newly opened window is closed at
        // once.
        if (!m_IsOpening)
        {
            m_Reason = null;
            //关闭时不需要考虑该窗口内相关资源是否已经被释放
            GTWindowManager.CloseWindow(ref wnd);
            return;
        }

        m_IsOpening = false;
        m_Window = wnd as WaitWindow;
        m_Window.setLabel(m_ShowLable);
		
        m_Window.init(m_IsBgShow, m_ChryPos);
       
        // The position is used only once; the next showLoad must pass it again.
        m_ChryPos = Vector2.zero;
		
        if (m_Window != null)
        {
            if (m_clear_camera == false)
                return;
            Transform cameraRoot = m_Window.transform.Find("Camera");
            if (cameraRoot != null)
            {
                var camera = cameraRoot.GetComponent<Camera>();
                if (camera != null)
                {
                    camera.clearFlags = CameraClearFlags.SolidColor;
                    camera.backgroundColor = Color.black;
                }
            }
        }     
    }
	
}
