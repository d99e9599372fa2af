/*
 * Hosts the smithy window and routes its tabs to the upgrade, reinforce and fashion-compose
 * panels. Awake stores the instance in a static field, reads the opening tab from the smithy model
 * and opens the local database. Start then finds the panel children, enables the script for the
 * chosen tab and marks its checkbox. The class also offers static helpers for item icons and
 * shaders, factory methods that clone popup templates into the shared FlyWordCache queue, and a
 * database check for whether two fashion items can be combined. OnDestroy resets the shared state:
 * the static reference, the popup queue, the model counters and the guide marker.
 */
using UnityEngine;
using ZalveFen;

/*装备锻造_公用*/
public class UI_Smithy_Common : MonoBehaviour {
    SmithyType smithyType;                  //锻造系统打开面板的类型
    public Smithy_Model localModel;         //锻造系统店主类

    public static UI_Smithy_Common smithyScript;
    Transform panelTrans;
    UI_Promote proScript;                   //装备升品相关脚本
    UI_PropertyReinforce prScript;          //道具强化相关脚本
    UI_FashionCompose fcScript;             //时装合成脚本

    Help_Layer helpLayer;
    void Awake() {
        // The static handle lets other scripts reach the open smithy window; OnDestroy clears it
        // again.
        smithyScript = this;
        //获取model类  //打开面板的逻辑改变
        localModel = (Smithy_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Smithy);
        if (localModel != null) {
            //界面展示的选择
            smithyType = localModel.CurSmithyType;
        }
        // 初始化本地数据库
        LocalConifg.getInstance().open("game.db");
    }

    // Use this for initialization
    void Start() {
        //新手指引处理
        NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_INTENSIFY);
        helpLayer = Help_Layer.Smithy;
        panelTrans = transform.Find("Camera/Anchor/Panel");
        // When no tab was requested, the window opens on equipment upgrade.
        if (smithyType == SmithyType.none) {
            smithyType = SmithyType.equipUp;
        }
        // Tab content panels are found by name: "1" holds the upgrade script and "2" the reinforce
        // script, while the fashion panel is looked up later by its tab's name.
        proScript = panelTrans.Find("1").GetComponent<UI_Promote>();            //装备升品
        prScript = panelTrans.Find("2").GetComponent<UI_PropertyReinforce>();   //道具强化
        Transform tran = null;
        switch (smithyType) {
            case SmithyType.equipUp:
                tran = panelTrans.parent.Find("Panel (bk)/top/1");
                ClickPromote(tran.gameObject);
                break;
            case SmithyType.propReinforce:
                tran = panelTrans.parent.Find("Panel (bk)/top/2");
                ClickReinforce(tran.gameObject);
                break;
            case SmithyType.fashionCompose:
                tran = panelTrans.parent.Find("Panel (bk)/top/4");
                ClickFashionCompose(tran.gameObject);
                break;
            default:
                break;
        }
        // tran is the chosen tab button; setting startsChecked marks that tab as the selected one.
        UICheckbox check = tran.GetComponent<UICheckbox>();
        if (check != null) {
            check.startsChecked = true;
        }
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    void OnDestroy() {
        UtilityDialogFactory.CloseOpenDialog();

        Wait.stopWait("send");


        smithyScript = null;
        // Emptying the queue here keeps queued popups from starting after the window is gone and
        // drops any pending end callback.
        FlyWordCache.GetInstance().ClearCache();
        if (localModel != null) {
            localModel.sendPackNum = 0;
            localModel.ResetOpenType();
        }
        //新手指引处理
        if (proScript != null && prScript != null) {
            if (proScript.FinishGuide || prScript.FinishGuide) {
                NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_INTENSIFY);
            } else {
                NewGuidanceManage.GetInterface().notifyDisplayEffect(SYSTEM_UNLOCK_LIST.NPG_INTENSIFY, true);
            }
        } else {
            NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_INTENSIFY);
        }
    }

    /// <summary>
    /// 通过模型id设置贴图
    /// </summary>
    /// <param name="typeId">typeid</param>
    /// <param name="texture">要设置的贴图组件</param>
    public static void SetTexture(uint typeId, UITexture texture) {
        if (texture == null) {
            return;
        }
        Type_Object to = Local_Type_Object.getInstance().GetObj(typeId);
        SetTexture(to, texture);
    }

    /// <summary>
    /// 设置物品贴图（本地图片）
    /// </summary>
    /// <param name="to">type_object对应的object</param>
    /// <param name="texture">要设置的贴图组件</param>
    public static void SetTexture(Type_Object to, UITexture texture) {
        if (texture == null) {
            return;
        }
        if (to == null) {
            Helper.Log("not find typeid");
            // When the type entry is missing, a fixed placeholder icon is used instead of leaving
            // the old texture in place.
            texture.mainTexture = PakFileManager.getInstance().getTextureFromPak("icon/titu.png");
        } else {
            // Builds "icon/" plus the icon name, so m_objecticon "a.png" loads "icon/a.png" from
            // the pak.
            texture.mainTexture = PakFileManager.getInstance().getTextureFromPak(string.Join("/", new string[] { "icon", to.m_objecticon }));
        }
    }



    #region 菜单选择回调
    /// <summary>
    /// 点击关闭锻造系统
    /// </summary>
    void CloseWin() {
        CloseWindow(null);
    }
    #endregion


    #region 保留部分本地寻找js脚本代码

    public static void SetShader(UITexture texture, string name) {
        if (texture != null) {
            // An unknown shader name makes Shader.Find return null, and that null is still
            // assigned.
            Shader shader = Shader.Find(name);
            texture.shader = shader;
        }
    }
    public static bool IsEquip(uint typeId) {
        Type_Object to = Local_Type_Object.getInstance().GetObj(typeId);
        // Returns true only for a found entry whose m_kind is 10; unknown ids give false.
        if (to == null || to.m_kind != 10) {
            return false;
        }
        return true;
    }
    /// <summary>
    /// 点击关闭程序
    /// </summary>
    private void CloseWindow(GameObject go) {
        // The argument is unused; the whole window object is closed through the window manager.
        GTWindowManager.closeWindow(this.gameObject);
    }
    public static void EmptyTexture(UITexture texture) {
        if (texture != null) {
            texture.mainTexture = null;
            texture.material = null;
        }
    }
    #endregion

    #region 飞字接口

    /// <summary>
    /// 创建飞跃的文本
    /// </summary>
    /// <param name="content"></param>
    public FlyWordCache AddFlyLabel(string content, Transform parent) {
        // All three factories share the one FlyWordCache and only add to the queue; callers must
        // call PrepareFly on the returned cache to start playback, optionally after SetDelegate.
        FlyWordCache fwc = FlyWordCache.GetInstance();
        Transform textContainer = panelTrans.Find("fly_label_clone");
        GameObject g;
        // 如果没指定父，则不要带fly_sprite_label_clone的父，因为它是用来克隆的，不应该显示
        if (parent == null) {
            g = MathOperation.Clone(textContainer, textContainer.name);
        } else {
            g = MathOperation.Clone(textContainer, parent);
        }
        FallenTitan.FTFunctionClass.ChangeLabeText(g.transform, "Label", content);
        fwc.AddFlyWord(g);
        return fwc;
    }

    /// <summary>
    /// 创建飞跃的图片
    /// </summary>
    public FlyWordCache AddFlySprite(UIAtlas atlas, string[] spriteNameArray, Transform parent) {
        FlyWordCache fwc = FlyWordCache.GetInstance();
        Transform textContainer = panelTrans.Find("fly_sprite_clone");
        GameObject g;
        // 如果没指定父，则不要带fly_sprite_label_clone的父，因为它是用来克隆的，不应该显示
        if (parent == null) {
            g = MathOperation.Clone(textContainer, textContainer.name);
        } else {
            g = MathOperation.Clone(textContainer, parent);
        }
        // Passing true includes inactive sprites; names are assigned in hierarchy order, one
        // sprite per name.
        UISprite[] uiSprite = g.GetComponentsInChildren<UISprite>(true);
        int iter = 0;
        foreach (string str in spriteNameArray) {
            uiSprite[iter].atlas = atlas;
            uiSprite[iter].spriteName = str;
            uiSprite[iter].MakePixelPerfect();
            iter++;
        }

        // With two or more names the first sprite moves 100 left and the second sits 145.8 to its
        // right; for example a first sprite at 0 goes to -100 and the second to 45.8.
        if (iter > 1) {
            uiSprite[0].transform.localPosition -= 100 * Vector3.right;
            uiSprite[1].transform.localPosition = uiSprite[0].transform.localPosition + 145.8f * Vector3.right;
        }
        fwc.AddFlyWord(g);
        return fwc;
    }

    /// <summary>
    /// 创建飞跃的文本
    /// </summary>
    /// <param name="content"></param>
    public FlyWordCache AddFlySpriteAndLabel(string content, Transform parent) {
        FlyWordCache fwc = FlyWordCache.GetInstance();
        // Works like AddFlyLabel but clones the sprite-plus-label template, which FlyWord lays out
        // with the sprite to the left of the label.
        Transform textContainer = panelTrans.Find("fly_sprite_label_clone");
        GameObject g;
        // 如果没指定父，则不要带fly_sprite_label_clone的父，因为它是用来克隆的，不应该显示
        if (parent == null) {
            g = MathOperation.Clone(textContainer, textContainer.name);
        } else {
            g = MathOperation.Clone(textContainer, parent);
        }
        FallenTitan.FTFunctionClass.ChangeLabeText(g.transform, "Label", content);
        fwc.AddFlyWord(g);
        return fwc;
    }
    #endregion 飞字结束

    /// <summary>
    /// 点击帮助
    /// </summary>
    /// <param name="go"></param>
    void ClickHelp(GameObject go) {
        // Start sets helpLayer to Smithy, so this opens the smithy help as a grandson-layer
        // window.
        HelpManager.GetInstance().OpenHelpWindow(helpLayer, GTWindow.WindowLayer.GrandsonWindow);
    }
    /// <summary>
    /// 点击装备升品
    /// </summary>
    /// <param name="go"></param>
    void ClickPromote(GameObject go) {
        if (go == null) {
            return;
        }
        if (proScript != null) {
            proScript.enabled = true;
        }
    }

    /// <summary>
    /// 点击道具强化
    /// </summary>
    /// <param name="go"></param>
    void ClickReinforce(GameObject go) {
        if (go == null) {
            return;
        }

        if (prScript != null) {
            prScript.enabled = true;
            prScript.ChooseFirstItem();
        }
    }

    /// <summary>
    /// 点击时装合成
    /// </summary>
    /// <param name="go"></param>
    void ClickFashionCompose(GameObject go) {
        if (go == null) {
            return;
        }
        // The fashion script is looked up by the tab's own name ("4" when opened from Start) and
        // only on the first click; once it is found, later clicks change nothing here.
        if (fcScript == null) {
            fcScript = panelTrans.Find(go.name).GetComponent<UI_FashionCompose>();
            if (fcScript != null) {
                fcScript.enabled = true;
            }
        }
    }

    /// <summary>
    /// 通过模型id判断时装是否可以合成
    /// </summary>
    /// <param name="typeId1">模型ID1</param>
    /// <param name="typeId2">模型ID2</param>
    /// <returns>是否可以合成</returns>
    public bool FashionIsCompose(uint typeId1, uint typeId2) {
        bool flag = false;
        // Each id is looked up in the type_fashion table of the database opened in Awake.
        string strFashion = "select * from type_fashion where id={0}";
        localItem li1 = null;
        localItem li2 = null;
        // A failed lookup or a null item shows "table no content" and returns false before any
        // columns are read.
        if (!LocalConifg.getInstance().getLocalItem(string.Format(strFashion, typeId1), out li1) || li1 == null) {
            PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize("table no content"));
            return flag;
        }
        if (!LocalConifg.getInstance().getLocalItem(string.Format(strFashion, typeId2), out li2) || li2 == null) {
            PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize("table no content"));
            return flag;
        }
        // The result is true only when both rows are read and share profession and equipplace. A
        // profession mismatch and a slot mismatch each show their own message, while a failed read
        // returns false without a message.
        if (li1.read() && li2.read()) {
            int prof1 = li1.getByColumnName("profession", 0);
            int prof2 = li2.getByColumnName("profession", 0);
            if (prof1 == prof2) {
                int place1 = li1.getByColumnName("equipplace", 0);
                int place2 = li2.getByColumnName("equipplace", 0);
                if (place1 == place2) {
                    flag = true;
                } else {
                    PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize("fashion compose condition 3"));
                }
            } else {
                PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize("fashion compose condition 2"));
            }
        }
        // Both items are closed on every path that reaches the reads.
        li1.close();
        li2.close();

        return flag;
    }
}
