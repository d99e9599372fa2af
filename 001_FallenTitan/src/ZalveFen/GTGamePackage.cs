/*
 * Holds the update manifest in memory and converts it to and from XML. WriteXml builds one element
 * per part, writes resources through the shared WriteResource, and saves the result to
 * dir/GTGamePackage.xml. ReadXml parses bytes into a new object through ReadResource, ReadLong and
 * ReadBool. On reading, a missing or unparsable number becomes 0, a boolean false and a string
 * empty, so a partial file still gives an object. Both directions take the root name from the
 * class name, so they stay in agreement.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;

namespace ZalveFen
{
    /// <summary>
    /// 游戏分包信息: the update manifest. The update server sends it and GTUpdateManager keeps the
    /// last one it applied as GTGamePackage.xml in the save folder. One XML form is read and written:
    /// <code>
    /// &lt;GTGamePackage webRoot="http://host/root"&gt;
    ///   &lt;program version="0.6.0" channel="win32" platform="Win32" system="Win32" url="..." md5="..." size="0" downloaded="false"/&gt;
    ///   &lt;zip version="1" url="..." md5="..." size="0" forceUpdate="false" downloaded="false"/&gt;
    ///   &lt;assetbundles&gt;
    ///     &lt;resource version="1" url="..." md5="..." size="0" downloaded="false"/&gt;
    ///   &lt;/assetbundles&gt;
    /// &lt;/GTGamePackage&gt;
    /// </code>
    /// </summary>
    public class GTGamePackage
    {
        /// <summary>
        /// 安装包
        /// </summary>
        public class MainProgram
        {
            /// <summary>
            /// Inside MainProgram the name System means this enum. The field below uses it
            /// unqualified, and a framework type named there would need global::System.
            /// </summary>
            public enum System
            {
                Win32,
                Android,
                IOS,
            }

            public string version = string.Empty;
            public string channel = string.Empty;
            public string platform = string.Empty;
            /// <summary>
            /// Stays Win32 when ReadXml finds no system attribute or cannot parse it.
            /// </summary>
            public System system = System.Win32;
            public string url = string.Empty;
            public string md5 = string.Empty;
            public long size;
            public bool downloaded;
        }

        /// <summary>
        /// 资源文件 (an asset bundle, or the whole resource zip)
        /// </summary>
        public class Resource
        {
            public int version;
            public string url = string.Empty;
            public string md5 = string.Empty;
            public long size;
            public bool downloaded;
        }

        /// <summary>
        /// 资源压缩包: a newer zip replaces the unpacked resources only when forceUpdate is set.
        /// </summary>
        public class Zip : Resource
        {
            /// <summary>
            /// Written and read on its own, because WriteResource and ReadResource see only the
            /// Resource part of a Zip.
            /// </summary>
            public bool forceUpdate;
        }

        public string webRoot = string.Empty;
        public MainProgram program = new MainProgram();
        public Zip zip = new Zip();
        /// <summary>
        /// Written in list order and read back in document order, so the order survives a round
        /// trip.
        /// </summary>
        public List<Resource> assetbundles = new List<Resource>();

        /// <summary>
        /// Folder for downloads and the stored manifest.
        /// </summary>
        public static string getSDCardPath()
        {
            // persistentDataPath is Unity's per-application folder that is kept between runs.
            return Application.persistentDataPath;
        }

        public static string GetAppId()
        {
            GameApplicationInformation info = GameApplicationInformation.getInstance();
            // Returns an empty id when GameApplicationInformation has no instance.
            return info != null ? info.GetAppId() : string.Empty;
        }

        /// <summary>
        /// Writes the manifest to dir/GTGamePackage.xml.
        /// </summary>
        public void WriteXml(string dir)
        {
            XmlDocument doc = new XmlDocument();
            // ReadXml compares the root name with this same expression. Renaming the class would
            // therefore make manifests already stored unreadable.
            XmlElement root = doc.CreateElement(typeof(GTGamePackage).Name);
            // ?? writes an empty attribute for a null string, and ReadXml reads it back as an
            // empty string, not null.
            root.SetAttribute("webRoot", webRoot ?? string.Empty);
            doc.AppendChild(root);

            XmlElement node = doc.CreateElement("program");
            node.SetAttribute("version", program.version ?? string.Empty);
            node.SetAttribute("channel", program.channel ?? string.Empty);
            node.SetAttribute("platform", program.platform ?? string.Empty);
            node.SetAttribute("system", program.system.ToString());
            node.SetAttribute("url", program.url ?? string.Empty);
            node.SetAttribute("md5", program.md5 ?? string.Empty);
            node.SetAttribute("size", program.size.ToString());
            // bool.ToString writes "True" or "False", and bool.TryParse in ReadBool accepts either
            // case.
            node.SetAttribute("downloaded", program.downloaded.ToString());
            root.AppendChild(node);

            node = WriteResource(doc, "zip", zip);
            node.SetAttribute("forceUpdate", zip.forceUpdate.ToString());
            root.AppendChild(node);

            XmlElement list = doc.CreateElement("assetbundles");
            foreach (Resource res in assetbundles)
            {
                list.AppendChild(WriteResource(doc, "resource", res));
            }
            root.AppendChild(list);

            // Creates the folder if it is missing; Save then overwrites any manifest already
            // there.
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            doc.Save(dir + "/" + typeof(GTGamePackage).Name + ".xml");
        }

        private static XmlElement WriteResource(XmlDocument doc, string name, Resource res)
        {
            XmlElement node = doc.CreateElement(name);
            node.SetAttribute("version", res.version.ToString());
            node.SetAttribute("url", res.url ?? string.Empty);
            node.SetAttribute("md5", res.md5 ?? string.Empty);
            node.SetAttribute("size", res.size.ToString());
            node.SetAttribute("downloaded", res.downloaded.ToString());
            return node;
        }

        /// <summary>
        /// Reads a manifest; null when the data is not one.
        /// </summary>
        public static GTGamePackage ReadXml(byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                return null;
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                using (MemoryStream stream = new MemoryStream(data))
                {
                    doc.Load(stream);
                }
                XmlElement root = doc.DocumentElement;
                if (root == null || root.Name != typeof(GTGamePackage).Name)
                {
                    return null;
                }

                GTGamePackage game = new GTGamePackage();
                game.webRoot = root.GetAttribute("webRoot");

                // The indexer returns the first child element with that name and ignores any
                // others. A missing element leaves the object's initial values.
                XmlElement node = root["program"];
                if (node != null)
                {
                    game.program.version = node.GetAttribute("version");
                    game.program.channel = node.GetAttribute("channel");
                    game.program.platform = node.GetAttribute("platform");
                    MainProgram.System system;
                    // ignoreCase lets "android" match Android. Enum.TryParse also accepts numbers,
                    // so "1" gives Android and an undefined number is stored as it is.
                    if (Enum.TryParse(node.GetAttribute("system"), true, out system))
                    {
                        game.program.system = system;
                    }
                    game.program.url = node.GetAttribute("url");
                    game.program.md5 = node.GetAttribute("md5");
                    game.program.size = ReadLong(node, "size");
                    game.program.downloaded = ReadBool(node, "downloaded");
                }

                node = root["zip"];
                if (node != null)
                {
                    ReadResource(node, game.zip);
                    game.zip.forceUpdate = ReadBool(node, "forceUpdate");
                }

                node = root["assetbundles"];
                if (node != null)
                {
                    // ChildNodes also holds comments and text, hence the element and name checks;
                    // only resource elements become entries.
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        XmlElement element = child as XmlElement;
                        if (element != null && element.Name == "resource")
                        {
                            Resource res = new Resource();
                            ReadResource(element, res);
                            game.assetbundles.Add(res);
                        }
                    }
                }
                return game;
            }
            catch (Exception e)
            {
                // Malformed XML throws inside Load. It is logged here and returned as null, like
                // any other data that is not a manifest.
                Helper.LogError("read GTGamePackage xml failed: " + e.Message);
                return null;
            }
        }

        private static void ReadResource(XmlElement node, Resource res)
        {
            int version;
            // On failure TryParse sets version to 0, so a missing or non-numeric version reads as
            // 0.
            int.TryParse(node.GetAttribute("version"), out version);
            res.version = version;
            res.url = node.GetAttribute("url");
            res.md5 = node.GetAttribute("md5");
            res.size = ReadLong(node, "size");
            res.downloaded = ReadBool(node, "downloaded");
        }

        private static long ReadLong(XmlElement node, string name)
        {
            long value;
            long.TryParse(node.GetAttribute(name), out value);
            return value;
        }

        private static bool ReadBool(XmlElement node, string name)
        {
            bool value;
            bool.TryParse(node.GetAttribute(name), out value);
            return value;
        }
    }
}
