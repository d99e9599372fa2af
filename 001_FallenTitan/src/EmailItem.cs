/*
 * Drives one attachment slot in the mail window. It holds the attachment's ids, object and count,
 * draws its icon, count label and quality frame, and forwards clicks to the nearest EmailUIEvent
 * up the hierarchy. SetObj assigns the object and redraws all three visuals, while
 * DeleteTextureAndHide resets the slot to empty. A click sends the slot itself to the EmailUIEvent
 * and opens a goods dialog placed at the slot's horizontal offset.
 */
using UnityEngine;
using System;

public class EmailItem : MonoBehaviour
{
	/// <summary>
	/// Found lazily on the first accepted click and then reused; ReciveItem reads it, so a click
	/// must have reached OnClick first.
	/// </summary>
	private EmailUIEvent eue;

    public bool IsDynamicGift { get; set; }

    public long Gmid { get; set; }

    public Type_Object Obj { get; set; }

    public int Num { get; set; }

    public int Indate { get; set; }

    public int seal { get; set; }

    public void SetObj(Type_Object to)
    {
        Obj = to;
        SetTexture();
        SetBorder();
        SetNum();
    }

    void OnClick()
    {
        // Empty slots (Gmid 0 or no object) ignore clicks.
        if (Gmid <= 0 || Obj == null)
        {
            return;
        }

        if (eue == null)
        {
            eue = NGUITools.FindInParents<EmailUIEvent>(gameObject);
            if (eue == null)
            {
                return;
            }
        }

        eue.gameObject.SendMessage("SetClickEmailItem", this, SendMessageOptions.DontRequireReceiver);
        // Keeps only the x of the slot's position in camera space, so the dialog lines up
        // horizontally with the slot.
        UtilityDialogFactory.pos = UICamera.currentCamera.transform.InverseTransformPoint(this.transform.position).x * Vector3.right;
        // For dynamic gifts the object itself is shown; other items are described by mail item id,
        // type id and count.
        if (IsDynamicGift)
        {
            UtilityDialogFactory.ShowGoodsDialog(Obj, eue.InitProperyDialogBtn(), false);
        }
        else
        {
            UtilityDialogFactory.ShowGoodsDialog(0, Gmid, Obj.m_id, Num, eue.InitProperyDialogBtn(), false, false);
        }
        
    }

    void ReciveItem()
    {
        eue.gameObject.SendMessage("GetItem", this.gameObject, SendMessageOptions.DontRequireReceiver);
    }

    public void DeleteTextureAndHide()
    {
        Gmid = 0;
        Obj = null;
        Num = 0;


        UITexture texture = this.transform.GetComponentInChildren<UITexture>();
        // Without a texture child, the method returns here and leaves the border and count label
        // as they were.
        if (texture == null)
        {
            return;
        }

        Utility.EmptyTexture(texture);
        SetBorder();
        SetNum();
    }

    public void SetTexture()
    {
        UITexture texture = this.transform.GetComponentInChildren<UITexture>();
        if (texture == null)
        {
            return;
        }
        string iconName;
        if (Obj == null)
        {
            iconName = "titu.png";
        }
        else
        {
            iconName = Obj.m_objecticon;
        }

        texture.mainTexture = PakFileManager.getInstance().getTextureFromPak("icon/" + iconName);
    }

    public void MoveToBag(UInt32 typeId)
    {
        Transform tran = this.transform.Find("Texture");
        Transform label = this.transform.Find("Label");
        Transform spriteBorder = this.transform.Find("Sprite (kuang)");
        // Called for its return value, but it also refreshes the frame before the move starts; the
        // frame is hidden once the move is handed off.
        UISprite border = SetBorder();

        Utility.MoveToBag(tran, label, spriteBorder, typeId);

        if (border != null)
        {
            border.enabled = false;
        }
    }

    public void SetNum()
    {
        // The count is shown only for stacks; a count of 1 or 0 leaves the label blank.
        UILabel label = this.transform.GetComponentInChildren<UILabel>();
        if (Num > 1)
        {
            label.text = Num.ToString();
        } else
        {
            label.text = string.Empty;
        }
    }

    private UISprite SetBorder()
    {
        UISprite border = this.transform.Find("Sprite (kuang)").GetComponent<UISprite>();
        if (border != null)
        {
            if (Obj != null && (Obj.m_kind == (int)ItemType.ITEM_EQUIPMENT || Obj.m_kind == (int)ItemType.ITEM_SHARD))
            {
                // Builds the frame sprite name from the item color, e.g. color 3 gives "kuang-3";
                // the frame appears only for equipment and shards.
                border.spriteName = string.Join(string.Empty, new string[] { "kuang-", Obj.m_color.ToString() });
                border.transform.localPosition = 0.5f * (Vector3.right + Vector3.up);
                border.enabled = true;
            }
            else
            {
                border.enabled = false;
            }
        }
        return border;
    }
}
