/*
 * Lets the player pick one equip from a list panel and put it on. Choose moves the highlight bar
 * to the clicked row and remembers that row's gmid. Onequip looks the gmid up in the equip or
 * clothes bag, depending on the package the parent Ui_Outfit_Cloth shows, and then dresses it at
 * once, asks for confirmation, or hands its grid to the bag model. SureEquip completes the
 * confirmed case.
 */
using System;
using UnityEngine;
using ZalveFen;
using FallenTitan;

public class EquipList : MonoBehaviour
{
    private long m_gmid;
    private Ui_Outfit_Cloth find_outfitcloth;

    private BagType type;
    /// <summary>
    /// Row spacing of the highlight bar in local units. Row n places the bar at y = -n * 130.
    /// </summary>
    private int HEIGHT = 130;

    void Start()
    {
        find_outfitcloth = NGUITools.FindInParents<Ui_Outfit_Cloth>(gameObject);
        type = BagType.BT_Equip;
    }

    void Update()
    {

    }

    public void Init(long gmid)
    {
        m_gmid = gmid;
    }

    void Choose(GameObject btn_obj)
    {
        UICheckbox btn = btn_obj.GetComponent<UICheckbox>();

        // The row comes from the sixth character of the parent's name, so a name whose sixth
        // character is 3 puts the bar at y = -390. A shorter name or a non-digit there throws.
        int row = Convert.ToInt32(btn_obj.transform.parent.name.Substring(5, 1));
        Transform bright = gameObject.transform.Find("Panel/bright");
        bright.transform.localPosition = new Vector3(0, -row * HEIGHT, 0);

        //记住选中的装备，信息切换时装备默认为其
        ShowEquipSingle Sing = btn_obj.transform.parent.GetComponent<ShowEquipSingle>();
        // The gmid is replaced only when the box is checked, so unchecking keeps the previous
        // choice.
        if (btn.isChecked)
        {
            m_gmid = Sing.getgmid;
        }
    }

    void Close()
    {
        gameObject.SetActive(false);
    }

    void Onequip()
    {
        // type starts as BT_Equip in Start. A package other than dressed or clothed keeps whatever
        // type was used last.
        if (find_outfitcloth.getnowpackage == Ui_Outfit_Cloth.Package.dressed)
            type = BagType.BT_Equip;
        else if (find_outfitcloth.getnowpackage == Ui_Outfit_Cloth.Package.clothed)
            type = BagType.BT_Clothes;

        Bag bag = PlayerBagManager.getInstance().getBagByType(type);
        BagObject obj = bag.getObjectByGMID(m_gmid);
        if (obj == null)
        {
            Debug.LogError("ShowObject Error ! Can't get the bagobject");
            return;
        }

        if (FTFunctionClass.WhetherCanEquip(obj.ObjetType))
        {
            if (type == BagType.BT_Equip)
            {
                // Unbound items with picktype 1 need the confirm dialog. Bound items and other
                // pick types are dressed at once.
                if (obj.bind == 0)
                {
                    Local_Type_Object localDesktype = Local_Type_Object.getInstance();
                    Type_Object local_ = localDesktype.GetObj(obj.ObjetType);
                    string str = Localization.Localize("kuang 0") + local_.s_color + local_.m_name+ "[FFFFFF]"+Localization.Localize("kuang 1") + Localization.Localize("onequip 0");
                    GTScene scene = FTCharacterManager.GetManager().GetScene();
                    if (local_.m_picktype == 1)
                    {
                        GTWindowManager.DialogBox(scene, str, GTDialog.DialogStyle.OKCancel, SureEquip);
                    }
                    else
                    {
                        PlayerBagManager.getInstance().VerifyDress(obj);
                        Close();
                    }
                }
                else
                {
                    PlayerBagManager.getInstance().VerifyDress(obj);
                    Close();
                }
            }
            else
            {
                // Clothes go through the bag model's sendEquipMsg with their grid instead of
                // VerifyDress.
                bag_info_model model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag) as bag_info_model;
                model.notifyfunction("sendEquipMsg", obj.GetGrid());
                Close();
            }
        }
    }

    void SureEquip(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            // Looks the stored gmid up again in the bag of the stored type, because the dialog
            // answers after Onequip has returned.
            Bag bag = PlayerBagManager.getInstance().getBagByType(type);
            BagObject obj = bag.getObjectByGMID(m_gmid);
            PlayerBagManager.getInstance().VerifyDress(obj);
            gameObject.SetActive(false);
            Close();
        }
    }
}
