/*
 * Builds the title screen. Category buttons pick a title layer, a left menu lists that layer's
 * sub-layers with completion bars, and a right panel lists the selected sub-layer's titles with
 * not-obtained, obtained or equipped badges. Start registers this object with the title model
 * under the names of four handler methods, requests owned-title info and draws the first view;
 * OnDestroy removes the registration. Entries are cloned from template objects and tracked in two
 * lists so each redraw first destroys the old clones. Equipping sends a request to the model, and
 * UpdateTitleAfterEquiped repaints the badges.
 */
using UnityEngine;
using System.Collections.Generic;

public class Title_UpdateView : MonoBehaviour {
    private BaseModel model;
    /// <summary>
    /// Clones for the left sub-layer menu, destroyed by ClearMenuItems on each menu redraw.
    /// </summary>
    private List<GameObject> m_manager_menu_item;
    /// <summary>
    /// Clones for the right title list. Each carries an ItemGoodsInfo whose typeid is the title id,
    /// which the equip and completion handlers search by.
    /// </summary>
    private List<GameObject> m_manager_item;

    private Title_layer m_current_layer;        // 称号所在的大分类 
    private Title_Sublayer m_current_sub_layer;  // 称号所在的子分类 
    /// <summary>
    /// The panel's starting position and clip range are captured once in InitialData, before any
    /// clones exist, so each redraw can restore the initial scroll state.
    /// </summary>
    private Vector3 m_positon_item_panel;
    private Vector4 m_panel_clip_range;
    /// <summary>
    /// Title picked in the right panel; 0 means none, which OnTitleEquip rejects. Every list redraw
    /// resets it to 0.
    /// </summary>
    private int m_current_title_id;
    private string m_sprite_unget;
    private string m_sprite_get;
    private string m_sprite_equip;
    private string m_path_item_panel = "Anchor/right_panel/title_panel";
    private string m_path_item_table = "Anchor/right_panel/title_panel/table";
    private string m_path_item = "Anchor/right_panel/title_panel/table/item";

    // Use this for initialization
    void Start() {
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Title);
        // Without a title model, nothing is initialized or registered.
        if (model == null) { return; }
        InitialData();
        model.RegisterViewObject("UpdateDisplayTitleInfo", gameObject);
        model.RegisterViewObject("DisplayTitleInfoByTitleLayer", gameObject);
        model.RegisterViewObject("UpdateTitleAfterEquiped", gameObject);
        model.RegisterViewObject("UpdateNewCompleteTitleIcon", gameObject);
        model.notifyfunction("RequestTitleOwnInfo", null);
        UpdateDisplayTitleInfo();
    }

    private void InitialData() {
        m_manager_menu_item = new List<GameObject>();
        m_manager_item = new List<GameObject>();
        m_sprite_unget = "zhuangbei-weihuode";
        m_sprite_get = "zhuangbei-yihuode";
        m_sprite_equip = "zhuangbei-yizhuangbei";
        m_current_layer = Title_layer.Normal_Title;
        m_current_sub_layer = Title_Sublayer.Normal;
        m_current_title_id = 0;
        m_positon_item_panel = transform.Find(m_path_item_panel).localPosition;
        m_panel_clip_range = transform.Find(m_path_item_panel).GetComponent<UIPanel>().clipRange;

        // 点击的都是按钮
        GameObject game_obj = transform.Find("Anchor/checkbox/button_normal").gameObject;
        UIEventListener.Get(game_obj).onClick = OnNormalTitleClick;

        game_obj = transform.Find("Anchor/checkbox/button_success").gameObject;
        UIEventListener.Get(game_obj).onClick = OnSuccessTitleClick;

        game_obj = transform.Find("Anchor/checkbox/button_special").gameObject;
        UIEventListener.Get(game_obj).onClick = OnSpecialTitleClick;

        game_obj = transform.Find("Anchor/checkbox/button_activity").gameObject;
        UIEventListener.Get(game_obj).onClick = OnActivityTitleClick;

        game_obj = transform.Find("Anchor/right_panel/button_equip").gameObject;
        UIEventListener.Get(game_obj).onClick = OnTitleEquip;
    }

    private void UpdateDisplayTitleInfo() {
        // The menu is drawn first because DisplayTitleChildMenu makes the first sub-layer current,
        // and the list below then shows that sub-layer.
        DisplayTitleChildMenu();
        DisplayTitleInfoByTitleLayer();
    }

    // 显示该页面称号的子菜单 
    private void DisplayTitleChildMenu() {
        ClearMenuItems();
        SortedDictionary<Title_Sublayer, Dictionary<int, Title_Detail>> data = TitleManager.GetInstance().GetTitleDataByTitleLayer(m_current_layer);
        // With no data for the layer, the old menu is still cleared and m_current_sub_layer keeps
        // its previous value.
        if (data == null) { return; }
        string path_menu_item = "Anchor/left_menu/menu_panel/table/item";
        string path_menu_table = "Anchor/left_menu/menu_panel/table";

        int ct = 0;
        // SortedDictionary yields sub-layers in key order, so the first clone, checked and made
        // current, is the lowest sub-layer. Each clone is named by its sub-layer's integer so
        // OnTitleSubLayerClick can parse it back.
        foreach (var p in data) {
            GameObject game_obj = Object.Instantiate(transform.Find(path_menu_item).gameObject) as GameObject;
            game_obj.name = ((int)p.Key).ToString();
            game_obj.transform.parent = GameObject.Find(path_menu_table).transform;
            game_obj.transform.localPosition = new Vector3(0f, 0f, 0f);
            game_obj.transform.localScale = new Vector3(1f, 1f, 1f);
            game_obj.SetActive(true);
            m_manager_menu_item.Add(game_obj);
            UISprite spr_menu_text = game_obj.transform.Find("zsprite").GetComponent<UISprite>();
            switch (p.Key) {
                case Title_Sublayer.Advanced: spr_menu_text.spriteName = "chenghao-gaojichenghao"; break;
                case Title_Sublayer.Normal: spr_menu_text.spriteName = "chenghao-putongchenghao"; break;
                case Title_Sublayer.Rare: spr_menu_text.spriteName = "chenghao-xiyouchenghao"; break;
                case Title_Sublayer.Thirty: spr_menu_text.spriteName = "cfhenghao-30"; break;
                case Title_Sublayer.Sixty: spr_menu_text.spriteName = "cfhenghao-60"; break;
                case Title_Sublayer.Ninety: spr_menu_text.spriteName = "cfhenghao-90"; break;
            }
            UISprite progress = game_obj.transform.Find("progress_bar/progress").GetComponent<UISprite>();
            // fillAmount is the filled share of the bar, where 1 is full.
            progress.fillAmount = TitleManager.GetInstance().GetCompletionDegreeByTitleSublayer(m_current_layer, p.Key);

            UIEventListener.Get(game_obj).onClick = OnTitleSubLayerClick;
            if (ct == 0) {
                UICheckbox checkbox = game_obj.transform.GetComponent<UICheckbox>();
                checkbox.checkSprite.alpha = 1f;
                checkbox.startsChecked = true;
                m_current_sub_layer = p.Key;
                ++ct;
            }
        }
        UITable table = transform.Find(path_menu_table).GetComponent<UITable>();
        // Clones are spawned at the origin; repositionNow makes UITable lay them out.
        table.repositionNow = true;
    }

    private void DisplayTitleInfoByTitleLayer() {
        GameObject game_obj = transform.Find(m_path_item_panel).gameObject;
        // Restores the saved position and clip range so a rebuilt list starts at its initial
        // scroll state.
        FallenTitan.FTFunctionClass.Reset(game_obj, m_positon_item_panel, m_panel_clip_range);
        ClearItems();
        Dictionary<int, Title_Detail> data = TitleManager.GetInstance().GetTitleDataByTitleSubLayer(m_current_layer, m_current_sub_layer);
        if (data == null) { return; }

        float offset = 17.5f;
        int index = 0;
        m_current_title_id = 0;
        foreach (var p in data) {
            GameObject game_clone = Object.Instantiate(transform.Find(m_path_item).gameObject) as GameObject;
            game_clone.name = "item" + index;
            game_clone.transform.parent = GameObject.Find(m_path_item_table).transform;
            // Rows are placed by hand: row n sits at y = -50 - 105n, so the third row (index 2) is
            // at y = -260.
            game_clone.transform.localPosition = new Vector3(247f, -50 + index * (-105f), 0f);
            game_clone.transform.localScale = new Vector3(1f, 1f, 1f);
            game_clone.SetActive(true);

            // The title id is stored as ItemInfo.typeid on an added ItemGoodsInfo, where the
            // click, equip and completion handlers read it back.
            ItemGoodsInfo clone_goods = game_clone.AddComponent<ItemGoodsInfo>();
            ItemInfo info = new ItemInfo();
            info.typeid = p.Key;
            clone_goods.SetGoodsInfo(info);

            m_manager_item.Add(game_clone);
            UIEventListener.Get(game_clone).onClick = OnRightPanelItemClick;
            string temp_path; 

            UITexture uitexutre = game_clone.transform.Find("icon").GetComponent<UITexture>();
            Texture2D tex_equip = PakFileManager.getInstance().getTextureFromPak(p.Value.icon_path);
            uitexutre.mainTexture = tex_equip;

            temp_path = "title_name";
            UILabel label = game_clone.transform.Find(temp_path).GetComponent<UILabel>();
            label.text = p.Value.title_name;

            temp_path = "detail_info/offset/label_value/label_name";
            label = game_clone.transform.Find(temp_path).GetComponent<UILabel>();
            label.text = "[ef7139]" + p.Value.title_name;

            temp_path = "detail_info/offset/label_value/label_info";
            label = game_clone.transform.Find(temp_path).GetComponent<UILabel>();
            label.text = p.Value.title_attribute;

            temp_path = "detail_info/offset/label_value/label_way";
            label = game_clone.transform.Find(temp_path).GetComponent<UILabel>();
            label.text = "[ef7139]" + Localization.Localize("title 1") + "[-]\n" + p.Value.title_method;

            // The detail frame grows with the how-to-obtain label. Each unit of label height above
            // 5 adds offset (17.5) to the frame's y scale, so a relativeSize.y of 7 adds 35, and a
            // height of 5 or less adds nothing.
            float offeset = label.relativeSize.y - 5f;
            if (offeset <= 0) { offeset = 0; }
            temp_path = "detail_info/offset/frame";
            Transform frame = game_clone.transform.Find(temp_path);
            float add_y = frame.localScale.y + offset*offeset;
            frame.localScale = new Vector3(frame.localScale.x, add_y, frame.localScale.z);

            temp_path = "detail_info/offset";
            BoxCollider collider = game_clone.transform.Find(temp_path).GetComponent<BoxCollider>();
            collider.size = new Vector3(collider.size.x, add_y, collider.size.z);
            // The collider takes the frame's new height, and its centre moves to -(add_y / 2 -
            // 15), so it spans from y = 15 downward. For example, add_y 100 gives a centre of -35,
            // covering 15 to -85.
            collider.center = new Vector3(collider.center.x, -(add_y / 2.0f - 15.0f), collider.center.z);

            temp_path = "Sprite_notget";
            UISprite is_get = game_clone.transform.Find(temp_path).GetComponent<UISprite>();
            if (p.Value.flag_obtain) {
                if (p.Value.flag_equip) {
                    is_get.spriteName = m_sprite_equip;
                } else {
                    is_get.spriteName = m_sprite_get;
                }                
            } else {
                is_get.spriteName = m_sprite_unget;
            }
            ++index;
        }
    }

    /// <summary>
    /// Repaints badges in place instead of redrawing. The row of the title TitleManager still
    /// reports as equipped falls back to obtained, and the row of equipid becomes equipped.
    /// TitleManager is updated only after the loop, so the old equipped id is what gets read.
    /// </summary>
    private void UpdateTitleAfterEquiped(int equipid) {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/10023.mp3"));
        if (m_manager_item != null) {
            int current_id = 0;
            Title_Detail detail = TitleManager.GetInstance().GetCurrentEquipedTitle();
            if (detail != null) {
                current_id = detail.title_id;
            }
            for (int i = 0; i < m_manager_item.Count; ++i) {
                ItemGoodsInfo iteminfo = m_manager_item[i].GetComponent<ItemGoodsInfo>();
                if (iteminfo != null) {
                    ItemInfo info = iteminfo.GetGoodsInfo();
                    if (info.typeid == current_id) {
                        Transform sprite_notget = m_manager_item[i].transform.Find("Sprite_notget");
                        if (sprite_notget != null) {
                            UISprite uisprite = sprite_notget.GetComponent<UISprite>();
                            if (uisprite != null) {
                                uisprite.spriteName = m_sprite_get;
                            }
                        }
                    } else if (info.typeid == equipid) {
                        Transform sprite_notget = m_manager_item[i].transform.Find("Sprite_notget");
                        if (sprite_notget != null) {
                            UISprite uisprite = sprite_notget.GetComponent<UISprite>();
                            if (uisprite != null) {
                                uisprite.spriteName = m_sprite_equip;
                            }
                        }
                    }
                }
            }
        }
        TitleManager.GetInstance().UpdateEquipedTitle(equipid);
    }

    private void UpdateNewCompleteTitleIcon(int title_id) {
        // Finds the entry by the title id kept in its ItemInfo.typeid, since entries are named by
        // list position.
        for (int i = 0; i < m_manager_item.Count; ++i) {
            ItemGoodsInfo iteminfo = m_manager_item[i].GetComponent<ItemGoodsInfo>();
            if (iteminfo != null && iteminfo.GetGoodsInfo().typeid == title_id) {
                UISprite uisprite = m_manager_item[i].transform.Find("Sprite_notget").GetComponent<UISprite>();
                uisprite.spriteName = m_sprite_get;
            }
        }
    }

    // 事件：点击“普通称号”按钮
    private void OnNormalTitleClick(GameObject game_obj) {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        if (m_current_layer != Title_layer.Normal_Title) {
            m_current_layer = Title_layer.Normal_Title;
            UpdateDisplayTitleInfo();
        }
    }

    // 事件：点击“成就称号”按钮
    private void OnSuccessTitleClick(GameObject game_obj) {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        if (m_current_layer != Title_layer.Success_Title) {
            m_current_layer = Title_layer.Success_Title;
            UpdateDisplayTitleInfo();
        }
    }

    // 事件：点击“特殊称号”按钮
    private void OnSpecialTitleClick(GameObject game_obj) {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        if (m_current_layer != Title_layer.Special_Title) {
            m_current_layer = Title_layer.Special_Title;
            UpdateDisplayTitleInfo();
        }
    }

    // 事件：点击“活动称号”按钮
    private void OnActivityTitleClick(GameObject game_obj) {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        if (m_current_layer != Title_layer.Activity_Title) {
            m_current_layer = Title_layer.Activity_Title;
            UpdateDisplayTitleInfo();
        }
    }

    // 事件：点击 小分类 按钮
    private void OnTitleSubLayerClick(GameObject game_obj) {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        // Menu clones are named by their Title_Sublayer integer, so parsing the name recovers the
        // sub-layer. Only the right list is rebuilt; the menu stays.
        int index = int.Parse(game_obj.name);
        m_current_sub_layer = (Title_Sublayer)(int)System.Enum.ToObject(typeof(Title_Sublayer), index);
        DisplayTitleInfoByTitleLayer();
    }

    // 事件：当用户点击右侧面板的称号item
    private void OnRightPanelItemClick(GameObject obj) {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        ItemGoodsInfo goodsinfo = obj.GetComponent<ItemGoodsInfo>();
        if (goodsinfo != null) {
            ItemInfo info = goodsinfo.GetGoodsInfo();
            m_current_title_id = info.typeid;
        }
        GameObject game_obj = obj.transform.Find("Bluelight").gameObject;
        if (game_obj != null) {
            game_obj.SetActive(true);
        }
        CloseOtherState(obj);
    }

    /// <summary>
    /// Keeps one row expanded. If the clicked row's tween is set to Reverse, it switches to Toggle
    /// and plays. Every other row whose tween is in Toggle is played in reverse and loses its
    /// Bluelight. Rows are compared by name, and clones are named item plus their index.
    /// </summary>
    private void CloseOtherState(GameObject obj) {
        UIButtonTween tween = obj.GetComponent<UIButtonTween>();
        if (tween != null && tween.playDirection == AnimationOrTween.Direction.Reverse) {
            tween.playDirection = AnimationOrTween.Direction.Toggle;
            tween.Play(true);
        }
        Transform table = transform.Find(m_path_item_table);
        if (table == null) { return; }
        int count = table.childCount;
        for (int i = 0; i < count; ++i) {
            GameObject game_obj = table.GetChild(i).gameObject;
            if (obj.name != game_obj.name) {
                UIButtonTween otherTween = game_obj.GetComponent<UIButtonTween>();
                if (otherTween != null && otherTween.playDirection == AnimationOrTween.Direction.Toggle) {
                    otherTween.playDirection = AnimationOrTween.Direction.Reverse;
                    otherTween.Play(true);
                }
                GameObject game_blue_light = game_obj.transform.Find("Bluelight").gameObject;
                if (game_blue_light != null) {
                    game_blue_light.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Springs the panel's Bluelight toward pos with strength 30, adding a SpringPosition when none
    /// exists.
    /// </summary>
    private void SetBtn_BlueligtPosition(Vector3 pos) {
        GameObject game_obj = transform.Find(m_path_item_panel + "/Bluelight").gameObject;
        if (game_obj == null) { return; }
        game_obj.SetActive(true);
        SpringPosition spring_position = game_obj.GetComponent<SpringPosition>();
        if (spring_position != null) {
            spring_position.target = pos;
            spring_position.strength = 30f;
            spring_position.enabled = true;
        } else {
            spring_position = game_obj.AddComponent<SpringPosition>();
            spring_position.target = pos;
            spring_position.strength = 30f;
            spring_position.enabled = true;
        }
    }

    // 当按下右侧面板上的装备按钮
    private void OnTitleEquip(GameObject obj) {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        // Checks run in order: no selection gives notice title 2, an unobtained title gives title
        // 0, and the title already equipped gives title 3. Only a new, obtained title sends
        // RequestEquipTitle with its id.
        if (m_current_title_id == 0) {
            string notice_info = Localization.Localize("title 2");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, notice_info);
            return;
        }
        if (TitleManager.GetInstance().GetTitleObtainInfo(m_current_title_id)) {
            int current_id = 0;
            Title_Detail detail = TitleManager.GetInstance().GetCurrentEquipedTitle();
            if (detail != null) {
                current_id = detail.title_id;
            }
            if (current_id != m_current_title_id) {
                model.notifyfunction("RequestEquipTitle", m_current_title_id);
            } else {
                string notice_info = Localization.Localize("title 3");
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, notice_info);
            }            
        } else {
            string notice_info = Localization.Localize("title 0");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, notice_info);
        }
    }

    /// <summary>
    /// DestroyImmediate removes clones at once, so the table's child count, which CloseOtherState
    /// walks, holds no stale rows once new ones are added in the same frame.
    /// </summary>
    private void ClearItems() {
        for (int i = 0; i < m_manager_item.Count; ++i) {
            DestroyImmediate(m_manager_item[i]);
        }
        m_manager_item.Clear();
    }
    private void ClearMenuItems() {
        for (int i = 0; i < m_manager_menu_item.Count; ++i) {
            DestroyImmediate(m_manager_menu_item[i]);
        }
        m_manager_menu_item.Clear();
    }

    /// <summary>
    /// Removes this object's registration so the model stops calling its handlers; this is skipped
    /// when Start found no model.
    /// </summary>
    void OnDestroy() {
        if (model != null) {
            model.UngisterViewObject(gameObject);
        }
    }
}
