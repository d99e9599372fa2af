/*
 * Fills one row of the quick-sell list with the item name in 【】 after its color prefix and, when
 * the local player can use the item, how its battle score compares with the item worn in the same
 * place. Scores come from the Equip_Extra_Info singleton, which Awake caches in a static field, so
 * Showcompent needs Awake to have run on some instance first. A row whose gmid has no score entry
 * keeps its score widgets as they were.
 */
using System;
using UnityEngine;

/// <summary>
/// 快捷出售面板里面每一个装备信息,
/// </summary>
public class ShowFastsale : MonoBehaviour
{

    private long m_gmid;
    private static Equip_Extra_Info m_equipextra = null;
    void Awake()
    {
        m_equipextra = Equip_Extra_Info.getinstance();
    }

    void Update()
    {

    }

    public long getgmid
    {
        get { return this.m_gmid; }
    }

    public void Showcompent(Type_Object typeobj, BagObject bagobject)
    {
        this.m_gmid = bagobject.GMID;
        Transform find_name = gameObject.transform.Find("Label name");
        Transform find_score = gameObject.transform.Find("Label score");
        Transform find_score_tip = gameObject.transform.Find("Sprite upper");
        Transform find_enable = gameObject.transform.Find("Label");

        if (find_name != null)
        {
            UILabel uilabel = find_name.GetComponent<UILabel>();
            uilabel.text = typeobj.s_color + "【" + typeobj.m_name + "】";
        }

        if (find_score != null)
        {
            UILabel uilabel = find_score.GetComponent<UILabel>();
            Equip_Info ei = new Equip_Info();
            if (m_equipextra.m_equip_extra.TryGetValue(bagobject.GMID, out ei))
            {
                if (ei == null)
                {
                    Helper.LogError("please check out ShowAllScoreCompare");
                    return;
                }
                else
                {
                    //可以装备时
                    if (WhetherProfessionSuit(bagobject.ObjetType))
                    {
                        find_enable.gameObject.SetActive(false);
                        find_score_tip.gameObject.SetActive(true);
                        find_score.gameObject.SetActive(true);
                        // scorediff is the worn item's score minus this item's score. Worn 500 and
                        // this 420 give 80, shown in red with sprite '111'; worn 420 and this 500
                        // give -80, shown in green with '112' as 80. Equal scores hide both
                        // widgets.
                        int scorediff = CompareEquipScore(bagobject.GetEquipPlace, ei.grade);
                        string color = string.Empty;
                        UISprite scoreimg = find_score_tip.GetComponent<UISprite>();
                        if (scorediff > 0)
                        {
                            scoreimg.spriteName = "111";
                            color = "[FF0000]";
                            uilabel.text = color + Mathf.Abs(CompareEquipScore(bagobject.GetEquipPlace, ei.grade)).ToString();
                        }
                        else if (scorediff == 0)
                        {
                            find_score_tip.gameObject.SetActive(false);
                            find_score.gameObject.SetActive(false);
                        }
                        else
                        {
                            color = "[00FF30]";
                            scoreimg.spriteName = "112";
                            uilabel.text = color + Mathf.Abs(CompareEquipScore(bagobject.GetEquipPlace, ei.grade)).ToString();
                        }
                    }
                    //不可以装备时，不显示战力对比
                    else
                    {
                        find_enable.gameObject.SetActive(true);
                        find_score_tip.gameObject.SetActive(false);
                        find_score.gameObject.SetActive(false);
                    }
                }
            }
        }
    }


    /// <summary>
    /// Returns false only when the equip row names a profession that is neither -1 nor the
    /// player's, and the player's type_profession row has a different professiontype; a missing row
    /// in either table counts as suitable.
    /// </summary>
    private bool WhetherProfessionSuit(UInt32 id)
    {
        localItem type_equip;
        LocalConifg.getInstance().getLocalItem("type_equip", id, out type_equip);
        if (type_equip != null && type_equip.read())
        {
            int ur_profession = type_equip.getByColumnName("profession", 0);
            if (ur_profession != -1 && ur_profession != FallenTitan.FTPlayerLocal.roleInfo.m_profession)
            {
                localItem type_profession;
                LocalConifg.getInstance().getLocalItem("type_profession", Convert.ToUInt32(FallenTitan.FTPlayerLocal.roleInfo.m_profession), out type_profession);
                if (type_profession != null && type_profession.read() && type_profession.getByColumnName("professiontype", 0) != ur_profession)
                {
                    return false;
                }
                type_profession.close();
            }
        }
        type_equip.close();
        return true;
    }

    /// <summary>
    /// Compares with the dress-bag item at local_place. An empty slot, or a worn item whose score
    /// entry is null, gives -local_socre, so the row shows a gain of its full score.
    /// </summary>
    private int CompareEquipScore(int local_place, int local_socre)
    {
        Bag eqed_bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Dress);
        BagObject bo = eqed_bag.getGridByIndex(local_place);
        int scorediff = 0;
        if (bo != null)
        {
            Equip_Info ei = new Equip_Info();
            m_equipextra.m_equip_extra.TryGetValue(bo.GMID, out ei);
            if (ei == null)
            {
                Helper.LogError("Please check out CompareEquipScore");
            }
            else
            {
                scorediff = ei.grade;
            }
            return scorediff - local_socre;
        }
        else
        {
            return -local_socre;
        }
    }
}
