/*
 * Drives a monster's head-top blood bar. init binds the child SceneBloodShow to the monster and
 * assigns sprites for the three bar layers; hide, when a blood bar exists, hands the bar a
 * callback and runs the base hide only when that callback fires.
 */
using UnityEngine;
using FallenTitan;
public class MonsterTopShow : TopShow
{
    Monster m_Monster;
    // Use this for initialization
    public MonsterTopShow()
    {

    }
    void Start()
    {

    }
    

    void Update()
    {

    }

    /// <summary>
    /// Without a blood bar the base hide runs at once.
    /// </summary>
    public override void hide()
    {
        SceneBloodShow showBlood = gameObject.GetComponentInChildren<SceneBloodShow>();
        if (showBlood != null)
        {
            showBlood.registerChangeEnd(onHpChangeEnd);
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
    
    public override void init(System.Object dataObj)
    {
        base.init(dataObj);

        // Expects a Monster as data and a SceneBloodShow among the children.
        m_Monster = dataObj as Monster;

        SceneBloodShow showBlood = gameObject.GetComponentInChildren<SceneBloodShow>();
        showBlood.setOwner(m_Monster);

        UIAtlas atlas = DamageViewer.topShowAtlas();
        GameObject hpObj = showBlood.gameObject;
        UISprite[] uiSprites = hpObj.GetComponentsInChildren<UISprite>();
        foreach (UISprite sprite in uiSprites)
        {
            sprite.atlas = atlas;
            // Every bar layer gets a left pivot.
            sprite.pivot = UIWidget.Pivot.Left;
            if(sprite.gameObject.name == "buttom")
            {
                sprite.spriteName = "blood_buttom";
            }
            else if(sprite.gameObject.name == "mid")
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
