/*
 * Owns a character's skill components, built from the children of an XML element under a child
 * GameObject named "Skills" that is attached to the character. Skills are built only once the main
 * scene reports loaded. The constructor builds them at once if the scene is loaded; otherwise it
 * caches the XML, and update builds them on the first call after loading. refreshData discards the
 * current skills and caches new data for update to rebuild, while destory tears everything down,
 * including the container. Skills are looked up by motion through getSkill and started by name
 * through beginSkill.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class SkillManager
{
    public SkillManager(Character character, XmlElement xmlData)
    {
        // The container has an identity local transform, so skill objects placed under it follow
        // the character.
        m_Object = new GameObject()
        {
            name = "Skills"
        };
        m_Owner = character;
        m_Object.transform.parent = character.obj.transform;
        m_Object.transform.localPosition = Vector3.zero;
        m_Object.transform.localRotation = Quaternion.identity;
        m_Object.transform.localScale = Vector3.one;
        m_Skills = new List<Skill>();
        // With no child nodes nothing is cached and m_IsLoaded stays false, so update returns
        // early on every call.
        if (!xmlData.HasChildNodes)
            return;
        FTSceneMain gameScene = FTSceneManager.GetManager().getMainScene();
        if (gameScene != null && gameScene.IsLoaded)
        {
            foreach (XmlNode child in xmlData.ChildNodes)
            {
                var skillNode = child as XmlElement;
                // Non-element nodes such as text or comments are skipped.
                if (skillNode == null)
                    continue;
                GameObject skillObj = new GameObject(skillNode.GetAttribute("name"));
                skillObj.transform.parent = m_Object.transform;
                skillObj.transform.localPosition = Vector3.zero;
                Skill skill = skillObj.AddComponent<Skill>();
                skill.init(character, skillNode);
                skill.enabled = false;
                skillObj.SetActive(false);
                m_Skills.Add(skill);
            }
            m_IsLoaded = true;
        }
        else
            m_DataCache = xmlData;
    }

    public void update()
    {
        // Polls on every call until the scene is loaded. Once the skills are built the cache is
        // dropped, and later calls do nothing until refreshData resets the flag.
        if (!m_IsLoaded)
        {
            if (m_DataCache == null || !m_DataCache.HasChildNodes)
                return;
            
			FTSceneMain gameScene = FTSceneManager.GetManager().getMainScene();
			if (gameScene == null || !gameScene.IsLoaded)
				return;
            foreach (XmlNode child in m_DataCache.ChildNodes)
            {
                var skillNode = child as XmlElement;
                if (skillNode == null)
                    continue;
                GameObject skillObj = new GameObject(skillNode.GetAttribute("name"));
                skillObj.transform.parent = m_Object.transform;
                skillObj.transform.localPosition = Vector3.zero;
                Skill skill = skillObj.AddComponent<Skill>();
                skill.init(m_Owner, skillNode);
                skill.enabled = false;
                skillObj.SetActive(false);
                m_Skills.Add(skill);
            }
            m_DataCache = null;
            m_IsLoaded = true;
        }
    }

    public void stop()
    {
        foreach (Skill skill in m_Skills)
        {
            if (skill.isActive)
            {
                skill.end(skill.motion, -1.0f);
            }
        }
    }

    public Skill getSkill(RoleMotionType motion)
    {
        foreach (Skill skill in m_Skills)
        {
            // Returns the first skill with a matching motion, or null if none matches.
            if (skill.motion == motion)
                return skill;
        }
        return null;
    }

    public void refreshData(XmlElement data)
    {
        foreach (Skill s in m_Skills)
        {
            s.destory(true);
            if (s != null && s.gameObject != null)
                UnityEngine.Object.Destroy(s.gameObject);
        }
        // With m_IsLoaded false, the next update with a loaded scene rebuilds from the new data;
        // until then getSkill returns null.
        m_Skills.Clear();
        m_DataCache = data;
        m_IsLoaded = false;
    }

    public void destory()
    {
        foreach (Skill s in m_Skills)
        {
            s.destory(false);
            if (s != null && s.gameObject != null)
                UnityEngine.Object.Destroy(s.gameObject);
        }
        m_Skills.Clear();
        UnityEngine.Object.Destroy(m_Object);
    }

    public bool beginSkill(string name)
    {
        foreach (Skill s in m_Skills)
        {
            // A Skill's name is its GameObject's name, which was set from the XML name attribute
            // when the skill was built.
            if (s.name == name)
            {
                // An active skill is ended first, so beginning it again restarts it.
                if(s.isActive)
                    s.end(RoleMotionType.RMT_None, 0.0f);
                s.start(RoleMotionType.RMT_None, 0.0f);
                return true;
            }
        }
        // Returns false when no skill has that name, including before the skills are built.
        return false;
    }

    /// <summary>
    /// Matches the name given to the container object.
    /// </summary>
    public static string name
    {
        get { return "Skills"; }
    }

    private GameObject m_Object;
    private Character m_Owner;
    private List<Skill> m_Skills;
    private bool m_IsLoaded = false;
    private XmlElement m_DataCache;
}
