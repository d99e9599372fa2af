/*
 * Repeatedly launches child flyers at random enemy characters while the plug is active. loadParam
 * parses the child flyer list and prepares each name with FlyerManager, and unprepare releases
 * them. begin schedules the first attempt one launch space after it starts. Each Update adds the
 * frame time, and once the target time is reached it rolls the percent chance and gathers
 * characters through getCandidateRole. It then launches every configured child flyer at up to
 * launchCount distinct random candidates and pushes the target time on by one space.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using FallenTitan;

class FlyerKeepLaunchFlyerToRole : FlyerPlug
{
    private class FlyerInfo
    {
        public string flyerName;
        public Vector3 offset = Vector3.zero;
        public Vector3 rorate = Vector3.zero;

        public FlyerInfo()
        {
        }

        public FlyerInfo(FlyerInfo data)
        {
            flyerName = data.flyerName; 
            offset = data.offset;
            rorate = data.rorate;
        }
    }

    float m_LaunchSpace = 0.0f;
    float m_CurrentKeepTime = 0;
    /// <summary>
    /// Absolute deadline on the m_CurrentKeepTime clock; it grows by m_LaunchSpace after each
    /// attempt.
    /// </summary>
    float m_TargetTime = 0;

    int m_SameTimeLaunch = 1;
    float m_Scope = 30.0f;
    List<FlyerInfo> m_Flyers = new List<FlyerInfo>();

    int m_Percent = 100;
    public FlyerKeepLaunchFlyerToRole()
    { }

    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
        {
            return false;
        }
        m_LaunchSpace = Convert.ToSingle(xmlData.GetAttribute("space"));
        if (xmlData.HasAttribute("launchCount"))
        {
            m_SameTimeLaunch = Convert.ToInt32(xmlData.GetAttribute("launchCount"));
        }
        
        m_Flyers.Clear();
        {
            string flyers = xmlData.GetAttribute("flyerName");
            // Names are comma-separated, while the offset and rorate lists are space-separated and
            // matched by index. The i-th vector belongs to the i-th name, so each list needs at
            // least as many entries as there are names.
            string[] flyerArray = flyers.Split(new string[] { "," }, StringSplitOptions.None);
            string[] offsets = null;
            if (xmlData.HasAttribute("offset"))
            {
                string offset = xmlData.GetAttribute("offset");
                offsets = offset.Split(new string[] { " " }, StringSplitOptions.None);
            }
            string[] rorates = null;
            if (xmlData.HasAttribute("rorate"))
            {
                string rorate = xmlData.GetAttribute("rorate");
                rorates = rorate.Split(new string[] { " " }, StringSplitOptions.None);
            }
            for (int i = 0; i != flyerArray.Length; i++ )
            {
                string flyerName = flyerArray[i];
                FlyerInfo info = new FlyerInfo();
                info.flyerName = flyerName;
                if (offsets != null)
                {
                    info.offset = Helper.stringToVector3(offsets[i]);
                }
                if (rorates != null)
                {
                    info.rorate = Helper.stringToVector3(rorates[i]);
                }

                m_Flyers.Add(info);
                FlyerManager.singleton().prepareFlyer(info.flyerName, owner);
            }

        }

        if( xmlData.HasAttribute("scope"))
        {
            m_Scope = Convert.ToSingle(xmlData.GetAttribute("scope"));
        }
        if (xmlData.HasAttribute("percent"))
        {
            m_Percent = Convert.ToInt32(xmlData.GetAttribute("percent"));
        }
        return true;
    }

    public override void unprepare()
    {
        base.unprepare();
        foreach (FlyerInfo element in m_Flyers)
        {
            FlyerManager.singleton().unprepareFlyer(element.flyerName, owner);
        }
    }

    public override void OnDestroy()
    {
        m_Flyers.Clear();
        base.OnDestroy();
    }

    public override void Update()
    {
        base.Update();
        if (!isActive())
        {
            return;
        }
        m_CurrentKeepTime += Time.deltaTime;
        // At most one attempt runs per frame. Example: with space 0.5, a long frame that brings
        // the clock to 1.2 fires once and moves the target to 1.0, so the next frame fires again
        // to catch up.
        if (m_CurrentKeepTime >= m_TargetTime)
        {
            // Range with int bounds excludes 100 and gives 0 to 99, so percent 100 always fires
            // and percent 0 never does.
            int pro = UnityEngine.Random.Range(0, 100);
            if (pro < m_Percent)
            {
                List<Character> candidateRole = new List<Character>();

                FTCharacterManager.GetManager().foreachCharacter(getCandidateRole, candidateRole);
                // Each picked character is removed from the list, so no character is targeted
                // twice in one attempt.
                for (int i = m_SameTimeLaunch; i > 0 && candidateRole.Count > 0; i--)
                {
                    //get one role
                    int index = UnityEngine.Random.Range(0, candidateRole.Count);
                    Character ch = candidateRole[index];
                    foreach (FlyerInfo element in m_Flyers)
                    {
                        Vector3 offset = element.offset;
                        FlyerManager.singleton().launchFlyer(element.flyerName, owner, flyerObj, ch.obj, offset, element.rorate);
                    }
                    candidateRole.Remove(ch);
                }
            }

            // The interval is used up even when the chance roll fails.
            m_TargetTime += m_LaunchSpace;
        }
    }

    void getCandidateRole(Character ch, object returnData)
    {
        // Distance is measured from the owner, not the flyer, and no character type is excluded.
        if (ch.standPoint == owner.standPoint)
        {
            return;
        }

        if ((ch.pos - owner.pos).magnitude > m_Scope)
        {
            return;
        }

        (returnData as List<Character>).Add(ch);
    }

    public override void begin()
    {
        base.begin();
        m_CurrentKeepTime = 0.0f;
        // The first attempt comes one space after begin. A space of 0 makes every active frame an
        // attempt.
        m_TargetTime = m_LaunchSpace;
    }

    public override void clone(FlyerPlug source)
    {
        base.clone(source);
        FlyerKeepLaunchFlyerToRole obj = source as FlyerKeepLaunchFlyerToRole;
        m_LaunchSpace = obj.m_LaunchSpace;
        m_SameTimeLaunch = obj.m_SameTimeLaunch;
        m_Scope = obj.m_Scope;
        m_CurrentKeepTime = obj.m_CurrentKeepTime;
        m_TargetTime = obj.m_TargetTime;
        m_Percent = obj.m_Percent;
        foreach(FlyerInfo element in obj.m_Flyers)
        {
            m_Flyers.Add(new FlyerInfo(element));
        }
    }
}
