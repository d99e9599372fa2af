/*
 * Drives the fashion merge window. Start groups the bag's clothes by grade from game.db, lists
 * grade 2 and renders the player model onto a texture. Clicking rows fills two slots, and the
 * second must match the first in grade, place and profession; a full pair fills the attribute
 * label. compound plays an effect, and 1.2 seconds later StartEffect or StartEffectGmid sends both
 * gmids with a consumable id through the model. updatecomposeresult takes the result, shows the
 * reward, empties both slots and rebuilds the list. m_iteminfo1, m_iteminfo2 and IsStartEffect are
 * the state these steps share.
 */
using UnityEngine;
using System.Collections.Generic;
using ZalveFen;

public class compound_ui : MonoBehaviour {

    /// <summary>
    /// Property rows for the current place and grade; GetAddFashionAttribute refills it and
    /// updatefashionattribute renders it.
    /// </summary>
    private List<fashionproperty_table> fashion_table = new List<fashionproperty_table>();

    private Transform m_winM;
    /// <summary>
    /// Bag clothes keyed by fashion grade, rebuilt by FindClothFromBag; a grade with no clothes has
    /// no key, which ShowClothChooseList treats as empty.
    /// </summary>
    private Dictionary<int, List<CompoundClothInfo>> m_fashionlist = new Dictionary<int, List<CompoundClothInfo>>();
    /// <summary>
    /// Row objects cloned from the list template; ClearOldItems destroys them before each rebuild.
    /// </summary>
    private List<GameObject> m_Itemlist = new List<GameObject>();
    private BaseModel m_BaseModel;
    /// <summary>
    /// Grade whose list is shown; kept across rebuilds so the list after a merge stays on the same
    /// grade.
    /// </summary>
    private int m_currentlevel = 2;
    /// <summary>
    /// Left slot (grid 1); null means empty. Item_OnClicked and the merge checks read both slots.
    /// </summary>
    private CompoundClothInfo m_iteminfo1;
    /// <summary>
    /// Right slot (grid 2), with the same rules as the left one.
    /// </summary>
    private CompoundClothInfo m_iteminfo2;
    private Create3DModelToShow m_create3D;
    /// <summary>
    /// Guards against a second merge request while the 1.2 second effect delay is pending. It is
    /// reset in goodsDialog, when the server result arrives, or in StartEffect(Gmid) when a slot was cleared.
    /// </summary>
    private bool IsStartEffect;
    private string roletextpath = "Camera/Anchor/Panel/winM/role3d_panel/Role_Texture";

    void Start()
    {
        IsStartEffect = false;
        m_winM = transform.Find("Camera/Anchor/Panel/winM");
        m_create3D = gameObject.transform.Find("show_3Dmodel").GetComponent<Create3DModelToShow>();
        // m_BaseModel is fetched once and used for the result registration and for both sends;
        // when it is null no registration happens.
        m_BaseModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
        if (m_BaseModel != null)
        {
            // The registered name matches the updatecomposeresult method, the handler for the
            // merge result.
            m_BaseModel.RegisterViewObject("updatecomposeresult", gameObject);
        }

        m_iteminfo1 = null;
        m_iteminfo2 = null;

        // Both slots are null at this point, so the first list shows no ticked rows.
        FindClothFromBag();
        CreateRoleModelTexture(roletextpath, 50);
    }

    /// <summary>
    /// Dragging on this window turns the preview model by the drag delta.
    /// </summary>
    void OnDrag(Vector2 delta)
    {
        if (m_create3D != null)
            m_create3D.RotateModel(delta);
    }

    /// <summary>
    /// Copies the worn fashion ids into four slots in order, e.g. a two-entry array fills slots 0
    /// and 1 and leaves the rest 0, starts the model change and texture coroutines, then sets the
    /// model camera's field of view, position and orthographic size and dims the model light to
    /// 0.25.
    /// </summary>
    void CreateRoleModelTexture(string path, float fieldofview)
    {
        if (m_create3D != null)
        {
            //----设置模型的服装id
            int[] fashions = FallenTitan.FTPlayerLocal.Instance().fashion;
            List<int> fashionlist = new List<int> { 0, 0, 0, 0 };    //--fashionlist(1,2,3,4):(武器，上装，下装， 翅膀)
            int weaponid = 0; //--any weapon
            int profession = FallenTitan.FTPlayerLocal.roleInfo.m_profession;

            if (fashions != null)
            {
                for (int i = 0; i < fashions.Length; ++i)
                {
                    fashionlist[i] = fashions[i];
                }
            }
            m_create3D.SetFashionList = fashionlist;
            if (weaponid != 0)
                m_create3D.SetWeaponId = weaponid;
            StartCoroutine(m_create3D.ChangeModel((Profession)profession, true));

            //--设置摄像头和灯光
            UITexture t_UITexture = null;

            Transform texTran = gameObject.transform.Find(path);
            if (texTran != null)
            {
                t_UITexture = texTran.GetComponent<UITexture>();
                StartCoroutine(m_create3D.setTexture(t_UITexture));
            }

            UnityEngine.Camera t_Camera = m_create3D.transform.Find("ModelCamera").GetComponent<UnityEngine.Camera>();
            t_Camera.fieldOfView = fieldofview;
            t_Camera.transform.localPosition = new Vector3(0f, 15f, -160f);
            t_Camera.orthographicSize = 0.18f;

            Light t_light = m_create3D.transform.Find("ModelLight").GetComponent<Light>();
            t_light.intensity = 0.25f;
        }
    }

    //---接抢从父亲那里传来的消息，根据消息设置物品信息
    void RecieveChooseItem(CompoundClothInfo info, int grid)
    {
        // Stores info in the slot named by grid and redraws that slot; a grid other than 1 or 2
        // changes no slot. The label is refilled only while both slots hold items and is cleared
        // otherwise, so emptying either slot wipes the attributes.
        if (grid == 1)
        {
            m_iteminfo1 = info;
            UpdateItemGridInfo(info, grid);
        }
        else if (grid == 2)
        {
            m_iteminfo2 = info;
            UpdateItemGridInfo(info, grid);
        }

        if (m_iteminfo1 != null && m_iteminfo2 != null)
        {
            getAttribute();
        }
        else
        {
            ClearAttributeInLabel();
        }
    }
    //---更新界面上的界面物品信息
    void UpdateItemGridInfo(CompoundClothInfo info, int grid)
    {
        // Slot widgets are found by name, e.g. grid 2 resolves to .../grid/item2; if that object
        // is missing the call does nothing.
        string path = "Camera/Anchor/Panel/winM/grid/item" + grid;
        Transform grid_item = transform.Find(path);

        if (grid_item == null)
        {
            return;
        }

        //---如果为空则清除物品原有信息
        if (info == null)
        {
            // Null info empties the slot: the frame is hidden, the icon loses its texture and
            // material, and the name text is cleared.
            Transform color = grid_item.Find("color");
            if (color != null)
            {
                color.gameObject.SetActive(false);
            }

            Transform icon = grid_item.Find("icon");
            if (icon != null)
            {
                UITexture gridicon = icon.GetComponent<UITexture>();
                if (gridicon != null)
                {
                    gridicon.mainTexture = null;
                    gridicon.material = null;
                }
            }

            Transform gridname = grid_item.Find("name");
            if (gridname != null)
            {
                UILabel gridnamelabel = gridname.GetComponent<UILabel>();
                if (gridnamelabel != null)
                {
                    gridnamelabel.text = null;
                }
            }
            return;
        }

        // If the type id is not in the object table, the slot keeps whatever it showed before.
        Type_Object obj = Local_Type_Object.getInstance().GetObj(info.typeid);
        if (obj == null)
        {
            return;
        }

        Transform r_color = grid_item.Find("color");
        if (r_color != null)
        {
            UISprite gridcolor = r_color.GetComponent<UISprite>();
            if (gridcolor != null)
            {
                // The frame sprite follows the item colour, e.g. colour 3 gives kuang-3.
                gridcolor.spriteName = "kuang-" + obj.m_color;
            }
            r_color.gameObject.SetActive(true);
        }

        Transform r_icon = grid_item.Find("icon");
        if (r_icon != null)
        {
            UITexture gridicon = r_icon.GetComponent<UITexture>();
            if (gridicon != null)
            {
                string iconpath = "icon/" + obj.m_objecticon;
                gridicon.mainTexture = PakFileManager.getInstance().getTextureFromPak(iconpath);
            }
        }

        Transform gridname_label = grid_item.Find("name");
        if (gridname_label != null)
        {
            UILabel gridnamelabel = gridname_label.GetComponent<UILabel>();
            if (gridnamelabel != null)
            {
                // s_color is prefixed to the name, the same way as in the list rows.
                gridnamelabel.text = obj.s_color + obj.m_name;
            }
        }
    }
    //---界面合成触发
    void compound()
    {
        // Both slots must be filled; otherwise only a prompt appears and no effect or message
        // starts.
        if (m_iteminfo1 != null && m_iteminfo2 != null)
        {
            adresscomposeinfo acr = new adresscomposeinfo(); //---设定发送信息
            acr.object1 = m_iteminfo1.gmid;
            acr.object2 = m_iteminfo2.gmid;

            // A non-null item held by compoundinfomanager selects the first path; otherwise a
            // consumable is looked up in the bag.
            GoodsInfo obj = compoundinfomanager.GetInstance().m_ObjInfo;
            //---如果有道具则服务器直接扣除背包中的物品，如果没有则通知服务器
            if (obj != null)
            {
                // The flag is tested only once a path can go ahead, so a refused merge never locks
                // the button; it blocks a second click during the 1.2 second delay.
                if (IsStartEffect)
                    return;
                IsStartEffect = true;
                // The send is delayed so that the effect event sent below plays first.
                Invoke("StartEffect", 1.2f);

                Transform msg_pos = transform.Find("effectCamera/effectAnchor");
                if (msg_pos != null)
                {
                    EntranceEffectEvent ed = new EntranceEffectEvent(msg_pos, new Vector3(-145f, 130f, -10f));
                    ClientEvent.singleton().sendEvent(EventId.GoodUserEffect, ed);
                }
            }
            else  //---如果已经背包中有则直接使用背包中的
            {
                //---得到背包消耗品中是否有神秘卷轴
                Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
                if (bag != null) //---如果背包没有东西则不可以启动
                {
                    uint cotypeid = 1306530041;
                    long gmid = bag.GetLastGmidByTypeid(cotypeid); //---得到神秘卷轴物品

                    // A gmid of 0 is treated as having no consumable of the fixed type id and
                    // shows the not-enough dialog instead.
                    if (gmid != 0)
                    {
                        if (IsStartEffect)
                            return;
                        IsStartEffect = true;
                        Invoke("StartEffectGmid", 1.2f);

                        // This path anchors the effect on the panel, at a different offset from
                        // the first path.
                        Transform msg_pos = transform.Find("Camera/Anchor/Panel");
                        if (msg_pos != null)
                        {
                            EntranceEffectEvent ed = new EntranceEffectEvent(msg_pos, new Vector3(-237f, 96f, -10f));
                            ClientEvent.singleton().sendEvent(EventId.GoodUserEffect, ed);
                        }
                    }
                    else
                    {
                        //--不够提示，弹出对话框
                        string prompt = Localization.Localize("dresscompose_isnot_enough");
                        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
                        GTWindowManager.DialogBox(scene, prompt, GTDialog.DialogStyle.OK, null); 
                    }
                }
            }
        }
        else //---如果没有衣服则弹出提示，提示物品不足
        {
            string prompt = Localization.Localize("clothes_isnot_enough");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, prompt);
        }
    }
    //实现合成动画
    void StartEffect()
    {
        // Runs 1.2 seconds after compound; a slot emptied in the meantime cancels the send and
        // clears the flag for a new attempt.
        if (m_iteminfo1 == null || m_iteminfo2 == null)
        {
            IsStartEffect = false;
            return;
        }
        adresscomposeinfo acr = new adresscomposeinfo(); //---设定发送信息
        acr.object1 = m_iteminfo1.gmid;
        acr.object2 = m_iteminfo2.gmid;

        // m_ObjInfo is read again when the delay ends, and its Gmid is sent as the consumable id
        // beside both slot gmids.
        GoodsInfo obj = compoundinfomanager.GetInstance().m_ObjInfo;
        //---如果有道具则服务器直接扣除背包中的物品，如果没有则通知服务器
        if (obj != null)
        {
            acr.cardobjectid = obj.Gmid;
            // The flag stays set until goodsDialog runs on the result.
            m_BaseModel.notifyfunction("SendAdressComposeMsg", acr);
        }
    }
    void StartEffectGmid()
    {
        // Same guard as StartEffect.
        if (m_iteminfo1 == null || m_iteminfo2 == null)
        {
            IsStartEffect = false;
            return;
        }
        //---如果已经背包中有则直接使用背包中的
        //---得到背包消耗品中是否有神秘卷轴
        adresscomposeinfo acr = new adresscomposeinfo(); //---设定发送信息
        acr.object1 = m_iteminfo1.gmid;
        acr.object2 = m_iteminfo2.gmid;

        // The bag is searched again when the delay ends, so the gmid sent is the one present at
        // that moment, not the one found in compound.
        Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
        if (bag != null) //---如果背包没有东西则不可以启动
        {
            uint cotypeid = 1306530041;
            long gmid = bag.GetLastGmidByTypeid(cotypeid); //---得到神秘卷轴物品

            if (gmid != 0)
            {
                acr.cardobjectid = gmid;
                m_BaseModel.notifyfunction("SendAdressComposeMsg", acr);
            }
        }
    }
    //---合成成功后显示获得物品的界面
    void updatecomposeresult(PBMessage.GM_FashionComposeResult acr)
    {
        // A null result is ignored; only a real result reaches goodsDialog, carrying the new
        // fashion type id.
        if (acr == null)
        {
            return;
        }

        goodsDialog(acr.newfashiontype);
    }
    //---设置界面获得物品信息
    void goodsDialog(int goodsID)
    {
        // Closes the shared choose window, then shows the received item with a count of 1.
        GoodsChooseManager.GetInstance().CloseWindow();

        RecieveGoodsInfo info = new RecieveGoodsInfo();
        info.typeid = goodsID;
        info.count = 1;
        GoodsRecieveManager.GetManager().OpenGoodsRecieveUI(info);

        // The slots are nulled before RecieveChooseItem runs, so its both-filled test fails and
        // the attribute label is cleared along with both slot widgets.
        m_iteminfo1 = null;
        m_iteminfo2 = null;

        RecieveChooseItem(m_iteminfo1, 1);
        RecieveChooseItem(m_iteminfo2, 2);

        // Unlocks compound for the next merge.
        IsStartEffect = false;

        // The merge changed the bag, so the list for m_currentlevel is rebuilt.
        FindClothFromBag();
    }
    //---关闭合成界面
    void closeDialog()
    {
        // Closes this window and the shared choose window together.
        GTWindow win = GetComponent<GTWindow>();
        GTWindowManager.CloseWindow(ref win);
        GoodsChooseManager.GetInstance().CloseWindow();
    }
    //---获得衣服属性，传入公共物品选择窗口中的信息
    void getAttribute()
    {
        // Place and grade come from GoodsChooseManager's m_compoundinfo, not from the slot items;
        // a null value leaves the label untouched.
        compoundinfo info = GoodsChooseManager.GetInstance().m_compoundinfo;
        if (info != null)
        {
            GetAddFashionAttribute(info.place, info.grade);
            updatefashionattribute();
        }
    }
    //---更新Label界面
    void updatefashionattribute()
    {
        List<string> attributes = new List<string>();
        attributes.Clear();

        if (fashion_table == null)
        {
            return;
        }

        // Type 0 rows become the localized property name plus the value, e.g. a value of 50 gives
        // name+50; type 1 rows use the buff description; other types are skipped.
        for (int i = 0; i < fashion_table.Count; ++i)
        {
            fashionproperty_table info = fashion_table[i];
            if (info.m_propertytype == 0) //---如果是战斗属性
            {
                string atk = Localization.Localize("enFightAttribute " + info.m_propertyid);
                string describe = atk + "+" + info.m_propertyvalue;
                attributes.Add(describe);
            }
            else if(info.m_propertytype == 1)
            {
                string describe = GetdescribeFromType_buff(info.m_propertyid);
                attributes.Add(describe);
            }
        }

        //-----显示属性
        Transform label = transform.Find("Camera/Anchor/Panel/winM/Panel/Info/Label");
        if (label != null)
        {
            UILabel info_label = label.GetComponent<UILabel>();
            if (info_label != null)
            {
                // Each line ends in a newline, including the last one.
                string describe = string.Empty;
                for (int i = 0; i < attributes.Count; ++i)
                {
                    describe += attributes[i];
                    describe += "\n";
                }
                info_label.text = describe;
            }
        }
    }
    //---清除Label信息
    void ClearAttributeInLabel()
    {
        // Empties the same label that updatefashionattribute writes to.
        Transform label = transform.Find("Camera/Anchor/Panel/winM/Panel/Info/Label");
        if (label != null)
        {
            UILabel info_label = label.GetComponent<UILabel>();
            if (info_label != null)
            {
                info_label.text = string.Empty;
            }
        }
    }
    //--通过特效ID查询特效描述
    string GetdescribeFromType_buff(int buffid)
    {
        // Returns an empty string when no row matches; if several rows come back, the describe
        // column of the last one wins.
        string describe = string.Empty;
        LocalConifg db = LocalConifg.getInstance();
        //open db
        bool res = db.open("game.db");
        if (!res)
        {
            Helper.LogError("open local db failed");
        }
        localItem buff_item = null;
        res = db.getLocalItem("select * from type_buff where id=" + buffid + " ;", out buff_item);

        while (res && buff_item != null && buff_item.read())
        {
            describe = buff_item.getByColumnName("describe", string.Empty);
        }

        if (buff_item != null)
        {
            // Closes the reader whether or not any row was read.
            buff_item.close();
        }

        return describe;
    }
    //根据等级是否可选按钮变灰
    void Btn_changeIsTrue(bool flag)  //---是否让按钮有效
    {
        // Enabling the collider makes the button clickable; the two sprite pairs give its normal
        // look and its greyed look.
        Transform changebuttion = m_winM.Find("image_button_change");
        if (changebuttion != null)
        {
            changebuttion.GetComponent<BoxCollider>().enabled = flag;
            UISprite bg_btn = changebuttion.Find("bg_btn").GetComponent<UISprite>();
            UISprite word_btn = changebuttion.Find("word_btn").GetComponent<UISprite>();
            if (flag)
            {
                bg_btn.spriteName = "pb-anjian-11";
                word_btn.spriteName = "mffy-biangeng";
            }
            else
            {
                bg_btn.spriteName = "pb-anjian-12-1";
                word_btn.spriteName = "mffy-biangeng-1";
            }
        }
    }
    //---从时装属性表中得到属性
    void GetAddFashionAttribute(int place, int grade)
    {
        // Clears fashion_table and fills it from every type_fashionproperty row with the given
        // place and grade; a column missing from a row defaults to -1.
        LocalConifg db = LocalConifg.getInstance();
        //open db
        bool res = db.open("game.db");
        if (!res)
        {
            Helper.LogError("open local db failed");
        }

        fashion_table.Clear();

        localItem fashion_item = null;
        res = db.getLocalItem("select * from type_fashionproperty where equipplace=" + place + " and fashiongrade=" + grade + " ;", out fashion_item);

        while (res && fashion_item != null && fashion_item.read())
        {
            fashionproperty_table info = new fashionproperty_table();
            info.m_id = fashion_item.getByColumnName("id", -1);
            info.m_place = fashion_item.getByColumnName("equipplace", -1);
            info.m_grade = fashion_item.getByColumnName("fashiongrade", -1);
            info.m_propertytype = fashion_item.getByColumnName("propertytype", -1);
            info.m_propertyid = fashion_item.getByColumnName("propertyid", -1);
            info.m_propertyvalue = fashion_item.getByColumnName("propertyvalue", -1);
            info.m_valuetype = fashion_item.getByColumnName("valuetype", -1);

            fashion_table.Add(info);
        }

        if (fashion_item != null)
        {
            fashion_item.close();
        }
    }
    void Update()
    {
    }
    //---从背包中把所有的衣服都拿出来
    void FindClothFromBag()
    {
        // A null bag list returns early and keeps the previous grouping and rows.
        List<BagObject> clothlist = PlayerBagManager.getInstance().GetAllCloth();
        if (clothlist == null)
        {
            return;
        }

        m_fashionlist.Clear();
        for (int i = 0; i < clothlist.Count; ++i)
        {
            //---读取表中信息并且显示到内存中,得到装备部位和装备等级
            localItem fashioninfo = GetFashionInfoFromTable(clothlist[i].ObjetType);
            if (fashioninfo != null && fashioninfo.read())
            {
                int place = fashioninfo.getByColumnName("equipplace", -1);
                int grade = fashioninfo.getByColumnName("fashiongrade", -1);
                int profession = fashioninfo.getByColumnName("profession", -1);
                if (place != -1 && grade != -1 && profession != -1)
                {
                    CompoundClothInfo cinfo = new CompoundClothInfo();
                    cinfo.gmid = clothlist[i].GMID;
                    cinfo.typeid = clothlist[i].ObjetType;
                    cinfo.place = place;
                    cinfo.grade = grade;
                    cinfo.profession = profession;

                    // Creates the grade's list on first use, e.g. two grade 3 clothes share one
                    // list under key 3.
                    if (!m_fashionlist.ContainsKey(grade))
                    {
                        m_fashionlist.Add(grade, new List<CompoundClothInfo>());
                    }

                    List<CompoundClothInfo> list;
                    if (m_fashionlist.TryGetValue(grade, out list))
                    {
                        list.Add(cinfo);
                    }
                }
                fashioninfo.close();
            }
        }
        ShowClothChooseList(m_currentlevel);
    }
    //---清除界面上原有的道具
    void ClearOldItems()
    {
        // DestroyImmediate removes the rows within this frame, before the new clones are added
        // under the same parent.
        if (m_Itemlist != null)
        {
            for (int i = 0; i < m_Itemlist.Count; ++i)
            {
                DestroyImmediate(m_Itemlist[i]);
            }
            m_Itemlist.Clear();
        }
    }
    //---显示物品列表
    void ShowClothChooseList(int level)
    {
        if (m_fashionlist == null)
        {
            return;
        }

        // The highlight is hidden on every rebuild, so the next BlueLightMove places it straight
        // onto the clicked row.
        Transform item_blue_light = transform.Find("Camera/Anchor/Panel/choose/paneldrag/ItemList/Blue_light");
        //-----每次点击到等级按钮的时候让Blue_light关闭
        if (item_blue_light != null)
        {
            item_blue_light.gameObject.SetActive(false);
        }

        List<CompoundClothInfo> list;
        // A grade with no key shows the localized tip and empties the list.
        if (m_fashionlist.TryGetValue(level, out list))
        {
            ClearOldItems();

            Transform objTran = transform.Find("Camera/Anchor/Panel/choose/paneldrag/ItemList/Item");
            if (objTran == null)
            {
                return;
            }

            // With exactly one cloth, the tip label keeps its previous text.
            if (list.Count > 1) //---如果超过一个则隐藏label
            {
                FindTextInput(transform, "Camera/Anchor/Panel/choose/Labeltips", string.Empty);
            }

            bool isrecieve1 = false;
            bool isrecieve2 = false;
            for (int i = 0; i < list.Count; ++i)
            {
                CompoundClothInfo info = list[i];
                Type_Object obj = Local_Type_Object.getInstance().GetObj(info.typeid);
                if (obj == null)
                {
                    continue;
                }
                //---设置每个列表信息示例化
                GameObject item = Instantiate(objTran.gameObject) as GameObject;
                // Clones share the template's parent and stack 100 units apart, e.g. the third row
                // (i = 2) sits at y = -200.
                item.transform.parent = objTran.parent;
                item.transform.localScale = Vector3.one;
                item.transform.localPosition = new Vector3(0, i * (-100), -1);
                // Rows are named item0, item1 and so on, and ChangeChecboxState finds them by
                // these names; a skipped type id leaves its index unused.
                item.name = "item" + i;
                item.SetActive(true);

                m_Itemlist.Add(item);

                UISprite color = item.transform.Find("color").GetComponent<UISprite>();

                color.spriteName = "kuang-" + obj.m_color.ToString();

                //----赋值名字信息
                if (!FindTextInput(item.transform, "name", obj.s_color + obj.m_name))
                {
                    Helper.LogError("error!");
                }
                //----赋值等级信息
                if (!FindTextInput(item.transform, "Label_1", info.grade.ToString()))
                {
                    Helper.LogError("error!");
                }
                //----赋值使用职业信息
                if (!FindTextInput(item.transform, "Label_2", Localization.Localize("professional " + info.profession)))
                {
                    Helper.LogError("error!");
                }

                //-------设置图标
                string path = "icon/" + obj.m_objecticon;
                UITexture icon = item.transform.Find("icon").GetComponent<UITexture>();
                icon.mainTexture = PakFileManager.getInstance().getTextureFromPak(path);

                // The row keeps its CompoundClothInfo so that Item_OnClicked can read it back.
                SetItemLocalInfo(item, info);

                //-----保持在选中状态
                if (m_iteminfo1 != null && m_iteminfo1.typeid == info.typeid && !isrecieve1)
                {
                    UICheckbox c1 = item.transform.Find("Checkbox1").GetComponent<UICheckbox>();
                    c1.isChecked = true;
                    isrecieve1 = true;
                }
                else if (m_iteminfo2 != null && m_iteminfo2.typeid == info.typeid && !isrecieve2)
                {
                    UICheckbox c2 = item.transform.Find("Checkbox2").GetComponent<UICheckbox>();
                    c2.isChecked = true;
                    isrecieve2 = true;
                }
                else
                {
                }
            }
        }
        else
        {
            string prompt = Localization.Localize("goodschoose_cloth");
            FindTextInput(transform, "Camera/Anchor/Panel/choose/Labeltips", prompt);
            ClearOldItems();
        }
    }
    //---分发设置item上的物品信息
    void SetItemLocalInfo(GameObject item, CompoundClothInfo chooseinfo)
    {
        // Null info, or a row without cloth_compoundinfo, leaves the row unbound.
        if (chooseinfo == null)
        {
            return;
        }

        cloth_compoundinfo info = item.GetComponent<cloth_compoundinfo>();
        if (info != null)
        {
            info.SetGoodsInfo(chooseinfo);
        }
    }
    //---通用函数，为界面标签添加值，path是路径，input为UTF8型数据
    bool FindTextInput(Transform parent, string path, string input)
    {
        // Returns true only when the path resolves to an object with a UILabel and the text is
        // set; a missing object or label returns false and writes nothing.
        if (parent == null)
            return false;
        Transform t = parent.Find(path);
        if (t != null)
        {
            UILabel label = t.GetComponent<UILabel>();
            if (label != null)
            {
                label.text = input.ToString();
                return true;
            }
            return false;
        }
        return false;
    }
    //---从时装表中通过typeid查询时装信息
    localItem GetFashionInfoFromTable(uint typeid)
    {
        // Returns an open reader for the type_fashion row of typeid, or null if the database or
        // the query fails; the caller reads it and closes it.
        LocalConifg db = LocalConifg.getInstance();

        bool res = db.open("game.db");
        if (!res)
        {
            Helper.LogError("open local db failed");
            return null;
        }

        localItem item = null;
        string selectsentence = "select * from type_fashion where id=" + typeid + " ;";
        res = db.getLocalItem(selectsentence, out item);
        if (res)
        {
            return item;
        }

        return null;
    }
    //---选择等级按钮回调函数
    void Btn_choosefashionlevel(GameObject obj)
    {
        // The grade is the button name after its first five characters, e.g. five leading letters
        // followed by 3 gives 3; a name shorter than five characters makes Substring throw.
        string numstr = obj.name.Substring(5);
        int grade = 0;
        bool parsed = int.TryParse(numstr, out grade);
        if (!parsed)
        {
            Helper.LogError("gem level error!");
        }
        // An unparsable name leaves grade at 0, which is stored and shown like any other grade.
        m_currentlevel = grade;

        //---由等级确定显示哪些衣服
        ShowClothChooseList(grade);
    }
    //---点击每个物品会触发的回调函数
    void Item_OnClicked(GameObject obj)
    {
        // Moves the highlight before any checks, so it follows the click even when the choice is
        // refused.
        BlueLightMove(obj);  //---实现Blue光移动

        // Without cloth_compoundinfo, cinfo stays a new empty CompoundClothInfo; a component that
        // holds null ends the click.
        cloth_compoundinfo info = obj.GetComponent<cloth_compoundinfo>(); //---得到其中的材料信息
        CompoundClothInfo cinfo = new CompoundClothInfo();
        if (info != null)
        {
            cinfo = info.GetGoodsInfo();
            if (cinfo == null)
                return;
        }

        Transform c1t = obj.transform.Find("Checkbox1");  //---得到左边选择框
        Transform c2t = obj.transform.Find("Checkbox2"); //---得到右边选择框
        UICheckbox c1 = c1t.GetComponent<UICheckbox>();
        UICheckbox c2 = c2t.GetComponent<UICheckbox>();
        bool c1flag = false;
        bool c2flag = false;
        if (c1t == null || c2t == null)
        {
            return;
        }
        // The flags are the clicked row's own ticks, telling which slot this row fills, if any.
        c1flag = c1.isChecked;
        c2flag = c2.isChecked;

        // With both slots empty, the clicked cloth goes to the left slot without any matching
        // checks.
        if (m_iteminfo1 == null && m_iteminfo2 == null) //---如果没有触发空按钮
        {
            RecieveChooseItem(cinfo, 1); //---触发选择第一个按钮
            c1.isChecked = true;
        }
        else if (m_iteminfo1 != null && m_iteminfo2 != null) //---如果两个按钮都已经有东西
        {
            // With both slots full, clicking the row that fills a slot empties that slot, and
            // clicking any other row only shows a prompt.
            if (c1flag && !c2flag)
            {
                c1.isChecked = false;
                RecieveChooseItem(null, 1);
            }
            else if (!c1flag && !c2flag) //---如果有东西并不是点左按钮并不是点右按钮
            {
                string prompt = Localization.Localize("cannot_input_more_compound");
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, prompt);
            }
            else if (!c1flag && c2flag)
            {
                c2.isChecked = false;
                RecieveChooseItem(null, 2);
            }
        }
        else if(m_iteminfo1 != null && m_iteminfo2 == null) //---如果只有一个按钮有东西
        {
            // With the left slot filled, clicking that row again empties it; any other row must
            // match the left item's grade, place and profession, tested in that order, and the
            // first mismatch prompts.
            if (c1flag) //---如果是点的左按钮，且左按钮有东西
            {
                c1.isChecked = false;
                RecieveChooseItem(null, 1);
            }
            else //---如果点的是右按钮
            {
                if (cinfo.grade == m_iteminfo1.grade)
                {
                    if (cinfo.place == m_iteminfo1.place)
                    {
                        if (cinfo.profession == m_iteminfo1.profession)
                        {
                            c2.isChecked = true;
                            RecieveChooseItem(cinfo, 2);
                        }
                        else
                        {
                            string prompt = Localization.Localize("profession_is_different");
                            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, prompt);
                        }
                    }
                    else
                    {
                        string prompt = Localization.Localize("place_is_different");
                        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, prompt);
                    }
                }
                else
                {
                    string prompt = Localization.Localize("grade_is_different");
                    PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, prompt);
                }
            }
        }
        else if(m_iteminfo2 != null && m_iteminfo1 == null)
        {
            // Mirror of the case above, with the right slot filled and the left one free.
            if (c2flag) //---如果点的是右按钮，右按钮有东西
            {
                c2.isChecked = false;
                RecieveChooseItem(null, 2);
            }
            else
            {
                if (cinfo.grade == m_iteminfo2.grade)
                {
                    if (cinfo.place == m_iteminfo2.place)
                    {
                        if (cinfo.profession == m_iteminfo2.profession)
                        {
                            c1.isChecked = true;
                            RecieveChooseItem(cinfo, 1);
                        }
                        else
                        {
                            string prompt = Localization.Localize("profession_is_different");
                            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, prompt);
                        }
                    }
                    else
                    {
                        string prompt = Localization.Localize("place_is_different");
                        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, prompt);
                    }
                }
                else
                {
                    string prompt = Localization.Localize("grade_is_different");
                    PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, prompt);
                }
            }
        }
    }
    //---如果一方选择为真则另一方为假
    void ChangeChecboxState(GameObject obj)
    {
        // obj is a checkbox on a row, so its grandparent holds all the rows. Every other row named
        // item0 up to the child count has its checkbox of the same name unticked, which leaves
        // obj's row the only one ticked for that slot.
        GameObject Grids = obj.transform.parent.parent.gameObject;
        for (int i = 0; i < Grids.transform.childCount; ++i) //---这种遍见法比较傻，扩展性差，完全可以使用button命令CallFuncObjName触发消息
        {
            Transform tran = Grids.transform.Find("item" + i);
            if (tran != null && tran.name != obj.transform.parent.name)
            {
                Transform c = tran.Find(obj.name);
                if (c != null)
                {
                    UICheckbox cc = c.GetComponent<UICheckbox>();
                    if (cc != null)
                    {
                        cc.isChecked = false;
                    }
                }
            }
        }
    }
    //--实现蓝光移动
    void BlueLightMove(GameObject m_item)
    {
        Transform bluelight = transform.Find("Camera/Anchor/Panel/choose/paneldrag/ItemList/Blue_light");

        if (bluelight == null)
        {
            return;
        }
        //---让Blue_light移动
        SpringPosition sp = bluelight.GetComponent<SpringPosition>();
        //---如果没有则加入弹性运动特效
        if (sp == null)
        {
            // The SpringPosition is added disabled the first time, so it cannot move the highlight
            // before a target is set.
            sp = bluelight.gameObject.AddComponent<SpringPosition>();
            sp.enabled = false;
        }

        //---不是有效的
        if (!bluelight.gameObject.activeSelf)
        {
            // A hidden highlight jumps straight to the row; a visible one springs there.
            bluelight.gameObject.SetActive(true);
            bluelight.localPosition = m_item.transform.localPosition;
        }
        else //---如果是有效的，则启动弹动动画
        {
            sp.target = m_item.transform.localPosition;
            sp.enabled = true;
        }
    }
}
