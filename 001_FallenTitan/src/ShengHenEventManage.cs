/*
 * Drives the detail popup for one blessing inside the blessing window. OpenShengHenWindow takes a
 * BlessInfo, fills the name, attribute and experience labels from local tables, and decides which
 * of the lock/unlock and equip/unload buttons are visible. Those buttons go through OnButtonClick
 * to request methods on ShengHenModel. The model's replies come back to the four Receive methods
 * whose names Start registers: a success flips the lock buttons or hides the popup, and a failure
 * shows a localized prompt. Awake must find the popup transform and Start must fetch the model,
 * otherwise opening and clicking do nothing.
 */
using UnityEngine;
using FallenTitan;
using ZalveFen;

public class ShengHenEventManage : MonoBehaviour
{
    /// <summary>
    /// Static handle set in Awake; it holds the most recently awakened instance.
    /// </summary>
    public static ShengHenEventManage m_current;                                         // 界面事件管理器对象
    /// <summary>
    /// Detail popup root. When Awake cannot find it, m_equip_parent is not searched either, and
    /// both opening and equipping return early.
    /// </summary>
    private Transform m_window;                                                          //窗口对象
    /// <summary>
    /// The blessing shown in the popup. Lock, unlock, equip and unload act on it, and each open
    /// replaces it.
    /// </summary>
    private BlessInfo m_bless_info;                                                      //神魂信息
    private ShengHenModel m_sheng_model;                                                 //神魂model
    /// <summary>
    /// Parent of the equip slots Item_0 to Item_7 that SendEquip scans for a free slot.
    /// </summary>
    private Transform m_equip_parent;
    /// <summary>
    /// Number of slots, with indices 0 to 7, that SendEquip checks.
    /// </summary>
    private static readonly int MaxEquipNum = 8;                                         //最大的装备数量
    /// <summary>
    /// 初始化调用管理对象
    /// </summary>
    void Awake()
    {
        m_current = this;
        m_window = this.transform.Find("Camera/PanelBackground/AnchorCenter/Panel out_details");
        if (m_window != null) 
        {
            m_equip_parent = this.transform.FindChild("Camera/PanelLaoYing/Anchor/Left");
        }
    }
    void Start()
    {
        // Hides the guidance effect for this system when the window starts. The close button later
        // calls notifyDisplayEffect for the same entry.
        NewGuidanceManage.GetInterface ().notifyHiddenEffect (SYSTEM_UNLOCK_LIST.NPG_WISH);
        // When the model is missing, no callbacks are registered and every button that needs the
        // model does nothing.
        m_sheng_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ShengHen) as ShengHenModel;
        if (m_sheng_model != null)
        {
            //向model注册该对象
            m_sheng_model.RegisterViewObject("ReceiveLockBlessResult", this.gameObject);
            // These names match the Receive methods below and the strings ShengHenModel passes to
            // updateView, so both sides must change together.
            m_sheng_model.RegisterViewObject("ReceiveUnLockBlessResult", this.gameObject);
            m_sheng_model.RegisterViewObject("ReceiveBlessEquipResult", this.gameObject);
            m_sheng_model.RegisterViewObject("ReceiveBlessUnloadResult", this.gameObject);
        }
    }
    //响应按钮事件
    private void OnButtonClick(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }
        // The open sound plays for every clicked button, close included, before the switch runs.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        // Dispatch is by the clicked GameObject's name, so each case label must match the object
        // name in the window hierarchy.
        switch (obj.name)
        {
            case "ButtonClose":
                {
                    GTWindow window = this.transform.GetComponent<GTWindow>();
                    if (window != null)
                    {
                        GTWindowManager.CloseWindow(ref window);
                    }
                    NewGuidanceManage.GetInterface().notifyDisplayEffect(SYSTEM_UNLOCK_LIST.NPG_WISH, false);
                }
                break;
            //关闭底层详细信息    
            case "Sprite (pb-guanbi-3)":
                {
                    if (m_window != null)
                    {
                        m_window.gameObject.SetActive(false);
                    }
                }
                break;
            //锁定神魂
            case "Image Button lock":
                {
                    if (m_bless_info != null && m_sheng_model != null && m_bless_info.bag_obj != null)
                    {
                        // Lock and unlock requests identify the blessing by the bag object's GMID.
                        m_sheng_model.SendLockBlessMsg(m_bless_info.bag_obj.GMID);
                    }
                }
                break;
            //解除锁定神魂
            case "Image Button unlock":
                {
                    if (m_bless_info != null && m_sheng_model != null && m_bless_info.bag_obj != null)
                    {
                        m_sheng_model.SendUnlockBlessMsg(m_bless_info.bag_obj.GMID);
                    }
                }
                break;
            //卸载神魂
            case "Image Button unload":
                {
                    SendUnloadBless();                              
                }
                break;
            //装备神魂
            case "Image Button equip":
                {
                    SendEquip();
                }
                break;
            case "ButtonHelp":
				{
					HelpManager.GetInstance().OpenHelpWindow(Help_Layer.ShengHun,GTWindow.WindowLayer.GrandsonWindow);
				}
                break;
        }
    }
    /// <summary>
    /// 开启神魂打开详细信息界面
    /// </summary>
    public void OpenShengHenWindow(BlessInfo bless_info, Vector3 local_pos)
    {
        // The sound plays before the checks, so a call that is rejected still plays it.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        if (m_window == null || bless_info == null || bless_info.bag_obj == null)
        {
            return;
        }
        m_window.transform.localPosition = local_pos;                     //设置出现位置   
        m_bless_info = bless_info;
        if(bless_info.bless_data == null)
        {
            // Missing level data is replaced with level 0, exp 0 on the caller's own BlessInfo, so
            // later reads of that object see the same default.
            bless_info.bless_data = new CBlessData();
            bless_info.bless_data.exp = 0;
            bless_info.bless_data.level = 0;
        }
        Type_Object type_object = Local_Type_Object.getInstance().GetObj(bless_info.bag_obj.ObjetType);//type_object基本数据信息
        if (type_object == null)
        {
            return;
        }
        int num = 0;
        int color = 0;
        string len = string.Empty;
        // The type_wish row gives the color and the attribute index. If the row is missing, color
        // and num stay 0 and len stays empty for the queries below.
        string query = "select * from type_wish where id = " + bless_info.bag_obj.ObjetType.ToString();
        localItem item = null;
        FTFunctionClass.ReadLocalTable(query, ref item, string.Empty);
        if (item != null && item.read())
        {
            color = item.getByColumnName("wishcolor", 0);
            len = Localization.Localize("bless color " + color.ToString());
            // The level is shown one-based, so a stored level 0 reads LV1.
            FTFunctionClass.ChangeLabeText(m_window.transform, "first/Label name", len + type_object.m_name + "  LV" + (bless_info.bless_data.level + 1).ToString());
            num = item.getByColumnName("propertyindex", 0);
            len = Localization.Localize("enFightAttribute " + num.ToString());
            FTFunctionClass.ChangeLabeText(m_window.transform, "Panel drag/third/Label details", len);
        }
        // The attribute value for this color, level and attribute index replaces the description
        // label set above and is appended as "+value".
        query = "select propertyvalue from type_wishproperty where wishcolor = " + color.ToString() + " and wishlevel = " + bless_info.bless_data.level + " and propertyindex = " + num.ToString();
        num = FTFunctionClass.ReadLocalTable(query, ref item, "propertyvalue");
        FTFunctionClass.ChangeLabeText(m_window.transform, "Panel drag/third/Label details", len + "  +" + num.ToString());
        //查询等该神魂对应的经验值
        query = "select totalexp from type_wishupdateexp where wishcolor = " + color.ToString() + " and wishlevel = " + bless_info.bless_data.level.ToString();
        // num is reused here to hold the total experience already reached at the current level.
        num = FTFunctionClass.ReadLocalTable(query, ref item, "totalexp");
        //最高经验
        int max_exp = 0;
        query = "select MAX(totalexp) as totalexp from type_wishupdateexp where wishcolor = " + color.ToString();
        // Highest total experience for this color. It is passed as the default to getByColumnName
        // when the next level's row is read.
        max_exp = FTFunctionClass.ReadLocalTable(query, ref item, "totalexp");
        int level_exp = 0;
        query = "select totalexp from type_wishupdateexp where wishcolor = " + color.ToString() + " and wishlevel = " + (bless_info.bless_data.level + 1).ToString();
        // The return value is overwritten below; the next-level row is read through item instead.
        level_exp = FTFunctionClass.ReadLocalTable(query, ref item, string.Empty);
        if (item != null && item.read())
        {
            level_exp = item.getByColumnName("totalexp", max_exp);
            // Shows cumulative experience over the next level's total. For example, level 2 with
            // totalexp 100, exp 30 and next-level totalexp 250 displays "130/250". The label
            // changes only when the row can be read.
            FTFunctionClass.ChangeLabeText(m_window.transform, "second/Label exp", (bless_info.bless_data.exp + num).ToString() + "/" + level_exp.ToString());
        }
        if (item != null)
        {
            // item is shared by every query above and is closed once, here.
            item.close();
        }
        //控制按钮
        ShowLockBtn(bless_info.bless_data.islock == 0);
        // Must run after ShowLockBtn. For an equipped blessing it hides both lock buttons, which
        // ShowLockBtn alone would leave one of visible.
        ShowEquipbtn(bless_info.bag_obj.CurBagType == BagType.enDressBless);
        m_window.gameObject.SetActive(true);
    }
    /// <summary>
    /// 设置窗口开启或者是关闭 
    /// </summary>
    /// <param name="is_enable">Is_enable.</param>
    public void SetWindowEnable(bool is_enable)
    {
        if (m_window != null)
        {
            bool was_active = m_window.gameObject.activeSelf;
            m_window.gameObject.SetActive(is_enable);
            // The close sound plays only when a popup that was active is actually hidden.
            if (!is_enable && was_active)
            {
                StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
            }
        }
    }
    //发送装备消息
    private void SendEquip()
    {
        if (m_equip_parent == null || m_bless_info == null || m_sheng_model == null)
        {
            return;
        }
        Transform temp_child = null;
        for (int index = 0; index < MaxEquipNum; index++)
        {
            // A slot counts as free when its Effect child exists and has no children of its own.
            // The first such index is sent and the loop stops.
            temp_child = m_equip_parent.FindChild("Item_" + index.ToString() + "/Effect");
            if (temp_child != null && temp_child.childCount == 0)
            {
                // If all eight slots are occupied or missing, no request is sent and nothing is
                // shown.
                m_sheng_model.SendBlessEquipMsg(m_bless_info.bag_obj.GMID, index);
                break;
            }
        }
    }
    //发送卸载消息
    private void SendUnloadBless()
    {
        if (m_bless_info == null || m_sheng_model == null || m_bless_info.bag_obj == null)
        {
            return;
        }
        // Unloading identifies the blessing by its bag grid position, not by its GMID.
        m_sheng_model.SendBlessUnloadMsg(m_bless_info.bag_obj.GetGrid());
    }
    //接收锁定结果
    private void ReceiveLockBlessResult(BlessInfo bless_info)
    {
        if (bless_info == null)
        {
            return;
        }
        // 0 means the blessing is now locked, so the unlock button takes the lock button's place.
        if (bless_info.result == 0)
        {
            ShowLockBtn(false);
        }
        else
        {
            // A failure code is cast to AngelResult and its name is appended to the localization
            // key, which selects the prompt text.
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel bless result " + ((AngelResult)bless_info.result).ToString()));
        }
    }
    //接收解锁结果
    private void ReceiveUnLockBlessResult(BlessInfo bless_info)
    {
        if (bless_info == null)
        {
            return;
        }
        if (bless_info.result == 0)
        {
            // Success means the blessing is unlocked again, so the lock button comes back.
            ShowLockBtn(true);
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel bless result " + ((AngelResult)bless_info.result).ToString()));
        }
    }
    //接收装备结果
    private void ReceiveBlessEquipResult(int result)
    {
        if (result == 0)
        {
            if (m_window != null)
            {
                // A successful equip hides the popup; a failure leaves it open and shows a prompt.
                m_window.gameObject.SetActive(false);
            }
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel bless result " + ((AngelResult)result).ToString()));
        }
    }
    //接收卸载结果
    private void ReceiveBlessUnloadResult(int result)
    {
        if (result == 0)
        {
            if (m_window != null)
            {
                m_window.gameObject.SetActive(false);
            }
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel bless result " + ((AngelResult)result).ToString()));
        }
    }
    //显示锁定按钮
    private void ShowLockBtn(bool is_lock_enable)
    {
        Transform temp_btn = FTFunctionClass.SetVisible(m_window.transform, "button_row/Image Button lock", is_lock_enable);
        if (temp_btn != null)              //锁定按钮
        {
            // The handler is assigned rather than added, so repeated calls do not stack click
            // handlers.
            UIEventListener.Get(temp_btn.gameObject).onClick = OnButtonClick;
        }
        temp_btn = FTFunctionClass.SetVisible(m_window.transform, "button_row/Image Button unlock", !is_lock_enable);
        if (temp_btn != null)              //解除锁定按钮
        {
            UIEventListener.Get(temp_btn.gameObject).onClick = OnButtonClick;
        }
    }
    //显示锁定按钮
    private void ShowAllLockBtn(bool is_enable)
    {
        // Gives both lock buttons the same visibility, whereas ShowLockBtn shows exactly one of
        // them.
        Transform temp_btn = FTFunctionClass.SetVisible(m_window.transform, "button_row/Image Button lock", is_enable);
        if (temp_btn != null)              //锁定按钮
        {
            UIEventListener.Get(temp_btn.gameObject).onClick = OnButtonClick;
        }
        temp_btn = FTFunctionClass.SetVisible(m_window.transform, "button_row/Image Button unlock", is_enable);
        if (temp_btn != null)              //解除锁定按钮
        {
            UIEventListener.Get(temp_btn.gameObject).onClick = OnButtonClick;
        }
    }
    //显示装备按钮
    private void ShowEquipbtn(bool is_equip_enable)
    {
        //显示装备按钮，不显示锁定和解除锁定
        if (is_equip_enable)
        {
            // is_equip_enable is true here, so both lock buttons are hidden. When it is false this
            // step is skipped and the lock buttons keep the state ShowLockBtn gave them.
            ShowAllLockBtn(!is_equip_enable);
        }
        // Unload is shown for equipped blessings and equip for all others, never both at once.
        Transform temp_btn = FTFunctionClass.SetVisible(m_window.transform, "button_row/Image Button unload", is_equip_enable);
        if (temp_btn != null)              //卸载按钮
        {
            UIEventListener.Get(temp_btn.gameObject).onClick = OnButtonClick;
        }
        temp_btn = FTFunctionClass.SetVisible(m_window.transform, "button_row/Image Button equip", !is_equip_enable);
        if (temp_btn != null)              //装备按钮
        {
            UIEventListener.Get(temp_btn.gameObject).onClick = OnButtonClick;
        }
    }
}
