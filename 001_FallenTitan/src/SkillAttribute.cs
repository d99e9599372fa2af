/*
 * Looks up skill damage attributes by skill id, skill level and body part. One overload reads
 * in-memory XML held per skill in AttriData. The other queries the local type_skill_attribute
 * table and hands back the row iterator. The lazily created singleton starts its readXml coroutine
 * on the scene manager when it is constructed.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
using System.Collections.Generic;
using ZalveFen;
//skill attribute xml data manager
class SkillAttribute
{
    private Dictionary<int, AttriData> m_Data;
    private SkillAttribute()
    {
        m_Data = new Dictionary<int, AttriData>();
        FTSceneManager.GetManager().StartCoroutine(readXml());
    }
    static SkillAttribute m_Singleton = null;
    public static SkillAttribute singleton()
    {
        if (m_Singleton == null)
        {
            m_Singleton = new SkillAttribute();
        }
        return m_Singleton;
    }
    private class AttriData
    {
        int skillId;
        Dictionary<int, XmlElement>	m_Damages;
        public AttriData(XmlElement data)
        {
            m_Damages = new Dictionary<int, XmlElement>();
            skillId = System.Convert.ToInt32(data.GetAttribute("skillId"));
            foreach (XmlNode it in data)
            {
                XmlElement atElement = it as XmlElement;
                string name = atElement.Name;
                // The level is the element name with its first five characters removed, so a name
                // whose remaining text is 3 gives level 3. A repeated level is logged and the
                // first element is kept.
                int lv = System.Convert.ToInt32(name.Substring(5));
                if (m_Damages.ContainsKey(lv))
                {
                    Helper.LogError("SkillAttribute::AttriData,load skill damage lv has load,skillId=" + skillId);
                    continue;
                }
                m_Damages.Add(lv, atElement);
            }
        }
        /// <summary>
        /// Children without partId count as part 0. Returns true whenever the level exists, even if
        /// no child matches the part, so callers should also check the list.
        /// </summary>
        public bool getDamageData(int lv, int partId, out List<XmlElement> data)
        {
            data = new List<XmlElement>();
            XmlElement xmlData = null;
            if (!m_Damages.TryGetValue(lv, out xmlData))
            {
                return false;
            }
            foreach (XmlNode it in xmlData)
            {
                XmlElement child = it as XmlElement;
                int bodyId = 0;
                if (child.HasAttribute("partId"))
                {
                    bodyId = System.Convert.ToInt32(child.GetAttribute("partId"));
                }
                if (bodyId == partId)
                {
                    data.Add(child);
                }
            }
            return true;
        }
    }
    private IEnumerator readXml()
    {
        yield break;
    }
    public bool getSkillAttribute(int skillId, int lv, int partId, out List<XmlElement> data)
    {
        AttriData attriData = null;
        if (!m_Data.TryGetValue(skillId, out attriData))
        {
            data = new List<XmlElement>();
            return false;
        }
        return attriData.getDamageData(lv, partId, out data);
    }

    /// <summary>
    /// Matches rows at the given level for the given part as well as rows with part_id 0. Returns
    /// true only when the iterator has at least one row.
    /// </summary>
    public bool getSkillAttribute(int skillId, int lv, int partId, out localItem data)
    {
        data = null;
        string sql = "select * from type_skill_attribute where skill_id=" + skillId
            + " and (part_id=" + partId + " or part_id=0)";
        sql += " and skill_lv=" + lv;
        LocalConifg.getInstance().getLocalItem(sql, out data);
        if(data != null && data.hasRows())
        {
            return true;
        }
        return false;
    }
}
