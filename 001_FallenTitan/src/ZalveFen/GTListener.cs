/*
 * Scene-transition listeners. GTListenerFactory builds one per transition, which then gets
 * StartLoadScene, UpdateScene each frame and LoadSceneEnd. OnFinished ends every path: it enters
 * the scene, closes the factory's current loading window, sets loadMoment back to true and
 * broadcasts EnterSceneFinished. With a loading screen, OnFinished is wired as the screen's
 * m_finished and runs once the bar completes; for non-City scenes, that waits on the server's
 * all-ready reply.
 */
using FallenTitan;
using UnityEngine;

namespace ZalveFen
{
    /// <summary>
    /// 场景转换 的抽象类
    /// </summary>
    public class GTListenAbstract
    {
        public enum ListenerType
        {
            Type_Normal = 0, // 直接进入该场景
            Type_WithLoading, // 需要loading读取的场景
            Type_DownLoadLoading, // 下载中的loading
            Type_None,
        }

        public enum SceneType
        {
            Type_City = 0,
            Type_Dungen,
            Type_Count,
        }

        public delegate void ListenerEvent(GTScene view_obj);
        public ListenerEvent m_finished = null;
        public SceneType m_scene_type;
        public ListenerType m_listener_type;

        /// <summary>
        /// Set only by OnFinished.
        /// </summary>
        protected bool m_is_load_end = false;
        public bool Is_Load_End
        {
            get { return m_is_load_end;}
        }
        protected GTScene m_scene;

        /// <summary>
        /// 开始读取这个场景
        /// </summary>
        public virtual void StartLoadScene()
        {
            // Paired with OnFinished, which sets loadMoment back to true.
            GTSceneManager.GetManager().loadMoment = false;
        }
        public virtual void UpdateScene(float factor)
        { }
        /// <summary>
        /// 完成读取这个场景
        /// </summary>
        public virtual void LoadSceneEnd()
        {}

        /// <summary>
        /// 读取完成以后的事件
        /// </summary>
        public void OnFinished()
        {
            GTSceneManager.GetManager().GotoScene(m_scene);
            // Reads LoadingFactory's current LoadingBase directly, so one must have been created
            // before this runs.
            if (LoadingFactory.GetInstance().LoadingBase.m_win != null)
            {
                GTWindowManager.CloseWindow(ref LoadingFactory.GetInstance().LoadingBase.m_win);
            }
            GTSceneManager.GetManager().loadMoment = true;
            m_is_load_end = true;
			ClientEvent.singleton().sendEvent(EventId.EnterSceneFinished, new EventBase(null));
        }
    }

    /// <summary>
    /// 需要加载界面的
    /// </summary>
    public class GTListenerWithLoading : GTListenAbstract
    {
        public GTListenerWithLoading(GTScene scene)
        {
            m_listener_type = ListenerType.Type_WithLoading;
            m_scene = scene;
        }

        public override void StartLoadScene()
        {
            // The intent picks the screen type; a null intent gives the start splash, whose
            // OpenWindow returns null.
            LoadingFactory.GetInstance().CreateLoadingByIntent(m_scene.getIntent());
            LoadingFactory.GetInstance().LoadingBase.OpenWindow(m_scene);
            GTSceneManager.GetManager().GotoScene(m_scene);
            LoadingFactory.GetInstance().LoadingBase.StartLoading();
            // Runs through StopLoading once GoNextStep has been called and the bar reaches 1.
            LoadingFactory.GetInstance().LoadingBase.m_finished = OnFinished;
   
            base.StartLoadScene();
        }

        public override void UpdateScene(float factor)
        {
            base.UpdateScene(factor);
            // factor is not used; the bar advances on its own timing.
            LoadingFactory.GetInstance().LoadingBase.UpdateStep();
        }

        public override void LoadSceneEnd()
        {
            base.LoadSceneEnd();
            bool is_city;

            // is_city is true only for a non-empty scene name without City. In that case the
            // server gets the ready message, and GoNextStep waits for the GM_ALLPLAYER_READY reply
            // handled by getDungeonReadyReturn. Local battles and City scenes move on at once.
            if(BattleBase.singleton() != null && BattleBase.singleton().isLocalBattle())
            {
                is_city = false;
            }
            else
            {
                is_city = LoadingFactory.GetInstance() != null
                && LoadingFactory.GetInstance().LoadingBase != null
                && !string.IsNullOrEmpty(LoadingFactory.GetInstance().LoadingBase.m_scene_name)
                && !LoadingFactory.GetInstance().LoadingBase.m_scene_name.Contains("City");
            }

            if (is_city)
            {
                // 发送消息 告诉服务器场景已经加载完成
                GTListenerFactory.GetInstance().SendSceneRead();
            }
            else
            {
                LoadingFactory.GetInstance().LoadingBase.GoNextStep();
            }
        }
    }

    /// <summary>
    /// 直接进入
    /// </summary>
    public class GTListenerNormal : GTListenAbstract
    {
        public GTListenerNormal(GTScene scene)
        {
            m_listener_type = ListenerType.Type_Normal;
            m_scene = scene;
        }

        public override void StartLoadScene()
        {
            base.StartLoadScene();
        }

        public override void UpdateScene(float factor)
        {
            base.UpdateScene(factor);
        }

        public override void LoadSceneEnd()
        {
            base.LoadSceneEnd();
            OnFinished();
        }
    }

    /// <summary>
    /// 下载读取资源 的 loading
    /// </summary>
    public class GTListenerDownload : GTListenAbstract
    {
        private LoadingBase m_loading_base = null;

        public GTListenerDownload(GTScene scene)
        {
            m_listener_type = ListenerType.Type_DownLoadLoading;
            m_scene = scene;
        }

        public override void StartLoadScene()
        {
            // This also becomes LoadingFactory's current screen, so OnFinished closes this window.
            m_loading_base = LoadingFactory.GetInstance().CreateLoadingByType(LoadingFactory.LoadingType.DownloadType);
            if (m_loading_base != null)
            {
                m_loading_base.OpenWindow(m_scene);
            }
            base.StartLoadScene();
        }

        public override void UpdateScene(float factor)
        {
            base.UpdateScene(factor);
            if (m_loading_base != null)
            {
                // Download progress arrives as factor. UpdateStep(float) writes it to the bar and
                // ends the load on any value outside [0, 1).
                m_loading_base.UpdateStep(factor);
            }
        }

        public override void LoadSceneEnd()
        {
            base.LoadSceneEnd();
            OnFinished();
        }
    }

    public class GTListenerFactory
    {
        /// <summary>
        /// 单例的static对象
        /// </summary>
        private static GTListenerFactory m_instance = null;

        public GTListenAbstract m_current_listener = null;

        public GTListenerFactory() 
        {
            // Registered in the constructor, which GetInstance runs only once.
            MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_ALLPLAYER_READY, getDungeonReadyReturn);
        }

        /// <summary>
        /// single模式
        /// </summary>
        /// <returns>GTListenerFactory</returns>
        public static GTListenerFactory GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new GTListenerFactory();
            }

            return m_instance;
        }

        public GTListenAbstract CreateListenerByType(GTListenAbstract.ListenerType listener_type, GTScene scene)
        {
            // Type_DownLoadLoading has no case here, so it yields GTListenerNormal.
            switch (listener_type)
            {
                case GTListenAbstract.ListenerType.Type_WithLoading:
                    m_current_listener = new GTListenerWithLoading(scene);
                    break;

                case GTListenAbstract.ListenerType.Type_Normal:
                    m_current_listener = new GTListenerNormal(scene);
                    break;

                default:
                    m_current_listener = new GTListenerNormal(scene);
                    break;
            }

            return m_current_listener;
        }

        /// <summary>
        /// 场景读取完毕 告诉服务器
        /// </summary>
        public void SendSceneRead()
        {
            FTClientManager.GetManager().SendMessageEmpty(GameMessage.GM_SEND_READY);
        }
        
        public void getDungeonReadyReturn(FTGameClient client, GTNetPacket packet)
        {
			// The server reports that all players are ready: the bar is allowed to finish, and the
			// view component's completion flag is set if the window has that component.
			LoadingFactory.GetInstance().LoadingBase.GoNextStep();
			if (LoadingFactory.GetInstance().LoadingBase.m_win == null)
			{
				return;
			}
			Dungeon_Loading_ViewUpdate loading = LoadingFactory.GetInstance().LoadingBase.m_win.transform.GetComponent<Dungeon_Loading_ViewUpdate>();
			if (loading == null)
			{
				return;
			}
			loading.m_load_complete_flag = true;
        }
    } // end class
}
