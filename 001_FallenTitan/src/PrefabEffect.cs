/*
 * Shows a prefab effect during a skill. loadParam builds a resource path from resName and
 * registers it with GameObjectCache. begin fetches an instance, parents it under the owner's child
 * named SkillManager.name, and applies the offset, rotation, animation speed and layer. end and
 * onDestory destroy the instance, and onDestory also unregisters the path.
 */
using System;
using UnityEngine;
using ZalveFen;
using System.Xml;

class PrefabEffect : SkillPlug
{
    public PrefabEffect()
    { 
    }

    protected override bool loadParam(XmlElement xmlData)
    {
        m_ResName = xmlData.GetAttribute("resName");
        // Names with a slash are used as a path, while a bare name is doubled as a folder. For
        // example, "fire" becomes anim/skillEffct/fire/fire.prefab and "a/b" becomes
        // anim/skillEffct/a/b.prefab.
        if (m_ResName.Contains("/"))
        {
            m_ResName = "anim/skillEffct/" + m_ResName + ".prefab";
        }
        else
        {
            m_ResName = "anim/skillEffct/" + m_ResName + "/" + m_ResName + ".prefab";
        }
        GameObjectCache.singleton().registerObj(m_ResName);//regist 
        if (xmlData.HasAttribute("offset"))
        {
            m_Offset = Helper.stringToVector3(xmlData.GetAttribute("offset"));
        }
        if (xmlData.HasAttribute("rorate"))
        {
            m_Rorate = Helper.stringToVector3(xmlData.GetAttribute("rorate"));
        }

        return true;
    }

    /// <summary>
    /// Applies the same mapping as loadParam, for callers that only have an effect name.
    /// </summary>
    public static string effNameToResName(string eff)
    {
        string resName;
        if (eff.Contains("/"))
        {
            resName = "anim/skillEffct/" + eff + ".prefab";
        }
        else
        {
            resName = "anim/skillEffct/" + eff + "/" + eff + ".prefab";
        }
        return resName;
    }

    public override void onDestory(bool immediate)
    {
        //释放打击特效需要判断对象非空
        if (m_Object != null)
        {
            GameObject.Destroy(m_Object);
        }
        GameObjectCache.singleton().unregisterObj(m_ResName);//unregist
        base.onDestory(immediate);
    }

    public override void begin()
    {
        base.begin();

        m_Object = GameObjectCache.singleton().getObj(m_ResName);        
        if (m_Object == null)
        {
            // If the cache returns nothing, no effect is shown.
            return;
        }
        GameObject objchar = owner.obj;
        if (objchar == null)
        {
            // If the owner has no object or no mount node, the fetched instance is destroyed
            // instead of being left unparented in the scene.
            GameObject.Destroy(m_Object);
            return;
        }
        Transform transformchar = objchar.transform;
        //技能挂在角色的SkillMount节点下，便于播放打击顿帧效果
        Transform trans = transformchar.FindChild(SkillManager.name);
        if (trans == null)
        {
            GameObject.Destroy(m_Object);
            return;
        }

        Transform transform = m_Object.transform;
        transform.parent = trans.transform;
        m_Object.transform.localPosition = m_Offset;//localpositiion   scale  相对于父节点 
        // Rotation is reset before m_Rorate is applied as Euler angles, so it is relative to the
        // mount and not to the prefab's own rotation.
        m_Object.transform.localRotation = Quaternion.identity;
        if (m_Rorate != Vector3.zero)
        {
            m_Object.transform.Rotate(m_Rorate);
        }
        //播放动画
        foreach (Animation anim in m_Object.GetComponentsInChildren<Animation>(true))
        {
            foreach (AnimationState attackState in anim)
            {
                // Each animation state runs at the owner's motionSpeed, so the effect keeps pace
                // with the owner's motion.
                Helper.setAnimSpeed(attackState, owner.motionSpeed);
            }
        }
        GTSceneManager.SetLayerRecursively(m_Object, GTSceneManager.GetLayer(owner.layer));
    }

    protected override void end()
    {
        //到时候摧毁打击特效
        if (m_Object != null)
        {
            GameObject.Destroy(m_Object);
        }
        base.end();
    }

    public override void Update()
    {
        base.Update();
    }

    private GameObject m_Object;
    private Vector3 m_Offset = Vector3.zero;
    private Vector3 m_Rorate = Vector3.zero;
    private string m_ResName;
}
