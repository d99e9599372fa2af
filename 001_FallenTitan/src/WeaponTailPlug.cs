/*
 * A skill plug that draws a weapon trail between a base point and a tip point on the skill owner's
 * body. loadParam reads the XML. Each point either names an existing child, or is created under a
 * named parent at an optional offset. It also starts loading the trail texture into an additive
 * particle material, and can override the trail lifetime. begin attaches a fresh WeaponTail
 * component to the base point, and end and onDestory remove it. The material loads asynchronously,
 * so a begin that comes before the load finishes passes a null material.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Xml;

class WeaponTailPlug : SkillPlug
{
    private Transform       m_Base;
    private Transform       m_Tip;
    private Material        m_Material;

    private WeaponTail      m_Tail = null;

    /// <summary>
    /// This is the default trail lifetime, used when the lifeTime attribute is absent or not a
    /// valid float.
    /// </summary>
    private float           m_LifeTime = 0.25f;

    public WeaponTailPlug()
    {
    }

    private IEnumerator loadMaterial(string textureName)
    {
        ZalveFen.GTResourceManager.ObjectHolder texHolder = new ZalveFen.GTResourceManager.ObjectHolder();
        string filePath = "anim/skillEffct/WeaponTail/" + textureName + ".png";
        // For example, texture "blade" loads from "anim/skillEffct/WeaponTail/blade.png".
        yield return FTSceneManager.GetManager().StartCoroutine(ZalveFen.GTResourceManager.ResourcesLoadAsync(texHolder, filePath, typeof(Texture)));
        if (texHolder.obj == null)
        {
            Helper.LogError("WeaponTailPlug load texture error!filepath=" + filePath);
            yield break;
        }
        string shaderName = "Particles/Additive";
        Shader shader = Shader.Find(shaderName);
        if (shader == null)
        {
            Helper.LogError("WeaponTailPlug can not find the shader:" + shaderName);
            yield break;
        }
        // m_Material is set only after both the texture and the shader are found; on any failure
        // it stays null.
        m_Material = new Material(shader);
        m_Material.mainTexture = texHolder.obj as Texture;
    }

    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
        {
            return false;
        }

        GameObject body = m_OwnerSkill.owner.bodyObj;
        
        // A "base" attribute takes priority; "baseParent" and "baseOffset" are read only when it
        // is absent.
        if(xmlData.HasAttribute("base"))
        {
            string baseChildName = xmlData.GetAttribute("base");
            GameObject baseChild = Helper.findChild(body, baseChildName);
            if (baseChild == null)
            {
                Helper.LogError("WeaponTailPlug can't get child base node!objName=" + body.name + ",baseName=" + baseChildName);
            }
            else
            {
                m_Base = baseChild.transform;
            }
        }
        else
        {
            //创建基点节点（跟随武器）
            string baseParentName = xmlData.GetAttribute("baseParent");
            GameObject baseParent = Helper.findChild(body, baseParentName);
            if (baseParent == null)
            {
                Helper.LogError("WeaponTailPlug create base node failed,base node parent not find!parentName=" + baseParentName + ",bodyName=" + body.name);
            }
            else
            {
                // The new node gets identity rotation and unit scale, so baseOffset is measured in
                // the parent's local space.
                GameObject baseChild = new GameObject(m_OwnerSkill.name + "_tailbase");
                m_Base = baseChild.transform;
                m_Base.parent = baseParent.transform;
                m_Base.localRotation = Quaternion.identity;
                m_Base.localScale = Vector3.one;
                Vector3 baseOffset = Vector3.zero;
                if (xmlData.HasAttribute("baseOffset"))
                {
                    baseOffset = Helper.stringToVector3(xmlData.GetAttribute("baseOffset"));
                }
                m_Base.localPosition = baseOffset;
            }
        }
        if (m_Base != null)
        {
            // Both points are put on the owner's layer.
            m_Base.gameObject.layer = (int)owner.layer;
        }

        // The tip is resolved the same way as the base, using the tip, tipParent and tipOffset
        // attributes.
        if (xmlData.HasAttribute("tip"))
        {
            string tipChildName = xmlData.GetAttribute("tip");
            GameObject tipChild = Helper.findChild(body, tipChildName);
            if (tipChild == null)
            {
                Helper.LogError("WeaponTailPlug can't get child tip node!objName=" + body.name + ",tipNode=" + tipChildName);
            }
            else
            {
                m_Tip = tipChild.transform;
            }
        }
        else
        {
            //创建笔尖节点（跟随武器）
            string tipParentName = xmlData.GetAttribute("tipParent");
            GameObject tipParent = Helper.findChild(body, tipParentName);
            if (tipParent == null)
            {
                Helper.LogError("WeaponTailPlug create tip node failed,tip node parent not find!parentName=" + tipParentName + ",bodyName=" + body.name);
            }
            else
            {
                GameObject tipChild = new GameObject(m_OwnerSkill.name+"_tailtip");
                m_Tip = tipChild.transform;
                m_Tip.parent = tipParent.transform;
                m_Tip.localRotation = Quaternion.identity;
                m_Tip.localScale = Vector3.one;
                Vector3 tipOffset = Vector3.zero;
                if (xmlData.HasAttribute("tipOffset"))
                {
                    tipOffset = Helper.stringToVector3(xmlData.GetAttribute("tipOffset"));
                }
                m_Tip.localPosition = tipOffset;
            }
        }
        if (m_Tip != null)
        {
            m_Tip.gameObject.layer = (int)owner.layer;
        }

        //加载纹理贴图
        string textureName = xmlData.GetAttribute("texture");
        // The load starts but is not awaited, so loadParam returns true before the material
        // exists.
        FTSceneManager.GetManager().StartCoroutine(loadMaterial(textureName));
        if (xmlData.HasAttribute("lifeTime"))
        {
            float lifeTime;
            // A lifeTime value that fails to parse leaves the previous value in place.
            if (float.TryParse(xmlData.GetAttribute("lifeTime"), out lifeTime))
            {
                m_LifeTime = lifeTime;
            }
        }

        return true;
    }

    public override bool init(Skill skill, XmlElement xmlData)
    {
        if (!base.init(skill, xmlData))
        {
            return false;
        }

        return true;
    }

    public override void begin()
    {
        base.begin();
        // Without a base point there is no object to attach a trail to, so begin stops here.
        if (m_Base == null)
        {
            return;
        }

        if (m_Tail != null)
        {
            // Any trail left from an earlier begin is removed first, so repeated begins never
            // stack trails.
            UnityEngine.Object.Destroy(m_Tail);
            m_Tail = null;
        }

        // The trail is created only when both the base and tip points were resolved.
        if (m_Base != null && m_Tip != null)
        {
            m_Tail = m_Base.gameObject.AddComponent<WeaponTail>();
            m_Tail.init(m_Base, m_Tip, m_Material, m_LifeTime, (int)m_OwnerSkill.owner.layer);
        }
    }

    public override void onDestory(bool immediate)
    {
        base.onDestory(immediate);
        if (m_Tail != null)
        {
            UnityEngine.Object.Destroy(m_Tail);
            m_Tail = null;
        }
    }

    //结束表现的粒子
    protected override void end()
    {
        base.end();
        // Removing the trail here, as well as in onDestory, ends it whether the skill finishes
        // normally or is destroyed.
        if (m_Tail != null)
        {
            UnityEngine.Object.Destroy(m_Tail);
            m_Tail = null;
        }
    }
}
