/*
 * Base class for floating damage displays. Subclasses fill the tween lists in initMono, init
 * places the object in UI space over a character, and Update keeps it over the same world point
 * each frame. reset re-enables and rewinds every collected tween so a pooled object can play
 * again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;

public class DamageShowBase : MonoBehaviour 
{
    /// <summary>
    /// Stays null until init runs, which keeps Update idle on a pooled object that has not been
    /// placed.
    /// </summary>
    Transform m_Tran;
    Vector3 m_ScenePos;

    public virtual void initMono()
    {
    }
	
	protected List<TweenAlpha> m_Alphas = new List<TweenAlpha>();
	protected List<TweenPosition> m_Positioins = new List<TweenPosition>();
	protected List<TweenScale> m_Scales = new List<TweenScale>();
	
    public virtual void reset()
    {
		if (m_Alphas.Count != 0)
		{
			foreach (TweenAlpha a in m_Alphas)
			{
				if (!a.enabled)
					a.enabled = true;
				a.Reset();
			}
		}
		if (m_Positioins.Count != 0)
		{
			foreach (TweenPosition t in m_Positioins)
			{
				if (!t.enabled)
					t.enabled = true;
				t.Reset();
			}
		}
		if (m_Scales.Count != 0)
		{
			foreach (TweenScale s in m_Scales)
			{
				if (!s.enabled)
					s.enabled = true;
				s.Reset();
			}
		}
    }

    protected void init(GameObject parent, Character owner)
    {
        //父亲和自己
        m_Tran = transform;
        m_Tran.parent = parent.transform;
        m_Tran.localScale = Vector3.one;

        //场景坐标
        Vector3 characterScenePos = owner.pos;
        Camera sceneCamera = FTCharacterManager.GetManager().GetScene().getSceneCamera();
        Camera uiCamera = FTCharacterManager.GetManager().GetScene().getUICamera();
        // Picks a random world point near the character: x and z within ±1, and y at three
        // quarters of its height within ±0.2. The point is fixed here, so the number does not
        // follow later moves of the character.
        m_ScenePos = new Vector3(characterScenePos.x + UnityEngine.Random.Range(-1f, 1f),
            characterScenePos.y + owner.height * 3f / 4f + UnityEngine.Random.Range(-0.2f, 0.2f),
            characterScenePos.z + UnityEngine.Random.Range(-1f, 1f));
        Vector3 screenPos = sceneCamera.WorldToScreenPoint(m_ScenePos);
        screenPos.z = 0;
        // Moves the origin to the screen centre, then scales by the UI camera size. Example: on a
        // 1280 by 720 screen, point (840, 460) becomes (200, 100), times orthographicSize.
        screenPos.x -= Screen.width / 2f;
        screenPos.y -= Screen.height / 2f;
        screenPos *= uiCamera.orthographicSize;
        m_Tran.localPosition = screenPos;
    }
	
	void Update ()
    {
        if (m_Tran == null) return;
        Camera cameraScene = FTCharacterManager.GetManager().GetScene().getSceneCamera();
        Camera ui = FTCharacterManager.GetManager().GetScene().getUICamera();
        Vector3 screenPos = cameraScene.WorldToScreenPoint(m_ScenePos);
        screenPos.z = 0;
        screenPos.x -= Screen.width / 2f;
        screenPos.y -= Screen.height / 2f;
        screenPos *= ui.orthographicSize;
        m_Tran.localPosition = screenPos;
	}
	
	protected virtual void TweenComplete()
	{
		
	}
}
