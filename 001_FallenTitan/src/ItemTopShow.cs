/*
 * Shows a floating label for a dropped item or gold pile, with a background sprite stretched to
 * the label's width. init builds the text from the drop data, loads the top-show atlas onto the
 * backgrounds, activates the gold or item background and scales its x to the label width plus 25.
 * Start reapplies the atlas and sprite names and widens every active child sprite by the same
 * rule, so the background width follows the text.
 */
using UnityEngine;

public class ItemTopShow : TopShow
{

    // Use this for initialization
    public ItemTopShow()
    {

    }
    /// <summary>
    /// GetComponentsInChildren here skips inactive objects, so only active sprites, including the
    /// background init switched on, are rescaled.
    /// </summary>
    void Start()
    {
        //过来时 已经是全部显示了
        Transform itemBgTrans = transform.Find("item_bg");
        UISprite itemNameBg = itemBgTrans.GetComponent<UISprite>();
        itemNameBg.atlas = DamageViewer.topShowAtlas();
        itemNameBg.spriteName = "item_name_bg";
        itemNameBg.type = UISprite.Type.Sliced;
        itemNameBg.fillCenter = true;

        Transform goldBgTrans = transform.Find("gold_bg");
        UISprite goldNameBg = goldBgTrans.GetComponent<UISprite>();
        goldNameBg.atlas = DamageViewer.topShowAtlas();
        goldNameBg.spriteName = "gold_name_bg";
        goldNameBg.type = UISprite.Type.Sliced;
        goldNameBg.fillCenter = true;

        UILabel nameLabel = GetComponentInChildren<UILabel>();
        Vector2 labelSize = FallenTitan.FTFunctionClass.ComputeLabelSize(nameLabel.gameObject);
        Helper.Log(labelSize.x);
        UISprite[] uiSprites = GetComponentsInChildren<UISprite>();
        foreach (UISprite sprite in uiSprites)
        {
            Vector3 backScale = sprite.gameObject.transform.localScale;
            sprite.gameObject.transform.localScale = new Vector3(labelSize.x + 25, backScale.y, backScale.z);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }


    public override void init(System.Object dataObj)
    {
        base.init(dataObj);

        // Expects an FTDropItem as the data object.
        FTDropItem dropItem = dataObj as FTDropItem;

        string textStr = string.Empty;
        // Items show the table color prefix followed by the name, or "NoneType:" plus the id when
        // the id is not in the object table; gold shows the count followed by the localized word;
        // other drop types leave the text empty.
        if (dropItem.type == FTDropItem.Type.Item)
        {

            Type_Object gameItem = Local_Type_Object.getInstance().GetObj((uint)dropItem.id);
            if (gameItem == null)
            {
                textStr = "NoneType:"+dropItem.id.ToString();
            }
            else
            {
                textStr = gameItem.s_color + gameItem.m_name;
            }
        }
        else if (dropItem.type == FTDropItem.Type.Gold)
        {
            textStr = dropItem.count.ToString() + Localization.Localize("silver");
        }

        UILabel Label = transform.Find("name").GetComponent<UILabel>();
        Label.text = textStr;
        Vector2 labelSize = FallenTitan.FTFunctionClass.ComputeLabelSize(Label.gameObject);
        
        UIAtlas atlas = Resources.Load("ui/top_show/TopShow", typeof(UIAtlas)) as UIAtlas;
        // Passing true includes inactive children, so both backgrounds get the atlas and sliced
        // type before one is chosen.
        UISprite[] uiSprites = gameObject.GetComponentsInChildren<UISprite>(true);
        foreach (UISprite sprite in uiSprites)
        {
            sprite.atlas = atlas;
            sprite.type = UISprite.Type.Sliced;
            if (sprite.gameObject.name == "gold_bg")
            {
                sprite.spriteName = "gold_name_bg";
            }
            else if (sprite.gameObject.name == "item_bg")
            {
                sprite.spriteName = "item_name_bg";
            }
        }
        string stateName;
        // Every drop type other than gold uses the item background.
        if(dropItem.type == FTDropItem.Type.Gold)
        {
            stateName = "gold_bg";
        }
        else
        {
            stateName = "item_bg";
        }
        GameObject showBg = transform.Find(stateName).gameObject;
        showBg.SetActive(true);
        Helper.Log(labelSize.x);
        // A label 80 units wide gives an x scale of 105.
        showBg.transform.localScale = new Vector3(labelSize.x + 25, showBg.transform.localScale.y, showBg.transform.localScale.z);
        Helper.Log(Label.GetComponent<UILabel>().text);
        Vector2 computedSize = FallenTitan.FTFunctionClass.ComputeLabelSize(Label.gameObject);
        Helper.Log(computedSize.x);
    }
}
