/*
 * Displays one bag item in the smithy. Init takes a BagObject, resolves its object type and draws
 * the icon, the color frame, a color-prefixed name and a level line. UpdateFacade(uint) redraws
 * only the icon and frame from a bare type id, and EmptyFacade clears them. SetGoodsNum shows a
 * stack count, and isChecked toggles the "ck" child. The texture and frame references are found by
 * child path on first use when they are not already assigned.
 */
using System.Linq;
using FallenTitan;
using UnityEngine;

public class SmithyItem : MonoBehaviour
{
    private BagObject bo;
    private Type_Object to;

    public string goodsName;
    public string kuang;
    public UISprite kuangSprite;
    public UITexture texture;

    private bool mChecked;

    public bool isChecked
    {
        get { return mChecked; }
        // Setting goes through SelectObj, so the stored flag and the visible check mark change
        // together.
        set { this.SelectObj(value); }
    }

    public void Init(BagObject bo)
    {
        UpdateFacade(bo);
        ShowGoodsName();
        ShowGoodsLevel();
    }

    private void ShowGoodsName()
    {
        if (to != null)
        {
            string color = Utility.GetEquipColor(to);
            // The color string from GetEquipColor is put in front of the name, and the result is
            // kept in goodsName for callers.
            goodsName = to.m_name.Insert(0, color);
            FTFunctionClass.ChangeLabeText(transform,"grid/Label1", goodsName);
        }
    }

    private void ShowGoodsLevel()
    {
        if (to != null)
        {
            string level = Localization.Localize("level");
            FTFunctionClass.ChangeLabeText(transform,"grid/Label2", to.m_usedlevel.ToString().Insert(0, level));
        }
    }

    private void SetTexture()
    {
        if (this.texture == null)
        {
            // If the texture child is missing, nothing is drawn and the field stays null.
            Transform textureTran = transform.Find("grid/Texture");
            if (textureTran == null)
            {
                return;
            }
            texture = textureTran.GetComponent<UITexture>();
        }
        UI_Smithy_Common.SetTexture(to, texture);
    }

    private void SetFrame()
    {
        if (this.kuangSprite == null)
        {
            Transform kuangTran = transform.Find("grid/Sprite (kuang)");
            if (kuangTran == null)
            {
                return;
            }
            kuangSprite = kuangTran.GetComponent<UISprite>();
        }
        if (kuangSprite != null && to != null)
        {
            kuang = string.Join(string.Empty, new string[] { "kuang-", to.m_color.ToString() });
            kuangSprite.spriteName = kuang;
            kuangSprite.MakePixelPerfect();
            kuangSprite.enabled = true;
        }
    }

    public void UpdateFacade(uint typeId)
    {
        this.to = Local_Type_Object.getInstance().GetObj(typeId);
        this.SetTexture();
        SetFrame();
    }

    private void UpdateFacade(BagObject bo)
    {
        this.bo = bo;
        if (this.bo == null)
        {
            // A null bag object leaves to null, so SetFrame leaves the frame as it was.
            this.to = null;
        }
        else
        {
            this.to = Local_Type_Object.getInstance().GetObj(this.bo.ObjetType);
        }
        SetTexture();
        SetFrame();
    }

    public void EmptyFacade()
    {
        UI_Smithy_Common.EmptyTexture(texture);
        if (kuangSprite != null)
        {
            // Hides the whole frame object, while SetFrame only sets the sprite's enabled flag.
            kuangSprite.gameObject.SetActive(false);
        }
    }

    public void SetGoodsNum(uint num)
    {
        // Counts of 0 or 1 clear the label, so only stacks show a number: 1 shows nothing and 5
        // shows "5".
        if (num <= 1)
        {
            FTFunctionClass.ChangeLabeText(transform,"grid/Label (num)", null);
        }
        else
        {
            FTFunctionClass.ChangeLabeText(transform,"grid/Label (num)", num.ToString());
        }
    }

    private void SelectObj(bool value)
    {
        this.mChecked = value;
        Transform cheackTran = transform.Find("ck");
        if (cheackTran != null)
        {
            cheackTran.gameObject.SetActive(value);
        }
    }
}
