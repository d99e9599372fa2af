/*
 * A lazily created singleton that maps a scene name to a base path read from an XML text asset. On
 * its first call, GetSceneBase runs LoadXML, which loads the "text/scene build.xml" resource as a
 * TextAsset and parses it with LoadFromXml into a three-level tree. The root carries basePath and
 * scenePath, its children are named scene bases, and their children are named scenes. GetSceneBase
 * then searches every base for a scene with the requested name and writes basePath plus "/" plus
 * that base's name into outData.str. The coroutines run on FTSceneManager.
 */
using System.Collections.Generic;
using System.Collections;
using System.Xml;


namespace FallenTitan
{
    public class FTSceneBuild
    {
        static FTSceneBuild m_Instance = null;
        public static FTSceneBuild getInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = new FTSceneBuild();
            }
            return m_Instance;
        }
        IEnumerator LoadXML()
        {
            ZalveFen.GTResourceManager.ObjectHolder holder = new ZalveFen.GTResourceManager.ObjectHolder();
            // The load is awaited as a coroutine on the scene manager, and the holder receives the
            // loaded object.
            yield return FTSceneManager.GetManager().StartCoroutine(ZalveFen.GTResourceManager.ResourcesLoadAsync(holder, "text/scene build.xml", typeof(UnityEngine.TextAsset)));

            if (holder.obj == null)
            {
                Helper.LogError("load scenebuild.xml filed........");
                yield break;
            }

            UnityEngine.TextAsset scenebuildAsset = holder.obj as UnityEngine.TextAsset;
            if (scenebuildAsset == null)
            {
                Helper.LogError("loas scenebuild.xml  convert to textAsset Failed");
                yield break;
            }
            // On either failure above m_Build stays null, and GetSceneBase then ends without
            // writing a result.
            m_Build = FTSceneBuild.LoadFromXml(scenebuildAsset.text);
        }
        SceneBuild m_Build;
        bool m_Loaded = false;

        #region data struct
        public class SceneBuild
        {
            public string basePath;
            public string scenePath;
            public List<SceneBase> sceneBase;
        }
        public class SceneBase
        {
            public string name;
            public List<Scene> scene;
        }
        public class Scene
        {
            public string name;
        }
        #endregion
        public static SceneBuild LoadFromXml(string xmlText)
        {

            XmlDocument doc = new XmlDocument();
            // With a null resolver, external resources such as DTDs are not fetched while parsing.
            doc.XmlResolver = null;
            Helper.Log("begin  pase scenebuild.xml");
            doc.LoadXml(xmlText);

            SceneBuild scenebuild = new SceneBuild();

            // XmlElement.GetAttribute returns an empty string for a missing attribute, so absent
            // paths become "".
            scenebuild.basePath = doc.DocumentElement.GetAttribute("basePath");
            scenebuild.scenePath = doc.DocumentElement.GetAttribute("scenePath");
            scenebuild.sceneBase = new List<SceneBase>();
            // Every child of the root, and every child of each base, is expected to be an element,
            // since each is cast to XmlElement and read directly.
            foreach (XmlNode node_base in doc.DocumentElement.ChildNodes)
            {
                XmlElement base_element = node_base as XmlElement;
                SceneBase sceneBase = new SceneBase();
                sceneBase.name = base_element.GetAttribute("name");
                sceneBase.scene = new List<Scene>();
                foreach (XmlNode node_scene in base_element.ChildNodes)
                {
                    XmlElement scene_element = node_scene as XmlElement;
                    Scene scene = new Scene();
                    scene.name = scene_element.GetAttribute("name");
                    sceneBase.scene.Add(scene);
                }
                scenebuild.sceneBase.Add(sceneBase);
            }
            Helper.Log("end pase scenebuild.xml");
            return scenebuild;
        }
        public IEnumerator GetSceneBase(string scene, StringHolder outData)
        {
            if (!m_Loaded)
            {
                yield return FTSceneManager.GetManager().StartCoroutine(LoadXML());
                // The flag is set even when loading failed, so the XML is not loaded again, and
                // later calls stop at the null check below.
                m_Loaded = true;
            }
            if (m_Build == null)
            {
                yield break;
            }
            foreach (SceneBase tObj in m_Build.sceneBase)
            {
                // The match is an exact, case-sensitive string comparison against each scene's
                // name.
                Scene exist = tObj.scene.Find(delegate(Scene obj)
                {
                    return obj.name == scene;
                });

                // The loop does not break, so if several bases list the scene, the last one wins.
                // With no match, outData.str is left as it was. For example, basePath "scenes" and
                // base "forest" give "scenes/forest".
                if (exist != null)
                {
                    outData.str = m_Build.basePath + "/" + tObj.name;
                }
            }
        }
    }

}
