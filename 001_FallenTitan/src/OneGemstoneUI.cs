/*
 * Displays one gemstone entry: its name, rank, the attribute it adds, the count held and its icon.
 * It also enables the entry's checkbox according to whether the stone can be used. Data may arrive
 * through setGemstoneData before Start has cached the child widgets. In that case the draw is
 * skipped, and Start draws the entry once the widgets are found.
 */
using UnityEngine;
using System;
using ZalveFen;

public class OneGemstoneUI : MonoBehaviour {

    protected TypeObj_Gemstone curGemstone = null;
    private UILabel LabelEff;
    private UILabel LabelLevel;
    private UILabel LabelName;
    private UILabel LabelNum;
    private UITexture ItemImg;
    private UISprite backImg;
    private UICheckbox ckBox;

    public TypeObj_Gemstone GetCurGemstone() 
    {
        return curGemstone;
    }


	// Use this for initialization
	void Start () 
    {
        ckBox = transform.GetComponent<UICheckbox>();
        LabelEff = transform.Find("LabelEff").GetComponent<UILabel>();
        LabelLevel = transform.Find("LabelLevel").GetComponent<UILabel>();
        LabelName = transform.Find("LabelName").GetComponent<UILabel>();
        LabelNum = transform.Find("LabelNum").GetComponent<UILabel>();
        ItemImg = transform.Find("gemstone/ItemImg").GetComponent<UITexture>();
        backImg = transform.Find("backImg").GetComponent<UISprite>();
        
        showStoneToUI();
	}

    // Update is called once per frame
    void Update()
    {
       
    }

    public void setGemstoneData(TypeObj_Gemstone stone) 
    {
        curGemstone = stone;
        showStoneToUI();
    }

    void showStoneToUI()
    {
        // Nothing is drawn until the cached labels and a stone are both present, so Start and
        // setGemstoneData can be called in either order.
        if (LabelEff != null && LabelLevel != null && LabelName != null && ItemImg != null && curGemstone != null)
        {
            LabelName.text = curGemstone.typeObj.m_name + "";
            // With no gemstone record the rank part is empty, leaving only the coloured prefix.
            LabelLevel.text = "[fe7000]等级[-] " + (curGemstone.gemstoneObj != null ? curGemstone.gemstoneObj.m_gemRank + "" : "") + "";
            LabelEff.text = Localization.Localize("enFightAttribute " + curGemstone.appendObj.m_propertyindex.ToString())+ " +" + curGemstone.appendObj.m_propertyvalue + "";
            LabelNum.text = curGemstone.item.Count + "";

            
            // Without a gemstone record a placeholder icon is shown. The method returns before the
            // checkbox step, so the checkbox keeps whatever state it had.
            if (curGemstone.gemstoneObj == null)
            {
                Helper.Log("not find typeid");
                
                ItemImg.mainTexture = PakFileManager.getInstance().getTextureFromPak("icon/titu.png");
                return;
            }

            // Builds the pak path as "icon/" followed by the stone type's icon name.
            ItemImg.mainTexture = PakFileManager.getInstance().getTextureFromPak(String.Join("/", new string[] { "icon", curGemstone.typeObj.m_objecticon }));
            
            if (ckBox != null)
            {
                ckBox.enabled = curGemstone.bGemstoneAble;
            }
        }
    }

    
	
}
