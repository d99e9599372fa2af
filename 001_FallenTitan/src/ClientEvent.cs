/*
 * Routes game events to handler delegates, keyed by EventId, with optional per-character
 * filtering. registerEvent and unregisterEvent only queue a change. update() applies the queue in
 * order, so the live handler table never changes while sendEvent walks it. sendEvent first calls
 * matching handlers still waiting in the queue, then the applied handlers whose filter accepts the
 * event's character. One shared instance from singleton() holds all this state, and update() must
 * be called regularly for registrations to take effect.
 */
using System;
using System.Collections.Generic;
using FallenTitan;
using UnityEngine;

class ClientEvent
{
    public delegate void EventDelegate(EventId eve, EventBase eveData);

    class EventChangeBuff
    {
        public EventId eveId;
        public EventDelegate del;
        public Character ch;
        public int changeType;

        public EventChangeBuff(EventId eid, EventDelegate d, Character c, int ct)
        {
            eveId = eid;
            del = d;
            ch = c;
            changeType = ct;
        }
    }

    /// <summary>
    /// One applied handler for one event, plus the characters it is limited to; an empty chs list
    /// means it receives the event for every character.
    /// </summary>
    class DelInfo
    {
        public string mTargetName;
        public EventDelegate del;
        public List<Character> chs = new List<Character>();

        public DelInfo(EventDelegate d, Character c)
        {
            del = d;
            if (c != null)
            {
                chs.Add(c);
            }
            mTargetName = d.Target != null ? d.Target.ToString() : null;
        }

        /// <summary>
        /// Merges a character into the filter and reports whether it changed: a null character
        /// clears the filter so the handler becomes unrestricted, and a character already present
        /// gives false.
        /// </summary>
        public bool addDeleateCh(Character ch)
        {
            if (ch == null)
            {
                if (chs.Count != 0)
                {
                    chs.Clear();
                    return true;
                }
                return false;
            }
            if (chs.Contains(ch))
            {
                return false;
            }
            chs.Add(ch);
            return true;
        }

        public bool sendAble(Character ch)
        {
            if (chs.Count == 0)
            {
                return true;
            }
            if (ch == null)
            {
                return false;
            }
            if (chs.Contains(ch))
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Scratch list for the queued-handler pass in sendEvent, copied with ToArray before the calls
    /// so a nested sendEvent that clears it does not disturb the loop.
    /// </summary>
    List<EventDelegate> m_TmpBuff = new List<EventDelegate>();
    /// <summary>
    /// Applied handlers per event, keyed by the enum's integer value; an entry is removed once its
    /// last handler is unregistered.
    /// </summary>
    Dictionary<int, List<DelInfo>> m_Event = new Dictionary<int, List<DelInfo>>();
    List<EventChangeBuff> m_EventChangeBuff = new List<EventChangeBuff>();

    private ClientEvent()
    {
    }

    static ClientEvent p_Singleton = null;

    /// <summary>
    /// Created on the first call and shared by every caller afterward.
    /// </summary>
    public static ClientEvent singleton()
    {
        if (p_Singleton == null)
        {
            p_Singleton = new ClientEvent();
        }

        return p_Singleton;
    }

    public bool registerEvent(EventId eve, EventDelegate del)
    {
        return registerEvent(eve, del, null);
    }

    /// <summary>
    /// Returns true because the change is only queued; merging with an existing handler is decided
    /// later in exeRegisterEvent.
    /// </summary>
    public bool registerEvent(EventId eve, EventDelegate del, Character ch)
    {
        m_EventChangeBuff.Add(new EventChangeBuff(eve, del, ch, 0));
        return true;
    }

    bool exeRegisterEvent(EventId eve, EventDelegate del, Character ch)
    {
        List<DelInfo> list = null;
        if (m_Event.TryGetValue((int)eve, out list))
        {
            foreach (DelInfo var in list)
            {
                // Delegate equality compares target and method, so registering the same handler
                // again only extends or clears its character filter instead of adding a second
                // entry.
                if (var.del == del)
                {
                    return var.addDeleateCh(ch);
                }
            }

            list.Add(new DelInfo(del, ch));
        }
        else
        {
            list = new List<DelInfo>();
            DelInfo info = new DelInfo(del, ch);
            list.Add(info);
            m_Event.Add((int)eve, list);
        }

        return true;
    }

    public void update()
    {
        if (m_EventChangeBuff.Count != 0)
        {
            foreach (EventChangeBuff var in m_EventChangeBuff)
            {
                // Applying in arrival order means a register followed by an unregister before the
                // same update leaves the handler removed.
                if (var.changeType == 0)
                {
                    exeRegisterEvent(var.eveId, var.del, var.ch);
                }
                else if (var.changeType == 1)
                {
                    exeUnregisterEvent(var.eveId, var.del);
                }
            }

            m_EventChangeBuff.Clear();
        }
    }

    public bool unregisterEvent(EventId eve, EventDelegate del)
    {
        m_EventChangeBuff.Add(new EventChangeBuff(eve, del, null, 1));
        return true;
    }

    /// <summary>
    /// The whole entry is removed, whatever characters it was limited to.
    /// </summary>
    bool exeUnregisterEvent(EventId eve, EventDelegate del)
    {
        List<DelInfo> list = null;
        if (!m_Event.TryGetValue((int)eve, out list))
        {
            return false;
        }

        bool b = false;
        foreach (DelInfo var in list)
        {
            if (var.del == del)
            {
                list.Remove(var);
                b = true;
                break;
            }
        }

        if (!b)
        {
            return false;
        }

        if (list.Count == 0)
        {
            m_Event.Remove((int)eve);
        }

        return true;
    }

    public void sendEvent(EventId eve, EventBase eveData)
    {
        // The event's character comes from eveData, or is the local player when eveData is null;
        // it decides which filtered handlers are called.
        Character ch = null;
        if (eveData == null)
        {
            ch = FTPlayerLocal.Instance();
        }
        else
        {
            ch = eveData.ch;
        }

        // Handlers registered since the last update() are called here too, so an event is not lost
        // before update() applies them; queued unregistrations are not consulted, and a queued
        // handler limited to another character is skipped.
        if (m_EventChangeBuff.Count != 0)
        {
            m_TmpBuff.Clear();
            foreach (EventChangeBuff var in m_EventChangeBuff)
            {
                if (var.eveId != eve)
                {
                    continue;
                }
                if (var.changeType == 0)
                {
                    if (var.ch == null || ch == var.ch)
                    {
                        if (var.del.Target != null && var.del.Target.ToString() != "null")
                        {
                            m_TmpBuff.Add(var.del);
                        }
                    }
                }
            }

            if (m_TmpBuff.Count != 0)
            {
                foreach (EventDelegate bd in m_TmpBuff.ToArray())
                {
                    bd(eve, eveData);
                }
                m_TmpBuff.Clear();
            }
        }

        List<DelInfo> list = null;
        if (!m_Event.TryGetValue((int)eve, out list))
        {
            return;
        }

        // A handler that registers or unregisters during its call only touches the queue, so this
        // list keeps its length while being walked.
        for (int i = 0; i != list.Count; ++i)
        {
            DelInfo info = list[i];
            if (info.del.Target != null)
            {
                bool b = true;

                if (b)
                {
                    // An exception from a handler is logged and the loop goes on with the next
                    // handler.
                    try
                    {
                        b = info.sendAble(ch);
                        if (b)
                        {
                            info.del(eve, eveData);
                        }
                    }
                    catch (Exception)
                    {
                        Helper.LogError("client event sendfailed;" + eve);
                    }
                }
                else
                {
                    string s = "ClientEvent.sendEvent Error:" + info.del.Target.GetType() + ",method name=" + info.del.Method + " EventID:" + eve;
                    Helper.LogError(s);

                    unregisterEvent(eve, info.del);
                }
            }
            else
            {
                // A delegate with a null Target, as for a static method, is logged and queued for
                // removal; it is dropped at the next update().
                string s = "ClientEvent.sendEvent Error:" + info.del.Method.DeclaringType + ",method name=" + info.del.Method + " EventID:" + eve;
                Helper.LogError(s);

                unregisterEvent(eve, info.del);
            }
        }
    }
}
