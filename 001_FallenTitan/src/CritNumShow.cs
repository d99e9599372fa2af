/*
 * Shows a critical-hit number as a row of digit sprites floating over a character, using objects
 * from the DT_CritNum pool. create takes a pooled object whose initMono has already collected the
 * tweens and sprite slots under "NumMove/numVec". init then names and places the digit sprites and
 * centres the row. TweenComplete hands the object back to the pool, whose reset hides every digit
 * slot.
 */
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;

public class CritNumShow : DamageShowBase
{
	UISprite m_CritShow;
	UISprite m_RaduceImage;
	Transform m_NumHolder;
	/// <summary>
	/// Digit slots taken from the children "num1" upward; slot 0 holds the first digit.
	/// </summary>
	List<UISprite> m_NumImages = new List<UISprite>();

    public override void initMono()
    {
        base.initMono();

        Transform moveTran = gameObject.transform.Find("NumMove");
        if (moveTran != null)
        {
            m_Alphas.AddRange(moveTran.GetComponents<TweenAlpha>());
			m_Positioins.AddRange(moveTran.GetComponents<TweenPosition>());
			m_Scales.AddRange(moveTran.GetComponents<TweenScale>());
			
			m_NumHolder = moveTran.Find("numVec");
			if (m_NumHolder != null)
			{
				Transform raduceTran = m_NumHolder.Find("raduce");
				if (raduceTran != null)
					m_RaduceImage = raduceTran.GetComponent<UISprite>();
				Transform critTran = m_NumHolder.Find("crit");
				if (critTran != null)
					m_CritShow = critTran.GetComponent<UISprite>();
				
				// Looks up num1 through num(MAX_BIT - 1). Missing children or sprites are skipped,
				// so the list can be shorter.
				for (int i = 1; i != Helper.MAX_BIT; i ++)
				{
					Transform numTran = m_NumHolder.Find("num" + i);
					if (numTran != null)
					{
						UISprite sprite = numTran.GetComponent<UISprite>();
						if (sprite != null)
						{
							m_NumImages.Add(sprite);
						}
					}
				}
			}
        }
    }

    public override void reset()
    {
        base.reset();

		for (int i = 0; i < m_NumImages.Count; i ++)
		{
			m_NumImages[i].gameObject.SetActive(false);
		}
    }

    public void init(GameObject parent, Character owner, int num)
    {
        init(parent, owner);

        List<int> listNum = null;
        Helper.splitNum(num, out listNum);
		
		UISprite raduceSprite = m_NumImages[0];
		string numName = "red_";
        // Digits start just past the right edge of the "raduce" sprite. Example: raduce at x 0
        // with scale 40 gives posX 37. Three digits of scale 40 then sit at 37, 67 and 97, leaving
        // posX at 127.
        float posX = m_RaduceImage.transform.localPosition.x + m_RaduceImage.transform.localScale.x - 3;

        for (int i = 0; i != listNum.Count; i++)
        {
            UISprite sprite = m_NumImages[i];
            sprite.spriteName = numName + listNum[i];
            sprite.gameObject.SetActive(true);
            sprite.transform.localPosition = new Vector3(posX, 0, 0);
            posX += (sprite.transform.localScale.x * 3) / 4;
        }

        // Shifting the holder left by half the end position (-63.5 in that example) roughly
        // centres the row on the object.
        m_NumHolder.transform.localPosition = new Vector3(-posX / 2, 0, 0);
    }

    protected override void TweenComplete()
    {
        DamageHolderManager.singleton().recyclingObj(DamageHolderManager.DamageType.DT_CritNum, this.gameObject);
    }

	
	public static bool create(GameObject parent, Character owner, int num)
    {
        GameObject obj = DamageHolderManager.singleton().getObj(DamageHolderManager.DamageType.DT_CritNum);
        CritNumShow sw = obj.GetComponent<CritNumShow>();
        if (sw == null)
            return false;

        sw.init(parent, owner,num);

        return true;
    }
}
