/*
 * Drives the main bless panel. The player picks an angel, blesses to fill numbered slots and picks
 * slots back up. Awake registers this object with the model under five names that match the
 * Receive methods below. Button and checkbox handlers send requests through the model. Replies
 * come back to those methods, which redraw the slots through DrawAllItems or DrawItem. While the
 * panel is enabled it also shows a separate effect panel under a sibling camera. Picking up a slot
 * first plays a gold text or a flying effect and then redraws.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using ZalveFen;
using FallenTitan;

public class ShengHenPanelMain : MonoBehaviour {

    private ShengHenModel m_sheng_model;
    private int m_current_select_angel = 0;

    // 丢窗口渲染到中间放在这(场景摄像机)

    private Transform m_effect_table = null;
    /// <summary>
    /// Gold-drop animation listener. It stays null if the money_efc object is missing, and
    /// PlayGoldEffect checks for that.
    /// </summary>
    private LoginAnimationListen m_effect_listen = null;

    /// <summary>
    /// One builder reused for SQL text and UI paths, cleared before each use.
    /// </summary>
    private StringBuilder m_path;

    /// <summary>
    /// Texture ids for the five angel checkboxes, indexed by angel type 0 to 4.
    /// </summary>
    private int[] m_tex_id;
    /// <summary>
    /// Pickups of this type id fly to the shard counter sprite instead of the QiFu button.
    /// </summary>
    private static int SuiPianID = 1707930001;

    void Awake()
    {
        m_path = new StringBuilder();
        m_sheng_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ShengHen) as ShengHenModel;
        // The effect table lives outside this panel's hierarchy, two levels up. Its parent is what
        // OnEnable and OnDisable toggle.
        m_effect_table = transform.parent.parent.FindChild("effectCamera/effectAnchor/PanelMain/EffectTable");

        // 金币掉落处理

        Transform money_efc_trans = transform.parent.FindChild("PanelBackground/money_efc/");
        if (money_efc_trans != null)
        {
            m_effect_listen = money_efc_trans.GetComponent<LoginAnimationListen>();
            // When the gold animation finishes, EffecfDisable hides the animation object again.
            m_effect_listen.m_finished =(LoginAnimationListen.AnimationFinished) EffecfDisable;
        }

        if (m_sheng_model != null)
        {
            // Each name must stay identical to a method name in this class.
            m_sheng_model.RegisterViewObject("ReceiveAngelData", gameObject);
            m_sheng_model.RegisterViewObject("ReceieveAngelBlessResult", gameObject);
            m_sheng_model.RegisterViewObject("ReceiveVipAngelBlessResult", gameObject);
            m_sheng_model.RegisterViewObject("ReceivePickAngelBlessReturn", gameObject);
            m_sheng_model.RegisterViewObject("ReceivePickAllAngelBlessResult", gameObject);
        }
    }

	// Use this for initialization
	void Start () {
        // 元素类型图片

        m_tex_id = new int[] { 1105001, 1105015, 1106017, 1106002, 1106041 };// 金 木 水 火 土

        localItem tool = null;
        int silver = 0;
        // Angel type i uses row angeltype = i, checkbox Role_i and texture m_tex_id[i].
        for (int i = 0; i < m_tex_id.Length; i++)
        {
            m_path.Remove(0, m_path.Length);
            m_path.Append("select activesilver from type_wishangel where angeltype = ");
            m_path.Append(i);

            // tool is passed by ref on every pass and closed only once, after the loop.
            silver = FTFunctionClass.ReadLocalTable(m_path.ToString(), ref tool, "activesilver");

            m_path.Remove(0, m_path.Length);
            m_path.Append("Anchor/Background/CheckBoxList/Role_");
            m_path.Append(i);
            m_path.Append("/LabelNum");

            FTFunctionClass.ChangeLabeText(transform, m_path.ToString(), (long)silver);

            m_path.Remove(0, m_path.Length);
            m_path.Append("Anchor/Background/CheckBoxList/Role_");
            m_path.Append(i);
            m_path.Append("/Texture");
            FTFunctionClass.ChangeTexture(transform, m_path.ToString(), m_tex_id[i].ToString() + ".png");
        }

        if (tool != null)
        {
            tool.close();
        }
	}

    /// <summary>
    /// Every time the panel opens it asks for fresh angel data, which arrives at ReceiveAngelData.
    /// Auto bless is also turned off.
    /// </summary>
    void OnEnable()
    {
        if (m_sheng_model != null)
        {
            // 请求角色数据

            m_sheng_model.notifyfunction("SendRequestAngelDataMsg", null);
            m_sheng_model.Is_Auto_Bless = false;
        }

        if (m_effect_table != null)
        {
            m_effect_table.parent.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Hides the effect panel, because it is not a child of this panel and would otherwise stay
    /// visible.
    /// </summary>
    void OnDisable()
    {
        if (m_effect_table != null)
        {
            m_effect_table.parent.gameObject.SetActive(false);
        }
    }

    // 停止监听

    void EffecfDisable(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }

        obj.SetActive(false);
    }

    /// <summary>
    /// Dispatches on the clicked object's name. Unknown names do nothing.
    /// </summary>
    void OnButtonClick(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }

        switch (obj.name)
        {
            case "ButtonQiFu"://英雄祈福
                Helper.SetVisible(base.transform.parent, "PanelLaoYing", true);
                Helper.SetVisible(base.transform.parent, "PanelMain", false);
                break;
            case "ButtonZhaoHuan": //召唤 
                if (m_sheng_model != null)
                {
                    // Angel indexes 3 and up are refused with a prompt instead of a request.
                    if (m_current_select_angel >= 3)
                    {
                        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel vip bless 0"));
                    }
                    else
                    {
                        GTWindow window = transform.parent.parent.GetComponent<GTWindow>();
                        // Score plus money must be more than 200. Example: score 50 and money 100
                        // give -50, so the no-money dialog gets 50. A total of exactly 200 gives 0
                        // and still opens the dialog.
                        long need_moeny = FTPlayerLocal.roleInfo.m_score + FTPlayerLocal.roleInfo.m_money - 200;
                        if (need_moeny > 0)
                        {
                            m_sheng_model.notifyfunction("SendRequestVipAngelBlessMsg", null);
                        }
                        else
                        {
                            GTWindowManager.DialogBoxNoMoneyTip(GTSceneManager.GetManager().GetCurrentScene(), (int)(-need_moeny), window, false);
                        }
                    }
                }
                break;
            case "ButtonAutoQiFu"://自动祈福
                // Auto bless needs VIP level above 0 or role level 50 or more. Otherwise a dialog
                // offers the VIP shop through SureOpenVip.
                if ((PlayerVipMessage.getInterface().getVip() != null && PlayerVipMessage.getInterface().getVip().m_viplv > 0) || FTPlayerLocal.roleInfo.m_Level >= 50)
                {
                    if (m_sheng_model != null)
                    {
                        m_sheng_model.notifyfunction("SendAutoAngelBlessMsg", null);
                    }
                }
                else
                {
                    string message = Localization.Localize("angel vip 0");
                    GTWindowManager.DialogBox(GTSceneManager.GetManager().GetCurrentScene(), message, GTDialog.DialogStyle.OKCancel, SureOpenVip);
                }
                break;
            case "ButtonAutoShiQu":
                if (m_sheng_model != null)
                {
                    m_sheng_model.notifyfunction("SendPickAllBlessMsg", null);
                }
                break;
        }
    }

    void SureOpenVip(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            // The static shop type is set before the window opens so it opens on the VIP page.
            // This panel's window then closes.
            ShopModle.type = ShopType.VIP;
            ShopModle item = (ShopModle)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Shop);
            item.openShopMallWindow();
            GTWindowManager.closeWindow(gameObject);
        }
    }

    void OnSelectBless(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }

        // The slot position comes from the digits in the object's name. A negative id means no id,
        // and nothing is sent.
        int pick_pos = Helper.GetCheckBoxId(obj.name);
        if (pick_pos < 0)
        {
            return;
        }

        if (m_sheng_model != null)
        {
            m_sheng_model.notifyfunction("SendPickBlessMsg", pick_pos);
        }
    }

    /// <summary>
    /// Runs for both checking and unchecking an angel checkbox. UICheckbox.current is the box that
    /// changed.
    /// </summary>
    void OnActivate(bool is_check)
    {
        // 点击角色按钮事件

        if (UICheckbox.current == null)
        {
            return;
        }

        BoxCollider p_bc = UICheckbox.current.collider as BoxCollider;
        if (p_bc != null)
        {
            // The collider is enabled only while the box is checked, so only the selected angel
            // takes clicks that reach OnClickAngel.
            p_bc.enabled = is_check;
        }

        int current_angel_indx = Helper.GetCheckBoxId(UICheckbox.current.name);

        // 启动相应的效果（光效和模型）

        if (m_effect_table != null)
        {
            // Turns on the matching selection effect, for example SelectEffect/current_2 for
            // Role_2, and turns it off on uncheck.
            Transform effect_root = m_effect_table.parent.FindChild("SelectEffect/current_" + current_angel_indx.ToString());
            if (effect_root != null)
            {
                effect_root.gameObject.SetActive(is_check);
            }
        }

        if (is_check)
        {
            m_current_select_angel = current_angel_indx;
            UIEventListener.Get(UICheckbox.current.gameObject).onClick = OnClickAngel;
        }
        // Unchecked angels show gray through the icon shader and checked ones show in color.
        SetTextureGray(UICheckbox.current.transform, "Texture", !is_check);
    }

    void SetTextureGray(Transform root, string path, bool is_gray)
    {
        if (root == null)
        {
            return;
        }

        Transform tex_trans = root.Find(path);
        if (tex_trans == null)
        {
            return;
        }

        UITexture p_texture = tex_trans.GetComponent<UITexture>();
        if (p_texture == null)
        {
            return;
        }

        // Both shaders are looked up by name at run time, so they must be included in the build.
        string shader_name = is_gray ? "ZalveFen/__GTIcon_Gray" : "Unlit/Transparent Colored";
        p_texture.shader = Shader.Find(shader_name);
    }

    void OnClickAngel(GameObject obj)
    {
        if (m_sheng_model != null)
        {
            m_sheng_model.notifyfunction("SendRequestAngelBlessMsg", null);
        }
    }

    void ReceiveAngelData(CAngelData angel_data)
    {
        if (angel_data == null)
        {
            return;
        }

        DrawAllItems(angel_data);
    }

    /// <summary>
    /// A result of 0 is success. Any other result is shown as a localized prompt keyed by its
    /// AngelResult name.
    /// </summary>
    void ReceieveAngelBlessResult(CAngelBlessReturn angel_bless_return)
    {
        Transform table = transform.Find("Anchor/Background/Table");
        Transform bless_trans = null;
        if (angel_bless_return.result == 0)
        {
            // The new bless goes into the last filled slot. Example: a count of 4 redraws Item_3,
            // and a count of 0 skips the drawing.
            int last_pos = m_sheng_model.GetCurrentBlessCount() - 1;
            if (last_pos != -1)
            {
                bless_trans = table.FindChild("Item_" + last_pos);
                if (bless_trans != null)
                {
                    DrawItem(bless_trans, angel_bless_return.blesstype);
                }
            }

            // 角色变化
            string angel_path = "Anchor/Background/CheckBoxList/Role_" + angel_bless_return.last_angel.ToString();
            // The free label and guide marker move from the previous angel to the new one.
            // LabelFree shows only when freebless is above 0.
            Helper.SetVisible(transform, angel_path + "/LabelFree", false);
            Helper.SetVisible(transform, angel_path + "/guideplayer", false);

            angel_path = "Anchor/Background/CheckBoxList/Role_" + angel_bless_return.angel.ToString();
            Helper.SetCheckBoxState(transform, angel_path, true);
            Helper.SetVisible(transform, angel_path + "/LabelFree", angel_bless_return.freebless > 0);

            // The guide ends only when guide flag 30 is set and the bless system is unlocked and
            // open.
            bool has_guide = Guide_Model.guide_num[30];
            UnLockSystem unLock = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_WISH);// 是否解锁圣魂系统
            if (has_guide && unLock != null && unLock.is_open)
            {
                NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_Bless);
                ClientEvent.singleton().sendEvent(EventId.HiddenHalleGuide, new UnlockSystemType(58));
            }
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize(("angel bless result " + ((AngelResult)angel_bless_return.result).ToString())));
        }
    }

    /// <summary>
    /// On success only the checkbox changes. OnActivate then updates the effect, collider and gray
    /// state.
    /// </summary>
    void ReceiveVipAngelBlessResult(CAngelVipReturn vip_return)
    {
        if (vip_return == null)
        {
            return;
        }

        if (vip_return.result == 0)
        {
            Helper.SetCheckBoxState(transform, "Anchor/Background/CheckBoxList/Role_" + vip_return.angel, true);
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize(("angel bless result " + ((AngelResult)vip_return.result).ToString())));
        }
    }

    /// <summary>
    /// Opens the recharge window only when EffectFilter.hasRecharge is set. Otherwise it shows a
    /// prompt.
    /// </summary>
    void SureOpenRecharge(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            if (EffectFilter.hasRecharge)
            {
                GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
                GTWindowManager.OpenWindow(scene, "ui/scene_shopmall/recharge", GTWindow.WindowLayer.GrandsonWindow, typeof(rechargeWindows));
            }
            else
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no recharge"));
            }
        }
    }

    // 根据数据更新所有展示

    void ReceivePickAngelBlessReturn(CAngelData angel_data)
    {
        // Only the first cost entry gets an effect, unlike the pick-all reply. Type 1708030001
        // shows gold text, and any other type plays a flying effect.
        if (angel_data.result == 0)
        {
            if (angel_data.costblesslist.Count > 0)
            {
                CBlessData costData = angel_data.costblesslist[0];
                if (costData.typeid == 1708030001)// 加金币
                {
                    PlayGoldEffect(costData);
                }
                else
                {
                    PlayEffectMove(costData);
                }
            }
            // Effects are built from the slot objects before this redraw replaces what those slots
            // show.
            DrawAllItems(angel_data);
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize(("angel bless result " + ((AngelResult)angel_data.result).ToString())));
        }
    }

    void ReceivePickAllAngelBlessResult(CAngelData angel_data)
    {
        if (angel_data.result == 0)
        {
            // Every cost entry gets its own effect, each taken from its own slot by pos.
            for (int i = 0; i < angel_data.costblesslist.Count; i++)
            {
                CBlessData costData = angel_data.costblesslist[i];
                if (costData.typeid == 1708030001)// 加金币
                {
                    PlayGoldEffect(costData);
                }
                else
                {
                    PlayEffectMove(costData);
                }
            }
            DrawAllItems(angel_data);
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize(("angel bless result " + ((AngelResult)angel_data.result).ToString())));
        }
    }

    /// <summary>
    /// Redraws the whole panel from one reply: the shard count, the current angel, the free label,
    /// the guide marker and every slot.
    /// </summary>
    void DrawAllItems(CAngelData angel_data)
    {
        // angel_path is built here and reused for the checkbox, the free label and the guide
        // marker.
        string angel_path = "Anchor/Background/CheckBoxList/Role_" + angel_data.blessangel.ToString();
        Helper.ChangeLabeText(transform, "Anchor/Background/Label", angel_data.blessdebris.ToString());

        Helper.SetCheckBoxState(transform, angel_path, true);
        Helper.SetVisible(transform, angel_path + "/LabelFree", angel_data.freebless > 0);

        // 圣魂第一次引导(第一次完成召唤英雄的时候触发) 

        bool has_guide = Guide_Model.GetHasGuide(NewGuidelines.NG_Bless);
        UnLockSystem unLock = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_WISH);// 是否解锁圣魂系统
        if (has_guide && unLock != null && unLock.is_open)
        {
            Helper.SetVisible(transform, angel_path + "/guideplayer", true);
        }

        Transform table = transform.Find("Anchor/Background/Table");
        Transform bless_trans = null;
        for (int i = 0; i < angel_data.blesslist.Count; i++)
        {
            int m_type_id = angel_data.blesslist[i];

            if (table != null)
            {
                bless_trans = table.FindChild("Item_" + i);
                if (bless_trans != null)
                {
                    DrawItem(bless_trans, m_type_id);
                }
            }
        }

        // Slots from blesslist.Count up to MaxCount are emptied. The label is blanked, clicks are
        // disabled and the effect is removed. Example: 3 entries draw Item_0 to Item_2 and clear
        // the rest.
        for (int i = angel_data.blesslist.Count; i < ShengHenModel.MaxCount; i++)
        {
            bless_trans = table.FindChild("Item_" + i);
            if (bless_trans != null)
            {
                Helper.ChangeLabeText(bless_trans, "Label", (string)null);

                BoxCollider p_bc = bless_trans.gameObject.collider as BoxCollider;
                if (p_bc != null)
                {
                    p_bc.enabled = false;
                }
                ShengHenEffectHelper.GetInstance().ClearEffect(bless_trans, "Effect");
            }
        }
    }

    // 拾取金币特效

    void PlayGoldEffect(CBlessData bless_data)
    {
        if (bless_data == null)
        {
            return;
        }

        // The gold-drop animation starts before the slot checks, so it plays even if a lookup
        // below fails.
        if (m_effect_listen != null)
        {
            m_effect_listen.gameObject.SetActive(true);
            m_effect_listen.IsStart = true;
        }

        Transform p_item = transform.Find("Anchor/Background/Table/Item_" + bless_data.pos.ToString());

        if (p_item == null)
        {
            return;
        }

        Transform p_label = p_item.FindChild("Label");
        if (p_label == null)
        {
            return;
        }

        Type_Object t_obj = Local_Type_Object.getInstance().GetObj((uint)bless_data.typeid);
        if (t_obj == null)
        {
            return;
        }

        // Clones the slot's label under the slot and writes the item's buy gold amount in orange.
        GameObject obj = FTFunctionClass.AddObj(p_item.gameObject, p_label.gameObject, Vector3.zero, "clone");
        FTFunctionClass.ChangeLabelText(obj, "[EF7139]" + Localization.Localize("addgold 0") + t_obj.m_buygold);
        // The clone rises from near the origin to 25 units up over 0.5 seconds, and TweenFinished
        // then destroys it.
        TweenPosition tp = TweenPosition.Begin(obj, 0.5f, Vector3.zero);
        tp.from = new Vector3(0.01f, 0.01f, 0.01f);
        tp.to = new Vector3(0.0f, 25.0f, 0.0f);
        tp.onFinished = TweenFinished;
    }

    // 播放和按钮的位移效果

    void PlayEffectMove(CBlessData bless_data)
    {
        // Every lookup must succeed. If any is missing, no effect is created.
        if (bless_data == null)
        {
            return;
        }

        Transform p_item = transform.Find("Anchor/Background/Table/Item_" + bless_data.pos.ToString());
        if (p_item == null)
        {
            return;
        }

        Transform move_dest_trans = transform.Find("Anchor/Background/Btn/ButtonQiFu");
        if (move_dest_trans == null)
        {
            return;
        }

        Transform effect_trans = p_item.FindChild("Effect");
        if (effect_trans == null)
        {
            return;
        }

        Transform suipian_trans = transform.Find("Anchor/Background/Sprite (shenghun-linghunsuipian)");
        if (suipian_trans == null)
        {
            return;
        }

        // Copies the slot's effect under the button's parent, at the slot position plus the table
        // offset, and names it by slot.
        GameObject obj = FTFunctionClass.AddObj(move_dest_trans.parent.gameObject, effect_trans.gameObject, p_item.localPosition + p_item.parent.localPosition, "Effect"+bless_data.pos);

        var arr = obj.GetComponentsInChildren<ParticleSystem>(true);
        foreach (var item in arr)
        {
            if (item != null)
            {
                // Local simulation space lets the particles travel with the moving copy. The start
                // size is fixed at 0.2 scaled by the inverse of screenScale.
                item.startSize = 0.2f * (1/FTSceneManager.screenScale);
                item.simulationSpace = ParticleSystemSimulationSpace.Local;
                item.transform.localPosition = new Vector3(item.transform.localPosition.x, item.transform.localPosition.y, item.transform.localPosition.z - 5);
            }
        }

        // Shard pickups fly to the shard counter sprite. All other pickups fly to the QiFu button.
        Vector3 move_dest = bless_data.typeid == SuiPianID ? suipian_trans.localPosition : move_dest_trans.localPosition;
        TweenPosition win_pos = TweenPosition.Begin(obj, 1, move_dest);
        win_pos.onFinished = TweenFinished;
        // The 1 second flight follows Time.timeScale, and the copy is destroyed when it ends.
        win_pos.ignoreTimeScale = false;
    }

    /// <summary>
    /// Destroys the object that the finished tween moved, which is the temporary label or effect
    /// copy.
    /// </summary>
    void TweenFinished(UITweener tween)
    {
        if (tween != null)
        {
            Destroy(tween.gameObject);
        }
    }

    void SpringFinished(SpringPosition spring)
    {
        if (spring != null)
        {
            Destroy(spring.gameObject);
        }
    }

    // 展示祈福结果

    void DrawItem(Transform item, int typeID)
    {
        if (item == null)
        {
            return;
        }
        // Items without a type object are left untouched.
        Type_Object p_type_object = Local_Type_Object.getInstance().GetObj((uint)typeID);
        if (p_type_object == null)
        {
            return;
        }

        int color = 0;
        string color_name=null;
        int type_index=0;

        localItem tool = null;

        // If type_wish has no row, color and property index stay 0. The effect path then becomes
        // jingyan/jingyan_red and color_name stays null.
        string statement = "select * from type_wish where id = " + typeID;
        FTFunctionClass.ReadLocalTable(statement, ref tool, string.Empty);
        if (tool != null && tool.read())
        {
            color = tool.getByColumnName("wishcolor", 0);
            color_name = Localization.Localize("bless color " + color);
            type_index = tool.getByColumnName("propertyindex",0);
        }

        // A null color_name adds nothing, so only the item name shows.
        Helper.ChangeLabeText(item, "Label", color_name + p_type_object.m_name);
        BoxCollider p_bc = item.gameObject.collider as BoxCollider;
        // A slot without a collider gets a 75 by 75 by 1 box. A slot with one has it re-enabled
        // after DrawAllItems turned it off.
        if (p_bc == null)
        {
            p_bc = item.gameObject.AddComponent<BoxCollider>();
            p_bc.size = new Vector3(75, 75, 1);
        }
        else
        {
            p_bc.enabled = true;
        }
        UIEventListener.Get(item.gameObject).onClick = OnSelectBless;

        // 加载特效
        BlessInfo info = new BlessInfo();
        info.color = color;
        info.propertyindex = type_index;
        // Loads the effect on the UI layer. The helper clears the slot's old effect before adding
        // the new one.
        ShengHenEffectHelper.GetInstance().loadEffect(item, "Effect", info, "UI", Vector3.zero);

        if (tool != null)
        {
            tool.close();
        }
    }
}
