/*
 * Keeps one lazily created, shared table of callbacks. Each callback has a repeat interval and a
 * next due time based on Time.time. registerUpdate adds new callbacks or reschedules existing
 * ones.
 */
using System.Collections.Generic;
using UnityEngine;

class UpdateSender
{
    /// <summary>
    /// Delegates compare equal by target and method, so the same method on the same object maps to
    /// one entry.
    /// </summary>
    Dictionary<UpdateDel, DelInfo> m_UpdateData = new Dictionary<UpdateDel, DelInfo>();
    public UpdateSender()
    {        
    }

    static UpdateSender p_Singleton = null;
    public static UpdateSender singleton()
    {
        if (p_Singleton == null)
        {
            p_Singleton = new UpdateSender();
        }
        return p_Singleton;
    }

    void update()
    {
        
    }

    public bool registerUpdate(UpdateDel del, float spaceTime)
    {
        DelInfo info = null;
        // A callback registered again with the same interval keeps its schedule. A different
        // interval replaces the old one and restarts the wait from now, so registering at
        // Time.time 10 with spaceTime 2 sets nextTime to 12. The method returns true in every
        // case.
        if (m_UpdateData.TryGetValue(del, out info))
        {
            if (info.space != spaceTime)
            {
                info.space = spaceTime;
                info.nextTime = Time.time + spaceTime;
            }
        }
        else
        {
            info = new DelInfo();
            info.space = spaceTime;
            info.nextTime = Time.time + spaceTime;
            m_UpdateData.Add(del, info);
        }

        return true;
    }

    private class DelInfo
    {
        public float nextTime;
        public float space;
    }

    public delegate void UpdateDel();
}
