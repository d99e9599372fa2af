/*
 * Drives a shop purchase panel for one item: its icon, name, attribute bonuses and a price that
 * depends on a chosen day option. Start picks the item, hooks ChooseDay to the moveFont dragend
 * callback and fills the panel with UpdateTO_Screen. The item is ShoppingManager's single object,
 * or the first entry of its list when buyMucth is set. On each selection, getFashion maps the
 * moveFont choice to a day count and finds the matching price entry. That entry is stored in
 * ShoppingManager.fashion_prise and shown in both price labels. goldBuy and goldvoucher toggle
 * ShoppingManager.is_voucher and the price display. Attribute text is built from queries on the
 * local game.db.
 */
using UnityEngine;
using System.Collections;
using ZalveFen;
using PBMessage;
using System.Collections.Generic;

public class ShopingListen : MonoBehaviour
{
    private List<ShopObject> shopList = null;
    public GameObject goodsObj;
    /// <summary>
    /// When false, only ShoppingManager._OneObj is shown; when true, the first entry of its list is
    /// shown.
    /// </summary>
    public bool buyMucth;
    /// <summary>
    /// Number of items: 1 in single mode, the list count otherwise.
    /// </summary>
    private int length;

    private moveFont moveFont = null;
    private ShopObject shop_obj = null;

	// Use this for initialization
	void Start () 
    {
        if (goodsObj == null)
        {
            // Falls back to the template child when no goods object was assigned in the inspector.
            goodsObj = this.transform.Find("Camera/Panel/body/shop/template").gameObject;
        }
        moveFont = this.transform.Find("Camera/Panel/day").GetComponent<moveFont>();
        if (moveFont == null)
        {
            Helper.LogError("shopingListen.cs  movefont is null....");
        }
        // ChooseDay becomes moveFont's dragend callback; getFashion then reads
        // moveFont.select_num.
        moveFont.dragend = new DragEnd(ChooseDay);

        if(buyMucth != true)
        {
            length = 1;
            shop_obj = ShoppingManager.GetInterface()._OneObj;
            UpdateTO_Screen();
        }
        else
        {
            shopList = ShoppingManager.GetInterface().GetList();
            length = shopList.Count;

            // An empty list leaves the panel unfilled and shop_obj null.
            if(length <= 0)
            {
                return;
            }

            shop_obj = shopList[0];
            UpdateTO_Screen();
            
        }
        
	}
	
	// Update is called once per frame
	void Update () 
    {

	}

    public void UpdateTO_Screen()
    {
        if(goodsObj == null)
        {
            return;
        }
        UILabel grossPrice = this.transform.Find("Camera/Panel/body/shop/check/gross_price/price").GetComponent<UILabel>();
        UILabel price = goodsObj.transform.Find("price").GetComponent<UILabel>();

        UILabel name = goodsObj.transform.Find("name").GetComponent<UILabel>();
        UITexture icon = goodsObj.transform.Find("icon").GetComponent<UITexture>();

        // Icons are loaded asynchronously from the pak, under the icon/ prefix.
        StartCoroutine(setTexture("icon/" + shop_obj.m_objecticon, icon));

        name.text = shop_obj.goodsName;

        UILabel limit_time = this.transform.Find("Camera/Panel/body/property/detail").GetComponent<UILabel>();
        // Kind 5 items are looked up as suits, which first resolve to one member's fashion id;
        // other kinds are looked up directly.
        if (shop_obj.m_kindid == 5)
        {
            limit_time.text = fashionSuit((int)shop_obj.m_itemtypeid);
        }
        else
        {
            limit_time.text = fashionProperty((int)shop_obj.m_itemtypeid);
        }

        // With no price entries, the honor_price row is hidden and the price labels keep their
        // current text.
        if (shop_obj.m_fashionprise.Count == 0)
        {
            //购买价格时间为零时  移除表示有价格时间的组件
            GameObject day_Ck = this.transform.Find("Camera/Panel/body/shop/check/honor_price").gameObject;
            day_Ck.SetActive(false);
        }
        else
        {
            //购买价格时间有数据时
            PBMessage.GM_FashionPrise fp = this.getFashion();
            // If no entry matches the selected day, the price labels stay unchanged and
            // fashion_prise is not updated.
            if (fp == null)
                return;
            ShoppingManager.GetInterface().fashion_prise = fp;
            grossPrice.text = fp.prise.ToString();
            price.text = fp.prise.ToString();
        }
    }

    private void ChooseDay()
    {
        if(shop_obj.m_fashionprise.Count == 0)
        {
            return ;
        }
        PBMessage.GM_FashionPrise fp = this.getFashion();
        if (fp == null)
            return;
        ShoppingManager.GetInterface().fashion_prise = fp;
        UILabel price = goodsObj.transform.Find("price").GetComponent<UILabel>();
        price.text =  fp.prise.ToString();

        UILabel grossPrice = this.transform.Find("Camera/Panel/body/shop/check/gross_price/price").GetComponent<UILabel>();
        grossPrice.text = fp.prise.ToString();
    }
    private PBMessage.GM_FashionPrise getFashion()
    {
        int day = 0;
        // select_num 1 means 30 days, 2 means 0 days and 3 means 7 days; any other value also
        // searches for day 0.
        if (this.moveFont.select_num == 1)
        {
            day = 30;
        }
        else if (this.moveFont.select_num == 2)
        {
            day = 0;
        }
        else if (this.moveFont.select_num == 3)
        {
            day = 7;
        }
        // Returns the first entry whose day matches, or null if none does. With entries for 7 and
        // 30 days and select_num 3, the 7-day entry is returned.
        for (int i = 0; i < shop_obj.m_fashionprise.Count; i++)
        {
            PBMessage.GM_FashionPrise fashion_prise = shop_obj.m_fashionprise[i];
            if (fashion_prise.day == day)
                return fashion_prise;
        }
        
        
        return null;
    }
    //用金币购买
    private void goldBuy()
    {
        // Shows the price and gold sprite and clears is_voucher; goldvoucher below hides both and
        // sets it.
        GameObject price_sprite = goodsObj.transform.Find("price").gameObject;
        GameObject gold_sprite = goodsObj.transform.Find("gold_sprite").gameObject;
        price_sprite.SetActive(true);
        gold_sprite.SetActive(true);
        ShoppingManager.GetInterface().is_voucher = false;
    }
    //用金钱兑换劵购买
    private void goldvoucher()
    {
        GameObject price_sprite = goodsObj.transform.Find("price").gameObject;
        GameObject gold_sprite = goodsObj.transform.Find("gold_sprite").gameObject;
        price_sprite.SetActive(false);
        gold_sprite.SetActive(false);
        ShoppingManager.GetInterface().is_voucher = true;
    }

    private int GetBagTypeCount(uint typeId)
    {
        Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
        int itemCount = 0;
        // Counts occupied consumable bag slots with a matching ObjetType, one per slot.
        for (int i = 0; i < bag.GridCount; i++)
        {
            if (bag.BagObjects[i] == null)
                continue;
            if (bag.BagObjects[i].ObjetType == typeId)
            {
                itemCount++;
            }
        }
        return itemCount++;
    }

    public IEnumerator setTexture(string texturename, UITexture texture)
    {
        PakFileManager pFileManger = PakFileManager.getInstance();
        if (pFileManger == null)
        {
            yield return 0;
        }
        TextureHolder holder = new TextureHolder();
        // Waits for the pak loader to fill the holder, then assigns the texture and the
        // transparent unlit shader.
        yield return StartCoroutine(pFileManger.getTextureFromPak(texturename, holder));
        texture.mainTexture = holder.m_Texture;
        texture.shader = Shader.Find("Unlit/Transparent Colored");
    }
    private string fashionProperty(int id)
    {
        LocalConifg localConfig = LocalConifg.getInstance();
        bool ret = localConfig.open("game.db");
        if (!ret)
        {
            Helper.LogError("open local db failed");
        }
        localItem localItem = null;
        // First query: the fashion's equipplace and fashiongrade; both stay -1 if no row is read.
        string selectcmd = "select * from type_fashion where id =" + id + ";";
        ret = localConfig.getLocalItem(selectcmd, out localItem);
        int equipplace = -1;
        int fashiongrade = -1;
        if (localItem == null)
        {
            Helper.LogError("read database temitem is null!!!!");
            return string.Empty;
        }
        if (ret && localItem != null && localItem.read())
        {
            equipplace = localItem.getByColumnName("equipplace", -1);
            fashiongrade = localItem.getByColumnName("fashiongrade", -1);
        }
        localItem.close();
        localItem propertyItem = null;
        // Second query: every property row for that place and grade, each appended as one line.
        string propertyCmd = "select * from type_fashionproperty where equipplace=" + equipplace + " and fashiongrade=" + fashiongrade + ";";
        ret = localConfig.getLocalItem(propertyCmd, out propertyItem);
        string str = string.Empty;
        if (propertyItem == null)
        {
            Helper.LogError("read database fashion_item is null!!!!");
            return string.Empty;
        }
        while (ret && propertyItem != null && propertyItem.read())

        {

            int propertytype = propertyItem.getByColumnName("propertytype", -1);

            int propertyid = propertyItem.getByColumnName("propertyid", -1);

            int propertyvalue = propertyItem.getByColumnName("propertyvalue", -1);

            // Each line is the localized name for the property id plus its value. For example, id
            // 3 with value 20 gives that name, two spaces, +20 and a newline.
            string attributeName = Localization.Localize("enFightAttribute "+ propertyid.ToString());
            str += attributeName + "  +" + propertyvalue.ToString() + "\n";


        }

        propertyItem.close();

        return str;
    }

    private string fashionSuit(int id)
    {
        LocalConifg localConfig = LocalConifg.getInstance();
        bool ret = localConfig.open("game.db");
        if (!ret)
        {
            Helper.LogError("open local db failed");
        }
        localItem localItem = null;
        // Reads only the suit's first member row and shows that fashion's properties; with no row,
        // -1 is passed on.
        string selectcmd = "select * from type_fashionsuitobject where suitid =" + id + ";";
        ret = localConfig.getLocalItem(selectcmd, out localItem);
        int fashionid = -1;
        if (localItem == null)
        {
            Helper.LogError("read database temitem is null!!!!");
            return string.Empty;
        }
        if (ret && localItem != null && localItem.read())
        {
            fashionid = localItem.getByColumnName("fashionid", -1);
        }
        if (localItem != null)
        {
            localItem.close();
        }
        return fashionProperty(fashionid);
    }
}
