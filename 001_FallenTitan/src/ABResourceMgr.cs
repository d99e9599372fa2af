/*
 * Builds the asset bundle dependency graph once and queues load requests against it. The lazily
 * created singleton reads dependency.txt from Util.localPath as a JSON object that maps each
 * bundle name to an array of the bundle names it needs. It creates exactly one ABResource per
 * distinct name, so a dependency shared by several bundles is one object and is downloaded once.
 * loadResouce finds a bundle by name, wraps it in a LoadTask and hands it to Sheduler, which runs
 * tasks one at a time. The caller's action gets the resource when its task finishes, or null at
 * once when no name matches.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

class ABResourceMgr
{
    static ABResourceMgr m_instance;
    /// <summary>
    /// Static, so it outlives the instance; keyed by the name passed to loadResouce, and
    /// addCahedResource keeps the first entry for each name.
    /// </summary>
    static Dictionary<string, ABResource> mCachedABResource = new Dictionary<string, ABResource>();
    string jsonFileName = Util.localPath + "dependency.txt";
    List<ABResource> allResources = new List<ABResource>();
    public static ABResourceMgr instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new ABResourceMgr();
            }
            return m_instance;
        }
    }

    private ABResourceMgr()
    {
        init();
    }

    public void init()
    {
        Dictionary<string, List<string>> depDic = new Dictionary<string, List<string>>();
        string jsonStr = System.IO.File.ReadAllText(jsonFileName);
        if (string.IsNullOrEmpty(jsonStr))
        {
            Helper.LogError("load depend.txt error");
            return;
        }
        Dictionary<string, object> resultDic = Pathfinding.Serialization.JsonFx.JsonReader.Deserialize(jsonStr, typeof(Dictionary<string, object>)) as Dictionary<string, object>;

        if (resultDic != null)
        {

            foreach (KeyValuePair<string, object> kvPair in resultDic) {
                string key = kvPair.Key;
                object value = kvPair.Value;
                List<string> valueList = new List<string>();
                // A value that is not a string array gives its key an empty dependency list.
                if (value.GetType() == typeof(string[]))
                {

                    string[] rp = value as string[];
                    if (rp != null)
                    {
                        int len = rp.Length;
                        for (int i = 0; i < len; i++)
                        {
                            String tempRes = rp[i].ToString();
                            valueList.Add(tempRes);
                        }
                    }
                }
                depDic.Add(key,valueList);
            }
        }

        foreach (string key in depDic.Keys)
        {
            // Find is a linear search, so building the graph is quadratic in the number of names;
            // a name first seen as a dependency is reused here when it appears as a key.
            ABResource keyResource = allResources.Find(x => x.name == key);
            if (keyResource == null)
            {
                keyResource = new ABResource(key);
                allResources.Add(keyResource);
            }
            foreach (string depStr in depDic[key])
            {
                ABResource depSource = allResources.Find(x => x.name == depStr);
                if (depSource == null)
                {
                    depSource = new ABResource(depStr);
                    allResources.Add(depSource);
                }
                keyResource.dependencies.Add(depSource);
            }
        }
    }

    public void loadResouce(String assetName, Action<ABResource> action)
    {
        // Matches the first resource whose name contains "/" plus assetName, e.g. "objEff.prefab"
        // finds "res/effect/objEff.prefab"; a bare name found under several folders resolves by
        // list order.
        ABResource keyResource = allResources.Find(x => x.name.Contains("/" + assetName));
        if (keyResource != null)
        {
            LoadTask tempTask = new LoadTask(keyResource);
            // Subscribed before enqueueJob, so this handler runs before the one Sheduler adds, and
            // the caller gets the resource before the next task starts, even if a download failed.
            tempTask.FinishedEvent += () => {
                addCahedResource(assetName, keyResource);
                action(keyResource);
            };

            Sheduler.instance.enqueueJob(tempTask);
        }
        else {
            if (action != null)
                action(null);
        }
    }

    public void ClearCachedResource() {
    }

    private bool addCahedResource(String name,ABResource abResource)
    {
        if (mCachedABResource.ContainsKey(name) == false)
        {
            mCachedABResource.Add(name, abResource);
            return true;
        }
        return false;
    }

}
