/*
 * Loads game resources through a static, queued pipeline. ResourcesLoadAsync adds a LoadTask, and
 * tasks run one after another as coroutines on FTSceneManager's host. Each task first tries
 * Resources.Load with the extension stripped. If that fails, it falls back to a ".unity3d" bundle
 * file under GetDataPath(), loading any listed dependency bundles first. Main assets from bundles
 * are cached by name in mCachedResource. Dependency bundles stay loaded in m_dependBundle until
 * ClearCachedResource. CreateGameObjectAsync instantiates the loaded prefab and speeds up its
 * animations. Results leave the coroutines through holder objects.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace ZalveFen
{
    /// <summary>
    /// 资源管理器，调用其相关方法进行资源加载。
    /// </summary>
    public class GTResourceManager
    {
        /// <summary>
        /// 包围ObjectHolder用作引用类型。
        /// </summary>
        public class ObjectHolder
        {
            /// <summary>
            /// Iterator methods cannot take ref or out parameters, so callers pass a holder and
            /// read obj after the coroutine ends.
            /// </summary>
            public UnityEngine.Object obj;
        }

        /// <summary>
        /// 包围GameObject用作引用类型。
        /// </summary>
        public class GameObjectHolder
        {
            public GameObject obj;
        }

        /// <summary>
        /// 缓存的加载资源。
        /// </summary>
        private class Resource
        {
            public UnityEngine.Object obj ;
        }

        //assetbundle构建文件的路径 需要由上层传入
        public static string mAssetBundlePath = string.Empty ;
        /// <summary>
        /// Keys are the names passed to the loader for main assets, and full file paths for
        /// dependencies. Entries stay until ClearCachedResource.
        /// </summary>
        private static Dictionary<string, Resource> mCachedResource = new Dictionary<string, Resource>() ;
        /// <summary>
        /// 释放资源时需要释放的捆绑文件
        /// </summary>
        static List<AssetBundle> m_dependBundle = new List<AssetBundle>();
        //上一个请求资源包的时间戳
        static bool mLock = false;
        static float mLastLoadTime = 0f ;
        /// <summary>
        /// Applied as the playback speed of every AnimationState in objects created by
        /// CreateGameObjectAsync.
        /// </summary>
        public static readonly float p_AnimSpeedUp = 1.25f ;
        // 资源加载任务队列
        private class LoadTask {
            /// <summary>
            /// A first-in, first-out queue shared by all loads. running is true while a task's
            /// coroutine is in flight.
            /// </summary>
            public static LinkedList<LoadTask> task_list = new LinkedList<LoadTask>();
            public static bool running = false;
            /// <summary>
            /// Run takes the head task and starts it. Load calls Run again when that task finishes,
            /// so tasks chain one by one until the list is empty, which sets running back to false.
            /// Only one task loads at a time.
            /// </summary>
            public static void Run() {
                running = true;
                if (task_list.Count == 0) {
                    running = false;
                    return;
                }
                LoadTask t = task_list.First.Value;
                task_list.RemoveFirst();
                FTSceneManager.GetManager().StartCoroutine(Load(t));
            }
            private static IEnumerator Load(LoadTask t) {
                yield return FTSceneManager.GetManager().StartCoroutine(ResourcesLoadAsyncResources(t.holder, t.name, t.type, t.dependencies));
                // The asset bundle path is tried only when Resources has nothing under that name.
                if (t.holder.obj == null) {
                    yield return FTSceneManager.GetManager().StartCoroutine(ResourcesLoadAsyncAssetBundle(t.holder, t.name, t.type, t.dependencies));
                }
                // done is set before the next task starts. The caller polling in
                // ResourcesLoadAsync sees it on its next frame.
                t.done = true;
                Run();
            }
        
            public GTResourceManager.ObjectHolder holder;
            public string name;
            public System.Type type;
            public string[] dependencies;
            public bool done;
        }

        /// <summary>
        /// 获取数据保存路径。
        /// </summary>
        /// <returns>
        /// 返回生成的数据保存路径。
        /// </returns>
        public static string GetDataPath()
        {
			string url;
            // Editors use the project's data folder, standalone players use the folder above it,
            // and Android uses the SD card path plus the app id. The result always ends in
            // "/res/", so callers append names directly.
            switch (Application.platform)
            {
                case RuntimePlatform.OSXEditor:
                case RuntimePlatform.WindowsEditor:
                    url = Application.dataPath;
                    break;
                case RuntimePlatform.OSXPlayer:
                case RuntimePlatform.WindowsPlayer:
                    url = Application.dataPath + "/..";
                    break;
                case RuntimePlatform.Android:
                    url = GTGamePackage.getSDCardPath() + "/" + GTGamePackage.GetAppId();
                    break;
                case RuntimePlatform.IPhonePlayer:
                    url = Application.dataPath;
                    break;
                default:
                    url = Application.dataPath ;
                    break;
            }
            return url + "/res/";
        }

        /// <summary>
        /// 获取数据保存路径。
        /// </summary>
        /// <returns>
        /// 返回生成的数据保存路径。
        /// </returns>
        public static string GetSavePath()
        {
			string url;
            // Unlike GetDataPath, this path has no trailing slash.
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                url = Application.dataPath + "/../../Documents";
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                url = GTGamePackage.getSDCardPath() + "/" + GTGamePackage.GetAppId();
            }
            else if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                url = Application.dataPath + "/../Documents";
            }
            else if (Application.platform == RuntimePlatform.OSXEditor)
            {
                url = Application.dataPath + "/../Documents";
            }
            else if (Application.platform == RuntimePlatform.WindowsPlayer)
            {
                url = Application.dataPath + "/..";
            }
            else
            {
                url = Application.dataPath ;
            }
            return url;
        }

        public static AssetBundleCreateRequest LoadAssetBundle(string name)
        {
            // Returns null when the file is absent, so callers must check. The whole file is read
            // synchronously before the bundle request is created.
            string bundlePath = GetDataPath() + name + ".unity3d";
            if (File.Exists(bundlePath))
            {
                return AssetBundle.CreateFromMemory(File.ReadAllBytes(bundlePath));
            }
            return null;
        }

        public static System.Collections.IEnumerator ResourcesLoadAsync(GTResourceManager.ObjectHolder holder, string name, System.Type type )
        {
            // This overload caches by default and has no dependencies.
            return ResourcesLoadAsync(holder, name, type ,true,null);
        }
        public static System.Collections.IEnumerator ResourcesLoadAsync(GTResourceManager.ObjectHolder holder, string name, System.Type type, bool cacheResource , string[] dependencies )
        {
            // 使用统一的task队列进行资源的加载
            LoadTask task = new LoadTask();
            task.holder = holder;
            task.name = name;
            task.type = type;
            task.dependencies = dependencies;
            task.done = false;
            LoadTask.task_list.AddLast(task);
            // The chain is started only when idle. Otherwise, the running chain will reach this
            // task.
            if (!LoadTask.running) {
                LoadTask.Run();
            }
            while(!task.done) {
                yield return 0;
            }
        }
        
        //短时间请求多个资源包读取的时候会有冲突，对路径判断和资源加载部分做同步处理
        //客户端暂时在同一个场景中只允许加载一次资源包
        /// <summary>
        /// 编辑器环境加载资源API，主要用于模型资源文件的加载。
        /// </summary>
        /// <param name='name'>
        /// 文件名。
        /// </param>
        private static System.Collections.IEnumerator ResourcesLoadAsync2(GTResourceManager.ObjectHolder holder, string name, System.Type type , bool cacheResource = true , string[] dependencies = null )
        {
            //block others
            while (mLock && Time.realtimeSinceStartup - mLastLoadTime < 2.0f)
            {
                yield return 0 ;
            }
            // Waiting ends when the lock is free or 2 seconds have passed since the last load
            // began. After that, a new load proceeds even with the lock still set.
            mLock = true ;
            mLastLoadTime = Time.realtimeSinceStartup ;
            yield return FTSceneManager.GetManager().StartCoroutine(ResourcesLoadAsyncResources(holder, name, type, dependencies));
            if (holder.obj == null)
            {
                yield return FTSceneManager.GetManager().StartCoroutine(ResourcesLoadAsyncAssetBundle(holder, name, type, dependencies));
            }
            mLock = false;
        }

        private static System.Collections.IEnumerator ResourcesLoadAsyncResources(GTResourceManager.ObjectHolder holder, string name, System.Type type, string[] dependencies)
        {
            // Only the last extension is dropped, as Resources.Load expects. For example,
            // "ui/panel.prefab" becomes "ui/panel". holder.obj is null if nothing is found. The
            // yield makes at least one frame pass.
            int dot = name.LastIndexOf('.');
            string asset = dot >= 0 ? name.Substring(0 , dot) : name;
            holder.obj = Resources.Load(asset, type);
            yield return 0;
        }

        private static System.Collections.IEnumerator ResourcesLoadAsyncAssetBundle(GTResourceManager.ObjectHolder holder, string name, System.Type type, string[] dependencies)
        {
            // The name keeps any extension here. For example, "ground.prefab" maps to
            // ".../res/ground.prefab.unity3d".
            string bundlePath = GetDataPath() + name + ".unity3d";
            //首先加载依赖先
            string[] depend = null ;
            AssetBundle[] dependAssets = null ;
            if (dependencies != null)
            {
                depend = new string[dependencies.Length] ;
                dependAssets = new AssetBundle[dependencies.Length] ;
                for (int i = 0; i < depend.Length; i++)
                {
                    depend[i] = GetDataPath() + dependencies[i] + ".unity3d" ;
                }
            }

            AssetBundle assetBundle = null;
            
            // A cached name returns its stored asset without touching any file or dependency.
            if (mCachedResource.ContainsKey(name))
            {
                Resource res ;
                mCachedResource.TryGetValue(name, out res);
                holder.obj = res.obj;
                yield break ;
            }
            
                if (File.Exists(bundlePath))
                {
                    if (dependencies != null)
                    {
                        for (int i = 0 ;i < depend.Length ;i ++)
                        {
                            // A dependency is skipped when its path is already cached or the file
                            // is missing. A dependency that fails to load is logged and left
                            // uncached, so a later load will try it again.
                            if (!mCachedResource.ContainsKey(depend[i]) && File.Exists(depend[i]))
                            {
                                byte[] dependbyte = File.ReadAllBytes(depend[i]);
                                if (dependbyte != null)
                                {
                                    //依赖文件
                                    AssetBundleCreateRequest request = AssetBundle.CreateFromMemory(dependbyte);
                                    yield return request;
                                    assetBundle = request.assetBundle;
                                    if (assetBundle == null)
                                    {
                                        Helper.LogError("load depend assetbundle error:"
                                            + depend[i]);
                                        continue;
                                    }
                                    else {
                                        // A dependency bundle is kept loaded rather than unloaded,
                                        // so assets in the target bundle can still reference its
                                        // contents.
                                        m_dependBundle.Add(assetBundle);
                                    }
                                    dependAssets[i] = assetBundle;
                                    UnityEngine.Object assetObject = assetBundle.mainAsset;
                                    // The dependency's path is cached even when its main asset is
                                    // null, which marks the file as already loaded for later
                                    // tasks.
                                    Resource res = new Resource();
                                    if (assetObject != null)
                                    {
                                        res.obj = assetObject;
                                    }
                                    //添加依赖文件
                                    mCachedResource.Add(depend[i], res);
                                }
                            }
                        }
                    }
                    // This checks again after the dependency yields, ending quietly if the file is
                    // no longer there.
                    if (!File.Exists(bundlePath)) {
                        yield break ;
                    }
                    //加载目标文件
                    byte[] assetbuildfilebuffer = File.ReadAllBytes(bundlePath);
                    if (assetbuildfilebuffer == null) {
                        Helper.LogError("load assetb build failed," );
                        yield break ;
                    }
                    Helper.Log("load asset build file size:" + assetbuildfilebuffer.Length);
                    AssetBundleCreateRequest abcr = AssetBundle.CreateFromMemory(assetbuildfilebuffer);
                    yield return abcr;
                    assetBundle = abcr.assetBundle;
                }

            if (assetBundle != null)
            {
                string assetName = name.Substring(name.LastIndexOf("/") + 1);
                int dot = assetName.IndexOf(".");
                assetName = dot >= 0 ? assetName.Substring(0, dot) : assetName;
                // Only the bundle's main asset is returned; other assets inside are not looked up
                // by name.
                UnityEngine.Object assetObject = assetBundle.mainAsset;
                if (assetObject != null)
                {
                    Resource res = new Resource();
                    res.obj = assetObject;
                    // Dictionary.Add throws on a duplicate key, so the cache entry is added only
                    // if the name is not already present.
                    if (!mCachedResource.ContainsKey(name))
                    {
                        mCachedResource.Add(name, res);
                    }
                    holder.obj = assetObject ;
                    GameObject temloadObject = assetObject as GameObject ;
                    // For prefabs, every transform is walked, including inactive ones. Renderer
                    // shaders are looked up again by name with Shader.Find. Particle renderers are
                    // swapped only when their shader is unsupported. Mesh, skinned and trail
                    // renderers are swapped whenever a shader of the same name is found, and
                    // support problems are only logged.
                    if (temloadObject != null) {
                        foreach (Transform trans in temloadObject.GetComponentsInChildren<Transform>(true))
                        {
                            ParticleSystem[] partSystem = trans.GetComponents<ParticleSystem>();
                            if (partSystem != null && partSystem.Length > 0 ) {
                                foreach (ParticleSystem pt in trans.gameObject.GetComponents<ParticleSystem>()){
                                    for (int i = 0 ;i < pt.renderer.materials.Length ;i ++) {
                                        if (!pt.renderer.materials[i].shader.isSupported) {
                                            Shader temss = Shader.Find(pt.renderer.materials[i].shader.name);
                                            if (temss != null) {
                                                pt.renderer.materials[i].shader = temss ;
                                                if (!(temss).isSupported) {
                                                    Helper.LogError("load replace shader is not supper:" + temss.name);
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            MeshRenderer[] meshRenderArray = trans.GetComponents<MeshRenderer>() ;
                            if (meshRenderArray != null && meshRenderArray.Length > 0) {
                                foreach (MeshRenderer mr in trans.gameObject.GetComponents<MeshRenderer>())
                                {
                                    for (int i = 0; i < mr.materials.Length; i++)
                                    {
                                        Material shd = mr.materials[i];
                                        Shader temfindShader = shd.shader ;
                                        if (!temfindShader.isSupported)
                                        {
                                            Helper.Log("load shader is not supper:" + temfindShader.name);
                                        }
                                        Shader temloadfindShader = Shader.Find(temfindShader.name) ;
                                        if (temloadfindShader != null)
                                        {
                                            mr.materials[i].shader = temloadfindShader;
                                            if (!shd.shader.isSupported)
                                            {
                                                Helper.LogError("set  shader is not supper:" + temfindShader.name);
                                            }
                                        }

                                    }
                                }
                            }
                            SkinnedMeshRenderer[] skinMeshRenderArray = trans.GetComponents<SkinnedMeshRenderer>() ;
                            if (skinMeshRenderArray != null && skinMeshRenderArray.Length > 0) {
                                foreach (SkinnedMeshRenderer mr in trans.gameObject.GetComponents<SkinnedMeshRenderer>())
                                {
                                    for (int i = 0; i < mr.materials.Length; i++)
                                    {
                                        Material shd = mr.materials[i];
                                        Shader temfindShader = shd.shader ;
                                        if (!temfindShader.isSupported)
                                        {
                                            Helper.Log("load shader is not supper:" + temfindShader.name);
                                        }
                                        Shader temloadfindShader = Shader.Find(temfindShader.name) ;
                                        if (temloadfindShader != null)
                                        {
                                            mr.materials[i].shader = temloadfindShader;
                                            if (!shd.shader.isSupported)
                                            {
                                                Helper.LogError("set  shader is not supper:" + temfindShader.name);
                                            }
                                        }

                                    }
                                }
                            }
                            foreach (TrailRenderer tr in trans.gameObject.GetComponents<TrailRenderer>())
                            {
                                for (int i = 0; i < tr.materials.Length; i++)
                                {
                                    Material shd = tr.materials[i];
                                    Shader temfindShader = shd.shader;
                                    if (!temfindShader.isSupported)
                                    {
                                        Helper.Log("load shader is not supper:" + temfindShader.name);
                                    }
                                    Shader temloadfindShader = Shader.Find(temfindShader.name);
                                    if (temloadfindShader != null)
                                    {
                                        tr.materials[i].shader = temloadfindShader;
                                        if (!shd.shader.isSupported)
                                        {
                                            Helper.LogError("set  shader is not supper:" + temfindShader.name);
                                        }
                                    }

                                }
                            }
                        }
                    }
                    // Unload(false) frees the bundle but keeps the objects already loaded from it,
                    // so the cached main asset stays usable. Both branches release the bundle.
                    assetBundle.Unload(false) ;
                    yield break ;
                }
                else {
                    assetBundle.Unload(false) ;
                    yield break ;
                }
            }
            else
            {
                // Reached when the bundle file did not exist, or its create request gave no
                // bundle. The holder is cleared to null.
                Helper.LogError("load fialed " + bundlePath);
                holder.obj = null ;
            }
        }

        //Clear the cached assetbundle and resources
    
        public static void ClearCachedResource()
        {
            // The cache is emptied first. Dependency bundles are then unloaded with their loaded
            // objects kept. UnloadUnusedAssets finally frees assets that nothing references
            // anymore.
            mCachedResource.Clear() ;
            foreach (AssetBundle b in m_dependBundle) {
                b.Unload(false) ;
            }
            m_dependBundle.Clear() ;
            Resources.UnloadUnusedAssets() ;
        }

        /// <summary>
        /// 提供对应资源，异步加载。
        /// </summary>
        /// <param name='holder'>
        /// 必需让对应MonoBehaviour调用StartCoroutine，否则无法完成加载。
        /// </param>
        /// <param name='assetBundleName'>
        /// 可以是一个相对路径，相对于SAVE_ROOT_FOLDER，比如"avatar/guodagang"，注意不要加后缀。
        /// </param>
        /// <param name='cacheResource'>
        /// If set to <c>true</c> cache resource.
        /// </param>
        public static System.Collections.IEnumerator CreateGameObjectAsync(GTResourceManager.GameObjectHolder holder, string assetBundleName, bool cacheResource)
        {
            return CreateGameObjectAsync(holder, assetBundleName, cacheResource, null);
        }

        public static System.Collections.IEnumerator CreateUIGameObjectAsync(GTResourceManager.GameObjectHolder holder, string assetBundleName, bool cacheResource)
        {
            GTResourceManager.ObjectHolder objHolder = new GTResourceManager.ObjectHolder();
            // UI objects come from Resources only, without the task queue or bundles. On failure,
            // holder.obj is left unchanged instead of being set to null.
            yield return FTSceneManager.GetManager().StartCoroutine(ResourcesLoadAsyncResources(objHolder, assetBundleName, typeof(GameObject), null));
            if (objHolder.obj != null)
            {
                holder.obj = (GameObject.Instantiate(objHolder.obj)) as GameObject;
            }
        }
        public static System.Collections.IEnumerator CreateGameObjectAsync(GTResourceManager.GameObjectHolder holder, string assetBundleName, bool cacheResource, string[] dependencies)
        {
            GTResourceManager.ObjectHolder objHolder = new GTResourceManager.ObjectHolder();
            // The load goes through the task queue. The caller receives a new instance, never the
            // cached asset itself.
            yield return FTSceneManager.GetManager().StartCoroutine(ResourcesLoadAsync(objHolder, assetBundleName, typeof(GameObject), cacheResource, dependencies));
            if (objHolder.obj != null)
            {
                holder.obj = (GameObject.Instantiate(objHolder.obj)) as GameObject;
            }
            else {
                // Cleared explicitly, so a reused holder never keeps an object from an earlier
                // call.
                holder.obj = null;
            }
            if (holder.obj != null)
            {
                // Covers every Animation, including ones on inactive children. At a speed of 1.25,
                // a 2-second clip plays in 1.6 seconds.
                foreach (Animation anim in holder.obj.GetComponentsInChildren<Animation>(true))
                {
                    foreach (AnimationState state in anim)
                    {
                        state.speed = p_AnimSpeedUp;
                    }
                }
            }
        }
    }
}
