/*
 * Shows a loaded model on the flyer while the plug is active. loadParam reads the clip name and
 * collider type, then starts loadEffect, which loads anim/skillEffct/<resName>.fbx asynchronously.
 * loadEffect parents the model under the flyer object at the configured offset, sets its layer and
 * loop mode, matches its visibility to the current active state and registers colliders. Once the
 * model exists, begin and end show and hide it. Update ends the plug when a non-looping clip runs
 * out, and OnDestroy removes the collider and destroys the model.
 */
using System;
using System.Collections;
using System.Xml;
using UnityEngine;
using ZalveFen;
using FallenTitan;

public class FlyerMeshEffect : FlyerPlug
{
    Vector3 m_offest;

    GameObject m_Object;

    string m_ClipName = "Take 001";

    /// <summary>
    /// PCT_Self registers the whole model as one collider sized by the size attribute. PCT_MeshBox
    /// registers each child that Helper.foreachChildRecursive matches to weaponcollider and hides
    /// that child's mesh.
    /// </summary>
    enum PhysicCollderType
    {
        PCT_None,
        PCT_Self,
        PCT_MeshBox,
    }

    public FlyerMeshEffect()
    {}

    protected override bool loadParam(XmlElement xmlData)
    {
        if (xmlData.HasAttribute("clipName"))
        {
            m_ClipName = xmlData.GetAttribute("clipName");
        }

        // 物理碰撞类型,暂时用于只有一个碰撞器的fbx
        PhysicCollderType colliderType = PhysicCollderType.PCT_None;
        if (xmlData.HasAttribute("collderType"))
        {
            // Enum.Parse is case-sensitive here and throws on a name outside the enum.
            colliderType = (PhysicCollderType)System.Enum.Parse(typeof(PhysicCollderType), xmlData.GetAttribute("collderType"));
        }

        // Unity runs the coroutine up to its first yield inside StartCoroutine, so offset and size
        // are parsed before loadParam returns.
        FTSceneManager.GetManager().StartCoroutine(loadEffect(xmlData, colliderType));
        return true;
    }

    IEnumerator loadEffect(XmlElement xmlData, PhysicCollderType colliderType)
    {
        string resName = xmlData.GetAttribute("resName");
        if (xmlData.HasAttribute("offset"))
        {
            m_offest = Helper.stringToVector3(xmlData.GetAttribute("offset"));
        }
        // 碰撞尺寸
        Vector3 colliderSize = Vector3.zero;
        if (xmlData.HasAttribute("size"))
        {
            colliderSize = Helper.stringToVector3(xmlData.GetAttribute("size"));
        }

        GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
        string fbxFileName = "anim/skillEffct/" + resName + ".fbx";

        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsync(holder, fbxFileName, true));

        m_Object = holder.obj;
        // A model that finishes loading after the flyer object has gone is destroyed; a failed
        // load just stops.
        if (m_Object == null || flyerObj == null)
        {
            if (flyerObj == null)
            {
                GameObject.Destroy(m_Object);
            }
            yield break;
        }

        m_Object.transform.parent = flyerObj.transform;
        // TransformPoint applies the flyer's rotation and scale to the offset, so the offset is in
        // the flyer's local space.
        m_Object.transform.position = flyerObj.transform.TransformPoint(m_offest);
        m_Object.transform.localRotation = Quaternion.identity;
        GTSceneManager.SetLayerRecursively(m_Object, GTSceneManager.GetLayer(owner.layer));

        if (animState != null)
        {
            bool isLoop = true;
            if (xmlData.HasAttribute("loop"))
            {
                isLoop = Convert.ToBoolean(xmlData.GetAttribute("loop"));
            }
            if (isLoop)
            {
                animState.wrapMode = WrapMode.Loop;
            }
            else
            {
                // ClampForever holds the last frame while the state time keeps growing, which lets
                // Update detect the end of the clip.
                animState.wrapMode = WrapMode.ClampForever;
            }
        }

        // begin or end may already have run during the load, so visibility is taken from the
        // current state here.
        if (isActive())
        {
            m_Object.SetActive(true);
        }
        else
        {
            m_Object.SetActive(false);
        }
        if (colliderType == PhysicCollderType.PCT_Self)
        {
            m_OwnerFlyer.addPhysicCollider(m_Object, colliderSize, Vector3.zero);
        }
        else if (colliderType == PhysicCollderType.PCT_MeshBox)
        {
            Helper.foreachChildRecursive(m_Object, "weaponcollider", addColliderDelegate, null);
        }
    }

    void addColliderDelegate(GameObject child ,object userData)
    {
        m_OwnerFlyer.addPhysicCollider(child);
        MeshRenderer item = child.GetComponent<MeshRenderer>();
        if (item != null)
        {
            item.enabled = false;
        }
    }

    private AnimationState animState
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

    public override void OnDestroy()
    {
        if (m_Object != null)
        {
            m_OwnerFlyer.removePhysicCollider(m_Object);
            GameObject.Destroy(m_Object);
        }
        base.OnDestroy();
    }

    public override void begin()
    {
        base.begin();
        if (m_Object != null)
        {
            m_Object.SetActive(true);
        }
    }

    protected override void end()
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
        if (animState != null
            && animState.wrapMode != WrapMode.Loop)
        {
            // Example: a 1.5-second clip ends the plug on the first frame its time reaches 1.5.
            if (animState.time >= animState.length)
            {
                end();
                return;
            }
        }
    }


}
