// 设置采矿时打坑模型
using System.Collections.Generic;
using ZalveFen;
using UnityEngine;

/// <summary>
/// Shows a digging tool on the player's model while the mining animation plays. It must sit on a
/// GameObject that also has a Player component, which Start reads.
/// </summary>
public class RoleMineControler : MonoBehaviour 
{
    private GameObject m_Shovel;
    private Player m_Owner;
    private class ShovelInfo
    {
        public string nodeName;
        public Vector3 offset;
        public Quaternion rorate;
        public Vector3 scale = Vector3.one;     

        public ShovelInfo(string n,Vector3 of,Quaternion ro,Vector3 sc)
        {
            nodeName = n;
            offset = of;
            rorate = ro;
            scale = sc;
        }
    }
    /// <summary>
    /// Static, so the first instance's Start fills the table once and every instance shares it.
    /// Each entry names the bone the tool is parented to, together with its local offset, rotation
    /// and scale.
    /// </summary>
    private static Dictionary<Profession,ShovelInfo> s_ShoveSetInfo = new Dictionary<Profession, ShovelInfo>();

	// Use this for initialization
	void Start () 
    {
        if( s_ShoveSetInfo.Count == 0)
        {
            s_ShoveSetInfo.Add(Profession.P_WARRIOR, new ShovelInfo("sk_weapon_2h_con",new Vector3(0,0,0),Quaternion.Euler(0,0,0),new Vector3(100,100,100)));
            s_ShoveSetInfo.Add(Profession.P_MAGE, new ShovelInfo("sk_weapon_0", new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0), new Vector3(100, 100, 100)));
            s_ShoveSetInfo.Add(Profession.P_ARCHER, new ShovelInfo("nurbsCircle1", new Vector3(0, 0, 0), Quaternion.Euler(0, 90, 0), new Vector3(70, 70, 70)));
            s_ShoveSetInfo.Add(Profession.P_SAINTS, new ShovelInfo("cc0", new Vector3(0, 0, 0), Quaternion.Euler(0, -90, 0), new Vector3(600, 600, 600)));        
        }
        
        m_Owner = transform.GetComponent<Player>();

        AnimControler animer = m_Owner.getAnim();
        if(animer!=null)
        {
            // The same mining motion is hooked twice: at time 0 to show the tool and at time -1 to
            // hide it.
            animer.addAnimEvent(RoleMotionType.RMT_Mining, 0.0f, onMiningBegin);
            animer.addAnimEvent(RoleMotionType.RMT_Mining, -1.0f, onMiningEnd);
        }        
	}

    void onMiningBegin(RoleMotionType motion, float time)
    {
        // The tool is built once and afterwards only toggled. m_Shovel is set before its prefab
        // finishes loading, so a second begin during loading just reactivates the empty parent.
        if (m_Shovel == null)
        {            
            Profession prof = m_Owner.getProfessionId();
            ShovelInfo info = null;
            // A profession missing from the table, a body not yet loaded or a missing bone leaves
            // m_Shovel null, so the next mining start tries again.
            if( s_ShoveSetInfo.TryGetValue(prof,out info))
            {
                if (m_Owner.bodyObj == null)
                    return;

                GameObject node = Helper.findChild(m_Owner.bodyObj, info.nodeName);
                if (node == null)
                {
                    Helper.LogError("RoleMineControler error,shovel parent not find!:" + m_Owner.obj.name);
                    return;
                }

                m_Shovel = new GameObject("shovel");
                m_Shovel.transform.parent = node.transform;
                m_Shovel.transform.localPosition = info.offset;
                m_Shovel.transform.localRotation = info.rorate;
                m_Shovel.transform.localScale = info.scale;
                StartCoroutine(loadShovel(m_Shovel.transform));
            }
        }
        else
        {
            m_Shovel.SetActive(true);
        }        
    }

    System.Collections.IEnumerator loadShovel(Transform parent)
    {
		GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
        // The prefab loads asynchronously under the shovel node and is then moved, recursively,
        // onto the owner's layer so it shares the character's layer.
        yield return StartCoroutine(Helper.loadObject("anim/character/chutou.prefab", holder, parent.gameObject));
		if (holder.obj != null)
			GTSceneManager.SetLayerRecursively(holder.obj, (int)m_Owner.layer);
    }

    void onMiningEnd(RoleMotionType motion, float time)
    {
        if (m_Shovel != null)
        {
            m_Shovel.SetActive(false);
        }
    }

	// Update is called once per frame
	void Update () 
    {

	}
}
