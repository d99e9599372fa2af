/*
 * Keeps a UIPanel container on the parent's layer for hit-direction arrows. showBeAttackImage
 * creates one RoleBeAttackImage per hit that has a damager, and each image queues itself through
 * destroyBeAttactImage when its fade ends. update destroys the queued images and shows the
 * container only in scenes whose type is past ST_Loading.
 */
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;

class RoleBeAttackEff
{
	private GameObject m_Object = null;
	private List<RoleBeAttackImage> m_DeleteImageShow = null;
	
	public RoleBeAttackEff(GameObject parent)
	{
		m_DeleteImageShow = new List<RoleBeAttackImage>();
		m_Object = new GameObject("RoleBeAttackEff");
		m_Object.transform.parent = parent.transform; 
		m_Object.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		m_Object.transform.localRotation = Quaternion.identity;
		m_Object.transform.localScale = Vector3.one;
		ZalveFen.GTSceneManager.SetLayerRecursively(m_Object, parent.layer);
		m_Object.AddComponent<UIPanel>();
	}
	
	public void showBeAttackImage(Character hiter, GameObject damager)
	{
		if(damager != null)
		{
			new RoleBeAttackImage(this, m_Object, damager);
		}
	}
	
	public void destroyBeAttactImage(RoleBeAttackImage showImage)
	{
		m_DeleteImageShow.Add(showImage);
	}
	
	public void update()
	{
		// Destruction is deferred to update, so it never runs inside the tween callback that
		// queued the image.
		if (m_DeleteImageShow.Count > 0) 
		{
			foreach (RoleBeAttackImage image in m_DeleteImageShow)
			{
				image.destory();
			}
			m_DeleteImageShow.Clear();
		}
		if (FTSceneManager.GetManager ().getMainScene ().type <= SceneType.ST_Loading && m_Object.activeSelf) {
			m_Object.SetActive (false);
		} else if (FTSceneManager.GetManager ().getMainScene ().type > SceneType.ST_Loading && !m_Object.activeSelf) {
			m_Object.SetActive (true);
		}
	}
}
