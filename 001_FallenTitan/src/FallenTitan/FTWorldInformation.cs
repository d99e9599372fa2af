/*
 * Loads two XML tables into memory and answers id lookups from them. The LoadXml coroutine first
 * reads world.txt into a city → chapter → dungeon tree in citys, then reads otherScene.xml into a
 * flat id → scene map. Each lookup scans these structures in order; scene ids and scene types fall
 * back to the flat map when an id is not in the tree. Both loads must finish before any lookup,
 * because citys and m_OtherSceneData are only created during loading.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using ZalveFen;

namespace FallenTitan
{
    public class FTWorldInformation
    {
        public class City
        {
            public string name;
            public short levelMin;
            public short levelMax;
            public int id;
            public string sceneId;
            public string description;
            /// <summary>
            /// Keyed by chapter id. Parse fills this with Dictionary.Add, so a repeated chapter id
            /// within a city throws.
            /// </summary>
            public Dictionary<int, Chapter> chapters;
        }

        public class Chapter
        {
            public string name;
            public int id;
            public Dictionary<int, Dungeon> dungeons;
        }
        
        public class Dungeon
        {
            public string name;
            public int id;
            public string sceneId;
            public string type;
            public string description;
            /// <summary>
            /// Map position taken from the "pos" attribute after the offset applied in Parse. It
            /// stays zero when that attribute does not split into two parts.
            /// </summary>
            public Vector2 pos;
            public int copy_type;
            public int copy_group;
            public int copy_rank;
        }

		public class SceneInfo
		{
			public string name;
			public int id;
			public string sceneId;
			public BATTLETYPE type;
		}

        /// <summary>
        /// Keyed by city id and created by Parse. It is null until LoadXml has run that far.
        /// </summary>
        public Dictionary<int, City> citys;
        private static FTWorldInformation mFTWorldInformation = new FTWorldInformation();
        Dictionary<int, SceneInfo> m_OtherSceneData;
        public static FTWorldInformation Instance()
        {
            return mFTWorldInformation;
        }

        // 加载
        public IEnumerator LoadXml()
        {
            GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
            yield return FTSceneManager.GetManager().StartCoroutine(
                 GTResourceManager.ResourcesLoadAsync(holder, "text/scene xml/world.txt", typeof(TextAsset)));
            TextAsset asset = holder.obj as TextAsset;
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(asset.text);
            Parse(xml);

			//*************************构建其余的场景信息******************
			GTResourceManager.ObjectHolder otherSceneHolder = new GTResourceManager.ObjectHolder();
			yield return FTSceneManager.GetManager().StartCoroutine(
			 	GTResourceManager.ResourcesLoadAsync(otherSceneHolder, "text/scene xml/otherScene.xml", typeof(TextAsset)));
			TextAsset otherSceneAsset = otherSceneHolder.obj as TextAsset;
			XmlDocument otherSceneXml = new XmlDocument();
			otherSceneXml.LoadXml(otherSceneAsset.text);
			parseOtherScene (otherSceneXml);
        }

        //end加载

        // == 解析
        private void Parse(XmlDocument xml)
        {
            citys = new Dictionary<int, City>();

            foreach (XmlNode cityNode in xml.DocumentElement.ChildNodes)
            {
                XmlElement city = cityNode as XmlElement;
                if (city.Name != "city")
                {
                    continue;
                }
                City c = new City();
                c.name = city.GetAttribute("name");

                // "level" must be "min,max". Any other number of parts leaves both levels at 0,
                // and non-numeric parts throw in ToInt16.
                string[] split = city.GetAttribute("level").Split(new char[] { ',' });
                if (split.Length == 2)
                {
                    c.levelMin = System.Convert.ToInt16(split[0]);
                    c.levelMax = System.Convert.ToInt16(split[1]);
                }

                // GetAttribute gives an empty string for a missing attribute, and Convert.ToInt32
                // throws on an empty string. So id, copytype, copygroup and copyrank are required
                // on their elements.
                c.id = System.Convert.ToInt32(city.GetAttribute("id"));
                c.sceneId = city.GetAttribute("sceneId");
                c.description = city.GetAttribute("description");

                Dictionary<int, Chapter> chapters = new Dictionary<int, Chapter>();
                foreach (XmlNode chapterNode in city.ChildNodes)
                {
                    XmlElement chapter = chapterNode as XmlElement;
                    Chapter cp = new Chapter();
                    cp.name = chapter.GetAttribute("name");
                    cp.id = System.Convert.ToInt32(chapter.GetAttribute("id"));
                    Dictionary<int, Dungeon> dungeons = new Dictionary<int, Dungeon>();
                    foreach (XmlNode dungeonNode in chapter.ChildNodes)
                    {
                        XmlElement dungeon = dungeonNode as XmlElement;
                        Dungeon dg = new Dungeon();
                        dg.name = dungeon.GetAttribute("name");
                        dg.id = System.Convert.ToInt32(dungeon.GetAttribute("id"));
                        dg.copy_type = System.Convert.ToInt32(dungeon.GetAttribute("copytype"));
                        dg.copy_group = System.Convert.ToInt32(dungeon.GetAttribute("copygroup"));
                        dg.copy_rank = System.Convert.ToInt32(dungeon.GetAttribute("copyrank"));
                        dg.sceneId = dungeon.GetAttribute("sceneId");
                        dg.type = dungeon.GetAttribute("type");
                        dg.description = dungeon.GetAttribute("description");

                        string[] posParts = dungeon.GetAttribute("pos").Split(new char[] { ',' });
                        if (posParts.Length == 2)
                        {
                            // Shifts the x value by -1024 and flips and shifts the y value by
                            // +495. Example: "1124,395" becomes (100, 100).
                            dg.pos = new Vector2(System.Convert.ToSingle(posParts[0]) - 1024, -System.Convert.ToSingle(posParts[1]) + 495);
                        }
                        dungeons.Add(dg.id, dg);
                    }
                    cp.dungeons = dungeons;
                    chapters.Add(cp.id, cp);
                }
                c.chapters = chapters;
                // Add throws on a duplicate city id, which stops the whole parse.
                citys.Add(c.id, c);
            }
        }

		/// <summary>
		/// Unlike Parse, a repeated id here keeps the first entry and silently skips the later
		/// ones.
		/// </summary>
		private void parseOtherScene(XmlDocument xml)
		{
			m_OtherSceneData = new Dictionary<int, SceneInfo>();

			foreach (XmlNode node in xml.DocumentElement.ChildNodes)
			{
				XmlElement sceneNode = node as XmlElement;
				SceneInfo sceneinfo = new SceneInfo();
				sceneinfo.name = sceneNode.GetAttribute("name");
				sceneinfo.id = System.Convert.ToInt32(sceneNode.GetAttribute("id"));
				sceneinfo.sceneId = sceneNode.GetAttribute("sceneId");
				sceneinfo.type = (BATTLETYPE)System.Convert.ToInt32(sceneNode.GetAttribute("sceneType"));

				if(!m_OtherSceneData.ContainsKey(sceneinfo.id))
					m_OtherSceneData.Add(sceneinfo.id,sceneinfo);
			}
		}
        /// <summary>
        /// Returns the id of the first chapter with this exact name, checking cities in dictionary
        /// order, or -1 if none matches.
        /// </summary>
        public int GetChapterId(string name)
        {
            foreach (KeyValuePair<int, City> kvp in citys)
            {
                foreach (KeyValuePair<int, Chapter> kvp2 in kvp.Value.chapters)
                {
                    if (kvp2.Value.name == name)
                    {
                        return kvp2.Value.id;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// 通过给予的id来判断出相应的场景id
        /// </summary>
        /// <returns>The scene identifier by identifier.</returns>
        /// <param name="id">Identifier.</param>
        public string getSceneIdById(int id)
        {
            foreach (var currentScene in citys.Values)
            {
                if (currentScene.id == id)
                {
                    return currentScene.sceneId;
                }
                foreach (var chapter in currentScene.chapters.Values)
                {
                    foreach (var dungeon in chapter.dungeons.Values)
                    {
                        if (dungeon.id == id)
                        {
                            return dungeon.sceneId;
                        }
                    }
                }
            }
			//当xml表（world.txt）中找不到是，就去XML文件（otherScene.xml）中找
			foreach(var currentOtherScene in m_OtherSceneData.Values)
			{
				if(currentOtherScene.id == id)
					return currentOtherScene.sceneId;
			}
            return null;
        }

        /// <summary>
        /// Searches only the world.txt dungeons, not cities or other scenes, and returns null when
        /// nothing matches.
        /// </summary>
        public Dungeon getDungeonInfo(int id)
        {
            foreach (var currentScene in citys.Values)
            {
                foreach (var chapter in currentScene.chapters.Values)
                {
                    foreach (var dungeon in chapter.dungeons.Values)
                    {
                        if (dungeon.id == id)
                        {
                            return dungeon;
                        }
                    }
                }
            }
            return null;
        }
        /// <returns>The city scene identifier.</returns>
        /// <param name="id">City ID.</param>
        public string GetCitySceneId(int id)
        {
            foreach (KeyValuePair<int, City> kvp in citys)
            {
                if (kvp.Value.id == id)
                {
                    return kvp.Value.sceneId;
                }
            }
            return null;
        }

        public int GetCityId(string sceneId)
        {
            foreach (KeyValuePair<int, City> kvp in citys)
            {
                if (kvp.Value.sceneId == sceneId)
                {
                    return kvp.Value.id;
                }
            }
            return -1;//没有找到这个场景属于哪个城市
        }

        /// <summary>
        /// Returns the first matching chapter's dungeons in dictionary enumeration order. Returns
        /// null, not an empty array, when the chapter id is not found.
        /// </summary>
        public Dungeon[] GetDungeons(int chapterId)
        {
            foreach (KeyValuePair<int, City> kvp in citys)
            {
                foreach (KeyValuePair<int, Chapter> kvp2 in kvp.Value.chapters)
                {
                    if (kvp2.Value.id == chapterId)
                    {
                        List<Dungeon> dungeons = new List<Dungeon>();
                        foreach (KeyValuePair<int, Dungeon> kvp3 in kvp2.Value.dungeons)
                        {
                            dungeons.Add(kvp3.Value);
                        }
                        return dungeons.ToArray();
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// 通过id获得场景类型
        /// </summary>
        /// <returns>场景类型</returns>
        public SceneType getSceneTypeById(int id)
        {
            foreach (var currentScene in citys.Values)
            {
                if (currentScene.id == id)
                {
                    return SceneType.ST_City;
                }
                foreach (var chapter in currentScene.chapters.Values)
                {
                    foreach (var dungeon in chapter.dungeons.Values)
                    {
                        if (dungeon.id == id)
                        {
                            return SceneType.ST_PveDungeon;
                        }
                    }
                }
            }
			//当xml表（world.txt）中没有找到，就去XML文件（otherScene.xml）中寻找
			foreach(var currentOtherScene in m_OtherSceneData.Values)
			{
				if(currentOtherScene.id == id)
				{
					if((int)currentOtherScene.type>0 && (int)currentOtherScene.type<13)
						return SceneType.ST_PveDungeon;
					else if((int)currentOtherScene.type>100 && (int)currentOtherScene.type<107)
						return SceneType.ST_PvpDungeon;
				}
			}
            return SceneType.ST_None;
        }
    }
}
