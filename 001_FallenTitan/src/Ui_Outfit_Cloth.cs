using System.Collections.Generic;
using UnityEngine;
using ZalveFen;
using FallenTitan;

/// <summary>
/// The role window (ui/scene_role_info/outfit_cloth_ui): the worn equipment page, the worn
/// clothes page and the attribute page, with the 3D model of the role dressed as he is. For each
/// equip place it knows which compose recipe takes the worn item: one that can be made now
/// (getcancompose) or one whose materials are still missing (getcanbecompose).
/// </summary>
public class Ui_Outfit_Cloth : MonoBehaviour
{
    /// <summary>
    /// The page shown; the values are the pack ids of the worn equipment and worn clothes.
    /// </summary>
    public enum Package
    {
        dressed = -1,
        clothed = -2,
    }

    private const string EQUIP_PANEL = "Camera/Anchor/Panel outfit/Panel";
    private const string CLOTH_PANEL = "Camera/Anchor/Panel outfit/Panel cloth";
    private const string PROPERTY_PANEL = "Camera/Anchor/Panel outfit/Panel property";
    private const string MODEL_PATH = "show_3Dmodel";
    private const string ROLE_TEXTURE = "Camera/Anchor/Panel outfit/Panel/role_texture";
    /// <summary>Fashion slots of the model: weapon, upper, lower, wings.</summary>
    private const int FASHION_COUNT = 4;

    private static Ui_Outfit_Cloth m_instance;

    public Create3DModelToShow m_create3D;

    private Package m_nowpackage = Package.dressed;
    private int m_selectplace = -1;
    private GameObject m_oldEquipEffect;
    private Dictionary<int, ComposeGood> m_cancompose = new Dictionary<int, ComposeGood>();
    private Dictionary<int, ComposeGood> m_canbecompose = new Dictionary<int, ComposeGood>();
    private bool m_started;

    public static Ui_Outfit_Cloth getinstance()
    {
        return m_instance;
    }

    /// <summary>
    /// The page to show; set by whoever opens the window.
    /// </summary>
    public Package GetShouldShow
    {
        get { return m_nowpackage; }
        set
        {
            m_nowpackage = value;
            if (m_started)
            {
                ShowPage(value == Package.clothed ? CLOTH_PANEL : EQUIP_PANEL);
            }
        }
    }

    public Package getnowpackage
    {
        get { return m_nowpackage; }
    }

    /// <summary>
    /// Equip place to select when the window opens (-1 for none).
    /// </summary>
    public int SelectPlace
    {
        get { return m_selectplace; }
        set { m_selectplace = value; }
    }

    /// <summary>
    /// The place effect shown last, hidden when another place is picked.
    /// </summary>
    public GameObject getoldEquipEffect
    {
        get { return m_oldEquipEffect; }
        set { m_oldEquipEffect = value; }
    }

    public Dictionary<int, ComposeGood> getcancompose
    {
        get { return m_cancompose; }
    }

    public Dictionary<int, ComposeGood> getcanbecompose
    {
        get { return m_canbecompose; }
    }

    void Awake()
    {
        m_instance = this;
        RefreshCompose();
    }

    void Start()
    {
        if (m_create3D == null)
        {
            Transform model = transform.Find(MODEL_PATH);
            if (model != null)
            {
                m_create3D = model.GetComponent<Create3DModelToShow>();
            }
        }
        m_started = true;
        ShowPage(m_nowpackage == Package.clothed ? CLOTH_PANEL : EQUIP_PANEL);
        ForShowOutfit dressed = GetComponentInChildren<ForShowOutfit>();
        if (dressed != null)
        {
            // The equipment page draws the worn pieces, then dresses the model.
            dressed.ShowDressedOutfit();
        }
        else
        {
            ChangeModel();
        }
    }

    void OnDestroy()
    {
        if (m_instance == this)
        {
            m_instance = null;
        }
    }

    private void ShowPage(string page)
    {
        string[] pages = { EQUIP_PANEL, CLOTH_PANEL, PROPERTY_PANEL };
        foreach (string path in pages)
        {
            Transform panel = transform.Find(path);
            if (panel != null)
            {
                panel.gameObject.SetActive(path == page);
            }
        }
    }

    public void SkipToDressed()
    {
        m_nowpackage = Package.dressed;
        ShowPage(EQUIP_PANEL);
    }

    public void SkipToCloth()
    {
        m_nowpackage = Package.clothed;
        ShowPage(CLOTH_PANEL);
    }

    public void SkipToProperty()
    {
        ShowPage(PROPERTY_PANEL);
    }

    /// <summary>
    /// Leaves the role window for the pet window.
    /// </summary>
    public void OpenPet()
    {
        Pet_model pet = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_pet_info) as Pet_model;
        CloseWindow();
        if (pet != null)
        {
            pet.OpenPetWindow();
        }
    }

    public void CloseWindow()
    {
        GTWindowManager.closeWindow(gameObject);
    }

    /// <summary>
    /// Dresses the 3D model in the worn clothes (the weapon id is set by the equipment page) and
    /// works out the compose hints again, since the worn items changed.
    /// </summary>
    public void ChangeModel()
    {
        RefreshCompose();
        if (m_create3D == null)
        {
            return;
        }
        List<int> fashionlist = new List<int>();
        for (int i = 0; i < FASHION_COUNT; i++)
        {
            fashionlist.Add(0);
        }
        Bag clothed = PlayerBagManager.getInstance().getBagByType(BagType.BT_Clothed);
        if (clothed != null)
        {
            for (int i = 0; i < FASHION_COUNT; i++)
            {
                BagObject obj = clothed.getGridByIndex(i);
                if (obj != null)
                {
                    fashionlist[i] = (int)obj.ObjetType;
                }
            }
        }
        m_create3D.SetFashionList = fashionlist;
        int profession = FTPlayerLocal.roleInfo.m_profession;
        StartCoroutine(m_create3D.ChangeModel((Profession)profession, true));
        Transform texture = transform.Find(ROLE_TEXTURE);
        if (texture != null)
        {
            UITexture uiTexture = texture.GetComponent<UITexture>();
            if (uiTexture != null)
            {
                StartCoroutine(m_create3D.setTexture(uiTexture));
            }
        }
    }

    /// <summary>
    /// For every worn equipment piece, the compose recipe that uses it as a material: it goes to
    /// getcancompose when the other materials, the level and the silver are all there, otherwise
    /// to getcanbecompose.
    /// </summary>
    private void RefreshCompose()
    {
        m_cancompose.Clear();
        m_canbecompose.Clear();
        Bag dressed = PlayerBagManager.getInstance().getBagByType(BagType.BT_Dress);
        EquipComposeManager manager = EquipComposeManager.GetMangager();
        if (dressed == null)
        {
            return;
        }
        if (manager.EquipList == null || manager.EquipList.Count == 0)
        {
            manager.GetDataFromTabel();
        }
        if (manager.EquipList == null)
        {
            return;
        }
        for (int place = 0; place < dressed.GridCount; place++)
        {
            BagObject worn = dressed.getGridByIndex(place);
            if (worn == null || worn.ObjetType == 0)
            {
                continue;
            }
            foreach (ComposeGood good in manager.EquipList)
            {
                if (!UsesMaterial(good, (int)worn.ObjetType))
                {
                    continue;
                }
                if (CanMakeWith(good, (int)worn.ObjetType))
                {
                    m_cancompose[place] = good;
                }
                else
                {
                    m_canbecompose[place] = good;
                }
                break;
            }
        }
    }

    private static bool UsesMaterial(ComposeGood good, int typeId)
    {
        for (int i = 0; i < good.GetChildCount(); i++)
        {
            ComposeGood child = good.GetChild(i);
            if (child != null && child.typeId == typeId)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The worn piece counts as one of its material; the rest must be in the bags.
    /// </summary>
    private static bool CanMakeWith(ComposeGood good, int wornTypeId)
    {
        if (!good.ArriveLevel() || !good.SilverIsEnough())
        {
            return false;
        }
        for (int i = 0; i < good.GetChildCount(); i++)
        {
            ComposeGood child = good.GetChild(i);
            if (child == null)
            {
                continue;
            }
            long have = child.GetGoodInBagNum();
            if (child.typeId == wornTypeId)
            {
                have += 1;
            }
            if (child.count > have)
            {
                return false;
            }
        }
        return true;
    }
}
