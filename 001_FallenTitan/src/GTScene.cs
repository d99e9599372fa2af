/*
 * Serves as the base MonoBehaviour for a scene. Unity's Awake, Start, OnDestroy, Update and
 * LateUpdate are forwarded to virtual hooks for derived scenes. OnUpdate and OnLateUpdate run only
 * after a subclass sets IsLoaded to true. The current listener from GTListenerFactory, when there
 * is one, is told when loading starts, on every frame, and when IsLoaded is assigned. The scene
 * also keeps a sorted list of GTWindow objects. Adding or removing a window that blocks back
 * layers switches which windows receive events and sets mWindowOpened, which, together with
 * mTouchInUI, holds back OnLateUpdate.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GTScene : MonoBehaviour
{
    //在UI上点击了鼠标，屏蔽场景track（防止用户滑动UI的时候场景会有变化）
    protected bool mTouchInUI;

    //当前加载好的标志
    private bool mLoaded;

    protected bool mVisible;

    /// <summary>
    /// Re-sorted with GTWindow.Comparision after every add and remove. It stays null until Start
    /// runs, so AddWindow, RemoveWindow, SetVisible, GetBaseWindow and HasTypeOfWindow all need
    /// Start to have happened first.
    /// </summary>
    protected List<GTWindow> mWindows;

    /// <summary>
    /// Set when a blocking window above the Base layer is added. Cleared when the remaining top
    /// blocker is a Base window, or when no blocker is left. While it is true, OnLateUpdate is
    /// skipped.
    /// </summary>
    protected bool mWindowOpened;

    /// <summary>
    /// 前一个页面传过来的参数
    /// </summary>
    protected System.Object mIntent;

    void Awake()
    {
        // Awake runs before Start, so mWindows is still null when OnAwake runs. Derived code must
        // not add windows here.
        OnAwake();
    }

    // Use this for initialization
    void Start()
    {
        // Start resets all state. With mLoaded false, OnUpdate and OnLateUpdate stay silent until
        // a subclass assigns IsLoaded = true.
        mTouchInUI = false;
        mLoaded = false;
        mVisible = false;
        mWindows = new List<GTWindow>();
        mWindowOpened = false;

        // The listener is optional. StartLoadScene is called before OnStart, so the listener hears
        // that loading began before the subclass starts any loading of its own.
        if (ZalveFen.GTListenerFactory.GetInstance().m_current_listener != null) {
            ZalveFen.GTListenerFactory.GetInstance().m_current_listener.StartLoadScene();
        }

        OnStart();
    }

    void OnDestroy()
    {
        OnOnDestroy();
    }


    void Update()
    {
        if (mLoaded)
        {
            // Gated on mLoaded, so derived per-frame logic never sees a half-loaded scene.
            OnUpdate();
        }

        if (ZalveFen.GTListenerFactory.GetInstance().m_current_listener != null) {
            // This runs every frame, even before loading completes, and always passes a fixed
            // 0.0f.
            ZalveFen.GTListenerFactory.GetInstance().m_current_listener.UpdateScene(0.0f);
        }
    }

    void LateUpdate()
    {
        if (mLoaded)
        {
            // Scene input is held back while a press began on the UI, or while a blocking window
            // is open.
            if (!mTouchInUI && !mWindowOpened)
            {
                OnLateUpdate();
            }

            // This class only ever clears mTouchInUI; setting it is left to derived code. The flag
            // is cleared after the OnLateUpdate check, so the frame in which the button is
            // released is still held back.
            if (Input.GetMouseButtonUp(0))
            {
                mTouchInUI = false;
            }
        }
    }

    protected virtual void OnAwake()
    {
    }

    protected virtual void OnStart()
    {
    }

    protected virtual void OnOnDestroy()
    {
    }

    protected virtual void OnUpdate()
    {
    }

    protected virtual void OnLateUpdate()
    {
    }

    public virtual void OnWillGotoOtherScene()
    {
    }

    public void SetIntent(System.Object intent)
    {
        mIntent = intent;
    }

    public object getIntent() {
        return mIntent;
    }

    public bool IsLoaded
    {
        get
        {
            return mLoaded;
        }

        set
        {
            // Every assignment notifies the listener with LoadSceneEnd, including an assignment of
            // false.
            mLoaded = value;
            Helper.Log("loading ui end " + ZalveFen.GTListenerFactory.GetInstance().m_current_listener);
            if (ZalveFen.GTListenerFactory.GetInstance().m_current_listener != null) {
                ZalveFen.GTListenerFactory.GetInstance().m_current_listener.LoadSceneEnd();
            }
        }
    }
    //设置摄像机可见，用来切换场景的情况下屏蔽UI 3D显示
    public void SetVisible(bool visible)
    {
        mVisible = visible;
        // Finds cameras under this scene's object. Called without includeInactive, so cameras on
        // inactive children are not toggled.
        Camera[] cams = this.gameObject.GetComponentsInChildren<Camera>();
        foreach (Camera c in cams)
        {
            c.enabled = visible;
        }
        foreach (GTWindow win in mWindows)
        {
            win.Enable(visible);
        }
    }

    //加入窗口前 根据层次关系 调整当前可见窗口
    public void AddWindow(GTWindow win)
    {
        // The window is inserted first and the list re-sorted, so the later loop also sees the new
        // window. If the new window blocks back layers, every window on a lower layer (by the
        // enum's underlying value) stops receiving events.
        mWindows.Add(win);
        mWindows.Sort(GTWindow.Comparision);
        if (win.stopBackLayerEvent)
        {
            for (int i = 0; i < mWindows.Count; i++)
            {
                if (mWindows[i].winLayer < win.winLayer)
                {
                    mWindows[i].RecieveEvent(false);
                }
            }
            // A blocking window on the Base layer does not set mWindowOpened, so the scene's
            // OnLateUpdate keeps running behind it.
            if (win.winLayer != GTWindow.WindowLayer.Base)
            {
                mWindowOpened = true;
            }
        }
    }

    //移除窗口 根据层次关系 调整
    public void RemoveWindow(GTWindow win)
    {
        // The state is rebuilt from what remains. The first blocking window in sorted order
        // becomes curWin. Windows on its layer or above get events back, while lower ones stay
        // disabled. Only a removed blocking window triggers this.
        mWindows.Remove(win);
        mWindows.Sort(GTWindow.Comparision);
        if (win.stopBackLayerEvent)
        {
            GTWindow curWin = null;
            for (int i = 0; i < mWindows.Count; i++)
            {

                if (mWindows[i].stopBackLayerEvent)
                {
                    curWin = mWindows[i];
                    break;
                }
            }

            if (curWin != null)
            {
                for (int i = 0; i < mWindows.Count; i++)
                {
                    // Convert.ToInt32 compares the enum's underlying values, the same ordering
                    // that AddWindow's < uses.
                    if (curWin.winLayer == mWindows[i].winLayer || Convert.ToInt32(curWin.winLayer) < Convert.ToInt32(mWindows[i].winLayer))
                    {
                        mWindows[i].RecieveEvent(true);
                    }
                }
                if (curWin.winLayer == GTWindow.WindowLayer.Base)
                {
                    // When the remaining blocker is not on the Base layer, mWindowOpened keeps its
                    // previous value.
                    mWindowOpened = false;
                }
            }
            else
            {
                // No blocking window is left: every window and the scene get input back.
                for (int i = 0; i < mWindows.Count; i++)
                {
                    mWindows[i].RecieveEvent(true);
                }
                mWindowOpened = false;
            }
        }
    }

    //获取基窗口
    public GTWindow GetBaseWindow()
    {
        // Returns the first Base-layer window in sorted order, or null if there is none.
        foreach (GTWindow win in mWindows)
        {
            if (win.winLayer == GTWindow.WindowLayer.Base)
            {
                return win;
            }
        }
        return null;
    }

    public bool HasTypeOfWindow(Type winType)
    {
        foreach (GTWindow win in mWindows)
        {
            // Matches the exact runtime type only; subclasses of winType do not count.
            if (win.GetType() == winType)
            {
                return true;
            }
        }
        return false;
    }

    public void SetAllWindowEnable(bool is_enable)
    {
        // This method checks mWindows for null, so it does nothing when called before Start. Only
        // the first camera found under each window is toggled.
        if( mWindows != null )
        {
            foreach (GTWindow win in mWindows)
            {
                if(win != null)
                {
                    Camera component = win.GetComponentInChildren<Camera>();
                    if( component != null )
                    {
                        component.enabled = is_enable ;
                    }
                }
            }
        }
    }

    public bool IsWindowOpened()
    {
        return mWindowOpened ;
    }

}
