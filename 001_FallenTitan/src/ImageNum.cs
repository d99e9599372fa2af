/*
 * Shows a non-negative integer as a row of digit sprites from an NGUI atlas. Each redraw destroys
 * the current children and adds one sprite per digit, working from the last digit leftward with
 * right pivots so the number ends at this object's origin. Middle alignment then moves the object
 * itself; Left and Right leave it in place.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 飘字伤害
/// </summary>

public class ImageNum : MonoBehaviour
{
	public enum Align
	{
		Left,
		Right,
		Middle
	}
	
	public Align				align = Align.Left;
	public List<string> 		spriteName;
	public UIAtlas				atlas;
	
	/// <summary>
	/// -1 means no number; nothing is drawn while num is negative.
	/// </summary>
	public int					num = -1;

	// Use this for initialization
	void Start ()
	{
		if (num >= 0)
			updateShow();
	}
	
	private void updateShow(int kind = 0)
	{
		if (num < 0)
			return;
		
		if (atlas == null)
			return;
		
		if (spriteName == null)
			return;
		
		// spriteName is indexed by digit value, so all ten digits 0 to 9 need an entry.
		if (spriteName.Count < 10)
			return;
		
		foreach (Transform child in transform)
		{
			GameObject.Destroy(child.gameObject);
		}
		
		string display_num = num.ToString();
		Vector3 off = Vector3.zero;
		float scale = 0;
		for (int i = display_num.Length-1; i >= 0; i--)
		{
			char c = display_num[i];
			int j = Convert.ToInt32(c.ToString());
			string sprite = spriteName[j];
			if (kind == 1)
			{
				// Kind 1 uses the variant sprite named with a "_w" suffix, e.g. "3" becomes "3_w".
				sprite += "_w";
			}
			
			GameObject go = new GameObject(c.ToString());
			go.transform.parent = this.transform;
			go.layer = this.gameObject.layer;
			UISprite us = go.AddComponent<UISprite>();
			us.atlas = atlas;
			us.pivot = UIWidget.Pivot.Right;
			us.spriteName = sprite;
			us.MakePixelPerfect();
			
			go.transform.localPosition = off;

			us.depth = 20;
			
			scale = go.transform.localScale.x;
			// After MakePixelPerfect the x scale is the sprite width, so each next digit is placed
			// one width further left.
			off.x -= go.transform.localScale.x;
		}

		if (align == Align.Middle)
		{
			Vector3 outpos = this.gameObject.transform.localPosition;
			// Integer division sets x to (length/2 + 1) * last digit width, e.g. 3 digits of width
			// 20 give (1 + 1) * 20 = 40.
			this.gameObject.transform.localPosition = new Vector3((display_num.Length/2+1)*scale,outpos.y,outpos.z);
		}
	}
	
	private void Update()
	{
	}
	
	public void setNum(int n)
	{
		// Redraws only when the value changes, whereas the two-argument overload always redraws to
		// apply the kind.
		if (n != num)
		{
			num = n;
			updateShow();
		}
	}
	
	public void setNum(int n, int kind)
	{
		num = n;
		updateShow(kind);
	}
}
