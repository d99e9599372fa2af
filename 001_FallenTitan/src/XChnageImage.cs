/*
 * Flips one card button and swaps its face for the reward carried by a card-switch notification.
 * SaveCard stores the card and starts Rotate, which holds middle-row cards for 0.2 seconds,
 * enables and plays the rotation, then calls ToChangeImage. ChangeImage waits 0.6 seconds into the
 * flip, hides the back and shows the front with either gold or an item. Last, it places a
 * highlight effect found through the parent Ui_event_openplate.
 */
using UnityEngine;
using System.Collections;
using PBMessage;
using System;

public class XChnageImage : MonoBehaviour
{
    private PBMessage.GM_NotifyCardSwitch mm_card;
    private Ui_event_openplate plate;
    private GTUIButtonRotation rotate;
    private TweenRotation rotation;
    /// <summary>
    /// Holds the card number passed to SaveCard. SetNoticed picks an effect only when it equals the
    /// notified card's number.
    /// </summary>
    private uint m_which_card;
    public void SaveCard(PBMessage.GM_NotifyCardSwitch m_card,uint which_card)
    {
        mm_card = m_card;
        m_which_card = which_card;
        StartCoroutine(Rotate());
    }
    void Awake()
    {
       // Caches the parent plate at wake; SetNoticed looks it up again if it is still null.
       plate = NGUITools.FindInParents<Ui_event_openplate>(gameObject);
        rotate = gameObject.GetComponent<GTUIButtonRotation>();
        rotation = gameObject.GetComponent<TweenRotation>();
         
    }
    /// <summary>
    /// Reads mm_card, so SaveCard must run first.
    /// </summary>
    private IEnumerator Rotate()
    {
        if (mm_card.whichcard > 4 && mm_card.whichcard < 9)
        {
            yield return new WaitForSeconds(0.2f);
        }
        if (rotate != null)
        {
            rotate.enabled = true;
        }
        if (rotation!=null)
        {
            rotation.enabled = true;
        }
        rotate.Play(true);
        ToChangeImage();
    }
    public void ToChangeImage()
    {
        StartCoroutine(ChangeImage(mm_card,m_which_card));
    }
	/// <summary>
	/// After a 0.6-second wait the faces swap: the hide child goes off, the button sprite becomes
	/// "14", rotation stops, and the show child comes on with the card's name.
	/// </summary>
	public IEnumerator ChangeImage(PBMessage.GM_NotifyCardSwitch m_card,uint whichcard)
    {     
        yield return new WaitForSeconds(0.6f);

        uint which_panel = m_card.whichcard % 4;
        if (which_panel == 0)
        {
            which_panel = 4;
        }

        string icon_name = string.Empty;
        PakFileManager pFileManger = PakFileManager.getInstance();
        string name = string.Empty;
        Transform find_hide = this.gameObject.transform.Find("hide");
        find_hide.gameObject.SetActive(false);
        UISprite button_sprite = this.gameObject.GetComponentInChildren<UISprite>();
        button_sprite.spriteName = "14";
        GTUIButtonRotation rotation = this.gameObject.GetComponentInChildren<GTUIButtonRotation>();
        rotation.enabled = false;
        Transform find_show = this.gameObject.transform.Find("show");
        if (find_show != null)
        {
            find_show.gameObject.SetActive(true);
        }
        Transform find_name = find_show.transform.Find("Label name");
        UILabel name_label = find_name.GetComponent<UILabel>();
        name_label.text = m_card.name.ToString();
        Transform find_texture = find_show.transform.Find("Texture");
        Transform find_gold = find_show.transform.Find("gold");
        Transform find_object = find_show.transform.Find("object");
        if (find_gold == null || find_object == null)
        {
            yield return 0;
        }
        // An objget of 0 means a gold reward: the gold group shows "+goldget" with the yinbi icon
        // and the item group hides. Otherwise the item with id objget is looked up in the object
        // table.
        if (m_card.objget == 0)
        {
            find_gold.gameObject.SetActive(true);
            find_object.gameObject.SetActive(false);
            Transform find_money = find_gold.transform.Find("Label money");
            find_money.transform.localPosition = new Vector3(-8, -40, 0);
            UILabel gold_label = find_money.GetComponent<UILabel>();
            gold_label.text = "+" + m_card.goldget.ToString();
            icon_name = "icon/yinbi.png";
            UITexture texture = find_texture.GetComponent<UITexture>();
            texture.mainTexture = pFileManger.getTextureFromPak(icon_name);
        }
        else
        {
            find_gold.gameObject.SetActive(false);
            find_object.gameObject.SetActive(true);
            Transform find_goods = find_object.transform.Find("Label ojbect");
            UILabel object_label = find_goods.GetComponent<UILabel>();
            Local_Type_Object type_obj = Local_Type_Object.getInstance();
            Type_Object obj = type_obj.GetObj(m_card.objget);
            if (obj != null)
            {
                icon_name = "icon/" + obj.m_objecticon;
            }
            else
            {
                // This icon is the fallback when the object table has no entry for objget.
                icon_name = "icon/titu";
            }
            if (obj != null)
            {
                name = obj.m_name;
                // Names longer than 8 characters keep their first 7 and gain "...", so a
                // 10-character name becomes 7 characters plus "...".
                if (name.Length > 8)
                {
                    name = name.Substring(0, 7) + "...";
                }
                object_label.text = obj.s_color + name;
                // Adds a new "color" frame sprite, kuang-<m_color> from the details atlas, at the
                // icon's position one unit further in z. Each run of this branch adds another one.
                GameObject color = new GameObject("color");
                color.name = "color";
                color.transform.parent = find_show.transform;
                Vector3 position = find_texture.transform.localPosition;
                color.transform.localPosition = new Vector3(position.x, position.y, position.z + 1);
                UIAtlas coloratlas = Resources.Load("ui/public/details Atlas", typeof(UIAtlas)) as UIAtlas;
                UISprite color_sprite = color.gameObject.AddComponent<UISprite>();
                color_sprite.atlas = coloratlas;
                color_sprite.spriteName = "kuang-" + obj.m_color;
                color_sprite.MakePixelPerfect();
            }
            UITexture texture = find_texture.GetComponent<UITexture>();
            texture.mainTexture = pFileManger.getTextureFromPak(icon_name);
            texture.shader = Shader.Find("Unlit/Transparent Colored");
        }

        // Passes the stored mm_card together with the panel worked out above.
        SetNoticed(which_panel, mm_card);
    }
    /// <summary>
    /// Chooses the effect by row: cards 1 to 4 get 30_01, cards 9 and above get 30_00-1, and cards
    /// 5 to 8 get 30_00-0. It places the effect on the same grid the screen uses, so card 7 gives
    /// panel 3, row 2, x = 130, y = -20.
    /// </summary>
    private void SetNoticed(uint which_panel, PBMessage.GM_NotifyCardSwitch m_card)
    {
        string which_effect = string.Empty;
        if (m_card.whichcard == m_which_card)
        {
            if (m_card.whichcard < 5)
            {
                which_effect = "30_01";
            }
            else if (m_card.whichcard > 8)
            {
                which_effect = "30_00-1";
            }
            else
            {
                which_effect = "30_00-0";
            }
        }
        uint which_line = 1;
        int m1 = Convert.ToInt32(-340 + 235 * (which_panel - 1));               //初始位置为-340，每个框体间距235，列数从1-4
        if (m_card.whichcard == 1)
        {
            which_line = 1;
        }
        else
        {
            which_line = (m_card.whichcard - 1) / 4 + 1;                            //行数从1-2
        }
        int m2 = Convert.ToInt32(180 + (-200 * (which_line - 1)));              //初始位置为180，每个框体间距200，行数1,2
        Helper.Log(m_which_card);
        Helper.Log(which_effect);
        if (plate == null)
        {
            plate = NGUITools.FindInParents<Ui_event_openplate>(gameObject);
        }
        // The effect comes from the plate's effectCamera, not from under this button.
        Transform find_effect = plate.transform.Find("effectCamera/effectAnchor/" + which_effect);
        find_effect.transform.localPosition = new Vector3(m1, m2, 0);
        find_effect.gameObject.SetActive(true);
    }
}
