/*
 * Collects game events for one AI. registerEvent subscribes to ClientEvent once per EventId,
 * onEventTrigger appends every delivered event to the list for its id, and conditions read those
 * lists through getEventData. update runs each frame and clears the whole cache once about a
 * second of deltaTime has built up, so an event stays visible to conditions for at most about one
 * second.
 */
using System;
using System.Collections.Generic;
using FallenTitan;
using UnityEngine;

/// <summary>
/// AI事件管理器
/// </summary>
class AiEventManager
{
    float m_CurrentCacheTime = 0;
    List<EventId> m_RegisterEvent = new List<EventId>();
    Dictionary<EventId, List<EventBase>> m_EventCache = new Dictionary<EventId, List<EventBase>>();

    public AiEventManager()
    {
    }

    // 每帧更新
    public void update()
    {
        m_CurrentCacheTime += Time.deltaTime;
        // The timer resets to 0 instead of subtracting 1, so any time past the second is dropped.
        if (m_CurrentCacheTime >= 1f)
        {
            m_CurrentCacheTime = 0;
            m_EventCache.Clear();
        }
    }

    // 注册事件
    public void registerEvent(EventId eve)
    {
        if (m_RegisterEvent.Contains(eve))
        {
            return;
        }

        ClientEvent.singleton().registerEvent(eve, onEventTrigger);
        m_RegisterEvent.Add(eve);
    }

    public bool getEventData(EventId eveId, ref List<EventBase> data)
    {
        if (!m_EventCache.TryGetValue(eveId, out data))
        {
            return false;
        }

        return true;
    }

    // 销毁自己
    public void destroy()
    {
        for (int i = 0; i != m_RegisterEvent.Count; i++)
        {
            ClientEvent.singleton().unregisterEvent(m_RegisterEvent[i], onEventTrigger);
        }
    }

    void onEventTrigger(EventId eveId, EventBase data)
    {
        List<EventBase> listData = null;
        if (m_EventCache.TryGetValue(eveId, out listData))
        {
            listData.Add(data);
        }
        else
        {
            listData = new List<EventBase>();
            listData.Add(data);
            m_EventCache.Add(eveId, listData);
        }
    }
}
