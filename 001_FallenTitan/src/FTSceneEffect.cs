/*
 * A scene object that names an effect prefab. The resName property turns a bare name into a
 * folder/file pair. createEffect loads "anim/sceneEffect/<resName>.prefab" under this GameObject
 * through a Helper.loadObject coroutine and logs an error if nothing was loaded. OnLoadedXml does
 * no work.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Xml.Serialization;
using ZalveFen;
using System.Collections.Generic;

public class FTSceneEffect : FTSceneObject
{
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute("FTSceneEffect")]
    public class Attribute : FTSceneObject.ObjectAttribute
    {
        [XmlAttribute]
        public string resName;
    }
    [HideInInspector]
    public Attribute attribute = new Attribute();
    public override FTComponent.FTAttribute GetAttribute()
    {
        return UpdateTransform(attribute);
    }

    public override void SetAttribute(FTComponent.FTAttribute attr)
    {
        base.SetAttribute(attr);
        attribute = attr as Attribute;
    }

    IEnumerator createEffect()
    {
        GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
        // For example, attribute.resName "fire" becomes "anim/sceneEffect/fire/fire.prefab".
        string path = "anim/sceneEffect/" + resName + ".prefab";
        yield return StartCoroutine(Helper.loadObject(path, holder, gameObject));
        if (holder.obj == null)
        {
            Helper.LogError("sceneEffect create failed," + path + " is not exists!");
        }
    }

    public override IEnumerator OnLoadedXml()
    {
        yield break;
    }

    public string resName
    {
        get
        {
            // A name that already contains a slash is used as the path unchanged; otherwise the
            // name is repeated as both folder and file.
            if (attribute.resName.Contains("/"))
                return attribute.resName;
            return attribute.resName + "/" + attribute.resName;
        }
    }
    public GameObject obj
    {
        get;
        set;
    }
}
