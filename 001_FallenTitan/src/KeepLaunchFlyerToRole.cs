/*
 * Repeatedly launches one or more flyers from the skill owner at random opposing characters within
 * range while the plug is active. loadParam reads the launch interval, the number of targets per
 * volley, the flyer list with per-flyer offsets and rotations, the range and the trigger chance,
 * and prepares each flyer; onDestory unprepares them. begin resets the timer. Update then fires at
 * most one volley per frame once the elapsed time reaches the next scheduled time.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using ZalveFen;
using System.Xml;
using FallenTitan;

class KeepLaunchFlyerToRole : SkillPlug
{
    class FlyerInfo
    {
        public string flyerName;
        public Vector3 offset = Vector3.zero;
        public Vector3 rorate = Vector3.zero;
    }

    /// <summary>
    /// Seconds between volleys; m_CurrentKeepTime counts time since begin and m_TargetTime is the
    /// next volley time.
    /// </summary>
    float m_LaunchSpace;
    float m_CurrentKeepTime;
    float m_TargetTime;
    /// <summary>
    /// Number of distinct targets per volley.
    /// </summary>
    int m_SameTimeLaunch = 1;
    List<FlyerInfo> m_Flyers = new List<FlyerInfo>();
    float m_Scope = 30;
    int m_Percent = 100;

    public KeepLaunchFlyerToRole()
        : base()
    {
    }

    override protected bool loadParam(XmlElement xmlData)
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
        string Names = xmlData.GetAttribute("flyerName");
        // Flyer names are comma-separated. Offset and rorate values are space-separated and
        // matched by index, so entry i of each belongs to the i-th flyer, and either list needs at
        // least as many entries as there are names.
        string[] names = Names.Split(',');
        string[] offsets = null;
        string[] rorates = null;
        if (xmlData.HasAttribute("offset"))
        {
            string offset = xmlData.GetAttribute("offset");
            offsets = offset.Split(' ');
        }
        if (xmlData.HasAttribute("rorate"))
        {
            string rorate = xmlData.GetAttribute("rorate");
            rorates = rorate.Split(' ');
        }

        for (int i = 0; i != names.Length; ++i)
        {
            string flyerName = names[i];
            FlyerInfo flyerInfo = new FlyerInfo();
            flyerInfo.flyerName = flyerName;
            if (offsets != null)
            {
                flyerInfo.offset = Helper.stringToVector3(offsets[i]);
            }
            if (rorates != null)
            {
                flyerInfo.rorate = Helper.stringToVector3(rorates[i]);
            }
            m_Flyers.Add(flyerInfo);
            // Each listed flyer is prepared here and released in onDestory.
            FlyerManager.singleton().prepareFlyer(flyerInfo.flyerName, owner);
        }
        if (xmlData.HasAttribute("scope"))
        {
            m_Scope = Convert.ToSingle(xmlData.GetAttribute("scope"));
        }
        if (xmlData.HasAttribute("percent"))
        {
            m_Percent = Convert.ToInt32(xmlData.GetAttribute("percent"));
        }
        return true;
    }

    public override void onDestory(bool immediate)
    {
        foreach (FlyerInfo fli in m_Flyers)
        {
            FlyerManager.singleton().unprepareFlyer(fli.flyerName, owner, immediate);
        }
        m_Flyers.Clear();
        base.onDestory(immediate);
    }
    public override bool init(Skill skill, XmlElement xmlData)
    {
        if (!base.init(skill, xmlData))
        {
            return false;
        }
        return true;
    }

    public override void Update()
    {
        base.Update();
        if (!isActive())
        {
            return;
        }
        m_CurrentKeepTime += Time.deltaTime;
        // m_TargetTime advances by one interval per volley rather than resetting, so the schedule
        // does not drift. Example: an interval of 0.5 fires on the first frames reaching 0.5, 1.0
        // and 1.5. After a long frame that skips past several times, only one volley fires that
        // frame, and the missed ones follow on later frames.
        if (m_CurrentKeepTime >= m_TargetTime)
        {
            // Range(0,100) gives 0–99 and the check is <, so a percent of 0 never fires and 100
            // always fires.
            int randPercent = UnityEngine.Random.Range(0, 100);
            if (randPercent < m_Percent)
            {
                List<Character> candidateChs = new List<Character>();
                FTCharacterManager.GetManager().foreachCharacter(getCandidateRole, candidateChs);

                // Each pass picks a random candidate, launches every flyer at it and removes it
                // from the list, so one volley never targets the same character twice. Example:
                // launchCount 3 with 2 candidates launches at both and stops.
                for (int size = m_SameTimeLaunch; size > 0 && candidateChs.Count > 0; --size)
                {
                    int rd = UnityEngine.Random.Range(0, candidateChs.Count);
                    Character a = candidateChs[rd];
                    foreach (FlyerInfo fli in m_Flyers)
                    {
                        Vector3 offset = fli.offset;
                        FlyerManager.singleton().launchFlyer(fli.flyerName, owner, owner.obj, a.obj, offset, fli.rorate);
                    }
                    candidateChs.Remove(a);
                }
            }
            // The schedule advances even when the percent roll fails, so a failed roll skips that
            // volley.
            m_TargetTime += m_LaunchSpace;
        }
    }

    /// <summary>
    /// Adds to the list passed as returnData every character on another side whose distance from
    /// the owner is at most m_Scope.
    /// </summary>
    void getCandidateRole(Character ch, object returnData)
    {
        if (ch.standPoint == owner.standPoint)
        {
            return;
        }
        Vector3 dis = ch.pos - owner.pos;
        if (dis.magnitude > m_Scope)
        {
            return;
        }
        (returnData as List<Character>).Add(ch);
    }

    public override void begin()
    {
        base.begin();
        // Restarting the timer makes the first volley come one interval after activation.
        m_CurrentKeepTime = 0;
        m_TargetTime = m_LaunchSpace;
    }
}
