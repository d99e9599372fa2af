/*
 * Shows a signed number in a chosen colour as a sign sprite followed by digit sprites, using
 * objects from the DT_NormalNum pool. initMono collects the tweens and slots under "NumMove",
 * create takes a pooled object, init names the sprites, and TweenComplete returns the object.
 */
using System.Collections.Generic;
using UnityEngine;

public class NormalDamageShow : DamageShowBase
{	
	/// <summary>
	/// Slot 0 is the sign sprite; digits occupy slots 1 onward.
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
			
			
			// Looks up num1 through numMAX_BIT inclusive; missing children or sprites are skipped.
			for (int i = 1; i != Helper.MAX_BIT + 1; i ++)
			{
				Transform numTran = moveTran.Find("num" + i);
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

    public override void reset()
    {
        base.reset();

		// Starts at 1 so the sign slot stays active; only digit slots are hidden.
		for (int i = 1; i < m_NumImages.Count; i ++)
		{
			m_NumImages[i].gameObject.SetActive(false);
		}
    }

    public void init(GameObject parent, Character owner, int num, DamageImageShow.ShowType type)
    {
        init(parent, owner);

        List<int> listNum = null;
        Helper.splitNum(num, out listNum);
		
		UISprite symbolSprite = m_NumImages[0];
		string numName = getColorName(type);
		// Zero counts as positive. Example: -25 with ST_RedNum names the sign "red_reduce", and
		// each digit entry d from splitNum becomes "red_d".
		if (num >= 0)
			symbolSprite.spriteName = numName + "_add";
		else
			symbolSprite.spriteName = numName + "_reduce";

        for (int i = 0; i != listNum.Count; i++)
        {
            UISprite sprite = m_NumImages[i + 1];
            sprite.spriteName = numName + "_" + listNum[i];
            sprite.gameObject.SetActive(true);
        }
    }
	
	/// <summary>
	/// Maps the display type to the prefix of the sprite names; any type not listed falls back to
	/// "orange".
	/// </summary>
	string getColorName(DamageImageShow.ShowType type)
	{
        switch (type)
        {
            case DamageImageShow.ShowType.ST_GreenNum:
                return "green";
            case DamageImageShow.ShowType.ST_RedNum:
                return "red";
            case DamageImageShow.ShowType.ST_BlueNum:
                return "blue";
            case DamageImageShow.ShowType.ST_GrayNum:
                return "gray";
            case DamageImageShow.ShowType.ST_OrangeNum:
			    return "orange";
            default:
                return "orange";
        }
	}
	
    protected override void TweenComplete()
    {
        DamageHolderManager.singleton().recyclingObj(DamageHolderManager.DamageType.DT_NormalNum, this.gameObject);
    }
	
	public static bool create(GameObject parent, Character owner, int num,DamageImageShow.ShowType type)
    {
        GameObject obj = DamageHolderManager.singleton().getObj(DamageHolderManager.DamageType.DT_NormalNum);
        NormalDamageShow sw = obj.GetComponent<NormalDamageShow>();
        if (sw == null)
            return false;

        sw.init(parent, owner, num, type);

        return true;
    }
}
