/*
 * Shows an animated mesh effect attached to the skill owner while the plug is active. loadParam
 * starts a coroutine that loads the model asynchronously, parents it under the owner's skill child
 * node and leaves it inactive. begin activates it and end hides it. Update ends the plug when a
 * non-looping clip has played to its end, and onDestory destroys the loaded object.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using ZalveFen;
using System.Xml;
using FallenTitan;

public class MeshEffect : SkillPlug
{
    GameObject m_Object;
    /// <summary>
    /// Animation clip looked up by name on the loaded object; used when no clipName attribute is
    /// given.
    /// </summary>
    string m_ClipName = "Take 001";

    public MeshEffect()
        : base()
    {
    }

    override protected bool loadParam(XmlElement xmlData)
    {
        if (xmlData.HasAttribute("clipName"))
        {
            m_ClipName = xmlData.GetAttribute("clipName");
        }
        // The load runs on the scene manager's coroutine runner, so loadParam returns before the
        // object exists and m_Object stays null until loading completes.
        FTSceneManager.GetManager().StartCoroutine(loadEffect(xmlData));
        return true;
    }

    IEnumerator loadEffect(XmlElement xmlData)
    {
        string resName = xmlData.GetAttribute("resName");
        Vector3 offest = Vector3.zero;
        if (xmlData.HasAttribute("offset"))
        {
            offest = Helper.stringToVector3(xmlData.GetAttribute("offset"));
        }
        bool isLoop = false;
        if (xmlData.HasAttribute("loop"))
        {
            isLoop = Convert.ToBoolean(xmlData.GetAttribute("loop"));
        }

        GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
        String fbxFileName = "anim/skillEffct/" + resName + ".fbx";
        // Waits for the asynchronous creation; holder.obj holds the result afterwards.
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsync(holder, fbxFileName, true));
        m_Object = holder.obj;
        try
        {
            // ClampForever holds the last frame while time keeps advancing past the clip length,
            // which the end check in Update relies on.
            if (isLoop)
            {
                animState.wrapMode = WrapMode.Loop;
            }
            else
            {
                animState.wrapMode = WrapMode.ClampForever;
            }
            // Created inactive: if begin has already run, the effect stays hidden until the next
            // begin.
            m_Object.SetActive(false);
            GameObject ownerObj = owner.obj;
            Transform objTran = m_Object.transform;
            Transform ownerTran = ownerObj.transform;
            Transform par = ownerTran.FindChild(SkillManager.name);
            objTran.parent = par.transform;
            m_Object.transform.localPosition = offest;
            m_Object.transform.localRotation = Quaternion.identity;
            // Matches the effect's playback speed to the owner's motion speed and its layer to the
            // owner's layer.
            foreach (AnimationState anim in m_Object.animation)
            {
                Helper.setAnimSpeed(anim, owner.motionSpeed);
            }
            GTSceneManager.SetLayerRecursively(m_Object, GTSceneManager.GetLayer(owner.layer));
        }
        catch (System.Exception e)
        {
            // Any failure while configuring, such as a missing clip or parent node, logs the
            // exception and destroys the object. Once it is destroyed, Unity reports it as null,
            // and begin, end and Update skip it.
            Helper.Log(e.ToString());
            GameObject.Destroy(m_Object);
        }
    }

    /// <summary>
    /// Null until loading finishes, and null when the clip name is not found on the object.
    /// </summary>
    AnimationState animState
    {
        get
        {
            if (m_Object == null)
            {
                return null;
            }
            return m_Object.animation[m_ClipName];
        }
    }

    public override void onDestory(bool immediate)
    {
        base.onDestory(immediate);
        if (m_Object != null)
        {
            GameObject.Destroy(m_Object);
        }
    }

    public override void begin()
    {
        base.begin();
        if (m_Object != null)
        {
            m_Object.SetActive(true);
        }
    }
    override protected void end()
    {
        if (m_Object != null)
        {
            m_Object.SetActive(false);
        }
        base.end();
    }

    public override void Update()
    {
        base.Update();
        if (!isActive())
        {
            return;
        }
        if (animState == null)
        {
            return;
        }
        // Looping clips never end the plug here; for the others, end runs once the clip time
        // reaches its length.
        if (animState.wrapMode != WrapMode.Loop && animState.time >= animState.length)
        {
            end();
            return;
        }
    }
}
