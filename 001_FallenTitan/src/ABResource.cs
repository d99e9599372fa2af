using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using UnityEngine;
class ABResource
{
    public string assetbundlePath;//ab包路径
    public WWW www;
    public List<ABResource> dependencies;//依赖ab
    public UnityEngine.Object mainObj;
    public string name;//资源名 for debug ;
    public AssetBundle bundle;
    /// <summary>
    /// Shared by every download this resource's load performs; it is reset before each one, so each
    /// log line times a single bundle.
    /// </summary>
    public Stopwatch sw = new Stopwatch();
    public ABResource(String assetName)
    {
        name = assetName;
        // The name gets Util.assetbundleSuffix appended, e.g. "res/a/objEff.prefab" becomes
        // "res/a/objEff.prefab.u", and load puts Util.path in front to form the URL.
        assetbundlePath = assetName + Util.assetbundleSuffix;
        dependencies = new List<ABResource>();
    }
    private bool m_isDone;
    public bool isAssetBundleDone
    {
        get {
            if (dependencies != null)
            {
                if (!dependencies.All(x => x.isAssetBundleDone))
                {
                    return false;
                }
            }
            return m_isDone;
        }
        internal set {
            m_isDone = value;
        }

    }

    public void releaseAssetBundleAndRefs( bool includeMainObjRef)
    {
        // Only when includeMainObjRef is true is the resource marked not done; otherwise
        // isAssetBundleDone keeps reporting true after the bundle is unloaded.
        if (includeMainObjRef)
        {
            mainObj = null;
            isAssetBundleDone = false;
        }
        //场景关闭时
        //资源只能释放自己，被依赖的资源不能释放自己，以防被别的地方引用。
        if (bundle != null) {

            // Unload(false) frees the bundle's data but keeps assets already loaded from it alive.
            bundle.Unload(false);
        }
        //内存中似乎存有 www.assetbundle数据， 把它置空了
        if (www != null)
        {
            www.Dispose();
            www = null;
        }
    }

    //加载具体资源的时机在外面
    public IEnumerator load( Action callback)
    {
        ABResource keyResouce = this;

        if (keyResouce.isAssetBundleDone == true)
        {
            // 已下载
            yield return null;
        }
        else {

            int j = keyResouce.dependencies.Count - 1;
            // The extra step at -1 loads the resource itself after its dependencies, so they are
            // in memory first; with dependencies [A, B] the order is B, A, then this.
            for (int i = j; i >= -1; i--)
            {
                ABResource resource;
                if (i > -1)
                {
                    resource = keyResouce.dependencies[i];
                }
                else {
                    resource = keyResouce;
                }
                if (resource.isAssetBundleDone == false)
                {
                    sw.Reset();
                    sw.Start();
                    WWW tempWWW = new WWW(Util.path + resource.assetbundlePath);
                    // Yielding the WWW suspends the coroutine until the download finishes.
                    yield return tempWWW;
                    try
                    {
                        AssetBundle denpendencyBundle = tempWWW.assetBundle;
                        resource.www = tempWWW;
                        resource.isAssetBundleDone = true;
                        resource.bundle = denpendencyBundle;
                        resource.mainObj = denpendencyBundle.mainAsset;
                    }
                    catch (Exception e)
                    {
                        resource.isAssetBundleDone = false;
                        Helper.LogError(e.Message);
                    }
                    sw.Stop();
                    Helper.Log("www.loadassetbundle: " + Util.path + resource.assetbundlePath + " :" + sw.ElapsedMilliseconds);
                }
            }
            
        }
        // Reached after success, failure or the already-done path, so callers are always notified
        // once.
        if( callback != null)
            callback();
    }

}
