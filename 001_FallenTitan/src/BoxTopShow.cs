/*
 * Shows the overhead display for a monster with a box-style health bar. It hands the monster to
 * the child BoxBloodShow, gives that bar's sprites their atlas and names, and delays hiding until
 * the bar's shrink animation has finished.
 */
using UnityEngine;
using FallenTitan;

public class BoxTopShow : TopShow 
{
    NoObstacleMonster m_Monster;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public override void hide()
    {
        BoxBloodShow mBloodShow = gameObject.GetComponentInChildren<BoxBloodShow>();
        if (mBloodShow != null)
        {
            // Hiding waits for the bar: registerChangeEnd calls onHpChangeEnd at once if the bar
            // is idle, or after mid has shrunk to top.
            mBloodShow.registerChangeEnd(onHpChangeEnd);
        }
        else
        {
            base.hide();
        }
    }

    void onHpChangeEnd()
    {
        base.hide();
    }

    public override void init(object dataObj)
    {
        base.init(dataObj);

        m_Monster = dataObj as NoObstacleMonster;

        BoxBloodShow mBloodShow = gameObject.GetComponentInChildren<BoxBloodShow>();
        // The bar reads this owner's hp details in Start and in every hp-change event.
        mBloodShow.setOwner(m_Monster);

        UIAtlas mAtlas  = DamageViewer.topShowAtlas();

        GameObject mObj = mBloodShow.gameObject;

        UISprite[] sprites = mObj.GetComponentsInChildren<UISprite>();

        foreach(UISprite sprite in sprites)
        {
            sprite.atlas = mAtlas;

            // A left pivot makes changes to x scale shrink the bar toward its left edge.
            sprite.pivot = UIWidget.Pivot.Left;

            if (sprite.gameObject.name == "buttom")
            {
                sprite.spriteName = "blood_buttom";
            }
            else if (sprite.gameObject.name == "mid")
            {
                sprite.spriteName = "blood_middle";
            }
            else if (sprite.gameObject.name == "top")
            {
                sprite.spriteName = "blood_top";
            }
        }

    }
}
