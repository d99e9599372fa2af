using System;
using System.Collections;
using UnityEngine;

namespace ZalveFen
{
    /// <summary>
    /// 场景管理: keeps the GTScene that is running and swaps it for the next one. A scene is a
    /// GameObject named after its class and holding that class; the listener that GTListenerFactory
    /// makes for it runs the loading (GTScene.Start calls StartLoadScene, IsLoaded calls
    /// LoadSceneEnd) and calls GotoScene, which destroys the scene before it.
    /// </summary>
    public class GTSceneManager
    {
        /// <summary>
        /// Unity layer numbers of the game. Mine is 26 because Mine.cs sets that literal; 9 and 10
        /// stay free for LayerType (LT_LandScapeCollider, LT_FlyerTrigger), 13 for the wave boxes
        /// and 16 for the UI effect cameras (Utility.SetLayer).
        /// </summary>
        public enum LAYER
        {
            UI = 8,
            GROUND = 11,
            NPC = 12,
            MONSTER = 14,
            PLAYER = 15,
            LOCAL_PLAYER = 17,
            DROP_ITEM = 18,
            Machine = 19,
            OBSTACLES = 20,
            PET = 21,
            SUMMONING = 22,
            SCENE_EFF = 23,
            VISIBLE_TRIGGER = 24,
            WALL = 25,
            Mine = 26,
            ROLE_COLLIDER = 27,
        }

        /// <summary>
        /// How long loadMoment stays true after a scene has finished loading, so that a trigger the
        /// player spawns inside does not fire at once.
        /// </summary>
        private static readonly float LOAD_MOMENT_SECONDS = 1.0f;

        private static GTSceneManager m_manager = null;

        private GTScene m_current_scene = null;

        private bool m_load_moment = false;
        private float m_load_moment_time = 0f;

        public static GTSceneManager GetManager()
        {
            if (m_manager == null)
            {
                m_manager = new GTSceneManager();
            }
            return m_manager;
        }

        /// <summary>
        /// False while a scene loads; set true when it has finished (GTListenAbstract.OnFinished)
        /// and reads false again LOAD_MOMENT_SECONDS later.
        /// </summary>
        public bool loadMoment
        {
            get
            {
                if (m_load_moment && Time.realtimeSinceStartup - m_load_moment_time >= LOAD_MOMENT_SECONDS)
                {
                    m_load_moment = false;
                }
                return m_load_moment;
            }
            set
            {
                m_load_moment = value;
                m_load_moment_time = Time.realtimeSinceStartup;
            }
        }

        /// <summary>
        /// 当前正在运行的场景
        /// </summary>
        public GTScene GetCurrentScene()
        {
            return m_current_scene;
        }

        /// <summary>
        /// Makes scene the current one; the scene before it is told and destroyed, and the public
        /// UI assets of the old scene are released.
        /// </summary>
        public void GotoScene(GTScene scene)
        {
            if (scene == m_current_scene)
            {
                return;
            }

            GTScene old_scene = m_current_scene;
            m_current_scene = scene;

            if (old_scene != null)
            {
                old_scene.OnWillGotoOtherScene();
                UnityEngine.Object.Destroy(old_scene.gameObject);
                GTWindowManager.UnloadAllUIDependAssets();
            }
        }

        /// <summary>
        /// 直接进入场景: the new scene loads beside the current one, which stays until the new one
        /// is loaded.
        /// </summary>
        public void LoadAndGotoScene(Type type, GTScene current, object intent)
        {
            CreateScene(type, intent, GTListenAbstract.ListenerType.Type_Normal, GTListenAbstract.SceneType.Type_City);
        }

        /// <summary>
        /// 带加载界面进入场景: the loading screen comes from the intent (none gives the start splash).
        /// </summary>
        public IEnumerator LoadAndGoSceneWithLoading(Type type, GTScene current, object intent = null)
        {
            CreateScene(type, intent, GTListenAbstract.ListenerType.Type_WithLoading, GTListenAbstract.SceneType.Type_City);
            yield break;
        }

        public IEnumerator LoadAndGotoSceneWithLoading(Type type, GTScene current, object intent)
        {
            CreateScene(type, intent, GTListenAbstract.ListenerType.Type_WithLoading, GTListenAbstract.SceneType.Type_City);
            yield break;
        }

        /// <summary>
        /// 带加载界面进入副本
        /// </summary>
        public IEnumerator LoadAndGoDungeonWithLoading(Type type, GTScene current, object intent)
        {
            CreateScene(type, intent, GTListenAbstract.ListenerType.Type_WithLoading, GTListenAbstract.SceneType.Type_Dungen);
            yield break;
        }

        /// <summary>
        /// The scene's object is made from its class, under the game's root FTSceneManager (where
        /// ClickOtherRole and FTJumpPoint look it up); its listener is made before its Start runs.
        /// </summary>
        private GTScene CreateScene(Type type, object intent, GTListenAbstract.ListenerType listener_type, GTListenAbstract.SceneType scene_type)
        {
            GameObject obj = new GameObject(type.Name);
            obj.transform.parent = FallenTitan.FTSceneManager.GetManager().transform;
            GTScene scene = obj.AddComponent(type) as GTScene;
            if (scene == null)
            {
                Helper.LogError("not a scene type: " + type.Name);
                UnityEngine.Object.Destroy(obj);
                return null;
            }
            scene.SetIntent(intent);

            GTListenAbstract listener = GTListenerFactory.GetInstance().CreateListenerByType(listener_type, scene);
            listener.m_scene_type = scene_type;
            return scene;
        }

        public static int GetLayer(LAYER layer)
        {
            return (int)layer;
        }

        public static int GetLayerMask(LAYER layer)
        {
            return 1 << (int)layer;
        }

        public static void SetLayerRecursively(GameObject obj, int layer)
        {
            if (obj == null)
            {
                return;
            }
            obj.layer = layer;
            foreach (Transform child in obj.transform)
            {
                SetLayerRecursively(child.gameObject, layer);
            }
        }
    }

    /// <summary>
    /// obj.SetLayerRecursively(layer), as FightSceneUI and MonsterArrowUI call it.
    /// </summary>
    public static class GTSceneManagerExtension
    {
        public static void SetLayerRecursively(this GameObject obj, int layer)
        {
            GTSceneManager.SetLayerRecursively(obj, layer);
        }

        // tran.ChangeLabeText(path, txt), as UI_event_pet calls it.
        public static UILabel ChangeLabeText(this Transform root, string path, string txt)
        {
            return FTFunctionClass.ChangeLabeText(root, path, txt);
        }
    }
}
