/*
 * Drives one entry in a list of composable equipment. Awake finds its child sprites and texture by
 * fixed paths and lets the grid drag its panel. Init resolves the ComposeGood's type id to a
 * Type_Object and draws the icon, frame and name, and UpdateFacade restyles the entry from the
 * level and material checks. Drag events are passed on to acceptDrag, so scrolling still works
 * when a press starts on this item. Init must run before UpdateFacade, because UpdateFacade reads
 * Goods, to and the name label that Init sets.
 */
using System.Linq;
using FallenTitan;
using UnityEngine;

public class EquipComposeItem : MonoBehaviour
{
    public GameObject acceptDrag;

    private Type_Object to;

    private UISprite bkSp;
    private UISprite kuangSp;
    private Transform wanTrans;

    private UITexture texture;
    private UILabel nameLabel;

    public ComposeGood Goods { get; set; }

    /// <summary>
    /// Each lookup uses a fixed child path, and a missing child leaves its field null.
    /// </summary>
    void Awake()
    {
        if (bkSp == null)
        {
            bkSp = GetSprite("bk/Sprite");
        }
        if (wanTrans == null)
        {
            wanTrans = transform.Find("bk/Sprite (new)");
        }
        Transform gridTran = transform.Find("grid");
        if (gridTran != null)
        {
            gridTran.gameObject.AddComponent<UIDragPanelContents>();
        }
        if (kuangSp == null)
        {
            kuangSp = GetSprite("grid/Sprite (kuang)");
        }
        if (texture == null)
        {
            texture = GetTexture("grid/Texture");
        }
    }

    void OnDrag(Vector2 delta)
    {
        if (acceptDrag != null)
        {
            // DontRequireReceiver stops the forwarded message from raising an error when the
            // target has no OnDrag handler.
            acceptDrag.SendMessage("OnDrag", delta, SendMessageOptions.DontRequireReceiver);
        }
    }

    public void Init(ComposeGood cg)
    {
        this.Goods = cg;
        this.to = Local_Type_Object.getInstance().GetObj((uint)cg.typeId);
        ShowGoodsInfo();
        UpdateFacade();
    }

    private void ShowGoodsInfo()
    {
        UI_Smithy_Common.SetTexture(to, this.texture);
        if (to != null)
        {
            kuangSp.spriteName = string.Join(string.Empty, new string[] { "kuang-", to.m_color.ToString() });
            kuangSp.MakePixelPerfect();
            kuangSp.enabled = true;
            // nameLabel is set only here, from the label that ChangeLabeText returns, so it stays
            // null when the type id resolves to nothing.
            nameLabel = FTFunctionClass.ChangeLabeText(transform,"grid/Label1", to.m_name);
        }
        FTFunctionClass.ChangeLabeText(transform,"grid/Label2", Localization.Localize("reel"));
    }

    public void UpdateFacade()
    {
        bool arrived = Goods.ArriveLevel();
        bool enough = Goods.MaterialIsEnough();
        // There are three looks. Level reached with enough materials shows the di1 background, the
        // colored name and the wanTrans child. Level reached alone keeps that look but hides
        // wanTrans. Level not reached uses the di2 background, a gray name and the gray icon
        // shader.
        if (enough && arrived)
        {
            bkSp.spriteName = "di1";
            UI_Smithy_Common.SetShader(texture, "Unlit/Transparent Colored");
            nameLabel.color = Utility.StringToColor(Utility.GetEquipColor(to));
            wanTrans.gameObject.SetActive(true);
        }
        else
        {
            wanTrans.gameObject.SetActive(false);
            if (arrived)
            {
                bkSp.spriteName = "di1";
                nameLabel.color = Utility.StringToColor(Utility.GetEquipColor(to));
                UI_Smithy_Common.SetShader(texture, "Unlit/Transparent Colored");
            }
            else
            {
                bkSp.spriteName = "di2";
                nameLabel.color = Color.gray;
                UI_Smithy_Common.SetShader(texture, "ZalveFen/__GTIcon_Gray");
            }
        }
    }

    private UISprite GetSprite(string path)
    {
        Transform tran = transform.Find(path);
        if (tran == null)
        {
            return null;
        }
        return tran.GetComponent<UISprite>();
    }

    private UITexture GetTexture(string path)
    {
        Transform tran = transform.Find(path);
        if (tran == null)
        {
            return null;
        }
        return tran.GetComponent<UITexture>();
    }
}
