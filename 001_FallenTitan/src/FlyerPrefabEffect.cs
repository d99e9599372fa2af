/*
 * Attaches a cached effect object to the flyer while the plug is active. loadParam resolves the
 * resource name and registers it with GameObjectCache, and unprepare unregisters it. begin takes
 * an instance from the cache, parents it to the flyer at the configured offset, and matches its
 * animations and layer to the owner. end or OnDestroy destroys it.
 */
using UnityEngine;
using System.Xml;
using FallenTitan;

internal class FlyerPrefabEffect : FlyerPlug
{
    string m_ResName;

    GameObject m_Object;


    Vector3 m_Offset = Vector3.zero;
    public FlyerPrefabEffect()
    {
    }
    protected override bool loadParam(XmlElement xmlData)
    {
     
        /*
         * 如果配置文件配入的是prefabID
         * 则获取所配fx的path赋给m_resName
         * 如果配置的是fx名字(一串字符串)则认为没有没更改,所有可以继续使用m_resName
         */
        m_ResName = xmlData.GetAttribute("resName");
        m_ResName = PrefabEffect.effNameToResName(m_ResName);

        GameObjectCache.singleton().registerObj(m_ResName);

        
        if (xmlData.HasAttribute("offset"))
        {
            m_Offset = Helper.stringToVector3(xmlData.GetAttribute("offset"));

        }
      
        return true;
    }

    public override void unprepare()
    {
        GameObjectCache.singleton().unregisterObj(m_ResName);
        base.unprepare();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        if (m_Object != null)
            GameObject.Destroy(m_Object);

    }

    public override void begin()
    {
        base.begin();
        m_Object = GameObjectCache.singleton().getObj(m_ResName);
        // If there is no flyer object to hang it on, the fetched effect is destroyed at once.
        if (m_Object != null && flyerObj != null)
        {
            m_Object.transform.parent = flyerObj.transform;
            m_Object.transform.localPosition = m_Offset;
            m_Object.transform.localRotation = Quaternion.identity;


            Animation[] animations = m_Object.GetComponentsInChildren<Animation>(true);
            foreach (Animation anim in animations)
            {
                foreach (AnimationState state in anim)
                {
                    // Animation speed follows the owner's motionSpeed so the effect keeps pace
                    // with the owner's motion.
                    if (owner != null)
                        Helper.setAnimSpeed(state, owner.motionSpeed);
                }
            }
            if (this.owner != null)
                ZalveFen.GTSceneManager.SetLayerRecursively(m_Object, ZalveFen.GTSceneManager.GetLayer(this.owner.layer));
        }
        else if (m_Object != null)
            GameObject.Destroy(m_Object);
    }

    protected override void end()
    {

        // Unity's null check reports destroyed objects as null, so end followed by OnDestroy
        // destroys the object only once.
        if (m_Object != null)
            GameObject.Destroy(m_Object);
        base.end();
    }
    public override void Update()
    {
        base.Update();
    }
    public override void clone(FlyerPlug source)
    {
        base.clone(source);
        FlyerPrefabEffect t = source as FlyerPrefabEffect;
        // Only configuration is copied; the clone gets its own object from the cache when it
        // begins.
        m_ResName = t.m_ResName;
        m_Offset = t.m_Offset;
    }
}
