/*
 * Shows the icon of one target gemstone slot. When no stone is set, it hides the icon and disables
 * the slot's checkbox. Data set before Start is drawn once Start has found the image widget.
 */
using UnityEngine;
using System;
using ZalveFen;

public class OneTargetGemstoneUI : MonoBehaviour 
{
    protected TypeObj_Gemstone curStone;
    private UITexture gemstoneImg;

	// Use this for initialization
	void Start () 
    {
        gemstoneImg = transform.Find("gemstoneImg").GetComponent<UITexture>();
        ShowGemstoneIcon();
	}
	
    // Update is called once per frame
    void Update()
    {
      
    }

    public void SetGemStoneData(TypeObj_Gemstone _curStone) 
    {
        curStone = _curStone;
        ShowGemstoneIcon();
    }

    public TypeObj_Gemstone GetCurGemstone()
    {
        return curStone;
    }

    void ShowGemstoneIcon()
    {
        //添加图表

        if (gemstoneImg != null)
        {
            if (curStone != null)
            {
                gemstoneImg.depth = 10;
                gemstoneImg.gameObject.SetActive(true);
                gemstoneImg.mainTexture = PakFileManager.getInstance().getTextureFromPak(String.Join("/", new string[] { "icon", curStone.typeObj.m_objecticon }));
            }
            else 
            {
                gemstoneImg.gameObject.SetActive(false);
            }
        }
        
        // Runs only after Start has found the image, so the checkbox is switched together with the
        // icon: it is enabled exactly when a stone is set.
        if (gemstoneImg != null)
        {
            UICheckbox ckBox = transform.GetComponent<UICheckbox>();

            if (ckBox != null)
            {
                ckBox.enabled = curStone == null ? false : true;
            }
        }

    }


	
}
