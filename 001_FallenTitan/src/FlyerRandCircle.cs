/*
 * Periodically launches a named flyer at random horizontal offsets around the owner while the plug
 * is active. loadParam reads the interval, count, offset, rotation, scope and percent, and
 * prepares the flyer with FlyerManager; unprepare releases it. begin resets the timer, so the
 * first volley comes one interval after start. Each Update that reaches the target time rolls the
 * percent chance, launches launchCount flyers, and moves the target on by one interval.
 */
using UnityEngine;
using FallenTitan;
using System.Xml;
using System;
internal class FlyerRandCircle : FlyerPlug
{
    float m_LaunchSpace;

    int m_SameTimeLaunch = 1;
    int m_Scope = 30;
    float m_CurrentKeepTime;
    float m_TargetTime;

    int m_Percent = 10000;
    Vector3 offset = Vector3.zero;
    Vector3 rorate= Vector3.zero;
    string flyerName;
    public FlyerRandCircle()
    {
    }
    
    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
            return false;
        m_LaunchSpace = System.Convert.ToSingle(xmlData.GetAttribute("space"));
        if (xmlData.HasAttribute("launchCount"))
            m_SameTimeLaunch = System.Convert.ToInt32(xmlData.GetAttribute("launchCount"));
        if (xmlData.HasAttribute("offset"))
            offset = Helper.stringToVector3(xmlData.GetAttribute("offset"));

        if (xmlData.HasAttribute("rorate"))
            rorate = Helper.stringToVector3(xmlData.GetAttribute("rorate"));


        flyerName = xmlData.GetAttribute("flyerName");

        // owner comes from the flyer that init stored before loadXml runs.
        FlyerManager.singleton().prepareFlyer(flyerName, owner);

        if (xmlData.HasAttribute("scope"))
            m_Scope = System.Convert.ToInt32(xmlData.GetAttribute("scope"));
        if (xmlData.HasAttribute("percent"))
            m_Percent = System.Convert.ToInt32(xmlData.GetAttribute("percent"));
        return true;

    }

    public override void unprepare()
    {
        base.unprepare();
        FlyerManager.singleton().unprepareFlyer(flyerName, owner);
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
    }
    

    public override void Update()
    {
        base.Update();
        if (!isActive())
            return;
        m_CurrentKeepTime += Time.deltaTime;
        if (m_CurrentKeepTime >= m_TargetTime)//触发时间
        {

            // pr falls in 0..99 and the test is <, so any percent of 100 or more, including the
            // default 10000, always fires, and a percent of 0 never fires.
            int pr = UnityEngine.Random.Range(0, 100);
            if (pr < m_Percent)
            {
                for (int i = m_SameTimeLaunch; i > 0; i--)
                {

                    int x = 0;
                    int z = 0;

                    if (UnityEngine.Random.Range(0, 100) < 50)
                    {
                        // Random.Range on ints excludes the upper bound, so with scope 30 each of
                        // x and z falls in -29..29, and 0 is reachable from both branches.
                        x = UnityEngine.Random.Range(0, m_Scope);
                    }
                    else
                    {
                        x = 0 - UnityEngine.Random.Range(0, m_Scope);

                    }
                    if (UnityEngine.Random.Range(0, 100) < 50)
                    {
                        z = UnityEngine.Random.Range(0, m_Scope);

                    }
                    else
                    {
                        z = 0 - UnityEngine.Random.Range(0, m_Scope);
                    }
                    Vector3 ra = new Vector3(offset.x + x, offset.y, offset.z + z);
                    FlyerManager.singleton().launchFlyer(flyerName, owner, owner.obj, ra,rorate);
                }
            }
            // Advanced by one interval per trigger, at most once a frame. With space 0.5, launches
            // fall at 0.5, 1.0 and 1.5 seconds, and a long frame is caught up over the following
            // frames rather than all at once. With space 0 it fires every frame.
            m_TargetTime += m_LaunchSpace;
        }
    }
    

    public override void begin()
    {

        base.begin();
        m_CurrentKeepTime = 0;
        m_TargetTime = m_LaunchSpace;

    }
    public override void clone(FlyerPlug source)
    {
        base.clone(source);

        FlyerRandCircle t = source as FlyerRandCircle;
      
        m_LaunchSpace = t.m_LaunchSpace ;
        m_SameTimeLaunch = t.m_SameTimeLaunch ;
        m_Scope = t.m_Scope;
        // The running timer is copied too, so a clone continues from the source's place in the
        // schedule until begin resets it.
        m_CurrentKeepTime = t.m_CurrentKeepTime ;
        m_TargetTime = t.m_TargetTime ;
        m_Percent = t.m_Percent ;
        offset = t.offset ;
        rorate = t.rorate ;

        flyerName = t.flyerName ;
    }
}
