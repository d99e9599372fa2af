/*
 * Shows one material slot of a composition recipe: an icon texture, a frame sprite named after the
 * object's color, and an owned/needed count label, each with a matching clear or hide call.
 * Callers pass the Type_Object and the counts directly, and cg only stores a ComposeGood for them.
 */
using FallenTitan;
using UnityEngine;

public class ComposeItem : MonoBehaviour
{
    public UISprite kuangSprite;
    public UITexture texture;
    public UILabel label;

    private ComposeGood composeGood;

    public ComposeGood cg
    {
        get
        {
            return this.composeGood;
        }
        set
        {
            this.composeGood = value;
        }
    }

    public void SetTexture(Type_Object to)
    {
        UI_Smithy_Common.SetTexture(to, this.texture);
    }

    public void SetFrame(Type_Object to)
    {
        if (this.kuangSprite != null && to != null)
        {
            // The frame sprite name is "kuang-" plus the color value's string form, and the sprite
            // is re-enabled because HideFrame may have turned it off.
            this.kuangSprite.spriteName = string.Join(string.Empty, new string[] { "kuang-", to.m_color.ToString() });
            this.kuangSprite.MakePixelPerfect();
            this.kuangSprite.enabled = true;
        }
    }

    public void ClearIcon()
    {
        UI_Smithy_Common.EmptyTexture(this.texture);
    }

    public void HideFrame()
    {
        if (this.kuangSprite != null)
        {
            kuangSprite.enabled = false;
        }
    }

    public void SetNum(uint totalNum, uint needNum)
    {
        if (this.label == null)
        {
            return;
        }
        // When the owned count falls short, only that number is wrapped in NGUI color markup: 3
        // owned of 5 gives "[FF0000]3[-]/5", while 5 of 5 gives plain "5/5".
        if (totalNum >= needNum)
        {
            label.text = string.Join("/", new string[] { totalNum.ToString(), needNum.ToString() });
        }
        else
        {
            label.text = string.Join(string.Empty, new string[] { "[FF0000]", totalNum.ToString(), "[-]/", needNum.ToString() });
        }
    }

    public void ClearNum()
    {
        if (this.label == null)
        {
            return;
        }
        this.label.text = null;
    }
}
