using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;

/// <summary>
/// Keeps loaded effect prefabs by resource path so skills and buffs can make copies at once:
/// registerObj loads a prefab (and counts its users), getObj gives a new copy of a loaded one,
/// unregisterObj drops it when its last user is gone. A path asked for before it is loaded is
/// loaded for next time.
/// </summary>
public class GameObjectCache
{
    public delegate void LoadComplete(GameObject obj);

    private class Entry
    {
        public Object prefab;
        public int refCount;
        public bool loading;
        public List<LoadComplete> waiting = new List<LoadComplete>();
    }

    private static GameObjectCache s_Instance;
    private Dictionary<string, Entry> m_entries = new Dictionary<string, Entry>();

    public static GameObjectCache singleton()
    {
        if (s_Instance == null)
        {
            s_Instance = new GameObjectCache();
        }
        return s_Instance;
    }

    /// <summary>
    /// A new copy of the prefab at path, or null while it is not loaded yet.
    /// </summary>
    public GameObject getObj(string path)
    {
        if (string.IsNullOrEmpty(path))
        {
            return null;
        }
        Entry entry;
        if (!m_entries.TryGetValue(path, out entry))
        {
            entry = new Entry();
            m_entries.Add(path, entry);
            StartLoad(path, entry);
            return null;
        }
        return Copy(entry);
    }

    public void registerObj(string path)
    {
        registerObj(path, null);
    }

    /// <summary>
    /// Counts one more user of the prefab and loads it if needed; callback gets a copy as soon as
    /// it is loaded (at once when it already is).
    /// </summary>
    public void registerObj(string path, LoadComplete callback)
    {
        if (string.IsNullOrEmpty(path))
        {
            return;
        }
        Entry entry;
        if (!m_entries.TryGetValue(path, out entry))
        {
            entry = new Entry();
            m_entries.Add(path, entry);
        }
        entry.refCount++;
        if (entry.prefab != null)
        {
            if (callback != null)
            {
                callback(Copy(entry));
            }
            return;
        }
        if (callback != null)
        {
            entry.waiting.Add(callback);
        }
        StartLoad(path, entry);
    }

    /// <summary>
    /// One user fewer; the prefab is dropped with the last one.
    /// </summary>
    public void unregisterObj(string path)
    {
        Entry entry;
        if (string.IsNullOrEmpty(path) || !m_entries.TryGetValue(path, out entry))
        {
            return;
        }
        entry.refCount--;
        if (entry.refCount <= 0 && !entry.loading)
        {
            m_entries.Remove(path);
        }
    }

    private static GameObject Copy(Entry entry)
    {
        if (entry.prefab == null)
        {
            return null;
        }
        GameObject obj = Object.Instantiate(entry.prefab) as GameObject;
        if (obj != null)
        {
            obj.SetActive(true);
        }
        return obj;
    }

    private void StartLoad(string path, Entry entry)
    {
        if (entry.loading || entry.prefab != null)
        {
            return;
        }
        entry.loading = true;
        FTSceneManager.GetManager().StartCoroutine(Load(path, entry));
    }

    private IEnumerator Load(string path, Entry entry)
    {
        GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.ResourcesLoadAsync(holder, path, typeof(GameObject)));
        entry.loading = false;
        entry.prefab = holder.obj;
        if (holder.obj == null)
        {
            Helper.LogError("GameObjectCache load failed, path=" + path);
        }
        List<LoadComplete> waiting = new List<LoadComplete>(entry.waiting);
        entry.waiting.Clear();
        foreach (LoadComplete callback in waiting)
        {
            callback(Copy(entry));
        }
        // Unregistered while loading: nothing needs it any more.
        if (entry.refCount < 0)
        {
            m_entries.Remove(path);
        }
    }
}
