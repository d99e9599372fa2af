/*
 * Fills the outfit screen's equipment list with the bag items that fit one equipment place. Init
 * stores the place, and Start finds the parent Ui_Outfit_Cloth and its list panel, so
 * ShowCanEquipList must run after both. Each call closes any open compose view, picks the clothes
 * or equipment bag from the outfit's current package and clears earlier rows. It then clones the
 * hidden sample row once per matching item and selects the first match.
 */
using UnityEngine;
using System.Collections.Generic;
using ZalveFen;
using FallenTitan; 
public class CanEquipList : MonoBehaviour
{
    private Ui_Outfit_Cloth find_outfit;
    private Transform find_Panel_equiplist;
    private int m_place;
    /// <summary>
    /// Vertical spacing between rows: row n is placed at y = -130 * n, so the third row (n = 2)
    /// sits at -260.
    /// </summary>
    private int HEIGHE = 130;
	// Use this for initialization
	void Start ()
    {
        find_outfit = NGUITools.FindInParents<Ui_Outfit_Cloth>(this.gameObject);
        find_Panel_equiplist = find_outfit.transform.Find("Camera/Anchor/Panel equiplist");
        
    }

    public void Init(int place)
    {
        m_place = place; 
    }

	// Update is called once per frame
	void Update () 
    {
	
	}

    
    
    public void ShowCanEquipList()
    {

        UI_ComposeView ComposeView = UI_ComposeView.getinstance();
        if (ComposeView != null)
        {
            ComposeView.close();
        }

        BagType type = BagType.BT_Equip;

        // Only the clothed package switches to the clothes bag; dressed and any other package use
        // the equipment bag.
        if (find_outfit.getnowpackage == Ui_Outfit_Cloth.Package.clothed)
        {
            type = BagType.BT_Clothes;
        }
        else if (find_outfit.getnowpackage == Ui_Outfit_Cloth.Package.dressed)
        {
            type = BagType.BT_Equip;
        }

        if (!find_Panel_equiplist.gameObject.activeSelf)
        {
            find_Panel_equiplist.gameObject.SetActive(true);
        }

        Transform find_panel = find_Panel_equiplist.transform.Find("Panel");
        Transform find_bright = find_panel.transform.Find("bright");
        find_bright.transform.localPosition = Vector3.zero;
        find_panel.transform.localPosition = new Vector3(0, 0, -2);

        UIPanel panel = find_panel.GetComponent<UIPanel>();
        panel.clipRange = new Vector4(238f, -40f, 410f, 340f);

        EquipList equiplist = find_Panel_equiplist.GetComponent<EquipList>();

        // Old rows are gathered into a list first so the panel's child collection is not changed
        // while it is being enumerated; the sample and bright children are kept.
        List<GameObject> listObj = new List<GameObject>();
        Transform listPanel = find_Panel_equiplist.transform.Find("Panel");
        foreach (Transform node in listPanel)
        {
            if (node.name != "sample" && node.name != "bright")
            {
                listObj.Add(node.gameObject);
            }
        }
        for (int i = 0; i < listObj.Count; i++)
        {
            GameObject.DestroyImmediate(listObj[i]);
        }

        Transform find_sample = find_Panel_equiplist.transform.Find("Panel/sample");
        // The sample is switched on so its clones start active, and it is switched off again after
        // the loop.
        find_sample.gameObject.SetActive(true);

        Bag nowbag = PlayerBagManager.getInstance().getBagByType(type);
        if (nowbag == null)
        {
            return;
        }
        int index = 0;
        for (int i = 0; i < nowbag.GridCount; i++)
        {
            BagObject bagobj = nowbag.getGridByIndex(i);
            if (bagobj != null)
            {
                bool create = false;
                // Equipment items are matched by their own equip place. Fashion items use the
                // equipplace column of their type_fashion config row, defaulting to 0, and items
                // with no readable row are skipped. Both branches also require
                // FTFunctionClass.JustShowWhetherCanEquip to accept the type.
                if (type == BagType.BT_Equip)
                {
                    if (bagobj.GetEquipPlace == m_place && FTFunctionClass.JustShowWhetherCanEquip(bagobj.ObjetType))
                    {
                        // The first matching item (index 0) is passed to EquipList.Init by its
                        // GMID, and its row's checkbox starts checked.
                        if (index == 0)
                        {
                            equiplist.Init(bagobj.GMID);
                        }
                        create = true;
                    }
                }
                else
                {
                    localItem item;
                    LocalConifg.getInstance().getLocalItem("type_fashion", bagobj.ObjetType, out item);
                    if (item != null && item.read())
                    {
                        int place = item.getByColumnName("equipplace", 0);
                        if (place == m_place && FTFunctionClass.JustShowWhetherCanEquip(bagobj.ObjetType))
                        {
                            if (index == 0)
                            {
                                equiplist.Init(bagobj.GMID);
                            }
                            create = true;
                        }
                    }
                }

                if (create)
                {
                    GameObject obj = Instantiate(find_sample.gameObject) as GameObject;
                    obj.transform.parent = find_sample.transform.parent;
                    obj.name = "show " + index.ToString();
                    obj.transform.localPosition = new Vector3(0, -HEIGHE * index, 0);
                    obj.transform.localScale = Vector3.one;
                    ShowEquipSingle sescript = obj.GetComponent<ShowEquipSingle>();
                    sescript.ShowEquipDetails(bagobj);
                    if (index == 0)
                    {
                        UICheckbox obj_checkbox = obj.transform.Find("Checkbox").GetComponent<UICheckbox>();
                        obj_checkbox.startsChecked = true;
                    }
                    // index counts only created rows, so empty grids and non-matching items leave
                    // no gaps in the layout.
                    index ++;
                    create = false;
                }
            }
        }
        find_sample.gameObject.SetActive(false);
    }
}
