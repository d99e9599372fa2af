/*
 * Shows an on-screen combo counter. A coroutine loads the Combo prefab in the background, and the
 * caller must call update() every frame. showCombo only records the target count. update() then
 * steps the shown count up by one at timed intervals, or restarts it at 2 when the target drops,
 * and calls exeShowCombo for each step. exeShowCombo replays the scale tween and draws the number
 * in style 1. After 0.1 s it is redrawn in style 0, and the counter hides after 3 s without a new
 * step.
 */
using UnityEngine;
using System;
using System.Collections;

class ComboShow
{
    private float m_ShowTime = 0;

    private GameObject m_Object = null;

    private UInt32 m_CurrentShowNum = 1;
    private UInt32 m_TargetShowNum = 1;
    private ImageNum m_NumShow = null;
    /// <summary>
    /// This is the minimum number of seconds between shown steps. exeShowCombo raises it by 0.2 at
    /// each multiple of ten and resets it to 0.08 on units 1 and 2.
    /// </summary>
    private float m_NumChangeSpace = 0.08f;
    private TweenScale m_TweenScale = null;
    private Vector3 m_NormalScale = Vector3.zero;
    private float m_CurrentSpace = 0;

    private float whiteShowTime = 0;
    private bool IsShowWhite = false;

    public ComboShow(GameObject parent)
    {
       FTSceneManager.GetManager().StartCoroutine(loadObj(parent));
    }

    private IEnumerator loadObj(GameObject parent)
    {
        ZalveFen.GTResourceManager.GameObjectHolder tmpHolder = new ZalveFen.GTResourceManager.GameObjectHolder();

        yield return FTSceneManager.GetManager().StartCoroutine(
            ZalveFen.GTResourceManager.CreateGameObjectAsync(tmpHolder,
            "ui/Combo.prefab", true));

        if (tmpHolder.obj == null)
        {
            Helper.LogError("ComboShow error!Combo.prefab not exists");
            yield break;
        }
        m_Object = GameObject.Instantiate(tmpHolder.obj) as GameObject;
        m_Object.transform.parent = parent.transform;
        m_Object.transform.localRotation = Quaternion.identity;
        m_Object.transform.localScale = Vector3.one;
        // The counter is placed at a quarter of the screen width and a tenth of its height,
        // divided by screenScale. For example, 1280x720 at scale 1 gives (320, 72).
        Vector3 pos = new Vector3(Screen.width / 4f / FTSceneManager.screenScale, Screen.height / 10f / FTSceneManager.screenScale, 0);
        m_Object.transform.localPosition = pos;

        ZalveFen.GTSceneManager.SetLayerRecursively(m_Object, parent.layer);

        // Only the loaded template is destroyed; the instantiated copy lives on.
        GameObject.Destroy(tmpHolder.obj);

        m_Object.AddComponent<UIPanel>();

        m_TweenScale = m_Object.GetComponent<TweenScale>();
        if (m_TweenScale == null)
        {
            Helper.LogError("ComboShow error!tween scale is not exist");
        }
        else
        {
            // The tween's from value is kept as the base scale for later pops.
            m_NormalScale = m_TweenScale.from;
        }

        Transform numShowObj = m_Object.transform.FindChild("ImageNum");
        if (numShowObj == null)
        {
            Helper.LogError("ComboShow error!num show child is not exist");
            yield break;
        }

        m_NumShow = numShowObj.GetComponent<ImageNum>();
        if(m_NumShow == null)
        {
            Helper.LogError("ComboShow error!ImageNum component is not exist");
            yield break;
        }
    }

    public void update()
    {
        // m_Object stays null until the load coroutine succeeds, so earlier calls do nothing.
        if (m_Object == null)
        {
            return;
        }
        //判断白色显示
        if (IsShowWhite)
        {
            whiteShowTime += Time.deltaTime;
            if (whiteShowTime > 0.1f)
            {
                // After 0.1 s in style 1, the same number is redrawn in style 0.
                m_NumShow.setNum((int)m_CurrentShowNum, 0);
                whiteShowTime = 0;
                IsShowWhite = false;
            }
        }

        if (m_CurrentShowNum != m_TargetShowNum)
        {
            //如果是连击重新开始则直接到2
            if (m_TargetShowNum < m_CurrentShowNum)
            {
                // A target below the current count means a new chain, so the display jumps to 2
                // instead of counting down. For example, going from 15 to a target of 3 shows 2
                // now and 3 after one interval.
                m_CurrentShowNum = 2;
                exeShowCombo(m_CurrentShowNum);
            }
            else
            {
                //保证每次显示时间间隔图片至少显示xxxms
                m_CurrentSpace += Time.deltaTime;
                // At 60 fps (deltaTime about 0.0167), an interval of 0.08 s takes five frames per
                // step.
                if (m_CurrentSpace >= m_NumChangeSpace)
                {
                    ++m_CurrentShowNum;
                    exeShowCombo(m_CurrentShowNum);
                    m_CurrentSpace = 0;
                }
            }
        }

        if (!m_Object.activeSelf)
        {
            return;
        }
        m_ShowTime += Time.deltaTime;
        // exeShowCombo resets m_ShowTime, so only 3 s without a new number hides the counter.
        if (m_ShowTime >= 3)
        {
            m_ShowTime = 0;
            m_Object.SetActive(false);
        }
    }

    public void showCombo(UInt32 comboNum)
    {
        m_TargetShowNum = comboNum;
    }

    public void exeShowCombo(UInt32 comboNum)
    {
        if (m_Object == null)
        {
            return;
        }
        //如果本次显示和上次显示的一样则直接返回
        if (m_NumShow.num == comboNum)
        {
            // A repeated number neither replays the tween nor resets the hide timer.
            return;
        }

        if (!m_Object.activeSelf)
            m_Object.SetActive(true);

        if (m_TweenScale != null)
        {
            // Multiples of ten get a bigger pop. For 20, the unit is 0: the scale starts at 1.5
            // times normal after a 0.2 s delay, and the step interval grows from 0.08 to 0.28. It
            // stays there until a count ending in 1 or 2 resets it. Other units keep the previous
            // tween settings.
            int unit = (int)comboNum % 10;
            if (unit == 0)
            {
                float delay = 0.2f;
                m_TweenScale.from = m_NormalScale * 1.5f;
                m_TweenScale.delay = delay;
                m_NumChangeSpace += delay;

                m_Object.transform.localScale = m_TweenScale.from;
            }
            else if (unit == 1 || unit == 2)
            {
                m_TweenScale.delay = 0;
                m_TweenScale.from = m_NormalScale;
                m_NumChangeSpace = 0.08f;
            }
            m_TweenScale.Reset();
            m_TweenScale.Play(true);
        }
        m_NumShow.setNum((int)comboNum, 1);

        IsShowWhite = true;

        m_ShowTime = 0;
    }
}
