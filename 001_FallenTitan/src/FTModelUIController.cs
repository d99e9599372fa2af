/*
 * Attached to a model's GameObject, it stores the model's owner object and builds a pixel-perfect
 * NGUI root under a "ui" child placed above the model. InitUI must run before getOwner, which
 * reads the stored owner. Update forwards to an attribute-change display when one is set.
 */
using System;
using UnityEngine;

using FallenTitan;

public class FTModelUIController : MonoBehaviour
{
	private object m_Owner;

	//	ui根
	private Transform m_Ui;
	private float m_LastDis;
	private Transform m_StandardUi;
	
	private ShowAttriChange m_AttriShow;
	
	public FTModelUIController()
	{
		
	}
	
	/// <summary>
	/// Matches T only against the owner's exact type, its base type, or that base's base. Deeper
	/// ancestors and interfaces return null, and an owner not yet set by InitUI throws.
	/// </summary>
	public T getOwner<T>() where T: class
	{
		if (typeof(T) == m_Owner.GetType())
		{
			return m_Owner as T;
		}
		
		if (typeof(T) == m_Owner.GetType().BaseType)
		{
			return m_Owner as T;
		}
		
		if (typeof(T) == m_Owner.GetType().BaseType.BaseType)
		{
			return m_Owner as T;
		}
		
		return null;
	}
	
	public void InitUI(object o, float height)
	{
		if (o == null)
		{
			return;
		}
		
		m_Owner = o;
		
		GameObject root = new GameObject("ui");
		m_Ui = root.transform;
		root.transform.parent = transform;
		// Places the UI half a unit above the height supplied for the model.
		root.transform.localPosition = new Vector3(0, height + 0.5f, 0);
		root.transform.localScale = new Vector3(FTPlayerLocal.UILocalScale, FTPlayerLocal.UILocalScale, 1);

		GameObject gameRoot = new GameObject("root");
		gameRoot.transform.parent = root.transform;
		gameRoot.transform.localPosition = Vector3.zero;
		
		UIRoot ui = gameRoot.AddComponent<UIRoot>();
		ui.scalingStyle = UIRoot.Scaling.PixelPerfect;
	}
	
	private string getActiveObj(Type type)
	{
		if (type == typeof(Npc))
		{
			return "npc";
		}
		
		// Matches only direct subclasses of Player, not Player itself.
		if (type.BaseType == typeof(Player))
		{
			return "player";
		}
		
		if (type == typeof(Monster))
		{
			return "monster";
		}

		if (type == typeof(FTDropItem))
		{
			return "item";
		}
		
		return string.Empty;
	}

	private void FaceUIToCamera()
	{
		if (m_Ui == null)
		{
			return;
		}
		
		Camera uiCamera = FTSceneManager.GetManager().getMainScene().getSceneCamera();
		
		if (uiCamera == null)
		{
			return;
		}

		float angle = Vector3.Angle(m_Ui.forward, uiCamera.transform.forward);

		// Skips turning when the UI and the camera already face within 5 degrees of each other.
		if (angle < 5)
		{
			return;
		}
		
		m_Ui.forward = uiCamera.transform.forward;
	}

	public void setEnable(bool b)
	{
		// Looks up the child by name, so it depends on the "ui" object created in InitUI.
		Transform ui = transform.Find("ui");
		
		ui.gameObject.SetActive(b);
	}

	private void ScaleUIToCamera()
	{
		if (m_Ui == null)
		{
			return;
		}
		
		Camera uiCamera = FTSceneManager.GetManager().getMainScene().getSceneCamera();
		
		if (uiCamera == null)
		{
			return;
		}
		
		if (m_StandardUi == null)
		{
			if (FTPlayerLocal.Instance().obj == null)
			{
				return;
			}
			m_StandardUi = FTPlayerLocal.Instance().obj.transform.Find("ui");
			if (m_StandardUi == null)
			{
				return;
			}
		}
		
		float dis = (m_Ui.position - uiCamera.transform.position).magnitude;
		
		// Rescales only when the camera distance has changed by at least 0.5 since the last
		// rescale. The scale is 3.7 times this UI's distance divided by the local player's UI
		// distance, so a UI twice as far away gets 7.4.
		if (Math.Abs(dis - m_LastDis) < 0.5f)
		{
			return;
		}
		
		float standardDis = (m_StandardUi.position - uiCamera.transform.position).magnitude;

		float scale = 3.7f*dis / standardDis;
		
		m_Ui.localScale = new Vector3(scale, scale, 1);
		
		m_LastDis = dis;
	}

	private void Update()
	{
		if (m_AttriShow != null)
		{
			m_AttriShow.update();
		}
	}
	
	public void Start()
	{
		m_AttriShow = null;
	}
}
