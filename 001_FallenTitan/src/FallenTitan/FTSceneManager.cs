using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;

namespace FallenTitan
{
    /// <summary>
    /// Root object of the game, inactive in the first scene until GTUpdateManager has finished the
    /// update check and activates it. It hosts the game's coroutines, parents scene-wide objects,
    /// and starts the login scene. The role-see fields let a tester enter a scene straight away with
    /// a given role (roleName set); in the normal game they stay empty.
    /// </summary>
    public class FTSceneManager : MonoBehaviour
    {
        private static FTSceneManager m_instance = null;

        /// <summary>
        /// UI scale of this screen against the 960x640..1280x800 design band.
        /// </summary>
        public static float screenScale = 1.0f;

        // 查看角色 (role see) settings
        public string roleName = string.Empty;
        public string sceneName = string.Empty;
        public Profession profession;
        public int seeRoleLv = 1;
        public int petId;
        public int weaponId;
        public int stengthLv;
        public int[] fashionInfo = new int[0];
        public List<int> skillData = new List<int>();
        public List<int> buffs = new List<int>();
        public bool unmatched = false;
        public bool hasAi = true;
        // 伤害设置
        public bool hitBlood = true;
        public bool damageLoadXml = false;

        public static FTSceneManager GetManager()
        {
            if (m_instance == null)
            {
                Object[] managers = Resources.FindObjectsOfTypeAll(typeof(FTSceneManager));
                if (managers != null && managers.Length > 0)
                {
                    m_instance = managers[0] as FTSceneManager;
                }
            }
            return m_instance;
        }

        void Awake()
        {
            m_instance = this;
            GameApplicationInformation info = GameApplicationInformation.getInstance();
            if (info != null && info.screenScale > 0)
            {
                screenScale = info.screenScale;
            }
        }

        /// <summary>
        /// Reads the world map and the skill table (FTWorldInformation and FTSkillConfig, which the
        /// scenes look up), then starts the login scene; a null intent gives the start splash (LoadingStart).
        /// </summary>
        IEnumerator Start()
        {
            yield return StartCoroutine(FTWorldInformation.Instance().LoadXml());
            yield return StartCoroutine(FTSkillConfig.Instance().LoadXml());
            StartCoroutine(GTSceneManager.GetManager().LoadAndGoSceneWithLoading(typeof(FTSceneNewLogin), null, null));
        }

        /// <summary>
        /// Applies the event registrations and unregistrations queued since the last frame (ClientEvent.update).
        /// </summary>
        void Update()
        {
            ClientEvent.singleton().update();
        }

        public bool isRoleSee()
        {
            return !string.IsNullOrEmpty(roleName);
        }

        public GTScene currentScene()
        {
            return GTSceneManager.GetManager().GetCurrentScene();
        }

        /// <summary>
        /// The main (city or dungeon) scene when that is the current scene, else null.
        /// </summary>
        public FTSceneMain getMainScene()
        {
            return currentScene() as FTSceneMain;
        }
    }
}
