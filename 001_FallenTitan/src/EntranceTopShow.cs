/*
 * Runs the base TopShow init, then expects dataObj to be a JumpPoint (the cast throws otherwise).
 * It shows that point's entranceImageName sprite, taken from the damage atlas, on the "nameIcon"
 * child.
 */
using UnityEngine;

using FallenTitan;

/// <summary>
/// 入口顶通知显示
/// </summary>
public class EntranceTopShow : TopShow
{
    public EntranceTopShow()
    {
    }

    void Start()
    {

    }

    void Update()
    {

    }

	public override void init(object dataObj)
	{
		base.init(dataObj);
		
		Transform nameIcon = transform.Find("nameIcon");
		UISprite sprite = nameIcon.GetComponent<UISprite>();
		sprite.atlas = DamageViewer.getAtlas();
		
		JumpPoint point = (JumpPoint)dataObj;
		
		sprite.spriteName = point.entranceImageName;
		sprite.MakePixelPerfect();
	}
}
