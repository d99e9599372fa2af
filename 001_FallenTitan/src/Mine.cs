/*
 * Represents one mining node. The manager calls init right after adding the component, before
 * Unity calls Start, so placement, the own-node flag and model loading are already set up when
 * Start runs. onTouch walks the local player to the node. On arrival, the mining animation and UI
 * progress start, and either an attack or the mining animation event stops the UI. When the UI
 * reports completion, a mining request carrying the node's id goes to the server. Own nodes get a
 * trigger collider; other players' nodes hide their arrow and render translucent.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;

/// <summary>
/// description: 挖矿节点
/// </summary>
public class Mine : MonoBehaviour
{
    public Mine()
    {

    }

    private MiningUiListener m_Ui;
    private long m_Id;
    private bool m_IsSelf;
    private Renderer m_Render;

	
	private void Start()
	{
		if (m_IsSelf)
		{
			BoxCollider boxColler = gameObject.AddComponent<BoxCollider>();
			// With a height of 1.5 and a centre at 0.75, the box's bottom sits at the node origin
			// (0.75 − 1.5/2 = 0).
			boxColler.size = new Vector3(1.2f, 1.5f, 1.2f);
			boxColler.center = new Vector3(0, 0.75f, 0);
			boxColler.isTrigger = true;		
		} else 
		{
			// Other players' nodes hide the "jiantou" child if it exists.
			Transform jiantou = transform.Find("jiantou");
			if (jiantou != null)
			{
				jiantou.gameObject.SetActive(false);
			}
		}	
	}
	
	private void OnDestroy()
	{
		// Removes the attack handler, so a node destroyed during mining leaves no handler
		// registered.
		ClientEvent.singleton().unregisterEvent(EventId.BeAttack,new ClientEvent.EventDelegate(this.onBeattack));	
    }
	
	// Update is called once per frame
	private void Update () 
	{
	
	}
	

    public void init(PBMessage.GM_Mine data, MiningUiListener ui)
    {
        // Server x/y is converted to a world point at height 0, and then its height is adjusted.
        Vector3 pos = FTCharacterManager.GetManager().PosServerToWorld(new Vector2(data.posX, data.posY), 0);
        transform.position = FTCharacterManager.GetManager().ComputeCharacterPosY(pos);
        // Any non-zero isSelf marks the node as the player's own.
        m_IsSelf = data.isSelf != 0;
        m_Id = data.mineId;
       
        m_Ui = ui;
        StartCoroutine(loadMine());
    }
	
	
    private void onReachMine()
    {
        // Without a UI listener, reaching the node starts nothing.
        if (m_Ui != null)
        {
            FTPlayerLocal.Instance().getAnim().gotoMotion(RoleMotionType.RMT_Mining);
            m_Ui.startMining(new MiningUiListener.MiningCompete(this.onMiningCom));
			// Only attacks on the local player are listened for, and each stops the current
			// mining.
			ClientEvent.singleton().registerEvent(EventId.BeAttack,new ClientEvent.EventDelegate(this.onBeattack),FTPlayerLocal.Instance());
            FTPlayerLocal.Instance().getAnim().addAnimEvent(RoleMotionType.RMT_Mining, -1, new MotionEventDelegate(this.onMotionChange));
        }
    }
	
	
	private void onBeattack(EventId eveId, EventBase data)
	{
		if (m_Ui != null)
        {
            m_Ui.stopMining();
        }
		FTPlayerLocal.Instance().toIdle();
		// Unsubscribes after the first hit; a new registration happens on the next arrival.
		ClientEvent.singleton().unregisterEvent(EventId.BeAttack,new ClientEvent.EventDelegate(this.onBeattack));		
	}
	
	private void onMotionChange(RoleMotionType motion, float time)
	{
		if (m_Ui != null)
		{
			m_Ui.stopMining();
		}
		// One-shot: after stopping the UI it removes itself from the mining animation.
		FTPlayerLocal.Instance().getAnim().removeAnimEvent(RoleMotionType.RMT_Mining, -1, new MotionEventDelegate(this.onMotionChange));
	}

    private void onMiningCom()
    {
		// Completion returns the player to idle and sends the request; the node itself is not
		// removed here.
		FTPlayerLocal.Instance().toIdle();
        PBMessage.GM_RequestMining msg = new PBMessage.GM_RequestMining();
        msg.mineId = m_Id;
        FTClientManager.GetManager().SendProtoBuf<PBMessage.GM_RequestMining>(GameMessage.GM_MINING_REQUEAST, msg);
    }

    public void onTouch()
    {
        FTPlayerLocal.Instance().toPos(transform.position, RoleMotionType.RMT_Run, new AutoPathfinding.FindCompleteDelegate(this.onReachMine));
    }

    private IEnumerator loadMine()
    {
        GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
        yield return StartCoroutine(Helper.loadObject("model/mine/kuangshi.prefab", holder, gameObject));
        if (holder.obj != null && holder.obj.renderer != null)
        {
            // The whole node, including the loaded model, is moved to layer 26.
            GTSceneManager.SetLayerRecursively(gameObject, 26);
            m_Render = holder.obj.renderer;
            if (m_Render != null && !m_IsSelf)
            {
                // Reading material gives this renderer its own copy, so only this node becomes 30%
                // opaque.
                m_Render.material.color = new Color(1f, 1f, 1f, 0.3f);
            }
        }
    }
}
