/*
 * Fills the outfit panel, where each slot object "Image Button N" gets a "dragitem" child with an
 * icon, a colour frame, a ForOutfitDragItem and a collider, or shows equip or compose hints when
 * empty. Start registers this object with three models under names matching UpdateOneOutfitChange,
 * ReceiveEquipDurable, RepairSuccess and UpdateTitleInfo. ShowDressedOutfit draws the whole panel;
 * UpdateOneOutfitChange redraws one slot and requests durability. Max durability is summed
 * locally, current durability arrives through ReceiveEquipDurable, and WaitForDurable displays
 * both. Slot 0 drives the preview weapon and slot 11 holds the title.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FallenTitan;
using PBMessage;

public class ForShowOutfit : MonoBehaviour
{
    private EquipExtras_Model eqmodel;
    private bag_info_model bagmodel;
    private Title_Model titlemodel;
    private Equip_Extra_Info m_equipextra;
    /// <summary>
    /// Sum of the maxdurability column over equipped items; reset and rebuilt by ShowDressedOutfit
    /// and ComputeAllEquipMaxDurable.
    /// </summary>
    private int total_max_durablity;
    /// <summary>
    /// Current durability total from the last ReceiveEquipDurable result.
    /// </summary>
    private float total_durablity;
    /// <summary>
    /// Handshake flag: ReceiveEquipDurable sets it, WaitForDurable reads and clears it.
    /// </summary>
    private bool _receive;

    
	private Create3DModelToShow create3D;
    private Ui_Outfit_Cloth outfit_cloth;
    private static ForShowOutfit m_instance;
    /// <summary>
    /// Per slot, the first ComposeGood whose materials suffice; rebuilt by ForeachMaterialbag.
    /// </summary>
    private Dictionary<int, ComposeGood> m_cancompose;
    /// <summary>
    /// Written by IfCanCompose when a slot has a composable entry, then handed to that slot's
    /// CanEncompose hint.
    /// </summary>
    private ComposeGood good = new ComposeGood();

    /// <summary>
    /// Each construction overwrites the shared instance, so the last one created is the one
    /// getinstance returns.
    /// </summary>
    private ForShowOutfit() 
    {
        m_instance = this;
    }

    public float getcurdurablity
    {
        get{
            return total_durablity;
        }
    }
    public int getmaxdurablity
    {
        get
        {
            return total_max_durablity;
        }
    }
    public static ForShowOutfit getinstance()
    {
        if (m_instance == null)
        {
            m_instance = new ForShowOutfit();
        }
        return m_instance;
    }
    /// <summary>
    /// Runs after Awake; fetches the models again and registers this object for the four
    /// notifications.
    /// </summary>
    void Start()
    {
        bagmodel = (bag_info_model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
        eqmodel = (EquipExtras_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
        titlemodel = (Title_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Title);
        bagmodel.RegisterViewObject("UpdateOneOutfitChange", gameObject);
        eqmodel.RegisterViewObject("ReceiveEquipDurable", gameObject);
        eqmodel.RegisterViewObject("RepairSuccess",gameObject);
        titlemodel.RegisterViewObject("UpdateTitleInfo", gameObject);
    }

    /// <summary>
    /// Clears the durability flag and finds the Ui_Outfit_Cloth on the UIRoot object, through which
    /// every later weapon and model update goes.
    /// </summary>
    void InitData()
    {
        _receive = false;
        UIRoot root = NGUITools.FindInParents<UIRoot>(gameObject);
        if (root!= null)
        {
            outfit_cloth = root.gameObject.GetComponent<Ui_Outfit_Cloth>();  
        }
    }

    void Awake()
    {
        InitData();
        eqmodel = (EquipExtras_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
    }


    void Update()
    {
        
    }
    /// <summary>
    /// 展示已穿戴的时装
    /// </summary>
    public void ShowDressedOutfit()
    {
        //创建总的装备耐久度
        total_max_durablity = 0;
        // The total is reset here and re-summed in the loop below from slots 0 to 8 only.
        Bag bagdress = PlayerBagManager.getInstance().getBagByType(BagType.BT_Dress);
        //替代物品栏内物品
        OutfitGrid[] parts = gameObject.GetComponentsInChildren<OutfitGrid>();
        // Every OutfitGrid child gets a "dragitem" before the bag is checked, cloning the template
        // under "Image Button parent" when missing; its colour frame stays hidden until AddColor
        // shows it.
        foreach (OutfitGrid part in parts)
        {
            Transform station_find = part.transform.Find("dragitem");
            if (station_find != null)
            {
                station_find.gameObject.layer = LayerMask.NameToLayer("UI");
            }
            else
            {
                //replace
                Transform collider_replace = gameObject.transform.Find("Image Button parent");
                station_find = collider_replace.transform.Find("dragitem");
                GameObject newobj = Instantiate(station_find.gameObject) as GameObject;
                newobj.transform.parent = part.transform;
                newobj.transform.localPosition = Vector3.zero;
                newobj.transform.localScale = Vector3.one;
                newobj.name = "dragitem";
                newobj.layer = LayerMask.NameToLayer("UI");
            }
            Transform child = part.transform.Find("dragitem/Sprite color");
            child.gameObject.SetActive(false);
        }
        // Without a dress bag the slots stay as prepared above and the 3D model is not refreshed.
        if (bagdress == null)//还没有衣服
            return;
        if (bagdress != null)
        {
            // Slot indices: 0 is the weapon, 9 and 10 are skipped, 11 is the title, 1 to 8 are
            // ordinary equipment; for i = 11 the bag is never read.
            for (int i = 0; i < 12; i++)
            {
                if (i == 9 || i == 10)
                {
                    continue;
                }
                if (i == 11)
                {
                    UpdateTitleInfo();
                }
                else
                {
                    BagObject odj = bagdress.getGridByIndex(i);
                    // Empty slot: shows an equip or compose hint instead, and slot 0 clears the
                    // preview weapon with id 0.
                    if (odj == null)
                    {
                        //可装备隐藏 &&  可合成显示   &&  可打造显示
                        UpdateEquipEncompose(i);
                        if (i == 0)
                        {
                            outfit_cloth.m_create3D.SetWeaponId = 0;
                        }
                    }
                    else
                    {
                        uint objtype = odj.ObjetType;
                        if (i == 0)
                        {
                            outfit_cloth.m_create3D.SetWeaponId = (int)objtype;
                        }
                        localItem type;
                        LocalConifg.getInstance().getLocalItem("type_equip", objtype, out type);
                        if (type != null)
                        {
                            // Each row read adds its maxdurability to the total; the row is closed
                            // whether or not it was read.
                            if (type.read())
                            {
                                total_max_durablity += type.getByColumnName("maxdurability", 0);
                            }
                            type.close();
                        }
                        PakFileManager pFileManger = PakFileManager.getInstance();
                        if (pFileManger == null)
                        {
                            // Without the pak manager the remaining slots are left undrawn, but
                            // leaving the loop still reaches ChangeModel.
                            break;
                        }
                        Local_Type_Object item_no = Local_Type_Object.getInstance();
                        Type_Object tno = item_no.GetObj(odj.ObjetType);
                        if (tno == null)
                        {
                            Helper.LogError("Game.db error .Please checkout");
                            // A missing object definition returns at once, so later slots and
                            // ChangeModel are skipped.
                            return;
                        }
                        string texturename = "icon/" + tno.m_objecticon;
                        Transform collider = gameObject.transform.Find("Image Button " + i);
                        Transform station_find = collider.transform.Find("dragitem");
                        Transform icon = station_find.transform.Find("icon");
                        // An existing icon is reused with the new texture; otherwise a 65 by 65
                        // icon is created at z -2, in front of the slot.
                        if (icon != null)
                        {
                            UITexture uic = icon.GetComponent<UITexture>();
                            uic.mainTexture = pFileManger.getTextureFromPak(texturename);
                            uic.shader = Shader.Find("Unlit/Transparent Colored");
                        }
                        else
                        {
                            GameObject g = new GameObject("icon");
                            g.name = "icon";
                            g.SetActive(true);
                            g.transform.parent = station_find.transform;
                            g.transform.localScale = new Vector3(65, 65, 1);
                            g.transform.localPosition = new Vector3(0, 0, -2);
                            UITexture uic = g.AddComponent<UITexture>();
                            uic.mainTexture = pFileManger.getTextureFromPak(texturename);
                            uic.shader = Shader.Find("Unlit/Transparent Colored");
                        }
                        ForOutfitDragItem fdi = station_find.GetComponent<ForOutfitDragItem>();
                        if (fdi == null)
                        {
                          fdi = station_find.gameObject.AddComponent<ForOutfitDragItem>();
                        }
                        // User data is the item type, its GMID and -1; the title slot passes -1000
                        // as the third value instead.
                        fdi.setUserData((int)objtype, odj.GMID, -1);
                        fdi.m_DragRootObject = this.gameObject;
                        OutfitGrid outfit_Grid = collider.GetComponent<OutfitGrid>();
                        fdi.Grid = outfit_Grid;
                        BoxCollider box = station_find.gameObject.GetComponent<BoxCollider>();
                        if(box == null)
                        {
                            box = station_find.gameObject.AddComponent<BoxCollider>();
                        }
                        // Matches the 65 by 65 icon so the whole icon can be grabbed.
                        box.size = new Vector3(65, 65, 1);
                        Transform coloeTranform = station_find.transform.Find("Sprite color");
                        coloeTranform.transform.localPosition = new Vector3(0,0,-2);
                        AddColor(coloeTranform, tno.m_color);
                    }
                }
              
            }
           
        }
        
        outfit_cloth.ChangeModel();

        
    }

    private void UpdateOneOutfitChange(ChangeBag changebag)
    {

        // Centres the loading indicator in the left half of the screen, e.g. (480, 360) on a 1920
        // by 720 screen; it stays until ReceiveEquipDurable stops the "send" wait.
        var center = new Vector2(Screen.width / 4, Screen.height / 2);
        Wait.showLoad("send", null, false, center, false, null, -1f);
        // Requests current durability; the reply comes back through ReceiveEquipDurable, which
        // WaitForDurable polls for.
        eqmodel.notifyfunction("SendAllEquipDurableMsg", null);
        
        string texturename = string.Empty;
        PakFileManager pFileManger = PakFileManager.getInstance();
        if (pFileManger == null)
        {
            return;
        }
        Transform collider = gameObject.transform.Find("Image Button " + changebag.grid);
        Transform station_find = collider.transform.Find("dragitem");
        Transform Canequip = collider.transform.Find("CanEquip");
        Transform CanEncompose = collider.transform.Find("CanEncompose");
        Transform Canbecompose = collider.transform.Find("Canbecompose");
        if (station_find != null)
        {
            station_find.gameObject.layer = LayerMask.NameToLayer("UI");
        }
        else 
        {
            // A slot without a dragitem gets a bare one with a hidden, empty "Sprite color" child
            // so the steps below can find both.
            GameObject dragitem = new GameObject("dragitem");
            dragitem.layer = LayerMask.NameToLayer("UI");
            dragitem.transform.parent = collider.transform;
            dragitem.name = "dragitem";
            dragitem.transform.localPosition = Vector3.zero;
            dragitem.transform.localScale = Vector3.one;
            GameObject dragcolor = new GameObject("Sprite color");
            dragcolor.name = "Sprite color";
            dragcolor.transform.parent = dragitem.transform;
            dragcolor.transform.localPosition = Vector3.zero;
            dragcolor.transform.localScale = new Vector3(67,65,-2);
            dragcolor.gameObject.SetActive(false);
            station_find = collider.transform.Find("dragitem");
        }
        Transform icon = station_find.transform.Find("icon");
        if (icon != null)
        {
            Transform dragcolor = station_find.transform.Find("Sprite color");
            if (dragcolor.gameObject.activeSelf)
            {
                dragcolor.gameObject.SetActive(false);
            }
            // DestroyImmediate removes the old icon now rather than at frame end, so the new
            // "icon" made below is the only one Find can return.
            DestroyImmediate(icon.gameObject);
        }
        // opera 0 means an item was placed in this slot; any other value takes the empty-slot
        // path.
        if (changebag.opera == 0)
        {
            Bag bagdress = PlayerBagManager.getInstance().getBagByType((BagType)changebag.packid);
            BagObject odj = bagdress.getObjectByGMID(changebag.gmid);
            if (odj == null)
            {
                // An unknown GMID returns here, after the durability request has already been
                // sent.
                return;
            }
            uint objtype = odj.ObjetType;
            if (changebag.grid == 0u)
            {
                outfit_cloth.m_create3D.SetWeaponId = (int)objtype;
            }
            // A filled slot hides all three hint markers.
            Canequip.gameObject.SetActive(false);
            CanEncompose.gameObject.SetActive(false);
            Canbecompose.gameObject.SetActive(false);
            Local_Type_Object item_no = Local_Type_Object.getInstance();
            texturename = "icon/" + item_no.GetObj(objtype).m_objecticon;
            GameObject g = new GameObject("icon");
            g.name = "icon";
            g.SetActive(true);
            g.transform.parent = station_find.transform;
            g.transform.localScale = new Vector3(65, 65, 1);
            g.transform.localPosition = new Vector3(0, 0, -2);
            ForOutfitDragItem fdi = station_find.GetComponent<ForOutfitDragItem>();
            if (fdi == null)
            {
                fdi  = station_find.gameObject.AddComponent<ForOutfitDragItem>();
            }
            fdi.setUserData((int)objtype, odj.GMID, -1);
            fdi.m_DragRootObject = this.gameObject;
            OutfitGrid outfit_Grid = collider.GetComponent<OutfitGrid>();
            fdi.Grid = outfit_Grid;
            BoxCollider box = station_find.gameObject.GetComponent<BoxCollider>();
            if (box == null)
            {
                box = station_find.gameObject.AddComponent<BoxCollider>();
            }

            box.size = new Vector3(65, 65, 1);
            UITexture uic = g.AddComponent<UITexture>();
            uic.mainTexture =pFileManger.getTextureFromPak(texturename);
            uic.shader = Shader.Find("Unlit/Premultiplied Colored");
            Local_Type_Object type_obj = Local_Type_Object.getInstance();
            Type_Object type = type_obj.GetObj(objtype);
            if (type != null)
            {
                Transform coloeTranform = station_find.transform.Find("Sprite color");
                coloeTranform.transform.localPosition = new Vector3(0, 0, -2);
                AddColor(coloeTranform, type.m_color);
            }
        }
        else
        {
            // Emptied slot: the can-equip list is shown and rebuilt for this index, without the
            // compose checks UpdateEquipEncompose makes.
            Canequip.gameObject.SetActive(true);
            CanEncompose.gameObject.SetActive(false);
            Canbecompose.gameObject.SetActive(false);
            CanEquipList canlist = Canequip.GetComponent<CanEquipList>();
            canlist.Init((int)changebag.grid);
            if (changebag.grid == 0u)
            {
                outfit_cloth.m_create3D.SetWeaponId = 0;
            }
        }
        // Only a weapon change needs the 3D preview rebuilt.
        if (changebag.grid == 0u)
        {
            outfit_cloth.ChangeModel();
        }
        // The max is recomputed before the coroutine starts, so the new total is shown once the
        // server value arrives.
        ComputeAllEquipMaxDurable();
        StartCoroutine(WaitForDurable());
    }

    /// <summary>
    /// Picks one hint for an empty slot in order: the can-equip list if an equippable item exists,
    /// else the compose marker with the good chosen by IfCanCompose, else the composable marker if
    /// Ui_Outfit_Cloth lists the slot. If none applies, the compose marker is hidden and
    /// Canbecompose keeps its previous state.
    /// </summary>
    private void UpdateEquipEncompose(int i)
    {
        Transform collider = gameObject.transform.Find("Image Button " + i);
        Transform Canequip = collider.transform.Find("CanEquip");
        Transform CanEncomposeTrans = collider.transform.Find("CanEncompose");
        Transform Canbecompose = collider.transform.Find("Canbecompose");
        if (FallenTitan.FTFunctionClass.ExistCanEquip(i))
        {
            if (Canequip != null)
            {
                Canequip.gameObject.SetActive(true);
                CanEquipList canlist = Canequip.GetComponent<CanEquipList>();
                canlist.Init(i);
            }
            CanEncomposeTrans.gameObject.SetActive(false);
            Canbecompose.gameObject.SetActive(false);
        }
        else
        {
            if (Canequip != null)
            {
                Canequip.gameObject.SetActive(false);
            }
            //计算出是否可以合成
            if (IfCanCompose(i))
            {
                CanEncomposeTrans.gameObject.SetActive(true);
                Canbecompose.gameObject.SetActive(false);
                CanEncompose canencompose = CanEncomposeTrans.GetComponent<CanEncompose>();
                // good was just filled by IfCanCompose, so that call has to come first.
                canencompose.setgood = good;
            }
            else
            {
                CanEncomposeTrans.gameObject.SetActive(false);
                ComposeGood can_goods = new ComposeGood();
                if (outfit_cloth.getcanbecompose.ContainsKey(i))
                {
                    outfit_cloth.getcanbecompose.TryGetValue(i, out can_goods);
                    Canbecompose.gameObject.SetActive(true);
                    CanEncompose canencompose = Canbecompose.GetComponent<CanEncompose>();
                    canencompose.setgood = can_goods;
                }
            }
        }
    }
    
    /// <summary>
    /// Unlike ShowDressedOutfit, sums every grid up to the bag's GridCount, with no indices
    /// skipped.
    /// </summary>
    private void ComputeAllEquipMaxDurable()
    {
        total_max_durablity = 0;
        localItem type;
        Bag bagdress = PlayerBagManager.getInstance().getBagByType(BagType.BT_Dress);
        if (bagdress != null)
        {
            for (int i = 0; i < bagdress.GridCount; i++)
            {
                BagObject odj = bagdress.getGridByIndex(i);
                if (odj != null)
                {
                    LocalConifg.getInstance().getLocalItem("type_equip", odj.ObjetType, out type);
                    if (type != null)
                    {
                        if (type.read())
                        {
                            total_max_durablity += type.getByColumnName("maxdurability", 0);
                        }
                        type.close();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Polls every 0.2 s up to 100 times, about 20 s. Once the flag is set it writes "current/max"
    /// and fills both bars by the ratio: 450 of 600 gives 0.75, while 700 of 600 gives 1.17, which
    /// UpdateSprite clamps to 1. If no reply comes, the display is left unchanged.
    /// </summary>
    private IEnumerator WaitForDurable()
    {
        for(int i = 0; i < 100;++i)
        {
            if (!_receive)
            {
                yield return new WaitForSeconds(0.2f);
                continue;
            }
            Helper.Log(total_durablity + "total_durablitytotal");
            Transform find_repair = gameObject.transform.Find("Sprite durable1");
            Transform find_repairfor = gameObject.transform.Find("Sprite durable2");
            Transform find_durablelabel = gameObject.transform.Find("Label durable");
            UILabel dudrable_label = find_durablelabel.GetComponent<UILabel>();
            dudrable_label.text = total_durablity.ToString() + "/" + total_max_durablity.ToString();
            UISprite repair_sprite = find_repair.GetComponent<UISprite>();
            UISprite repair_spritefor = find_repairfor.GetComponent<UISprite>();
            Helper.Log(total_max_durablity + "total_max_durablity");
            float scale = total_durablity / total_max_durablity;
            UpdateSprite(repair_sprite, scale);
            UpdateSprite(repair_spritefor, scale);
            // Clearing the flag makes the next change wait for a fresh reply instead of reusing
            // this one.
            _receive = false;
            break;
        }
      
    }

    /// <summary>
    /// Shows full durability, max over max with both bars at 1, without changing total_durablity.
    /// </summary>
    public void FillDurable()
    {
        Transform find_repair = gameObject.transform.Find("Sprite durable1");
        Transform find_repairfor = gameObject.transform.Find("Sprite durable2");
        Transform find_durablelabel = gameObject.transform.Find("Label durable");
        UILabel dudrable_label = find_durablelabel.GetComponent<UILabel>();
        UISprite repair_sprite = find_repair.GetComponent<UISprite>();
        UISprite repair_spritefor = find_repairfor.GetComponent<UISprite>();
        dudrable_label.text = total_max_durablity.ToString() + "/" + total_max_durablity.ToString();
        UpdateSprite(repair_sprite, 1);
        UpdateSprite(repair_spritefor, 1);
    }

    /// <summary>
    /// 称号
    /// </summary>
    private void UpdateTitleInfo()
    {
        // The title slot is fixed at "Image Button 11"; its picture is a "title" child of the slot
        // itself, while the drag data sits on the slot's dragitem.
        Title_Detail curTitleInfo = TitleManager.GetInstance().GetCurrentEquipedTitle();
        //标签名称
        Transform title_name = gameObject.transform.Find("Label title");
        UILabel titleInfo_Label = title_name.GetComponent<UILabel>();

        Transform collider = gameObject.transform.Find("Image Button 11");
        Transform station_find = collider.transform.Find("dragitem");
        Transform icon = collider.transform.Find("title");
        PakFileManager pFileManger = PakFileManager.getInstance();
        if (pFileManger == null)
        {
            Helper.LogError("pFileManger error!");
            return;
        }
        if (curTitleInfo != null)
        {
            if (icon != null)
            {
                UITexture uic = icon.GetComponent<UITexture>();
                uic.mainTexture = pFileManger.getTextureFromPak(curTitleInfo.icon_path);
                // This branch reuses the ForOutfitDragItem already on the dragitem rather than
                // adding one.
                ForOutfitDragItem fdi = station_find.GetComponent<ForOutfitDragItem>();
                fdi.setUserData(curTitleInfo.title_id, 0, -1000);
                fdi.m_DragRootObject = this.gameObject;
                OutfitGrid outfit_Grid = collider.GetComponent<OutfitGrid>();
                fdi.Grid = outfit_Grid;
            }
            else
            {
                GameObject g = new GameObject("title");
                g.name = "title";
                g.SetActive(true);
                g.transform.parent = collider.transform;
                g.transform.localScale = new Vector3(65, 65, 1);
                g.transform.localPosition = new Vector3(0, 0, -2);
                ForOutfitDragItem fdi = station_find.GetComponent<ForOutfitDragItem>();
                if (fdi == null)
                {
                    fdi = station_find.gameObject.AddComponent<ForOutfitDragItem>();
                }
                fdi.setUserData(curTitleInfo.title_id, 0, -1000);
                fdi.m_DragRootObject = this.gameObject;
                OutfitGrid outfit_Grid = collider.GetComponent<OutfitGrid>();
                fdi.Grid = outfit_Grid;
                BoxCollider box = station_find.gameObject.GetComponent<BoxCollider>();
                if (box == null)
                {
                    box = station_find.gameObject.AddComponent<BoxCollider>();
                }

                box.size = new Vector3(65, 65, 1);

                UITexture uic = g.AddComponent<UITexture>();
                uic.mainTexture = pFileManger.getTextureFromPak(curTitleInfo.icon_path);
                uic.shader = Shader.Find("Unlit/Transparent Colored");
            }
            titleInfo_Label.text = curTitleInfo.title_name;
        }
        else
        {
            // Without an equipped title the label shows the localized "no title" text and the
            // picture is removed immediately.
            titleInfo_Label.text = Localization.Localize("no title");
            if (icon != null)
            {
                DestroyImmediate(icon.gameObject);
            }
           
        }
    }

    private void RepairSuccess(int result)
    {
        // Only result 0 shows max over max with both bars full; any other result changes nothing.
        if (result == 0)
        {
            Transform find_repair = this.gameObject.transform.Find("Sprite durable1");
            Transform find_repairfor = this.gameObject.transform.Find("Sprite durable2");
            Transform find_durablelabel = this.gameObject.transform.Find("Label durable");
            UISprite repair_sprite = find_repair.GetComponent<UISprite>();
            UISprite repair_spritefor = find_repairfor.GetComponent<UISprite>();
            UILabel dudrable_label = find_durablelabel.GetComponent<UILabel>();
            repair_sprite.fillAmount = 1;
            repair_spritefor.fillAmount = 1;
            dudrable_label.text = total_max_durablity.ToString() + "/" + total_max_durablity.ToString(); 
        }
    }
    /// <summary>
    /// Stores the server's durability total and raises the flag WaitForDurable polls, also ending
    /// the "send" wait started in UpdateOneOutfitChange.
    /// </summary>
    private void ReceiveEquipDurable(GM_Result result)
    {
        Wait.stopWait("send");
        _receive = true;
        total_durablity = result.m_Result;
    }
    /// <summary>
    /// Only colours 1 to 5 select a frame sprite, "kuang-" plus the number, and show it; other
    /// values leave the frame as it was. The atlas is loaded only when the sprite component has to
    /// be added.
    /// </summary>
    private void AddColor(Transform find_color ,int color)
    {
        UISprite uic = find_color.GetComponent<UISprite>();
        if (uic == null)
        {
            uic = find_color.gameObject.AddComponent<UISprite>();
            UIAtlas Batlas = Resources.Load("ui/public/color atlas", typeof(UIAtlas)) as UIAtlas;
            uic.atlas = Batlas;
        }
        if (color < 6 && color > 0)
        {
            uic.spriteName = "kuang-" + color;
            uic.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Sets a bar's fill, clamping values above 1 to 1 and passing the rest through.
    /// </summary>
    private void UpdateSprite(UISprite sprite, float scale)
    {
        if (sprite == null)
        {
            return;
        }
        if (scale > 1.0f)
        {
            sprite.fillAmount = 1.0f;
            return;
        }
        sprite.fillAmount = scale;
    }

    /// <summary>
    /// For slots 0 to 8, records the first good whose materials are enough; a slot with none gets
    /// no entry, and the dictionary starts empty on each call.
    /// </summary>
    private void ForeachMaterialbag()
    {
        m_cancompose = new Dictionary<int, ComposeGood>();
        for (int i = 0; i < 9; i++)
        {
            if (bagmodel.getallocate.ContainsKey(i))
            {          
                List<ComposeGood> can_goods = new List<ComposeGood>();
                bagmodel.getallocate.TryGetValue(i, out can_goods);
                for (int j = 0; j < can_goods.Count; j++)
                {
                    if (can_goods[j].MaterialIsEnough())
                    {
                        m_cancompose.Add(i,can_goods[j]);
                        break;
                    }
                    else
                    {
                        continue;
                    }
                }
            }
            else
            {
                continue;
            }
        }
    }

    /// <summary>
    /// Besides the result, copies the slot's entry from Ui_Outfit_Cloth into good; when the slot is
    /// absent, good keeps its previous value.
    /// </summary>
    private bool IfCanCompose(int place)
    {
        if (outfit_cloth.getcancompose.ContainsKey(place))
        {
            outfit_cloth.getcancompose.TryGetValue(place, out good);
            return true;
        }
        else
        {
            return false;
        }
    }
}
