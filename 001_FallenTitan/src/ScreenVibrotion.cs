/*
 * Provides screen-shake calls as a singleton that plays a named camera move on the scene camera.
 * Every `SceneVibration` overload ignores its arguments and starts the "testMove" move through the
 * scene's `CameraMove` component. A pool of `TweenPosition` components is reused through an active
 * counter.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 屏幕震动
/// </summary>
class ScreenVibrotion
{
    static ScreenVibrotion p_Singleton;
    public static ScreenVibrotion singleton()
    {
        if(p_Singleton == null)
        {
            p_Singleton = new ScreenVibrotion();
        }
        return p_Singleton;
    }

    private bool m_IsSceneVibration;
    private int m_ActiveCount;
    private List<TweenPosition> m_TweenCache = new List<TweenPosition>();

    private ScreenVibrotion()
    {

    }

    private readonly float vibrationTmp = 0.29999998f;

    public void SceneVibration()
    {
        SceneVibration(0.2f,  0.2f);
    }

    private CameraMove m_MoveObj = null;
    public bool cameraMove(string name)
    {
        // The `CameraMove` component is looked up once and cached; false is returned while no
        // scene, camera or component exists.
        if (m_MoveObj == null)
        {
            FTSceneMain main = FTSceneManager.GetManager().getMainScene();
            if (main == null)
            {
                return false;
            }
            Camera scameram = main.getSceneCamera();
            if (scameram == null)
            {
                return false;
            }
            m_MoveObj = scameram.GetComponent<CameraMove>();
        }
        
        if (m_MoveObj == null)
        {
            return false;
        }
        
        FTSceneManager.GetManager().StartCoroutine(m_MoveObj.startMove(name, false, true));

        return true;
    }


    public void SceneVibration(float amplitude, float during)
    {
        cameraMove("testMove");
    }

    public void SceneVibration(float amplitudeX, float amplitudeY, float during, int times)
    {
        cameraMove("testMove");
    }

    private void sceneVibrationEnd(UITweener tween)
    {
        m_IsSceneVibration = false;
        // Disables only the tweens handed out since the last reset, bounded by the pool size.
        for (int i = 0; i != m_ActiveCount && i != m_TweenCache.Count; i++)
        {
            if (m_TweenCache[i] != null)
            {
                m_TweenCache[i].enabled = false;
            }
        }

        m_ActiveCount = 0;
    }

    private TweenPosition getOneActiveTween(GameObject obj)
    {
        // If the first pooled tween has been destroyed, the whole pool is discarded and rebuilt.
        if (m_TweenCache.Count != 0 && m_TweenCache[0] == null)
        {
            m_TweenCache.Clear();
            m_ActiveCount = 0;
        }

        TweenPosition tween = null;
        // A new component is added only when every pooled tween is in use; otherwise the next free
        // one is reused.
        if (m_TweenCache.Count <= m_ActiveCount)
        {
            tween = obj.AddComponent<TweenPosition>();
            m_TweenCache.Add(tween);
        }
        else
        {
            tween = m_TweenCache[m_ActiveCount];
        }

        m_ActiveCount++;

        return tween;
    }
}
