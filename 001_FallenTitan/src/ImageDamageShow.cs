/*
 * Shows a single sprite, chosen by name, as a floating damage image from the DT_SingleImage pool.
 * initMono collects alpha and position tweens (no scale tweens) from the "move" child, plus the
 * "image" sprite. create takes a pooled object, init sets its sprite, and TweenComplete returns
 * the object to the same pool.
 */
using System.Collections.Generic;
using UnityEngine;

public class ImageDamageShow : DamageShowBase
{
	
	UISprite m_Image;
	
    public override void initMono()
    {
        base.initMono();

        Transform moveTran = gameObject.transform.Find("move");
        if (moveTran != null)
        {
            m_Alphas.AddRange(moveTran.GetComponents<TweenAlpha>());
			m_Positioins.AddRange(moveTran.GetComponents<TweenPosition>());
			
			Transform imageTran = moveTran.Find("image");
			if (imageTran != null)
				m_Image = imageTran.GetComponent<UISprite>();
        }
    }

    public override void reset()
    {
        base.reset();
    }

    public void init(GameObject parent, Character owner, string imageName)
    {
        init(parent, owner);

        // Replaces the sprite shown by the pooled object; reset leaves it unchanged until the next
        // init.
        m_Image.spriteName = imageName;
    }

    protected override void TweenComplete()
    {
        DamageHolderManager.singleton().recyclingObj(DamageHolderManager.DamageType.DT_SingleImage, this.gameObject);
    }

    public static bool create(GameObject parent, Character owner, string imageName)
    {
        GameObject obj = DamageHolderManager.singleton().getObj(DamageHolderManager.DamageType.DT_SingleImage);
        ImageDamageShow sw = obj.GetComponent<ImageDamageShow>();
        if (sw == null)
            return false;

        sw.init(parent, owner, imageName);

        return true;
    }
}
