/*
 * Flashes a blood overlay in the four screen corners while the local player's HP is low. The
 * constructor builds four pulsing corner sprites on a hidden panel and subscribes to the local
 * player's HP, max HP and death events. onHpChange either hides the overlay or shows it with a
 * pulse period tied to the remaining HP, and the death handler hides it. destory must be called to
 * unsubscribe before the object is discarded.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using FallenTitan;

class DieWarningUI
{
	private GameObject m_Object;
	/// <summary>
	/// One alpha tween per corner sprite; showWarning rewrites all their durations together.
	/// </summary>
	List<TweenAlpha> m_AlphaControler = new List<TweenAlpha>();
	
	public DieWarningUI(GameObject parent)
	{
		m_Object = new GameObject("DieWarning");
		m_Object.transform.parent = parent.transform;
		m_Object.transform.localPosition = new Vector3(0,0,-10);
		m_Object.transform.localRotation = Quaternion.identity;
		m_Object.transform.localScale = Vector3.one;
		m_Object.AddComponent<UIPanel>();
		
		UIAtlas atlas = DamageViewer.getAtlas();
		
		Camera uiCamera = FTSceneManager.GetManager().getMainScene().getUICamera();
		
		Vector3 GUIPointer = new Vector3();
		GameObject topLeft = new GameObject("LeftTop");
		topLeft.transform.parent = m_Object.transform;
		topLeft.transform.localPosition = Vector3.zero;
		topLeft.transform.localRotation = Quaternion.identity;
		topLeft.transform.localScale = Vector3.one;
		UISprite topLeftSprite = topLeft.AddComponent<UISprite>();
		topLeftSprite.atlas = atlas;
		topLeftSprite.spriteName = "xue";
		topLeftSprite.MakePixelPerfect();
		// Doubles the pixel-perfect size. With a TopLeft pivot, the sprite's anchor corner is the
		// point that gets placed on the screen corner.
		topLeft.transform.localScale *= 2;
		topLeftSprite.pivot = UIWidget.Pivot.TopLeft;
		
		GUIPointer.x = 0;
		GUIPointer.y = Screen.height;
		// Converts the top-left screen pixel (0, Screen.height) into the UI camera's world space,
		// so the sprite sits on that corner at any resolution. The local nudge afterwards moves it
		// one unit left and up.
		GUIPointer = uiCamera.ScreenToWorldPoint(new Vector3(GUIPointer.x, GUIPointer.y, 0));
		topLeft.transform.position = new Vector3(GUIPointer.x, GUIPointer.y, GUIPointer.z);
		topLeft.transform.localPosition = new Vector3(topLeft.transform.localPosition.x - 1, topLeft.transform.localPosition.y + 1, 0);
		
		// Pulses alpha back and forth between 0.3 and 1; showWarning replaces the duration.
		TweenAlpha topLeftTween = topLeft.AddComponent<TweenAlpha>();
		topLeftTween.from = 0.3f;
		topLeftTween.to = 1.0f;
		topLeftTween.duration = 0.6f;
		topLeftTween.delay = 0;
		topLeftTween.style = UITweener.Style.PingPong;
		topLeftTween.method = UITweener.Method.Linear;
		m_AlphaControler.Add(topLeftTween);
		
		GameObject topRight = new GameObject("RightTop");
		topRight.transform.parent = m_Object.transform;
		topRight.transform.localPosition = Vector3.zero;
		topRight.transform.localRotation = Quaternion.identity;
		topRight.transform.localScale = Vector3.one;
		UISprite topRightSprite = topRight.AddComponent<UISprite>();
		topRightSprite.atlas = atlas;
		topRightSprite.spriteName = "xue";
		topRightSprite.MakePixelPerfect();
		topRight.transform.localScale *= 2;
		// Rotating 180 degrees about Y mirrors the sprite, so from its TopLeft pivot it extends
		// leftwards into the screen from the top-right corner.
		topRight.transform.Rotate(new Vector3(0, 180, 0));
		topRightSprite.pivot = UIWidget.Pivot.TopLeft;
		
		GUIPointer.x = Screen.width;
		GUIPointer.y = Screen.height;
		GUIPointer = uiCamera.ScreenToWorldPoint(new Vector3(GUIPointer.x, GUIPointer.y, 0));
		topRight.transform.position = new Vector3(GUIPointer.x, GUIPointer.y, GUIPointer.z);
		topRight.transform.localPosition = new Vector3(topRight.transform.localPosition.x - 1, topRight.transform.localPosition.y + 1, 0);
		
		TweenAlpha topRightTween = topRight.AddComponent<TweenAlpha>();
		topRightTween.from = 0.3f;
		topRightTween.to = 1.0f;
		topRightTween.duration = 0.6f;
		topRightTween.delay = 0;
		topRightTween.style = UITweener.Style.PingPong;
		topRightTween.method = UITweener.Method.Linear;
		m_AlphaControler.Add(topRightTween);
		
		GameObject bottomRight = new GameObject("RightButtom");
		bottomRight.transform.parent = m_Object.transform;
		bottomRight.transform.localPosition = Vector3.zero;
		bottomRight.transform.localRotation = Quaternion.identity;
		bottomRight.transform.localScale = Vector3.one;
		UISprite bottomRightSprite = bottomRight.AddComponent<UISprite>();
		bottomRightSprite.atlas = atlas;
		bottomRightSprite.spriteName = "xue";
		bottomRightSprite.MakePixelPerfect();
		bottomRight.transform.localScale *= 2;
		// Rotating 180 degrees about both X and Y flips the sprite both ways, so it extends up and
		// left from the bottom-right corner.
		bottomRight.transform.Rotate(new Vector3(180, 180, 0));
		bottomRightSprite.pivot = UIWidget.Pivot.TopLeft;
		
		GUIPointer.x = Screen.width;
		GUIPointer.y = 0;
		GUIPointer = uiCamera.ScreenToWorldPoint(new Vector3(GUIPointer.x, GUIPointer.y, 0));
		bottomRight.transform.position = new Vector3(GUIPointer.x, GUIPointer.y, GUIPointer.z);
		bottomRight.transform.localPosition = new Vector3(bottomRight.transform.localPosition.x - 1, bottomRight.transform.localPosition.y + 1, 0);
		
		TweenAlpha bottomRightTween = bottomRight.AddComponent<TweenAlpha>();
		bottomRightTween.from = 0.3f;
		bottomRightTween.to = 1.0f;
		bottomRightTween.duration = 0.6f;
		bottomRightTween.delay = 0;
		bottomRightTween.style = UITweener.Style.PingPong;
		bottomRightTween.method = UITweener.Method.Linear;
		m_AlphaControler.Add(bottomRightTween);
		
		GameObject bottomLeft = new GameObject("LeftButtom");
		bottomLeft.transform.parent = m_Object.transform;
		bottomLeft.transform.localPosition = Vector3.zero;
		bottomLeft.transform.localRotation = Quaternion.identity;
		bottomLeft.transform.localScale = Vector3.one;
		UISprite bottomLeftSprite = bottomLeft.AddComponent<UISprite>();
		bottomLeftSprite.atlas = atlas;
		bottomLeftSprite.spriteName = "xue";
		bottomLeftSprite.MakePixelPerfect();
		bottomLeft.transform.localScale *= 2;
		// Rotating 180 degrees about X flips the sprite vertically, so it extends upward from the
		// bottom-left corner.
		bottomLeft.transform.Rotate(new Vector3(180, 0, 0));
		bottomLeftSprite.pivot = UIWidget.Pivot.TopLeft;
		
		GUIPointer.x = 0;
		GUIPointer.y = 0;
		GUIPointer = uiCamera.ScreenToWorldPoint(new Vector3(GUIPointer.x, GUIPointer.y, 0));
		bottomLeft.transform.position = new Vector3(GUIPointer.x, GUIPointer.y, GUIPointer.z);
		bottomLeft.transform.localPosition = new Vector3(bottomLeft.transform.localPosition.x - 1, bottomLeft.transform.localPosition.y + 1, 0);
		
		TweenAlpha bottomLeftTween = bottomLeft.AddComponent<TweenAlpha>();
		bottomLeftTween.from = 0.3f;
		bottomLeftTween.to = 1.0f;
		bottomLeftTween.duration = 0.6f;
		bottomLeftTween.delay = 0;
		bottomLeftTween.style = UITweener.Style.PingPong;
		bottomLeftTween.method = UITweener.Method.Linear;
		m_AlphaControler.Add(bottomLeftTween);
		
		// Stays hidden until the first low-HP event.
		m_Object.SetActive(false);
		
		ClientEvent.singleton().registerEvent(EventId.HpChange, onHpChange, FTPlayerLocal.Instance());
		ClientEvent.singleton().registerEvent(EventId.RoleDie, onRoleDie, FTPlayerLocal.Instance());
		ClientEvent.singleton().registerEvent(EventId.MaxHpChange, onHpChange, FTPlayerLocal.Instance());
	}
	
	public void destory()
	{
		// Unregisters the three handlers registered in the constructor, then destroys the panel
		// and its corner sprites.
		ClientEvent.singleton().unregisterEvent(EventId.HpChange, onHpChange);
		ClientEvent.singleton().unregisterEvent(EventId.RoleDie, onRoleDie);
		ClientEvent.singleton().unregisterEvent(EventId.MaxHpChange, onHpChange);
		UnityEngine.Object.Destroy(m_Object);
	}
	
	private void onHpChange(EventId eveId, EventBase data)
	{
		int hpNow = FTPlayerLocal.roleInfo.m_hpnow;
        int hpFull = FTPlayerLocal.roleInfo.m_hpfull;

        // Scales the HP fraction so that 20% HP maps to 1; anything above 1 hides the overlay.
        float hpper = (float)hpNow / hpFull;

        float ShowHPScale = 0.2f;

        hpper = hpper / ShowHPScale;

        if (hpper > 1.0f)
        {
            stop();
			return;
        }

        float maxScale = 0.8f;
        float minScale = 0.2f;
        // The tween duration is 0.6 * hpper + 0.2, so the pulse quickens as HP drops. For example,
        // 10% HP gives hpper 0.5 and a 0.5 s pulse, 0 HP gives 0.2 s, and 20% HP gives 0.8 s.
        float scale = (maxScale - minScale) * hpper + minScale;
		
		showWarning(scale);
	}
	
	private void onRoleDie(EventId eveId, EventBase data)
	{
		// Only a RoleMove event id re-shows the overlay, with the fastest 0.2 s pulse. Any other
		// id, including the RoleDie this handler is registered for, hides it.
		if (eveId == EventId.RoleMove)
		{
			showWarning(0.2f);
			return;
		}
		
		stop();
	}
	
	/// <summary>
	/// The parameter is the tween duration in seconds. Tweens are re-enabled in case they were
	/// turned off, and both steps skip writes that would change nothing.
	/// </summary>
	private void showWarning(float during)
	{
		if (false == m_Object.activeSelf)
		{
			m_Object.SetActive(true);
		}
		
		foreach (TweenAlpha v in m_AlphaControler)
		{
			if (v.duration != during)
			{
				v.duration = during;
			}
			
			if (false == v.enabled)
			{
				v.enabled = true;
			}
		}
	}
	
	private void stop()
	{
		// Unity reports a destroyed GameObject as null, so stop does nothing after destory. stop
		// only deactivates the panel; the tweens keep their settings.
		if (m_Object == null)
		{
			return;
		}
		
		if (m_Object.activeSelf)
		{
			m_Object.SetActive(false);
		}
	}
}
