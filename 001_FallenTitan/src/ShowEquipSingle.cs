/*
 * Fills one equipment card under this object with the item's name, required level, icon and
 * quality frame, and, for items in the equip bag, its stat lines and battle score.
 * ShowEquipDetails keeps the item's gmid for getgmid, reads the type row from Local_Type_Object
 * and writes text through SetInfo, which skips any label it cannot find.
 */
using UnityEngine;
using PBMessage;
using ZalveFen;


public class ShowEquipSingle : MonoBehaviour
{
    private long m_gmid;
    void Start()
    {
    }

    void Update()
    {
    }

    public long getgmid
    {
        get { return this.m_gmid; }
    }

    public void ShowEquipDetails(BagObject bagobject)//显示光标所指装备的信息
    {
        this.m_gmid = bagobject.GMID;
        Local_Type_Object type_obj = Local_Type_Object.getInstance();
        Type_Object bt_obj = type_obj.GetObj(bagobject.ObjetType);
        SetInfo(bt_obj.m_name, "Label name");

        SetInfo(Localization.Localize("level") + bt_obj.m_usedlevel.ToString(), "Label level");


        //存具icon
        UITexture find_show = gameObject.transform.Find("contain/show").GetComponent<UITexture>();
        setTexture(find_show, bt_obj.m_objecticon);

        UISprite find_color = gameObject.transform.Find("contain/color").GetComponent<UISprite>();
        // The frame sprite name is 'kuang-' plus the type's m_color.
        find_color.spriteName = "kuang-" + bt_obj.m_color;


        //装备基本强化属性
        if (bagobject.CurBagType == BagType.BT_Equip)
        {
            localItem type_equip;
            LocalConifg.getInstance().getLocalItem("type_equip", bagobject.ObjetType, out type_equip);
            string ttt = string.Empty;

            if (type_equip != null && type_equip.read())
            {
                // Stat columns start at index 13, and the last column is skipped: with 20 columns,
                // indices 13 to 18 are read. Only positive values become lines; each is named by
                // its localized column name, and the lines are joined by newlines with none at the
                // end.
                for (int i = 13; i < type_equip.ColumnCount - 1; i++)
                {
                    int value = 0;
                    if ((value = type_equip.getByIndex(i, 0)) > 0)
                    {
                        string property = type_equip.getColumnNameByIndex(i).ToString();

                        if (ttt == string.Empty)
                        {
                            ttt = Localization.Localize(property) + " +" + value.ToString();
                        }
                        else
                        {
                            ttt = ttt + "\n" + Localization.Localize(property) + " +" + value.ToString();
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
            }
            type_equip.close();
            //基本属性
            SetInfo(ttt, "Label basic");
            //战力分数
            Equip_Info ei = new Equip_Info();
            Equip_Extra_Info eei = Equip_Extra_Info.getinstance();
            // A missing or null score entry falls back to a new Equip_Info, so the card shows that
            // object's default grade.
            if (!eei.m_equip_extra.TryGetValue(bagobject.GMID, out ei) || ei == null)
            {
                ei = new Equip_Info();
            }

            SetInfo(Localization.Localize("show battle") + ei.grade.ToString(), "Label battle");
        }
    }

    /// <summary>
    /// 利用label的Text来显示装备信息
    /// </summary>
    private void SetInfo(string txt, string labelname)
    {
        Transform find = gameObject.transform.Find(labelname);

        if (find == null)
        {
            return;
        }
        GameObject contian = find.gameObject;

        if (contian == null)
        {
            return;
        }
        UILabel label = contian.GetComponent<UILabel>();
        if (label == null)
        {
            return;
        }
        label.text = txt;
    }

    public void setTexture(UITexture m_ico, string texturename)//设置详细面板的icon
    {
        if (m_ico != null)
        {
            PakFileManager pakfile_mng = PakFileManager.getInstance();
            if (pakfile_mng == null)
            {
                return;
            }
            // Uses the pak manager's direct texture load rather than the coroutine form, then sets
            // an unlit transparent shader on the icon.
            m_ico.mainTexture = (Texture)pakfile_mng.getTextureFromPak("icon/" + texturename);
            m_ico.shader = Shader.Find("Unlit/Transparent Colored");
        }
    }
}
