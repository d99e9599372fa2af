using System.Collections.Generic;
using System.Xml;

namespace FallenTitan
{
    /// <summary>
    /// Reads "text/ui build.xml", the list of window prefabs and the asset bundles each one
    /// depends on. Windows nest (a sub-window under the window that opens it); a dependency marked
    /// public is shared by all windows and loaded once.
    /// <code>
    /// &lt;UIBuild&gt;
    ///   &lt;Prefab name="ui/scene_main/ui"&gt;
    ///     &lt;Depend name="ui/atlas/common" public="true"/&gt;
    ///     &lt;Prefab name="ui/scene_role_info/outfit_cloth_ui"&gt; ... &lt;/Prefab&gt;
    ///   &lt;/Prefab&gt;
    /// &lt;/UIBuild&gt;
    /// </code>
    /// </summary>
    public class FTUIBuild
    {
        public class Depend
        {
            public string name;
            public bool isPublic;
        }

        public class Prefab
        {
            public string name;
            public List<Depend> depends = new List<Depend>();
            public List<Prefab> children = new List<Prefab>();
            /// <summary>The prefab this one is nested in; set by BuildParentsDic.</summary>
            public Prefab parent;
        }

        public static List<Prefab> LoadFromXml(string xmlText)
        {
            List<Prefab> prefabs = new List<Prefab>();
            if (string.IsNullOrEmpty(xmlText))
            {
                return prefabs;
            }
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xmlText);
            ReadPrefabs(doc.DocumentElement, prefabs);
            return prefabs;
        }

        private static void ReadPrefabs(XmlElement parent, List<Prefab> into)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element == null || element.Name != "Prefab")
                {
                    continue;
                }
                Prefab prefab = new Prefab();
                prefab.name = element.GetAttribute("name");
                foreach (XmlNode child in element.ChildNodes)
                {
                    XmlElement depend = child as XmlElement;
                    if (depend != null && depend.Name == "Depend")
                    {
                        Depend d = new Depend();
                        d.name = depend.GetAttribute("name");
                        d.isPublic = depend.GetAttribute("public") == "true";
                        prefab.depends.Add(d);
                    }
                }
                ReadPrefabs(element, prefab.children);
                into.Add(prefab);
            }
        }

        /// <summary>
        /// Sets each prefab's parent and maps every prefab, nested ones included, by name.
        /// </summary>
        public static void BuildParentsDic(List<Prefab> prefabs, Dictionary<string, Prefab> dic, Prefab parent)
        {
            if (prefabs == null)
            {
                return;
            }
            foreach (Prefab prefab in prefabs)
            {
                prefab.parent = parent;
                dic[prefab.name] = prefab;
                BuildParentsDic(prefab.children, dic, prefab);
            }
        }

        /// <summary>
        /// Every public dependency in the tree, each once.
        /// </summary>
        public static string[] GetPublicAssets(List<Prefab> prefabs)
        {
            List<string> names = new List<string>();
            CollectPublic(prefabs, names);
            return names.ToArray();
        }

        private static void CollectPublic(List<Prefab> prefabs, List<string> names)
        {
            if (prefabs == null)
            {
                return;
            }
            foreach (Prefab prefab in prefabs)
            {
                foreach (Depend depend in prefab.depends)
                {
                    if (depend.isPublic && !names.Contains(depend.name))
                    {
                        names.Add(depend.name);
                    }
                }
                CollectPublic(prefab.children, names);
            }
        }
    }
}
